namespace NewPassive
{
    partial class uclSenior
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBtnBasic = new System.Windows.Forms.Panel();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnSetPara = new System.Windows.Forms.Button();
            this.btnGetPara = new System.Windows.Forms.Button();
            this.tabPara = new System.Windows.Forms.TabControl();
            this.tabTcpip = new System.Windows.Forms.TabPage();
            this.grbTCPIP = new System.Windows.Forms.GroupBox();
            this.txtTCPMac = new System.Windows.Forms.TextBox();
            this.lblTCPMac = new System.Windows.Forms.Label();
            this.txtTCPGateway = new System.Windows.Forms.TextBox();
            this.lblTCPGateway = new System.Windows.Forms.Label();
            this.txtTCPMask = new System.Windows.Forms.TextBox();
            this.lblTCPMask = new System.Windows.Forms.Label();
            this.txtTCPPort = new System.Windows.Forms.TextBox();
            this.lblTCPPort = new System.Windows.Forms.Label();
            this.txtTCPIP = new System.Windows.Forms.TextBox();
            this.lblTCPIP = new System.Windows.Forms.Label();
            this.tabSyris = new System.Windows.Forms.TabPage();
            this.grbSYRIS = new System.Windows.Forms.GroupBox();
            this.btnInitSyris = new System.Windows.Forms.Button();
            this.cmbSyrisID = new System.Windows.Forms.ComboBox();
            this.lblSyrisID = new System.Windows.Forms.Label();
            this.txtSyrisSN = new System.Windows.Forms.TextBox();
            this.lblSyrisSN = new System.Windows.Forms.Label();
            this.tabAddress = new System.Windows.Forms.TabPage();
            this.grbAddress = new System.Windows.Forms.GroupBox();
            this.utxtNewAddr = new SOLRINIX.Components.UserTextBox();
            this.btnAddress = new System.Windows.Forms.Button();
            this.lblOldAddr = new System.Windows.Forms.Label();
            this.txtOldAddr = new System.Windows.Forms.TextBox();
            this.lblNewAddr = new System.Windows.Forms.Label();
            this.tabSenior = new System.Windows.Forms.TabPage();
            this.grbRemote = new System.Windows.Forms.GroupBox();
            this.btnIO1Open = new System.Windows.Forms.Button();
            this.btnIO1Close = new System.Windows.Forms.Button();
            this.btnIO2Open = new System.Windows.Forms.Button();
            this.btnIO2Close = new System.Windows.Forms.Button();
            this.grbReset = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.grbEncrypt = new System.Windows.Forms.GroupBox();
            this.btnSecret = new System.Windows.Forms.Button();
            this.pnlBtnBasic.SuspendLayout();
            this.tabPara.SuspendLayout();
            this.tabTcpip.SuspendLayout();
            this.grbTCPIP.SuspendLayout();
            this.tabSyris.SuspendLayout();
            this.grbSYRIS.SuspendLayout();
            this.tabAddress.SuspendLayout();
            this.grbAddress.SuspendLayout();
            this.tabSenior.SuspendLayout();
            this.grbRemote.SuspendLayout();
            this.grbReset.SuspendLayout();
            this.grbEncrypt.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBtnBasic
            // 
            this.pnlBtnBasic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBtnBasic.Controls.Add(this.btnDefault);
            this.pnlBtnBasic.Controls.Add(this.btnSetPara);
            this.pnlBtnBasic.Controls.Add(this.btnGetPara);
            this.pnlBtnBasic.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtnBasic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlBtnBasic.Location = new System.Drawing.Point(0, 238);
            this.pnlBtnBasic.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlBtnBasic.Name = "pnlBtnBasic";
            this.pnlBtnBasic.Size = new System.Drawing.Size(780, 38);
            this.pnlBtnBasic.TabIndex = 92;
            // 
            // btnDefault
            // 
            this.btnDefault.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDefault.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDefault.Location = new System.Drawing.Point(360, 0);
            this.btnDefault.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(180, 36);
            this.btnDefault.TabIndex = 3;
            this.btnDefault.TabStop = false;
            this.btnDefault.Text = "&Default Para";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSetPara
            // 
            this.btnSetPara.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSetPara.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPara.Location = new System.Drawing.Point(180, 0);
            this.btnSetPara.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSetPara.Name = "btnSetPara";
            this.btnSetPara.Size = new System.Drawing.Size(180, 36);
            this.btnSetPara.TabIndex = 2;
            this.btnSetPara.TabStop = false;
            this.btnSetPara.Text = "&Set Para";
            this.btnSetPara.UseVisualStyleBackColor = true;
            this.btnSetPara.Click += new System.EventHandler(this.btnSetPara_Click);
            // 
            // btnGetPara
            // 
            this.btnGetPara.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGetPara.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetPara.Location = new System.Drawing.Point(0, 0);
            this.btnGetPara.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnGetPara.Name = "btnGetPara";
            this.btnGetPara.Size = new System.Drawing.Size(180, 36);
            this.btnGetPara.TabIndex = 1;
            this.btnGetPara.TabStop = false;
            this.btnGetPara.Text = "&Get Para";
            this.btnGetPara.UseVisualStyleBackColor = true;
            this.btnGetPara.Click += new System.EventHandler(this.btnGetPara_Click);
            // 
            // tabPara
            // 
            this.tabPara.Controls.Add(this.tabTcpip);
            this.tabPara.Controls.Add(this.tabSyris);
            this.tabPara.Controls.Add(this.tabAddress);
            this.tabPara.Controls.Add(this.tabSenior);
            this.tabPara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPara.Location = new System.Drawing.Point(0, 0);
            this.tabPara.Name = "tabPara";
            this.tabPara.SelectedIndex = 0;
            this.tabPara.Size = new System.Drawing.Size(780, 238);
            this.tabPara.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabPara.TabIndex = 0;
            this.tabPara.SelectedIndexChanged += new System.EventHandler(this.tabPara_SelectedIndexChanged);
            // 
            // tabTcpip
            // 
            this.tabTcpip.Controls.Add(this.grbTCPIP);
            this.tabTcpip.Location = new System.Drawing.Point(4, 26);
            this.tabTcpip.Name = "tabTcpip";
            this.tabTcpip.Padding = new System.Windows.Forms.Padding(3);
            this.tabTcpip.Size = new System.Drawing.Size(772, 208);
            this.tabTcpip.TabIndex = 0;
            this.tabTcpip.Text = "TCPIP Parameters";
            this.tabTcpip.UseVisualStyleBackColor = true;
            // 
            // grbTCPIP
            // 
            this.grbTCPIP.BackColor = System.Drawing.Color.Transparent;
            this.grbTCPIP.Controls.Add(this.txtTCPMac);
            this.grbTCPIP.Controls.Add(this.lblTCPMac);
            this.grbTCPIP.Controls.Add(this.txtTCPGateway);
            this.grbTCPIP.Controls.Add(this.lblTCPGateway);
            this.grbTCPIP.Controls.Add(this.txtTCPMask);
            this.grbTCPIP.Controls.Add(this.lblTCPMask);
            this.grbTCPIP.Controls.Add(this.txtTCPPort);
            this.grbTCPIP.Controls.Add(this.lblTCPPort);
            this.grbTCPIP.Controls.Add(this.txtTCPIP);
            this.grbTCPIP.Controls.Add(this.lblTCPIP);
            this.grbTCPIP.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbTCPIP.Location = new System.Drawing.Point(3, 3);
            this.grbTCPIP.Margin = new System.Windows.Forms.Padding(4);
            this.grbTCPIP.Name = "grbTCPIP";
            this.grbTCPIP.Padding = new System.Windows.Forms.Padding(4);
            this.grbTCPIP.Size = new System.Drawing.Size(766, 110);
            this.grbTCPIP.TabIndex = 0;
            this.grbTCPIP.TabStop = false;
            this.grbTCPIP.Text = "TCPIP Config";
            // 
            // txtTCPMac
            // 
            this.txtTCPMac.Location = new System.Drawing.Point(142, 77);
            this.txtTCPMac.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCPMac.MaxLength = 17;
            this.txtTCPMac.Name = "txtTCPMac";
            this.txtTCPMac.Size = new System.Drawing.Size(175, 23);
            this.txtTCPMac.TabIndex = 4;
            this.txtTCPMac.Text = "5E-45-A2-6C-30-1E";
            this.txtTCPMac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTCPMac
            // 
            this.lblTCPMac.AutoSize = true;
            this.lblTCPMac.Location = new System.Drawing.Point(12, 80);
            this.lblTCPMac.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTCPMac.Name = "lblTCPMac";
            this.lblTCPMac.Size = new System.Drawing.Size(89, 17);
            this.lblTCPMac.TabIndex = 9;
            this.lblTCPMac.Text = "Mac Address:";
            // 
            // txtTCPGateway
            // 
            this.txtTCPGateway.Location = new System.Drawing.Point(542, 47);
            this.txtTCPGateway.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCPGateway.MaxLength = 15;
            this.txtTCPGateway.Name = "txtTCPGateway";
            this.txtTCPGateway.Size = new System.Drawing.Size(175, 23);
            this.txtTCPGateway.TabIndex = 3;
            this.txtTCPGateway.Text = "192.168.1.1";
            this.txtTCPGateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTCPGateway
            // 
            this.lblTCPGateway.AutoSize = true;
            this.lblTCPGateway.Location = new System.Drawing.Point(412, 50);
            this.lblTCPGateway.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTCPGateway.Name = "lblTCPGateway";
            this.lblTCPGateway.Size = new System.Drawing.Size(66, 17);
            this.lblTCPGateway.TabIndex = 8;
            this.lblTCPGateway.Text = "GateWay:";
            // 
            // txtTCPMask
            // 
            this.txtTCPMask.Location = new System.Drawing.Point(142, 47);
            this.txtTCPMask.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCPMask.MaxLength = 15;
            this.txtTCPMask.Name = "txtTCPMask";
            this.txtTCPMask.Size = new System.Drawing.Size(175, 23);
            this.txtTCPMask.TabIndex = 2;
            this.txtTCPMask.Text = "255.255.255.0";
            this.txtTCPMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTCPMask
            // 
            this.lblTCPMask.AutoSize = true;
            this.lblTCPMask.Location = new System.Drawing.Point(12, 50);
            this.lblTCPMask.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTCPMask.Name = "lblTCPMask";
            this.lblTCPMask.Size = new System.Drawing.Size(90, 17);
            this.lblTCPMask.TabIndex = 7;
            this.lblTCPMask.Text = "Subnet Mask:";
            // 
            // txtTCPPort
            // 
            this.txtTCPPort.Location = new System.Drawing.Point(542, 17);
            this.txtTCPPort.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCPPort.MaxLength = 5;
            this.txtTCPPort.Name = "txtTCPPort";
            this.txtTCPPort.Size = new System.Drawing.Size(70, 23);
            this.txtTCPPort.TabIndex = 1;
            this.txtTCPPort.Text = "49152";
            this.txtTCPPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTCPPort
            // 
            this.lblTCPPort.AutoSize = true;
            this.lblTCPPort.Location = new System.Drawing.Point(412, 20);
            this.lblTCPPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTCPPort.Name = "lblTCPPort";
            this.lblTCPPort.Size = new System.Drawing.Size(53, 17);
            this.lblTCPPort.TabIndex = 6;
            this.lblTCPPort.Text = "IP Port:";
            // 
            // txtTCPIP
            // 
            this.txtTCPIP.Location = new System.Drawing.Point(142, 17);
            this.txtTCPIP.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCPIP.MaxLength = 15;
            this.txtTCPIP.Name = "txtTCPIP";
            this.txtTCPIP.Size = new System.Drawing.Size(175, 23);
            this.txtTCPIP.TabIndex = 0;
            this.txtTCPIP.Text = "192.168.1.115";
            this.txtTCPIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTCPIP
            // 
            this.lblTCPIP.AutoSize = true;
            this.lblTCPIP.Location = new System.Drawing.Point(12, 20);
            this.lblTCPIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTCPIP.Name = "lblTCPIP";
            this.lblTCPIP.Size = new System.Drawing.Size(76, 17);
            this.lblTCPIP.TabIndex = 5;
            this.lblTCPIP.Text = "IP Address:";
            // 
            // tabSyris
            // 
            this.tabSyris.Controls.Add(this.grbSYRIS);
            this.tabSyris.Location = new System.Drawing.Point(4, 26);
            this.tabSyris.Name = "tabSyris";
            this.tabSyris.Padding = new System.Windows.Forms.Padding(3);
            this.tabSyris.Size = new System.Drawing.Size(772, 208);
            this.tabSyris.TabIndex = 2;
            this.tabSyris.Text = "SYRIS Parameters";
            this.tabSyris.UseVisualStyleBackColor = true;
            // 
            // grbSYRIS
            // 
            this.grbSYRIS.Controls.Add(this.btnInitSyris);
            this.grbSYRIS.Controls.Add(this.cmbSyrisID);
            this.grbSYRIS.Controls.Add(this.lblSyrisID);
            this.grbSYRIS.Controls.Add(this.txtSyrisSN);
            this.grbSYRIS.Controls.Add(this.lblSyrisSN);
            this.grbSYRIS.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbSYRIS.Location = new System.Drawing.Point(3, 3);
            this.grbSYRIS.Margin = new System.Windows.Forms.Padding(4);
            this.grbSYRIS.Name = "grbSYRIS";
            this.grbSYRIS.Padding = new System.Windows.Forms.Padding(4);
            this.grbSYRIS.Size = new System.Drawing.Size(766, 50);
            this.grbSYRIS.TabIndex = 0;
            this.grbSYRIS.TabStop = false;
            this.grbSYRIS.Text = "SYRIS Config";
            // 
            // btnInitSyris
            // 
            this.btnInitSyris.Location = new System.Drawing.Point(579, 16);
            this.btnInitSyris.Name = "btnInitSyris";
            this.btnInitSyris.Size = new System.Drawing.Size(180, 25);
            this.btnInitSyris.TabIndex = 1;
            this.btnInitSyris.Text = "Init Syris";
            this.btnInitSyris.UseVisualStyleBackColor = true;
            this.btnInitSyris.Click += new System.EventHandler(this.btnInitSyris_Click);
            // 
            // cmbSyrisID
            // 
            this.cmbSyrisID.FormattingEnabled = true;
            this.cmbSyrisID.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbSyrisID.Location = new System.Drawing.Point(390, 16);
            this.cmbSyrisID.Name = "cmbSyrisID";
            this.cmbSyrisID.Size = new System.Drawing.Size(110, 25);
            this.cmbSyrisID.TabIndex = 3;
            this.cmbSyrisID.Text = "1";
            // 
            // lblSyrisID
            // 
            this.lblSyrisID.AutoSize = true;
            this.lblSyrisID.Location = new System.Drawing.Point(260, 20);
            this.lblSyrisID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSyrisID.Name = "lblSyrisID";
            this.lblSyrisID.Size = new System.Drawing.Size(58, 17);
            this.lblSyrisID.TabIndex = 2;
            this.lblSyrisID.Text = "Syris ID:";
            // 
            // txtSyrisSN
            // 
            this.txtSyrisSN.Location = new System.Drawing.Point(142, 17);
            this.txtSyrisSN.Margin = new System.Windows.Forms.Padding(4);
            this.txtSyrisSN.MaxLength = 8;
            this.txtSyrisSN.Name = "txtSyrisSN";
            this.txtSyrisSN.Size = new System.Drawing.Size(110, 23);
            this.txtSyrisSN.TabIndex = 1;
            this.txtSyrisSN.Text = "00000001";
            this.txtSyrisSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSyrisSN
            // 
            this.lblSyrisSN.AutoSize = true;
            this.lblSyrisSN.Location = new System.Drawing.Point(12, 20);
            this.lblSyrisSN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSyrisSN.Name = "lblSyrisSN";
            this.lblSyrisSN.Size = new System.Drawing.Size(61, 17);
            this.lblSyrisSN.TabIndex = 0;
            this.lblSyrisSN.Text = "Syris SN:";
            // 
            // tabAddress
            // 
            this.tabAddress.Controls.Add(this.grbAddress);
            this.tabAddress.Location = new System.Drawing.Point(4, 26);
            this.tabAddress.Name = "tabAddress";
            this.tabAddress.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddress.Size = new System.Drawing.Size(772, 208);
            this.tabAddress.TabIndex = 3;
            this.tabAddress.Text = "Address Parematers";
            this.tabAddress.UseVisualStyleBackColor = true;
            // 
            // grbAddress
            // 
            this.grbAddress.Controls.Add(this.utxtNewAddr);
            this.grbAddress.Controls.Add(this.btnAddress);
            this.grbAddress.Controls.Add(this.lblOldAddr);
            this.grbAddress.Controls.Add(this.txtOldAddr);
            this.grbAddress.Controls.Add(this.lblNewAddr);
            this.grbAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbAddress.Location = new System.Drawing.Point(3, 3);
            this.grbAddress.Margin = new System.Windows.Forms.Padding(4);
            this.grbAddress.Name = "grbAddress";
            this.grbAddress.Padding = new System.Windows.Forms.Padding(4);
            this.grbAddress.Size = new System.Drawing.Size(766, 50);
            this.grbAddress.TabIndex = 0;
            this.grbAddress.TabStop = false;
            this.grbAddress.Text = "Address Config";
            // 
            // utxtNewAddr
            // 
            this.utxtNewAddr.ErrorInvalid = false;
            this.utxtNewAddr.InputChar = '0';
            this.utxtNewAddr.InputMask = "00000";
            this.utxtNewAddr.Location = new System.Drawing.Point(390, 17);
            this.utxtNewAddr.MaxLength = 5;
            this.utxtNewAddr.Name = "utxtNewAddr";
            this.utxtNewAddr.Size = new System.Drawing.Size(110, 23);
            this.utxtNewAddr.StdInputMask = SOLRINIX.Components.UserTextBox.InputMaskType.Numeric;
            this.utxtNewAddr.TabIndex = 5;
            this.utxtNewAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnAddress
            // 
            this.btnAddress.Location = new System.Drawing.Point(600, 12);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(120, 32);
            this.btnAddress.TabIndex = 4;
            this.btnAddress.Text = "Set Address";
            this.btnAddress.UseVisualStyleBackColor = true;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // lblOldAddr
            // 
            this.lblOldAddr.AutoSize = true;
            this.lblOldAddr.Location = new System.Drawing.Point(12, 20);
            this.lblOldAddr.Name = "lblOldAddr";
            this.lblOldAddr.Size = new System.Drawing.Size(86, 17);
            this.lblOldAddr.TabIndex = 0;
            this.lblOldAddr.Text = "Old Address:";
            // 
            // txtOldAddr
            // 
            this.txtOldAddr.Location = new System.Drawing.Point(142, 17);
            this.txtOldAddr.Name = "txtOldAddr";
            this.txtOldAddr.ReadOnly = true;
            this.txtOldAddr.Size = new System.Drawing.Size(110, 23);
            this.txtOldAddr.TabIndex = 1;
            this.txtOldAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNewAddr
            // 
            this.lblNewAddr.AutoSize = true;
            this.lblNewAddr.Location = new System.Drawing.Point(263, 20);
            this.lblNewAddr.Name = "lblNewAddr";
            this.lblNewAddr.Size = new System.Drawing.Size(91, 17);
            this.lblNewAddr.TabIndex = 2;
            this.lblNewAddr.Text = "New Address:";
            // 
            // tabSenior
            // 
            this.tabSenior.Controls.Add(this.grbRemote);
            this.tabSenior.Controls.Add(this.grbReset);
            this.tabSenior.Controls.Add(this.grbEncrypt);
            this.tabSenior.Location = new System.Drawing.Point(4, 26);
            this.tabSenior.Name = "tabSenior";
            this.tabSenior.Padding = new System.Windows.Forms.Padding(3);
            this.tabSenior.Size = new System.Drawing.Size(772, 208);
            this.tabSenior.TabIndex = 4;
            this.tabSenior.Text = "Senior Parameters";
            this.tabSenior.UseVisualStyleBackColor = true;
            // 
            // grbRemote
            // 
            this.grbRemote.Controls.Add(this.btnIO1Open);
            this.grbRemote.Controls.Add(this.btnIO1Close);
            this.grbRemote.Controls.Add(this.btnIO2Open);
            this.grbRemote.Controls.Add(this.btnIO2Close);
            this.grbRemote.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbRemote.Location = new System.Drawing.Point(3, 103);
            this.grbRemote.Margin = new System.Windows.Forms.Padding(4);
            this.grbRemote.Name = "grbRemote";
            this.grbRemote.Padding = new System.Windows.Forms.Padding(4);
            this.grbRemote.Size = new System.Drawing.Size(766, 50);
            this.grbRemote.TabIndex = 2;
            this.grbRemote.TabStop = false;
            this.grbRemote.Text = "IO Output";
            // 
            // btnIO1Open
            // 
            this.btnIO1Open.Location = new System.Drawing.Point(222, 12);
            this.btnIO1Open.Name = "btnIO1Open";
            this.btnIO1Open.Size = new System.Drawing.Size(120, 32);
            this.btnIO1Open.TabIndex = 0;
            this.btnIO1Open.Text = "IO1 Open";
            this.btnIO1Open.UseVisualStyleBackColor = true;
            this.btnIO1Open.Click += new System.EventHandler(this.btnIO1Open_Click);
            // 
            // btnIO1Close
            // 
            this.btnIO1Close.Location = new System.Drawing.Point(348, 11);
            this.btnIO1Close.Name = "btnIO1Close";
            this.btnIO1Close.Size = new System.Drawing.Size(120, 32);
            this.btnIO1Close.TabIndex = 1;
            this.btnIO1Close.Text = "IO1 Close";
            this.btnIO1Close.UseVisualStyleBackColor = true;
            this.btnIO1Close.Click += new System.EventHandler(this.btnIO1Close_Click);
            // 
            // btnIO2Open
            // 
            this.btnIO2Open.Location = new System.Drawing.Point(474, 12);
            this.btnIO2Open.Name = "btnIO2Open";
            this.btnIO2Open.Size = new System.Drawing.Size(120, 32);
            this.btnIO2Open.TabIndex = 2;
            this.btnIO2Open.Text = "IO2 Open";
            this.btnIO2Open.UseVisualStyleBackColor = true;
            this.btnIO2Open.Click += new System.EventHandler(this.btnIO2Open_Click);
            // 
            // btnIO2Close
            // 
            this.btnIO2Close.Location = new System.Drawing.Point(600, 12);
            this.btnIO2Close.Name = "btnIO2Close";
            this.btnIO2Close.Size = new System.Drawing.Size(120, 32);
            this.btnIO2Close.TabIndex = 3;
            this.btnIO2Close.Text = "IO2 Close";
            this.btnIO2Close.UseVisualStyleBackColor = true;
            this.btnIO2Close.Click += new System.EventHandler(this.btnIO2Close_Click);
            // 
            // grbReset
            // 
            this.grbReset.Controls.Add(this.btnReset);
            this.grbReset.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbReset.Location = new System.Drawing.Point(3, 53);
            this.grbReset.Margin = new System.Windows.Forms.Padding(4);
            this.grbReset.Name = "grbReset";
            this.grbReset.Padding = new System.Windows.Forms.Padding(4);
            this.grbReset.Size = new System.Drawing.Size(766, 50);
            this.grbReset.TabIndex = 1;
            this.grbReset.TabStop = false;
            this.grbReset.Text = "Soft Reset";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(600, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(120, 32);
            this.btnReset.TabIndex = 0;
            this.btnReset.Text = "SoftReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // grbEncrypt
            // 
            this.grbEncrypt.Controls.Add(this.btnSecret);
            this.grbEncrypt.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbEncrypt.Location = new System.Drawing.Point(3, 3);
            this.grbEncrypt.Margin = new System.Windows.Forms.Padding(4);
            this.grbEncrypt.Name = "grbEncrypt";
            this.grbEncrypt.Padding = new System.Windows.Forms.Padding(4);
            this.grbEncrypt.Size = new System.Drawing.Size(766, 50);
            this.grbEncrypt.TabIndex = 0;
            this.grbEncrypt.TabStop = false;
            this.grbEncrypt.Text = "Encrypt Config";
            // 
            // btnSecret
            // 
            this.btnSecret.Location = new System.Drawing.Point(600, 12);
            this.btnSecret.Name = "btnSecret";
            this.btnSecret.Size = new System.Drawing.Size(120, 32);
            this.btnSecret.TabIndex = 0;
            this.btnSecret.Text = "Encrypt Tag(F9)";
            this.btnSecret.UseVisualStyleBackColor = true;
            this.btnSecret.Click += new System.EventHandler(this.btnSecret_Click);
            // 
            // uclSenior
            // 
            this.Controls.Add(this.tabPara);
            this.Controls.Add(this.pnlBtnBasic);
            this.Name = "uclSenior";
            this.Enter += new System.EventHandler(this.uclSenior_Enter);
            this.pnlBtnBasic.ResumeLayout(false);
            this.tabPara.ResumeLayout(false);
            this.tabTcpip.ResumeLayout(false);
            this.grbTCPIP.ResumeLayout(false);
            this.grbTCPIP.PerformLayout();
            this.tabSyris.ResumeLayout(false);
            this.grbSYRIS.ResumeLayout(false);
            this.grbSYRIS.PerformLayout();
            this.tabAddress.ResumeLayout(false);
            this.grbAddress.ResumeLayout(false);
            this.grbAddress.PerformLayout();
            this.tabSenior.ResumeLayout(false);
            this.grbRemote.ResumeLayout(false);
            this.grbReset.ResumeLayout(false);
            this.grbEncrypt.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBtnBasic;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnSetPara;
        private System.Windows.Forms.Button btnGetPara;
        private System.Windows.Forms.TabControl tabPara;
        private System.Windows.Forms.TabPage tabTcpip;
        private System.Windows.Forms.GroupBox grbTCPIP;
        private System.Windows.Forms.TextBox txtTCPMac;
        private System.Windows.Forms.Label lblTCPMac;
        private System.Windows.Forms.TextBox txtTCPGateway;
        private System.Windows.Forms.Label lblTCPGateway;
        private System.Windows.Forms.TextBox txtTCPMask;
        private System.Windows.Forms.Label lblTCPMask;
        private System.Windows.Forms.TextBox txtTCPPort;
        private System.Windows.Forms.Label lblTCPPort;
        private System.Windows.Forms.TextBox txtTCPIP;
        private System.Windows.Forms.Label lblTCPIP;
        private System.Windows.Forms.TabPage tabSyris;
        private System.Windows.Forms.GroupBox grbSYRIS;
        private System.Windows.Forms.ComboBox cmbSyrisID;
        private System.Windows.Forms.Label lblSyrisID;
        private System.Windows.Forms.TextBox txtSyrisSN;
        private System.Windows.Forms.Label lblSyrisSN;
        private System.Windows.Forms.TabPage tabAddress;
        private System.Windows.Forms.Button btnAddress;
        private System.Windows.Forms.Label lblNewAddr;
        private System.Windows.Forms.TextBox txtOldAddr;
        private System.Windows.Forms.Label lblOldAddr;
        private System.Windows.Forms.GroupBox grbAddress;
        private SOLRINIX.Components.UserTextBox utxtNewAddr;
        private System.Windows.Forms.TabPage tabSenior;
        private System.Windows.Forms.GroupBox grbReset;
        private System.Windows.Forms.GroupBox grbEncrypt;
        private System.Windows.Forms.Button btnSecret;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox grbRemote;
        private System.Windows.Forms.Button btnIO1Open;
        private System.Windows.Forms.Button btnIO1Close;
        private System.Windows.Forms.Button btnIO2Open;
        private System.Windows.Forms.Button btnIO2Close;
        private System.Windows.Forms.Button btnInitSyris;
    }
}
