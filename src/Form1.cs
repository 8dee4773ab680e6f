/*
 * Edits the groups of wallpaper folders kept under GROUPS_ROOT_KEY in both HKCU and HKLM and shows
 * them as a two-level tree: groups at level 0, folders at level 1. FillTreeView gathers entries
 * from both hives through _QueryRegistry and merges entries that share a group key name into one
 * group node tagged with GroupData, with its folders below it tagged with GeneralData. The menu
 * and toolbar handlers read those tags and call IsNotAdmin for HKLM items. They then write the
 * registry through SaveGroup, DeleteGroup, DeleteFolder or CreateNewFolder and rebuild the tree.
 * On the first run both hives' keys are exported with reg.exe, and Restore Defaults deletes and
 * re-imports them before restarting the program. The form also sets the slideshow animation
 * duration on OS versions below 6.2 and clears the wallpaper locations cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MyWallpapersDirectory.Properties;
using System.Diagnostics;
using System.IO;
using System.Net;
using TaskbarThumbsTuner;

namespace MyWallpapersDirectory
{
    public partial class Form1 : Form
    {
        // HKCU or HKLM goes here              
        const string GROUPS_ROOT_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Wallpapers\knownfolders";

        /// <summary>
        /// Name of the subkey created under a new group to hold MergeFolders. CreateNewFolder also
        /// falls back to it when the group has no subkey yet.
        /// </summary>
        const string PARTIAL_NEW_GROUP = "dradavia";

        // Backup
        static string BackupDir = Environment.ExpandEnvironmentVariables(@"%APPDATA%\" + Application.ProductName);
        /// <summary>
        /// reg.exe export targets, written only when BackupDir does not exist yet, so they hold the
        /// state from before the first run. btnRestoreDefaults_Click imports them back.
        /// </summary>
        static string BackupHKCU = Path.Combine(BackupDir, "hkcu.reg");
        static string BackupHKLM = Path.Combine(BackupDir, "hklm.reg");
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int LoadString(IntPtr hInstance, uint uID, StringBuilder lpBuffer, int nBufferMax);
        /// <summary>
        /// LoadLibrary and FreeLibrary are paired in _ExpandString around the single LoadString
        /// call.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr LoadLibrary(string FileName);
        [DllImport("kernel32.dll")]
        static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Called with a null key, so the whole named section of the ini file is removed (see
        /// btnClearLocationsCache_Click).
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        // Check In Windows 7
        public static bool Windows7 = (Environment.OSVersion.Version.CompareTo(new Version(6, 2)) < 0);
        /// <summary>
        /// Set in the constructor to product name plus version, and used as the message box title
        /// by the static helpers, which cannot read this.Text.
        /// </summary>
        public static string Caption = "";

        #region [ Elevation Button Utils ]
        /// <summary>
        /// BCM_SETSHIELD is sent to a button with lParam 1 to draw the UAC shield, or 0 to remove
        /// it.
        /// </summary>
        private const int BCM_FIRST = 0x1600;
        private const int BCM_SETSHIELD = (BCM_FIRST + 0x000C); //Elevated button

        /// <summary>
        /// Plain Win32 SendMessage, used here only for BCM_SETSHIELD.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto)]
        internal static extern UInt32 SendMessage(IntPtr hWnd, UInt32 msg, UInt32 wParam, UInt32 lParam);

        public static void AddShieldToButton(Button b)
        {
            // Only system-drawn buttons render the shield, so other flat styles are left alone.
            // Reading b.Handle creates the window handle if it does not exist yet.
            if (b.FlatStyle == FlatStyle.System)
                SendMessage(b.Handle, BCM_SETSHIELD, 0, 1);
        }

        /// <summary>
        /// Clears the shield that AddShieldToButton drew; it has the same FlatStyle.System rule.
        /// </summary>
        public static void RemoveShieldFromButton(Button b)
        {
            if (b.FlatStyle == FlatStyle.System)
                SendMessage(b.Handle, BCM_SETSHIELD, 0, 0);
        }
        #endregion

        /// <summary>
        /// True only when the current token is in the Administrators role. Under UAC a process that
        /// is not elevated gets false even for an admin account.
        /// </summary>
        public static bool IsAdmin
        {
            get
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);        
            }
        }

        /// <summary>
        /// Kept true until Form1_Load has pushed the stored value into trackbarEx1, so that
        /// trackbarEx1_OnValueChanged does not write it straight back.
        /// </summary>
        bool Loading = true;

        /// <summary>
        /// InitializeComponent must run first, because the title and icon are set on controls it
        /// creates. Caption is filled here so that later message boxes have a title.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            Caption = ProductName + " " + ProductVersion;
            this.Text = Caption;
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);            
        }

        private string _ExpandString(string S)
        {
            S = Environment.ExpandEnvironmentVariables(S);
            if ((S.Length > 0) && (S[0] == '@'))
            {
                // Replace drops every '@' in the first comma-separated part, not only the leading
                // one.
                string path = S.Split(',')[0].Replace("@", "");
                string id = S.Split(',')[1];
                id = id.Split('#')[0];
                IntPtr hInst = LoadLibrary(path);
                StringBuilder lpBuffer = new StringBuilder(255);
                LoadString(hInst, (uint)Math.Abs(int.Parse(id)), lpBuffer, lpBuffer.Capacity);
                S = lpBuffer.ToString();
                FreeLibrary(hInst);
            }
            return S;            
        }

        /// <summary>
        /// Looks up the group's "Name" in HKCU first and falls back to HKLM only when the HKCU name
        /// is empty or absent. Because of this, an HKCU name hides the HKLM one, which is why
        /// SaveGroup and CreateNewFolder delete the HKCU copy for HKLM groups. "Unnamed" is
        /// returned when neither hive has a name.
        /// </summary>
        private string _GetItemName(string item)
        {
            RegistryKey LookIn = Registry.CurrentUser.OpenSubKey(GROUPS_ROOT_KEY + @"\" + item);
            string ret = "";
            if (LookIn != null)
            {
                ret = _ExpandString(LookIn.GetValue("Name", "").ToString());                
                LookIn.Close();
            }

            if (ret.Length == 0)
            {
                // Check in HKLM
                LookIn = Registry.LocalMachine.OpenSubKey(GROUPS_ROOT_KEY + @"\" + item);
                if (LookIn != null)
                {
                    ret = _ExpandString(LookIn.GetValue("Name", "").ToString());
                    LookIn.Close();
                }
            }

            if (ret.Length == 0)
            {
                ret = "Unnamed";
            }
            return ret;
        }

        /// <summary>
        /// Appends one entry per value in the first subkey's mergefolders key for every group under
        /// the hive's root, keyed by the group's subkey name. A mergefolders key with no values
        /// still adds one entry carrying only the group fields, so an empty group still appears.
        /// Groups with no subkey, or whose first subkey has no mergefolders key, add nothing. Dirs
        /// is shared with FillTreeView, which calls this once per hive.
        /// </summary>
        private void _QueryRegistry(RegistryKey RootKey, ref List<KeyValuePair<string,GeneralData>> Dirs)
        {            
            RegistryKey root = RootKey.OpenSubKey(GROUPS_ROOT_KEY);            
            if (root != null)
            {
                if (root.SubKeyCount > 0)
                {
                    // Records the hive on every entry, so that later edits and deletes go back to
                    // the same hive.
                    bool IsHKLM = RootKey.Equals(Registry.LocalMachine);
                    foreach (string name in root.GetSubKeyNames())
                    {
                        // _GetItemName checks both hives, so a group present in HKCU and HKLM gets
                        // the same display name from either pass.
                        string group_DisplayName = _GetItemName(name);
                        RegistryKey item = root.OpenSubKey(name);
                        string group_GroupBy = item.GetValue("GroupBy", "").ToString();
                        string group_Path = GROUPS_ROOT_KEY + @"\" + name;
                        string[] subkeys = item.GetSubKeyNames();
                        if (subkeys.Length > 0)
                        {
                            // It is irrelevant: MergeFolders/MergeTrigger/MergeShare

                            // Now I will use the only MergeFolders :)
                            string subkey = subkeys[0];
                            // Only the first subkey is read, and registry lookups ignore case, so
                            // "mergefolders" also matches "MergeFolders" written by SaveGroup and
                            // CreateNewFolder.
                            string path = group_Path + @"\" + subkey + @"\mergefolders";
                            RegistryKey merge = RootKey.OpenSubKey(path);
                            if (merge != null)
                            {
                                if (merge.GetValueNames().Length > 0)
                                {
                                    foreach (string folder in merge.GetValueNames())
                                    {
                                        // The value name itself carries the folder. DisplayName is
                                        // that name after _ExpandString, and ValueName keeps the
                                        // raw name for DeleteFolder.
                                        GeneralData folderdata = new GeneralData();                  
                                        folderdata.group_DisplayName = group_DisplayName;
                                        folderdata.group_GroupBy = group_GroupBy;
                                        folderdata.group_Path = group_Path;
                                        folderdata.HKLM = IsHKLM;

                                        folderdata.Path = path;
                                        folderdata.ValueName = folder;
                                        folderdata.DisplayName = _ExpandString(folder);

                                        Dirs.Add(new KeyValuePair<string,GeneralData>(name, folderdata));
                                    }
                                }
                                else
                                {
                                    // Placeholder with an empty ValueName. FillTreeView uses it
                                    // for the group's fields but makes no folder node from it.
                                    GeneralData folderdata = new GeneralData();
                                    folderdata.group_DisplayName = group_DisplayName;
                                    folderdata.group_GroupBy = group_GroupBy;
                                    folderdata.group_Path = group_Path;
                                    folderdata.HKLM = IsHKLM;

                                    Dirs.Add(new KeyValuePair<string, GeneralData>(name, folderdata));
                                }
                                merge.Close();                                
                            }
                        }
                        item.Close();                        
                    }
                }                
                root.Close();
            }
        }

        /// <summary>
        /// A group with an empty Path is new. It gets the next free numeric key name from
        /// GetFreeGroupName, the key is created in the hive chosen by groupdata.HKLM, and
        /// PARTIAL_NEW_GROUP\MergeFolders is created beneath it. Path is written back through ref,
        /// so the caller sees the assigned key. Name and GroupBy are then written in the group's
        /// own hive.
        /// </summary>
        private void SaveGroup(ref GroupData groupdata)
        {
            RegistryKey key = null;

            if (groupdata.Path.Length == 0)
            {
                // New Group                
                string newKey = GetFreeGroupName();
                groupdata.Path = GROUPS_ROOT_KEY + @"\" + newKey;
                if (!groupdata.HKLM)
                {
                    key = Registry.CurrentUser.CreateSubKey(groupdata.Path);
                    if (key != null)
                    {
                        key.CreateSubKey(PARTIAL_NEW_GROUP).CreateSubKey("MergeFolders");
                        key.Close();
                    }
                }
                else
                {
                    key = Registry.LocalMachine.CreateSubKey(groupdata.Path);
                    if (key != null)
                    {
                        key.CreateSubKey(PARTIAL_NEW_GROUP).CreateSubKey("MergeFolders");
                        key.Close();
                    }
                }
            }
            
            // Opened writable. If the key cannot be opened, nothing is written and no error is
            // raised.
            key = (groupdata.HKLM ? Registry.LocalMachine : Registry.CurrentUser).OpenSubKey(groupdata.Path, true);
            if (key != null)
            {
                key.SetValue("Name", groupdata.DisplayName);
                key.SetValue("GroupBy", groupdata.GroupBy);
                key.Close();           
            }

            // For an HKLM group, the HKCU copy of Name and GroupBy is removed, because
            // _GetItemName would otherwise keep showing the HKCU name over the one just saved.
            if (groupdata.HKLM)
            {
                key = Registry.CurrentUser.OpenSubKey(groupdata.Path, true);
                if (key != null)
                {
                    key.DeleteValue("Name", false);
                    key.DeleteValue("GroupBy", false);
                    key.Close();
                }
            } 
        }

        /// <summary>
        /// A group node can merge keys from both hives, so the HKCU tree is always deleted and the
        /// HKLM tree too when the group is flagged HKLM. Failures such as a missing key are
        /// swallowed.
        /// </summary>
        private void DeleteGroup(ref GroupData groupdata)
        {
            if (groupdata.HKLM)
            {
                try
                {
                    Registry.LocalMachine.DeleteSubKeyTree(groupdata.Path);
                }
                catch { }
            }
            try
            {
                Registry.CurrentUser.DeleteSubKeyTree(groupdata.Path);
            }
            catch { }
        }

        /// <summary>
        /// Removes the single value named ValueName from the mergefolders key recorded in Path, in
        /// the hive where the entry was found.
        /// </summary>
        private void DeleteFolder(ref GeneralData generaldata)
        {
            RegistryKey key = (generaldata.HKLM ? Registry.LocalMachine : Registry.CurrentUser).OpenSubKey(generaldata.Path, true);
            if (key != null)
            {
                key.DeleteValue(generaldata.ValueName);
                key.Close();
            }
        }

        /// <summary>
        /// Adds the folder as a value named ValueName with empty ExpandString data, in the hive
        /// chosen by generaldata.HKLM. The existing first subkey of the group is reused, with HKCU
        /// looked at before HKLM, because _QueryRegistry reads only the first subkey and a folder
        /// stored under any other subkey would not show.
        /// </summary>
        private void CreateNewFolder(ref GeneralData generaldata)
        {
            // It is irrelevant: MergeFolders/MergeTrigger/MergeShare

            // Now I will use the only MergeFolders :)                      
            string subkey = PARTIAL_NEW_GROUP;
            RegistryKey group = Registry.CurrentUser.OpenSubKey(generaldata.group_Path);
            if (group == null)
                group = Registry.LocalMachine.OpenSubKey(generaldata.group_Path);

            if (group != null)
            {
                // The first subkey replaces PARTIAL_NEW_GROUP; the fallback is used only when the
                // group key is missing or has no subkeys.
                if (group.GetSubKeyNames().Length > 0)
                {
                    subkey = group.GetSubKeyNames()[0];
                }
                group.Close();
            }

            string path = generaldata.group_Path + @"\" + subkey + @"\MergeFolders";
            RegistryKey key = generaldata.HKLM ? Registry.LocalMachine.CreateSubKey(path) : Registry.CurrentUser.CreateSubKey(path);
            key.SetValue(generaldata.ValueName, "", RegistryValueKind.ExpandString);
            key.Close();

            //We need to delete some data manually, because of other knownfolders:preferedLocation tweaks
            //without it Windows UI crashes when you log off and on
            if (generaldata.HKLM)
            {
                RegistryKey genral = Registry.CurrentUser.OpenSubKey(generaldata.group_Path, true);
                if (genral != null)
                {
                    genral.DeleteValue("Name", false);
                    genral.DeleteValue("GroupBy", false);
                    genral.Close();
                }

                // The HKLM group's Name (as ExpandString) and GroupBy (as String) are rewritten
                // from the group fields that addFolderToolStripMenuItem_Click copied into
                // generaldata.
                genral = Registry.LocalMachine.OpenSubKey(generaldata.group_Path, true);
                genral.SetValue("Name", generaldata.group_DisplayName, RegistryValueKind.ExpandString);
                genral.SetValue("GroupBy", generaldata.group_GroupBy, RegistryValueKind.String);
                genral.Close();

            }
        }

        /// <summary>
        /// Scans both hives, so a new key cannot collide with an HKLM group. Names
        /// that are not integers are skipped. For example, "0", "3" and "abc" give "4", and no
        /// groups at all gives "0".
        /// </summary>
        private string GetFreeGroupName()
        {
            List<string> groups = new List<string>();
            // Names from both hives are pooled; duplicates do no harm since only the largest
            // number matters.
            RegistryKey root = Registry.CurrentUser.OpenSubKey(GROUPS_ROOT_KEY);
            if (root != null)
            {
                if (root.SubKeyCount > 0)
                {
                    groups.AddRange(root.GetSubKeyNames());
                }
                root.Close();
            }
            root = Registry.LocalMachine.OpenSubKey(GROUPS_ROOT_KEY);
            if (root != null)
            {
                if (root.SubKeyCount > 0)
                {
                    groups.AddRange(root.GetSubKeyNames());
                }
                root.Close();
            }
            int max = -1;
            foreach(string g in groups)
            {
                try
                {
                    if (max < int.Parse(g)) max = int.Parse(g);
                }
                catch { }
            }
            max++;
            return max.ToString();

        }
        #region [ Elevation ]
        /// <summary>
        /// Launches this executable again with the "runas" verb, which brings up the UAC prompt.
        /// Returns false if Process.Start throws, for example when the prompt is declined, so
        /// callers exit the current instance only after a successful launch.
        /// </summary>
        public static bool RestartElevated()
        {
            bool ret = true;
            //Restart elevted
            ProcessStartInfo PSI = new ProcessStartInfo();
            PSI.FileName = Application.ExecutablePath;
            PSI.Verb = "runas";
            try
            {
                Process.Start(PSI);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns true for any HKLM item while the process is not elevated, whether the user
        /// answers Yes or No, so the caller always abandons the edit. It offers to restart elevated
        /// and exits when that launch succeeds. HKCU items, or an elevated process, give false with
        /// no prompt.
        /// </summary>
        public static bool IsNotAdmin(bool HKLM)
        {
            bool ret = false;
            if (HKLM && !IsAdmin)
            {
                if (MessageBox.Show("You need administrator's rights to edit this item. Restart elevated?", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (RestartElevated())
                    {
                        Application.Exit();
                    }
                }
                ret = true;
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// Rebuilds the whole tree. Entries from HKCU then HKLM are sorted by group key, and
        /// OrderBy is stable, so for one key the HKCU entries come before the HKLM ones. For each
        /// new key, every entry with the same key ignoring case is folded into one group node, with
        /// its folders sorted by DisplayName. Example: key "3" with folder A in HKCU and folder B
        /// in HKLM gives one group node with the "group_uac" icon, child A with "folder" and child
        /// B with "folder_uac".
        /// </summary>
        private void FillTreeView()
        {
            treeView1.Nodes.Clear();
            // Collect all groupby's
            List<KeyValuePair<string,GeneralData>> Dirs = new List<KeyValuePair<string,GeneralData>>();

            _QueryRegistry(Registry.CurrentUser, ref Dirs);
            _QueryRegistry(Registry.LocalMachine, ref Dirs);

            Dirs = Dirs.OrderBy(x => x.Key).ToList();

            bool NewOne = false;
            string LastGroupName = "";
            GroupData lastgroup = new GroupData();
            TreeNode currentNode = null;
            foreach (KeyValuePair<string, GeneralData> Dir in Dirs)
            {                
                // Since the list is sorted, entries with the same key follow one another. Only the
                // first of them builds the group, because the Where below has already gathered all
                // of them.
                NewOne = (!Dir.Key.ToLower().Equals(LastGroupName));                
                if (NewOne)
                {
                    // Update It
                    lastgroup = new GroupData();
                    // The text and icon are placeholders; they are set after the loop, once the
                    // merged GroupData is known.
                    currentNode = treeView1.Nodes.Add("");
                    currentNode.SelectedImageKey = currentNode.ImageKey;

                    // Try to filter out, irrelevant variables values
                    List<KeyValuePair<string, GeneralData>> ds = Dirs.Where(x => x.Key.ToLower() == Dir.Key.ToLower()).ToList();
                    ds = ds.OrderBy(x => x.Value.DisplayName).ToList();

                    foreach (KeyValuePair<string, GeneralData>d in ds)
                    {
                        // Merging rules: DisplayName and GroupBy take the last non-empty value,
                        // Path takes the first one seen, and HKLM becomes true if any entry comes
                        // from HKLM.
                        if (d.Value.group_DisplayName.Length>0) lastgroup.DisplayName = d.Value.group_DisplayName;
                        if (lastgroup.Path.Length == 0) lastgroup.Path = d.Value.group_Path;
                        if (d.Value.group_GroupBy.Length > 0) lastgroup.GroupBy = d.Value.group_GroupBy;
                        if (d.Value.HKLM) lastgroup.HKLM = d.Value.HKLM;
                        // Only entries with a value name become folder nodes, which skips the
                        // placeholders from empty groups.
                        if (d.Value.ValueName.Length > 0)
                        {
                            TreeNode newnode = currentNode.Nodes.Add(d.Value.DisplayName);
                            newnode.Tag = d.Value;                            
                            newnode.ImageKey = d.Value.HKLM ? "folder_uac" : "folder";
                            newnode.SelectedImageKey = newnode.ImageKey;
                        }                        
                    }
                    currentNode.Text = lastgroup.DisplayName;
                    currentNode.ImageKey = lastgroup.HKLM ? "group_uac" : "group";
                    currentNode.SelectedImageKey = currentNode.ImageKey;
                    currentNode.Tag = lastgroup;
                }
                LastGroupName = Dir.Key.ToLower();
            }
            treeView1.ExpandAll();
                        
        }

        /// <summary>
        /// The order matters here. The tree is filled and the first group selected before the menu
        /// states are computed. Loading is cleared only after the trackbar has been set from the
        /// registry.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            FillTreeView();
            if (treeView1.Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0];
            }

            // Check for elevation
            elevateTSB.Enabled = !IsAdmin;
            SetMenuItemsAvailbility();

            trackbarEx1.Visible = Windows7;
            if (Windows7)
            {
                RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Control Panel\Personalization\Desktop Slideshow");
                // Read as an int DWORD. When AnimationDuration is absent, 500 is used, which lies
                // inside the trackbar's 100 to 10000 range.
                trackbarEx1.Value = (int)k.GetValue("AnimationDuration", 500);
                k.Close();
            }

            Loading = false;

            // Backup
            if (!Directory.Exists(BackupDir))
            {
                Directory.CreateDirectory(BackupDir);

                // CurrentUser
                ProcessStartInfo PSI = new ProcessStartInfo();
                PSI.FileName = "reg.exe";
                PSI.Arguments = @"export HKCU\" + GROUPS_ROOT_KEY + @" """ + BackupHKCU + @"""";
                PSI.WindowStyle = ProcessWindowStyle.Hidden;
                Process.Start(PSI);

                // LocalMachine
                PSI = new ProcessStartInfo();
                PSI.FileName = "reg.exe";
                PSI.Arguments = @"export HKLM\" + GROUPS_ROOT_KEY + @" """ + BackupHKLM + @"""";
                PSI.WindowStyle = ProcessWindowStyle.Hidden;
                Process.Start(PSI);

            }

            // Restore Defaults needs elevation (see btnRestoreDefaults_Click), so the shield marks
            // it when the process is not elevated.
            if (!IsAdmin)
                AddShieldToButton(btnRestoreDefaults);

            // Check for updates
            Thread CheckUpdateThread = new Thread(CheckUpdates);
            CheckUpdateThread.IsBackground = true;
            CheckUpdateThread.Start();
        }

        /// <summary>
        /// Runs on a background thread. The downloaded text is trimmed, lowercased and compared as
        /// a string with ProductVersion, so any difference prompts for download. The prompt is
        /// marshalled to the UI thread with Invoke. Any exception, such as a network failure, ends
        /// the check silently.
        /// </summary>
        private void CheckUpdates()
        {
            try
            {
                string version;
                using (WebClient w = new WebClient())
                using (Stream ms = w.OpenRead("http://tuner-apps.example/updates/deskbtuner.txt"))
                using (StreamReader sr = new StreamReader(ms))
                {
                    version = sr.ReadToEnd().Trim().ToLower();
                }

                if (!version.Equals(Application.ProductVersion.ToLower().Trim()))
                {
                    // Ok We have the new version, promt to download
                    this.Invoke(new MethodInvoker(delegate
                    {
                        if (MessageBox.Show(Application.ProductName + " " + version + " is available. Download it now?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string url = "http://tuner-apps.example/comment.php?comment.news.92";
                            Process.Start(url);
                        }
                    }));
                }
            }
            catch (Exception)
            {
                // No connection, no admin rights, no update
            }
        }

        /// <summary>
        /// A fresh GroupData has an empty Path, so SaveGroup treats it as new; the hive it uses is
        /// whatever HKLM holds after EditForm returns. No elevation check is made here.
        /// </summary>
        private void addGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GroupData groupdata = new GroupData();
            EditForm ed = new EditForm(ref groupdata);
            if (ed.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                SaveGroup(ref groupdata);
                FillTreeView();
            }
        }

        /// <summary>
        /// With a folder selected, its parent group is edited. After FillTreeView, Node belongs to
        /// the cleared tree, but its Tag still holds the group Path, which SaveGroup does not
        /// change for an existing group; that Path is used to reselect the rebuilt node.
        /// </summary>
        private void editGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null) return;
            TreeNode Node = treeView1.SelectedNode;
            if (Node.Level == 1) Node = Node.Parent;
            GroupData groupdata = (GroupData) Node.Tag;

            if (IsNotAdmin(groupdata.HKLM)) return;

            EditForm ed = new EditForm(ref groupdata);
            if (ed.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                SaveGroup(ref groupdata);
                FillTreeView();
                foreach (TreeNode Parent in treeView1.Nodes)
                {
                    if (((GroupData)Parent.Tag).Path.Equals(((GroupData)Node.Tag).Path))
                    {
                        treeView1.SelectedNode = Parent;
                        break;
                    }
                }
            }            
        }

        /// <summary>
        /// Folder selections resolve to their group. Deletion needs a Yes; DeleteGroup then removes
        /// the key in every hive the group was found in.
        /// </summary>
        private void removeGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null) return;
            TreeNode Node = treeView1.SelectedNode;
            if (Node.Level == 1) Node = Node.Parent;
            GroupData groupdata = (GroupData)Node.Tag;

            if (IsNotAdmin(groupdata.HKLM)) return;

            if (MessageBox.Show("Are you sure you want to delete this group?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                DeleteGroup(ref groupdata);
                FillTreeView();
            }
        }

        /// <summary>
        /// Points Regedit's LastKey value at the selected key and launches regedit with -m so that
        /// it opens there. For a group node that also exists in the other hive, a second regedit is
        /// opened at that copy.
        /// </summary>
        private void navigateIntoRegistryEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null) return;

            string path = "";
            bool HKLM = false;
            bool IsFolder = treeView1.SelectedNode.Level == 1;
            if (IsFolder)
            {
                path = ((GeneralData)treeView1.SelectedNode.Tag).Path;
                HKLM = ((GeneralData)treeView1.SelectedNode.Tag).HKLM;
            }
            else
            {
                path = ((GroupData)treeView1.SelectedNode.Tag).Path;
                HKLM = ((GroupData)treeView1.SelectedNode.Tag).HKLM;
            }

            // Set target navigation                        
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit");
            if (key != null)
            {
                key.SetValue("LastKey", (HKLM ? @"HKEY_LOCAL_MACHINE\" : @"HKEY_CURRENT_USER\") + path);
                key.Close();
            }

            // Open regedit
            ProcessStartInfo PSI = new ProcessStartInfo();
            PSI.FileName = "regedit.exe";
            PSI.Arguments = "-m";
            try
            {
                Process.Start(PSI);
            }
            catch { }

            if (!IsFolder)
            {
                // Looks in the hive opposite to the one the node is flagged with.
                key = (HKLM ? Registry.CurrentUser : Registry.LocalMachine).OpenSubKey(path);
                if (key != null)
                {
                    key.Close();
                    // Pauses so the first regedit can pick up LastKey before it is overwritten for
                    // the second one.
                    Thread.Sleep(500);
                    key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit");
                    if (key != null)
                    {
                        key.SetValue("LastKey", (HKLM ? @"HKEY_CURRENT_USER\" : @"HKEY_LOCAL_MACHINE\") + path);
                        key.Close();
                    }


                    // Open regedit
                    PSI = new ProcessStartInfo();
                    PSI.FileName = "regedit.exe";
                    PSI.Arguments = "-m";
                    try
                    {
                        Process.Start(PSI);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// A right click does not select a node on its own, so the clicked node is selected first
        /// and the context menu acts on it.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Node != null)
                {
                    treeView1.SelectedNode = e.Node;
                }
            }               
        }

        /// <summary>
        /// Acts only on folder nodes (level 1), whose Tag is the GeneralData that DeleteFolder
        /// needs.
        /// </summary>
        private void removeFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null) return;
            if (treeView1.SelectedNode.Level == 0) return;
            GeneralData generaldata = (GeneralData) treeView1.SelectedNode.Tag;

            if (IsNotAdmin(generaldata.HKLM)) return;
            
            DeleteFolder(ref generaldata);
            FillTreeView();
        }

        /// <summary>
        /// Acts only on group nodes. The group's Path, name and GroupBy are copied into the new
        /// GeneralData so that CreateNewFolder can find the group and rewrite its HKLM Name and
        /// GroupBy. The same group is reselected after the rebuild.
        /// </summary>
        private void addFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null) return;
            if (treeView1.SelectedNode.Level > 0) return;
            TreeNode Node = treeView1.SelectedNode;
            GroupData groupdata = (GroupData)Node.Tag;
            GeneralData generaldata = new GeneralData();
            generaldata.group_Path = groupdata.Path;
            generaldata.group_DisplayName = groupdata.DisplayName;
            generaldata.group_GroupBy = groupdata.GroupBy;
            FolderTypeForm fm = new FolderTypeForm(ref generaldata);
            if (fm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                CreateNewFolder(ref generaldata);
                FillTreeView();

                foreach (TreeNode Parent in treeView1.Nodes)
                {
                    if (((GroupData)Parent.Tag).Path.Equals(((GroupData)Node.Tag).Path))
                    {
                        treeView1.SelectedNode = Parent;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// A group node enables every item except Remove Folder. A folder node enables only Remove
        /// Folder. With no selection, only Add Group is enabled. The toolbar buttons then copy the
        /// menu states, so the two always agree.
        /// </summary>
        private void SetMenuItemsAvailbility()
        {
            TreeNode node = treeView1.SelectedNode;
            addGroupToolStripMenuItem.Enabled = true;
            if (node == null)
            {
                editGroupToolStripMenuItem.Enabled = false;
                removeGroupToolStripMenuItem.Enabled = false;
                addFolderToolStripMenuItem.Enabled = false;
                removeFolderToolStripMenuItem.Enabled = false;
            }
            else
            {
                addGroupToolStripMenuItem.Enabled = node.Level == 0;
                editGroupToolStripMenuItem.Enabled = node.Level == 0;
                removeGroupToolStripMenuItem.Enabled = node.Level == 0;                
                addFolderToolStripMenuItem.Enabled = node.Level == 0;
                removeFolderToolStripMenuItem.Enabled = node.Level == 1;
            }

            addGroupTSB.Enabled = addGroupToolStripMenuItem.Enabled;
            editGroupTSB.Enabled = editGroupToolStripMenuItem.Enabled;
            removeGroupTSB.Enabled = removeGroupToolStripMenuItem.Enabled;
            addFolderTSB.Enabled = addFolderToolStripMenuItem.Enabled;
            removeFolderTSB.Enabled = removeFolderToolStripMenuItem.Enabled;
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            string url = "http://tuner-apps.example";
            Process.Start(url);
        }

        private void elevateTSB_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Restart Elevated?", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                if (RestartElevated())
                {
                    Application.Exit();
                }
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SetMenuItemsAvailbility();
        }

        /// <summary>
        /// Writes the slider value as a DWORD each time it changes, except during Form1_Load.
        /// </summary>
        private void trackbarEx1_OnValueChanged(object sender, TrackbarExEventsArg args)
        {
            if (Loading) return;
            RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Control Panel\Personalization\Desktop Slideshow");
            k.SetValue("AnimationDuration", trackbarEx1.Value, RegistryValueKind.DWord);
            k.Close();
        }

        /// <summary>
        /// Elevation is required. Each hive's tree is deleted before its backup is imported, so
        /// keys missing from the backup do not survive, and each reg.exe import is awaited. If a
        /// backup file is absent, that hive's tree stays deleted. AnimationDuration is removed and
        /// the program restarts to reload everything.
        /// </summary>
        private void btnRestoreDefaults_Click(object sender, EventArgs e)
        {
            if (!IsAdmin)
            {
                if (MessageBox.Show("You need administrator's to restore all settings. Restart elevated?", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (RestartElevated())
                    {
                        Application.Exit();
                    }
                }
                return;
            }

            try
            {
                Registry.CurrentUser.DeleteSubKeyTree(GROUPS_ROOT_KEY);
            }
            catch { }
            if (File.Exists(BackupHKCU))
            {
                // Import backup
                ProcessStartInfo PSI = new ProcessStartInfo();
                PSI.FileName = "reg.exe";
                PSI.Arguments = @"import """ + BackupHKCU + @"""";
                PSI.WindowStyle = ProcessWindowStyle.Hidden;
                Process p = Process.Start(PSI);
                p.WaitForExit();
            }

            try
            {
                Registry.LocalMachine.DeleteSubKeyTree(GROUPS_ROOT_KEY);
            }
            catch { }
            if (File.Exists(BackupHKLM))
            {

                // Import backup
                ProcessStartInfo PSI = new ProcessStartInfo();
                PSI.FileName = "reg.exe";
                PSI.Arguments = @"import """ + BackupHKLM + @"""";
                PSI.WindowStyle = ProcessWindowStyle.Hidden;
                Process p = Process.Start(PSI);
                p.WaitForExit();
            }

            // AnimationDuration
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Control Panel\Personalization\Desktop Slideshow");
            key.DeleteValue("AnimationDuration", false);
            key.Close();

            Process.Start(Application.ExecutablePath);
            Application.Exit();
        }

        /// <summary>
        /// After confirmation, removes from the Wallpapers\Images key every value whose upper-cased
        /// name contains "ID", blanks WallpaperSource, and clears the slideshow section of the
        /// user's slideshow.ini.
        /// </summary>
        private void btnClearLocationsCache_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you really want to clean Desktop Background's locations cache?", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Clear Thumbnail
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Wallpapers\Images");
                foreach (string v in key.GetValueNames())
                {
                    if (v.ToUpper().Contains("ID"))
                    {
                        key.DeleteValue(v, false);
                    }
                }
                key.Close();

                // Clear Unique Identifier
                {
                    key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Desktop\General");
                    key.SetValue("WallpaperSource", "");
                    key.Close();

                    // A null key with a null value removes the whole "slideshow" section. The path
                    // is built from %USERPROFILE% plus the roaming AppData folder.
                    WritePrivateProfileString("slideshow", null, null,Path.Combine(Environment.ExpandEnvironmentVariables("%USERPROFILE%"), @"AppData\Roaming\Microsoft\Windows\Themes\slideshow.ini"));
                }
            }
        }


    }
}
