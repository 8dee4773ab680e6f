// Stand-in for Windows' Registry Editor, a host program that is not rebuilt here. Like regedit,
// it opens at the key named by HKCU\...\Applets\Regedit\LastKey, read at start; it prints that
// key and its values.
using System;
using Microsoft.Win32;

static class RegEdit
{
    static int Main(string[] args)
    {
        RegistryKey applet = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit");
        string last = applet == null ? "" : (string)applet.GetValue("LastKey", "");
        int slash = last.IndexOf('\\');
        RegistryKey hive = last.StartsWith("HKEY_LOCAL_MACHINE") ? Registry.LocalMachine : Registry.CurrentUser;
        RegistryKey key = slash < 0 ? null : hive.OpenSubKey(last.Substring(slash + 1));
        Console.WriteLine("Registry Editor: " + last);
        if (key == null) return 1;
        foreach (string v in key.GetValueNames())
            Console.WriteLine("  " + v + " = " + key.GetValue(v, "", RegistryValueOptions.DoNotExpandEnvironmentNames));
        return 0;
    }
}
