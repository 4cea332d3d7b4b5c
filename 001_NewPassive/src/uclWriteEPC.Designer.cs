using SOLRINIX.Components;

namespace NewPassive
{
    partial class uclWriteEPC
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBtnCard6C = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnIdentify = new System.Windows.Forms.Button();
            this.grbWrite = new System.Windows.Forms.GroupBox();
            this.ltxtWriteAddress = new SOLRINIX.Components.LimitTextBox();
            this.ltxtWriteLength = new SOLRINIX.Components.LimitTextBox();
            this.utxtWriteData = new SOLRINIX.Components.UserTextBox();
            this.cmbWriteBlock = new System.Windows.Forms.ComboBox();
            this.lblWriteBlock = new System.Windows.Forms.Label();
            this.lblWriteMark = new System.Windows.Forms.Label();
            this.lblWriteAddress = new System.Windows.Forms.Label();
            this.lblWriteLength = new System.Windows.Forms.Label();
            this.lblWriteData = new System.Windows.Forms.Label();
            this.grbRead = new System.Windows.Forms.GroupBox();
            this.utxtReadData = new SOLRINIX.Components.UserTextBox();
            this.ltxtReadAddress = new SOLRINIX.Components.LimitTextBox();
            this.ltxtReadLength = new SOLRINIX.Components.LimitTextBox();
            this.cmbReadBlock = new System.Windows.Forms.ComboBox();
            this.lblReadBlock = new System.Windows.Forms.Label();
            this.lblReadMark = new System.Windows.Forms.Label();
            this.lblReadAddress = new System.Windows.Forms.Label();
            this.lblReadData = new System.Windows.Forms.Label();
            this.lblReadLength = new System.Windows.Forms.Label();
            this.grbIdentify = new System.Windows.Forms.GroupBox();
            this.utxtCard = new SOLRINIX.Components.UserTextBox();
            this.lblCard = new System.Windows.Forms.Label();
            this.pnlChange = new System.Windows.Forms.Panel();
            this.btnAppoint = new System.Windows.Forms.Button();
            this.pnlAppointPwd = new System.Windows.Forms.Panel();
            this.lblAppointPwdSymbol = new System.Windows.Forms.Label();
            this.txtAppointPwd = new System.Windows.Forms.TextBox();
            this.lblAppointPwd = new System.Windows.Forms.Label();
            this.btnBasic = new System.Windows.Forms.Button();
            this.grbAppoint = new System.Windows.Forms.GroupBox();
            this.dgvShow = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHexCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlAppoint = new System.Windows.Forms.Panel();
            this.ltxtAppointLen = new SOLRINIX.Components.LimitTextBox();
            this.lblAppointLenSymbol = new System.Windows.Forms.Label();
            this.lblAppointLen = new System.Windows.Forms.Label();
            this.utxtAppointData = new SOLRINIX.Components.UserTextBox();
            this.lblAppointData = new System.Windows.Forms.Label();
            this.pnlBtnCard6C.SuspendLayout();
            this.grbWrite.SuspendLayout();
            this.grbRead.SuspendLayout();
            this.grbIdentify.SuspendLayout();
            this.pnlChange.SuspendLayout();
            this.pnlAppointPwd.SuspendLayout();
            this.grbAppoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShow)).BeginInit();
            this.pnlAppoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBtnCard6C
            // 
            this.pnlBtnCard6C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBtnCard6C.Controls.Add(this.btnClear);
            this.pnlBtnCard6C.Controls.Add(this.btnWrite);
            this.pnlBtnCard6C.Controls.Add(this.btnRead);
            this.pnlBtnCard6C.Controls.Add(this.btnIdentify);
            this.pnlBtnCard6C.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtnCard6C.Location = new System.Drawing.Point(0, 389);
            this.pnlBtnCard6C.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlBtnCard6C.Name = "pnlBtnCard6C";
            this.pnlBtnCard6C.Size = new System.Drawing.Size(780, 38);
            this.pnlBtnCard6C.TabIndex = 89;
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClear.Location = new System.Drawing.Point(540, 0);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(180, 36);
            this.btnClear.TabIndex = 89;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "C&lear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWrite.Location = new System.Drawing.Point(360, 0);
            this.btnWrite.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(180, 36);
            this.btnWrite.TabIndex = 86;
            this.btnWrite.TabStop = false;
            this.btnWrite.Text = "Writ&e";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnRead
            // 
            this.btnRead.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRead.Location = new System.Drawing.Point(180, 0);
            this.btnRead.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(180, 36);
            this.btnRead.TabIndex = 87;
            this.btnRead.TabStop = false;
            this.btnRead.Text = "&Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnIdentify
            // 
            this.btnIdentify.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnIdentify.Location = new System.Drawing.Point(0, 0);
            this.btnIdentify.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnIdentify.Name = "btnIdentify";
            this.btnIdentify.Size = new System.Drawing.Size(180, 36);
            this.btnIdentify.TabIndex = 4;
            this.btnIdentify.TabStop = false;
            this.btnIdentify.Text = "&Identify";
            this.btnIdentify.UseVisualStyleBackColor = true;
            this.btnIdentify.Click += new System.EventHandler(this.btnIdentify_Click);
            // 
            // grbWrite
            // 
            this.grbWrite.Controls.Add(this.ltxtWriteAddress);
            this.grbWrite.Controls.Add(this.ltxtWriteLength);
            this.grbWrite.Controls.Add(this.utxtWriteData);
            this.grbWrite.Controls.Add(this.cmbWriteBlock);
            this.grbWrite.Controls.Add(this.lblWriteBlock);
            this.grbWrite.Controls.Add(this.lblWriteMark);
            this.grbWrite.Controls.Add(this.lblWriteAddress);
            this.grbWrite.Controls.Add(this.lblWriteLength);
            this.grbWrite.Controls.Add(this.lblWriteData);
            this.grbWrite.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbWrite.Location = new System.Drawing.Point(0, 104);
            this.grbWrite.Name = "grbWrite";
            this.grbWrite.Size = new System.Drawing.Size(780, 72);
            this.grbWrite.TabIndex = 93;
            this.grbWrite.TabStop = false;
            this.grbWrite.Text = "EPC(GEN 2) Write";
            // 
            // ltxtWriteAddress
            // 
            this.ltxtWriteAddress.LimitText = "1234567890";
            this.ltxtWriteAddress.Location = new System.Drawing.Point(280, 16);
            this.ltxtWriteAddress.MaxLength = 2;
            this.ltxtWriteAddress.Name = "ltxtWriteAddress";
            this.ltxtWriteAddress.Size = new System.Drawing.Size(85, 23);
            this.ltxtWriteAddress.TabIndex = 101;
            this.ltxtWriteAddress.TabStop = false;
            this.ltxtWriteAddress.Text = "2";
            this.ltxtWriteAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ltxtWriteLength
            // 
            this.ltxtWriteLength.LimitText = "1234567890";
            this.ltxtWriteLength.Location = new System.Drawing.Point(440, 16);
            this.ltxtWriteLength.MaxLength = 2;
            this.ltxtWriteLength.Name = "ltxtWriteLength";
            this.ltxtWriteLength.Size = new System.Drawing.Size(85, 23);
            this.ltxtWriteLength.TabIndex = 100;
            this.ltxtWriteLength.TabStop = false;
            this.ltxtWriteLength.Text = "2";
            this.ltxtWriteLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltxtWriteLength.TextChanged += new System.EventHandler(this.ltxtWriteLength_TextChanged);
            // 
            // utxtWriteData
            // 
            this.utxtWriteData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtWriteData.ErrorInvalid = false;
            this.utxtWriteData.InputChar = '0';
            this.utxtWriteData.InputMask = "HH-HH";
            this.utxtWriteData.Location = new System.Drawing.Point(100, 43);
            this.utxtWriteData.MaxLength = 5;
            this.utxtWriteData.Name = "utxtWriteData";
            this.utxtWriteData.Size = new System.Drawing.Size(674, 23);
            this.utxtWriteData.StdInputMask = SOLRINIX.Components.UserTextBox.InputMaskType.Hexadecimal;
            this.utxtWriteData.TabIndex = 99;
            this.utxtWriteData.TabStop = false;
            this.utxtWriteData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbWriteBlock
            // 
            this.cmbWriteBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWriteBlock.FormattingEnabled = true;
            this.cmbWriteBlock.Items.AddRange(new object[] {
            "0-Reserved",
            "1-EPC",
            "2-TID",
            "3-User"});
            this.cmbWriteBlock.Location = new System.Drawing.Point(100, 16);
            this.cmbWriteBlock.Name = "cmbWriteBlock";
            this.cmbWriteBlock.Size = new System.Drawing.Size(86, 25);
            this.cmbWriteBlock.TabIndex = 98;
            this.cmbWriteBlock.TabStop = false;
            // 
            // lblWriteBlock
            // 
            this.lblWriteBlock.AutoSize = true;
            this.lblWriteBlock.Location = new System.Drawing.Point(12, 20);
            this.lblWriteBlock.Name = "lblWriteBlock";
            this.lblWriteBlock.Size = new System.Drawing.Size(44, 17);
            this.lblWriteBlock.TabIndex = 97;
            this.lblWriteBlock.Text = "Block:";
            // 
            // lblWriteMark
            // 
            this.lblWriteMark.AutoSize = true;
            this.lblWriteMark.Location = new System.Drawing.Point(531, 19);
            this.lblWriteMark.Name = "lblWriteMark";
            this.lblWriteMark.Size = new System.Drawing.Size(235, 17);
            this.lblWriteMark.TabIndex = 96;
            this.lblWriteMark.Text = "(Address start 2,Length not more 48)";
            // 
            // lblWriteAddress
            // 
            this.lblWriteAddress.AutoSize = true;
            this.lblWriteAddress.Location = new System.Drawing.Point(194, 20);
            this.lblWriteAddress.Name = "lblWriteAddress";
            this.lblWriteAddress.Size = new System.Drawing.Size(60, 17);
            this.lblWriteAddress.TabIndex = 95;
            this.lblWriteAddress.Text = "Address:";
            // 
            // lblWriteLength
            // 
            this.lblWriteLength.AutoSize = true;
            this.lblWriteLength.Location = new System.Drawing.Point(371, 19);
            this.lblWriteLength.Name = "lblWriteLength";
            this.lblWriteLength.Size = new System.Drawing.Size(54, 17);
            this.lblWriteLength.TabIndex = 93;
            this.lblWriteLength.Text = "Length:";
            // 
            // lblWriteData
            // 
            this.lblWriteData.AutoSize = true;
            this.lblWriteData.Location = new System.Drawing.Point(12, 46);
            this.lblWriteData.Name = "lblWriteData";
            this.lblWriteData.Size = new System.Drawing.Size(40, 17);
            this.lblWriteData.TabIndex = 87;
            this.lblWriteData.Text = "Data:";
            // 
            // grbRead
            // 
            this.grbRead.Controls.Add(this.utxtReadData);
            this.grbRead.Controls.Add(this.ltxtReadAddress);
            this.grbRead.Controls.Add(this.ltxtReadLength);
            this.grbRead.Controls.Add(this.cmbReadBlock);
            this.grbRead.Controls.Add(this.lblReadBlock);
            this.grbRead.Controls.Add(this.lblReadMark);
            this.grbRead.Controls.Add(this.lblReadAddress);
            this.grbRead.Controls.Add(this.lblReadData);
            this.grbRead.Controls.Add(this.lblReadLength);
            this.grbRead.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbRead.Location = new System.Drawing.Point(0, 32);
            this.grbRead.Name = "grbRead";
            this.grbRead.Size = new System.Drawing.Size(780, 72);
            this.grbRead.TabIndex = 94;
            this.grbRead.TabStop = false;
            this.grbRead.Text = "EPC(GEN 2) Read";
            // 
            // utxtReadData
            // 
            this.utxtReadData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtReadData.ErrorInvalid = false;
            this.utxtReadData.InputChar = '0';
            this.utxtReadData.InputMask = "";
            this.utxtReadData.Location = new System.Drawing.Point(100, 43);
            this.utxtReadData.MaxLength = 0;
            this.utxtReadData.Name = "utxtReadData";
            this.utxtReadData.Size = new System.Drawing.Size(674, 23);
            this.utxtReadData.StdInputMask = SOLRINIX.Components.UserTextBox.InputMaskType.None;
            this.utxtReadData.TabIndex = 100;
            this.utxtReadData.TabStop = false;
            this.utxtReadData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ltxtReadAddress
            // 
            this.ltxtReadAddress.LimitText = "1234567890";
            this.ltxtReadAddress.Location = new System.Drawing.Point(280, 16);
            this.ltxtReadAddress.MaxLength = 2;
            this.ltxtReadAddress.Name = "ltxtReadAddress";
            this.ltxtReadAddress.Size = new System.Drawing.Size(85, 23);
            this.ltxtReadAddress.TabIndex = 96;
            this.ltxtReadAddress.TabStop = false;
            this.ltxtReadAddress.Text = "2";
            this.ltxtReadAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ltxtReadLength
            // 
            this.ltxtReadLength.LimitText = "1234567890";
            this.ltxtReadLength.Location = new System.Drawing.Point(440, 17);
            this.ltxtReadLength.MaxLength = 2;
            this.ltxtReadLength.Name = "ltxtReadLength";
            this.ltxtReadLength.Size = new System.Drawing.Size(85, 23);
            this.ltxtReadLength.TabIndex = 95;
            this.ltxtReadLength.TabStop = false;
            this.ltxtReadLength.Text = "2";
            this.ltxtReadLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltxtReadLength.TextChanged += new System.EventHandler(this.ltxtReadLength_TextChanged);
            // 
            // cmbReadBlock
            // 
            this.cmbReadBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReadBlock.FormattingEnabled = true;
            this.cmbReadBlock.Items.AddRange(new object[] {
            "0-Reserved",
            "1-EPC",
            "2-TID",
            "3-User"});
            this.cmbReadBlock.Location = new System.Drawing.Point(100, 16);
            this.cmbReadBlock.Name = "cmbReadBlock";
            this.cmbReadBlock.Size = new System.Drawing.Size(86, 25);
            this.cmbReadBlock.TabIndex = 94;
            this.cmbReadBlock.TabStop = false;
            // 
            // lblReadBlock
            // 
            this.lblReadBlock.AutoSize = true;
            this.lblReadBlock.Location = new System.Drawing.Point(12, 20);
            this.lblReadBlock.Name = "lblReadBlock";
            this.lblReadBlock.Size = new System.Drawing.Size(44, 17);
            this.lblReadBlock.TabIndex = 93;
            this.lblReadBlock.Text = "Block:";
            // 
            // lblReadMark
            // 
            this.lblReadMark.AutoSize = true;
            this.lblReadMark.Location = new System.Drawing.Point(531, 20);
            this.lblReadMark.Name = "lblReadMark";
            this.lblReadMark.Size = new System.Drawing.Size(140, 17);
            this.lblReadMark.TabIndex = 92;
            this.lblReadMark.Text = "(Length not more 48)";
            // 
            // lblReadAddress
            // 
            this.lblReadAddress.AutoSize = true;
            this.lblReadAddress.Location = new System.Drawing.Point(194, 20);
            this.lblReadAddress.Name = "lblReadAddress";
            this.lblReadAddress.Size = new System.Drawing.Size(60, 17);
            this.lblReadAddress.TabIndex = 91;
            this.lblReadAddress.Text = "Address:";
            // 
            // lblReadData
            // 
            this.lblReadData.AutoSize = true;
            this.lblReadData.Location = new System.Drawing.Point(12, 46);
            this.lblReadData.Name = "lblReadData";
            this.lblReadData.Size = new System.Drawing.Size(40, 17);
            this.lblReadData.TabIndex = 88;
            this.lblReadData.Text = "Data:";
            // 
            // lblReadLength
            // 
            this.lblReadLength.AutoSize = true;
            this.lblReadLength.Location = new System.Drawing.Point(371, 20);
            this.lblReadLength.Name = "lblReadLength";
            this.lblReadLength.Size = new System.Drawing.Size(54, 17);
            this.lblReadLength.TabIndex = 87;
            this.lblReadLength.Text = "Length:";
            // 
            // grbIdentify
            // 
            this.grbIdentify.BackColor = System.Drawing.SystemColors.Control;
            this.grbIdentify.Controls.Add(this.utxtCard);
            this.grbIdentify.Controls.Add(this.lblCard);
            this.grbIdentify.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbIdentify.Location = new System.Drawing.Point(0, 176);
            this.grbIdentify.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.grbIdentify.Name = "grbIdentify";
            this.grbIdentify.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.grbIdentify.Size = new System.Drawing.Size(780, 48);
            this.grbIdentify.TabIndex = 92;
            this.grbIdentify.TabStop = false;
            this.grbIdentify.Text = "EPC(GEN 2) Identify";
            // 
            // utxtCard
            // 
            this.utxtCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtCard.ErrorInvalid = false;
            this.utxtCard.InputChar = '0';
            this.utxtCard.InputMask = "HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH";
            this.utxtCard.Location = new System.Drawing.Point(100, 20);
            this.utxtCard.MaxLength = 35;
            this.utxtCard.Name = "utxtCard";
            this.utxtCard.Size = new System.Drawing.Size(674, 23);
            this.utxtCard.StdInputMask = SOLRINIX.Components.UserTextBox.InputMaskType.Hexadecimal;
            this.utxtCard.TabIndex = 100;
            this.utxtCard.TabStop = false;
            this.utxtCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCard
            // 
            this.lblCard.AutoSize = true;
            this.lblCard.Location = new System.Drawing.Point(12, 23);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new System.Drawing.Size(61, 17);
            this.lblCard.TabIndex = 64;
            this.lblCard.Text = "Card No:";
            // 
            // pnlChange
            // 
            this.pnlChange.Controls.Add(this.btnAppoint);
            this.pnlChange.Controls.Add(this.pnlAppointPwd);
            this.pnlChange.Controls.Add(this.btnBasic);
            this.pnlChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChange.Location = new System.Drawing.Point(0, 0);
            this.pnlChange.Name = "pnlChange";
            this.pnlChange.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlChange.Size = new System.Drawing.Size(780, 32);
            this.pnlChange.TabIndex = 95;
            // 
            // btnAppoint
            // 
            this.btnAppoint.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAppoint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAppoint.Location = new System.Drawing.Point(593, 3);
            this.btnAppoint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnAppoint.Name = "btnAppoint";
            this.btnAppoint.Size = new System.Drawing.Size(180, 29);
            this.btnAppoint.TabIndex = 5;
            this.btnAppoint.TabStop = false;
            this.btnAppoint.Text = "Appoint No. To Operator";
            this.btnAppoint.UseVisualStyleBackColor = true;
            this.btnAppoint.Visible = false;
            this.btnAppoint.Click += new System.EventHandler(this.btnAppoint_Click);
            // 
            // pnlAppointPwd
            // 
            this.pnlAppointPwd.AutoSize = true;
            this.pnlAppointPwd.Controls.Add(this.lblAppointPwdSymbol);
            this.pnlAppointPwd.Controls.Add(this.txtAppointPwd);
            this.pnlAppointPwd.Controls.Add(this.lblAppointPwd);
            this.pnlAppointPwd.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAppointPwd.Location = new System.Drawing.Point(183, 3);
            this.pnlAppointPwd.Name = "pnlAppointPwd";
            this.pnlAppointPwd.Padding = new System.Windows.Forms.Padding(3);
            this.pnlAppointPwd.Size = new System.Drawing.Size(410, 29);
            this.pnlAppointPwd.TabIndex = 6;
            // 
            // lblAppointPwdSymbol
            // 
            this.lblAppointPwdSymbol.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAppointPwdSymbol.Location = new System.Drawing.Point(218, 3);
            this.lblAppointPwdSymbol.Name = "lblAppointPwdSymbol";
            this.lblAppointPwdSymbol.Size = new System.Drawing.Size(189, 23);
            this.lblAppointPwdSymbol.TabIndex = 2;
            this.lblAppointPwdSymbol.Text = "Get password from suppliers!";
            this.lblAppointPwdSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAppointPwd
            // 
            this.txtAppointPwd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAppointPwd.Location = new System.Drawing.Point(118, 3);
            this.txtAppointPwd.Name = "txtAppointPwd";
            this.txtAppointPwd.PasswordChar = '*';
            this.txtAppointPwd.Size = new System.Drawing.Size(100, 23);
            this.txtAppointPwd.TabIndex = 1;
            this.txtAppointPwd.TabStop = false;
            this.txtAppointPwd.TextChanged += new System.EventHandler(this.txtAppointPwd_TextChanged);
            // 
            // lblAppointPwd
            // 
            this.lblAppointPwd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAppointPwd.Location = new System.Drawing.Point(3, 3);
            this.lblAppointPwd.Name = "lblAppointPwd";
            this.lblAppointPwd.Size = new System.Drawing.Size(115, 23);
            this.lblAppointPwd.TabIndex = 0;
            this.lblAppointPwd.Text = "Senior Funcation:";
            this.lblAppointPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBasic
            // 
            this.btnBasic.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBasic.Enabled = false;
            this.btnBasic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBasic.Location = new System.Drawing.Point(3, 3);
            this.btnBasic.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnBasic.Name = "btnBasic";
            this.btnBasic.Size = new System.Drawing.Size(180, 29);
            this.btnBasic.TabIndex = 4;
            this.btnBasic.TabStop = false;
            this.btnBasic.Text = "Basic Operator";
            this.btnBasic.UseVisualStyleBackColor = true;
            this.btnBasic.Click += new System.EventHandler(this.btnBasic_Click);
            // 
            // grbAppoint
            // 
            this.grbAppoint.Controls.Add(this.dgvShow);
            this.grbAppoint.Controls.Add(this.pnlAppoint);
            this.grbAppoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbAppoint.Location = new System.Drawing.Point(0, 224);
            this.grbAppoint.Name = "grbAppoint";
            this.grbAppoint.Size = new System.Drawing.Size(780, 165);
            this.grbAppoint.TabIndex = 102;
            this.grbAppoint.TabStop = false;
            this.grbAppoint.Text = "Appoint Card";
            this.grbAppoint.Visible = false;
            // 
            // dgvShow
            // 
            this.dgvShow.AllowUserToAddRows = false;
            this.dgvShow.AllowUserToDeleteRows = false;
            this.dgvShow.AllowUserToResizeColumns = false;
            this.dgvShow.AllowUserToResizeRows = false;
            this.dgvShow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvShow.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvShow.BackgroundColor = System.Drawing.Color.White;
            this.dgvShow.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colAddress,
            this.colHexCard,
            this.colTime,
            this.colCount});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvShow.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShow.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvShow.Location = new System.Drawing.Point(3, 51);
            this.dgvShow.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.dgvShow.MultiSelect = false;
            this.dgvShow.Name = "dgvShow";
            this.dgvShow.ReadOnly = true;
            this.dgvShow.RowHeadersVisible = false;
            this.dgvShow.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvShow.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvShow.RowTemplate.Height = 23;
            this.dgvShow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShow.Size = new System.Drawing.Size(774, 111);
            this.dgvShow.TabIndex = 101;
            this.dgvShow.TabStop = false;
            this.dgvShow.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvShow_CellMouseClick);
            // 
            // colID
            // 
            this.colID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colID.HeaderText = "No.";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Width = 54;
            // 
            // colAddress
            // 
            this.colAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colAddress.HeaderText = "Ant";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.Width = 55;
            // 
            // colHexCard
            // 
            this.colHexCard.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHexCard.HeaderText = "Hex Card Number";
            this.colHexCard.Name = "colHexCard";
            this.colHexCard.ReadOnly = true;
            // 
            // colTime
            // 
            this.colTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colTime.HeaderText = "Time";
            this.colTime.MinimumWidth = 80;
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.Width = 80;
            // 
            // colCount
            // 
            this.colCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCount.HeaderText = "Count";
            this.colCount.Name = "colCount";
            this.colCount.ReadOnly = true;
            this.colCount.Width = 70;
            // 
            // pnlAppoint
            // 
            this.pnlAppoint.Controls.Add(this.ltxtAppointLen);
            this.pnlAppoint.Controls.Add(this.lblAppointLenSymbol);
            this.pnlAppoint.Controls.Add(this.lblAppointLen);
            this.pnlAppoint.Controls.Add(this.utxtAppointData);
            this.pnlAppoint.Controls.Add(this.lblAppointData);
            this.pnlAppoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAppoint.Location = new System.Drawing.Point(3, 19);
            this.pnlAppoint.Name = "pnlAppoint";
            this.pnlAppoint.Size = new System.Drawing.Size(774, 32);
            this.pnlAppoint.TabIndex = 100;
            // 
            // ltxtAppointLen
            // 
            this.ltxtAppointLen.LimitText = "1234567890";
            this.ltxtAppointLen.Location = new System.Drawing.Point(437, 3);
            this.ltxtAppointLen.Name = "ltxtAppointLen";
            this.ltxtAppointLen.Size = new System.Drawing.Size(85, 23);
            this.ltxtAppointLen.TabIndex = 105;
            this.ltxtAppointLen.TabStop = false;
            this.ltxtAppointLen.Text = "2";
            this.ltxtAppointLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltxtAppointLen.TextChanged += new System.EventHandler(this.ltxtAppointLen_TextChanged);
            // 
            // lblAppointLenSymbol
            // 
            this.lblAppointLenSymbol.AutoSize = true;
            this.lblAppointLenSymbol.Location = new System.Drawing.Point(528, 6);
            this.lblAppointLenSymbol.Name = "lblAppointLenSymbol";
            this.lblAppointLenSymbol.Size = new System.Drawing.Size(140, 17);
            this.lblAppointLenSymbol.TabIndex = 104;
            this.lblAppointLenSymbol.Text = "(Length not more 12)";
            // 
            // lblAppointLen
            // 
            this.lblAppointLen.AutoSize = true;
            this.lblAppointLen.Location = new System.Drawing.Point(368, 6);
            this.lblAppointLen.Name = "lblAppointLen";
            this.lblAppointLen.Size = new System.Drawing.Size(54, 17);
            this.lblAppointLen.TabIndex = 103;
            this.lblAppointLen.Text = "Length:";
            // 
            // utxtAppointData
            // 
            this.utxtAppointData.ErrorInvalid = false;
            this.utxtAppointData.InputChar = '0';
            this.utxtAppointData.InputMask = "HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH";
            this.utxtAppointData.Location = new System.Drawing.Point(97, 3);
            this.utxtAppointData.MaxLength = 35;
            this.utxtAppointData.Name = "utxtAppointData";
            this.utxtAppointData.Size = new System.Drawing.Size(265, 23);
            this.utxtAppointData.StdInputMask = SOLRINIX.Components.UserTextBox.InputMaskType.Hexadecimal;
            this.utxtAppointData.TabIndex = 102;
            this.utxtAppointData.TabStop = false;
            this.utxtAppointData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAppointData
            // 
            this.lblAppointData.AutoSize = true;
            this.lblAppointData.Location = new System.Drawing.Point(9, 6);
            this.lblAppointData.Name = "lblAppointData";
            this.lblAppointData.Size = new System.Drawing.Size(61, 17);
            this.lblAppointData.TabIndex = 101;
            this.lblAppointData.Text = "Appoint:";
            // 
            // uclWriteEPC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grbAppoint);
            this.Controls.Add(this.grbIdentify);
            this.Controls.Add(this.grbWrite);
            this.Controls.Add(this.grbRead);
            this.Controls.Add(this.pnlBtnCard6C);
            this.Controls.Add(this.pnlChange);
            this.Name = "uclWriteEPC";
            this.Size = new System.Drawing.Size(780, 427);
            this.Load += new System.EventHandler(this.uclWriteEPC_Load);
            this.Enter += new System.EventHandler(this.uclWriteEPC_Enter);
            this.pnlBtnCard6C.ResumeLayout(false);
            this.grbWrite.ResumeLayout(false);
            this.grbWrite.PerformLayout();
            this.grbRead.ResumeLayout(false);
            this.grbRead.PerformLayout();
            this.grbIdentify.ResumeLayout(false);
            this.grbIdentify.PerformLayout();
            this.pnlChange.ResumeLayout(false);
            this.pnlChange.PerformLayout();
            this.pnlAppointPwd.ResumeLayout(false);
            this.pnlAppointPwd.PerformLayout();
            this.grbAppoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShow)).EndInit();
            this.pnlAppoint.ResumeLayout(false);
            this.pnlAppoint.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBtnCard6C;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnIdentify;
        private System.Windows.Forms.GroupBox grbWrite;
        private System.Windows.Forms.ComboBox cmbWriteBlock;
        private System.Windows.Forms.Label lblWriteBlock;
        private System.Windows.Forms.Label lblWriteMark;
        private System.Windows.Forms.Label lblWriteAddress;
        private System.Windows.Forms.Label lblWriteLength;
        private System.Windows.Forms.Label lblWriteData;
        private System.Windows.Forms.GroupBox grbRead;
        private System.Windows.Forms.ComboBox cmbReadBlock;
        private System.Windows.Forms.Label lblReadBlock;
        private System.Windows.Forms.Label lblReadMark;
        private System.Windows.Forms.Label lblReadAddress;
        private System.Windows.Forms.Label lblReadData;
        private System.Windows.Forms.Label lblReadLength;
        private System.Windows.Forms.GroupBox grbIdentify;
        private System.Windows.Forms.Label lblCard;
        private UserTextBox utxtWriteData;
        private LimitTextBox ltxtWriteLength;
        private LimitTextBox ltxtWriteAddress;
        private LimitTextBox ltxtReadAddress;
        private LimitTextBox ltxtReadLength;
        private UserTextBox utxtReadData;
        private UserTextBox utxtCard;
        private System.Windows.Forms.Panel pnlChange;
        private System.Windows.Forms.Button btnAppoint;
        private System.Windows.Forms.Button btnBasic;
        private System.Windows.Forms.GroupBox grbAppoint;
        private System.Windows.Forms.DataGridView dgvShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHexCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.Panel pnlAppoint;
        private LimitTextBox ltxtAppointLen;
        private System.Windows.Forms.Label lblAppointLenSymbol;
        private System.Windows.Forms.Label lblAppointLen;
        private UserTextBox utxtAppointData;
        private System.Windows.Forms.Label lblAppointData;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel pnlAppointPwd;
        private System.Windows.Forms.TextBox txtAppointPwd;
        private System.Windows.Forms.Label lblAppointPwd;
        private System.Windows.Forms.Label lblAppointPwdSymbol;
    }
}
