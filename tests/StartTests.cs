/*
 * Checks the main form right after opening: the date label, the year and month pickers, a single
 * root node for the current month with one child per day, and the day marks taken from the
 * database. It also checks the message shown when notedata.db3 is absent.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DailyNote.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensOnTodaysMonthAndMarksNotedDays()
        {
            using (var app = new FormDriver())
            {
                DateTime today = DateTime.Now;
                // noted is day 1, or day 2 when today is the 1st; other is the remaining one of
                // the two. The two days therefore always differ, exist in every month, and noted
                // is never today.
                int noted = today.Day == 1 ? 2 : 1, other = noted == 1 ? 2 : 1;
                app.Sql("insert into note(year,month,day,note) values(" + today.Year + "," + today.Month + "," + noted + ",'x')");
                app.Open();

                Assert.Equal(today.Year + "年" + today.Month + "月" + today.Day + "日", app.Find<Label>("labelCurrentDate").Text);
                Assert.Equal(today.Year, (int)app.Find<NumericUpDown>("numericUpDownYear").Value);
                Assert.Equal(today.Month, (int)app.Find<NumericUpDown>("numericUpDownMonth").Value);
                Assert.Single(app.Tree.Nodes);
                Assert.Equal(today.Month + "月份", app.Tree.Nodes[0].Text);
                // The month root uses image 0, unnoted days 1 and noted days 2.
                Assert.Equal(0, app.Tree.Nodes[0].ImageIndex);
                Assert.Equal(DateTime.DaysInMonth(today.Year, today.Month), app.Tree.Nodes[0].Nodes.Count);
                Assert.Equal(2, app.Day(noted).ImageIndex);
                Assert.Equal(1, app.Day(other).ImageIndex);
            }
        }

        [Fact]
        public void WarnsWhenTheDatabaseIsMissing()
        {
            // Only the help file is copied, so opening must warn that the database file does not
            // exist.
            using (var app = new FormDriver(withDatabase: false))
            {
                string messages = app.Answer("OK", () => app.Open());
                Assert.Contains("数据库文件不存在", messages);
            }
        }
    }
}
