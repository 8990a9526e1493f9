using System;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Edits the UHF starting pointer and data length of MR21 in row 1: two 16-bit values kept
    /// big-endian in slots 1006-1007 and 1008-1009.
    /// </summary>
    public partial class WinStartingPointerLen : Form
    {
        public WinStartingPointerLen()
        {
            InitializeComponent();

            string tmpDataStr = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            this.Icon = new System.Drawing.Icon(tmpDataStr);

            btn_Default.Text = MyFunction.LanguageCollectStr[18];
            btn_OK.Text = MyFunction.LanguageCollectStr[19];

            tmpDataStr = MyFunction.ProgramPlace + "/Picture/Enable_S.bmp";
            btn_OK.Image = new Bitmap(tmpDataStr, true);

            lab_Pointer.Text = MyFunction.LanguageCollectStr[402];
            lab_Length.Text = MyFunction.LanguageCollectStr[403];
        }

        private void ShowValues(byte Row)
        {
            OrdersHandle MyOrder = new OrdersHandle();
            MyOrder.SendTabIndex = Row;
            txt_Pointer.Text = MyOrder.Swap_Len(1006);
            txt_Length.Text = MyOrder.Swap_Len(1008);
        }

        private void WinStartingPointerLen_Load(object sender, EventArgs e)
        {
            ShowValues(1);
        }

        private void btn_Default_Click(object sender, EventArgs e)
        {
            // Only the boxes change here; nothing is stored until OK is clicked.
            ShowValues(0);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The command takes each value as one to four decimal digits.
            foreach (string Value in new string[] { txt_Pointer.Text, txt_Length.Text })
            {
                if (Value.Length < 1 || Value.Length > 4 || !MyFunction.CheckHexadecimal(Value, false))
                {
                    MessageBox.Show(MyFunction.LanguageCollectStr[340], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            int Pointer = int.Parse(txt_Pointer.Text);
            int Length = int.Parse(txt_Length.Text);
            MyFunction.SetTabParameter[1, 1006] = (byte)(Pointer >> 8);
            MyFunction.SetTabParameter[1, 1007] = (byte)Pointer;
            MyFunction.SetTabParameter[1, 1008] = (byte)(Length >> 8);
            MyFunction.SetTabParameter[1, 1009] = (byte)Length;

            // Notify the form is run type or close type
            MyFunction.bRunType = 1;
            this.Close();
        }
    }
}
