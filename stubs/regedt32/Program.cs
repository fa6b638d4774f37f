// Stand-in for Windows' registry editor (regedt32.exe), which these machines lack: imports the
// .reg file named last on its command line into the registry, without questions (/s). It reads
// what this project's .reg files hold: [HKEY_LOCAL_MACHINE\...] and [HKEY_CURRENT_USER\...]
// key lines, and "name"="text", @="text" and "name"=dword:XXXXXXXX value lines.
using System.Globalization;
using System.IO;
using Microsoft.Win32;

static class Program
{
    static void Main(string[] args)
    {
        RegistryKey key = null;
        foreach (string line in File.ReadAllLines(args[args.Length - 1]))
        {
            if (line.StartsWith("["))
            {
                string path = line.Trim('[', ']');
                RegistryKey hive = path.StartsWith(@"HKEY_LOCAL_MACHINE\") ? Registry.LocalMachine : Registry.CurrentUser;
                key = hive.CreateSubKey(path.Substring(path.IndexOf('\\') + 1));
            }
            else if (line.StartsWith("\"") || line.StartsWith("@"))
            {
                int equals = line.StartsWith("@") ? 1 : line.IndexOf("\"=") + 1;
                string name = equals == 1 ? "" : line.Substring(1, equals - 2);
                string data = line.Substring(equals + 1);
                if (data.StartsWith("dword:"))
                    key.SetValue(name, unchecked((int)uint.Parse(data.Substring(6), NumberStyles.HexNumber)), RegistryValueKind.DWord);
                else
                    key.SetValue(name, data.Trim('"'));
            }
        }
    }
}
