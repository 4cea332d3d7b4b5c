/*
 * Lets the user pick a .bak file name and back up the configured SQL database to it. ControlLoad
 * fills strBackupPath with a dated default in the startup folder's Backup subfolder. btnPath_Click
 * replaces it with the save dialog's choice, or empties it on cancel. btnOK_Click passes it, with
 * the server, login and database settings from BaseSettings, to SqlBase.BackupDataBase. The path
 * field is the only state these handlers share, and the read-only text box just mirrors it.
 */
using System;
using System.Windows.Forms;
using SOLRINIX.Default;

namespace SOLRINIX.Database.SQL.Controls
{
    /// <summary>
    /// <para>1.功能：数据库备份控件.</para>
    /// </summary>
    public partial class DataBackupControl : Bases.BaseControl
    {
        /// <summary>
        /// 备份路径
        /// </summary>
        private string strBackupPath = "";

        /// <summary>
        /// 构造函数.
        /// </summary>
        public DataBackupControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控件多语言初始化
        /// </summary>
        public override void ChangeLanguage()
        {
            switch (BaseSettings.AppsLanguage)
            {
                // Only the Chinese branch retranslates the label and buttons; any other language
                // keeps the designer's English texts and changes only the title.
                case SOLRINIX.Default.BaseSettings.LngType.Chinese:
                    this.Text = "数据库备份";
                    this.lblPath.Text = "备份路径:";
                    this.btnOK.Text = "设置(&O)";
                    this.btnCancel.Text = "退出(&X)";
                    break;
                default:
                    this.Text = "Databse Backup";
                    break;
            }
        }

        /// <summary>
        /// 自定义加载事件(应在Control_Load()中调用)
        /// </summary>
        /// <param name="sender">当前事件激发者</param>
        /// <param name="e">对应事件中外部传来的参数</param>
        public override void ControlLoad(object sender, EventArgs e)
        {
            // The base load runs first, and only then is the default backup path filled in.
            base.ControlLoad(sender, e);
            this.LoadInit();
        }

        /// <summary>
        /// 控件初始化加载参数
        /// </summary>
        private void LoadInit()
        {
            // The default path names a file of today's date in the Backup folder under the startup
            // folder, so the box is already filled before the user opens the dialog.
            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Backup");
            // Letters and brackets stay literal while yyMMdd becomes a two-digit year, month and
            // day, so DB[yyMMdd].bak with those six digits filled in; every backup started on the
            // same day defaults to the same file name.
            this.strBackupPath = Application.StartupPath + "\\Backup\\" + DateTime.Now.ToString("DB[yyMMdd].bak");
            this.txtPath.Text = this.strBackupPath;
        }

        /// <summary>
        /// 选择文件备份路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPath_Click(object sender, EventArgs e)
        {
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\Backup"))
            {    /*判断是否存文件夹，如果文件夹不存在在启动目录生成备份文件夹*/
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Backup");
            }
            /*弹出保存文件对话框*/
            SaveFileDialog dlgSaveFile = new SaveFileDialog();
            dlgSaveFile.Filter = "Data(*.bak)|*.bak";
            dlgSaveFile.InitialDirectory = Application.StartupPath + "\\Backup";
            // The suggested name adds hours and minutes (DB[yyMMdd-HHmm]), unlike the load
            // default, and has no extension of its own; the dialog filter offers only .bak.
            dlgSaveFile.FileName = DateTime.Now.ToString("DB[yyMMdd-HHmm]");
            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                this.strBackupPath = dlgSaveFile.FileName;
            }
            else
            {
                // Cancelling clears the path instead of keeping the previous one, so btnOK_Click
                // refuses to run until a file is chosen again.
                this.strBackupPath = "";
            }
            dlgSaveFile.Dispose();
            this.txtPath.Text = this.strBackupPath;
        }

        /// <summary>
        /// 执行备份操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ((Button)sender).Parent.Enabled = false;
            // The button's parent panel was disabled just before, so clicks are ignored during the
            // synchronous backup and message box; both branches below fall through to the line
            // that enables it again.
            SqlBase sqlOper = new SqlBase();
            bool isSucceed;
            // An empty path appears after a cancelled save dialog, or if LoadInit has not run; it
            // shows an error message instead of calling BackupDataBase.
            if (this.strBackupPath.Length > 0)
            {
                /*执行数据备份*/
                isSucceed = sqlOper.BackupDataBase(BaseSettings.SqlDBName, this.strBackupPath, BaseSettings.SqlServerName, BaseSettings.SqlID, BaseSettings.SqlPassword, BaseSettings.SqlAuthentication);
                /*显示操作结果*/
                MessageBox.Show(BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese ?
                    string.Format("备份数据库{0}", isSucceed ? " 成功!" : " 失败!") :
                    string.Format("Backup DataBase{0}", isSucceed ? " succeed!" : " fail!"),
                    this.Text,
                    MessageBoxButtons.OK,
                    isSucceed ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                if (isSucceed)
                {
                    // The base OK handler gets the original click arguments only after a
                    // successful backup; a failure ends with just the error message.
                    this.OK(sender, e);   /*命令*/
                }
            }
            else
            {
                MessageBox.Show(BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese ? "未输入备份路径,请重新输入!" : "Not entered a Backup path, please enter again!!",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            ((Button)sender).Parent.Enabled = true;
        }

        /// <summary>
        /// 退出控件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Cancel(sender, e);   /*退出*/
        }
    }
}
