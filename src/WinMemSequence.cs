using System;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Edits the order of the items kept in the reader memory (MM03) in row 1: the count in slot
    /// 54 and up to three entries from slot 55, each 1 (date), 2 (time) or 3 (tag data).
    /// </summary>
    public partial class WinMemSequence : Form
    {
        private ComboBox[] ItemBox;

        public WinMemSequence()
        {
            InitializeComponent();

            string tmpDataStr = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            this.Icon = new System.Drawing.Icon(tmpDataStr);

            btn_Default.Text = MyFunction.LanguageCollectStr[18];
            btn_OK.Text = MyFunction.LanguageCollectStr[19];

            tmpDataStr = MyFunction.ProgramPlace + "/Picture/Enable_S.bmp";
            btn_OK.Image = new Bitmap(tmpDataStr, true);

            // Each box lists "NULL" and the three items with the labels the tree shows, so the
            // selected index is the stored value.
            ItemBox = new ComboBox[] { cmb_Item1, cmb_Item2, cmb_Item3 };
            OrdersHandle MyOrder = new OrdersHandle();
            foreach (ComboBox Box in ItemBox)
                for (byte i = 0; i < 4; i++)
                    Box.Items.Add(MyOrder.S_MemoryF_OutMode(i, true));
        }

        private void ShowItems(byte Row)
        {
            for (int i = 0; i < 3; i++)
            {
                byte Value = MyFunction.SetTabParameter[Row, 55 + i];
                ItemBox[i].SelectedIndex = (i < MyFunction.SetTabParameter[Row, 54] && Value < 4) ? Value : 0;
            }
        }

        private void WinMemSequence_Load(object sender, EventArgs e)
        {
            ShowItems(1);
        }

        private void btn_Default_Click(object sender, EventArgs e)
        {
            // Only the boxes change here; nothing is stored until OK is clicked.
            ShowItems(0);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The chosen items are kept in order, the "NULL" boxes left out. With none chosen the
            // command has nothing to send.
            byte Count = 0;
            byte[] Items = new byte[3];
            foreach (ComboBox Box in ItemBox)
                if (Box.SelectedIndex > 0) Items[Count++] = (byte)Box.SelectedIndex;
            if (Count == 0)
            {
                MessageBox.Show(MyFunction.LanguageCollectStr[340], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MyFunction.SetTabParameter[1, 54] = Count;
            for (int i = 0; i < 3; i++)
                MyFunction.SetTabParameter[1, 55 + i] = Items[i];

            // Notify the form is run type or close type
            MyFunction.bRunType = 1;
            this.Close();
        }
    }
}
