/*
 * Reads, writes and identifies EPC Gen 2 tags by calling the shared reader object SystemPub.PComm
 * and showing the results in masked text boxes and a grid. The control has two modes, and the only
 * record of which one is active is btnBasic.Enabled: false means basic mode, which works on
 * whatever single tag answers, and true means appoint mode, which passes a chosen card number and
 * length with each read or write. Card numbers reach the grid from two places, the reader's
 * CardReceived event and the multi-card identify in appoint mode, and both go through CardManage,
 * which keeps one row per card number. Appoint mode can only be reached after the password box
 * matches a fixed string, which reveals btnAppoint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SOLRINIX.Device;
using SOLRINIX.Device.UHFReader;

namespace NewPassive
{
    /// <summary>
    /// EPC 标签读写
    /// </summary>
    public partial class uclWriteEPC : uclBasic
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public uclWriteEPC()
        {
            // The handler is attached once, when the control is built, and it does not check the
            // mode. Cards the reader reports therefore land in the grid even while basic mode is
            // showing.
            InitializeComponent();

            // 注册接收卡号事件
            SystemPub.PComm.CardReceived += new CardNOReceivedEventHandler(PComm_CardReceived);
        }

        #endregion

        #region override ChangeLanguage 方法

        /// <summary>
        /// 更改语言选项
        /// </summary>
        public override void ChangeLanguage()
        {
            // Runs on every Enter, so the captions follow the current SSOption.Language each time
            // the control gets focus, not only when it first loads. The mnemonics (&E, &A, &R, &C)
            // replace the ones set in the designer.
            switch (SSOption.Language)
            {
                // Chinese is chosen by its code; every other value falls through to English.
                case SConsts.LanguageType.Chinese:
                    this.btnBasic.Text = "普通写卡操作";
                    this.btnAppoint.Text = "指定卡号写卡操作";
                    this.lblAppointPwd.Text = "高级操作:";
                    this.lblAppointPwdSymbol.Text = "从供应商获取密码!";
                    this.grbRead.Text = "读数据区";
                    this.lblReadBlock.Text = "分区选择:";
                    this.lblReadAddress.Text = "地址:";
                    this.lblReadLength.Text = "读数据长度:";
                    this.lblReadMark.Text = "(长度不大于16)";
                    this.lblReadData.Text = "数据显示:";
                    this.grbWrite.Text = "写数据区";
                    this.lblWriteBlock.Text = "分区选择:";
                    this.lblWriteAddress.Text = "地址:";
                    this.lblWriteLength.Text = "写数据长度:";
                    this.lblWriteMark.Text = "(长度不大于16)";
                    this.lblWriteData.Text = "数据写入:";
                    this.grbIdentify.Text = "卡号识别区";
                    this.lblCard.Text = "卡号:";
                    this.grbAppoint.Text = "指定卡号操作区";
                    this.lblAppointData.Text = "指定卡号:";
                    this.lblAppointLen.Text = "指定长度:";
                    this.lblAppointLenSymbol.Text = "(长度不大于12)";
                    this.dgvShow.Columns["colID"].HeaderText = "序号";
                    this.dgvShow.Columns["colAddress"].HeaderText = "天线号";
                    this.dgvShow.Columns["colHexCard"].HeaderText = "十六进制卡号";
                    this.dgvShow.Columns["colTime"].HeaderText = "时间";
                    this.dgvShow.Columns["colCount"].HeaderText = "次数";
                    this.btnIdentify.Text = "识别(&E)";
                    this.btnRead.Text = "读卡(&A)";
                    this.btnWrite.Text = "写卡(&R)";
                    this.btnClear.Text = "清除(&C)";
                    break;

                default:
                    this.btnBasic.Text = "Basic Operator:";
                    this.btnAppoint.Text = "Appoint No. To Operator";
                    this.lblAppointPwd.Text = "Senior Funcation:";
                    this.lblAppointPwdSymbol.Text = "Get Password from suppliers!";
                    this.grbRead.Text = "EPC(GEN 2) Read";
                    this.lblReadBlock.Text = "Block:";
                    this.lblReadAddress.Text = "Address:";
                    this.lblReadLength.Text = "Length:";
                    this.lblReadMark.Text = "(Length not more 16)";
                    this.lblReadData.Text = "Data:";
                    this.grbWrite.Text = "EPC(GEN 2) Write";
                    this.lblWriteBlock.Text = "Block:";
                    this.lblWriteAddress.Text = "Address:";
                    this.lblWriteLength.Text = "Length:";
                    this.lblWriteMark.Text = "(Length not more 16)";
                    this.lblWriteData.Text = "Data:";
                    this.grbIdentify.Text = "EPC(GEN 2) Identify";
                    this.lblCard.Text = "Card No:";
                    this.grbAppoint.Text = "Appoint Card";
                    this.lblAppointData.Text = "Appoint:";
                    this.lblAppointLen.Text = "Length:";
                    this.lblAppointLenSymbol.Text = "(Length not more 12)";
                    this.dgvShow.Columns["colID"].HeaderText = "No.";
                    this.dgvShow.Columns["colAddress"].HeaderText = "Ant";
                    this.dgvShow.Columns["colHexCard"].HeaderText = "Hex Card Number";
                    this.dgvShow.Columns["colTime"].HeaderText = "Time";
                    this.dgvShow.Columns["colCount"].HeaderText = "Count";
                    this.btnIdentify.Text = "Identify(&E)";
                    this.btnRead.Text = "Read(&A)";
                    this.btnWrite.Text = "Write(&R)";
                    this.btnClear.Text = "Clear(&C)";
                    break;
            }
        }

        #endregion

        #region 页面事件句柄

        /// <summary>
        /// Re-applies the captions whenever focus enters the control, so a language change made
        /// elsewhere shows up here on the next visit.
        /// </summary>
        private void uclWriteEPC_Enter(object sender, EventArgs e)
        {
            this.ChangeLanguage();
        }

        private void uclWriteEPC_Load(object sender, EventArgs e)
        {
            // Index 1 is the "1-EPC" item. The selected index is sent to the reader as the block
            // number unchanged, so the item order 0 to 3 in the designer must match the block
            // numbering.
            this.cmbReadBlock.SelectedIndex = 1;
            this.cmbWriteBlock.SelectedIndex = 1;
        }

        /// <summary>
        /// Keeps the write length between 1 and 16 and sizes the data mask to match. Writing a
        /// corrected value back into Text raises this handler again; on that second pass the value
        /// is in range and the mask is set. For example, "20" becomes "16", which then gives a mask
        /// of 16 "HH" groups, while "0" becomes "2", which gives "HH-HH".
        /// </summary>
        private void ltxtWriteLength_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(this.ltxtWriteLength.Text) > 0 && Convert.ToInt32(this.ltxtWriteLength.Text) <= 16)
                {
                    this.utxtWriteData.InputMask = this.GetUserTextBoxMask(Convert.ToInt32(this.ltxtWriteLength.Text));
                }
                else
                {
                    // Only values above 16 are capped at 16. Zero or a negative number is reset to
                    // 2, not to 1.
                    if (Convert.ToInt32(this.ltxtWriteLength.Text) > 16)
                    {
                        this.ltxtWriteLength.Text = "16";
                    }
                    else
                    {
                        this.ltxtWriteLength.Text = "2";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据数据长度，设置相应的掩码
        /// </summary>
        /// <param name="count"></param>
        private string GetUserTextBoxMask(int count)
        {
            // Builds a mask with one "HH" group for each byte, joined by dashes. For a count of 3
            // the loop runs twice, giving "HH-HH-HH". A count of 0 or less returns an empty mask.
            string strRtn = "";

            if (count > 0)
            {
                strRtn = "HH";

                for (int i = 0; i < count - 1; i++)
                {
                    strRtn += "-HH";
                }
            }

            return strRtn;
        }

        private void btnIdentify_Click(object sender, EventArgs e)
        {
            // The button is disabled and the card box cleared before the reader is called.
            // Application.DoEvents lets that repaint happen before the reader call, which runs on
            // the UI thread.
            this.btnIdentify.Enabled = false;
            this.utxtCard.Value = "";

            Application.DoEvents();

            // A disabled Basic button means basic mode is active. This same test selects the mode
            // in all three action handlers.
            if (!this.btnBasic.Enabled)
            {
                this.BasicIdentify();
            }
            else
            {
                this.AppointIdentify();
            }

            this.btnIdentify.Enabled = true;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            this.btnRead.Enabled = false;
            this.utxtReadData.Value = "";

            Application.DoEvents();

            // A field that does not convert to a byte fails the read instead of leaving the
            // button disabled.
            try
            {
                if (!this.btnBasic.Enabled)
                {
                    this.BasicRead();
                }
                else
                {
                    this.AppointRead();
                }
            }
            catch
            {
                OutPut.OutPutMessage("读取失败!", "Read Fail!", SOLRINIX.Device.CommRtn.FAIL);
            }

            this.btnRead.Enabled = true;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            this.btnWrite.Enabled = false;

            // A field that does not convert to a byte fails the write instead of leaving the
            // button disabled.
            try
            {
                if (!this.btnBasic.Enabled)
                {
                    this.BasicWrite();
                }
                else
                {
                    this.AppointWrite();
                }
            }
            catch
            {
                OutPut.OutPutMessage("写卡失败!", "Write Fail!", SOLRINIX.Device.CommRtn.FAIL);
            }

            this.btnWrite.Enabled = true;
        }

        /// <summary>
        /// 从输入项中获得读卡器数据
        /// </summary>
        /// <param name="sndStruct">发送的数据类</param>
        /// <returns>0：失败!	1：成功!</returns>
        private int GetReadStruct(ref ReaderComm sndStruct)
        {
            try
            {
                sndStruct.Block = Convert.ToByte(this.cmbReadBlock.SelectedIndex);
                sndStruct.Address = Convert.ToByte(this.ltxtReadAddress.Text);
                sndStruct.Length = Convert.ToByte(this.ltxtReadLength.Text);
                sndStruct.AppointLength = Convert.ToByte(this.ltxtAppointLen.Text);
                sndStruct.AppointData = ConvertData.HexStringToByteArray(this.utxtAppointData.Text.Replace("-", ""));
            }
            catch
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// 从输入项中获得读卡器数据
        /// </summary>
        /// <param name="sndStruct">发送的数据类</param>
        /// <returns>0：失败!	1：成功!</returns>
        private int GetWriteStruct(ref ReaderComm sndStruct)
        {
            try
            {
                sndStruct.Block = Convert.ToByte(this.cmbWriteBlock.SelectedIndex);
                sndStruct.Address = Convert.ToByte(this.ltxtWriteAddress.Text);
                sndStruct.Length = Convert.ToByte(this.ltxtWriteLength.Text);
                sndStruct.SndData = ConvertData.HexStringToByteArray(this.utxtWriteData.Text.Replace("-", ""));
                sndStruct.AppointLength = Convert.ToByte(this.ltxtAppointLen.Text);
                sndStruct.AppointData = ConvertData.HexStringToByteArray(this.utxtAppointData.Text.Replace("-", ""));
            }
            catch
            {
                return 0;
            }

            return 1;
        }

        #endregion

        #region 基本模式

        private void BasicIdentify()
        {
            CardNOParameters pNOParam = new CardNOParameters();
            // Asks the reader for one tag. A return value of 0 means success, and pNOParam is
            // filled through ref.
            int retn = SystemPub.PComm.GetEPCSingleCard(ref pNOParam);

            if (retn == 0)
            {
                OutPut.OutPutMessage("识别成功!", "Identify Succeed!", SOLRINIX.Device.CommRtn.SUCCEED);

                // The mask is sized from the reported byte count before the value is assigned, so
                // the box has one "HH" group for each byte of the card number.
                this.utxtCard.InputMask = this.GetUserTextBoxMask(pNOParam.Length);
                this.utxtCard.Value = pNOParam.DataString;
            }
            else
            {
                OutPut.OutPutMessage("识别失败!", "Identify Fail!", SOLRINIX.Device.CommRtn.FAIL);

                this.utxtCard.Value = "";
            }
        }

        private void BasicRead()
        {
            // Convert.ToByte throws on empty, non-numeric or out-of-range (over 255) text; the
            // click handler reports that as a failed read.
            byte blockConv = Convert.ToByte(this.cmbReadBlock.SelectedIndex);
            byte addressConv = Convert.ToByte(this.ltxtReadAddress.Text);
            byte lengthConv = Convert.ToByte(this.ltxtReadLength.Text);

            // The array starts empty and is replaced or filled by the reader call through ref. The
            // displayed text is built from it using start argument 1 and lengthConv.
            byte[] saRcvData = new byte[] { };
            int retn = SystemPub.PComm.GetEPCCard(ref saRcvData, blockConv, addressConv, lengthConv);

            if (retn == 0)
            {
                OutPut.OutPutMessage("读取成功!", "Read Succeed!", SOLRINIX.Device.CommRtn.SUCCEED);

                // The read-data mask follows the requested length, not the length field's mask. A
                // new length is therefore reflected only after a successful read.
                this.utxtReadData.InputMask = this.GetUserTextBoxMask(lengthConv);
                this.utxtReadData.Value = ConvertData.ByteArrayToHexString(saRcvData, 1, lengthConv);
            }
            else
            {
                OutPut.OutPutMessage("读取失败!", "Read Fail!", SOLRINIX.Device.CommRtn.FAIL);

                this.utxtReadData.Value = "";
            }
        }

        private void BasicWrite()
        {
            byte blockConv = Convert.ToByte(this.cmbWriteBlock.SelectedIndex);
            byte addressConv = Convert.ToByte(this.ltxtWriteAddress.Text);
            byte lengthConv = Convert.ToByte(this.ltxtWriteLength.Text);
            // The dashes added by the mask are removed before the hex text is turned into bytes,
            // so "AB-CD" is sent as the two bytes AB and CD.
            byte[] saSndData = ConvertData.HexStringToByteArray(this.utxtWriteData.Text.Replace("-", ""));

            // The write length and the data bytes are sent as separate arguments, and nothing here
            // checks that they agree. A return value of 0 is reported as success and any other
            // value as failure.
            int retn = SystemPub.PComm.SetEPCCard(blockConv, addressConv, lengthConv, saSndData);
            if (retn == 0)
            {
                OutPut.OutPutMessage("写卡成功!", "Write Succeed!", SOLRINIX.Device.CommRtn.SUCCEED);
            }
            else
            {
                OutPut.OutPutMessage("写卡失败!", "Write Fail!", SOLRINIX.Device.CommRtn.FAIL);
            }
        }

        #endregion

        #region 指定模式

        #region 指定模式方法

        private void AppointIdentify()
        {
            List<CardNOParameters> lstCardNOParam = new List<CardNOParameters>();
            // Asks for every tag in range. The list comes back through ref and, on a return of 0,
            // each tag goes through CardManage directly. This handler already runs on the UI
            // thread, so no BeginInvoke is needed here.
            int retn = SystemPub.PComm.GetEPCMultCard(ref lstCardNOParam);

            if (retn == 0)
            {
                foreach (CardNOParameters pNOParam in lstCardNOParam)
                {
                    this.CardManage(pNOParam);

                    // One message is written for each card. Count is padded to two digits, so 5
                    // prints as "05". If the reader returns 0 with an empty list, nothing is
                    // printed at all.
                    OutPut.OutPutMessage("识别成功!  [单次读卡数 - " + pNOParam.Count.ToString("00") + "]",
                                         "Identify Succeed!  [Count - " + pNOParam.Count.ToString("00") + "]",
                                         SOLRINIX.Device.CommRtn.SUCCEED);
                }
            }
            else
            {
                OutPut.OutPutMessage("识别失败!", "Identify Fail!", SOLRINIX.Device.CommRtn.FAIL);
            }
        }

        private void AppointRead()
        {
            byte blockConv = Convert.ToByte(this.cmbReadBlock.SelectedIndex);
            byte addressConv = Convert.ToByte(this.ltxtReadAddress.Text);
            byte lengthConv = Convert.ToByte(this.ltxtReadLength.Text);
            byte appointLenConv = Convert.ToByte(this.ltxtAppointLen.Text);
            // The appoint number comes from the text box as it stands. It is usually filled by
            // clicking a grid row, and is sent together with the separate appoint length value.
            byte[] baAppointDataConv = ConvertData.HexStringToByteArray(this.utxtAppointData.Text.Replace("-", ""));
            // Unlike the basic read, the receive buffer here is allocated before the call. The
            // text shown is built from it with the same start argument 1 and lengthConv.
            byte[] saRcvData = new byte[112];
            int retn = SystemPub.PComm.GetEPCAppointCard(ref saRcvData, blockConv, addressConv, lengthConv, appointLenConv, baAppointDataConv);

            if (retn == 0)
            {
                this.utxtReadData.InputMask = this.GetUserTextBoxMask(lengthConv);
                this.utxtReadData.Value = ConvertData.ByteArrayToHexString(saRcvData, 1, lengthConv);

                OutPut.OutPutMessage("读取成功!", "Read Succeed!", SOLRINIX.Device.CommRtn.SUCCEED);
            }
            else
            {
                this.utxtReadData.Value = "";

                OutPut.OutPutMessage("读取失败!", "Read Fail!", SOLRINIX.Device.CommRtn.FAIL);
            }
        }

        private void AppointWrite()
        {
            byte blockConv = Convert.ToByte(this.cmbWriteBlock.SelectedIndex);
            byte addressConv = Convert.ToByte(this.ltxtWriteAddress.Text);
            byte lengthConv = Convert.ToByte(this.ltxtWriteLength.Text);
            byte[] baWriteDataConv = ConvertData.HexStringToByteArray(this.utxtWriteData.Text.Replace("-", ""));
            byte appointLenConv = Convert.ToByte(this.ltxtAppointLen.Text);
            byte[] baAppointDataConv = ConvertData.HexStringToByteArray(this.utxtAppointData.Text.Replace("-", ""));

            // The same write as in basic mode, with the chosen card's length and number added so
            // that the reader addresses that card.
            int retn = SystemPub.PComm.SetEPCAppointCard(blockConv, addressConv, lengthConv, baWriteDataConv, appointLenConv, baAppointDataConv);
            if (retn == 0)
            {
                OutPut.OutPutMessage("写卡成功!", "Write Succeed!", SOLRINIX.Device.CommRtn.SUCCEED);
            }
            else
            {
                OutPut.OutPutMessage("写卡失败!", "Write Fail!", SOLRINIX.Device.CommRtn.FAIL);
            }
        }

        #endregion

        #region 接收数据处理

        private delegate void CardManageDelegate(CardNOParameters cardInfo);

        /// <summary>
        /// 接收卡号事件
        /// </summary>
        private void PComm_CardReceived(object sender, CardNOReceivedEventArgs e)
        {
            // CardReceived may be raised off the UI thread. BeginInvoke queues CardManage onto
            // this control's thread, where grid changes are allowed, and returns without waiting
            // for it to run.
            CardManageDelegate sd = new CardManageDelegate(this.CardManage);
            this.BeginInvoke(sd, e.Card);
        }

        private void CardManage(CardNOParameters cardInfo)
        {
            bool bFind;

            // With an empty grid the first card simply becomes row "1", with a count of "1".
            if (this.dgvShow.Rows.Count == 0)
            {
                this.dgvShow.Rows.Add((this.dgvShow.Rows.Count + 1).ToString(),
                                      cardInfo.Antenna,
                                      cardInfo.DataString,
                                      DateTime.Now.ToLongTimeString(),
                                      "1");
            }
            else
            {
                bFind = false;
                for (int i = 0; i < this.dgvShow.Rows.Count; i++)
                {
                    // Rows are matched by exact card-number text. A card that has already been
                    // seen updates its row, and a new card adds a row.
                    if (cardInfo.DataString == this.dgvShow["colHexCard", i].Value.ToString())
                    {
                        // The count is stored as text and parsed back each time. A second sighting
                        // turns "1" into "2", and the antenna and time columns are overwritten
                        // with the latest read.
                        int iCount = Convert.ToInt32(this.dgvShow["colCount", i].Value);

                        this.dgvShow["colAddress", i].Value = cardInfo.Antenna;
                        this.dgvShow["colCount", i].Value = (iCount + 1).ToString();
                        this.dgvShow["colTime", i].Value = DateTime.Now.ToLongTimeString();
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    // The new row is numbered one past the current row count. With 3 rows the new
                    // card gets "4". The numbers are never recomputed, so they are positions at
                    // the time the row was added.
                    this.dgvShow.Rows.Add((this.dgvShow.Rows.Count + 1).ToString(),
                                          cardInfo.Antenna,
                                          cardInfo.DataString,
                                          DateTime.Now.ToLongTimeString(),
                                          "1");
                }
            }
        }

        #endregion

        /// <summary>
        /// 清除显示的卡号记录
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing the rows also resets numbering and counts, because both are derived from
            // what is in the grid.
            this.dgvShow.Rows.Clear();
        }

        /// <summary>
        /// Clamps the appoint length to between 1 and 12. The corrected text raises this handler
        /// again, and the second pass leaves the value alone. Non-numeric text throws and is
        /// ignored. The appoint-data mask is not resized here.
        /// </summary>
        private void ltxtAppointLen_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(this.ltxtAppointLen.Text) < 1)
                {
                    this.ltxtAppointLen.Text = "1";
                }
                else if (Convert.ToInt32(this.ltxtAppointLen.Text) > 12)
                {
                    this.ltxtAppointLen.Text = "12";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 指定卡
        /// </summary>
        private void dgvShow_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicking a header gives a RowIndex of -1, and an empty cell has a null value.
                // Both make the lines below throw, which lands in the catch branch.
                int index = e.RowIndex;
                this.dgvShow.Rows[index].Selected = true;
                // The mask gets one group for each two characters of the stored card text. A cell
                // holding 24 hex digits, for example, gives 12 "HH" groups.
                this.utxtAppointData.InputMask = this.GetUserTextBoxMask(this.dgvShow.Rows[index].Cells["colHexCard"].Value.ToString().Length / 2);
                this.utxtAppointData.Value = this.dgvShow.Rows[index].Cells["colHexCard"].Value.ToString();

                OutPut.OutPutMessage("选中卡: " + this.utxtAppointData.Text,
                                     "Select Card: " + this.utxtAppointData.Text,
                                     SOLRINIX.Device.CommRtn.SUCCEED);
            }
            catch
            {
                // A failed selection empties the appoint number, so a following appoint read or
                // write does not silently reuse the previous card.
                this.utxtAppointData.Value = "";

                OutPut.OutPutMessage("无选中卡!! ",
                                     "NO Select Card!! ",
                                     SOLRINIX.Device.CommRtn.FAIL);
            }
        }

        private void btnBasic_Click(object sender, EventArgs e)
        {
            // Disabling btnBasic is what switches the action buttons to basic mode. The appoint
            // area and the Clear button are hidden, and the single-card box is shown.
            this.btnBasic.Enabled = false;
            this.btnAppoint.Enabled = true;

            this.grbAppoint.Visible = false;
            this.grbIdentify.Visible = true;

            this.btnClear.Visible = false;
        }

        private void btnAppoint_Click(object sender, EventArgs e)
        {
            // Enabling btnBasic switches the action buttons to appoint mode. The grid area and the
            // Clear button replace the single-card box.
            this.btnAppoint.Enabled = false;
            this.btnBasic.Enabled = true;

            this.grbIdentify.Visible = false;
            this.grbAppoint.Visible = true;

            this.btnClear.Visible = true;
        }
        #region 高级操作区

        private void txtAppointPwd_TextChanged(object sender, EventArgs e)
        {
            // Checked on every keystroke. Once the text matches, the password panel is hidden and
            // the Appoint button revealed, and nothing in this handler reverses that.
            if (this.txtAppointPwd.Text == "<APPOINT_PASSWORD>")
            {
                this.pnlAppointPwd.Visible = false;
                this.btnAppoint.Visible = true;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Clamps the read length to between 1 and 16 in the same way as the appoint length. Unlike
        /// the write length, it does not resize a mask; the read-data mask is set only after a
        /// successful read.
        /// </summary>
        private void ltxtReadLength_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(this.ltxtReadLength.Text) < 1)
                {
                    this.ltxtReadLength.Text = "1";
                }
                else if (Convert.ToInt32(this.ltxtReadLength.Text) > 16)
                {
                    this.ltxtReadLength.Text = "16";
                }
            }
            catch
            {
            }
        }
    }
}
