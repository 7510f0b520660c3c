/*
 * Tests the Help menu and the two text boxes of the main form through FormDriver. The help test
 * puts a fake xdg-open first on PATH, clicks the help item, then polls for the path the script
 * recorded. The about test catches the dialog with OnDialog while the blocking menu click runs.
 * The input test reads the IME conversion mode, and sets it, through imm32 calls.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DailyNote.Tests
{
    public class MenuTests
    {
        static ToolStripMenuItem MenuItem(FormDriver app, string name)
        {
            var help = (ToolStripMenuItem)app.Find<MenuStrip>("menuStrip").Items["helpToolStripMenuItem"];
            return (ToolStripMenuItem)help.DropDownItems[name];
        }

        [Fact]
        public void HelpHandsTheShippedFileToXdgOpen()
        {
            using (var app = new FormDriver())
            {
                string bin = Path.Combine(app.Folder, "bin"), record = Path.Combine(app.Folder, "opened.txt");
                Directory.CreateDirectory(bin);
                // The script writes its working directory joined with its first argument. The
                // later assert therefore holds only when the form passes the bare name
                // dailyNoteHelp.rtf while the current directory is the test folder.
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf '%s' \"$PWD/$1\" > '" + record + "'\n");
                // WaitForExit makes sure the script is executable before the click can launch it.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                // Putting bin in front means this fake is found before any other xdg-open; the
                // finally block restores PATH even if the form throws.
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                try
                {
                    app.Open();
                    MenuItem(app, "helpToolStripMenuItem1").PerformClick();
                    // Polls at most 100 times at 50 ms, about five seconds, because the script
                    // runs in its own process and may finish after the click returns.
                    for (int i = 0; i < 100 && !File.Exists(record); i++)
                        Thread.Sleep(50);
                }
                finally { Environment.SetEnvironmentVariable("PATH", path); }

                string opened = File.ReadAllText(record);
                Assert.Equal(Path.Combine(app.Folder, "dailyNoteHelp.rtf"), opened);
                // Reading the recorded path back proves that a file exists there and that it
                // starts with the RTF header.
                Assert.StartsWith("{\\rtf1", File.ReadAllText(opened));
            }
        }

        [Fact]
        public void AboutShowsNameAndVersionUntilOk()
        {
            using (var app = new FormDriver())
            {
                app.Open();
                string text = null;
                bool modal = false;
                // PerformClick blocks while the modal dialog runs. The handler therefore runs from
                // OnDialog's timer inside that modal loop, and it must press 确定 for the action to
                // return.
                app.OnDialog("about", dialog =>
                {
                    modal = dialog.Modal;
                    text = dialog.Text;
                    foreach (Control c in dialog.Controls)
                        text += "|" + c.Text;
                    FormDriver.Click(dialog, "确定");
                }, MenuItem(app, "aboutToolStripMenuItem").PerformClick);

                Assert.True(modal);
                Assert.Contains("关于", text);
                Assert.Contains("每日便签", text);
                // The version label must read 版本, a space, then the assembly version.
                Assert.Contains("版本 " + typeof(start).Assembly.GetName().Version, text);
            }
        }

        [DllImport("imm32.dll")]
        static extern IntPtr ImmGetContext(IntPtr hWnd);
        [DllImport("imm32.dll")]
        static extern bool ImmGetConversionStatus(IntPtr hIMC, ref int conversion, ref int sentence);
        [DllImport("imm32.dll")]
        static extern bool ImmSimulateHotKey(IntPtr hWnd, int hotKey);

        static bool FullWidth(IntPtr hWnd)
        {
            int conversion = 0, sentence = 0;
            ImmGetConversionStatus(ImmGetContext(hWnd), ref conversion, ref sentence);
            // Counts the mode as full width when bit 0x8 of the conversion status is set.
            return (conversion & 0x8) != 0;
        }

        [Fact]
        public void FocusSwitchesFullWidthInputToHalfWidth()
        {
            using (var app = new FormDriver())
            {
                app.Open();
                foreach (string name in new[] { "textBoxNote", "textBoxSearch" })
                {
                    var box = app.Find<TextBox>(name);
                    // Each box is first forced into full-width mode, so that focusing it, with
                    // DoEvents letting the focus handlers run, must be what switches it back.
                    if (!FullWidth(box.Handle))
                        ImmSimulateHotKey(box.Handle, 0x11);
                    Assert.True(FullWidth(box.Handle));
                    box.Focus();
                    Application.DoEvents();
                    Assert.False(FullWidth(box.Handle), name);
                }
            }
        }
    }
}
