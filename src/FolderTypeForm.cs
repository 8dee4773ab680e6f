using System;
using System.Windows.Forms;

namespace MyWallpapersDirectory
{
    /// <summary>
    /// Asks for the folder to add and its hive. The path, typed or browsed, becomes the value
    /// name. OK writes into the GeneralData that the caller passed in; Cancel leaves it as it was.
    /// </summary>
    public partial class FolderTypeForm : Form
    {
        GeneralData generaldata;

        public FolderTypeForm(ref GeneralData generaldata)
        {
            InitializeComponent();
            this.generaldata = generaldata;
            this.Text = Form1.Caption;
            txtPath.Text = generaldata.ValueName;
            chkAllUsers.Checked = generaldata.HKLM;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txtPath.Text;
            if (fbd.ShowDialog(this) == DialogResult.OK)
                txtPath.Text = fbd.SelectedPath;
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
            generaldata.ValueName = txtPath.Text;
            generaldata.HKLM = chkAllUsers.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
