using System;
using System.Windows.Forms;

namespace DALVERIO
{
    /// <summary>
    /// Shows and saves the send interval (ConfigInfo._Timer, in minutes here) and the backup
    /// deletion interval (ConfigInfo._backupDeleteIntevar, days) in setting.xml.
    /// </summary>
    public partial class frmSetting : Form
    {
        public frmSetting()
        {
            InitializeComponent();

            numTimer.Value = ConfigInfo._Timer / 60000;
            numBackupDelete.Value = ConfigInfo._backupDeleteIntevar;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ConfigInfo._Timer = (int)numTimer.Value * 60000;
            ConfigInfo._backupDeleteIntevar = (int)numBackupDelete.Value;
            ConfigInfo.saveSettings();
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
