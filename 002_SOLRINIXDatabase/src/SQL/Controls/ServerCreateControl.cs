/*
 * Runs a one-shot SQL Server database setup from a form. On load the fields are filled from the
 * shared BaseSettings, and the Create button then runs each step in turn, stopping at the first
 * one that fails. Every step reads BaseSettings, so CheckSQL must run first: it copies the typed
 * server, user, password and database name there and builds the connection strings. An existing
 * database is backed up to a timestamped file before it is replaced. After that the database is
 * created and the script read from script.sql is sent to it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SOLRINIX.Database.SQL.Controls
{
    public partial class ServerCreateControl : SOLRINIX.Bases.BaseControl
    {
        /// <summary>
        /// Shared by every server step; the shown calls pass it only names, paths, script text and,
        /// for the backup, the login values from BaseSettings.
        /// </summary>
        SqlBase sboOperate = new SqlBase();
        /// <summary>
        /// Folder for both new database files and backups; txtPath and txtDataBackup always show
        /// this value because each place that sets it also sets both boxes.
        /// </summary>
        private String strBasicPath = Application.StartupPath + "\\Data";
        /// <summary>
        /// Filled by ImportSql and consumed by CreateTable, so it stays empty until ImportSql has
        /// run.
        /// </summary>
        private string strScript = "";
        public ServerCreateControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 句柄控制更换语言方式
        /// </summary>
        public override void ChangeLanguage()
        {
            // Only Chinese has translated texts; any other language keeps the English texts from
            // the designer and only gets a title here.
            switch (Default.BaseSettings.AppsLanguage)
            {
                case SOLRINIX.Default.BaseSettings.LngType.Chinese:
                    this.Text=@"SQL数据库创建";
                    lblSqlName.Text=@"服务器名称:";
                    lblUserName.Text=@"用户名:";
                    lblPassword.Text=@"密码:";
                    lblPath.Text=@"创建数据库路径:";
                    lblDataname.Text=@"创建数据库名称:";
                    lblDateBackup.Text=@"备份已存在数据库路径/名称:";
                    lblMessage.Text=@"创建数据库,并初始化数据" + Environment.NewLine + "请输入SQL Server服务器名称、用户名和口令。。。" ;
                    btnOK.Text=@"创建(&O)";
                    btnCancel.Text=@"取消(&C)";
                    break;
                default:
                    this.Text=@"SQL Database Create";
                    break;
            }
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void ControlLoad(object sender, EventArgs e)
        {
            this.ChangeLanguage();
            LoadInit();
        }
        private void LoadInit()
        {
            // An empty stored name shows the [DBName] placeholder, which btnOK_Click rejects and
            // txtDataname_Enter clears on focus.
            txtDataname.Text =SOLRINIX.Default.BaseSettings.SqlDBName.Length>0? SOLRINIX.Default.BaseSettings.SqlDBName:"[DBName]";
            txtSqlName.Text = SOLRINIX.Default.BaseSettings.SqlServerName;
            txtUserName.Text = SOLRINIX.Default.BaseSettings.SqlID;
            txtPassword.Text = SOLRINIX.Default.BaseSettings.SqlPassword;
            txtPath.Text = txtDataBackup.Text = strBasicPath;
            // Replaces the designer's "." in txtName with a timestamped backup file name.
            SetBackupDatabaseName();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Disabled for the whole run; the cancel path below, EndProc and the success path each
            // enable it again.
            btnOK.Enabled = false; 
            ShowState("准备创建数据库...", "Going to create the database...", 5); 

            //=============检测名称、路径和服务器配置=================
            bool bResult = !(txtDataname.Text.Trim()=="[DBName]" || txtDataname.Text.Trim()=="");
            DialogResult drCommand ;
            if (!bResult) { EndProc("数据库名称错误!", "The database name wrong!"); return; }

            ShowState("测试服务器连接...", "Test server connection...", 15); 
            // CheckSQL stores the typed values in BaseSettings before it tests them, so they
            // remain there even when the connection fails.
            bResult = CheckSQL();
            if (!bResult) { EndProc("服务器连接错误!", "Server connection error!"); return; }

            ShowState("检测数据库是否存在...", "Test database is present...", 25); 
            // CheckDatabase returns true when the database is absent, so false means it already
            // exists or the check threw.
            bResult = CheckDatabase();
            if (!bResult)
            {
                ShowState("数据库已存在!", "Database has been there!", 35); 
                drCommand = MessageBox.Show(SOLRINIX.Default.BaseSettings.AppsLanguage == SOLRINIX.Default.BaseSettings.LngType.Chinese 
                    ? "创建一个新的数据库将删除原来的老数据库,是否继续创建新的数据库?" 
                    : "Create a new database will delete the original old database,whether to continue to create new database?",
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question
                );
                // With Yes/No buttons, only Yes continues to the backup and replace.
                bResult = drCommand != DialogResult.No;
                // Declining resets the progress to 0 silently and shows no error box.
                if (!bResult) { ShowState("", "", 0); btnOK.Enabled = true; return; }

                ShowState("备份原数据库...", "DBackup original database...", 40);
                bResult = BackupDatabase();
                if (!bResult) { EndProc("备份原数据库失败!", "Backup the original database failure!"); return; }
            }
            ShowState("创建数据库...", "Create database...", 45);
            bResult = CreateDatabase();
            if (!bResult) { EndProc("数据库创建失败!", "Database creation failure!"); return; }

            ShowState("导入数据表数据集...", "Import data table data sets...", 55);
            // This runs after the database is created, so a missing script.sql leaves the new,
            // empty database in place.
            bResult = ImportSql();
            if (!bResult) { EndProc("导入数据表文件错误!", "Import data table file errors!"); return; }

            ShowState("创建数据表...", "Creating tables...", 70);
            bResult = CreateTable();
            if (!bResult) { EndProc("创建数据表失败!", "Creating tables failure!"); return; }

            ShowState("创建数据库[" + txtDataname.Text + "]成功!", "Create database [" +txtDataname.Text+ "] success!", 100);
            // A new timestamp gives the next run a different backup file name.
            SetBackupDatabaseName();
            btnOK.Enabled = true;
            base.OK(sender,e);
        }
        private void ShowState(string stateCH,string stateEN, int count)
        {
            lblState.Text = SOLRINIX.Default.BaseSettings.AppsLanguage == SOLRINIX.Default.BaseSettings.LngType.Chinese ? stateCH : stateEN;
            // The step values 5 to 100 all lie within the progress bar's default 0–100 range.
            pbrState.Value = count;
            // The whole run is synchronous on the UI thread, so this lets the label and bar
            // repaint between steps.
            Application.DoEvents();
        }
        private void EndProc(string stateCH,string stateEN)
        {
            String str=SOLRINIX.Default.BaseSettings.AppsLanguage == SOLRINIX.Default.BaseSettings.LngType.Chinese ? stateCH : stateEN;
            // Clears the status and renews the backup name before showing the error, so a retry
            // starts fresh.
            ShowState("", "",0);
            SetBackupDatabaseName();
            btnOK.Enabled = true;
            MessageBox.Show(str, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        private void CreateDirectoryBasicPath()
        {
            if (!Directory.Exists(strBasicPath)) Directory.CreateDirectory(strBasicPath);
        }
        private void SetBackupDatabaseName()
        {
            // Only the time parts are replaced. A call at 14:05:09, for example, ends the name
            // with -140509].bak, so two calls in the same second give the same name.
            txtName.Text=DateTime.Now.ToString("DB[yyMMdd-HHmmss].bak");
        }
        #region " ====================="
        private bool CheckSQL()
        {
            SOLRINIX.Default.BaseSettings.SqlDBName = txtDataname.Text.Trim();
            SOLRINIX.Default.BaseSettings.SqlServerName = txtSqlName.Text.Trim();
            SOLRINIX.Default.BaseSettings.SqlID = txtUserName.Text.Trim();
            SOLRINIX.Default.BaseSettings.SqlPassword = txtPassword.Text.Trim();
            // The connection strings below carry uid/pwd rather than an integrated-security
            // setting.
            SOLRINIX.Default.BaseSettings.SqlAuthentication = true;

            // database= is left empty here; CheckDatabase or CreateDatabase fills in the name
            // later.
            SOLRINIX.Default.BaseSettings.SqlConnectString =
                "server=" + SOLRINIX.Default.BaseSettings.SqlServerName + ";" +
                "uid=" + SOLRINIX.Default.BaseSettings.SqlID + ";" +
                "pwd=" + SOLRINIX.Default.BaseSettings.SqlPassword + ";" +
                "database=";

            SOLRINIX.Default.BaseSettings.SqlConnectInit =
                "server=" + SOLRINIX.Default.BaseSettings.SqlServerName + ";" +
                "uid=" + SOLRINIX.Default.BaseSettings.SqlID + ";" +
                "pwd=" + SOLRINIX.Default.BaseSettings.SqlPassword + ";" +
                "persist security info=false;packet size=4096";

            try
            {
                // Any exception is shown in full and treated as a failed connection.
                if (sboOperate.ExistsSql()) { return true; }
            }
            catch (Exception exError) { MessageBox.Show(exError.ToString()); }
            return false;
        }
        #endregion;
        #region " ====================="
        private bool CheckDatabase()
        {
            try
            {
                // Reports true only when the database is absent.
                if (!sboOperate.ExistsDB(SOLRINIX.Default.BaseSettings.SqlDBName))
                { return true; }

            }
            catch (Exception exError) { MessageBox.Show(exError.ToString()); }
            // Reached when the database exists or the check threw; the string now names that
            // database, and the caller treats both cases alike.
            SOLRINIX.Default.BaseSettings.SqlConnectString =
                "server=" + SOLRINIX.Default.BaseSettings.SqlServerName + ";" +
                "uid=" + SOLRINIX.Default.BaseSettings.SqlID + ";" +
                "pwd=" + SOLRINIX.Default.BaseSettings.SqlPassword + ";" +
                "database=" + SOLRINIX.Default.BaseSettings.SqlDBName;
            return false;
        }
        #endregion;
        #region " ====================="
        private bool CreateDatabase()
        {
            try
            {
                CreateDirectoryBasicPath();
                // The files go into txtPath, which CreateDirectoryBasicPath has just ensured
                // exists.
                if (sboOperate.CreateDataBase(SOLRINIX.Default.BaseSettings.SqlDBName, txtPath.Text))
                {
                    SOLRINIX.Default.BaseSettings.SqlConnectString =
                        "server=" + SOLRINIX.Default.BaseSettings.SqlServerName + ";" +
                        "uid=" + SOLRINIX.Default.BaseSettings.SqlID + ";" +
                        "pwd=" + SOLRINIX.Default.BaseSettings.SqlPassword + ";" +
                        "database=" + SOLRINIX.Default.BaseSettings.SqlDBName;
                    return true;
                }
            }
            catch (Exception exError) { MessageBox.Show(exError.ToString()); };
            return false;
        }
        #endregion;
        #region " ====================="
        private bool BackupDatabase()
        {
            // With backup folder <startup>\Data, this gives <startup>\Data\DB[...].bak.
            String sBackupFileName = this.txtDataBackup.Text.Trim() + "\\" + this.txtName.Text.Trim();

            CreateDirectoryBasicPath();
            // A backup file of the same name is not overwritten; the backup counts as failed, so
            // the old database is not replaced without one.
            if (File.Exists(sBackupFileName)) { return false; }
            // Uses the server and login values CheckSQL stored earlier.
            return sboOperate.BackupDataBase(SOLRINIX.Default.BaseSettings.SqlDBName, sBackupFileName,
                SOLRINIX.Default.BaseSettings.SqlServerName,
                SOLRINIX.Default.BaseSettings.SqlID,
                SOLRINIX.Default.BaseSettings.SqlPassword,
                SOLRINIX.Default.BaseSettings.SqlAuthentication);
        }
        #endregion;
        #region " ====================="
        private bool ImportSql()
        {
            StringBuilder strSql = new StringBuilder();
            string strFile = Application.StartupPath + "\\script.sql";
            if (!File.Exists(strFile)) return false;
            StreamReader objReader = new StreamReader(new FileStream(strFile, FileMode.Open, FileAccess.Read));
            String sLine = objReader.ReadLine();
            // Each copied line keeps its line break, and one blank line after it is skipped.
            // Reading therefore stops at two blank lines in a row, at end of file, or at once if
            // the first line is blank. For example, lines A, '', B, '', '', C yield only A and B.
            while (sLine != "" && sLine != null)
            {
                strSql.AppendLine(sLine);
                sLine = objReader.ReadLine();
                if (sLine=="" || sLine == null)
                {
                    sLine = objReader.ReadLine();
                }
            }
            objReader.Close();
            // Kept in the field for CreateTable, which btnOK_Click calls next.
            strScript = strSql.ToString();
            return true ;
        }
        #endregion;
        #region " ====================="
        private bool CreateTable()
        {
            // Sends the whole script text read by ImportSql against the named database.
            return sboOperate.CreateDataTable(SOLRINIX.Default.BaseSettings.SqlDBName, strScript);
        }
        #endregion;
        private void btnPath_Click(object sender, EventArgs e)
        {
            CreateDirectoryBasicPath();
            FolderBrowserDialog objDlg = new FolderBrowserDialog();
            // The dialog opens at the current folder, created above if missing; cancelling changes
            // nothing.
            objDlg.SelectedPath=strBasicPath;
            if (objDlg.ShowDialog() == DialogResult.OK)
            {
                strBasicPath = objDlg.SelectedPath;
                txtPath.Text = txtDataBackup.Text = strBasicPath;
                // The folder changed, so the backup name gets a fresh timestamp as well.
                SetBackupDatabaseName();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Cancel(sender, e);
        }
        private void txtDataname_Enter(object sender, EventArgs e)
        {
            // Only the exact placeholder is cleared; any typed name stays.
            if(txtDataname.Text=="[DBName]")txtDataname.Text="";
        }

    }
}
