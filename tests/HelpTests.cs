using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageSave;
using Xunit;

// Job 15: ヘルプ (使い方 and バージョン情報).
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
                labels = f.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                ((Button)f.AcceptButton).PerformClick();
            }));
            Assert.Contains("お手軽リスト", labels);
            Assert.Contains("バージョン " + typeof(Main).Assembly.GetName().Version, labels);
            main.Close();
        });
    }

    [Fact]
    public void HelpWithoutElisthelpTxtInTheCurrentDirectorySaysSo()
    {
        string dir = Ui.NewData();
        string current = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(dir);
        try
        {
            Ui.Run(() =>
            {
                Main main = Ui.Start();
                Assert.Equal(new[] { "ヘルプファイルがなく、開けません" }, Ui.Answer(() => Ui.Click(main, "使い方ToolStripMenuItem1"), Ui.Ok));
                main.Close();
            });
        }
        finally
        {
            Directory.SetCurrentDirectory(current);
        }
    }
}
