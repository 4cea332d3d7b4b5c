/*
 * Exercises the Components input controls and the BaseRegexValidate address checks without a
 * reader. Type replays each character through the box's key-press handling and inserts it only if
 * left unhandled, so the resulting Text shows which keys were refused.
 */
using System.Windows.Forms;
using SOLRINIX.Bases;
using SOLRINIX.Components;
using Xunit;

namespace SOLRINIX.Tests.Passive
{
    public class ComponentsTests
    {
        // A key as a TextBox takes it: the box sees it first, and an unhandled key is inserted.
        static void Type(TextBox box, string keys)
        {
            foreach (char key in keys)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                Ui.Call(box, "OnKeyPress", e);
                // Inserting through SelectedText puts the character at the caret, as typing would.
                if (!e.Handled) box.SelectedText = e.KeyChar.ToString();
            }
        }

        [Fact]
        public void UserTextBoxLaysValuesIntoItsMask()
        {
            UserTextBox box = new UserTextBox { InputChar = '0', InputMask = "HH-HH-HH" };
            // Setting the mask fills every input position with InputChar.
            Assert.Equal("00-00-00", box.Text);
            // The value fills the mask positions in order and the rest keep InputChar; Value reads
            // back without the hyphens.
            box.Value = "A1B2";
            Assert.Equal("A1-B2-00", box.Text);
            Assert.Equal("A1B200", box.Value);
            // Shortening the mask keeps the leading positions.
            box.InputMask = "HH-HH";
            Assert.Equal("A1-B2", box.Text);
            box.InputMask = "";
            box.Value = "free";
            Assert.Equal("free", box.Text);
        }

        [Fact]
        public void UserTextBoxTakesOnlyTheKeysItsMaskAllows()
        {
            UserTextBox hex = new UserTextBox { StdInputMask = UserTextBox.InputMaskType.Hexadecimal, InputMask = "HH-HH" };
            hex.Text = "";
            // 'a' and 'b' become upper case and 'g' is refused; once both pairs are full, "c3"
            // finds no room.
            Type(hex, "a1gb2c3");
            Assert.Equal("A1-B2", hex.Text);

            UserTextBox numeric = new UserTextBox { StdInputMask = UserTextBox.InputMaskType.Numeric, InputMask = "00000" };
            numeric.Text = "";
            Type(numeric, "4a2F");
            Assert.Equal("42", numeric.Text);
        }

        [Fact]
        public void LimitTextBoxTakesOnlyItsCharacters()
        {
            LimitTextBox box = new LimitTextBox { LimitText = "1234567890" };
            Type(box, "4x9");
            Assert.Equal("49", box.Text);
            // An empty box gives an IntText of 0.
            Assert.Equal(49, box.IntText);
            box.Text = "";
            Assert.Equal(0, box.IntText);
        }

        [Fact]
        public void RegexValidateChecksAddresses()
        {
            Assert.True(BaseRegexValidate.IsIPv4("127.0.0.1"));
            Assert.True(BaseRegexValidate.IsIPv4("255.255.255.0"));
            // An octet over 255 fails, as does any number of parts other than four.
            Assert.False(BaseRegexValidate.IsIPv4("256.1.1.1"));
            Assert.False(BaseRegexValidate.IsIPv4("1.2.3"));
            Assert.False(BaseRegexValidate.IsIPv4("1.2.3.4.5"));
            Assert.True(BaseRegexValidate.IsMac("5E-45-A2-6C-30-1E"));
            Assert.False(BaseRegexValidate.IsMac("5E-45-A2-6C-30"));
            // A MAC must be six hyphen-separated hex pairs, so colons are refused.
            Assert.False(BaseRegexValidate.IsMac("5E:45:A2:6C:30:1E"));
        }
    }
}
