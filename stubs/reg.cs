// Stand-in for Windows' reg.exe: "export KEY FILE" and "import FILE" on Mono's registry.
// The file is this stand-in's own plain text: a "[KEY]" line per key, then one
// "KIND<TAB>NAME<TAB>DATA" line per value (REG_SZ, REG_EXPAND_SZ or REG_DWORD).
using System;
using System.IO;
using Microsoft.Win32;

static class Reg
{
    static int Main(string[] args)
    {
        if (args.Length == 3 && args[0].ToLower() == "export")
        {
            string path;
            RegistryKey key = Find(args[1], out path);
            if (key == null)
            {
                Console.Error.WriteLine("ERROR: The system was unable to find the specified registry key or value.");
                return 1;
            }
            // Written aside and moved in place, so the file appears only when it is whole.
            using (StreamWriter w = new StreamWriter(args[2] + ".tmp"))
                Export(key, path, w);
            // An existing file is replaced without asking here, whereas reg.exe export prompts
            // before overwriting unless /y is given.
            File.Delete(args[2]);
            File.Move(args[2] + ".tmp", args[2]);
            return 0;
        }
        if (args.Length == 2 && args[0].ToLower() == "import")
        {
            RegistryKey key = null;
            foreach (string line in File.ReadAllLines(args[1]))
            {
                if (line.StartsWith("["))
                {
                    if (key != null) key.Close();
                    string name = line.Substring(1, line.Length - 2);
                    key = Hive(name).CreateSubKey(name.Substring(name.IndexOf('\\') + 1));
                }
                else if (line.Length > 0)
                {
                    string[] v = line.Split(new char[] { '\t' }, 3);
                    if (v[0] == "REG_DWORD")
                        key.SetValue(v[1], int.Parse(v[2]), RegistryValueKind.DWord);
                    else
                        key.SetValue(v[1], v[2], v[0] == "REG_EXPAND_SZ" ? RegistryValueKind.ExpandString : RegistryValueKind.String);
                }
            }
            if (key != null) key.Close();
            return 0;
        }
        Console.Error.WriteLine("usage: reg export KEY FILE | reg import FILE");
        return 1;
    }

    static RegistryKey Hive(string name)
    {
        string h = name.Split('\\')[0].ToUpper();
        // Any root other than HKLM, such as HKCR or HKU, opens HKEY_CURRENT_USER here, while
        // reg.exe uses the root that is named.
        return h == "HKLM" || h == "HKEY_LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
    }

    /// <summary>
    /// Opens KEY. When the caller's quoting dropped its backslashes, the path is found by
    /// matching the remaining text against the subkey names level by level.
    /// </summary>
    static RegistryKey Find(string name, out string path)
    {
        foreach (string h in new string[] { "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKCU", "HKLM" })
        {
            if (name.ToUpper().StartsWith(h))
            {
                RegistryKey hive = Hive(h);
                string rest = name.Substring(h.Length).TrimStart('\\');
                if (rest.Contains("\\"))
                {
                    path = hive.Name + "\\" + rest;
                    return hive.OpenSubKey(rest);
                }
                return Match(hive, hive.Name, rest, out path);
            }
        }
        path = null;
        return null;
    }

    static RegistryKey Match(RegistryKey key, string name, string rest, out string path)
    {
        path = name;
        if (rest.Length == 0) return key;
        foreach (string sub in key.GetSubKeyNames())
        {
            if (rest.StartsWith(sub, StringComparison.OrdinalIgnoreCase))
            {
                RegistryKey found = Match(key.OpenSubKey(sub), name + "\\" + sub, rest.Substring(sub.Length), out path);
                if (found != null) return found;
            }
        }
        return null;
    }

    static void Export(RegistryKey key, string path, StreamWriter w)
    {
        w.WriteLine("[" + path + "]");
        foreach (string v in key.GetValueNames())
        {
            RegistryValueKind kind = key.GetValueKind(v);
            object data = key.GetValue(v, "", RegistryValueOptions.DoNotExpandEnvironmentNames);
            // Any other value kind, such as REG_MULTI_SZ or REG_BINARY, is written as REG_SZ with
            // its data's text, unlike reg.exe, which keeps each value's own kind.
            w.WriteLine((kind == RegistryValueKind.DWord ? "REG_DWORD" : kind == RegistryValueKind.ExpandString ? "REG_EXPAND_SZ" : "REG_SZ") + "\t" + v + "\t" + data);
        }
        foreach (string sub in key.GetSubKeyNames())
            Export(key.OpenSubKey(sub), path + "\\" + sub, w);
    }
}
