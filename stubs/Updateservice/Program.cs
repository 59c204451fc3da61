// Stand-in for Updateservice.exe, the product's updater (another program, not in the tree). The program's update
// windows (View/FrmUpdate, ComponentV2/More/FrmUpdate, VersionHelper) unpack the new version into a folder, copy this
// exe into the update folder, write "unpacked folder;program folder" to updateargs.txt beside it, start it and exit.
// It puts the unpacked files in place of the program's and starts the program again.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Updateservice
{
    internal static class Program
    {
        /// <summary>The program's exe (AssemblyName of YxFudao_PC/YxFudao_PC.csproj).</summary>
        private const string ProgramExe = "YxFudao_PC.exe";

        private static int Main()
        {
            string argsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updateargs.txt");
            string[] args = File.Exists(argsFile) ? File.ReadAllText(argsFile).Trim().Split(';') : new string[0];
            if (args.Length != 2 || !Directory.Exists(args[0]) || !Directory.Exists(args[1]))
            {
                Console.Error.WriteLine("Updateservice: no valid update arguments in " + argsFile);
                return 1;
            }
            string source = Path.GetFullPath(args[0]), target = args[1];
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string dest = Path.Combine(target, file.Substring(source.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                // the program may still be closing and hold its files for a moment
                for (int attempt = 1; ; attempt++)
                {
                    try { File.Copy(file, dest, true); break; }
                    catch (IOException) when (attempt < 20) { Thread.Sleep(500); }
                }
            }
            Process.Start(new ProcessStartInfo(Path.Combine(target, ProgramExe)) { WorkingDirectory = target });
            return 0;
        }
    }
}
