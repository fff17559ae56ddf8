// Stand-in for System.Diagnostics.Process: Mono 6.8's shell-execute finds xdg-open for a
// document and still fails without starting it, so main.cs's 使い方 could never open its help.
// It keeps the member that main.cs calls and hands the document to xdg-open through Mono's own
// Process (System.dll under the alias "mono", set in elist.csproj).
extern alias mono;

using System.IO;

namespace System.Diagnostics
{
    internal class Process
    {
        // Like the shell, fails when the file is not there. xdg-open may keep the program that it
        // opens the file with in the foreground until that is closed, so it is not waited for.
        public static void Start(string fileName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException(null, fileName);
            ProcessStartInfo info = new ProcessStartInfo("xdg-open", "\"" + fileName + "\"");
            info.UseShellExecute = false;
            mono::System.Diagnostics.Process.Start(info).Dispose();
        }
    }
}
