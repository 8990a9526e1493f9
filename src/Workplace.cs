/*
 * Shows a settings window whose list view holds one of four pages: a layout page with font, window
 * size and other options, and three pages that pair each LanguageCollectStr entry with its
 * editable LanguageDefinition text. Menu clicks pick the page through tsmi_Workplace_Click, which
 * records it in lv_ItemNumber; Enter or a double-click on a row either runs a layout action or
 * lays a TextBox over the row's second column. The editor's mode, kept in SetText, decides in
 * WriteObjTextBox whether its text becomes a definition string, a window dimension, or hex bytes
 * written into MyFunction.SetTabParameter. After each action LVI_Place rebuilds the current page
 * and reselects the row in ShowIndex. Font and size changes stay in fields until the Save Home
 * item copies them into Properties.Settings.Default and closes the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace RFID_Utility
{
    public partial class Workplace : Form
    {
        /// <summary>
        /// Editable texts indexed the same way as MyFunction.LanguageCollectStr, so entry i is
        /// shown beside label i on the text pages.
        /// </summary>
        private string[] LanguageDefinition;
        /// <summary>
        /// Working copies of the font and main window size; they reach Properties.Settings.Default
        /// only through the Save Home branch of tsmi_Workplace_Click.
        /// </summary>
        private Font SetObjFont;
        private int SetObjWidth, SetObjHeight;
        /// <summary>
        /// IndexPlace is the LanguageDefinition index being edited; ShowIndex is the list row last
        /// acted on, used to reselect it after the page is rebuilt.
        /// </summary>
        private int IndexPlace = 0, ShowIndex = 0;
        /// <summary>
        /// Set once any value has been changed; Save Home copies settings only when it is true.
        /// </summary>
        private bool IsRunSet = false;
        /// <summary>
        /// Number of the page on screen: 1 layout, 2, 3 and 4 the text pages; it decides which
        /// handler a row action goes to.
        /// </summary>
        private byte lv_ItemNumber;
        /// <summary>
        /// Editor mode for WriteObjTextBox: 0 window width or height, 1 definition text, 2 hex key
        /// bytes.
        /// </summary>
        private byte SetText;
        /// <summary>
        /// The in-place editor; only one exists at a time, and CreateObjTextBox disposes any
        /// earlier one first.
        /// </summary>
        private TextBox ObjTextBox;
        //****************************************************************
        public Workplace()
        {
            InitializeComponent();
            //
            String strIco = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            // The icon is loaded from the Picture folder under MyFunction.ProgramPlace, so a
            // missing file stops the form from being built.
            Icon = new Icon(strIco);
            //
            SetObjFont = Properties.Settings.Default.Sys_MyFont;
            SetObjWidth = Properties.Settings.Default.MainWidth;
            SetObjHeight = Properties.Settings.Default.MainHeight;
            // The list view starts with the saved font; later font choices change only SetObjFont
            // until the layout is reset.
            listView1.Font = Properties.Settings.Default.Sys_MyFont;
            //
            OriginallyFont();
        }
        //****************************************************************
        private void OriginallyFont()
        {
            // Rebuilds every shown text; it is called again after a layout reset so menus, headers
            // and definitions follow the newly loaded language.
            String DefinitionPlace = MyFunction.ProgramPlace + "/Language/Definition.txt";
            if (File.Exists(DefinitionPlace))
            {
                // Each line of the file becomes one entry, so line n holds the definition for
                // label index n.
                LanguageDefinition = File.ReadAllLines(DefinitionPlace, Encoding.Default);
            }
            else
            {
                // Without the file, the definitions start as a copy of the current language
                // strings, one for one.
                LanguageDefinition = new string[MyFunction.LanguageCollectStr.Length];
                for (int i = 0; i < MyFunction.LanguageCollectStr.Length; i++)
                    LanguageDefinition[i] = MyFunction.LanguageCollectStr[i];
            }

            My_ViewCreate MyCreateIO = new My_ViewCreate();
            //
            MyCreateIO.Create_tsmiObj(tsmi_SaveHome, 59, "Home.Bmp", false);
            MyCreateIO.Create_tsmiObj(tsmi_Layout, 60, "Workplace.png", false);
            MyCreateIO.Create_tsmiObj(tsmi_Select, 61, "ItemEdit.bmp", false);
            MyCreateIO.Create_tsmiObj(tsmi_Item, 62, "TitleEdit.png", false);
            MyCreateIO.Create_tsmiObj(tsmi_Prompt, 63, "Display.png", false);
            //
            vch_Contents.Text = MyFunction.LanguageCollectStr[64];
            vch_Edit.Text = MyFunction.LanguageCollectStr[65];

            Text = MyFunction.LanguageCollectStr[2];
            // The layout page is always the first page shown, and its menu item is marked brown to
            // match.
            Show_MainWorkplace();

            tsmi_Layout.ForeColor = Color.Brown;

            // The menu items go back to the menu strip's font after setup so only the selected
            // page's item uses SetObjFont.
            tsmi_SaveHome.Font = menuStrip1.Font;
            tsmi_Select.Font = menuStrip1.Font;
            tsmi_Item.Font = menuStrip1.Font;
            tsmi_Prompt.Font = menuStrip1.Font;
        }
        //****************************************************************
        private void Workplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ObjTextBox != null)
            {
                ObjTextBox.KeyPress -= new KeyPressEventHandler(this.ObjTextBox_KeyPress);
                ObjTextBox.Leave -= new EventHandler(this.ObjTextBox_Leave);
                ObjTextBox.Dispose();
            }
        }
        //****************************************************************
        private void WriteItemListView(string Str1Property, string Str2Parameter)
        {
            // Rows keep separate sub-item styles so the value column can be drawn in navy while
            // the label uses the row's font.
            ListViewItem lvi0 = new ListViewItem(Str1Property);
            lvi0.UseItemStyleForSubItems = false;
            lvi0.Font = this.SetObjFont;
            lvi0.SubItems.Add(Str2Parameter, Color.Navy, lvi0.BackColor, lvi0.Font);
            listView1.Items.Add(lvi0);
        }
        private string ShowOnOff(bool Type)
        {
            if (Type) return MyFunction.LanguageCollectStr[208];
            return MyFunction.LanguageCollectStr[207];
        }
        private void Show_MainWorkplace()
        {
            // Five rows whose order matches the cases in Run_Workplace_ItemEnter: row 0 reset, 1
            // font, 2 width, 3 height, 4 the last entry.
            listView1.Items.Clear();
            lv_ItemNumber = 1;
            WriteItemListView(MyFunction.LanguageCollectStr[66], MyFunction.LanguageCollectStr[70]);
            WriteItemListView(MyFunction.LanguageCollectStr[67], SetObjFont.ToString());
            WriteItemListView(MyFunction.LanguageCollectStr[68], SetObjWidth.ToString());
            WriteItemListView(MyFunction.LanguageCollectStr[69], SetObjHeight.ToString());
            WriteItemListView(MyFunction.LanguageCollectStr[72], "V4.05  (2025/05/20)");
        }
        private void Show_SelectEdit()
        {
            listView1.Items.Clear();
            lv_ItemNumber = 2;

            // Indices 15, 30 to 31 and 32 to 58 partly skip here; Run_Other_ItemEnter adds offsets
            // to turn a row back into its index, for example row 15 becomes index 16.
            for (int i = 0; i < 15; i++)
            {
                WriteItemListView(MyFunction.LanguageCollectStr[i], LanguageDefinition[i]);
            }
            for (int i = 16; i < 30; i++)
            {
                WriteItemListView(MyFunction.LanguageCollectStr[i], LanguageDefinition[i]);
            }
            for (int i = 32; i < 39; i++)
            {
                WriteItemListView(MyFunction.LanguageCollectStr[i], LanguageDefinition[i]);
            }
            for (int i = 59; i < 77; i++)
            {
                WriteItemListView(MyFunction.LanguageCollectStr[i], LanguageDefinition[i]);
            }
        }
        private void Show_ItemTitle()
        {
            listView1.Items.Clear();
            lv_ItemNumber = 3;

            // Three blocks of 65, 17 and 35 rows; row 65 maps back to index 170 and row 82 to
            // index 200.
            for (int i = 100; i < 165; i++)
            {
                WriteItemListView(MyFunction.LanguageCollectStr[i], LanguageDefinition[i]);
            }
            for (int i = 170; i < 187; i++)
            {
                WriteItemListView(MyFunction.LanguageCollectStr[i], LanguageDefinition[i]);
            }
            for (int i = 200; i < 235; i++)
            {
                WriteItemListView(MyFunction.LanguageCollectStr[i], LanguageDefinition[i]);
            }
        }
        private void Show_PromptData()
        {
            listView1.Items.Clear();
            lv_ItemNumber = 4;

            // One block of 79 rows, so row r edits index r plus 270.
            for (int i = 270; i < 349; i++)
            {
                WriteItemListView(MyFunction.LanguageCollectStr[i], LanguageDefinition[i]);
            }
        }
        //****************************************************************
        private void LVI_Place()
        {
            // Any page number other than 2, 3 or 4 falls back to the layout page.
            if (lv_ItemNumber == 2) Show_SelectEdit();
            else if (lv_ItemNumber == 3) Show_ItemTitle();
            else if (lv_ItemNumber == 4) Show_PromptData();
            else Show_MainWorkplace();
            //
            listView1.Focus();
            // The saved row is reselected only when it still exists on the rebuilt page; otherwise
            // nothing is selected.
            if (ShowIndex < listView1.Items.Count)
            {
                listView1.Items[ShowIndex].Focused = true;
                listView1.Items[ShowIndex].Selected = true;
                listView1.Items[ShowIndex].EnsureVisible();
            }
        }
        private void tsmi_Workplace_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem Sendtsmi = (ToolStripMenuItem)sender;
            //
            tsmi_SaveHome.Font = menuStrip1.Font;
            //
            tsmi_Layout.Font = menuStrip1.Font;
            // Every page item is first reset to the plain font and colour, then the chosen one is
            // highlighted below, so only one stays marked.
            tsmi_Layout.ForeColor = SystemColors.ControlText;
            tsmi_Select.Font = menuStrip1.Font;
            tsmi_Select.ForeColor = SystemColors.ControlText;
            tsmi_Item.Font = menuStrip1.Font;
            tsmi_Item.ForeColor = SystemColors.ControlText;
            tsmi_Prompt.Font = menuStrip1.Font;
            tsmi_Prompt.ForeColor = SystemColors.ControlText;
            //
            switch (Sendtsmi.Name)
            {
                // Pages are chosen by the sender's Name, so a renamed menu item falls through to
                // the save-and-close branch.
                case "tsmi_Layout":
                    tsmi_Layout.Font = SetObjFont;
                    tsmi_Layout.ForeColor = Color.Brown;
                    Show_MainWorkplace();
                    break;
                case "tsmi_Select":
                    tsmi_Select.Font = SetObjFont;
                    tsmi_Select.ForeColor = Color.Brown;
                    Show_SelectEdit();
                    break;
                case "tsmi_Item":
                    tsmi_Item.Font = SetObjFont;
                    tsmi_Item.ForeColor = Color.Brown;
                    Show_ItemTitle();
                    break;
                case "tsmi_Prompt":
                    tsmi_Prompt.Font = SetObjFont;
                    tsmi_Prompt.ForeColor = Color.Brown;
                    Show_PromptData();
                    break;
                //
                default:
                    // Any item not named above, which here is Save Home, closes the form; settings
                    // are copied first only if something changed and the last action left bRunType
                    // at 1.
                    if (IsRunSet)
                    {
                        if (MyFunction.bRunType == 1)
                        {
                            Properties.Settings.Default.Sys_MyFont = SetObjFont;
                            Properties.Settings.Default.MainWidth = SetObjWidth;
                            Properties.Settings.Default.MainHeight = SetObjHeight;
                        }
                    }
                    // Close raises Workplace_FormClosing, which removes any open editor.
                    Close();
                    break;
            }
            listView1.Focus();
        }
        //***************************************************************
        private void CreateObjTextBox(ListViewItem ObjLVI)
        {
            // A previous editor is disposed before a new one replaces it.
            if (ObjTextBox!=null) ObjTextBox.Dispose();
            ObjTextBox = new TextBox();
            ObjTextBox.Font = ObjLVI.Font;
            // The box is added to the list view's own controls, so the sub-item bounds can be used
            // directly as its position and size.
            ObjTextBox.Location = ObjLVI.SubItems[1].Bounds.Location;
            ObjTextBox.Size = ObjLVI.SubItems[1].Bounds.Size;
            ObjTextBox.Text = ObjLVI.SubItems[1].Text;

            listView1.Controls.Add(ObjTextBox);
            ObjTextBox.Focus();
            // 事件
            ObjTextBox.Leave += new EventHandler(this.ObjTextBox_Leave);
            // Handlers are hooked after the box has focus; ObjTextBox_Leave removes them again.
            ObjTextBox.KeyPress += new KeyPressEventHandler(this.ObjTextBox_KeyPress);
        }
        private void ObjTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) saves and closes the editor; Escape (27) closes it without saving.
            if (e.KeyChar == 13 || e.KeyChar == 27)  // Enter Key
            {
                if(e.KeyChar == 13) WriteObjTextBox();
                // Closing rebuilds the page through ObjTextBox_Leave, so the edited value shows in
                // the list right away.
                ObjTextBox_Leave(sender, e);
            }
            //
            if (SetText == 2)
            {
                // In key mode, lowercase a to f are turned into uppercase by subtracting 32, for
                // example 'b' (98) becomes 'B' (66).
                if (e.KeyChar > 96 && e.KeyChar < 103) e.KeyChar = (char)(e.KeyChar - 32);
                // Only 0 to 9 and A to F are kept; every other character, control keys included,
                // is replaced with character 0.
                if (e.KeyChar > 47 && e.KeyChar < 58) { }
                else if (e.KeyChar > 64 && e.KeyChar < 71) { }
                else e.KeyChar = (char)0;
            }
        }
        private void ObjTextBox_Leave(object sender, EventArgs e)
        {
            // Handlers are removed before disposing so this method cannot run a second time for
            // the same box.
            ObjTextBox.KeyPress -= new KeyPressEventHandler(this.ObjTextBox_KeyPress);
            ObjTextBox.Leave -= new EventHandler(this.ObjTextBox_Leave);
            ObjTextBox.Dispose();
            // The page is rebuilt from the fields, so the row shows whatever WriteObjTextBox
            // stored or the old value if nothing was stored.
            LVI_Place();
        }
        private void WriteObjTextBox()
        {
            if (SetText == 1)
            {
                // An empty text leaves the definition unchanged.
                if (ObjTextBox.Text.Length > 0)
                {
                    LanguageDefinition[IndexPlace] = ObjTextBox.Text;
                    IsRunSet = true;
                }
            }
            else if (SetText == 2)
            {
                // The key is accepted only as whole byte pairs, at most the 10 key bytes; odd-length
                // or longer input is ignored.
                if (ObjTextBox.Text.Length % 2 == 0 && ObjTextBox.Text.Length <= 20)
                {
                    // Column 89 of both the SourceTableLoad row and row 1 holds the byte count;
                    // for "0A1B" that is 2.
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 89] = (byte)(ObjTextBox.Text.Length / 2);
                    MyFunction.SetTabParameter[1, 89] = (byte)(ObjTextBox.Text.Length / 2);

                    // Z steps through the text two characters at a time; for "0A1B" columns 90 and
                    // 91 get 10 and 27, and columns 92 to 99 are set to 0.
                    for (byte j = 0, Z = 0; j < 10; j++, Z += 2)
                    {
                        if (j < (ObjTextBox.Text.Length / 2))
                        {
                            // Each pair of characters is read as one hexadecimal byte.
                            byte Key = Convert.ToByte(ObjTextBox.Text.Substring(Z, 2), 16);
                            MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 90 + j] = Key;
                            MyFunction.SetTabParameter[1, 90 + j] = Key;
                        }
                        else
                        {
                            MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 90 + j] = 0;
                            MyFunction.SetTabParameter[1, 90 + j] = 0;
                        }
                    }
                    IsRunSet = true;
                }
            }
            else if (ShowIndex < 4 && ShowIndex > 1)
            {
                // Only rows 2 (width) and 3 (height) reach this branch; the text must be all
                // digits and parse to a positive int, so "800" sets the size to 800.
                for (int i = 0; i < ObjTextBox.Text.Length; i++)
                {
                    if (!Char.IsNumber(ObjTextBox.Text, i)) return;
                }
                int NewSize;
                // An empty text passes the digit loop but fails here, leaving the size as it was.
                if (!int.TryParse(ObjTextBox.Text, out NewSize)) return;
                if (NewSize > 0)
                {
                    // A value equal to the current one changes nothing and does not set IsRunSet.
                    if (ShowIndex == 2 && SetObjWidth != NewSize)
                    {
                        SetObjWidth = NewSize;
                        IsRunSet = true;
                    }
                    else if (ShowIndex == 3 && SetObjHeight != NewSize)
                    {
                        SetObjHeight = NewSize;
                        IsRunSet = true;
                    }
                }
            }
        }
        //***************************************************************
        private void listView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the layout page runs its own actions; on the other pages it opens the text
            // editor. Before any row has the focus it does nothing.
            if (e.KeyChar == 13 && listView1.FocusedItem != null)
            {
                // Enter on the layout page runs its own actions; on the other pages it opens the
                // text editor. Before any row has the focus it does nothing.
                if (lv_ItemNumber == 1) Run_Workplace_ItemEnter(listView1.FocusedItem);
                else Run_Other_ItemEnter(listView1.FocusedItem);
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            ListView ObjListView = (ListView)sender;
            if (lv_ItemNumber == 1) Run_Workplace_ItemEnter(ObjListView.FocusedItem);
            else Run_Other_ItemEnter(ObjListView.FocusedItem);
        }
        private void Run_Workplace_ItemEnter(ListViewItem ObjLVI)
        {
            // The row index picks the action; it matches the row order built in
            // Show_MainWorkplace.
            ShowIndex = ObjLVI.Index;

            switch (ShowIndex)
            {
                case 0:
                    // After confirmation the font, window size and language go back to fixed
                    // values: Tahoma 12, 640 by 480, language 0.
                    if (MessageBox.Show(MyFunction.LanguageCollectStr[71] + "\r\n" + MyFunction.LanguageCollectStr[318],
                        MyFunction.LanguageCollectStr[73], MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        SetObjFont = new Font("Tahoma", 12);
                        SetObjWidth = 640;
                        SetObjHeight = 480;

                        Properties.Settings.Default.Language = 0;
                        listView1.Font = SetObjFont;
                        // English strings are loaded first so that OriginallyFont rebuilds the
                        // menus and pages from them.
                        MyFunction.LoadEnglish(false);
                        OriginallyFont();
                        //
                        tsmi_Layout.Font = SetObjFont;
                        //
                        IsRunSet = true;
                        MyFunction.bRunType = 1;
                    }
                    break;

                case 1:
                    FontDialog FD1 = new FontDialog();
                    FD1.Font = SetObjFont;
                    // A cancelled dialog leaves the font and the change flags untouched; the
                    // dialog is disposed either way.
                    if (FD1.ShowDialog() == DialogResult.OK)
                    {
                        SetObjFont = FD1.Font;
                        //
                        IsRunSet = true;
                        MyFunction.bRunType = 1;
                    }
                    FD1.Dispose();
                    break;

                case 2:
                case 3:
                    // Mode 0 lets WriteObjTextBox treat the text as a width or height.
                    SetText = 0;
                    CreateObjTextBox(ObjLVI);
                    MyFunction.bRunType = 1;
                    // Returning here skips LVI_Place, which would rebuild the list under the new
                    // editor; the editor's Leave handler rebuilds it instead.
                    return;

                case 4:
                    // This row acts only when MyFunction.IsRun_RFID_Type is 2; otherwise the
                    // method returns without rebuilding the page.
                    if (MyFunction.IsRun_RFID_Type == 2)
                    {
                        if (MessageBox.Show(MyFunction.LanguageCollectStr[326],
                            MyFunction.LanguageCollectStr[165], MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                        {
                            MyFunction.IsNew_Read = true;
                        }
                        else MyFunction.IsNew_Read = false;
                        IsRunSet = true;
                        MyFunction.bRunType = 1;
                    }
                    else return;
                    break;
                    
                case 5:
                    if (MessageBox.Show(MyFunction.LanguageCollectStr[326],
                        MyFunction.LanguageCollectStr[159], MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        MyFunction.NameTagS = true;
                    }
                    else MyFunction.NameTagS = false;
                    IsRunSet = true;
                    MyFunction.bRunType = 5;
                    break;

                case 6:
                    SetText = 2;
                    CreateObjTextBox(ObjLVI);
                    MyFunction.bRunType = 2;
                    return;

                case 7:
                    if (MessageBox.Show(MyFunction.LanguageCollectStr[326],
                        MyFunction.LanguageCollectStr[84], MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        MyFunction.WriteTagS = true;
                    }
                    else MyFunction.WriteTagS = false;
                    IsRunSet = true;
                    MyFunction.bRunType = 3;
                    break;
                    
                default:
                    return;
            }
            // The page is rebuilt so the changed values show, and the acted-on row is reselected.
            LVI_Place();
        }
        private void Run_Other_ItemEnter(ListViewItem ObjLVI)
        {
            ShowIndex = ObjLVI.Index;
            // A row not in the list has index -1 and is ignored.
            if (ShowIndex < 0) return;

            if (lv_ItemNumber == 2)
            {
            // Rows map back to definition indices by adding the gap skipped in Show_SelectEdit:
            // row 20 gives 21, row 30 gives 33, row 40 gives 63; rows from 49 on return without an
            // editor.
            if (ShowIndex < 15) IndexPlace = ShowIndex;
            else if (ShowIndex > 14 && ShowIndex < 29) IndexPlace = ShowIndex + 1;
            else if (ShowIndex > 28 && ShowIndex < 36) IndexPlace = ShowIndex + 3;
            else if (ShowIndex > 35 && ShowIndex < 49) IndexPlace = ShowIndex + 23;
            else return;
            }
            else if (lv_ItemNumber == 3)
            {
            // Row 10 gives 110, row 70 gives 175, row 90 gives 208; rows from 115 on return
            // without an editor.
            if (ShowIndex < 65) IndexPlace = ShowIndex + 100;
            else if (ShowIndex > 64 && ShowIndex < 82) IndexPlace = ShowIndex + 105;
            else if (ShowIndex > 81 && ShowIndex < 115) IndexPlace = ShowIndex + 118;
            else return;
            }
            else if (lv_ItemNumber == 4)
            {
            if (ShowIndex < 79) IndexPlace = ShowIndex + 270;
            else return;
            }
            else return;

            // Mode 1 makes WriteObjTextBox store the text in LanguageDefinition at IndexPlace.
            SetText = 1;
            CreateObjTextBox(ObjLVI);
            MyFunction.bRunType = 4;
        }
    }
}
