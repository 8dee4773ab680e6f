using System;
using System.Windows.Forms;

namespace MyWallpapersDirectory
{
    /// <summary>
    /// Edits a group's name, GroupBy and hive. OK writes them back into the GroupData that the
    /// caller passed in; Cancel leaves it as it was. An existing group keeps its hive.
    /// </summary>
    public partial class EditForm : Form
    {
        GroupData groupdata;

        public EditForm(ref GroupData groupdata)
        {
            InitializeComponent();
            this.groupdata = groupdata;
            this.Text = Form1.Caption;
            txtName.Text = groupdata.DisplayName;
            txtGroupBy.Text = groupdata.GroupBy;
            chkAllUsers.Checked = groupdata.HKLM;
            chkAllUsers.Enabled = groupdata.Path.Length == 0;
        }

        private void chkAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAllUsers.Checked && !Form1.IsAdmin)
                Form1.AddShieldToButton(btnOK);
            else
                Form1.RemoveShieldFromButton(btnOK);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Form1.IsNotAdmin(chkAllUsers.Checked)) return;
            groupdata.DisplayName = txtName.Text;
            groupdata.GroupBy = txtGroupBy.Text;
            groupdata.HKLM = chkAllUsers.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
