/*
 * Tests the help menu: the labels of the version dialog, and how 使い方 behaves with and without
 * elisthelp.txt in the current directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageSave;
using Xunit;

// ヘルプ (使い方 and バージョン情報).
public class HelpTests
{
    [Fact]
    public void VersionShowsTheNameAndTheAssemblyVersion()
    {
        Ui.NewData();
        Ui.Run(() =>
        {
            Main main = Ui.Start();
            string[] labels = null;
            Assert.Equal(new[] { "バージョン情報" }, Ui.Answer(() => Ui.Click(main, "バージョン情報ToolStripMenuItem1"), f =>
            {
                // The labels are read inside the step while the dialog is still open, and checked
                // after it closes.
                labels = f.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                ((Button)f.AcceptButton).PerformClick();
            }));
            Assert.Contains("お手軽リスト", labels);
            // Main lives in the same assembly as Version, so this is the text that Version's
            // constructor builds.
            Assert.Contains("バージョン " + typeof(Main).Assembly.GetName().Version, labels);
            main.Close();
        });
    }

    [Fact]
    public void HelpWithoutElisthelpTxtInTheCurrentDirectorySaysSo()
    {
        // A missing file gives exactly this one message.
        Assert.Equal(new[] { "ヘルプファイルがなく、開けません" }, HelpIn(Ui.NewData(), Ui.Ok));
    }

    [Fact]
    public void HelpOpensElisthelpTxtInTheCurrentDirectoryWithoutAMessage()
    {
        string dir = Ui.NewData();
        File.WriteAllText(Path.Combine(dir, "elisthelp.txt"), "使い方");
        // An empty folder for the desktop's data and a browser that fails: xdg-open finds no
        // program to open the file with and ends at once.
        string[] names = { "XDG_DATA_HOME", "XDG_DATA_DIRS", "BROWSER" };
        // The old values are kept so that the finally block can restore them; an unset variable
        // comes back as null, and setting null removes it again.
        string[] before = names.Select(Environment.GetEnvironmentVariable).ToArray();
        string[] values = { dir, dir, "false" };
        for (int i = 0; i < names.Length; i++) Environment.SetEnvironmentVariable(names[i], values[i]);
        try
        {
            Assert.Empty(HelpIn(dir));
        }
        finally
        {
            for (int i = 0; i < names.Length; i++) Environment.SetEnvironmentVariable(names[i], before[i]);
        }
    }

    // Chooses 使い方 with dir as the current directory; returns what the windows that it opened said.
    static List<string> HelpIn(string dir, params Action<Form>[] steps)
    {
        string current = Directory.GetCurrentDirectory();
        // The current directory belongs to the whole process, so the finally block puts it back
        // even when the run throws.
        Directory.SetCurrentDirectory(dir);
        try
        {
            List<string> said = null;
            Ui.Run(() =>
            {
                Main main = Ui.Start();
                said = Ui.Answer(() => Ui.Click(main, "使い方ToolStripMenuItem1"), steps);
                main.Close();
            });
            return said;
        }
        finally
        {
            Directory.SetCurrentDirectory(current);
        }
    }
}
