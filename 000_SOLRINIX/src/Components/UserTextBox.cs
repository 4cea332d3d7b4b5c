using System.Media;
using System.Text;
using System.Windows.Forms;

namespace SOLRINIX.Components
{
    /// <summary>
    /// 掩码文本框: InputMask 中 'H' 为十六进制位, '0' 为十进制位, 其它字符原样显示
    /// </summary>
    public class UserTextBox : TextBox
    {
        /// <summary>
        /// 接受的按键类型
        /// </summary>
        public enum InputMaskType
        {
            /// <summary>任意字符</summary>
            None,
            /// <summary>十进制数字</summary>
            Numeric,
            /// <summary>十六进制数字</summary>
            Hexadecimal,
        }

        private string _inputMask = "";

        /// <summary>
        /// 接受的按键类型
        /// </summary>
        public InputMaskType StdInputMask { get; set; }

        /// <summary>
        /// 未输入位置的填充字符
        /// </summary>
        public char InputChar { get; set; } = '0';

        /// <summary>
        /// 拒绝按键时是否提示声音
        /// </summary>
        public bool ErrorInvalid { get; set; }

        /// <summary>
        /// 掩码, 如 "HH-HH"; 设置时按掩码重排当前值
        /// </summary>
        public string InputMask
        {
            get { return _inputMask; }
            set
            {
                string current = Value;
                _inputMask = value ?? "";
                Value = current;
            }
        }

        /// <summary>
        /// 不含掩码文字的值; 设置时依次填入掩码位置, 如 "A1B2" 显示为 "A1-B2"
        /// </summary>
        public string Value
        {
            get
            {
                if (_inputMask.Length == 0) return Text;
                StringBuilder value = new StringBuilder();
                for (int i = 0; i < _inputMask.Length && i < Text.Length; i++)
                {
                    if (IsPlaceholder(_inputMask[i])) value.Append(Text[i]);
                }
                return value.ToString();
            }
            set
            {
                value = value ?? "";
                if (_inputMask.Length == 0)
                {
                    Text = value;
                    return;
                }
                StringBuilder text = new StringBuilder();
                int next = 0;
                foreach (char mask in _inputMask)
                {
                    if (!IsPlaceholder(mask)) text.Append(mask);
                    else text.Append(next < value.Length ? value[next++] : InputChar);
                }
                Text = text.ToString();
            }
        }

        private static bool IsPlaceholder(char mask)
        {
            return mask == 'H' || mask == '0';
        }

        private bool Accepts(char key, char mask)
        {
            bool hex = char.IsDigit(key) || "ABCDEFabcdef".IndexOf(key) >= 0;
            if (StdInputMask == InputMaskType.Numeric && !char.IsDigit(key)) return false;
            if (StdInputMask == InputMaskType.Hexadecimal && !hex) return false;
            return mask == 'H' ? hex : mask != '0' || char.IsDigit(key);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                int position = SelectionStart;
                string literals = "";
                // The literals at the caret go in ahead of the typed character.
                while (position < _inputMask.Length && !IsPlaceholder(_inputMask[position])) literals += _inputMask[position++];
                bool full = _inputMask.Length > 0 && position >= _inputMask.Length;
                if (full || !Accepts(e.KeyChar, position < _inputMask.Length ? _inputMask[position] : ' '))
                {
                    e.Handled = true;
                    if (ErrorInvalid) SystemSounds.Beep.Play();
                }
                else
                {
                    e.KeyChar = char.ToUpper(e.KeyChar);
                    if (literals.Length > 0) SelectedText = literals;
                }
            }
            base.OnKeyPress(e);
        }
    }
}
