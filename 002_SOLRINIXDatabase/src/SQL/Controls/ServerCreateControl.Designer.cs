using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SOLRINIX.Database.SQL.Controls
{
    public partial class ServerCreateControl
    {
        private IContainer components = null;
        private Button btnOK;
        private TextBox txtName;
        private TextBox txtDataBackup;
        private Label lblDateBackup;
        private TextBox txtDataname;
        private Label lblDataname;
        private Button btnPath;
        private TextBox txtPath;
        private Label lblPath;
        private Button btnCancel;
        private TextBox txtPassword;
        private Label lblPassword;
        private Label lblUserName;
        private TextBox txtSqlName;
        private Label lblSqlName;
        private Panel pnlBody;
        private TextBox txtUserName;
        private Label lblMessage;
        private Panel pnlMessage;
        private Panel pnlState;
        private ProgressBar pbrState;
        private Label lblState;
        private FlowLayoutPanel pnlButton;
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.txtName=new System.Windows.Forms.TextBox();
            this.txtDataBackup=new System.Windows.Forms.TextBox();
            this.lblDateBackup=new System.Windows.Forms.Label();
            this.txtDataname=new System.Windows.Forms.TextBox();
            this.lblDataname=new System.Windows.Forms.Label();
            this.btnPath=new System.Windows.Forms.Button();
            this.txtPath=new System.Windows.Forms.TextBox();
            this.lblPath=new System.Windows.Forms.Label();
            this.btnOK=new System.Windows.Forms.Button();
            this.btnCancel=new System.Windows.Forms.Button();
            this.txtPassword=new System.Windows.Forms.TextBox();
            this.lblPassword=new System.Windows.Forms.Label();
            this.lblUserName=new System.Windows.Forms.Label();
            this.txtSqlName=new System.Windows.Forms.TextBox();
            this.lblSqlName=new System.Windows.Forms.Label();
            this.pnlBody=new System.Windows.Forms.Panel();
            this.txtUserName=new System.Windows.Forms.TextBox();
            this.lblMessage=new System.Windows.Forms.Label();
            this.pnlMessage=new System.Windows.Forms.Panel();
            this.pnlState=new System.Windows.Forms.Panel();
            this.pbrState=new System.Windows.Forms.ProgressBar();
            this.lblState=new System.Windows.Forms.Label();
            this.pnlButton=new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBody.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.pnlState.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.TabIndex=0;
            this.pnlTitle.Visible=false;
            // 
            // txtName
            // 
            this.txtName.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location=new System.Drawing.Point(375, 158);
            this.txtName.Name="txtName";
            this.txtName.Size=new System.Drawing.Size(180, 21);
            this.txtName.TabIndex=7;
            this.txtName.Text=".";
            // 
            // txtDataBackup
            // 
            this.txtDataBackup.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left
            |System.Windows.Forms.AnchorStyles.Right)));
            this.txtDataBackup.Location=new System.Drawing.Point(185, 158);
            this.txtDataBackup.Name="txtDataBackup";
            this.txtDataBackup.ReadOnly=true;
            this.txtDataBackup.Size=new System.Drawing.Size(184, 21);
            this.txtDataBackup.TabIndex=6;
            this.txtDataBackup.TabStop=false;
            // 
            // lblDateBackup
            // 
            this.lblDateBackup.AutoSize=true;
            this.lblDateBackup.ImeMode=System.Windows.Forms.ImeMode.NoControl;
            this.lblDateBackup.Location=new System.Drawing.Point(12, 162);
            this.lblDateBackup.Name="lblDateBackup";
            this.lblDateBackup.Size=new System.Drawing.Size(161, 12);
            this.lblDateBackup.TabIndex=13;
            this.lblDateBackup.Text="Backup database path/name:";
            this.lblDateBackup.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDataname
            // 
            this.txtDataname.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left
            |System.Windows.Forms.AnchorStyles.Right)));
            this.txtDataname.Location=new System.Drawing.Point(185, 128);
            this.txtDataname.Name="txtDataname";
            this.txtDataname.Size=new System.Drawing.Size(370, 21);
            this.txtDataname.TabIndex=5;
            this.txtDataname.Text=".";
            this.txtDataname.Enter+=new System.EventHandler(this.txtDataname_Enter);
            // 
            // lblDataname
            // 
            this.lblDataname.AutoSize=true;
            this.lblDataname.ImeMode=System.Windows.Forms.ImeMode.NoControl;
            this.lblDataname.Location=new System.Drawing.Point(12, 132);
            this.lblDataname.Name="lblDataname";
            this.lblDataname.Size=new System.Drawing.Size(131, 12);
            this.lblDataname.TabIndex=12;
            this.lblDataname.Text="Create database name:";
            this.lblDataname.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPath
            // 
            this.btnPath.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnPath.AutoSize=true;
            this.btnPath.BackColor=System.Drawing.Color.Transparent;
            this.btnPath.Location=new System.Drawing.Point(561, 97);
            this.btnPath.Name="btnPath";
            this.btnPath.Size=new System.Drawing.Size(27, 22);
            this.btnPath.TabIndex=4;
            this.btnPath.Text=">>";
            this.btnPath.UseVisualStyleBackColor=false;
            this.btnPath.Click+=new System.EventHandler(this.btnPath_Click);
            // 
            // txtPath
            // 
            this.txtPath.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left
            |System.Windows.Forms.AnchorStyles.Right)));
            this.txtPath.Location=new System.Drawing.Point(185, 98);
            this.txtPath.Name="txtPath";
            this.txtPath.ReadOnly=true;
            this.txtPath.Size=new System.Drawing.Size(370, 21);
            this.txtPath.TabIndex=3;
            this.txtPath.TabStop=false;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize=true;
            this.lblPath.BackColor=System.Drawing.Color.Transparent;
            this.lblPath.ImeMode=System.Windows.Forms.ImeMode.NoControl;
            this.lblPath.Location=new System.Drawing.Point(12, 102);
            this.lblPath.Name="lblPath";
            this.lblPath.Size=new System.Drawing.Size(131, 12);
            this.lblPath.TabIndex=11;
            this.lblPath.Text="Create database path:";
            this.lblPath.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.AutoSize=true;
            this.btnOK.Location=new System.Drawing.Point(311, 3);
            this.btnOK.Name="btnOK";
            this.btnOK.Size=new System.Drawing.Size(140, 32);
            this.btnOK.TabIndex=0;
            this.btnOK.Text="&Create";
            this.btnOK.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor=true;
            this.btnOK.Click+=new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize=true;
            this.btnCancel.Location=new System.Drawing.Point(457, 3);
            this.btnCancel.Name="btnCancel";
            this.btnCancel.Size=new System.Drawing.Size(140, 32);
            this.btnCancel.TabIndex=1;
            this.btnCancel.TabStop=false;
            this.btnCancel.Text="E&xit";
            this.btnCancel.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor=true;
            this.btnCancel.Click+=new System.EventHandler(this.btnCancel_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left
            |System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location=new System.Drawing.Point(185, 68);
            this.txtPassword.Name="txtPassword";
            this.txtPassword.PasswordChar='*';
            this.txtPassword.Size=new System.Drawing.Size(370, 21);
            this.txtPassword.TabIndex=2;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize=true;
            this.lblPassword.ImeMode=System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location=new System.Drawing.Point(12, 72);
            this.lblPassword.Name="lblPassword";
            this.lblPassword.Size=new System.Drawing.Size(59, 12);
            this.lblPassword.TabIndex=10;
            this.lblPassword.Text="Password:";
            this.lblPassword.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize=true;
            this.lblUserName.ImeMode=System.Windows.Forms.ImeMode.NoControl;
            this.lblUserName.Location=new System.Drawing.Point(12, 42);
            this.lblUserName.Name="lblUserName";
            this.lblUserName.Size=new System.Drawing.Size(59, 12);
            this.lblUserName.TabIndex=9;
            this.lblUserName.Text="Username:";
            this.lblUserName.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSqlName
            // 
            this.txtSqlName.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left
            |System.Windows.Forms.AnchorStyles.Right)));
            this.txtSqlName.Location=new System.Drawing.Point(185, 8);
            this.txtSqlName.Name="txtSqlName";
            this.txtSqlName.Size=new System.Drawing.Size(370, 21);
            this.txtSqlName.TabIndex=0;
            this.txtSqlName.Text=".";
            // 
            // lblSqlName
            // 
            this.lblSqlName.AutoSize=true;
            this.lblSqlName.ImeMode=System.Windows.Forms.ImeMode.NoControl;
            this.lblSqlName.Location=new System.Drawing.Point(12, 12);
            this.lblSqlName.Name="lblSqlName";
            this.lblSqlName.Size=new System.Drawing.Size(77, 12);
            this.lblSqlName.TabIndex=8;
            this.lblSqlName.Text="Server name:";
            this.lblSqlName.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.txtName);
            this.pnlBody.Controls.Add(this.txtDataBackup);
            this.pnlBody.Controls.Add(this.lblDateBackup);
            this.pnlBody.Controls.Add(this.txtDataname);
            this.pnlBody.Controls.Add(this.lblDataname);
            this.pnlBody.Controls.Add(this.btnPath);
            this.pnlBody.Controls.Add(this.txtPath);
            this.pnlBody.Controls.Add(this.lblPath);
            this.pnlBody.Controls.Add(this.txtPassword);
            this.pnlBody.Controls.Add(this.lblPassword);
            this.pnlBody.Controls.Add(this.txtUserName);
            this.pnlBody.Controls.Add(this.lblUserName);
            this.pnlBody.Controls.Add(this.txtSqlName);
            this.pnlBody.Controls.Add(this.lblSqlName);
            this.pnlBody.Dock=System.Windows.Forms.DockStyle.Top;
            this.pnlBody.Location=new System.Drawing.Point(0, 150);
            this.pnlBody.Name="pnlBody";
            this.pnlBody.Size=new System.Drawing.Size(600, 190);
            this.pnlBody.TabIndex=3;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left
            |System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location=new System.Drawing.Point(185, 38);
            this.txtUserName.Name="txtUserName";
            this.txtUserName.Size=new System.Drawing.Size(370, 21);
            this.txtUserName.TabIndex=1;
            this.txtUserName.Text="sa";
            // 
            // lblMessage
            // 
            this.lblMessage.Dock=System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Location=new System.Drawing.Point(12, 0);
            this.lblMessage.Name="lblMessage";
            this.lblMessage.Size=new System.Drawing.Size(586, 50);
            this.lblMessage.TabIndex=0;
            this.lblMessage.Text="Create the database, and initial data\r\nPlease enter the SQL Server Server name, username and password...";
            this.lblMessage.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMessage
            // 
            this.pnlMessage.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Dock=System.Windows.Forms.DockStyle.Top;
            this.pnlMessage.Location=new System.Drawing.Point(0, 28);
            this.pnlMessage.Name="pnlMessage";
            this.pnlMessage.Padding=new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.pnlMessage.Size=new System.Drawing.Size(600, 52);
            this.pnlMessage.TabIndex=1;
            // 
            // pnlState
            // 
            this.pnlState.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlState.Controls.Add(this.pbrState);
            this.pnlState.Controls.Add(this.lblState);
            this.pnlState.Dock=System.Windows.Forms.DockStyle.Top;
            this.pnlState.Location=new System.Drawing.Point(0, 80);
            this.pnlState.Name="pnlState";
            this.pnlState.Padding=new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.pnlState.Size=new System.Drawing.Size(600, 70);
            this.pnlState.TabIndex=2;
            // 
            // pbrState
            // 
            this.pbrState.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left
            |System.Windows.Forms.AnchorStyles.Right)));
            this.pbrState.Location=new System.Drawing.Point(12, 42);
            this.pbrState.Name="pbrState";
            this.pbrState.Size=new System.Drawing.Size(576, 23);
            this.pbrState.TabIndex=1;
            // 
            // lblState
            // 
            this.lblState.AutoSize=true;
            this.lblState.Location=new System.Drawing.Point(12, 12);
            this.lblState.Name="lblState";
            this.lblState.Size=new System.Drawing.Size(0, 12);
            this.lblState.TabIndex=0;
            // 
            // pnlButton
            // 
            this.pnlButton.AutoSize=true;
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnOK);
            this.pnlButton.Dock=System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.FlowDirection=System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButton.Location=new System.Drawing.Point(0, 362);
            this.pnlButton.Name="pnlButton";
            this.pnlButton.Size=new System.Drawing.Size(600, 38);
            this.pnlButton.TabIndex=4;
            // 
            // ServerCreateControl
            // 
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlState);
            this.Controls.Add(this.pnlMessage);
            this.DoubleBuffered=true;
            this.Name="ServerCreateControl";
            this.Size=new System.Drawing.Size(600, 400);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlMessage, 0);
            this.Controls.SetChildIndex(this.pnlState, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.Controls.SetChildIndex(this.pnlButton, 0);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.pnlMessage.ResumeLayout(false);
            this.pnlState.ResumeLayout(false);
            this.pnlState.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
