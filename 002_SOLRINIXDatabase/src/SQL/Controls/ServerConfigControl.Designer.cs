namespace SOLRINIX.Database.SQL.Controls
{
    using System.Windows.Forms;
    using SOLRINIX.Bases;

    public partial class ServerConfigControl : BaseControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtDataname = new System.Windows.Forms.TextBox();
            this.lblDataname = new System.Windows.Forms.Label();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.pnlRigth = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAuthentication = new System.Windows.Forms.Label();
            this.cmbAuthentication = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSqlName = new System.Windows.Forms.Label();
            this.txtSqlName = new System.Windows.Forms.TextBox();
            this.pnlUsername = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.flpnlButton = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBody.SuspendLayout();
            this.pnlRigth.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlUsername.SuspendLayout();
            this.flpnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Font = new System.Drawing.Font("宋体", 9F);
            this.pnlTitle.Size = new System.Drawing.Size(600, 28);
            this.pnlTitle.TabIndex = 10;
            this.pnlTitle.Visible = false;
            // 
            // txtDataname
            // 
            this.txtDataname.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtDataname.Location = new System.Drawing.Point(132, 6);
            this.txtDataname.Name = "txtDataname";
            this.txtDataname.Size = new System.Drawing.Size(160, 21);
            this.txtDataname.TabIndex = 0;
            //
            // lblDataname
            //
            this.lblDataname.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDataname.Location = new System.Drawing.Point(6, 3);
            this.lblDataname.Name = "lblDataname";
            this.lblDataname.Size = new System.Drawing.Size(120, 30);
            this.lblDataname.TabIndex = 1;
            this.lblDataname.Text = "Database Name:";
            this.lblDataname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlBody
            //
            this.pnlBody.AutoSize = true;
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.pnlRigth);
            this.pnlBody.Controls.Add(this.pnlLeft);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBody.Location = new System.Drawing.Point(0, 28);
            this.pnlBody.MinimumSize = new System.Drawing.Size(2, 120);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(600, 120);
            this.pnlBody.TabIndex = 1;
            this.pnlBody.Resize += new System.EventHandler(this.pnlBody_Resize);
            //
            // pnlRigth
            //
            this.pnlRigth.AutoSize = true;
            this.pnlRigth.Controls.Add(this.flowLayoutPanel4);
            this.pnlRigth.Controls.Add(this.flowLayoutPanel3);
            this.pnlRigth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRigth.Location = new System.Drawing.Point(300, 0);
            this.pnlRigth.MaximumSize = new System.Drawing.Size(300, 0);
            this.pnlRigth.MinimumSize = new System.Drawing.Size(300, 0);
            this.pnlRigth.Name = "pnlRigth";
            this.pnlRigth.Size = new System.Drawing.Size(300, 118);
            this.pnlRigth.TabIndex = 1;
            //
            // flowLayoutPanel4
            //
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Controls.Add(this.lblPassword);
            this.flowLayoutPanel4.Controls.Add(this.txtPassword);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 36);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel4.Size = new System.Drawing.Size(300, 36);
            this.flowLayoutPanel4.TabIndex = 1;
            //
            // lblPassword
            //
            this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location = new System.Drawing.Point(6, 3);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(120, 30);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Password:";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtPassword
            //
            this.txtPassword.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(132, 6);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(160, 21);
            this.txtPassword.TabIndex = 0;
            //
            // flowLayoutPanel3
            //
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.lblUserName);
            this.flowLayoutPanel3.Controls.Add(this.txtUserName);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel3.Size = new System.Drawing.Size(300, 36);
            this.flowLayoutPanel3.TabIndex = 0;
            //
            // lblUserName
            //
            this.lblUserName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUserName.Location = new System.Drawing.Point(6, 3);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(120, 30);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = "UserName:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtUserName
            //
            this.txtUserName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(132, 6);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(160, 21);
            this.txtUserName.TabIndex = 0;
            //
            // pnlLeft
            //
            this.pnlLeft.AutoSize = true;
            this.pnlLeft.Controls.Add(this.flowLayoutPanel2);
            this.pnlLeft.Controls.Add(this.flowLayoutPanel1);
            this.pnlLeft.Controls.Add(this.pnlUsername);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.MaximumSize = new System.Drawing.Size(300, 0);
            this.pnlLeft.MinimumSize = new System.Drawing.Size(300, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(300, 118);
            this.pnlLeft.TabIndex = 0;
            //
            // flowLayoutPanel2
            //
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.lblAuthentication);
            this.flowLayoutPanel2.Controls.Add(this.cmbAuthentication);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 72);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(300, 36);
            this.flowLayoutPanel2.TabIndex = 2;
            //
            // lblAuthentication
            //
            this.lblAuthentication.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAuthentication.Location = new System.Drawing.Point(6, 3);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(120, 30);
            this.lblAuthentication.TabIndex = 1;
            this.lblAuthentication.Text = "Authentication:";
            this.lblAuthentication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbAuthentication
            //
            this.cmbAuthentication.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.cmbAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthentication.FormattingEnabled = true;
            this.cmbAuthentication.Items.AddRange(new object[] {
            "Windows Authentication",
            "SQL Server Authentication"});
            this.cmbAuthentication.Location = new System.Drawing.Point(132, 6);
            this.cmbAuthentication.Name = "cmbAuthentication";
            this.cmbAuthentication.Size = new System.Drawing.Size(160, 20);
            this.cmbAuthentication.TabIndex = 0;
            this.cmbAuthentication.SelectedIndexChanged += new System.EventHandler(this.cmbAuthentication_SelectedIndexChanged);
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.lblSqlName);
            this.flowLayoutPanel1.Controls.Add(this.txtSqlName);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 36);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(300, 36);
            this.flowLayoutPanel1.TabIndex = 1;
            //
            // lblSqlName
            //
            this.lblSqlName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSqlName.Location = new System.Drawing.Point(6, 3);
            this.lblSqlName.Name = "lblSqlName";
            this.lblSqlName.Size = new System.Drawing.Size(120, 30);
            this.lblSqlName.TabIndex = 1;
            this.lblSqlName.Text = "Server Name:";
            this.lblSqlName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtSqlName
            //
            this.txtSqlName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtSqlName.Location = new System.Drawing.Point(132, 6);
            this.txtSqlName.Name = "txtSqlName";
            this.txtSqlName.Size = new System.Drawing.Size(160, 21);
            this.txtSqlName.TabIndex = 0;
            this.txtSqlName.Text = ".";
            //
            // pnlUsername
            //
            this.pnlUsername.AutoSize = true;
            this.pnlUsername.Controls.Add(this.lblDataname);
            this.pnlUsername.Controls.Add(this.txtDataname);
            this.pnlUsername.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUsername.Location = new System.Drawing.Point(0, 0);
            this.pnlUsername.Name = "pnlUsername";
            this.pnlUsername.Padding = new System.Windows.Forms.Padding(3);
            this.pnlUsername.Size = new System.Drawing.Size(300, 36);
            this.pnlUsername.TabIndex = 0;
            //
            // btnConnect
            //
            this.btnConnect.AutoSize = true;
            this.btnConnect.Location = new System.Drawing.Point(18, 3);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(141, 32);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.TabStop = false;
            this.btnConnect.Text = "&Server connection";
            this.btnConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            //
            // btnCheck
            //
            this.btnCheck.Location = new System.Drawing.Point(165, 3);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(140, 32);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.TabStop = false;
            this.btnCheck.Text = "&Database testing";
            this.btnCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            //
            // btnOK
            //
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(311, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "&Config";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(457, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "E&xit";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // flpnlButton
            //
            this.flpnlButton.AutoSize = true;
            this.flpnlButton.Controls.Add(this.btnCancel);
            this.flpnlButton.Controls.Add(this.btnOK);
            this.flpnlButton.Controls.Add(this.btnCheck);
            this.flpnlButton.Controls.Add(this.btnConnect);
            this.flpnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpnlButton.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpnlButton.Location = new System.Drawing.Point(0, 148);
            this.flpnlButton.Name = "flpnlButton";
            this.flpnlButton.Size = new System.Drawing.Size(600, 38);
            this.flpnlButton.TabIndex = 0;
            this.flpnlButton.Resize += new System.EventHandler(this.flpnlButton_Resize);
            //
            // ServerConfigControl
            //
            this.AutoSize = true;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.flpnlButton);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.MinimumSize = new System.Drawing.Size(600, 160);
            this.Name = "ServerConfigControl";
            this.Size = new System.Drawing.Size(600, 186);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.flpnlButton, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.pnlRigth.ResumeLayout(false);
            this.pnlRigth.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pnlUsername.ResumeLayout(false);
            this.pnlUsername.PerformLayout();
            this.flpnlButton.ResumeLayout(false);
            this.flpnlButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
