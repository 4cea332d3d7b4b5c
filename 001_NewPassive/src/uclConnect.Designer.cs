using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;
using SOLRINIX.Components;
using SOLRINIX.Device.UHFReader;

namespace NewPassive
{
    public partial class uclConnect
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlSerial = new System.Windows.Forms.Panel();
            this.pnlSerialBody = new System.Windows.Forms.Panel();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cmbPortName = new System.Windows.Forms.ComboBox();
            this.lblPortName = new System.Windows.Forms.Label();
            this.btnSerialConnect = new System.Windows.Forms.Button();
            this.btnSerialDisConnect = new System.Windows.Forms.Button();
            this.pnlNetWork = new System.Windows.Forms.Panel();
            this.pnlNet = new System.Windows.Forms.Panel();
            this.ltxtIPPort = new SOLRINIX.Components.LimitTextBox();
            this.lblIPPort = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.btnNetConnect = new System.Windows.Forms.Button();
            this.btnNetDisConnect = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.pnlSerial.SuspendLayout();
            this.pnlSerialBody.SuspendLayout();
            this.pnlNetWork.SuspendLayout();
            this.pnlNet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSerial
            // 
            this.pnlSerial.BackColor = System.Drawing.Color.Transparent;
            this.pnlSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSerial.Controls.Add(this.pnlSerialBody);
            this.pnlSerial.Controls.Add(this.btnSerialConnect);
            this.pnlSerial.Controls.Add(this.btnSerialDisConnect);
            this.pnlSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSerial.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlSerial.Location = new System.Drawing.Point(0, 0);
            this.pnlSerial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlSerial.Name = "pnlSerial";
            this.pnlSerial.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSerial.Size = new System.Drawing.Size(783, 38);
            this.pnlSerial.TabIndex = 5;
            // 
            // pnlSerialBody
            // 
            this.pnlSerialBody.Controls.Add(this.cmbBaudRate);
            this.pnlSerialBody.Controls.Add(this.lblBaudRate);
            this.pnlSerialBody.Controls.Add(this.cmbPortName);
            this.pnlSerialBody.Controls.Add(this.lblPortName);
            this.pnlSerialBody.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSerialBody.Location = new System.Drawing.Point(3, 3);
            this.pnlSerialBody.Name = "pnlSerialBody";
            this.pnlSerialBody.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSerialBody.Size = new System.Drawing.Size(500, 30);
            this.pnlSerialBody.TabIndex = 18;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            "1200",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.cmbBaudRate.Location = new System.Drawing.Point(385, 3);
            this.cmbBaudRate.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(95, 25);
            this.cmbBaudRate.TabIndex = 3;
            this.cmbBaudRate.TabStop = false;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBaudRate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaudRate.Location = new System.Drawing.Point(255, 3);
            this.lblBaudRate.Margin = new System.Windows.Forms.Padding(3);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(130, 24);
            this.lblBaudRate.TabIndex = 2;
            this.lblBaudRate.Text = "BaudRate:";
            this.lblBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbPortName
            // 
            this.cmbPortName.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbPortName.FormattingEnabled = true;
            this.cmbPortName.Location = new System.Drawing.Point(133, 3);
            this.cmbPortName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.Size = new System.Drawing.Size(122, 25);
            this.cmbPortName.TabIndex = 1;
            this.cmbPortName.TabStop = false;
            // 
            // lblPortName
            // 
            this.lblPortName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPortName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPortName.Location = new System.Drawing.Point(3, 3);
            this.lblPortName.Margin = new System.Windows.Forms.Padding(3);
            this.lblPortName.Name = "lblPortName";
            this.lblPortName.Size = new System.Drawing.Size(130, 24);
            this.lblPortName.TabIndex = 0;
            this.lblPortName.Text = "Serial Port:";
            this.lblPortName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSerialConnect
            // 
            this.btnSerialConnect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSerialConnect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSerialConnect.Location = new System.Drawing.Point(538, 3);
            this.btnSerialConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSerialConnect.Name = "btnSerialConnect";
            this.btnSerialConnect.Size = new System.Drawing.Size(120, 30);
            this.btnSerialConnect.TabIndex = 0;
            this.btnSerialConnect.TabStop = false;
            this.btnSerialConnect.Text = "&Connect";
            this.btnSerialConnect.UseVisualStyleBackColor = true;
            this.btnSerialConnect.Click += new System.EventHandler(this.btnSerialConnect_Click);
            // 
            // btnSerialDisConnect
            // 
            this.btnSerialDisConnect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSerialDisConnect.Enabled = false;
            this.btnSerialDisConnect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSerialDisConnect.Location = new System.Drawing.Point(658, 3);
            this.btnSerialDisConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSerialDisConnect.Name = "btnSerialDisConnect";
            this.btnSerialDisConnect.Size = new System.Drawing.Size(120, 30);
            this.btnSerialDisConnect.TabIndex = 19;
            this.btnSerialDisConnect.TabStop = false;
            this.btnSerialDisConnect.Text = "&DisConnect";
            this.btnSerialDisConnect.UseVisualStyleBackColor = true;
            this.btnSerialDisConnect.Click += new System.EventHandler(this.btnSerialDisConnect_Click);
            // 
            // pnlNetWork
            // 
            this.pnlNetWork.BackColor = System.Drawing.Color.Transparent;
            this.pnlNetWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNetWork.Controls.Add(this.pnlNet);
            this.pnlNetWork.Controls.Add(this.btnNetConnect);
            this.pnlNetWork.Controls.Add(this.btnNetDisConnect);
            this.pnlNetWork.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNetWork.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlNetWork.Location = new System.Drawing.Point(0, 38);
            this.pnlNetWork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlNetWork.Name = "pnlNetWork";
            this.pnlNetWork.Padding = new System.Windows.Forms.Padding(3);
            this.pnlNetWork.Size = new System.Drawing.Size(783, 38);
            this.pnlNetWork.TabIndex = 6;
            this.pnlNetWork.Visible = false;
            // 
            // pnlNet
            // 
            this.pnlNet.Controls.Add(this.ltxtIPPort);
            this.pnlNet.Controls.Add(this.lblIPPort);
            this.pnlNet.Controls.Add(this.txtIP);
            this.pnlNet.Controls.Add(this.lblIP);
            this.pnlNet.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNet.Location = new System.Drawing.Point(3, 3);
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.Padding = new System.Windows.Forms.Padding(3);
            this.pnlNet.Size = new System.Drawing.Size(500, 30);
            this.pnlNet.TabIndex = 17;
            // 
            // ltxtIPPort
            // 
            this.ltxtIPPort.Dock = System.Windows.Forms.DockStyle.Left;
            this.ltxtIPPort.IntText = 49152;
            this.ltxtIPPort.LimitText = "1234567890";
            this.ltxtIPPort.Location = new System.Drawing.Point(385, 3);
            this.ltxtIPPort.MaxLength = 5;
            this.ltxtIPPort.Name = "ltxtIPPort";
            this.ltxtIPPort.Size = new System.Drawing.Size(95, 23);
            this.ltxtIPPort.TabIndex = 3;
            this.ltxtIPPort.TabStop = false;
            this.ltxtIPPort.Text = "49152";
            this.ltxtIPPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIPPort
            // 
            this.lblIPPort.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIPPort.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIPPort.Location = new System.Drawing.Point(255, 3);
            this.lblIPPort.Margin = new System.Windows.Forms.Padding(3);
            this.lblIPPort.Name = "lblIPPort";
            this.lblIPPort.Size = new System.Drawing.Size(130, 24);
            this.lblIPPort.TabIndex = 2;
            this.lblIPPort.Text = "Remote Port:";
            this.lblIPPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIP
            // 
            this.txtIP.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtIP.Location = new System.Drawing.Point(133, 3);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(122, 23);
            this.txtIP.TabIndex = 10;
            this.txtIP.Text = "192.168.1.115";
            this.txtIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIP
            // 
            this.lblIP.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIP.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIP.Location = new System.Drawing.Point(3, 3);
            this.lblIP.Margin = new System.Windows.Forms.Padding(3);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(130, 24);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "Remote Address:";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNetConnect
            // 
            this.btnNetConnect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNetConnect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNetConnect.Location = new System.Drawing.Point(538, 3);
            this.btnNetConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNetConnect.Name = "btnNetConnect";
            this.btnNetConnect.Size = new System.Drawing.Size(120, 30);
            this.btnNetConnect.TabIndex = 0;
            this.btnNetConnect.TabStop = false;
            this.btnNetConnect.Text = "&Connect";
            this.btnNetConnect.UseVisualStyleBackColor = true;
            this.btnNetConnect.Click += new System.EventHandler(this.btnNetConnect_Click);
            // 
            // btnNetDisConnect
            // 
            this.btnNetDisConnect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNetDisConnect.Enabled = false;
            this.btnNetDisConnect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNetDisConnect.Location = new System.Drawing.Point(658, 3);
            this.btnNetDisConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNetDisConnect.Name = "btnNetDisConnect";
            this.btnNetDisConnect.Size = new System.Drawing.Size(120, 30);
            this.btnNetDisConnect.TabIndex = 18;
            this.btnNetDisConnect.TabStop = false;
            this.btnNetDisConnect.Text = "&DisConnect";
            this.btnNetDisConnect.UseVisualStyleBackColor = true;
            this.btnNetDisConnect.Click += new System.EventHandler(this.btnNetDisConnect_Click);
            // 
            // lblResult
            // 
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResult.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResult.Location = new System.Drawing.Point(0, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(783, 279);
            this.lblResult.TabIndex = 7;
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblResult.Visible = false;
            // 
            // uclConnect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.pnlNetWork);
            this.Controls.Add(this.pnlSerial);
            this.Controls.Add(this.lblResult);
            this.Name = "uclConnect";
            this.Size = new System.Drawing.Size(783, 279);
            this.Load += new System.EventHandler(this.uclConnect_Load);
            this.Enter += new System.EventHandler(this.uclConnect_Enter);
            this.pnlSerial.ResumeLayout(false);
            this.pnlSerialBody.ResumeLayout(false);
            this.pnlNetWork.ResumeLayout(false);
            this.pnlNet.ResumeLayout(false);
            this.pnlNet.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlSerial;
        private System.Windows.Forms.Button btnSerialConnect;
        private System.Windows.Forms.Panel pnlNetWork;
        private System.Windows.Forms.Button btnNetConnect;
        private System.Windows.Forms.Panel pnlNet;
        private System.Windows.Forms.Label lblIPPort;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Panel pnlSerialBody;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cmbPortName;
        private System.Windows.Forms.Label lblPortName;
        private SOLRINIX.Components.LimitTextBox ltxtIPPort;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Button btnSerialDisConnect;
        private System.Windows.Forms.Button btnNetDisConnect;
    }
}
