/*
 * Tests adding, editing, deleting, undoing and dragging notes in Main's listView1 and its DataView
 * dView. After each change AssertPositions checks that the cstmsrt column still numbers the rows
 * 0, 1, 2, … in display order. WithNotes gives each test a fresh database and a window already
 * holding the given notes, and closes the window afterwards. Drop and On build drag events from
 * row bounds and call the private drop handler directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ImageSave;
using Xunit;

// The notes of a list, and the positions (cstmsrt) that add, delete, undo and drag keep.
public class NoteTests
{
    /// <summary>
    /// Runs entirely on the Ui thread: fresh data, then each note added in order through the same
    /// buttons a user presses.
    /// </summary>
    static void WithNotes(Action<Main> test, params string[] notes)
    {
        Ui.NewData();
        Ui.Run(() =>
        {
            Main main = Ui.Start();
            foreach (string note in notes) Ui.Add(main, note);
            test(main);
            main.Close();
        });
    }

    // Every note of the list has the position that it shows at.
    static void AssertPositions(Main main)
    {
        // Trace: after b is deleted from a, b, c, d, the view must read a=0, c=1, d=2; a gap such
        // as c=2 fails the comparison.
        DataView view = Ui.Get<DataView>(main, "dView");
        Assert.Equal(Enumerable.Range(0, view.Count), Enumerable.Range(0, view.Count).Select(i => Convert.ToInt32(view[i]["cstmsrt"])));
    }

    static void Select(Main main, int index)
    {
        Ui.Get<ListView>(main, "listView1").Items[index].Selected = true;
    }

    static int Selected(Main main)
    {
        // Single throws unless exactly one row is selected, so this also checks that the selection
        // is unambiguous.
        return Ui.Get<ListView>(main, "listView1").SelectedIndices.Cast<int>().Single();
    }

    [Fact]
    public void NewNoteByButtonOrCtrlNAndEnterIsAppendedAndSelected()
    {
        WithNotes(main =>
        {
            TextBox memo = Ui.Get<TextBox>(main, "textBox1");
            Ui.Click(main, "buttonNew");
            // buttonNew fills the memo box with 新規 before the text is typed.
            Assert.Equal("新規", memo.Text);
            memo.Text = "a";
            Ui.Get<CheckBox>(main, "checkBox1").Checked = true;
            Ui.Click(main, "buttonOK");
            // Ctrl+N in the memo box starts another note, and Enter in KeyPress confirms it as
            // buttonOK does.
            Ui.Call(main, "textBox1_KeyDown", memo, new KeyEventArgs(Keys.Control | Keys.N));
            memo.Text = "b";
            Ui.Call(main, "textBox1_KeyPress", memo, new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "a", "b" }, Ui.Notes(main));
            Assert.Equal(1, Selected(main));
            DataView view = Ui.Get<DataView>(main, "dView");
            Assert.True((bool)view[0]["imptnt"]);
            // The important box was ticked for a only, so b being false shows that starting a new
            // note clears it.
            Assert.False((bool)view[1]["imptnt"]);
            AssertPositions(main);
        });
    }

    [Fact]
    public void SelectedNoteFillsTheBoxesAndConfirmWritesItBack()
    {
        WithNotes(main =>
        {
            // complt is set on the row itself, so the check box can only show it by being filled
            // from the row on selection.
            Ui.Get<DataView>(main, "dView")[1]["complt"] = true;
            Select(main, 1);
            Assert.Equal("b", Ui.Get<TextBox>(main, "textBox1").Text);
            Assert.True(Ui.Get<CheckBox>(main, "checkBox2").Checked);
            Ui.Get<TextBox>(main, "textBox1").Text = "b2";
            Ui.Get<CheckBox>(main, "checkBox1").Checked = true;
            Ui.Click(main, "buttonOK");
            Assert.Equal(new[] { "a", "b2", "c" }, Ui.Notes(main));
            Assert.Equal(1, Selected(main));
            Assert.True((bool)Ui.Get<DataView>(main, "dView")[1]["imptnt"]);
        }, "a", "b", "c");
    }

    [Fact]
    public void ConfirmWithNothingSelectedChangesNothing()
    {
        WithNotes(main =>
        {
            // With no selection, buttonOK has no row to write the text into.
            Ui.Get<ListView>(main, "listView1").SelectedIndices.Clear();
            Ui.Get<TextBox>(main, "textBox1").Text = "x";
            Ui.Click(main, "buttonOK");
            Assert.Equal(new[] { "a", "b" }, Ui.Notes(main));
        }, "a", "b");
    }

    [Fact]
    public void CtrlDDeletesTheSelectedNoteAndTheRestCloseUp()
    {
        WithNotes(main =>
        {
            Select(main, 1);
            Ui.Call(main, "listView1_KeyDown", Ui.Get<ListView>(main, "listView1"), new KeyEventArgs(Keys.Control | Keys.D));
            Assert.Equal(new[] { "a", "c", "d" }, Ui.Notes(main));
            AssertPositions(main);
        }, "a", "b", "c", "d");
    }

    [Fact]
    public void DeleteAllEmptiesTheList()
    {
        WithNotes(main =>
        {
            Ui.Click(main, "全削除ToolStripMenuItem");
            Assert.Empty(Ui.Notes(main));
        }, "a", "b");
    }

    [Fact]
    public void UndoBringsBackOneDeleteBatchAtATimeAtTheEnd()
    {
        WithNotes(main =>
        {
            ListView list = Ui.Get<ListView>(main, "listView1");
            ToolStripMenuItem undo = Ui.Get<ToolStripMenuItem>(main, "元に戻すToolStripMenuItem");
            MouseEventArgs rightClick = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
            // A right-click on the list sets whether the undo item is enabled; with nothing
            // deleted yet it is off.
            Ui.Call(main, "listView1_MouseDown", list, rightClick);
            Assert.False(undo.Enabled);

            Select(main, 0);
            // Two delete batches follow: a alone, then b and c together through delete-all.
            Ui.Click(main, "delToolStripMenuItem");
            Ui.Click(main, "全削除ToolStripMenuItem");
            Ui.Call(main, "listView1_MouseDown", list, rightClick);
            Assert.True(undo.Enabled);

            // Undo restores the most recent batch first, so b and c come back before a.
            Ui.Click(main, "元に戻すToolStripMenuItem");
            Assert.Equal(new[] { "b", "c" }, Ui.Notes(main));
            Ui.Add(main, "d");
            Ui.Click(main, "元に戻すToolStripMenuItem");
            // a returns after d, at the end of the list and not at its old place, and still gets
            // position 3.
            Assert.Equal(new[] { "b", "c", "d", "a" }, Ui.Notes(main));
            AssertPositions(main);
            Ui.Call(main, "listView1_MouseDown", list, rightClick);
            Assert.False(undo.Enabled);
        }, "a", "b", "c");
    }

    /// <summary>
    /// Simulates dropping row from onto the client point to: the data is the dragged ListViewItem,
    /// and the point goes in as screen coordinates because DragEventArgs carries screen
    /// coordinates.
    /// </summary>
    static void Drop(Main main, int from, Point to)
    {
        ListView list = Ui.Get<ListView>(main, "listView1");
        // PointToScreen turns the client point into screen coordinates.
        Point screen = list.PointToScreen(to);
        DragEventArgs e = new DragEventArgs(new DataObject(list.Items[from]), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
        Ui.Call(main, "listView1_DragDrop", list, e);
    }

    static Point On(Main main, int index)
    {
        Rectangle row = Ui.Get<ListView>(main, "listView1").Items[index].Bounds;
        // A point 5 pixels into the row at half its height, which lands clearly inside that row.
        return new Point(row.X + 5, row.Y + row.Height / 2);
    }

    [Fact]
    public void DragMovesANoteDownUpAndBelowTheLastRow()
    {
        WithNotes(main =>
        {
            // Trace: a is taken from a, b, c, d, leaving b, c, d, and placed at index 2, where c
            // was in the old order, giving b, c, a, d.
            Drop(main, 0, On(main, 2));
            Assert.Equal(new[] { "b", "c", "a", "d" }, Ui.Notes(main));
            AssertPositions(main);
            Drop(main, 3, On(main, 0));
            Assert.Equal(new[] { "d", "b", "c", "a" }, Ui.Notes(main));
            AssertPositions(main);
            ListView list = Ui.Get<ListView>(main, "listView1");
            // A point below every row sends the note to the end: d, b, c, a with b moved gives d,
            // c, a, b.
            Drop(main, 1, new Point(5, list.ClientSize.Height - 5));
            Assert.Equal(new[] { "d", "c", "a", "b" }, Ui.Notes(main));
            AssertPositions(main);
            // The moved note is edited and kept selected at its place; a new note comes after it.
            Select(main, 3);
            Ui.Click(main, "buttonOK");
            Assert.Equal(3, Selected(main));
            Ui.Add(main, "e");
            Assert.Equal(new[] { "d", "c", "a", "b", "e" }, Ui.Notes(main));
            AssertPositions(main);
        }, "a", "b", "c", "d");
    }

    [Fact]
    public void ImportantNotesArePinkAndDoneNotesGreen()
    {
        WithNotes(main =>
        {
            ListView list = Ui.Get<ListView>(main, "listView1");
            DataView view = Ui.Get<DataView>(main, "dView");
            view[0]["imptnt"] = true;
            view[1]["complt"] = true;
            view[2]["imptnt"] = true;
            view[2]["complt"] = true;
            // Clearing the selection keeps selection highlighting out of the sampled colours.
            list.SelectedIndices.Clear();
            List<Color> colors = new List<Color>();
            using (Bitmap bitmap = new Bitmap(100, 20))
            using (Graphics g = Graphics.FromImage(bitmap))
                for (int i = 0; i < 4; i++)
                {
                    ListViewItem item = list.Items[i];
                    g.Clear(Color.White);
                    Ui.Call(main, "listView1_DrawSubItem", list, new DrawListViewSubItemEventArgs(g, new Rectangle(0, 0, 100, 20),
                        item, item.SubItems[1], i, 1, list.Columns[1], 0));
                    // The bottom-right pixel of the cell is sampled, away from where text is
                    // drawn.
                    colors.Add(bitmap.GetPixel(99, 19));
                }
            // Row 2 has both flags and comes out green, so done wins over important; row 3 has
            // neither, and the white the bitmap was cleared to stays.
            Assert.Equal(new[] { Color.Pink.ToArgb(), Color.PaleGreen.ToArgb(), Color.PaleGreen.ToArgb(), Color.White.ToArgb() },
                colors.Select(c => c.ToArgb()));
        }, "a", "b", "c", "d");
    }
}
