using System;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Edits block flags in row 1. A block-output node (MR11: 238, 468, 1260, …) has one flag,
    /// its own slot. A block-list node (240, 470, 1261, …) has one flag per block, in the slots
    /// My_TreeNode.AddObj_TreeNodeBlock reads for its label. Each row shows its flag as the
    /// Disable/Enable image; the radio buttons set the flag of the selected rows.
    /// </summary>
    public partial class WinScopeBlock
    {
        private void WinScopeBlock_Load(object sender, EventArgs e)
        {
            My_ViewCreate ObjMy = new My_ViewCreate();
            ObjMy.Create_ImageObj(imageList1, "Disable.PNG");
            ObjMy.Create_ImageObj(imageList1, "Enable.PNG");
            listView1.SmallImageList = imageList1;
            RB_Disable.Text = MyFunction.LanguageCollectStr[207];
            RB_Enable.Text = MyFunction.LanguageCollectStr[208];

            short Tab = MyFunction.TreeItemTagArray.TabIndex;
            if (new OrdersHandle().IsTagBlockOn(Tab))
            {
                vch_ScopeBlock.Text = MyFunction.LanguageCollectStr[160];
                AddBlock(MyFunction.TreeItemName, Tab);
            }
            else
            {
                vch_ScopeBlock.Text = MyFunction.LanguageCollectStr[161];
                // As AddObj_TreeNodeBlock reads a list node: 16 flags from the slot after it (40
                // for list 470, 28 for 1311), lists 240 and 470 one flag every 13 slots.
                int Count = (Tab == 470) ? 40 : (Tab == 1311) ? 28 : 16, Step = (Tab == 240 || Tab == 470) ? 13 : 1;
                for (int c = 0; c < Count; c++)
                    AddBlock(MyFunction.LanguageCollectStr[154] + " " + Convert.ToString(c, 16).PadLeft(2, '0').ToUpper(), Tab + c * Step + 1);
            }
            ShowFlags(1);
            listView1.Items[0].Selected = true;
        }

        private void AddBlock(string Name, int Tab)
        {
            ListViewItem item = new ListViewItem(Name);
            item.Tag = Tab;
            listView1.Items.Add(item);
        }

        /// <summary>
        /// Image 1 (Enable) for a flag of 1 in the row, else image 0 (Disable).
        /// </summary>
        private void ShowFlags(byte Row)
        {
            foreach (ListViewItem item in listView1.Items)
                item.ImageIndex = (MyFunction.SetTabParameter[Row, (int)item.Tag] == 1) ? 1 : 0;
            listView1_SelectedIndexChanged(listView1, EventArgs.Empty);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1) return;
            lab_Name.Text = listView1.SelectedItems[0].Text;
            RB_Enable.Checked = (listView1.SelectedItems[0].ImageIndex == 1);
            RB_Disable.Checked = !RB_Enable.Checked;
        }

        private void RB_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.SelectedItems)
                item.ImageIndex = RB_Enable.Checked ? 1 : 0;
        }

        private void btn_Default_Click(object sender, EventArgs e)
        {
            // Only the rows change here; nothing is stored until OK is clicked.
            ShowFlags(0);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Only a changed row is stored: a list's rows can reach the next setting's slots
            // (1361's reach 1370-1377), whose values are not flags.
            foreach (ListViewItem item in listView1.Items)
                if (item.ImageIndex != ((MyFunction.SetTabParameter[1, (int)item.Tag] == 1) ? 1 : 0))
                    MyFunction.SetTabParameter[1, (int)item.Tag] = (byte)item.ImageIndex;

            // Notify the form is run type or close type
            MyFunction.bRunType = 1;
            this.Close();
        }
    }
}
