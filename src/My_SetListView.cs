/*
 * Shows configuration orders as rows in a WinForms ListView, one row per order type.
 * Create_ListNode first asks ShowTitleSet for a display title, then either updates the row whose
 * Tag has the same order prefix or appends a new row. ShowTitleSet picks a localized label from
 * the first four characters of the order string and adds setting text from
 * OrdersHandle.ShowSetTabStr or flags from MyFunction.SetTabParameter. New rows add the order's
 * length to the shared counter MyFunction.WriteTotalTag, and rows are refused once that counter
 * passes 3350.
 */
using System.Windows.Forms;

namespace RFID_Utility
{
    public class My_SetListView
    {
        /// <summary>
        /// Returns the row title for an order string. S_Order must have at least four characters,
        /// or Substring throws ArgumentOutOfRangeException. An unrecognized prefix returns S_Order
        /// unchanged.
        /// </summary>
        private string ShowTitleSet(string S_Order, byte Rtype)
        {
            OrdersHandle OrderHandler = new OrdersHandle();
            // Rtype is handed to the handler before any of the ShowSetTabStr calls below, and the
            // same Rtype is the row index for the SetTabParameter flag lookups.
            OrderHandler.SendTabIndex = Rtype;
            string ShowTitle = S_Order;
            // Each branch compares the same four-character prefix, so at most one branch runs.
            // Most branches build "label: value", and MDEF, MLNK, MM02 and MM03 use only a label.
            if (S_Order.Substring(0, 4) == "MDEF")
            {
                ShowTitle = MyFunction.LanguageCollectStr[18];
            }
            else if (S_Order.Substring(0, 4) == "MR01")
            {
                ShowTitle = MyFunction.LanguageCollectStr[129] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(100, 0);
            }
            else if (S_Order.Substring(0, 4) == "MR02")
            {
                ShowTitle = MyFunction.LanguageCollectStr[130] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(101, 0);
            }
            else if (S_Order.Substring(0, 4) == "MR03")
            {
                ShowTitle = MyFunction.LanguageCollectStr[131] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(103, 0);
            }
            else if (S_Order.Substring(0, 4) == "MR04")
            {
                ShowTitle = MyFunction.LanguageCollectStr[132] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(104, 0);
            }
            else if (S_Order.Substring(0, 4) == "MR05")
            {
                ShowTitle = MyFunction.LanguageCollectStr[136] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(110, 0);
            }
            else if (S_Order.Substring(0, 4) == "MR06")
            {
                // Each flag equal to 1 appends its label. The first four labels get a trailing
                // comma and the last does not. For example, if flags 130 and 134 are set, the
                // result is label 141, ": ", label 142, ",", then label 146. If only flag 130 is
                // set, the title ends with a comma.
                ShowTitle = MyFunction.LanguageCollectStr[141] + ": ";
                if (MyFunction.SetTabParameter[Rtype, 130] == 1)
                    ShowTitle = ShowTitle + MyFunction.LanguageCollectStr[142] + ",";
                if (MyFunction.SetTabParameter[Rtype, 132] == 1)
                    ShowTitle = ShowTitle + MyFunction.LanguageCollectStr[144] + ",";
                if (MyFunction.SetTabParameter[Rtype, 140] == 1)
                    ShowTitle = ShowTitle + MyFunction.LanguageCollectStr[148] + ",";
                if (MyFunction.SetTabParameter[Rtype, 142] == 1)
                    ShowTitle = ShowTitle + MyFunction.LanguageCollectStr[150] + ",";
                if (MyFunction.SetTabParameter[Rtype, 134] == 1)
                    ShowTitle += MyFunction.LanguageCollectStr[146];
            }
            else if (S_Order.Substring(0, 4) == "MR07")
            {
                // Uses the same label as MR06 but checks only flag 161. If that flag is not 1, the
                // title is just the label and ": ".
                ShowTitle = MyFunction.LanguageCollectStr[141] + ": ";
                if (MyFunction.SetTabParameter[Rtype, 161] == 1)
                    ShowTitle = ShowTitle + MyFunction.LanguageCollectStr[152] + ",";
            }
            else if (S_Order.Substring(0, 4) == "MR08")
            {
                ShowTitle = MyFunction.LanguageCollectStr[156] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(170, 0);
            }
            else if (S_Order.Substring(0, 4) == "MR09")
            {
                ShowTitle = MyFunction.LanguageCollectStr[157] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(190, 0);
            }
            else if (S_Order.Substring(0, 4) == "MR10")
            {
                // The sixth character (index 5) picks the sub-setting, so an MR10 order needs at
                // least six characters. After '9' the cases continue with ':' through '@', the
                // next seven ASCII codes, which gives 17 choices. Any other character leaves only
                // the label and ": ".
                ShowTitle = MyFunction.LanguageCollectStr[159] + ": ";
                if (S_Order.Substring(5, 1) == "0")
                    ShowTitle += OrderHandler.ShowSetTabStr(221, 0);
                else if (S_Order.Substring(5, 1) == "1")
                    ShowTitle += OrderHandler.ShowSetTabStr(451, 0);
                else if (S_Order.Substring(5, 1) == "2")
                    ShowTitle += OrderHandler.ShowSetTabStr(1241, 0);
                else if (S_Order.Substring(5, 1) == "3")
                    ShowTitle += OrderHandler.ShowSetTabStr(1270, 0);
                else if (S_Order.Substring(5, 1) == "4")
                    ShowTitle += OrderHandler.ShowSetTabStr(1011, 0);
                else if (S_Order.Substring(5, 1) == "5")
                    ShowTitle += OrderHandler.ShowSetTabStr(1291, 0);
                else if (S_Order.Substring(5, 1) == "6")
                    ShowTitle += OrderHandler.ShowSetTabStr(1321, 0);
                else if (S_Order.Substring(5, 1) == "7")
                    ShowTitle += OrderHandler.ShowSetTabStr(1341, 0);
                else if (S_Order.Substring(5, 1) == "8")
                    ShowTitle += OrderHandler.ShowSetTabStr(1371, 0);
                else if (S_Order.Substring(5, 1) == "9")
                    ShowTitle += OrderHandler.ShowSetTabStr(1401, 0);
                else if (S_Order.Substring(5, 1) == ":")
                    ShowTitle += OrderHandler.ShowSetTabStr(1501, 0);
                else if (S_Order.Substring(5, 1) == ";")
                    ShowTitle += OrderHandler.ShowSetTabStr(1541, 0);
                else if (S_Order.Substring(5, 1) == "<")
                    ShowTitle += OrderHandler.ShowSetTabStr(1581, 0);
                else if (S_Order.Substring(5, 1) == "=")
                    ShowTitle += OrderHandler.ShowSetTabStr(1461, 0);
                else if (S_Order.Substring(5, 1) == ">")
                    ShowTitle += OrderHandler.ShowSetTabStr(1621, 0);
                else if (S_Order.Substring(5, 1) == "?")
                    ShowTitle += OrderHandler.ShowSetTabStr(1651, 0);
                else if (S_Order.Substring(5, 1) == "@")
                    ShowTitle += OrderHandler.ShowSetTabStr(1681, 0);
            }
            else if (S_Order.Substring(0, 4) == "MR13")
            {
                // The two setting values are joined with " , ", the same separator MM01 uses.
                ShowTitle = MyFunction.LanguageCollectStr[133] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(107, 0) + " , ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(108, 0);
            }
            else if (S_Order.Substring(0, 4) == "MB01")
            {
                ShowTitle = MyFunction.LanguageCollectStr[110] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(11, 0);
            }
            else if (S_Order.Substring(0, 4) == "MB03")
            {
                ShowTitle = MyFunction.LanguageCollectStr[112] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(2, 0);
            }
            else if (S_Order.Substring(0, 4) == "MB04")
            {
                ShowTitle = MyFunction.LanguageCollectStr[74] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(90, 0);
            }
            else if (S_Order.Substring(0, 4) == "MLNK")
            {
                ShowTitle = MyFunction.LanguageCollectStr[76];
            }
            else if (S_Order.Substring(0, 4) == "MM01")
            {
                // Joined with " , ", unlike the MG branches, which join with a bare ",".
                ShowTitle = MyFunction.LanguageCollectStr[312] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(50, 0) + " , ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(51, 0);
            }
            else if (S_Order.Substring(0, 4) == "MM02")
            {
                ShowTitle = MyFunction.LanguageCollectStr[107];
            }
            else if (S_Order.Substring(0, 4) == "MM03")
            {
                ShowTitle = MyFunction.LanguageCollectStr[108];
            }
            else if (S_Order.Substring(0, 4) == "MG01")
            {
                ShowTitle = MyFunction.LanguageCollectStr[103] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(60, 0);
            }
            else if (S_Order.Substring(0, 4) == "MG02")
            {
                // Three values joined by commas, with no comma after the last.
                ShowTitle = MyFunction.LanguageCollectStr[113] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(61, 0) + ",";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(62, 0) + ",";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(63, 0);
            }
            else if (S_Order.Substring(0, 4) == "MG03")
            {
                ShowTitle = MyFunction.LanguageCollectStr[135] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(64, 0) + ",";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(65, 0);
            }
            else if (S_Order.Substring(0, 4) == "MG04")
            {
                ShowTitle = MyFunction.LanguageCollectStr[119] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(66, 0);
            }
            else if (S_Order.Substring(0, 4) == "MG05")
            {
                ShowTitle = MyFunction.LanguageCollectStr[120] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(71, 0) + ",";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(72, 0);
            }
            else if (S_Order.Substring(0, 4) == "MG06")
            {
                ShowTitle = MyFunction.LanguageCollectStr[122] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(75, 0) + ",";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(76, 0);
            }
            else if (S_Order.Substring(0, 4) == "MG07")
            {
                ShowTitle = MyFunction.LanguageCollectStr[124] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(78, 0);
            }
            else if (S_Order.Substring(0, 4) == "MG08")
            {
                ShowTitle = MyFunction.LanguageCollectStr[125] + ": ";
                ShowTitle = ShowTitle + OrderHandler.ShowSetTabStr(80, 0);
            }
            // The result depends on the current SetTabParameter flags and on whatever
            // ShowSetTabStr returns at call time. Calling this again later can give a different
            // title for the same order.
            return ShowTitle;
        }

