// Stand-in for Windows' cmd.exe, a host program, so plain: it runs the one command line that
// "cmd.exe /c" is given here, a tool with its argument and its standard output sent to the file
// named after ">".
using System;
using System.Diagnostics;
using System.IO;

static class Cmd
{
    static int Main(string[] args)
    {
        if (args.Length < 2 || !args[0].Equals("/c", StringComparison.OrdinalIgnoreCase))
        {
            Console.Error.WriteLine("usage: cmd /c \"tool.exe\" \"argument\" > \"output\"");
            return 1;
        }
        string line = string.Join(" ", args, 1, args.Length - 1).Replace("\"", "");
        string output = null;
        int redirect = line.LastIndexOf('>');
        if (redirect >= 0)
        {
            output = line.Substring(redirect + 1).Trim();
            line = line.Substring(0, redirect);
        }
        int exe = line.IndexOf(".exe", StringComparison.OrdinalIgnoreCase) + 4;
        if (exe < 4)
        {
            Console.Error.WriteLine("'" + line.Trim() + "' is not a program.");
            return 9009;
        }
        ProcessStartInfo info = new ProcessStartInfo(line.Substring(0, exe).Trim(), "\"" + line.Substring(exe).Trim() + "\"");
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        using (Process tool = Process.Start(info))
        {
            string text = tool.StandardOutput.ReadToEnd();
            tool.WaitForExit();
            if (output != null)
                File.WriteAllText(output, text);
            else
                Console.Write(text);
            return tool.ExitCode;
        }
    }
}
