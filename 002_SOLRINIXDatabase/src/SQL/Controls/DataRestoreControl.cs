/*
 * Lets the user choose a .bak file and restore the configured SQL database from it, then restarts
 * the application on success. ControlLoad fills strRestorePath with a default name in the startup
 * folder's Backup subfolder. btnPath_Click replaces it with the open dialog's choice, or empties
 * it on cancel. btnOK_Click passes it, with the server, login and database settings from
 * BaseSettings, to SqlBase.RestoreDataBase. The read-only text box only mirrors the path field.
 */
using System;
using System.Windows.Forms;
using SOLRINIX.Default;

namespace SOLRINIX.Database.SQL.Controls
{
    /// <summary>
    /// <para>1.功能：数据库恢复控件.</para>
    /// </summary>
    public partial class DataRestoreControl : Bases.BaseControl
    {
        /// <summary>
        /// 恢复路径
        /// </summary>
        private string strRestorePath = "";

        /// <summary>
        /// 构造函数.
        /// </summary>
        public DataRestoreControl()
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
                // Non-Chinese languages change only the title and leave the designer's English
                // label and button texts in place.
                case SOLRINIX.Default.BaseSettings.LngType.Chinese:
                    this.Text = "数据库恢复";
                    this.lblPath.Text = "恢复路径:";
                    this.btnOK.Text = "设置(&O)";
                    this.btnCancel.Text = "退出(&X)";
                    break;
                default:
                    this.Text = "Database Restore";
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
            base.ControlLoad(sender, e);
            this.LoadInit();
        }

        /// <summary>
        /// 控件初始化加载参数
        /// </summary>
        private void LoadInit()
        {
            // Unlike the backup default, this name is stamped to the minute (DB[yyMMdd-HHmm].bak,
            // hours in 24-hour form). This method does not create the Backup folder; btnPath_Click
            // does that before opening the dialog.
            this.strRestorePath = Application.StartupPath + "\\Backup\\" + DateTime.Now.ToString("DB[yyMMdd-HHmm]") + ".bak";
            this.txtPath.Text = this.strRestorePath;
        }

        /// <summary>
        /// 选择文件恢复路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPath_Click(object sender, EventArgs e)
        {
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\Backup"))
            {    /*判断是否存文件夹，如果文件夹不存在在启动目录生成备份文件夹*/
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Backup");
            }
            /*弹出打开文件对话框*/
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            dlgOpenFile.Filter = "Data(*.bak)|*.bak";
            dlgOpenFile.InitialDirectory = Application.StartupPath + "\\Backup";
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                this.strRestorePath = dlgOpenFile.FileName;
            }
            else
            {
                // Cancelling empties the path, so a restore cannot run until a file is picked
                // again.
                this.strRestorePath = "";
            }
            dlgOpenFile.Dispose();
            this.txtPath.Text = this.strRestorePath;
        }

        /// <summary>
        /// 执行恢复操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ((Button)sender).Parent.Enabled = false;
            SqlBase sqlOper = new SqlBase();
            bool isSucceed;
            // An empty path, as left by a cancelled dialog, shows the error message and skips
            // RestoreDataBase; the button panel disabled above is enabled again on both branches.
            if (this.strRestorePath.Length > 0)
            {
                /*执行数据恢复*/
                isSucceed = sqlOper.RestoreDataBase(BaseSettings.SqlDBName, this.strRestorePath, BaseSettings.SqlServerName, BaseSettings.SqlID, BaseSettings.SqlPassword, BaseSettings.SqlAuthentication);
                /*显示操作结果*/
                MessageBox.Show(BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese ?
                    string.Format("恢复数据库{0}", isSucceed ? " 成功,应用程序将重启!" : " 失败!") :
                    string.Format("Restore DataBase{0}", isSucceed ? " succeed,auto reset application!" : " fail!"),
                    this.Text,
                    MessageBoxButtons.OK,
                    isSucceed ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                // The restart is requested only after the user closes the result message, and only
                // when RestoreDataBase reported success.
                if (isSucceed) Application.Restart();   /*重启应用程序*/
            }
            else
            {
                MessageBox.Show(BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese ? "未输入恢复路径,请重新输入!" : "Not entered a Restore path, please enter again!!",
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
