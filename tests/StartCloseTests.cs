/*
 * Tests how Main opens and closes: a fresh database, state written back on close and restored on
 * the next start, a missing database, and a second instance. Most tests check the window inside
 * Ui.Run, then read the SQLite file directly afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ImageSave;
using Xunit;

// Start, and close with the settings and the tables written back.
public class StartCloseTests
{
    [Fact]
    public void StartOnAFreshDatabaseShowsList0Untitled()
    {
        string dir = Ui.NewData();
        Ui.Run(() =>
        {
            Main main = Ui.Start();
            Assert.True(main.Visible);
            Assert.Equal("無題", Ui.Get<TextBox>(main, "textBoxTtl").Text);
            Assert.Empty(Ui.Notes(main));
            main.Close();
        });
        // Starting on a fresh database also writes the untitled list as row 0 of tblPrnt.
        Assert.Equal("無題", Ui.Sql(dir, "SELECT name FROM tblPrnt WHERE ID = 0")[0][0]);
    }

    [Fact]
    public void CloseAndStartAgainBringsBackNotesTitleHeightAndFont()
    {
        string dir = Ui.NewData();
        Ui.Run(() =>
        {
            Main main = Ui.Start();
            Ui.Add(main, "牛乳を買う", important: true);
            Ui.Add(main, "電話する", done: true);
            Ui.Get<TextBox>(main, "textBoxTtl").Text = "買い物";
            main.Height = 700;
            Ui.Get<ListView>(main, "listView1").Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            main.Close();

            main = Ui.Start();
            Assert.Equal(new[] { "牛乳を買う", "電話する" }, Ui.Notes(main));
            Assert.Equal("買い物", Ui.Get<TextBox>(main, "textBoxTtl").Text);
            Assert.Equal(700, main.Height);
            Font font = Ui.Get<TextBox>(main, "textBox1").Font;
            Assert.Equal(12F, font.Size);
            Assert.Equal(FontStyle.Bold, font.Style);
            main.Close();
        });
        // Row 0 of tblIS is the first note, with its flags and position 0.
        Assert.Equal(new object[] { "牛乳を買う", true, false, 0 }, Ui.Sql(dir, "SELECT mem, imptnt, complt, cstmsrt FROM tblIS WHERE ID = 0")[0]);
        // fh is the height set before closing and fontstyle 2 is the Bold font; fw is the width
        // the window had.
        Assert.Equal(new object[] { 527, 700, 2 }, Ui.Sql(dir, "SELECT fw, fh, fontstyle FROM tblPass")[0]);
    }

    [Fact]
    public void MissingDatabaseIsToldAndTheWindowCloses()
    {
        string dir = Path.Combine(Path.GetTempPath(), "elist-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // The folder is made the data directory without running NewData, so no database is in it.
        AppDomain.CurrentDomain.SetData("DataDirectory", dir);
        Ui.Run(() =>
        {
            Main main = null;
            Assert.Equal(new[] { "データファイルelist.mdbが読み込めません" }, Ui.Answer(() => main = Ui.Start(), Ui.Ok));
            Assert.False(main.Visible);
        });
        // Failing to open the database leaves no elist.mdb behind in the folder.
        Assert.False(File.Exists(Path.Combine(dir, "elist.mdb")));
    }

    [Fact]
    public void SecondInstanceIsToldAndCloses()
    {
        Ui.NewData();
        // The program's thread holds the mutex "elist", as a first instance does.
        Ui.Run(() => new Mutex(false, "elist").WaitOne(0));
        List<string> said = null;
        bool visible = true;
        // A thread other than the Ui thread must try the mutex, because the Ui thread already owns
        // it and a mutex can be entered again by its owner.
        Thread second = new Thread(() =>
        {
            Main main = null;
            said = Ui.Answer(() => main = Ui.Start(), Ui.Ok);
            visible = main.Visible;
        });
        // Windows Forms needs an STA thread; the modal message box runs the message loop that
        // Answer's timer ticks on.
        second.SetApartmentState(ApartmentState.STA);
        second.Start();
        second.Join();
        Assert.Equal(new[] { "すでにアプリケーションが起動しています。" }, said);
        Assert.False(visible);
    }
}
