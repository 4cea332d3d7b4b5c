/*
 * Provides a settings panel for a SQL Server connection: server name, authentication mode,
 * credentials and database name. On load it applies the UI language, then fills the fields from
 * BaseSettings, and choosing an authentication mode fills or clears the credential boxes. The test
 * buttons build temporary connection strings on the shared sboOperate, run its existence checks
 * and then put its previous strings back. The Config button reruns the database check, and only on
 * success writes the fields and two derived connection strings into BaseSettings before calling
 * OK.
 */
namespace SOLRINIX.Database.SQL.Controls
{
    using System;

    using SOLRINIX.Bases;
    using SOLRINIX.Database.SQL;
    using SOLRINIX.Default;
    using System.Windows.Forms;

    /// <summary>
    /// 数据库配置控件类
    /// </summary>
    public partial class ServerConfigControl : BaseControl
    {
        /// <summary>
        /// Shared by CheckServer and CheckDB; both swap its ConnectString and ConnectInit for the
        /// length of a check and restore the saved values afterwards.
        /// </summary>
        private SqlBase sboOperate = new SqlBase();
        private Button btnCheck;
        private TextBox txtDataname;
        private Label lblDataname;
        private Panel pnlBody;
        private Label lblAuthentication;
        private Button btnConnect;
        private TextBox txtPassword;
        private TextBox txtUserName;
        private ComboBox cmbAuthentication;
        private TextBox txtSqlName;
        private Button btnOK;
        private Button btnCancel;
        private Panel pnlLeft;
        private Panel pnlRigth;
        private FlowLayoutPanel flpnlButton;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel pnlUsername;
        private Label lblSqlName;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label lblPassword;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label lblUserName;

        /// <summary>
        /// The Chinese branch rebuilds the authentication items in the same order, index 0 Windows
        /// and index 1 SQL Server, because every other method reads the mode from SelectedIndex.
        /// Any other language only sets the title and keeps the designer's English texts.
        /// </summary>
        public override void ChangeLanguage()
        {
            switch (BaseSettings.AppsLanguage)
            {
                case BaseSettings.LngType.Chinese:
                    this.Text = "SQL数据库配置";
                    this.lblSqlName.Text = "服务器名称:";
                    this.lblUserName.Text = "用户名:";
                    this.lblPassword.Text = "密码:";
                    this.lblDataname.Text = "数据库名称:";
                    this.lblAuthentication.Text = "身份验证:";
                    // Clearing the items also drops the current selection, so LoadInit must run
                    // after this to select a mode again.
                    this.cmbAuthentication.Items.Clear();
                    this.cmbAuthentication.Items.Add("Windows 身份验证");
                    this.cmbAuthentication.Items.Add("SQL Server 身份验证");
                    this.btnConnect.Text = "服务器连接测试(&S)";
                    this.btnCheck.Text = "数据库检测(&D)";
                    this.btnOK.Text = "确认配置(&C)";
                    this.btnCancel.Text = "退出(&X)";
                    break;

                default:
                    this.Text = "SQL Database Config";
                    break;
            }
        }

        /// <summary>
        /// Order matters: ChangeLanguage may rebuild the combo items, LoadInit then selects one,
        /// and the button sizing runs once without waiting for a resize.
        /// </summary>
        public override void ControlLoad(object sender, EventArgs e)
        {
            this.ChangeLanguage();
            this.LoadInit();
            flpnlButton_Resize(sender, e);
        }

        public ServerConfigControl()
        {
            this.InitializeComponent();
        }

        private void LoadInit()
        {
            // An empty stored name shows the [DBName] placeholder, which CheckDB rejects until the
            // user replaces it.
            this.txtDataname.Text = (BaseSettings.SqlDBName.Length > 0) ? BaseSettings.SqlDBName : "[DBName]";
            this.txtSqlName.Text = BaseSettings.SqlServerName;

            // The stored flag is true for SQL Server authentication, so Convert.ToInt32 maps false
            // to 0 (Windows) and true to 1. When this changes the index it raises
            // SelectedIndexChanged, which fills the credential boxes.
            this.cmbAuthentication.SelectedIndex = Convert.ToInt32(BaseSettings.SqlAuthentication);
            this.txtDataname.Focus();
        }

