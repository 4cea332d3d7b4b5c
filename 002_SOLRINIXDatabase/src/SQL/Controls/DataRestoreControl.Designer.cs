namespace SOLRINIX.Database.SQL.Controls
{
    partial class DataRestoreControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.flpnlButton = new System.Windows.Forms.FlowLayoutPanel();
            this.flpnlPath = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnPath = new System.Windows.Forms.Button();
            this.pnlInformation = new System.Windows.Forms.Panel();
            this.grpBasicInfo = new System.Windows.Forms.GroupBox();
            this.flpnlButton.SuspendLayout();
            this.flpnlPath.SuspendLayout();
            this.pnlInformation.SuspendLayout();
            this.grpBasicInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Font = new System.Drawing.Font("宋体", 9F);
            this.pnlTitle.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "C&onfig";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(109, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "E&xit";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // flpnlButton
            // 
            this.flpnlButton.AutoSize = true;
            this.flpnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpnlButton.Controls.Add(this.btnOK);
            this.flpnlButton.Controls.Add(this.btnCancel);
            this.flpnlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpnlButton.Location = new System.Drawing.Point(0, 28);
            this.flpnlButton.Name = "flpnlButton";
            this.flpnlButton.Size = new System.Drawing.Size(600, 40);
            this.flpnlButton.TabIndex = 0;
            // 
            // flpnlPath
            // 
            this.flpnlPath.AutoSize = true;
            this.flpnlPath.Controls.Add(this.lblPath);
            this.flpnlPath.Controls.Add(this.txtPath);
            this.flpnlPath.Controls.Add(this.btnPath);
            this.flpnlPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpnlPath.Location = new System.Drawing.Point(3, 17);
            this.flpnlPath.Name = "flpnlPath";
            this.flpnlPath.Padding = new System.Windows.Forms.Padding(3);
            this.flpnlPath.Size = new System.Drawing.Size(594, 36);
            this.flpnlPath.TabIndex = 0;
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(6, 3);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(120, 30);
            this.lblPath.TabIndex = 2;
            this.lblPath.Text = "Restore Path:";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(132, 7);
            this.txtPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPath.MaxLength = 25;
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(400, 21);
            this.txtPath.TabIndex = 1;
            this.txtPath.TabStop = false;
            // 
            // btnPath
            // 
            this.btnPath.AutoSize = true;
            this.btnPath.BackColor = System.Drawing.Color.Transparent;
            this.btnPath.Location = new System.Drawing.Point(538, 6);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(42, 22);
            this.btnPath.TabIndex = 0;
            this.btnPath.Text = ">>";
            this.btnPath.UseVisualStyleBackColor = false;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // pnlInformation
            // 
            this.pnlInformation.Controls.Add(this.grpBasicInfo);
            this.pnlInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInformation.Location = new System.Drawing.Point(0, 68);
            this.pnlInformation.Name = "pnlInformation";
            this.pnlInformation.Size = new System.Drawing.Size(600, 82);
            this.pnlInformation.TabIndex = 1;
            // 
            // grpBasicInfo
            // 
            this.grpBasicInfo.AutoSize = true;
            this.grpBasicInfo.Controls.Add(this.flpnlPath);
            this.grpBasicInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBasicInfo.Location = new System.Drawing.Point(0, 0);
            this.grpBasicInfo.Name = "grpBasicInfo";
            this.grpBasicInfo.Size = new System.Drawing.Size(600, 56);
            this.grpBasicInfo.TabIndex = 0;
            this.grpBasicInfo.TabStop = false;
            // 
            // DataRestoreControl
            // 
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlInformation);
            this.Controls.Add(this.flpnlButton);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "DataRestoreControl";
            this.Size = new System.Drawing.Size(600, 150);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.flpnlButton, 0);
            this.Controls.SetChildIndex(this.pnlInformation, 0);
            this.flpnlButton.ResumeLayout(false);
            this.flpnlButton.PerformLayout();
            this.flpnlPath.ResumeLayout(false);
            this.flpnlPath.PerformLayout();
            this.pnlInformation.ResumeLayout(false);
            this.pnlInformation.PerformLayout();
            this.grpBasicInfo.ResumeLayout(false);
            this.grpBasicInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.FlowLayoutPanel flpnlButton;
        private System.Windows.Forms.FlowLayoutPanel flpnlPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.Panel pnlInformation;
        private System.Windows.Forms.GroupBox grpBasicInfo;
    }
}
