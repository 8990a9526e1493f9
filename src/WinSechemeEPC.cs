using System;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Edits the UHF scheme flags of MR17 in row 1: 18 bits, most significant bit first, in the
    /// three slots from TabIndex (150 the filter, 155 the decode scheme, where one scheme is
    /// chosen at most).
    /// </summary>
    public partial class WinSechemeEPC : Form
    {
        private short SetIndexTab;

        public WinSechemeEPC(short TabIndex)
        {
            InitializeComponent();

            string tmpDataStr = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            this.Icon = new System.Drawing.Icon(tmpDataStr);

            btn_Default.Text = MyFunction.LanguageCollectStr[18];
            btn_OK.Text = MyFunction.LanguageCollectStr[19];

            tmpDataStr = MyFunction.ProgramPlace + "/Picture/Enable_S.bmp";
            btn_OK.Image = new Bitmap(tmpDataStr, true);

            SetIndexTab = TabIndex;
            CB_All.Text = MyFunction.LanguageCollectStr[365];
            CB_All.Visible = (SetIndexTab != 155);
            for (short i = 0; i < 18; i++)
                clb_Scheme.Items.Add(MyFunction.LanguageCollectStr[366 + i]);
        }

        private void ShowSchemes(byte Row)
        {
            for (int i = 0; i < 18; i++)
                clb_Scheme.SetItemChecked(i, (MyFunction.SetTabParameter[Row, SetIndexTab + i / 8] & (0x80 >> (i % 8))) != 0);
            CB_All.Checked = (clb_Scheme.CheckedItems.Count == 18);
        }

        private void WinSechemeEPC_Load(object sender, EventArgs e)
        {
            ShowSchemes(1);
        }

        private void clb_Scheme_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The decode scheme is a single choice.
            if (SetIndexTab == 155 && e.NewValue == CheckState.Checked)
                for (int i = 0; i < 18; i++)
                    if (i != e.Index) clb_Scheme.SetItemChecked(i, false);
        }

        private void CB_All_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 18; i++)
                clb_Scheme.SetItemChecked(i, CB_All.Checked);
        }

        private void btn_Default_Click(object sender, EventArgs e)
        {
            // Only the boxes change here; nothing is stored until OK is clicked.
            ShowSchemes(0);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            byte[] Flags = new byte[3];
            for (int i = 0; i < 18; i++)
                if (clb_Scheme.GetItemChecked(i)) Flags[i / 8] |= (byte)(0x80 >> (i % 8));
            for (int i = 0; i < 3; i++)
                MyFunction.SetTabParameter[1, SetIndexTab + i] = Flags[i];

            // Notify the form is run type or close type
            MyFunction.bRunType = 1;
            this.Close();
        }
    }
}
