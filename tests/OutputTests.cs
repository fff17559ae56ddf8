/*
 * Tests the CSV and clipboard export commands and the font setting of Main. SaveAs answers the
 * save dialog, which here is an ordinary Form that Ui.Answer can find. The tests compare the
 * written file, the clipboard text and the tblPass font columns with the same three notes from
 * WithNotes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ImageSave;
using Xunit;

// CSV出力, クリップボード出力 and フォント.
public class OutputTests
{
    // Fills in the file name of the save dialog and presses its Save button.
    static Action<Form> SaveAs(string file)
    {
        return f =>
        {
            // The editable combo box, the one with DropDown style, is the file name field of the
            // dialog.
            Ui.Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)f.AcceptButton).PerformClick();
        };
    }

    /// <summary>
    /// Callers create the data first; a,b contains a comma so that the two exports can be seen to
    /// treat it differently.
    /// </summary>
    static Main WithNotes()
    {
        Main main = Ui.Start();
        Ui.Get<TextBox>(main, "textBoxTtl").Text = "T";
        Ui.Add(main, "a,b", important: true);
        Ui.Add(main, "c", done: true);
        Ui.Add(main, "d");
        return main;
    }

    [Fact]
    public void CsvWritesMemoImportantDoneLines()
    {
        string file = Path.Combine(Ui.NewData(), "list.csv");
        Ui.Run(() =>
        {
            Main main = WithNotes();
            // The save dialog is the first window and the result message the second, index 1.
            Assert.Equal("出力完了", Ui.Answer(() => Ui.Click(main, "cSV出力ToolStripMenuItem1"), SaveAs(file), Ui.Ok)[1]);
            main.Close();
        });
        // The CSV has no title line, and the comma inside a memo becomes 、 so that each line keeps
        // three fields.
        Assert.Equal(new[] { "a、b,重要,", "c,,済み", "d,," }, File.ReadAllLines(file));
    }

    [Fact]
    public void CsvIntoAFolderThatCannotBeWrittenSaysFailed()
    {
        Ui.NewData();
        Ui.Run(() =>
        {
            Main main = WithNotes();
            Assert.Equal("出力失敗", Ui.Answer(() => Ui.Click(main, "cSV出力ToolStripMenuItem1"), SaveAs("/proc/list.csv"), Ui.Ok)[1]);
            main.Close();
        });
    }

    [Fact]
    public void ClipboardGetsTitleBlankLineAndLines()
    {
        Ui.NewData();
        Ui.Run(() =>
        {
            Main main = WithNotes();
            Assert.Equal(new[] { "出力完了" }, Ui.Answer(() => Ui.Click(main, "クリップボード出力ToolStripMenuItem1"), Ui.Ok));
            // Unlike the CSV, the clipboard gets the title and a blank line first, and keeps the
            // memo's comma as it is.
            Assert.Equal("T\r\n\r\na,b,重要,\r\nc,,済み\r\nd,,\r\n", Clipboard.GetText());
            main.Close();
        });
    }

    [Fact]
    public void FontDialogSetsTheBoxesFontAndTheNextStartRestoresIt()
    {
        string dir = Ui.NewData();
        Ui.Run(() =>
        {
            Main main = Ui.Start();
            Ui.Answer(() => Ui.Click(main, "フォントToolStripMenuItem"), f =>
            {
                // The font dialog's lists are found by their contents, one with the style names
                // and one with the sizes.
                Ui.Find<ListBox>(f, l => l.Items.Contains("Bold Italic")).SelectedItem = "Bold Italic";
                Ui.Find<ListBox>(f, l => l.Items.Contains("12")).SelectedItem = "12";
                ((Button)f.AcceptButton).PerformClick();
            });
            foreach (string box in new[] { "listView1", "textBox1", "textBoxTtl" })
            {
                Assert.Equal(12F, Ui.Get<Control>(main, box).Font.Size);
                Assert.Equal(FontStyle.Bold | FontStyle.Italic, Ui.Get<Control>(main, box).Font.Style);
            }
            main.Close();
            main = Ui.Start();
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, Ui.Get<ListView>(main, "listView1").Font.Style);
            main.Close();
        });
        // Bold Italic is stored as style code 3 and the size as 12.
        Assert.Equal(new object[] { 12F, 3 }, Ui.Sql(dir, "SELECT fontsize, fontstyle FROM tblPass")[0]);
    }

    // Codes 2 and 3 are read back in the close and start test and in the font dialog test.
    [Theory]
    [InlineData(0, FontStyle.Regular)]
    [InlineData(1, FontStyle.Italic)]
    public void FontsetReadsTheStyleCode(int code, FontStyle style)
    {
        // The style code is not the FontStyle value: here 1 reads as Italic, and the other tests
        // store Bold as 2.
        Ui.NewData("UPDATE tblPass SET fontname = 'DejaVu Sans', fontsize = 10, fontstyle = @p0;", code);
        Ui.Run(() =>
        {
            Main main = Ui.Start();
            Assert.Equal(style, Ui.Get<TextBox>(main, "textBox1").Font.Style);
            Assert.Equal(10F, Ui.Get<TextBox>(main, "textBox1").Font.Size);
            main.Close();
        });
    }
}
