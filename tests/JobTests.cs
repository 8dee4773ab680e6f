/*
 * Drives each feature of Form1 end to end against the real registry. Every test runs its whole
 * body through OnUI on the shared STA thread: it seeds keys under Groups with Write, calls Start,
 * then presses toolbar or form buttons. A click that opens a modal dialog does not return until
 * the dialog closes. When and Answer therefore arm a timer before the click, and that timer fires
 * inside the modal loop and answers the dialog. Each test then reads the registry back and checks
 * the tree.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using MyWallpapersDirectory;
using TaskbarThumbsTuner;
using Xunit;

namespace DesktopBackgroundTuner.Tests
{
    /// <summary>One test for each thing the program offers, run through Form1 as Main starts it.</summary>
    public class JobTests : FormTest
    {
        [Fact]
        public void StartListsTheGroupsOfBothHivesAndBacksThemUp()
        {
            OnUI(delegate
            {
                // Removing the folder that the base constructor creates makes this a first start,
                // so a backup is expected, and the last line waits for it.
                Directory.Delete(BackupDir, true);
                Write(Registry.CurrentUser, Groups + @"\0", "Name", "My pictures");
                Write(Registry.CurrentUser, Groups + @"\0\a\MergeFolders", @"C:\Pictures", "");
                Write(Registry.LocalMachine, Groups + @"\0", "Name", "Shared name");
                Write(Registry.LocalMachine, Groups + @"\0\b\MergeFolders", @"D:\Shared", "");
                Write(Registry.LocalMachine, Groups + @"\1", "Name", @"@%SystemRoot%\system32\shell32.dll,-100");
                Write(Registry.LocalMachine, Groups + @"\1\c\MergeFolders");
                Write(Registry.CurrentUser, Groups + @"\2\d\NoMergeFolders");

                Start();

                // Four group keys give only two nodes. Number 0 exists in both hives but shows
                // once, with the HKCU name, and one further node reads Unnamed.
                Assert.Equal(new[] { "My pictures", "Unnamed" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Group 0 lists the folders of both hives: C:\Pictures from HKCU and D:\Shared
                // from HKLM.
                Assert.Equal(new[] { @"C:\Pictures", @"D:\Shared" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The group present in HKLM and the HKLM folder carry the _uac image key, while
                // the HKCU folder does not.
                Assert.Equal(new[] { "group_uac", "folder", "folder_uac" }, new[] { Tree.Nodes[0], Tree.Nodes[0].Nodes[0], Tree.Nodes[0].Nodes[1] }.Select(n => n.ImageKey));
                Assert.Empty(Tree.Nodes[1].Nodes);
                // The elevate button is enabled exactly when the process is not an administrator.
                Assert.Equal(!Form1.IsAdmin, Field<ToolStripButton>("elevateTSB").Enabled);
                // The backup finishes after Start returns, so this pumps messages for up to 20
                // seconds until both hive files exist.
                Until(() => File.Exists(Path.Combine(BackupDir, "hkcu.reg")) && File.Exists(Path.Combine(BackupDir, "hklm.reg")));
            });
        }

        [Fact]
        public void AddGroupSavesANewNumberedGroupInHKCU()
        {
            OnUI(delegate
            {
                // The new group is expected at 4, one above the 3 in HKLM. The key abc in HKCU is
                // not a number.
                Write(Registry.LocalMachine, Groups + @"\3");
                Write(Registry.CurrentUser, Groups + @"\abc");
                Start();

                // Armed before the click, because Click shows EditForm modally and blocks until it
                // closes.
                When<EditForm>(f => true, delegate (EditForm f)
                {
                    Control<TextBox>(f, "txtName").Text = "New group";
                    Control<TextBox>(f, "txtGroupBy").Text = "Folder";
                    Control<Button>(f, "btnOK").PerformClick();
                });
                Click("addGroupTSB");

                Assert.Equal("New group", Read(Registry.CurrentUser, Groups + @"\4", "Name"));
                Assert.Equal("Folder", Read(Registry.CurrentUser, Groups + @"\4", "GroupBy"));
                // Neither seeded key has a name or a folder, and neither appears in the tree.
                Assert.Equal(new[] { "New group" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            });
        }

        [Fact]
        public void EditGroupSavesNameAndGroupBy()
        {
            OnUI(delegate
            {
                Write(Registry.CurrentUser, Groups + @"\0", "Name", "Old", "GroupBy", "");
                Write(Registry.CurrentUser, Groups + @"\0\a\MergeFolders");
                Start();

                When<EditForm>(f => true, delegate (EditForm f)
                {
                    Assert.Equal("Old", Control<TextBox>(f, "txtName").Text);
                    // An existing group has a non-empty Path, so EditForm disables the hive box
                    // and the group keeps its hive.
                    Assert.False(Control<CheckBox>(f, "chkAllUsers").Enabled);
                    Control<TextBox>(f, "txtName").Text = "Renamed";
                    Control<TextBox>(f, "txtGroupBy").Text = "Date";
                    Control<Button>(f, "btnOK").PerformClick();
                });
                Click("editGroupTSB");

                Assert.Equal("Renamed", Read(Registry.CurrentUser, Groups + @"\0", "Name"));
                Assert.Equal("Date", Read(Registry.CurrentUser, Groups + @"\0", "GroupBy"));
                // The node stays selected and shows the new name.
                Assert.Equal("Renamed", Tree.SelectedNode.Text);
            });
        }

        [Fact]
        public void RemoveGroupClearsBothHives()
        {
            OnUI(delegate
            {
                Write(Registry.CurrentUser, Groups + @"\0\a\MergeFolders", @"C:\Pictures", "");
                Write(Registry.LocalMachine, Groups + @"\0\b\MergeFolders", @"D:\Shared", "");
                Start();

                // Confirms the prompt that the removal click shows.
                Answer("Yes");
                Click("removeGroupTSB");

                // Group 0 exists in both hives, and both copies are deleted.
                Assert.Null(Registry.CurrentUser.OpenSubKey(Groups + @"\0"));
                Assert.Null(Registry.LocalMachine.OpenSubKey(Groups + @"\0"));
                Assert.Empty(Tree.Nodes);
            });
        }

        [Fact]
        public void AddFolderWritesItUnderTheGroupsMergeFolders()
        {
            OnUI(delegate
            {
                Write(Registry.CurrentUser, Groups + @"\0", "Name", "Group");
                Write(Registry.CurrentUser, Groups + @"\0\a\MergeFolders");
                Start();

                When<FolderTypeForm>(f => true, delegate (FolderTypeForm f)
                {
                    // A path that holds a variable; the value named by it is expected to be stored
                    // as ExpandString, so it stays unexpanded.
                    Control<TextBox>(f, "txtPath").Text = @"%SystemRoot%\Web\Wallpaper";
                    Control<Button>(f, "btnOK").PerformClick();
                });
                Click("addFolderTSB");

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Groups + @"\0\a\MergeFolders"))
                    Assert.Equal(RegistryValueKind.ExpandString, key.GetValueKind(@"%SystemRoot%\Web\Wallpaper"));
                Assert.Equal(@"%SystemRoot%\Web\Wallpaper", Tree.Nodes[0].Nodes[0].Text);
            });
        }

        [Fact]
        public void RemoveFolderDeletesItsValue()
        {
            OnUI(delegate
            {
                Write(Registry.CurrentUser, Groups + @"\0\a\MergeFolders", @"C:\One", "", @"C:\Two", "");
                Start();

                Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
                // With a folder selected, adding a folder is disabled.
                Assert.False(Field<ToolStripButton>("addFolderTSB").Enabled);
                Click("removeFolderTSB");

                // Only the selected folder's value goes; its sibling stays, both in the registry
                // and in the tree.
                Assert.Equal(new[] { @"C:\Two" }, ValueNames(Registry.CurrentUser, Groups + @"\0\a\MergeFolders"));
                Assert.Equal(new[] { @"C:\Two" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            });
        }

        [Fact]
        public void ShowInRegistryEditorSetsLastKeyToTheItem()
        {
            OnUI(delegate
            {
                Write(Registry.LocalMachine, Groups + @"\0\a\MergeFolders", @"D:\Shared", "");
                Start();

                Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
                Click("showInRegistryTSB");

                // LastKey must spell out the hive in full and give mergefolders in lower case. The
                // regedit program on PATH picks its hive from the HKEY_LOCAL_MACHINE prefix.
                Assert.Equal(@"HKEY_LOCAL_MACHINE\" + Groups + @"\0\a\mergefolders",
                    Read(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit", "LastKey"));
            });
        }

        [Fact]
        public void SliderWritesAnimationDurationAfterLoadOnly()
        {
            OnUI(delegate
            {
                const string slideshow = @"Control Panel\Personalization\Desktop Slideshow";
                // Clearing the value first lets the test show that loading does not write it.
                Registry.CurrentUser.CreateSubKey(slideshow).DeleteValue("AnimationDuration", false);
                // A static flag, so it is reset in finally and later tests sharing it never see
                // true.
                Form1.Windows7 = true;
                try
                {
                    Start();
                    TrackbarEx slider = Field<TrackbarEx>("trackbarEx1");
                    // With no stored value the slider starts at 500, and nothing has been written
                    // yet.
                    Assert.Equal(500, slider.Value);
                    Assert.Null(Read(Registry.CurrentUser, slideshow, "AnimationDuration"));

                    // Setting Value from code raises OnValueChanged just as a drag would. That
                    // alone should write the value, which Read returns as a boxed int equal to
                    // 2500.
                    slider.Value = 2500;

                    Assert.Equal(2500, Read(Registry.CurrentUser, slideshow, "AnimationDuration"));
                }
                finally
                {
                    Form1.Windows7 = false;
                }
            });
        }

        [Fact]
        public void DeleteLocationsCacheClearsIdsSourceAndSlideshowSection()
        {
            OnUI(delegate
            {
                // ID0 and ItemId1 are expected to be removed, while Other stays.
                Write(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Wallpapers\Images", "ID0", "a", "ItemId1", "b", "Other", "c");
                Write(Registry.CurrentUser, @"Software\Microsoft\Internet Explorer\Desktop\General", "WallpaperSource", @"C:\a.jpg");
                string ini = Path.Combine(Home, "AppData/Roaming/Microsoft/Windows/Themes/slideshow.ini");
                Directory.CreateDirectory(Path.GetDirectoryName(ini));
                // Only the [slideshow] section and its line should go; the sections before and
                // after must stay exactly as written.
                File.WriteAllText(ini, "[before]\na=1\n[slideshow]\nb=2\n[after]\nc=3\n");
                Start();

                Answer("Yes");
                Field<Button>("btnClearLocationsCache").PerformClick();

                Assert.Equal(new[] { "Other" }, ValueNames(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Wallpapers\Images"));
                // WallpaperSource is emptied, not deleted.
                Assert.Equal("", Read(Registry.CurrentUser, @"Software\Microsoft\Internet Explorer\Desktop\General", "WallpaperSource"));
                Assert.Equal("[before]\na=1\n[after]\nc=3\n", File.ReadAllText(ini));
            });
        }

        [Fact]
        public void RestoreDefaultsBringsBackTheFirstStartsGroups()
        {
            OnUI(delegate
            {
                // A first start again, so the startup backup captures the state seeded below.
                Directory.Delete(BackupDir, true);
                Write(Registry.CurrentUser, Groups + @"\0", "Name", "Mine");
                Write(Registry.CurrentUser, Groups + @"\0\a\MergeFolders", @"C:\Pictures", "");
                Write(Registry.LocalMachine, Groups + @"\1", "Name", "Everyone's");
                Write(Registry.LocalMachine, Groups + @"\1\b\MergeFolders", @"D:\Shared", "");
                Start();
                // Waits for the backup to end before changing anything, so the changes below are
                // not in it.
                Until(() => !RegRunning());
                // A new group, a rename and a slideshow duration made after the backup; restore
                // must undo all three.
                Write(Registry.CurrentUser, Groups + @"\7", "Name", "Added later");
                Write(Registry.CurrentUser, Groups + @"\0", "Name", "Renamed later");
                Registry.CurrentUser.CreateSubKey(@"Control Panel\Personalization\Desktop Slideshow").SetValue("AnimationDuration", 900, RegistryValueKind.DWord);

                Field<Button>("btnRestoreDefaults").PerformClick();
                // Takes the quit message that the restart's Application.Exit posts.
                Application.DoEvents();

                // The group added later is gone, and the renamed group has its backed-up name and
                // folder again.
                Assert.Null(Registry.CurrentUser.OpenSubKey(Groups + @"\7"));
                Assert.Equal("Mine", Read(Registry.CurrentUser, Groups + @"\0", "Name"));
                Assert.Equal(new[] { @"C:\Pictures" }, ValueNames(Registry.CurrentUser, Groups + @"\0\a\MergeFolders"));
                Assert.Equal("Everyone's", Read(Registry.LocalMachine, Groups + @"\1", "Name"));
                // The duration set after the backup is gone too.
                Assert.Null(Read(Registry.CurrentUser, @"Control Panel\Personalization\Desktop Slideshow", "AnimationDuration"));
            });
        }

        [Fact]
        public void UpdateCheckPromptsForADifferentVersion()
        {
            OnUI(delegate
            {
                // Binding to port 0 lets the system pick a free port, and stopping the listener
                // frees it for the server to bind.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                // Runs the update server script with the version 9.9 and the chosen port.
                Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Stubs + "/update_server.py\" 9.9 " + port) { UseShellExecute = false });
                try
                {
                    // Polls until the server accepts a connection, so Start's update check finds
                    // it listening.
                    Until(delegate { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
                    // Sends every WebRequest that sets no proxy of its own through the local
                    // server, whatever host it names.
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
                    // Armed before Start, because the prompt can show during startup.
                    Func<string> prompt = Answer("No");
                    Start();

                    // The returned text stays null until the box has been answered.
                    Until(() => prompt() != null);
                    Assert.Contains("9.9 is available", prompt());
                }
                finally
                {
                    // Reset even on failure, so later tests make direct requests.
                    WebRequest.DefaultWebProxy = null;
                    server.Kill();
                }
            });
        }
    }
}
