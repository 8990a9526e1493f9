using System;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Edits a text setting in row 1. The layouts: a tag name (flag at TabIndex, length at +1,
    /// text from +2); a text with its length one slot below (Bluetooth name 11, PIN 2, pairing
    /// key 90 whose bytes are typed as hex); the access password 211 (4 bytes typed as 8 hex
    /// digits); a text with no length slot, of fixed length (separator 52) or of 0 to 12 hex
    /// digits (link address 1850).
    /// InputStructure[2] is the most characters, [3] the kind (1 digits, 2 text, 3 hex) and
    /// [4]..[5] the character range.
    /// </summary>
    public partial class WinText : Form
    {
        private short TextTab;
        private short LenTab = -1;
        private byte MaxLen;
        private bool IsName, IsBytes, IsFixed;
        private byte[] Limit;

        public WinText()
        {
            InitializeComponent();

            string tmpDataStr = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            this.Icon = new System.Drawing.Icon(tmpDataStr);

            btn_Default.Text = MyFunction.LanguageCollectStr[18];
            btn_OK.Text = MyFunction.LanguageCollectStr[19];

            tmpDataStr = MyFunction.ProgramPlace + "/Picture/Enable_S.bmp";
            btn_OK.Image = new Bitmap(tmpDataStr, true);

            txt_Text.Font = Properties.Settings.Default.Sys_MyFont;
        }

        private void WinText_Load(object sender, EventArgs e)
        {
            short Tab = MyFunction.TreeItemTagArray.TabIndex;
            Limit = MyFunction.TreeItemTagArray.InputStructure;
            MaxLen = Limit[2];
            TextTab = Tab;
            // Only the tag names take 10 characters.
            if (MaxLen == 10)
            {
                IsName = true;
                LenTab = (short)(Tab + 1);
                TextTab = (short)(Tab + 2);
            }
            else if (Tab == 211)
            {
                // [2] counts bytes here and [4]..[5] the value of each hex digit.
                IsBytes = true;
                IsFixed = true;
                MaxLen = (byte)(Limit[2] * 2);
                txt_Text.PasswordChar = '*';
            }
            else if (Tab == 52 || Tab == 1850)
                IsFixed = true;
            else
            {
                LenTab = (short)(Tab - 1);
                IsBytes = (Tab == 90);
            }
            txt_Text.MaxLength = MaxLen;
            txt_Text.Text = ShowText(1);
        }

        /// <summary>
        /// The value of a row as it is typed: hex pairs for bytes, else the characters.
        /// </summary>
        private string ShowText(byte Row)
        {
            if (IsName && MyFunction.SetTabParameter[Row, TextTab - 2] != 1) return "";
            byte Len = (LenTab < 0) ? MaxLen : MyFunction.SetTabParameter[Row, LenTab];
            if (IsBytes)
                return MyFunction.SwapHexadecimalShow(Row, TextTab, (byte)(LenTab < 0 ? MaxLen / 2 : Len));
            return MyFunction.SwapParameterShow(Row, TextTab, Len).TrimEnd('\0');
        }

        /// <summary>
        /// The checks of the command's reply: the length (exact for the fixed texts but the link
        /// address, at least one character unless the command allows an empty value), hex digits
        /// in pairs for bytes, otherwise every character inside the node's range.
        /// </summary>
        private bool CheckText(string Text)
        {
            if (Text.Length > MaxLen) return false;
            if (IsFixed ? Text.Length != MaxLen && TextTab != 1850 : (Text.Length == 0 && !IsName && !IsBytes)) return false;
            if (Limit[3] == 3)
                return MyFunction.CheckHexadecimal(Text, true) && (!IsBytes || Text.Length % 2 == 0);
            foreach (char c in Text)
                if (c < Limit[4] || c > Limit[5]) return false;
            return true;
        }

        private void txt_Text_TextChanged(object sender, EventArgs e)
        {
            lab_Length.Text = MyFunction.LanguageCollectStr[469] + " : " + txt_Text.Text.Length + " / " + MaxLen;
        }

        private void btn_Default_Click(object sender, EventArgs e)
        {
            // Only the box changes here; nothing is stored until OK is clicked.
            txt_Text.Text = ShowText(0);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string Text = txt_Text.Text;
            if (Limit[3] == 3) Text = Text.ToUpper();
            if (!CheckText(Text))
            {
                MessageBox.Show(MyFunction.LanguageCollectStr[340], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            byte Len = (byte)(IsBytes ? Text.Length / 2 : Text.Length);
            int Size = IsBytes ? MaxLen / 2 : MaxLen;
            // Unused slots are set to 0, as the command's read does.
            for (int i = 0; i < Size; i++)
            {
                byte Value = 0;
                if (i < Len) Value = IsBytes ? Convert.ToByte(Text.Substring(i * 2, 2), 16) : (byte)Text[i];
                MyFunction.SetTabParameter[1, TextTab + i] = Value;
            }
            if (LenTab >= 0) MyFunction.SetTabParameter[1, LenTab] = Len;
            // An empty tag name turns the name off.
            if (IsName) MyFunction.SetTabParameter[1, TextTab - 2] = (byte)(Len > 0 ? 1 : 0);

            // Notify the form is run type or close type
            MyFunction.bRunType = 1;
            this.Close();
        }
    }
}
