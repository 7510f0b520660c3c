/*
 * Runs a one-note-per-day notebook form backed by a SQLite file whose note table holds year,
 * month, day and note columns. start_Load opens noteConn and fills treeViewDay with the chosen
 * month's days, each day's icon showing whether a row exists for that date. Selecting a node reads
 * its note into textBoxNote, and save, delete and search write to or query the same table and then
 * adjust the tree. Every node carries its date in Tag, all zero on a top node, and handlers copy
 * that Tag into the shared nodeTag field before using it. The select, save and delete handlers
 * test noteConn.State first, because until start_Load succeeds the connection is closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

namespace DailyNote
{
    public partial class start : Form
    {

        /// <summary>
        /// Starts as an unopened connection with no connection string, so its State reads Closed
        /// until start_Load replaces and opens it. The select, save and delete handlers rely on
        /// that to refuse work when the database could not be opened.
        /// </summary>
        SQLiteConnection noteConn = new SQLiteConnection();
        /// <summary>
        /// Scratch date shared by every handler. The tree builders set its year, month and day and
        /// assign it to a node's Tag, and the select, save and delete handlers overwrite it from
        /// the selected node's Tag, so its value between calls carries no meaning.
        /// </summary>
        date nodeTag;
        /// <summary>
        /// Label of the top node after a search. delete compares the top node's text with it to
        /// tell a result list, where a deleted day is removed, from a month view, where the day
        /// stays with the empty icon.
        /// </summary>
        string searchTopNodeText = "查询结果";

        public start()
        {
            InitializeComponent();

            // Only warns when notedata.db3 is missing from the current directory; the form still
            // opens, and the Open in start_Load then fails because of FailIfMissing=true.
            if (!System.IO.File.Exists("notedata.db3"))
            {
                MessageBox.Show("数据库文件不存在，会导致程序无法正常运行", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Runs when the form first loads: calls ImeControl.SetIme with the form, opens the
        /// database, shows today's date and fills the tree for the current month. Any exception
        /// from these steps, including a failed Open, ends in a single message box.
        /// </summary>
        private void start_Load(object sender, EventArgs e)
        {

            /** ************************
            * ime初始化
            * ************************* */
            ImeControl.SetIme(this);

            /** 连接数据库 **********************/
            try
            {
                // FailIfMissing=true makes Open throw instead of creating an empty database when
                // notedata.db3 is absent, so a missing file surfaces as the message in the catch
                // below.
                noteConn = new SQLiteConnection("Data Source=notedata.db3;Pooling=true;FailIfMissing=true");
                noteConn.Open();

                /** 取当天日期 *******************/
                int year, month, day;
                string currentDate_S;

                DateTime dt = DateTime.Now;
                year = dt.Year;
                month = dt.Month;
                day = dt.Day;

                // For example, 5 March 2024 gives 2024年3月5日, with no zero padding, replacing the
                // placeholder text set in the designer.
                currentDate_S = year.ToString() + "年" + month.ToString() + "月" + day.ToString() + "日";
                labelCurrentDate.Text = currentDate_S;
                // The year control accepts 2000 to 2090 and the month control 1 to 12, so a clock
                // year outside that range makes this assignment throw and the tree is not filled.
                // Each assignment that changes a value raises ValueChanged, which already refills
                // the tree, so a start can fill it up to three times; the explicit call below
                // covers the case where neither value changes.
                numericUpDownYear.Value = Convert.ToDecimal(year);
                numericUpDownMonth.Value = Convert.ToDecimal(month);
                /** 填充当月日节点 *************/
                fillTreeNode(year, month);

            }
            catch (Exception err)
            {
                // Shows the exception text, such as the FailIfMissing error or an out-of-range
                // year; the form stays open with a closed connection if Open failed.
                MessageBox.Show(err.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// The OK button and Ctrl+S in the note box both go through save().
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            save();
        }


        //填充树结点
        private void fillTreeNode(int year, int month)
        {
            // Rebuilds treeViewDay for one month: a top node labelled with the month and tagged
            // with an all-zero date, then one child per day tagged with its own date. A day gets
            // icon 2 when at least one note row matches its date and icon 1 otherwise. Every case
            // of the switch repeats these steps and differs only in the day count. One count query
            // runs per day, so a 31-day month costs 31 queries on one command object.
            TreeNode myNode = null;
            // One command serves every day of the month; only CommandText changes between days,
            // and it carries no parameters to clear.
            SQLiteCommand myCommand = noteConn.CreateCommand();
            string commandSql;


            // Picks the day count: 31 for months 1, 3, 5, 7, 8, 10 and 12, 30 for months 4, 6, 9
            // and 11, and 29 or 28 for February by the year test below. Case 11 shares its body
            // with default, so any value outside 1 to 12 also gets a 30-day list.
            switch (month)
            {
                case 1:
                    // Clearing first makes the month view replace whatever the tree held,
                    // including a search result list.
                    treeViewDay.Nodes.Clear();
                    treeViewDay.BeginUpdate();
                    //////////顶层结点/////////////////
                    myNode = new TreeNode(month.ToString() + "月份");
                    // The all-zero tag marks the top node: save and delete see day 0 and stop, and
                    // selecting it queries for year 0, month 0, day 0.
                    nodeTag.year = 0;
                    nodeTag.month = 0;
                    nodeTag.day = 0;
                    myNode.Tag = nodeTag;
                    // Image indexes follow imageListTree's order in the designer: 0 is keyed
                    // topNode.ico, 1 emptyNode.ico and 2 fullNode.ico.
                    myNode.ImageIndex = 0;
                    myNode.SelectedImageIndex = 0;

                    treeViewDay.Nodes.Add(myNode);
                    for (int i = 1; i <= 31; i++)
                    {
                        TreeNode newNode = new TreeNode(i.ToString() + "日");

                        nodeTag.year = year;
                        nodeTag.month = month;
                        nodeTag.day = i;
                        newNode.Tag = nodeTag;

                        // Year, month and day are integers, so concatenation yields text such as
                        // where year=2024 and month=3 and day=5, with no quoting involved.
                        commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                        myCommand.CommandText = commandSql;
                        object returnVal = myCommand.ExecuteScalar();
                        // Any non-zero count, not only 1, gets the filled icon.
                        if (Convert.ToInt32(returnVal) != 0)
                        {
                            newNode.ImageIndex = 2;
                            newNode.SelectedImageIndex = 2;
                        }
                        else
                        {
                            newNode.ImageIndex = 1;
                            newNode.SelectedImageIndex = 1;
                        }
                        // Children go under treeViewDay.TopNode rather than myNode; delete also
                        // reads TopNode.Text to tell a month view from a search result list.
                        treeViewDay.TopNode.Nodes.Add(newNode);
                    }
                    // Expanding keeps every day visible without a click, and EndUpdate repaints
                    // once after the loop instead of once per added node.
                    treeViewDay.ExpandAll();
                    treeViewDay.EndUpdate();



                break;
                case 2:
                // Any year divisible by 4 gets 29 February days: 2024 gives 29 and 2023 gives 28.
                // Within the year control's range of 2000 to 2090 this matches the calendar.
                if (year % 4 == 0)
                {
                    treeViewDay.Nodes.Clear();
                    treeViewDay.BeginUpdate();
                    //////////顶层结点/////////////////
                    myNode = new TreeNode(month.ToString() + "月份");
                    nodeTag.year = 0;
                    nodeTag.month = 0;
                    nodeTag.day = 0;
                    myNode.Tag = nodeTag;
                    myNode.ImageIndex = 0;
                    myNode.SelectedImageIndex = 0;

                    treeViewDay.Nodes.Add(myNode);
                    for (int i = 1; i <= 29; i++)
                    {
                        TreeNode newNode = new TreeNode(i.ToString() + "日");

                        nodeTag.year = year;
                        nodeTag.month = month;
                        nodeTag.day = i;
                        newNode.Tag = nodeTag;

                        commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                        myCommand.CommandText = commandSql;
                        object returnVal = myCommand.ExecuteScalar();
                        if (Convert.ToInt32(returnVal) != 0)
                        {
                            newNode.ImageIndex = 2;
                            newNode.SelectedImageIndex = 2;
                        }
                        else
                        {
                            newNode.ImageIndex = 1;
                            newNode.SelectedImageIndex = 1;
                        }
                        treeViewDay.TopNode.Nodes.Add(newNode);
                    }
                    treeViewDay.ExpandAll();
                    treeViewDay.EndUpdate();

                }
                else
                {
                    treeViewDay.Nodes.Clear();
                    treeViewDay.BeginUpdate();
                    //////////顶层结点/////////////////
                    myNode = new TreeNode(month.ToString() + "月份");
                    nodeTag.year = 0;
                    nodeTag.month = 0;
                    nodeTag.day = 0;
                    myNode.Tag = nodeTag;
                    myNode.ImageIndex = 0;
                    myNode.SelectedImageIndex = 0;

                    treeViewDay.Nodes.Add(myNode);
                    // Non-leap February stops at 28 days; the steps are otherwise the same as in
                    // the leap branch.
                    for (int i = 1; i <= 28; i++)
                    {
                        TreeNode newNode = new TreeNode(i.ToString() + "日");

                        nodeTag.year = year;
                        nodeTag.month = month;
                        nodeTag.day = i;
                        newNode.Tag = nodeTag;

                        commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                        myCommand.CommandText = commandSql;
                        object returnVal = myCommand.ExecuteScalar();
                        if (Convert.ToInt32(returnVal) != 0)
                        {
                            newNode.ImageIndex = 2;
                            newNode.SelectedImageIndex = 2;
                        }
                        else
                        {
                            newNode.ImageIndex = 1;
                            newNode.SelectedImageIndex = 1;
                        }
                        treeViewDay.TopNode.Nodes.Add(newNode);
                    }
                    treeViewDay.ExpandAll();
                    treeViewDay.EndUpdate();
                }
                break;

                case 3:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 31; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;
                // Thirty-day months 4, 6 and 9 follow the same steps with the loop ending at 30.
                case 4:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 30; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;

                case 5:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 31; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;
                case 6:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 30; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;
                case 7:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 31; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;
                case 8:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 31; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;
                case 9:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 30; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;
                case 10:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 31; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;
                case 11:
                // Sharing case 11's body means a month outside 1 to 12 still produces a 30-day
                // tree rather than an empty one.
                default:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 30; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;
                case 12:
                treeViewDay.Nodes.Clear();
                treeViewDay.BeginUpdate();
                //////////顶层结点/////////////////
                myNode = new TreeNode(month.ToString() + "月份");
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;
                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0;

                treeViewDay.Nodes.Add(myNode);
                for (int i = 1; i <= 31; i++)
                {
                    TreeNode newNode = new TreeNode(i.ToString() + "日");

                    nodeTag.year = year;
                    nodeTag.month = month;
                    nodeTag.day = i;
                    newNode.Tag = nodeTag;

                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + nodeTag.day;
                    myCommand.CommandText = commandSql;
                    object returnVal = myCommand.ExecuteScalar();
                    if (Convert.ToInt32(returnVal) != 0)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();
                break;
            }
            
        }


        /// <summary>
        /// Rebuilds the tree from both spinners' current values, so the month view matches the pair
        /// shown whichever spinner changed.
        /// </summary>
        private void numericUpDownMonth_ValueChanged(object sender, EventArgs e)
        {
            int year = (int)numericUpDownYear.Value;
            int month = (int)numericUpDownMonth.Value;
            fillTreeNode(year, month);
        }


        /// <summary>
        /// Reads both spinners, like the month handler, so either order of changes ends with the
        /// same month view.
        /// </summary>
        private void numericUpDownYear_ValueChanged(object sender, EventArgs e)
        {
            int year = (int)numericUpDownYear.Value;
            int month = (int)numericUpDownMonth.Value;
            fillTreeNode(year, month);
        }


        /// <summary>
        /// 获得选择的节点的便签
        /// </summary>
        private void treeViewDay_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // Checks before querying, so a failed startup shows a connection message here instead
            // of a provider error.
            if (noteConn.State == System.Data.ConnectionState.Closed)
            {
                MessageBox.Show("数据库连接失败", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            try
            {
                // Every node built by fillTreeNode and the search handler carries a date in Tag,
                // so this cast holds for nodes this form creates.
                nodeTag = (date)treeViewDay.SelectedNode.Tag;
                int year = nodeTag.year;
                int month = nodeTag.month;
                int day = nodeTag.day;
                string commandSql;
                SQLiteCommand sqlCommand = noteConn.CreateCommand();
                SQLiteDataReader sqlReader;

                // Only the first matching row is read. save inserts only when no row exists for
                // the date, so its own writes leave one row per date.
                commandSql = "select note from note where year=" + year + " and month=" + month + " and day=" + day;
                sqlCommand.CommandText = commandSql;
                sqlReader = sqlCommand.ExecuteReader();
                if (sqlReader.Read())
                {
                    textBoxNote.Text = sqlReader["note"].ToString();
                }
                else
                {
                    // No row, as for a top node's all-zero tag or an unsaved day, clears the box
                    // so the previous day's text is not shown under the new date.
                    textBoxNote.Clear();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "出错提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Rebuilds the tree as a flat list of every note containing the search words, ordered
            // by date. Text containing && joins the words with AND, text containing || joins them
            // with OR, and otherwise spaces separate words joined with AND. && is tested first, so
            // text with both splits only on &. Each word becomes a LIKE parameter wrapped in %, so
            // % or _ typed by the user act as LIKE wildcards.
            try
            {
                string textSearch = textBoxSearch.Text;
                String[] textSearchSplit=null;
                string op = "and";
                int i;
                string dateText;
                //筛选搜索关键词中的逻辑词

                if (textSearch.Contains("&&"))
                {
                    op = "and";
                    // Split takes characters, not a string, so each single & is a separator:
                    // apple&&pear becomes apple, an empty piece and pear, and the empty piece is
                    // skipped when the query is built.
                    textSearchSplit = textSearch.Split(new char[] { '&', '&' });
                }
                else if (textSearch.Contains("||"))
                {
                    op = "or";
                    // In the same way, cat||dog becomes cat, an empty piece and dog.
                    textSearchSplit = textSearch.Split(new char[] { '|', '|' });
                }
                else
                {
                    op = "and";
                    // Splitting on single spaces means consecutive spaces leave empty pieces,
                    // which the loops below skip.
                    textSearchSplit = textSearch.Split(new char[] { ' ' });
                }
                
                //去左右空白
                for (i = 0; i < textSearchSplit.Length; i++)
                {
                    // Trimming turns a piece such as " pear" from apple&& pear into pear, and
                    // turns whitespace-only pieces into empty strings that are then skipped.
                    textSearchSplit[i] = textSearchSplit[i].Trim();
                }

                //设置搜索用sql语句
                String commandSql=null;
                SQLiteCommand sqlCommand = noteConn.CreateCommand(); 
                if (op == "and")
                {
                    if (textSearchSplit.Length == 0)
                    {
                        commandSql = "select * from note order by year,month,day ASC";
                    }
                    else
                    {
                        // flag records whether the WHERE clause has started, so the first kept
                        // word adds where and each later one adds and.
                        int flag = 0;
                        commandSql = "select * from note";
                        for (int j = 0; j < textSearchSplit.Length; j++)
                        {
                            // When every piece is empty, as with a blank search box, no WHERE is
                            // added and all notes are listed in date order.
                            if (textSearchSplit[j] == "")
                            {
                                continue;
                            }
                            if (flag == 0)
                            {
                                commandSql += (" where note like @key" + j);
                                flag = 1;
                            }
                            else
                            {
                                commandSql += (" and note like @key" + j);
                            }
                            // Parameter names reuse the piece index j, so skipped pieces leave
                            // gaps such as @key0 and @key2; each name in the SQL still has its own
                            // parameter.
                            sqlCommand.Parameters.AddWithValue("@key" + j, "%" + textSearchSplit[j] + "%");
                        }
                        // For apple&&pear the final text is select * from note where note like
                        // @key0 and note like @key2 order by year,month,day ASC, with @key0 set to
                        // %apple% and @key2 to %pear%.
                        commandSql += " order by year,month,day ASC";
                    }
                }
                else if (op == "or")
                {
                    if (textSearchSplit.Length == 0)
                    {
                        commandSql = "select * from note order by year,month,day ASC";
                    }
                    else
                    {
                        int flag = 0;
                        commandSql = "select * from note";
                        for (int j = 0; j < textSearchSplit.Length; j++)
                        {
                            if (textSearchSplit[j] == "")
                            {
                                continue;
                            }
                            if (flag == 0)
                            {
                                commandSql += (" where note like @key" + j);
                                flag = 1;
                            }
                            else
                            {
                                // The same loop as the AND branch, joined with or, so cat||dog
                                // lists notes containing either word.
                                commandSql += (" or note like @key" + j);
                            }
                            sqlCommand.Parameters.AddWithValue("@key" + j, "%" + textSearchSplit[j] + "%");
                        }
                        commandSql += " order by year,month,day ASC";
                    }
                }

                sqlCommand.CommandText = commandSql;
                // The query runs before the tree is touched, so a failing query shows its message
                // and leaves the previous tree in place.
                SQLiteDataReader sqlReader = sqlCommand.ExecuteReader();

                /** 填充树形列表 **********************/
                treeViewDay.BeginUpdate();
                // The result list replaces the month view, and delete recognises it by
                // searchTopNodeText on the top node.
                treeViewDay.Nodes.Clear();
                TreeNode myNode = new TreeNode(searchTopNodeText);

                // The all-zero tag on the result header makes save and delete stop on it, as they
                // do for a month's top node.
                nodeTag.year = 0;
                nodeTag.month = 0;
                nodeTag.day = 0;

                myNode.Tag = nodeTag;
                myNode.ImageIndex = 0;
                myNode.SelectedImageIndex = 0; 
                treeViewDay.Nodes.Add(myNode);

                while (sqlReader.Read())
                {
                    // Result labels carry the full date, for example 2024年3月5日, because one result
                    // list can span months and years.
                    dateText = sqlReader["year"].ToString() + "年" + sqlReader["month"].ToString() + "月" + sqlReader["day"] + "日";
                    TreeNode newNode = new TreeNode(dateText);

                    // Each result node is tagged with its row's own date, so selecting, saving and
                    // deleting it run the same queries as for a month view node.
                    nodeTag.year = Convert.ToInt32(sqlReader["year"]);
                    nodeTag.month = Convert.ToInt32(sqlReader["month"]);
                    nodeTag.day = Convert.ToInt32(sqlReader["day"]);
                    newNode.Tag = nodeTag;
                    // Every result comes from a stored row, so each node gets the filled icon
                    // without a count query.
                    newNode.ImageIndex = 2;
                    newNode.SelectedImageIndex = 2;

                    treeViewDay.TopNode.Nodes.Add(newNode);
                }
                treeViewDay.ExpandAll();
                treeViewDay.EndUpdate();


            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

           
        }


        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The button and the Delete key in the tree both go through delete().
            delete();
        }


        /// <summary>
        /// 主界面帮助菜单
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A relative name, so the file is looked up from the process's current directory, like
            // notedata.db3.
            String helpFile = "dailyNoteHelp.rtf";
            // On Unix the file is handed to xdg-open; on other platforms the file name itself goes
            // to Process.Start.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", helpFile);
            else
                System.Diagnostics.Process.Start(helpFile);
        }

        /// <summary>
        /// 主界面关于菜单
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the about window closes.
            about ab = new about();
            ab.ShowDialog();
        }
        
        /// <summary>
        /// 删除
        /// </summary>
        private void delete()
        {
            // Deletes the selected day's note after a Yes/No confirmation, then clears the text
            // box and updates the node. It returns without a message for a top node (day 0) or a
            // day with no stored note. It shows a message when nothing is selected, when the
            // connection is closed, or when the delete affects no rows.
            string commandSql;

            // Stays 0 unless the delete runs, and afterwards holds the number of rows removed.
            int returnInt = 0;

            if (treeViewDay.SelectedNode == null)
            {                
                MessageBox.Show("尚未选择具体日期", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            /** 判断数据连接是否正常 *************/
            if (noteConn.State == System.Data.ConnectionState.Closed)
            {
                MessageBox.Show("数据库未连接，无法写入记录", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                /**取得树形列表节点对象的自定义值 ****/
                nodeTag = (date)treeViewDay.SelectedNode.Tag;
                // The date comes from the node's Tag, not from the spinners, so a search result
                // node deletes its own date.
                int year = nodeTag.year;
                int month = nodeTag.month;
                int day = nodeTag.day;
                SQLiteCommand sqlCommand = noteConn.CreateCommand();

                // Day 0 comes only from a top node's tag, so Delete on a header does nothing
                // visible.
                if (day == 0)
                {                   
                    return;
                }

                // The confirmation comes before any query, so answering No leaves both the
                // database and the tree untouched.
                if (MessageBox.Show("确定要删除该条记录?", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                { 
                    /** 是不是插入 ***********************/
                    commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + day;
                    sqlCommand.CommandText = commandSql;
                    object returnVal = sqlCommand.ExecuteScalar();

                    // A zero count means nothing is stored for the date, and the method returns
                    // without running a delete or showing a message.
                    if(Convert.ToInt32(returnVal)!=0)
                    {
                        commandSql = "delete from note where year=" + year + " and month=" + month + " and day=" + day;
                        sqlCommand.CommandText = commandSql;
                        returnInt = sqlCommand.ExecuteNonQuery();
                    }
                    else
                    {
                        //未存储该日期的记录
                        return;
                    }
                    
                    // No affected rows is reported as a failure, and the tree and text box are
                    // left as they were.
                    if (returnInt == 0)
                    {
                        MessageBox.Show("删除失败", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        textBoxNote.Clear();
                        // A result list shows only stored notes, so its node is removed; a month
                        // view keeps every day and only switches the node to the empty icon.
                        if (treeViewDay.TopNode.Text == searchTopNodeText)
                        {
                            treeViewDay.SelectedNode.Remove();
                        }
                        else
                        {
                            treeViewDay.SelectedNode.ImageIndex = 1;
                            treeViewDay.SelectedNode.SelectedImageIndex = 1;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "出错提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        

        /// <summary>
        /// 存储数据
        /// </summary>
        private void save()
        {
            // Writes textBoxNote for the selected day: an update when a row for the date exists,
            // an insert otherwise, with the note passed as the @note parameter. After a successful
            // insert the node gets the filled icon, while an update leaves the icon alone. Nothing
            // is written for a top node or an empty box, or when no node is selected or the
            // connection is closed.
            string commandSql;


            if (treeViewDay.SelectedNode == null)
            {                
                MessageBox.Show("尚未选择具体日期", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            /** 判断数据连接是否正常 *************/
            if (noteConn.State == System.Data.ConnectionState.Closed)
            {
                MessageBox.Show("数据库未连接，无法写入记录", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                /**取得树形列表节点对象的自定义值 ****/
                nodeTag = (date)treeViewDay.SelectedNode.Tag;
                int year = nodeTag.year;
                int month = nodeTag.month;
                int day = nodeTag.day;
                // TrimEnd drops trailing spaces and line breaks before storing; leading whitespace
                // is kept.
                string note = textBoxNote.Text.TrimEnd();
                SQLiteCommand sqlCommand = noteConn.CreateCommand();

                // Day 0 is a top node's tag, which stands for a whole month or a result list and
                // has no date to save under.
                if (day == 0)
                {
                    MessageBox.Show("需要选择具体日期", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Tests the untrimmed text: an empty box returns without touching the stored note,
                // so clearing the box and saving does not remove a note. Text made only of spaces
                // passes this test and is stored as an empty string after TrimEnd.
                if (textBoxNote.Text == "")
                {
                    return;
                }

                /** 是不是插入 ***********************/
                commandSql = "select count(*) from note where year=" + year + " and month=" + month + " and day=" + day;
                sqlCommand.CommandText = commandSql;
                object returnVal = sqlCommand.ExecuteScalar();

                // Any count above zero takes the update path, and the update rewrites every row
                // for that date with the same text.
                if(Convert.ToInt32(returnVal)!=0)
                {
                    // The numeric date is concatenated into the SQL, while the note text goes
                    // through @note, so quotes in it need no escaping.
                    commandSql = "update note set note=@note where year=" + year + " and month=" + month + " and day=" + day;
                    sqlCommand.CommandText = commandSql;
                    sqlCommand.Parameters.AddWithValue("@note", note);
                    sqlCommand.ExecuteNonQuery();
                }
                else
                {
                    commandSql = "insert into note(year,month,day,note) values(" + year + "," + month + "," + day + ",@note)";                
                    sqlCommand.CommandText = commandSql;
                    sqlCommand.Parameters.AddWithValue("@note", note);
                    int returnInt = sqlCommand.ExecuteNonQuery();
                    // The insert must add exactly one row; any other count is shown as a write
                    // error and the icon stays unchanged.
                    if (returnInt != 1)
                    {
                        MessageBox.Show("写入异常", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        //修改树节点
                        treeViewDay.SelectedNode.ImageIndex = 2;
                        // The node now shows the filled icon without a tree rebuild, matching what
                        // fillTreeNode would show for this date.
                        treeViewDay.SelectedNode.SelectedImageIndex = 2;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "出错提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        

        private void textBoxNote_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift is not checked, so Ctrl+S and Ctrl+Shift+S both save, while any combination
            // with Alt does not.
            if (e.Alt == false && e.Control == true && e.KeyCode == Keys.S)
            {
                save();
            }

        }


        private void treeViewDay_KeyDown(object sender, KeyEventArgs e)
        {
            // Plain Delete and Shift+Delete in the tree start delete(); Ctrl+Delete and Alt+Delete
            // are ignored.
            if (e.Alt == false && e.Control == false && e.KeyCode == Keys.Delete)
            {
                delete();
            }

        }


        protected override void Dispose(bool disposing)
        {

            
            // Closes the database before the components are disposed; the State check skips Close
            // when start_Load never opened the connection.
            if (noteConn.State == System.Data.ConnectionState.Open)
                noteConn.Close();

            // components holds designer-created components such as imageListTree, and they are
            // disposed only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
