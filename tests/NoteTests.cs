/*
 * Tests note editing in the main form against its SQLite table note, keyed by year, month and day.
 * Store and NoteOf go to the database directly through FormDriver.Sql, so rows can be seeded
 * before Open and checked after each form action. NoteOf yields null when no row matches, since
 * ExecuteScalar returns null for an empty result. The tests cover month switching, showing, saving
 * and deleting a note, the messages when saving lacks a day or text, and word search.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DailyNote.Tests
{
    public class NoteTests
    {
        static void Store(FormDriver app, int year, int month, int day, string note)
        {
            app.Sql("insert into note(year,month,day,note) values(" + year + "," + month + "," + day + ",'" + note + "')");
        }

        static string NoteOf(FormDriver app, int year, int month, int day)
        {
            return (string)app.Sql("select note from note where year=" + year + " and month=" + month + " and day=" + day);
        }

        [Fact]
        public void ChangingYearOrMonthFillsThatMonth()
        {
            using (var app = new FormDriver())
            {
                Store(app, 2024, 2, 29, "leap");
                app.Open();
                var year = app.Find<NumericUpDown>("numericUpDownYear");
                var month = app.Find<NumericUpDown>("numericUpDownMonth");

                year.Value = 2024;
                month.Value = 2;
                // February 2024 is a leap month, so the tree has 29 day nodes, and the seeded day
                // 29 has image 2, the mark for a day with a note.
                Assert.Equal("2月份", app.Tree.Nodes[0].Text);
                Assert.Equal(29, app.Tree.Nodes[0].Nodes.Count);
                Assert.Equal(2, app.Day(29).ImageIndex);
                year.Value = 2025;
                // Changing only the year refills the month: February 2025 has 28 days, April 30
                // and January 31.
                Assert.Equal(28, app.Tree.Nodes[0].Nodes.Count);
                month.Value = 4;
                Assert.Equal(30, app.Tree.Nodes[0].Nodes.Count);
                month.Value = 1;
                Assert.Equal(31, app.Tree.Nodes[0].Nodes.Count);
            }
        }

        [Fact]
        public void SelectingADayShowsItsNote()
        {
            using (var app = new FormDriver())
            {
                DateTime today = DateTime.Now;
                Store(app, today.Year, today.Month, 3, "买牛奶");
                app.Open();
                var box = app.Find<TextBox>("textBoxNote");

                app.Tree.SelectedNode = app.Day(3);
                Assert.Equal("买牛奶", box.Text);
                app.Tree.SelectedNode = app.Day(4);
                // A day with no row shows an empty box rather than the previous day's note.
                Assert.Equal("", box.Text);
            }
        }

        [Fact]
        public void SavingInsertsThenUpdatesAndMarksTheDay()
        {
            using (var app = new FormDriver())
            {
                DateTime today = DateTime.Now;
                app.Open();
                var box = app.Find<TextBox>("textBoxNote");

                app.Tree.SelectedNode = app.Day(4);
                // The trailing spaces are dropped before saving, so the stored note is first.
                box.Text = "first  ";
                app.Find<Button>("buttonOK").PerformClick();
                Assert.Equal("first", NoteOf(app, today.Year, today.Month, 4));
                Assert.Equal(2, app.Day(4).ImageIndex);

                box.Text = "second";
                // Ctrl+S raised on the note box saves too, and saving an existing day updates its
                // row, so the count stays at 1.
                FormDriver.Press(box, Keys.Control | Keys.S);
                Assert.Equal("second", NoteOf(app, today.Year, today.Month, 4));
                Assert.Equal(1L, app.Sql("select count(*) from note"));
            }
        }

        [Fact]
        public void SavingNeedsADayAndText()
        {
            using (var app = new FormDriver())
            {
                app.Open();
                var box = app.Find<TextBox>("textBoxNote");
                var ok = app.Find<Button>("buttonOK");

                app.Tree.SelectedNode = app.Day(5);
                // Saving a day with empty text shows no message box, which is why Answer returns
                // an empty string.
                Assert.Equal("", app.Answer("OK", ok.PerformClick));
                // Selecting the month root is not a day, so saving text warns instead of storing
                // it.
                app.Tree.SelectedNode = app.Tree.Nodes[0];
                box.Text = "x";
                Assert.Contains("需要选择具体日期", app.Answer("OK", ok.PerformClick));
                // After a search no day is selected yet, and saving gives a different warning; the
                // final count shows none of the three attempts stored a row.
                app.Find<Button>("buttonSearch").PerformClick();
                box.Text = "x";
                Assert.Contains("尚未选择具体日期", app.Answer("OK", ok.PerformClick));
                Assert.Equal(0L, app.Sql("select count(*) from note"));
            }
        }

        [Fact]
        public void DeletingAsksThenUnmarksTheDayOrDropsTheResult()
        {
            using (var app = new FormDriver())
            {
                DateTime today = DateTime.Now;
                Store(app, today.Year, today.Month, 6, "six");
                Store(app, 2025, 5, 1, "one");
                app.Open();
                var delete = app.Find<Button>("buttonDelete");

                app.Tree.SelectedNode = app.Day(6);
                // Answering No keeps the row.
                Assert.Contains("确定要删除该条记录?", app.Answer("No", delete.PerformClick));
                Assert.Equal("six", NoteOf(app, today.Year, today.Month, 6));
                // The Delete key on the tree asks the same question; Yes removes the row, puts the
                // day back to image 1 and clears the note box.
                app.Answer("Yes", () => FormDriver.Press(app.Tree, Keys.Delete));
                Assert.Null(NoteOf(app, today.Year, today.Month, 6));
                Assert.Equal(1, app.Day(6).ImageIndex);
                Assert.Equal("", app.Find<TextBox>("textBoxNote").Text);

                // In search results, deleting the selected entry also removes its node from the
                // result list.
                app.Find<Button>("buttonSearch").PerformClick();
                app.Tree.SelectedNode = app.Tree.Nodes[0].Nodes[0];
                app.Answer("Yes", delete.PerformClick);
                Assert.Empty(app.Tree.Nodes[0].Nodes);
                Assert.Equal(0L, app.Sql("select count(*) from note"));
            }
        }

        [Fact]
        public void SearchFindsAllOrAnyWordsInDateOrder()
        {
            using (var app = new FormDriver())
            {
                Store(app, 2025, 3, 2, "buy milk and bread");
                Store(app, 2026, 1, 5, "buy eggs");
                Store(app, 2024, 7, 9, "call bob");
                app.Open();
                var search = app.Find<TextBox>("textBoxSearch");
                Func<string, string> results = words =>
                {
                    search.Text = words;
                    app.Find<Button>("buttonSearch").PerformClick();
                    return app.Tree.Nodes[0].Text + ":" + string.Join(",", app.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                };

                // An empty search lists every note in date order, not insertion order, under a
                // root named 查询结果; each node reads as year年month月day日.
                Assert.Equal("查询结果:2024年7月9日,2025年3月2日,2026年1月5日", results(""));
                // Words split by spaces must all occur, as with &&, so buy bread matches only the
                // note holding both.
                Assert.Equal("查询结果:2025年3月2日", results("buy bread"));
                Assert.Equal("查询结果:2026年1月5日", results("buy&&eggs"));
                // || matches notes holding any of the words.
                Assert.Equal("查询结果:2024年7月9日,2025年3月2日", results("milk||bob"));

                // Node 1 is the 2025-03-02 result. Its note shows in the box, and saving updates
                // that date's row rather than one in the displayed month.
                app.Tree.SelectedNode = app.Tree.Nodes[0].Nodes[1];
                var box = app.Find<TextBox>("textBoxNote");
                Assert.Equal("buy milk and bread", box.Text);
                box.Text = "buy milk";
                app.Find<Button>("buttonOK").PerformClick();
                Assert.Equal("buy milk", NoteOf(app, 2025, 3, 2));
            }
        }
    }
}
