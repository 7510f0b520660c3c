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
    /// Runs the main form in a fresh working folder holding copies of the shipped notedata.db3 and dailyNoteHelp.rtf.
    /// </summary>
    public class FormDriver : IDisposable
    {
        /// <summary>
        /// Each driver gets its own temp folder, so tests never share a database or help file.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "dailynote-" + Guid.NewGuid().ToString("N"));
        readonly string oldFolder = Environment.CurrentDirectory;
        public start Form;

        public FormDriver(bool withDatabase = true)
        {
            Directory.CreateDirectory(Folder);
            if (withDatabase)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notedata.db3"), Path.Combine(Folder, "notedata.db3"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dailyNoteHelp.rtf"), Path.Combine(Folder, "dailyNoteHelp.rtf"));
            // The form reads its files from the working folder. Dispose puts the old folder back.
            Environment.CurrentDirectory = Folder;
        }

        public void Open()
        {
            Form = new start();
            Form.Show();
            // Pumps queued window messages so the form has settled before the test checks it.
            Application.DoEvents();
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches nested controls too. A name that matches nothing throws instead of
            // returning null.
            return (T)Form.Controls.Find(name, true)[0];
        }

        public TreeView Tree { get { return Find<TreeView>("treeViewDay"); } }

        public TreeNode Day(int day)
        {
            // Days are 1-based and the single root node holds one child per day, so day 1 is
            // Nodes[0].
            return Tree.Nodes[0].Nodes[day - 1];
        }

        /// <summary>Runs a SQL statement on the working folder's database, outside the form; returns the first value.</summary>
        public object Sql(string commandSql)
        {
            // Each call opens and closes its own connection, so it sees only what the form has
            // committed.
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(Folder, "notedata.db3")))
            {
                conn.Open();
                var command = conn.CreateCommand();
                command.CommandText = commandSql;
                return command.ExecuteScalar();
            }
        }

        /// <summary>Does the action, handing each form of that type it opens to the handler.</summary>
        public void OnDialog(string typeName, Action<Form> handle, Action action)
        {
            // A modal dialog blocks action() inside its own message loop. The timer still ticks in
            // that loop, so the handler can close it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                    if (dialog.GetType().Name == typeName && dialog.Visible)
                    {
                        handle(dialog);
                        // Handles one dialog per tick. The next tick picks up any dialog opened
                        // after it.
                        return;
                    }
            };
            timer.Start();
            // Disposing stops the timer so it cannot fire into a later test.
            try { action(); } finally { timer.Dispose(); }
        }

        /// <summary>Does the action, answering each message box it shows with the button of that text; returns their messages.</summary>
        public string Answer(string button, Action action)
        {
            string messages = "";
            OnDialog("MessageBoxForm", box =>
            {
                // Reads a private field of the message box form, so this breaks if that field is
                // renamed.
                messages += box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) + "\n";
                Click(box, button);
            }, action);
            return messages;
        }

        public static void Click(Control parent, string buttonText)
        {
            // Clicks every matching button, not only the first.
            foreach (Control c in parent.Controls)
                if (c is Button && c.Text == buttonText)
                    ((Button)c).PerformClick();
        }

        /// <summary>Raises KeyDown on the control as a key press there would.</summary>
        public static void Press(Control control, Keys keys)
        {
            // OnKeyDown is protected, so it is called through reflection. Only KeyDown handlers
            // run, not the key preview or command-key path.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(keys) });
        }

        public void Dispose()
        {
            if (Form != null)
                Form.Dispose();
            Environment.CurrentDirectory = oldFolder;
            // A file still held open makes the delete fail. The folder is then left in temp rather
            // than failing the test.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
