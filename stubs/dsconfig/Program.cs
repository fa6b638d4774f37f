// Stand-in for dsconfig.exe, which opens a DirectShow filter's settings window and needs the
// decoder itself: prints the CLSID that it is given and the name registered for it under
// HKLM\SOFTWARE\Classes\CLSID.
using System;
using Microsoft.Win32;

static class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine("{0} {1}", args[0], Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\CLSID\" + args[0], "", "(not registered)"));
    }
}
