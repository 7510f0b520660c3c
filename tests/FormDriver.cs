using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DailyNote.Tests
{
    /// <summary>
    /// Runs the main form in a fresh working folder holding a copy of the shipped notedata.db3.
    /// </summary>
    public class FormDriver : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "dailynote-" + Guid.NewGuid().ToString("N"));
        readonly string oldFolder = Environment.CurrentDirectory;
        public start Form;

        public FormDriver(bool withDatabase = true)
        {
            Directory.CreateDirectory(Folder);
            if (withDatabase)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notedata.db3"), Path.Combine(Folder, "notedata.db3"));
            Environment.CurrentDirectory = Folder;
        }

        public start Open()
        {
            Form = new start();
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public TreeView Tree { get { return Find<TreeView>("treeViewDay"); } }

        public TreeNode Day(int day)
        {
            return Tree.Nodes[0].Nodes[day - 1];
        }

        /// <summary>Runs a SQL statement on the working folder's database, outside the form; returns the first value.</summary>
        public object Sql(string commandSql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(Folder, "notedata.db3")))
            {
                conn.Open();
                var command = conn.CreateCommand();
                command.CommandText = commandSql;
                return command.ExecuteScalar();
            }
        }

        /// <summary>Does the action, answering each message box it shows with the button of that text; returns their messages.</summary>
        public string Answer(string button, Action action)
        {
            string messages = "";
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (box.GetType().Name != "MessageBoxForm")
                        continue;
                    messages += box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) + "\n";
                    foreach (Control c in box.Controls)
                        if (c is Button && c.Text == button)
                            ((Button)c).PerformClick();
                    return;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            return messages;
        }

        public void Dispose()
        {
            if (Form != null)
                Form.Dispose();
            Environment.CurrentDirectory = oldFolder;
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
