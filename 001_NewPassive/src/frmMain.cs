using System;
using System.Windows.Forms;
using SOLRINIX.Device;

namespace NewPassive
{
    /// <summary>
    /// 主窗体: 连接、EPC读写和高级设置三个页面, 以及信息区
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
            OutPut.MessageList = lstMessage;
            // Choosing the language fills the link list, which is chosen next.
            cmbLanguage.SelectedIndex = SSOption.Language == SConsts.LanguageType.English ? 1 : 0;
            cmbCommunication.SelectedIndex = SSOption.Communication == 1 ? 1 : 0;
        }

        /// <summary>
        /// 当前显示的页面
        /// </summary>
        private uclBasic CurrentPage
        {
            get { return (uclBasic)tabMain.SelectedTab.Controls[0]; }
        }

        private void ChangeLanguage()
        {
            bool chinese = SSOption.Language == SConsts.LanguageType.Chinese;
            Text = chinese ? "无源读卡器测试程序" : "Passive Reader Test";
            lblCommunication.Text = chinese ? "通讯方式:" : "Link:";
            lblLanguage.Text = chinese ? "语言:" : "Language:";
            tabConnect.Text = chinese ? "联机" : "Connect";
            tabWriteEPC.Text = chinese ? "EPC读写" : "EPC Read/Write";
            tabSenior.Text = chinese ? "高级设置" : "Senior";
            int selected = cmbCommunication.SelectedIndex;
            cmbCommunication.Items.Clear();
            cmbCommunication.Items.AddRange(chinese ? new object[] { "串口", "网络" } : new object[] { "Serial", "Network" });
            cmbCommunication.SelectedIndex = selected;
            uclConnect.ChangeLanguage();
            uclWriteEPC.ChangeLanguage();
            uclSenior.ChangeLanguage();
        }

        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            SSOption.Language = cmbLanguage.SelectedIndex == 1 ? SConsts.LanguageType.English : SConsts.LanguageType.Chinese;
            ChangeLanguage();
        }

        private void cmbCommunication_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCommunication.SelectedIndex < 0) return;
            SSOption.Communication = cmbCommunication.SelectedIndex;
            uclConnect.Communication = SSOption.Communication == 1 ? CommType.Net : CommType.Serial;
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPage.Focus();
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            CurrentPage.SendKey(sender, e);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            uclConnect.UnloadPara();
            SSOption.Save();
        }
    }
}
