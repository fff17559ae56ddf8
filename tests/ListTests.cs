/*
 * Drive Main through making and deleting lists and through opening one in TtlSel. They then check
 * the window contents, the undo table and what the database in the data folder holds after
 * closing.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ImageSave;
using Xunit;

// Lists (titles), and the TtlSel dialog in which 開く picks one.
public class ListTests
{
    [Fact]
    public void NewListsAndTitleDeleteShowTheListWithTheHighestId()
    {
        string dir = Ui.NewData();
        Ui.Run(() =>
        {
            Main main = Ui.Start();
            TextBox title = Ui.Get<TextBox>(main, "textBoxTtl");
            // List A gets note a, and each 新規作成 starts an empty list titled 無題, so B gets b and C
            // has none.
            Ui.Add(main, "a");
            title.Text = "A";
            Ui.Click(main, "新規作成ToolStripMenuItem1");
            Assert.Equal("無題", title.Text);
            Assert.Empty(Ui.Notes(main));
            Ui.Add(main, "b");
            title.Text = "B";
            Ui.Click(main, "新規作成ToolStripMenuItem1");
            title.Text = "C";

            // Answering No keeps C. Each Yes deletes the shown list and shows the remaining list
            // with the highest ID.
            Assert.Equal(new[] { "このタイトルを削除します" }, Ui.Answer(() => Ui.Click(main, "タイトル削除ToolStripMenuItem1"), Ui.No));
            Assert.Equal("C", title.Text);
            Ui.Answer(() => Ui.Click(main, "タイトル削除ToolStripMenuItem1"), Ui.Yes);
            Assert.Equal("B", title.Text);
            Assert.Equal(new[] { "b" }, Ui.Notes(main));
            Ui.Answer(() => Ui.Click(main, "タイトル削除ToolStripMenuItem1"), Ui.Yes);
            Ui.Answer(() => Ui.Click(main, "タイトル削除ToolStripMenuItem1"), Ui.Yes);
            // Deleting the last list leaves an empty list titled 無題.
            Assert.Equal("無題", title.Text);
            Assert.Empty(Ui.Notes(main));
            main.Close();
        });
        // Once the window is closed, the database holds only that list, with ID 0, and no notes.
        Assert.Equal(new[] { new object[] { 0, "無題" } }, Ui.Sql(dir, "SELECT ID, name FROM tblPrnt"));
        Assert.Empty(Ui.Sql(dir, "SELECT * FROM tblIS"));
    }

    [Fact]
    public void OpenShowsTheListPickedInTtlSelAndCancelKeepsTheShownOne()
    {
        // Lists A, B and C have IDs 0 to 2. Notes a and b belong to A and B, c and c2 belong to C,
        // and crrntid = 2 makes C the list shown at start.
        Ui.NewData("INSERT INTO tblPrnt VALUES (0, 'A'), (1, 'B'), (2, 'C');" +
            "INSERT INTO tblIS VALUES (0, 'a', 0, 0, 0, 0), (1, 'b', 0, 0, 0, 1), (2, 'c', 0, 0, 0, 2), (3, 'c2', 0, 0, 1, 2);" +
            "UPDATE tblPass SET crrntid = 2;");
        Ui.Run(() =>
        {
            Main main = Ui.Start();
            TextBox title = Ui.Get<TextBox>(main, "textBoxTtl");
            title.Text = "C!";
            Ui.Get<ListView>(main, "listView1").Items[1].Selected = true;
            Ui.Click(main, "delToolStripMenuItem");
            List<string> names = null;
            Ui.Answer(() => Ui.Click(main, "開くToolStripMenuItem1"), f =>
            {
                names = Ui.Find<ListBox>(f, l => true).Items.Cast<DataRowView>().Select(r => r["name"].ToString()).ToList();
                f.DialogResult = DialogResult.Cancel;
            });
            // The edited title C! is already in tblPrnt when TtlSel reads it.
            Assert.Equal(new[] { "A", "B", "C!" }, names);
            Assert.Equal("C!", title.Text);
            Assert.Equal(new[] { "c" }, Ui.Notes(main));
            // Cancel keeps the shown list as edited, with its deletion of c2 still held in
            // dTblundo.
            Assert.Equal(1, Ui.Get<DataTable>(main, "dTblundo").Rows.Count);

            Ui.Answer(() => Ui.Click(main, "開くToolStripMenuItem1"), f =>
            {
                Ui.Find<ListBox>(f, l => true).SelectedIndex = 1;
                Ui.Click(f, "buttonOK");
            });
            Assert.Equal("B", title.Text);
            Assert.Equal(new[] { "b" }, Ui.Notes(main));
            // Opening another list empties dTblundo.
            Assert.Equal(0, Ui.Get<DataTable>(main, "dTblundo").Rows.Count);

            Ui.Answer(() => Ui.Click(main, "開くToolStripMenuItem1"), f =>
            {
                ListBox box = Ui.Find<ListBox>(f, l => true);
                box.SelectedIndex = 0;
                // The handler is private, so it is called by name; it goes through buttonOK_Click.
                Ui.Call(f, "listBox1_DoubleClick", box, System.EventArgs.Empty);
            });
            Assert.Equal("A", title.Text);
            Assert.Equal(new[] { "a" }, Ui.Notes(main));
            main.Close();
        });
    }
}