        /// <summary>
        /// Windows authentication shows the local host name in a disabled user box and clears the
        /// password; SQL Server authentication restores the stored id and password for editing.
        /// </summary>
        private void cmbAuthentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbAuthentication.SelectedIndex == 0)
            {
                this.txtUserName.Text = System.Net.Dns.GetHostName().ToString();
                this.txtPassword.Text = "";
                this.txtUserName.Enabled = false;
                this.txtPassword.Enabled = false;
            }
            else
            {
                this.txtUserName.Text = BaseSettings.SqlID;
                this.txtPassword.Text = BaseSettings.SqlPassword;
                this.txtUserName.Enabled = true;
                this.txtPassword.Enabled = true;
            }
        }

        /// <summary>
        /// Tests only the server, with no database named, and reports a failure or an exception in
        /// a message box. The caller's connection strings are saved first and put back after the
        /// try, so a check does not leave sboOperate holding the typed values.
        /// </summary>
        private bool CheckServer()
        {
            bool _bExist = false;

            string sConnStringBack = sboOperate.ConnectString;
            string sConnInitBack = sboOperate.ConnectInit;
            // Index 1 builds a uid/pwd string; any other index, including -1 with nothing
            // selected, builds an integrated security string.
            if (this.cmbAuthentication.SelectedIndex == 1)
            {
                sboOperate.ConnectString = "server=" + this.txtSqlName.Text.Trim() + ";uid=" + this.txtUserName.Text.Trim() +
                                                                  ";pwd=" + this.txtPassword.Text.Trim() + ";database=";

                sboOperate.ConnectInit = "server=" + this.txtSqlName.Text.Trim() + ";uid=" + this.txtUserName.Text.Trim() +
                                         ";pwd=" + this.txtPassword.Text.Trim() + ";persist security info=false;packet size=4096";
            }
            else
            {
                sboOperate.ConnectString = "Data Source=" + this.txtSqlName.Text.Trim() + ";Initial Catalog= " +
                                                                   ";Integrated Security=SSPI";
                sboOperate.ConnectInit = "Data Source=" + this.txtSqlName.Text.Trim() +
                                         ";Integrated Security=SSPI;persist security info=false;packet size=4096";

            }

            try
            {
                if (sboOperate.ExistsSql())
                {
                    _bExist = true;
                }
                else
                {
                    MessageBox.Show(((BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese) ? "服务器连接失败!" : "Server connecting fail!"),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    _bExist = false;
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                _bExist = false;
            }
            // The restore runs after both the success and the catch path, since the catch does not
            // rethrow.
            sboOperate.ConnectString = sConnStringBack;
            sboOperate.ConnectInit = sConnInitBack;

            return _bExist;
        }

        /// <summary>
        /// Rejects an empty or placeholder name before any connection attempt, then points
        /// sboOperate at the named database and checks the server before the database.
        /// </summary>
        private bool CheckDB()
        {
            bool _bExist = false;

            // For example, a box holding [DBName] or nothing returns false here with only the
            // error message.
            if (this.txtDataname.Text.Trim() == "[DBName]" || this.txtDataname.Text == "")
            {
                MessageBox.Show(((BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese) ? "数据库名称错误!" : "The database name wrong!"),
                     this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return false;
            }

            string sDataBase = this.txtDataname.Text.Trim();
            string sConnStringBack = sboOperate.ConnectString;
            string sConnInitBack = sboOperate.ConnectInit;
            if (this.cmbAuthentication.SelectedIndex == 1)
            {
                sboOperate.ConnectString = "server=" + this.txtSqlName.Text.Trim() + ";uid=" + this.txtUserName.Text.Trim() +
                               ";pwd=" + this.txtPassword.Text.Trim() + ";database=" + sDataBase;

                sboOperate.ConnectInit = "server=" + this.txtSqlName.Text.Trim() + ";uid=" + this.txtUserName.Text.Trim() +
                                         ";pwd=" + this.txtPassword.Text.Trim() + ";persist security info=false;packet size=4096";
            }
            else
            {
                sboOperate.ConnectString = "Data Source=" + this.txtSqlName.Text.Trim() + ";Initial Catalog=" +
                                                                   sDataBase + " ;Integrated Security=SSPI";
                sboOperate.ConnectInit = "Data Source=" + this.txtSqlName.Text.Trim() +
                                         ";Integrated Security=SSPI;persist security info=false;packet size=4096";

            }

            try
            {
                // CheckServer swaps in its own server-only strings and then restores the ones set
                // just above, so ExistsDB below runs against the database-specific string.
                if (CheckServer())
                {
                    if (sboOperate.ExistsDB(sDataBase))
                    {
                        _bExist = true;
                    }
                    else
                    {
                        MessageBox.Show(((BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese) ? "数据库不存在!" : "The database is not exist!"),
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        _bExist = false;
                    }
                }
                else
                {
                    _bExist = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                _bExist = false;
            }
            // Puts back the values saved before this check, undoing the strings set above.
            sboOperate.ConnectString = sConnStringBack;
            sboOperate.ConnectInit = sConnInitBack;

            return _bExist;
        }

        /// <summary>
        /// Disables the button's parent panel, which holds all four buttons, while the check runs
        /// so no second check starts; failures are reported inside CheckServer, so only success
        /// shows a message here.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            ((Button)sender).Parent.Enabled = false;
            if (CheckServer())
            {
                MessageBox.Show(((BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese) ? "服务器连接成功!" : "Server connecting succeed!"),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ((Button)sender).Parent.Enabled = true;
        }

        /// <summary>
        /// Same pattern as btnConnect_Click, using the database check instead of the server check.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            ((Button)sender).Parent.Enabled = false;
            if (CheckDB())
            {
                MessageBox.Show(((BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese) ? "数据库存在!" : "The database is exist!"),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ((Button)sender).Parent.Enabled = true;
        }

        /// <summary>
        /// Saves only after CheckDB passes; a failed check leaves BaseSettings unchanged and the
        /// control open, its message box having already told the user.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckDB())
            {
                BaseSettings.SqlServerName = this.txtSqlName.Text.Trim();

                // Stored as a bool, true meaning SQL Server authentication, which LoadInit
                // converts back to the combo index.
                BaseSettings.SqlAuthentication = (this.cmbAuthentication.SelectedIndex == 1);
                BaseSettings.SqlID = this.txtUserName.Text.Trim();
                BaseSettings.SqlPassword = this.txtPassword.Text.Trim();

                BaseSettings.SqlDBName = this.txtDataname.Text.Trim();
                // Builds the persistent strings from the values just stored: SqlConnectString
                // includes the database, SqlConnectInit names only the server with fixed options.
                if (BaseSettings.SqlAuthentication)
                {
                    BaseSettings.SqlConnectString = "server=" + BaseSettings.SqlServerName + ";uid=" + BaseSettings.SqlID +
                           ";pwd=" + BaseSettings.SqlPassword + ";database=" + BaseSettings.SqlDBName;

                    BaseSettings.SqlConnectInit = "server=" + BaseSettings.SqlServerName + ";uid=" + BaseSettings.SqlID +
                           ";pwd=" + BaseSettings.SqlPassword + ";persist security info=false;packet size=4096";
                }
                else
                {
                    BaseSettings.SqlConnectString = "server=" + BaseSettings.SqlServerName + ";Initial Catalog=" + BaseSettings.SqlDBName +
                                    " ;Integrated Security=SSPI";

                    BaseSettings.SqlConnectInit = "server=" + BaseSettings.SqlServerName +
                                                                ";Integrated Security=SSPI;persist security info=false;packet size=4096";
                }


                MessageBox.Show(((BaseSettings.AppsLanguage == BaseSettings.LngType.Chinese) ? "配置成功!" : "Config succeed!"),
                          this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Reached only after the settings are written and the success message is closed.
                OK(sender, e);
            }
        }

        /// <summary>
        /// Leaves BaseSettings untouched and hands off to the base Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel(sender, e);
        }

        /// <summary>
        /// Keeps the left column at half the body width, for example 600 gives 300; any exception
        /// from the assignment is ignored.
        /// </summary>
        private void pnlBody_Resize(object sender, EventArgs e)
        {
            try
            {
                this.pnlLeft.Width = pnlBody.Width / 2;
            }
            catch { }
        }

        /// <summary>
        /// Splits the bar width evenly among its buttons with integer division, less 6 pixels each:
        /// at 600 wide with four buttons each becomes 600 / 4 - 6 = 144 wide and 38 - 6 = 32 high.
        /// A bar with no controls never enters the loop, so the division is not reached.
        /// </summary>
        private void flpnlButton_Resize(object sender, EventArgs e)
        {
            foreach (Control _ctrl in flpnlButton.Controls)
            {
                _ctrl.Width = flpnlButton.Width / flpnlButton.Controls.Count - 6;
                _ctrl.Height = flpnlButton.Height - 6;
            }
        }
    }
}
