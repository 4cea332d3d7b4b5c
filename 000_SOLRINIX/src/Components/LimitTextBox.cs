using System;
using System.Windows.Forms;

namespace SOLRINIX.Components
{
    /// <summary>
    /// 限制输入字符的文本框: 只接受 LimitText 中的字符
    /// </summary>
    public class LimitTextBox : TextBox
    {
        /// <summary>
        /// 允许输入的字符
        /// </summary>
        public string LimitText { get; set; } = "";

        /// <summary>
        /// 文本的整数值, 非数字时为0
        /// </summary>
        public int IntText
        {
            get
            {
                int value;
                return int.TryParse(Text, out value) ? value : 0;
            }
            set { Text = value.ToString(); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control keys such as Backspace still edit the text.
            if (!char.IsControl(e.KeyChar) && LimitText.IndexOf(e.KeyChar) < 0) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
