/*
 * Exercises the main form's group and folder editing through its toolbar and dialogs, checking
 * where each change lands between the per-user (HKCU) and machine-wide (HKLM) registry hives and
 * what the tree then shows. Each test runs its body through OnUI, seeds registry keys with Write,
 * calls Start, queues a dialog handler with When before the Click that opens that dialog, and then
 * reads the registry and the tree back. The last test covers restoring defaults when there is no
 * backup directory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using MyWallpapersDirectory;
using Xunit;

namespace DesktopBackgroundTuner.Tests
{
    /// <summary>The rules and branches that the jobs rest on.</summary>
    public class RuleTests : FormTest
    {
        /// <summary>
        /// Group 0 has a folder only in HKLM plus an HKCU Name and GroupBy; the tree shows the HKCU
        /// name until an edit is saved.
        /// </summary>
        [Fact]
        public void SavingAnAllUsersGroupDropsItsStaleHKCUName()
        {
            OnUI(delegate
            {
                Write(Registry.LocalMachine, Groups + @"\0", "Name", "Machine");
                Write(Registry.LocalMachine, Groups + @"\0\a\MergeFolders", @"D:\Shared", "");
                Write(Registry.CurrentUser, Groups + @"\0", "Name", "Stale", "GroupBy", "Old");
                Start();
                Assert.Equal("Stale", Tree.Nodes[0].Text);

                // The handler is queued before the click so it is in place when the edit dialog
                // appears; its predicate accepts any EditForm.
                When<EditForm>(f => true, delegate (EditForm f)
                {
                    Control<TextBox>(f, "txtName").Text = "Machine wide";
                    Control<Button>(f, "btnOK").PerformClick();
                });
                Click("editGroupTSB");

                Assert.Equal("Machine wide", Read(Registry.LocalMachine, Groups + @"\0", "Name"));
                // After the save, the HKCU Name and GroupBy values are both gone, so the HKLM name
                // is the one the tree shows.
                Assert.Null(Read(Registry.CurrentUser, Groups + @"\0", "Name"));
                Assert.Null(Read(Registry.CurrentUser, Groups + @"\0", "GroupBy"));
                Assert.Equal("Machine wide", Tree.Nodes[0].Text);
            });
        }

        [Fact]
        public void ANewAllUsersGroupGoesToHKLM()
        {
            OnUI(delegate
            {
                Start();

                When<EditForm>(f => true, delegate (EditForm f)
                {
                    Control<TextBox>(f, "txtName").Text = "Everyone";
                    Control<CheckBox>(f, "chkAllUsers").Checked = true;
                    Control<Button>(f, "btnOK").PerformClick();
                });
                Click("addGroupTSB");

                Assert.Equal("Everyone", Read(Registry.LocalMachine, Groups + @"\0", "Name"));
                // No HKCU key is created for a group marked for all users, and its node takes the
                // group_uac image.
                Assert.Null(Registry.CurrentUser.OpenSubKey(Groups + @"\0"));
                Assert.Equal("group_uac", Tree.Nodes[0].ImageKey);
            });
        }

        [Fact]
        public void CancelledDialogsChangeNothing()
        {
            OnUI(delegate
            {
                Write(Registry.CurrentUser, Groups + @"\0", "Name", "Kept");
                Write(Registry.CurrentUser, Groups + @"\0\a\MergeFolders");
                Start();

                // Cancel in both the edit dialog and the folder dialog must leave the stored name,
                // the node's GroupData and the empty MergeFolders key as they were.
                When<EditForm>(f => true, delegate (EditForm f)
                {
                    Control<TextBox>(f, "txtName").Text = "Changed";
                    Control<Button>(f, "btnCancel").PerformClick();
                });
                Click("editGroupTSB");
                When<FolderTypeForm>(f => true, delegate (FolderTypeForm f)
                {
                    Control<TextBox>(f, "txtPath").Text = @"C:\Other";
                    Control<Button>(f, "btnCancel").PerformClick();
                });
                Click("addFolderTSB");

                Assert.Equal("Kept", Read(Registry.CurrentUser, Groups + @"\0", "Name"));
                Assert.Equal("Kept", ((GroupData)Tree.Nodes[0].Tag).DisplayName);
                Assert.Empty(ValueNames(Registry.CurrentUser, Groups + @"\0\a\MergeFolders"));
            });
        }

        [Fact]
        public void AFolderOfAnHKLMGroupGoesUnderThatGroupsSubkey()
        {
            OnUI(delegate
            {
                Write(Registry.LocalMachine, Groups + @"\0", "Name", "Machine");
                Write(Registry.LocalMachine, Groups + @"\0\x\MergeFolders", @"D:\Shared", "");
                Start();

                When<FolderTypeForm>(f => true, delegate (FolderTypeForm f)
                {
                    Control<TextBox>(f, "txtPath").Text = @"C:\Mine";
                    Control<Button>(f, "btnOK").PerformClick();
                });
                Click("addFolderTSB");

                // A per-user folder added to an HKLM group goes into HKCU under the same subkey
                // name, x; the tree then lists C:\Mine before D:\Shared and keeps the HKLM name.
                Assert.Equal(new[] { @"C:\Mine" }, ValueNames(Registry.CurrentUser, Groups + @"\0\x\MergeFolders"));
                Assert.Equal(new[] { @"C:\Mine", @"D:\Shared" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Machine", Tree.Nodes[0].Text);
            });
        }

        [Fact]
        public void AnAllUsersFolderMovesTheGroupsNameToHKLM()
        {
            OnUI(delegate
            {
                Write(Registry.CurrentUser, Groups + @"\0", "Name", "Mine", "GroupBy", "Date");
                Write(Registry.CurrentUser, Groups + @"\0\a\MergeFolders");
                Start();

                When<FolderTypeForm>(f => true, delegate (FolderTypeForm f)
                {
                    Control<TextBox>(f, "txtPath").Text = @"D:\Shared";
                    Control<CheckBox>(f, "chkAllUsers").Checked = true;
                    Control<Button>(f, "btnOK").PerformClick();
                });
                Click("addFolderTSB");

                // An all-users folder added to an HKCU-only group goes under HKLM subkey a, and
                // the group's Name and GroupBy are copied to HKLM while the HKCU Name is removed.
                Assert.Equal(new[] { @"D:\Shared" }, ValueNames(Registry.LocalMachine, Groups + @"\0\a\MergeFolders"));
                Assert.Equal("Mine", Read(Registry.LocalMachine, Groups + @"\0", "Name"));
                Assert.Equal("Date", Read(Registry.LocalMachine, Groups + @"\0", "GroupBy"));
                Assert.Null(Read(Registry.CurrentUser, Groups + @"\0", "Name"));
                Assert.Equal("Mine", Tree.Nodes[0].Text);
            });
        }

        [Fact]
        public void RestoreLeavesAHiveWithoutBackupEmpty()
        {
            OnUI(delegate
            {
                // Deleting the backup directory leaves no hkcu.reg to restore from.
                Directory.Delete(BackupDir, true);
                Write(Registry.LocalMachine, Groups + @"\1\b\MergeFolders", @"D:\Shared", "");
                Start();
                // Waits until RegRunning reports false, so that the HKCU write below happens after
                // the startup work has finished.
                Until(() => !RegRunning());
                Write(Registry.CurrentUser, Groups + @"\0\a\MergeFolders", @"C:\Later", "");

                Field<Button>("btnRestoreDefaults").PerformClick();
                // DoEvents processes pending window messages before the asserts run.
                Application.DoEvents();

                Assert.False(File.Exists(Path.Combine(BackupDir, "hkcu.reg")));
                // Without a backup, the whole HKCU Groups key is removed, including the folder
                // written after start, while the HKLM folder stays.
                Assert.Null(Registry.CurrentUser.OpenSubKey(Groups));
                Assert.Equal(new[] { @"D:\Shared" }, ValueNames(Registry.LocalMachine, Groups + @"\1\b\MergeFolders"));
            });
        }
    }
}