        /// <summary>
        /// Adds or refreshes the row for one order. Every existing item's Tag must be a string of
        /// at least four characters, because it is cast and cut without checks. For MR10, each
        /// sub-setting character gets its own row. All other prefixes keep a single row.
        /// </summary>
        public void Create_ListNode(System.Windows.Forms.ListView ObjLV, string Orders, byte Rtype)
        {
            // The title is computed once before the scan. It is used both for an in-place update
            // and for a new row.
            string AddText = ShowTitleSet(Orders, Rtype);
            bool UpdateAdd = true;
            for (int i = 0; i < ObjLV.Items.Count; i++)
            {
                string ListTag = (string)ObjLV.Items[i].Tag;
                // Rows match on the four-character prefix. The rest of the order, such as
                // parameter values, is replaced rather than compared.
                if (ListTag.Substring(0, 4) == Orders.Substring(0, 4))
                {
                    UpdateAdd = false;
                    if (Orders.Substring(0, 4) == "MR10")
                    {
                        // An MR10 row with a different sub-setting is not a match. The scan
                        // continues, and if nothing else matches, a new row is added.
                        if (ListTag.Substring(5, 1) != Orders.Substring(5, 1))
                            UpdateAdd = true;
                    }
                    if (!UpdateAdd)
                    {
                        // An in-place update replaces both text and tag but leaves WriteTotalTag
                        // unchanged, even if the new order string has a different length.
                        ObjLV.Items[i].Text = AddText;
                        ObjLV.Items[i].Tag = Orders;
                        // The order has its entry; a later MR10 entry with another
                        // sub-setting must not set UpdateAdd again.
                        break;
                    }
                }
            }
            // Only new rows count toward the capacity limit.
            if (UpdateAdd)
            {
                // The limit is checked before the new length is added, so the total can end up
                // above 3350. For example, a total of 3340 accepts a 20-character order and
                // becomes 3360, and only the next new row is refused.
                if (MyFunction.WriteTotalTag > 3350)
                {
                    // When the limit is passed, the order is dropped after this message: no row is
                    // added and the counter is unchanged.
                    System.Windows.Forms.MessageBox.Show("Full!", "Tag Write");
                }
                else
                {
                    System.Windows.Forms.ListViewItem NewListItem = new System.Windows.Forms.ListViewItem(AddText);
                    // Turning off the item style lets sub-items keep their own font and colors
                    // instead of inheriting the item's.
                    NewListItem.UseItemStyleForSubItems = false;
                    NewListItem.Font = RFID_Utility.Properties.Settings.Default.Sys_MyFont;
                    // Storing the full order string in Tag is what the prefix scan compares
                    // against on later calls.
                    NewListItem.Tag = Orders;
                    ObjLV.Items.Add(NewListItem);
                    // The counter grows by the number of characters in the order string, not by
                    // the number of rows.
                    MyFunction.WriteTotalTag += Orders.Length;
                }
            }
        }
    }
}
