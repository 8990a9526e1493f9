/*
 * Main window of an RFID utility: it links to a device through a Communication dialog, shows the
 * device's settings as an owner-drawn tree, sends single commands from a terminal page and dumps
 * device memory on a memory page. Construction loads the language table and saved settings. Load
 * opens the link dialog through LinkPort, then builds texts and images in WindowsCreate and
 * restores the saved terminal buttons. Editing a tree item opens an editor form chosen by its
 * InputStructure; the changed value is then sent to the device or, in WriteTagS mode, listed in
 * LV_Order. AutoTimer1 ticks every 300 ms while linked and does whatever
 * Communication_RFID.AutoRunType asks for, such as reading unloaded items one per tick.
 * CheckDrawTV is a busy guard that makes tree and terminal handlers return during rebuilds and
 * sends, and IsRunAuto marks a running exchange so handlers and the timer defer to it through
 * AutoRunType.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Drawing;

namespace RFID_Utility
{
    public partial class RFID_Main : Form
    {
        #region // 宣告變數
        /// <summary>
        /// 紀錄快取器
        /// </summary>
        private Point MyNodePlace;
        /// <summary>
        /// 執行參數
        /// </summary>
        private bool RunParameterSet;
        /// <summary>
        /// Link state seen on the previous timer tick. A tick that finds MyFunction.LinkMachine
        /// different updates this copy and calls ShowInterface, so the interface follows a link
        /// that drops or returns outside the dialog.
        /// </summary>
        private bool OldLinkStatus;

        /// <summary>
        /// Set by cTSMI_Send_Click when a send fails while the device stays linked. The next timer
        /// read that sends an item rebuilds the tree and clears it.
        /// </summary>
        private bool Reorganization = false;
        /// <summary>
        /// Busy guard. While it is true, the tree drawing, mouse, select and double-click handlers,
        /// CommPort_Click and the Send/Read context items return at once, and the terminal send
        /// handlers refuse a second send. Each method that sets it clears it at its end.
        /// </summary>
        private bool CheckDrawTV = false;
        /// <summary>
        /// Set by NodesExpand after it reopens a stored path. The next MouseUp then selects the
        /// node at MyNodePlace instead of the node under the pointer, and clears the flag.
        /// </summary>
        private bool RunShowNode = false;

        /// <summary>
        /// 執行自動鍵
        /// </summary>
        private bool IsRunAuto = false;

        /// <summary>
        /// True only while TSB_M_Read_Click waits for the memory dump. While it is set, the timer
        /// skips its work, the form refuses to close and the memory menu item does nothing.
        /// </summary>
        private bool RunMemoryRead = false;
        #endregion

        /// <summary>
        /// RFID 主選單
        /// </summary>
        public RFID_Main()
        {
            // Any exception during setup shows a framework message and is thrown again, so
            // construction fails with the original exception and stack.
            try
            {
                InitializeComponent();
                // Mono lays out a hosted text box at its text's width (1 pixel when empty), not at
                // the size set with AutoSize off; the designed size is kept as its minimum.
                TSTB_Send.TextBox.MinimumSize = TSTB_Send.Size;
                // When MyFunction.RunedProgram is already set, only an error box is shown. The
                // settings, language and status labels below are not applied, and the form keeps
                // its designer defaults.
                if (MyFunction.RunedProgram)
                {
                    MessageBox.Show("The Program is runing.", "RFID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The status labels are handed to MyFunction and Communication_RFID so that
                    // code outside this form can write link messages into this window.
                    MyFunction.LineMessage = this.tssl_LineMessage;
                    Communication_RFID.TSSL_InterfaceMsg = tssl_InterfaceMsg;

                    // If the chosen language table fails to load, the Language setting is forced
                    // back to 0 and LoadEnglish(true) is called instead.
                    if (!MyFunction.LoadLanguage())
                    {
                        RFID_Utility.Properties.Settings.Default.Language = 0;
                        MyFunction.LoadEnglish(true);
                    }
                    // Test_NameButton, Test_SendButton and Test_CountSend are parallel lists:
                    // entry i of each holds the label, the command text and the repeat count of
                    // saved terminal button i. All three are created together when the count list
                    // is missing, which keeps their lengths equal.
                    if (RFID_Utility.Properties.Settings.Default.Test_CountSend == null)
                    {
                        RFID_Utility.Properties.Settings.Default.Test_SendButton = new System.Collections.ArrayList();
                        RFID_Utility.Properties.Settings.Default.Test_NameButton = new System.Collections.ArrayList();
                        RFID_Utility.Properties.Settings.Default.Test_CountSend = new System.Collections.ArrayList();
                    }

                    // The terminal view takes the saved font and colour; TSB_SetColorFont_Click
                    // applies them again after its dialog.
                    RTB_ShowView.Font = RFID_Utility.Properties.Settings.Default.Debug_Font;
                    RTB_ShowView.BackColor = RFID_Utility.Properties.Settings.Default.Debug_BackColor;
                    // The plain title is kept in Tag, replacing the designer's Tag text.
                    // ShowInterface puts the machine version in the title while linked and
                    // restores this text from Tag when the link is gone.
                    this.Tag = this.Text;

                    // Window size saved by RFID_Main_FormClosing when the user confirms exit.
                    this.Width = RFID_Utility.Properties.Settings.Default.MainWidth;
                    this.Height = RFID_Utility.Properties.Settings.Default.MainHeight;

                    // With the test view option on, the link message and file path labels are
                    // shown in the status strip.
                    if (MyFunction.bRunTestView)
                    {
                        tssl_LineMessage.Visible = true;
                        tssl_PathState.Visible = true;
                    }
                }  
            }
            catch (Exception)
            {
                MessageBox.Show("Installation Framwork 2.0 or 4.5.1!", "Run Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // A bare throw keeps the original exception and its stack trace.
                throw;
            }
        }
 
        /// <summary>
        /// 視窗開啟事件
        /// </summary>
        private void RFID_Main_Load(object sender, EventArgs e)
        {
            // If the program is already marked as closing, the window closes again at once.
            // Otherwise the link dialog, texts and saved buttons are set up in that order.
            if (MyFunction.blProgramRun)
                Close();
            else
            {
                // 初始化讀參數表格
                MyFunction.InitiationSetTab(0);
                // The icon file is read from the Picture folder under MyFunction.ProgramPlace on
                // each start, replacing the designer icon.
                string ICO_Path = MyFunction.ProgramPlace + "/Picture/RFID.ico";
                this.Icon = new Icon(ICO_Path);

                // The link dialog runs before WindowsCreate and LanguageState. With (true, false),
                // LinkPort shows the Communication dialog and, if a link was made, reads the
                // device through WinProgress. It builds the tree without reopening a stored item.
                LinkPort(true, false);
                WindowsCreate();
                LanguageState();

                txt_Prompt.Text = "";
                // SelectedText inserts at the caret, which sits at the end after the clear, so the
                // two prompt lines are appended in order.
                txt_Prompt.SelectedText = MyFunction.LanguageCollectStr[270] + "\r\n";
                txt_Prompt.SelectedText = MyFunction.LanguageCollectStr[271] + "\r\n";

                // Saved terminal buttons are rebuilt in list order. Index rLoop + 2 is their place
                // in TS_NewButton because Clear and Stop occupy items 0 and 1; the first saved
                // button lands at item 2 with Tag 0.
                if (RFID_Utility.Properties.Settings.Default.Test_NameButton.Count > 0)
                {
                    for (int rLoop = 0; rLoop < RFID_Utility.Properties.Settings.Default.Test_NameButton.Count; rLoop++)
                    {
                        Add_TS_Button(RFID_Utility.Properties.Settings.Default.Test_NameButton[rLoop].ToString(), rLoop + 2);
                    }
                }

                // The Memory page starts outside the tabs. tsmi_ReadMemory_Click inserts it at
                // index 1, and IsRunMemoryPage records whether it is present.
                this.tabControl1.TabPages.Remove(this.tabP_Memory);
                MyFunction.IsRunMemoryPage = false;
            }
        }

        #region // TreeView handling
        /// <summary>
        /// 選擇Node
        /// </summary>
        private void NodesExpand(byte[] Nodes_Place)
        {
            // Nodes_Place is a path of child indexes from the root, read for at most five levels.
            // Each node on the path is expanded, and the last one is checked, scrolled into view
            // and its position kept in MyNodePlace. For {2, 0, 3} it expands Nodes[2], that node's
            // child 0 and that child's child 3, then checks the last. An empty path does nothing;
            // an index past a level's child count throws from the node collection.
            if (Nodes_Place.Length < 1)
                return;
            treeView1.Nodes[Nodes_Place[0]].Expand();
            // RunShowNode is set before the depth is known, so any non-empty path makes the next
            // MouseUp select the stored node.
            RunShowNode = true;
            if (Nodes_Place.Length < 2)
            {
                treeView1.Nodes[Nodes_Place[0]].Checked = true;
                treeView1.Nodes[Nodes_Place[0]].EnsureVisible();
                MyNodePlace = treeView1.Nodes[Nodes_Place[0]].Bounds.Location;
            }
            else
            {
                treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Expand();
                if (Nodes_Place.Length < 3)
                {
                    treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Checked = true;
                    treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].EnsureVisible();
                    MyNodePlace = treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Bounds.Location;
                }
                else
                {
                    treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Expand();
                    if (Nodes_Place.Length < 4)
                    {
                        treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Checked = true;
                        treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].EnsureVisible();
                        MyNodePlace = treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Bounds.Location;
                    }
                    else
                    {
                        treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Nodes[Nodes_Place[3]].Expand();
                        if (Nodes_Place.Length < 5)
                        {
                            treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Nodes[Nodes_Place[3]].Checked = true;
                            treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Nodes[Nodes_Place[3]].EnsureVisible();
                            MyNodePlace = treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Nodes[Nodes_Place[3]].Bounds.Location;
                        }
                        else
                        {
                            treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Nodes[Nodes_Place[3]].Nodes[Nodes_Place[4]].Expand();
                            treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Nodes[Nodes_Place[3]].Nodes[Nodes_Place[4]].Checked = true;
                            treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Nodes[Nodes_Place[3]].Nodes[Nodes_Place[4]].EnsureVisible();
                            MyNodePlace = treeView1.Nodes[Nodes_Place[0]].Nodes[Nodes_Place[1]].Nodes[Nodes_Place[2]].Nodes[Nodes_Place[3]].Nodes[Nodes_Place[4]].Bounds.Location;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 產生節點表
        /// </summary>
        private void TreeNodeCreate(bool RunNodes)
        {
            // Before the tree is cleared, a missing stored selection is replaced by the first root
            // node's tag and the name LanguageCollectStr[101], so NodesExpand below has a path to
            // open; this needs a tree that already has a root node. It happens only when a path is
            // wanted and the running device type still equals the saved setting.
            if (RunNodes && MyFunction.IsRun_RFID_Type == RFID_Utility.Properties.Settings.Default.My_RunRFID)
            {
                if (MyFunction.TreeItemTagArray.TN_Place == null || MyFunction.TreeItemTagArray.TN_Place.Length < 1 || MyFunction.TreeItemName == null)
                {
                    MyFunction.TreeItemTagArray = (MyFunction.SetTagArray)this.treeView1.Nodes[0].Tag;
                    MyFunction.TreeItemName = MyFunction.LanguageCollectStr[00101];
                }
            }

            // The tree is rebuilt from scratch by My_TreeNode, which is given contextMenuStrip1,
            // the Send/Read menu.
            if (treeView1.Nodes.Count > 0) treeView1.Nodes.Clear();
            My_TreeNode My_TN = new My_TreeNode();
            My_TN.Create_TreeNode(treeView1, contextMenuStrip1);

            // Expanding and then collapsing everything leaves every node collapsed, so only the
            // stored path is opened again below.
            treeView1.ExpandAll();
            treeView1.CollapseAll();
            if (RunNodes && MyFunction.IsRun_RFID_Type == RFID_Utility.Properties.Settings.Default.My_RunRFID)
            {
                // Focus goes to the tree first; then the stored item is reopened and marked for
                // selection on the next mouse up.
                treeView1.Focus();
                NodesExpand(MyFunction.TreeItemTagArray.TN_Place);   //最前項
            }
        }

        /// <summary>
        /// 建立視窗
        /// </summary>
        private void WindowsCreate()
        {
            // The guard is set so the tree does not draw while menu texts, images and fonts
            // change; it is cleared at the end.
            CheckDrawTV = true;
            // 建立表格
            My_ViewCreate MyCV = new My_ViewCreate();             
            // 選單建立

            MyCV.Create_tsmiObj(this.tsmi_System, 00, "System.Bmp", false);
            // Menu items and toolbar buttons are set up through My_ViewCreate, each from a number
            // and an image file name; the two language items get the name "NULL".
            MyCV.Create_tsmiObj(this.tsmi_Communication, 001, "Communication.Bmp", true);
            MyCV.Create_tsmiObj(this.tsmi_Workplace, 002, "Workplace.png", true);
            MyCV.Create_tsmiObj(this.tsmi_Exit, 003, "Exit.Bmp", true);

            MyCV.Create_tsmiObj(this.tsmi_Operation, 004, "Operation.png", false);
            MyCV.Create_tsmiObj(this.tsmi_Retrieve, 005, "Retrieve.png", true);
            MyCV.Create_tsmiObj(this.tsmi_Update, 006, "Update.png", true);
            MyCV.Create_tsmiObj(this.tsmi_Reset, 007, "Reset.png", true);

            MyCV.Create_tsmiObj(this.tsmi_Tools, 008, "Tools.png", false);
            MyCV.Create_tsmiObj(this.tsmi_Language, 009, "Language.png", false);
            MyCV.Create_tsmiObj(this.tsmi_English, 010, "NULL", false);
            MyCV.Create_tsmiObj(this.tsmi_Definition, 011, "NULL", false);
            MyCV.Create_tsmiObj(this.tsmi_MachineView, 012, "ScanView.png", false);
            MyCV.Create_tsmiObj(this.tsmi_Firmware, 013, "Firmware.bmp", false);
            MyCV.Create_tsmiObj(this.tsmi_ReadMemory, 396, "Memory.png", false);
            
            MyCV.Create_tsmiObj(this.cTSMI_Send, 024, "Send.png", false);
            MyCV.Create_tsmiObj(this.cTSMI_Read, 025, "Read.png", false);
            MyCV.Create_tsmiObj(this.tsmi_Modify, 047, "Edit.png", false);
            MyCV.Create_tsmiObj(this.tsmi_Delete, 048, "Cancel_M.png", false);

            // 工具列建立
            MyCV.Create_tsbObj(this.tsb_Exit, 000, 32, "Exit.Bmp");
            MyCV.Create_tsbObj(this.tsb_CommPort, 000, 33, "Communication.Bmp");
            MyCV.Create_tsbObj(this.tsb_Machine, 000, 34, "ScanView.png");
            MyCV.Create_tsbObj(this.tsb_Retrieve, 000, 36, "Retrieve.png");
            MyCV.Create_tsbObj(this.tsb_Update, 000, 37, "Update.png");
            MyCV.Create_tsbObj(this.tsb_Reset, 000, 38, "Reset.png");

            MyCV.Create_tsbObj(this.TSB_SetColorFont, 000, 39, "ColorFont.bmp");
            MyCV.Create_tsbObj(this.TSB_Command, 040, 41, "Command.bmp");
            MyCV.Create_tsbObj(this.TSB_AntennaRSSI, 043, 44, "Antenna.PNG");            
            MyCV.Create_tsbObj(this.TSB_AddButton, 045, 46, "Button.PNG");

            MyCV.Create_tsbObj(this.TSB_Save_RTBS, 28, 52, "Save.png");
            MyCV.Create_tsbObj(this.TSB_ClearBTN, 49, 50, "Clear.png");
            MyCV.Create_tsbObj(this.TSB_StopBTN, 22, 51, "Stop.png");

            // The send box tooltip and the terminal view's context menu take their texts straight
            // from LanguageCollectStr, so a language change reaches them through a new
            // WindowsCreate call.
            this.TSTB_Send.ToolTipText = MyFunction.LanguageCollectStr[42];

            this.tsmi_SleectRTBS.Text = MyFunction.LanguageCollectStr[53];
            this.tsmi_CopyRTBS.Text = MyFunction.LanguageCollectStr[54];
            this.tsmi_RecoveryRTBS.Text = MyFunction.LanguageCollectStr[55];
            this.tsmi_DeleteRTBS.Text = MyFunction.LanguageCollectStr[48];
            this.tsmi_ClearAllRTBS.Text = MyFunction.LanguageCollectStr[20]; ;

            // Header text of the single column in LV_Order.
            this.VCH_Order.Text = MyFunction.LanguageCollectStr[40];            

            MyCV.Create_tsbObj(this.TSB_M_Read, 83, 0, "Reading.png");
            MyCV.Create_tsbObj(this.TSB_M_Save, 28, 0, "Save.png");
            MyCV.Create_tsbObj(this.TSB_M_Reconstruction, 397, 0, "Memory.png");

            // The tabs and the memory tool strip use the saved system font, the same font
            // NodeBounds measures with.
            this.tabControl1.Font = RFID_Utility.Properties.Settings.Default.Sys_MyFont; 
            this.TS_Memory.Font = RFID_Utility.Properties.Settings.Default.Sys_MyFont; 

            // 工具列帶入圖片
            MyCV.Create_ImageObj(this.imageList1, "ItemEdit.bmp");
            MyCV.Create_ImageObj(this.imageList1, "SetCommand.png");
            MyCV.Create_ImageObj(this.imageList1, "TextSet.bmp");
            MyCV.Create_ImageObj(this.imageList1, "Reading.png");
            MyCV.Create_ImageObj(this.imageList1, "Load.png");
            MyCV.Create_ImageObj(this.imageList1, "Remarks.bmp");
            MyCV.Create_ImageObj(this.imageList1, "ScanView.png");
            MyCV.Create_ImageObj(this.imageList1, "Memory.png");

            this.tabP_Parameter.Text = MyFunction.LanguageCollectStr[16];
            this.tabP_Parameter.ImageIndex = 3;
            this.tabP_Terminal.Text = MyFunction.LanguageCollectStr[17];
            this.tabP_Terminal.ImageIndex = 6;
            this.tabP_Memory.Text = MyFunction.LanguageCollectStr[203];
            this.tabP_Memory.ImageIndex = 7;

            // Drawing is allowed again once all texts and images are in place.
            CheckDrawTV = false;
        }

        /// <summary>
        /// Widens a tagged node's rectangle by the width of its Tag text in Sys_MyFont plus 6
        /// pixels, keeping the left edge. With Bounds at X 40 and width 60 and a measured width of
        /// 50, Offset moves X to 65, and Inflate by 25 on each side gives X 40 and width 110. An
        /// odd width loses one pixel to the halving. The result is the area filled for a selected
        /// node, framed when focused and hit-tested by treeView1_MouseUp; untagged nodes keep
        /// Bounds.
        /// </summary>
        private Rectangle NodeBounds(TreeNode ObjNode)
        {
            Rectangle nodeBounds = ObjNode.Bounds;
            if (ObjNode.Tag != null)
            {
                Font nodeFont = RFID_Utility.Properties.Settings.Default.Sys_MyFont;
                
                // Calculate the bounds of the node 
                Graphics g = treeView1.CreateGraphics();
                // A Graphics object from the tree is used only to measure the text and is disposed
                // right after.
                int nWidth = Convert.ToInt32(g.MeasureString(ObjNode.Tag.ToString(), nodeFont).Width)+6;
                g.Dispose();
                nodeBounds.Offset(nWidth / 2 , 0); 
                nodeBounds = Rectangle.Inflate(nodeBounds, nWidth / 2 , 0); 
            }
            return nodeBounds;
        }

        /// <summary>
        /// With bRunSetOccultation at 0, the listed indexes return false: this hides their value in
        /// the tree and makes ModifySetParameter open no editor for them. Any other setting lets
        /// every index through.
        /// </summary>
        internal static bool IsRunSetting(short TabIndex)
        {
            if (MyFunction.bRunSetOccultation == 0)
            {
                if (TabIndex == 1320) return false;
                if (TabIndex == 1650) return false;
                if (TabIndex == 1680) return false;
                if (TabIndex == 1620) return false;

                if (TabIndex == 220) return false;
                if (TabIndex == 450) return false;
                if (TabIndex == 1270) return false;
                if (TabIndex == 1240) return false;                
                if (TabIndex == 1010) return false;
                if (TabIndex == 1290) return false;

                if (TabIndex == 1400) return false;
                if (TabIndex == 1540) return false;
                if (TabIndex == 1580) return false;
                if (TabIndex == 1500) return false;
                if (TabIndex == 1370) return false;
                if (TabIndex == 1340) return false;
                if (TabIndex == 1460) return false;
            }
            return true;
        }

        /// <summary>
        /// Decides whether a node's value text is drawn. With My_RunRFID at 2, every index is drawn
        /// and IsRunSetting is not consulted. Otherwise the listed indexes are never drawn and the
        /// rest are filtered by IsRunSetting. RunSend_P also uses this to skip sending hidden
        /// items.
        /// </summary>
        internal static bool IsDrawNode(short TabIndex)
        {
            if (RFID_Utility.Properties.Settings.Default.My_RunRFID == 2) return true;  // RD5000 , No function.

            if (TabIndex == 82) return false;
            if (TabIndex == 1481) return false;
            if (TabIndex == 1391) return false;
            if (TabIndex == 1361) return false;
            if (TabIndex == 1261) return false;
            if (TabIndex == 1521) return false;
            if (TabIndex == 1601) return false;

            if (TabIndex == 1561) return false;
            if (TabIndex == 1421) return false;
            if (TabIndex == 1311) return false;
            if (TabIndex == 1030) return false;
            if (TabIndex == 470) return false;
            if (TabIndex == 240) return false;
            if (TabIndex == 1671) return false;
            if (TabIndex == 1641) return false;
            if (TabIndex == 1701) return false;

            return IsRunSetting(TabIndex);
        }
 
        /// <summary>
        /// 繪製訊息
        /// </summary>
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Returns during closing, for a missing node, or while the guard is set. The guard is
            // then set for this call, so a redraw raised while the handler changes a node's image
            // returns at once.
            if (MyFunction.blProgramRun || e.Node == null || CheckDrawTV)
                return;

            CheckDrawTV = true;
            // Draw the background and node text for a selected node.
            byte rFF = 0;
            // A selected node gets a green fill over NodeBounds and white text; other nodes are
            // drawn by the control itself through DrawDefault. The value text is added after
            // either.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // Draw the background of the selected node.
                e.Graphics.FillRectangle(Brushes.Green, NodeBounds(e.Node));
                // Retrieve the node font. If the node font has not been set,
                // use the TreeView font.
                Font nodeFont = e.Node.NodeFont;
                if (nodeFont == null)
                {
                    TreeView tV = (TreeView)sender;
                    nodeFont = tV.Font;
                }
                // Draw the node text.
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Convert.ToSingle(e.Bounds.Left - 2), Convert.ToSingle(e.Bounds.Top));
            }
            else e.DrawDefault = true;

            // 項目值表示色 
            if (e.Node.Tag != null)
            {
                // Only items below 1960 show a value. The OrdersHandle gets SendTabIndex 1 for
                // items below 1862; others keep its default. The value text, ": " plus
                // ShowSetTabStr(index, 0), is built only when IsDrawNode allows it; otherwise an
                // empty string is drawn.
                MyFunction.SetTagArray My_Tag = (MyFunction.SetTagArray)e.Node.Tag;
                if (My_Tag.TabIndex < 1960)
                {
                    OrdersHandle MyOrder = new OrdersHandle();
                    if (My_Tag.TabIndex < 1862) MyOrder.SendTabIndex = 1;

                    if (IsDrawNode(My_Tag.TabIndex)) rFF = 1;

                    string rString = "";
                    if (rFF != 0)
                    {
                        if (My_Tag.TabIndex == 70)
                            rString = "";
                        rString = ": " + MyOrder.ShowSetTabStr(My_Tag.TabIndex, 00);
                    }

                    Font nodeFont = RFID_Utility.Properties.Settings.Default.Sys_MyFont;
                    if (My_Tag.TabIndex < 1960)
                    {
                        // rFF is reused here: the colour and icon come from CheckTabIsLoad[1,
                        // index], not from IsDrawNode. A loaded item draws in blue with image 5.
                        // An unloaded one draws in dim grey, and if it still shows image 5 (and is
                        // below 1862) it falls back to image 2, or to 1 + SourceTableLoad when
                        // that is above 1, e.g. image 3 for SourceTableLoad 2.
                        if (MyFunction.CheckTabIsLoad[1, My_Tag.TabIndex]) rFF = 1;
                        else rFF = 0;
                    }

                    if (rFF == 1 && My_Tag.TabIndex < 1960)
                    {
                        // The value is drawn at Right + 2 of e.Bounds, just past the node's own
                        // text.
                        e.Graphics.DrawString(rString, nodeFont, Brushes.Blue, Convert.ToSingle(e.Bounds.Right + 2), Convert.ToSingle(e.Bounds.Top));

                        // Images are only assigned when they differ, so a node already showing the
                        // right icon is not updated again while drawing.
                        if (e.Node.ImageIndex != 5)
                        {
                            e.Node.ImageIndex = 5;
                            e.Node.SelectedImageIndex = 5;
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString(rString, nodeFont, Brushes.DimGray, Convert.ToSingle(e.Bounds.Right + 2), Convert.ToSingle(e.Bounds.Top));

                        if (e.Node.ImageIndex == 5  && My_Tag.TabIndex < 1862)
                        {
                            int nIndex = 2;
                            if (MyFunction.SourceTableLoad > 1)
                                nIndex = 1 + MyFunction.SourceTableLoad;
                            e.Node.ImageIndex = nIndex;
                            e.Node.SelectedImageIndex = nIndex;
                        }
                    }
                }
            }

            // The focus frame is a dotted black rectangle over NodeBounds, shrunk by one pixel so
            // its right and bottom edges fall inside the filled area. The pen is disposed in
            // finally even if drawing throws.
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                Pen focusPen = new Pen(Color.Black);
                try
                {
                    focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    Rectangle rectangle = NodeBounds(e.Node);
                    rectangle.Size = new Size(rectangle.Width - 1, rectangle.Height - 1);
                    e.Graphics.DrawRectangle(focusPen, rectangle);
                }
                finally { 
                    if (focusPen != null) 
                        focusPen.Dispose(); 
                }
            }
            CheckDrawTV = false;
        }

        /// <summary>
        /// 滑鼠按鈕
        /// </summary>
        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {
            // Mouse selection sets RunParameterSet, which ModifySetParameter requires before it
            // opens an editor.
            if (MyFunction.blProgramRun  || CheckDrawTV)
                return;

            TreeNode selectedNode;
            // After NodesExpand has reopened a path, the first mouse up selects that stored node
            // wherever the click was, and the flag is cleared.
            if (RunShowNode)
            {
                selectedNode = treeView1.GetNodeAt(MyNodePlace);
                treeView1.SelectedNode = selectedNode;
                RunShowNode = false;
                return;
            }
            // A left click inside the widened bounds allows editing. Right clicks, clicks beside
            // the text and clicks on empty space clear RunParameterSet. Setting SelectedNode here
            // raises AfterSelect.
            selectedNode = treeView1.GetNodeAt(e.X, e.Y);
            if (selectedNode == null)
                RunParameterSet = false;
            else if (NodeBounds(selectedNode).Contains(e.X, e.Y))
            {
                if (e.Button == MouseButtons.Left)
                    RunParameterSet = true;
                else
                    RunParameterSet = false;
                treeView1.SelectedNode = selectedNode;
            }
            else
                RunParameterSet = false;
        }

        /// <summary>
        /// 選擇那個項目
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The selected node's text and tag become MyFunction.TreeItemName and
            // TreeItemTagArray, the current item that the double-click check, WinTitleShow,
            // ModifySetParameter and the Send/Read handlers act on.
            if (MyFunction.blProgramRun || CheckDrawTV)
                return;

            TreeView TreeView_N = (TreeView)sender;
            // While unlinked, picking a node with image 3 rebuilds the tree with the stored path
            // instead of recording the new selection.
            if (!MyFunction.LinkMachine && TreeView_N.SelectedNode.ImageIndex == 3)
            {
                this.TreeNodeCreate(true);
            }
            else
            {
                MyFunction.TreeItemName = TreeView_N.SelectedNode.Text;
                MyFunction.TreeItemTagArray = (MyFunction.SetTagArray)TreeView_N.SelectedNode.Tag;

                txt_Prompt.Text = "";
                txt_Prompt.SelectedText = MyFunction.LanguageCollectStr[MyFunction.TreeItemTagArray.PointS] + "\r\n";
                txt_Prompt.SelectedText = MyFunction.LanguageCollectStr[271] + "\r\n";
            }
        }
        /// <summary>
        /// Title for the editor window. The listed item indexes get texts 170 to 186 in order, and
        /// each is one above an index that IsRunSetting hides. Other items use the tree item's
        /// name.
        /// </summary>
        private string WinTitleShow()
        {
            if (MyFunction.TreeItemTagArray.TabIndex == 221)  return MyFunction.LanguageCollectStr[170];
            else if (MyFunction.TreeItemTagArray.TabIndex == 451)  return MyFunction.LanguageCollectStr[171];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1241)  return MyFunction.LanguageCollectStr[172];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1271)  return MyFunction.LanguageCollectStr[173];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1011)  return MyFunction.LanguageCollectStr[174];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1291)  return MyFunction.LanguageCollectStr[175];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1321)  return MyFunction.LanguageCollectStr[176];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1341)  return MyFunction.LanguageCollectStr[177];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1371)  return MyFunction.LanguageCollectStr[178];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1401)  return MyFunction.LanguageCollectStr[179];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1541)  return MyFunction.LanguageCollectStr[180];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1581)  return MyFunction.LanguageCollectStr[181];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1501)  return MyFunction.LanguageCollectStr[182];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1461)  return MyFunction.LanguageCollectStr[183];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1621)  return MyFunction.LanguageCollectStr[184];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1651)  return MyFunction.LanguageCollectStr[185];
            else if (MyFunction.TreeItemTagArray.TabIndex == 1681)  return MyFunction.LanguageCollectStr[186];
            else return MyFunction.TreeItemName;
        }
        /// <summary>
        /// bRunType is cleared before the editor opens; the code treats a non-zero value after the
        /// dialog as an accepted change.
        /// </summary>
        private void ModifySetParameter()
        {
            MyFunction.bRunType = 0;

            // WinMyForm starts as a plain Form and is replaced by the editor chosen below. When no
            // branch picks one, the method returns before anything is shown.
            Form WinMyForm = new Form();
            // 執行參數有修改
            if (MyFunction.TreeItemTagArray.TabIndex < 1960 && RunParameterSet)
            {
                // Items hidden by IsRunSetting open no editor.
                if (!IsRunSetting(MyFunction.TreeItemTagArray.TabIndex)) return;

                // The editor is picked from InputStructure. [1] of 2 to 4 with [2] of 1 gives
                // WinParameter; [1] of 5 gives WinText; [1] of 1 with [2] of 12 gives
                // WinTimerMachine; [1] of 6 gives one of several forms chosen by [2] and [3]; [1]
                // of 7 gives WinScopeBlock. For {x, 3, 1, ...} that is WinParameter.
                if (MyFunction.TreeItemTagArray.InputStructure[1] > 1 && MyFunction.TreeItemTagArray.InputStructure[1] < 5 && MyFunction.TreeItemTagArray.InputStructure[2] == 1)
                    WinMyForm = new WinParameter();  // 參數視窗   
                else if (MyFunction.TreeItemTagArray.InputStructure[1] == 5)
                    WinMyForm = new WinText();  // 可輸入文字     
                else if (MyFunction.TreeItemTagArray.InputStructure[1] == 1 && MyFunction.TreeItemTagArray.InputStructure[2] == 12)
                {
                    if (MyFunction.LinkMachine)
                    {
                        // With a linked device the current value is read before WinTimerMachine
                        // opens; cTSMI_Read_Click does nothing unless the Setting tab is shown and
                        // the guard is clear.
                        cTSMI_Read_Click(new object(), new EventArgs());
                    }
                    WinMyForm = new WinTimerMachine();  // 設定時序
                }                    
                else if (MyFunction.TreeItemTagArray.InputStructure[1] == 6)
                {
                    // The checks run in order, so [2] of 2 with [3] of 1 reaches WinSleepTime only
                    // when the WinStartingPointerLen test fails, e.g. for item 66, or when [4] is
                    // not 0 or [5] is not 255.
                    if (MyFunction.TreeItemTagArray.InputStructure[2] == 4 && MyFunction.TreeItemTagArray.InputStructure[3] == 1 )
                        WinMyForm = new WinTagCategory();
                    else if (MyFunction.TreeItemTagArray.InputStructure[2] == 2 && 66 != MyFunction.TreeItemTagArray.TabIndex && MyFunction.TreeItemTagArray.InputStructure[4] == 00 && MyFunction.TreeItemTagArray.InputStructure[5] == 255)
                        WinMyForm = new WinStartingPointerLen();
                    else if (MyFunction.TreeItemTagArray.InputStructure[2] == 3 && MyFunction.TreeItemTagArray.InputStructure[3] == 4)
                        WinMyForm = new WinMemSequence();
                    else if (MyFunction.TreeItemTagArray.InputStructure[2] == 2 && MyFunction.TreeItemTagArray.InputStructure[3] == 1 )
                        WinMyForm = new WinSleepTime();
                    else if (MyFunction.TreeItemTagArray.InputStructure[2] == 1 && MyFunction.TreeItemTagArray.InputStructure[3] == 44 )
                        WinMyForm = new WinKeyboard(00);
                    else if (MyFunction.TreeItemTagArray.InputStructure[2] == 2 && MyFunction.TreeItemTagArray.InputStructure[3] == 2)
                        WinMyForm = new WinKeyboard(00);
                    else if (MyFunction.TreeItemTagArray.InputStructure[2] == 16 && MyFunction.TreeItemTagArray.InputStructure[3] == 9 )
                        WinMyForm = new WinKeyboard(04);
                    else if (MyFunction.TreeItemTagArray.InputStructure[2] == 18 && MyFunction.TreeItemTagArray.InputStructure[3] == 16 )
                        WinMyForm = new WinSechemeEPC(MyFunction.TreeItemTagArray.TabIndex);
                    else if (MyFunction.TreeItemTagArray.InputStructure[2] == 5 && MyFunction.TreeItemTagArray.InputStructure[3] == 67 )
                        WinMyForm = new WinFilterEPC(MyFunction.TreeItemTagArray.TabIndex);
                    else return;
                }
                else if (MyFunction.TreeItemTagArray.InputStructure[1] == 7 )
                        WinMyForm = new WinScopeBlock();
                else return;
            }
            else
            {
                // For items at 1960 and above, or without a left click on the node, only item
                // 10001 does anything: with a left click it reopens the link dialog as
                // CommPort_Click does.
                if (MyFunction.TreeItemTagArray.TabIndex == 10001 && RunParameterSet)
                {
                    LinkPort(true, true);
                    return;
                }
                return;
            }
            if (MyFunction.TreeItemTagArray.TabIndex < 1960)
            {
                // The item index is restored after the dialog, so the marking and sending below
                // apply to the edited item even if the dialog changed TreeItemTagArray.TabIndex.
                short Index_H = MyFunction.TreeItemTagArray.TabIndex;
                WinMyForm.Text = WinTitleShow();
                WinMyForm.ShowDialog();
                MyFunction.TreeItemTagArray.TabIndex = Index_H;
            }
            // An accepted change marks the item as loaded in row 1; item 1006 also marks 1008.
            if (MyFunction.bRunType > 0 && MyFunction.TreeItemTagArray.TabIndex < 1960)
            {
                if (MyFunction.TreeItemTagArray.TabIndex == 1006)
                {
                    MyFunction.CheckTabIsLoad[1, 1006] = true;
                    MyFunction.CheckTabIsLoad[1, 1008] = true;
                }
                else if (!MyFunction.CheckTabIsLoad[1, MyFunction.TreeItemTagArray.TabIndex])
                    MyFunction.CheckTabIsLoad[1, MyFunction.TreeItemTagArray.TabIndex] = true;

                // With a device linked, WriteTagS mode adds the item's order string (mode 2) to
                // LV_Order for a later batch write; otherwise cTSMI_Send_Click sends the value at
                // once.
                if (MyFunction.LinkMachine)
                {
                    if (MyFunction.WriteTagS)
                    {
                        OrdersHandle MyOrder = new OrdersHandle();
                        MyOrder.SendTabIndex = 1;
                        string OrderStr = MyOrder.ShowSetTabStr(MyFunction.TreeItemTagArray.TabIndex, 2);
                        My_SetListView MyListView = new My_SetListView();
                        MyListView.Create_ListNode(LV_Order, OrderStr, 1);
                    }
                    else
                    {
                        cTSMI_Send_Click(new object(), new EventArgs());
                    }
                }
            }
            // Any non-zero bRunType rebuilds the tree and reopens the edited item's path so the
            // new value is drawn.
            if (MyFunction.bRunType != 0)
            {
                this.TreeNodeCreate(true);
            }
        }
        /// <summary>
        /// 修改參數選項
        /// </summary>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            // The edit opens only when the selected node still matches the item AfterSelect
            // recorded, by both index and text; a mismatch does nothing.
            if (MyFunction.blProgramRun  || CheckDrawTV)
                return;

            TreeView TreeView_N = (TreeView)sender;
            if (TreeView_N.SelectedNode != null)
            {
                MyFunction.SetTagArray TN_Tag = (MyFunction.SetTagArray)TreeView_N.SelectedNode.Tag;
                if (MyFunction.TreeItemTagArray.TabIndex != TN_Tag.TabIndex) return;
                if (MyFunction.TreeItemName != TreeView_N.SelectedNode.Text) return;
                // For device type 1, item 103 cannot be edited while SetTabParameter[1, 100] is 2.
                if (RFID_Utility.Properties.Settings.Default.My_RunRFID == 1)
                {
                    if (MyFunction.TreeItemTagArray.TabIndex == 103)
                    {
                        if ( MyFunction.SetTabParameter[1, 100] == 2 )
                            return;
                    }
                }
                this.ModifySetParameter();
            }
        }

        private void treeView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) on the tree acts as a double-click; the key event args are
            // passed in place of plain EventArgs.
            if (e.KeyChar == 13 )
            {
                treeView1_DoubleClick(sender, e);
            }
        }
        #endregion

        #region // 下拉功能
        private void LanguageState()
        {
            // A Language setting of 1 checks the Definition item; any other value checks English.
            tsmi_English.Checked = false;
            tsmi_Definition.Checked = false;
            if (RFID_Utility.Properties.Settings.Default.Language == 1)
                tsmi_Definition.Checked = true;
            else
                tsmi_English.Checked = true;
        }

        /// <summary>
        /// 按鈕啟用
        /// </summary>
        /// <param name="State">啟動/停止</param>
        private void ButtonEnabled( bool State )
        {
            // Each toolbar button is switched together with its matching menu item.
            this.tsb_Reset.Enabled = State; this.tsmi_Reset.Enabled = State;
            this.tsb_Update.Enabled = State; this.tsmi_Update.Enabled = State;
            this.tsb_Retrieve.Enabled = State; this.tsmi_Retrieve.Enabled = State;
            this.tsb_Machine.Enabled = State; this.tsmi_MachineView.Enabled = State;
            // The memory item is switched only for device type 1; for other types its state is
            // left as it was.
            if (MyFunction.IsRun_RFID_Type == 1)
                this.tsmi_ReadMemory.Enabled = State;

            this.cTSMI_Send.Enabled = State;
            this.cTSMI_Read.Enabled = State;
        }

        /// <summary>
        /// 讀查硬態
        /// </summary>
        private void ShowInterface()
        {
            // Brings the interface in line with MyFunction.LinkMachine: the buttons, the Terminal
            // page, the timer and the title.
            Communication_RFID.Obj_ShowInterface();   // 通訊顯示
            if (MyFunction.LinkMachine)
                this.ButtonEnabled(true);
            else
                this.ButtonEnabled(false);

            // IsTestViewPage records whether the Terminal page is in the tabs, so it is added (at
            // the end) or removed only once per change of link or test view option.
            if (MyFunction.bRunTestView && MyFunction.LinkMachine)
            {
                if (!MyFunction.IsTestViewPage)
                {
                    MyFunction.IsTestViewPage = true;
                    this.tabControl1.Controls.Add(this.tabP_Terminal);
                }
            }
            else
            {
                if(MyFunction.IsTestViewPage)
                {
                    MyFunction.IsTestViewPage = false;
                    this.tabControl1.TabPages.Remove(this.tabP_Terminal);
                }
            }

            // The timer runs only while linked. A tick that sees the link drop calls this method,
            // so the timer stops itself and starts again only when another call finds the device
            // linked.
            this.AutoTimer1.Enabled = MyFunction.LinkMachine;

            // The linked title joins the machine version and the text SwapParameterShow(1, 120, 9)
            // returns.
            if (MyFunction.LinkMachine)
                this.Text = MyFunction.MachineVersion + " , " + MyFunction.SwapParameterShow(1, 120, 9);
            else
                this.Text = (string)this.Tag;
        }

        /// <summary>
        /// 通訊連線
        /// </summary>
        private void LinkPort(bool RunForm, bool RunTN)
        {                
            // RunForm shows the Communication dialog; RunTN is passed on to TreeNodeCreate and
            // says whether the stored item is reopened. The guard keeps the tree from drawing
            // until the end.
            CheckDrawTV = true;
            if (RunForm)
            {
                Communication CommForm = new Communication(00);
                MyFunction.bRunType = 0;
                CommForm.ShowDialog();

                // The call from Load, (true, false), reads the device through WinProgress after a
                // link is made, then hands the timer AutoRunType 2 so it fetches unloaded items.
                // Without a link, InitiationSetTab(4) is called instead.
                if (RunForm && !RunTN)
                {
                    if (MyFunction.LinkMachine)
                    {
                        WinProgress WP = new WinProgress(0);
                        WP.ShowDialog();
                        Communication_RFID.AutoRunType = 2;
                        tssl_LineMessage.Text = MyFunction.LanguageCollectStr[322];
                    }
                    else
                    {
                        MyFunction.InitiationSetTab(4);
                    }
                }
                MyFunction.RunTestInterrupted= false;
            }
            // IsRun_RFID_Type still holds the type from before the dialog at this point.
            // TreeNodeCreate compares it with the saved setting, so the stored item is reopened
            // only when the dialog left the device type unchanged. The type is brought up to date
            // at the end.
            if (MyFunction.IsRun_RFID_Type == 0)
                MyFunction.IsRun_RFID_Type = RFID_Utility.Properties.Settings.Default.My_RunRFID;

            // When the dialog reported a change (bRunType above 0), or no dialog was shown, the
            // source row is chosen. Unlinked copies row 2 of SetTabParameter into row 3 for all
            // 1960 items and uses source 1; linked uses source 2. The tree is rebuilt here only
            // when a dialog was shown, so a call with RunForm false rebuilds nothing.
            if (MyFunction.bRunType > 0 || !RunForm)
            {
                if (!MyFunction.LinkMachine)
                {
                    for (short rLoop = 0; rLoop < 1960; rLoop++)
                        MyFunction.SetTabParameter[3, rLoop] = MyFunction.SetTabParameter[2, rLoop];
                    MyFunction.SourceTableLoad = 1;
                }
                else if (MyFunction.LinkMachine)
                {
                    MyFunction.SourceTableLoad = 2;
                }
                if (RunForm)
                    TreeNodeCreate(RunTN);
            }
            else
                TreeNodeCreate( RunTN);
            // ShowInterface runs in every case, so buttons, tabs, timer and title follow the new
            // link state.
            this.ShowInterface();

            MyFunction.IsRun_RFID_Type = RFID_Utility.Properties.Settings.Default.My_RunRFID;
            CheckDrawTV = false;
            // The Read Memory item is visible only for device type 1.
            if (MyFunction.IsRun_RFID_Type == 1)
                tsmi_ReadMemory.Visible = true;
            else 
                tsmi_ReadMemory.Visible = false;
        }

        /// <summary>
        /// 選擇通訊埠 RS232
        /// </summary>
        private void CommPort_Click(object sender, EventArgs e)
        {
            // No link dialog opens while closing or while another rebuild holds the guard.
            if (MyFunction.blProgramRun || CheckDrawTV)
                return;
            LinkPort(true, true);
        }

        private void RFID_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // blProgramRun is set at once so the tree handlers return during the close; every path
            // that cancels the close resets it.
            MyFunction.blProgramRun = true;
            // Without a language table the window closes without asking.
            if (MyFunction.LanguageCollectStr == null)
            {
                e.Cancel = false;   // 結束程式
            }
            else
            {
                // A running memory read blocks closing without a message.
                if (RunMemoryRead)
                {
                    e.Cancel = true;
                    MyFunction.blProgramRun = false;
                }
                else if (MessageBox.Show(MyFunction.LanguageCollectStr[32] + "?\r\n" + MyFunction.LanguageCollectStr[326], "RFID", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) !=
                                         DialogResult.OK)
                {
                    e.Cancel = true;
                    MyFunction.blProgramRun = false;
                }
                else
                {
                    e.Cancel = false;   // 結束程式
                    // On a confirmed exit, the window size and all settings, including the saved
                    // terminal buttons and file paths, are written by Settings.Save.
                    RFID_Utility.Properties.Settings.Default.MainWidth = this.Width;
                    RFID_Utility.Properties.Settings.Default.MainHeight = this.Height;
                    RFID_Utility.Properties.Settings.Default.Save();

                    // The serial port is closed if it is still open or the reader is still marked
                    // linked. The auto timer stops first: MENDW0's reply unlinks the reader, and a
                    // tick pumped while Close waits for it would run ShowInterface mid-close.
                    this.AutoTimer1.Enabled = false;
                    if (Communication_RFID.objRS232.IsOpen || MyFunction.LinkMachine)
                        Communication_RFID.Close(true);

                    // After the port, any open debug window is closed and CallHelpRun(false) is
                    // called.
                    if (MyFunction.blWin_DebugShow)
                    {
                        MyFunction.Obj_ShowDebugWin.Close();
                    }

                    MyFunction.CallHelpRun(false);
                }
            }
        }

        /// <summary>
        /// 離開程式
        /// </summary>
        private void RunExit_Click(object sender, EventArgs e)
        {
            // Close raises RFID_Main_FormClosing, which asks for confirmation.
            this.Close();
        }

        /// <summary>
        /// Firmware
        /// </summary>
        private void tsmi_Firmware_Click(object sender, EventArgs e)
        {
            // Firmware work is refused while a device is linked. Otherwise the Communication
            // dialog opens in mode 1 under the guard, then the tree is rebuilt without reopening
            // the stored item and the interface follows the link state.
            if (MyFunction.LinkMachine)
            {
                MessageBox.Show(MyFunction.LanguageCollectStr[342], MyFunction.LanguageCollectStr[13], MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                CheckDrawTV = true;
                Communication CommForm = new Communication(01);
                MyFunction.bRunType = 0;
                CommForm.ShowDialog();
                this.TreeNodeCreate(false);
                this.ShowInterface();
                CheckDrawTV = false;
            }
        }

        /// <summary>
        /// 轉換語言
        /// </summary>
        private void ChangeLanguage(bool rWin)
        {
            // Texts, menus and the tree are rebuilt only when LoadLanguage succeeds; the size and
            // layout steps below run in any case.
            CheckDrawTV = true;
            if (MyFunction.LoadLanguage())
            {
                LanguageState();
                WindowsCreate();
                this.TreeNodeCreate( false);
                this.ShowInterface();

                txt_Prompt.Text = "";
                txt_Prompt.SelectedText = MyFunction.LanguageCollectStr[270] + "\r\n";
                txt_Prompt.SelectedText = MyFunction.LanguageCollectStr[271] + "\r\n";
            }
            // rWin restores the saved window size, as the Workplace path asks for.
            if (rWin)
            {
                this.Width = RFID_Utility.Properties.Settings.Default.MainWidth;
                this.Height = RFID_Utility.Properties.Settings.Default.MainHeight;
            }

            int nIndex;
            // In WriteTagS mode LV_Order is placed between the tree and the prompt, and the old
            // tree and prompt widths are kept in their Tag. With form width 632, prompt 165 and
            // tree 460: the list starts at 316 - 165 = 151 and is 230 + 41 = 271 wide, the tree
            // shrinks to 151, and the prompt moves to 422 and gets 632 - 422 = 210.
            if (MyFunction.WriteTagS)
            {
                LV_Order.Visible = true;
                nIndex = this.Width / 2 - txt_Prompt.Width;
                LV_Order.Location = new Point(nIndex, 0);

                nIndex = treeView1.Width / 2 + txt_Prompt.Width / 4;
                LV_Order.Size = new Size(nIndex, LV_Order.Height);
               
                this.treeView1.Tag = this.treeView1.Width;
                treeView1.Width = LV_Order.Location.X;

                nIndex = LV_Order.Location.X + LV_Order.Width;
                this.txt_Prompt.Tag = this.txt_Prompt.Width;
                txt_Prompt.Location = new Point(nIndex, 0);
                nIndex = this.Width - nIndex;
                txt_Prompt.Size = new Size(nIndex, txt_Prompt.Height);
            }
            else
            {
                // Leaving WriteTagS mode restores the widths saved in Tag and moves the prompt
                // back beside the tree. This runs only if the list was showing, because only then
                // were the Tags filled.
                if (LV_Order.Visible)
                {
                    treeView1.Width = (int)this.treeView1.Tag;
                    txt_Prompt.Width = (int)this.txt_Prompt.Tag;

                    txt_Prompt.Location = new Point(treeView1.Width, 0);
                }
                LV_Order.Visible = false;
            }
            CheckDrawTV = false;
        }

        /// <summary>
        /// 語言定義
        /// </summary>
        private void tsmi_SetLanguage_Click(object sender, EventArgs e)
        {
            // The language is chosen by menu item Name: Definition sets 1 and any other item sets
            // 0. The window size is kept.
            ToolStripMenuItem iLanguage = (ToolStripMenuItem)sender;
            switch (iLanguage.Name)
            {
                case "tsmi_Definition":
                    RFID_Utility.Properties.Settings.Default.Language = 1; break;
                default:
                    RFID_Utility.Properties.Settings.Default.Language = 0; break;
            }
            this.ChangeLanguage(false);
        }

        /// <summary>
        /// 工作環境
        /// </summary>
        private void tsmi_Workplace_Click(object sender, EventArgs e)
        {
            // bRunType is cleared first, so a non-zero value afterwards means the Workplace dialog
            // applied a change.
            Workplace MyForm = new Workplace();
            MyFunction.bRunType = 0;
            MyForm.ShowDialog();

            if (MyFunction.bRunType != 0)
            {
                // When linked on the Setting tab outside WriteTagS mode, a bRunType of 2 sends
                // item 90 in mode 2. Language, layout and the saved size are then applied again.
                if (tabControl1.SelectedTab.Name == "tabP_Parameter" && MyFunction.LinkMachine)
                {
                    if (MyFunction.bRunType == 2 && !MyFunction.WriteTagS)
                        RunSend_P(90, 2); 
                }
                this.ChangeLanguage(true);
            }
        }
        /// <summary>
        /// 重置
        /// </summary>
        private void tsb_Reset_Click(object sender, EventArgs e)
        {
            // bRunType is set to 3 before the question; a cancel clears it back to 0 and nothing
            // is reset.
            MyFunction.bRunType = 3;    // 設定重置
            string titleStr = MyFunction.LanguageCollectStr[18];
            string msg = MyFunction.LanguageCollectStr[38] + "?\r\n" + MyFunction.LanguageCollectStr[326];
            if (MessageBox.Show(msg, titleStr, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
            {
                MyFunction.bRunType = 0;    // 設定重置
            }
            else
            {
                CheckDrawTV = true;
                // A value of 1 copies row 3 of SetTabParameter back into row 1 and clears every
                // loaded flag in row 1. A value other than 1 or 3 calls InitiationSetTab(1).
                if (MyFunction.bRunType == 1)
                {
                    for (short rTV = 0; rTV < 1960; rTV++)
                    {
                        MyFunction.SetTabParameter[1, rTV] = MyFunction.SetTabParameter[3, rTV];
                        MyFunction.CheckTabIsLoad[1, rTV] = false;                        
                    }
                }
                else if (MyFunction.bRunType == 3)
                {
                    // IsRunAuto holds the timer off while the fixed reset command is sent with
                    // IsLoadOrder 1, the table is reinitialised with source 0, and AutoRunType 0
                    // stops automatic reads. IsRunAuto is cleared before tsb_Retrieve_Click, which
                    // would otherwise only queue a retrieve and return.
                    IsRunAuto = true;
                    byte[] Order = System.Text.Encoding.ASCII.GetBytes("MDEFW0");
                    Communication_RFID.IsLoadOrder = 1;     // 自動讀取參數
                    Communication_RFID.SendData(Order);
                    MyFunction.SourceTableLoad = 0;
                    MyFunction.InitiationSetTab(2);
                    Communication_RFID.AutoRunType = 0;
                    IsRunAuto = false;

                    this.tsb_Retrieve_Click(sender, e);      // 啟動機器資料讀取
                }
                else
                {
                    MyFunction.InitiationSetTab(1);
                }

                // After a device reset the interface is refreshed (outside WriteTagS mode) rather
                // than the tree rebuilt; other resets rebuild the tree with the stored item.
                if (MyFunction.bRunType == 3)
                {
                    if (!MyFunction.WriteTagS) 
                        ShowInterface();
                }
                else
                    this.TreeNodeCreate(true);
                CheckDrawTV = false;
                treeView1.Invalidate();   // the guard skipped the tree's drawing during the rebuild: draw it now
            }
        }
        /// <summary>
        /// 設定按鈕狀態
        /// </summary>
        private void SetButtonStatus(bool State, byte RunType)
        {
            // The menu bar and main toolbar are always switched. RunType 1, used by terminal
            // tests, also switches the command strip and the Clear button; any other value
            // switches the tree instead.
            this.menuStrip1.Enabled = State;
            this.toolStrip1.Enabled = State;
            if (RunType == 1)
            {
                this.TS_TestSet.Enabled = State;
                this.TSB_ClearBTN.Enabled = State;
            }
            else
            {
                this.treeView1.Enabled = State;
            }
        }

        /// <summary>
        /// Sends one item to the device. Mode 1 is used for reads (the timer and cTSMI_Read_Click)
        /// and mode 2 for writes. Items hidden by IsDrawNode count as done and are not sent, except
        /// item 82.
        /// </summary>
        private bool RunSend_P( short SetIndex, byte IsOrderMode )
        {
            if (!IsDrawNode(SetIndex) && SetIndex != 82)
                return true;
            string SendStr = "";
            OrdersHandle SetOrders = new OrdersHandle();
            SetOrders.SendTabIndex = 01;
            // The order string is built by OrdersHandle with SendTabIndex 1 and shown in the
            // status label before sending.
            SendStr = SetOrders.ShowSetTabStr(SetIndex, IsOrderMode);
            MyFunction.LineMessage.Text = SendStr;

            // Strings of four characters or fewer are not sent, and the method returns false.
            if (SendStr.Length > 4)
            {   
                byte[] Order = System.Text.Encoding.ASCII.GetBytes(SendStr);
                Communication_RFID.IsLoadOrder = 1;
                // A non-negative SendData result counts as sent; a read (mode 1) then marks the
                // item loaded in the current source row.
                if (Communication_RFID.SendData(Order) >= 0)
                {
                    if(1 == IsOrderMode) MyFunction.CheckTabIsLoad[MyFunction.SourceTableLoad, SetIndex] = true;
                    // Sending item 100 while bRunType is 2 also sends item 107 and marks 107
                    // unloaded, so the timer reads 107 back later.
                    if (MyFunction.bRunType == 2 && SetIndex == 100)
                    {
                        SendStr = SetOrders.ShowSetTabStr(107, IsOrderMode);
                        Order = System.Text.Encoding.ASCII.GetBytes(SendStr);
                        Communication_RFID.SendData(Order); ;
                        MyFunction.CheckTabIsLoad[MyFunction.SourceTableLoad, 107] = false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 設定傳送
        /// </summary>
        private void cTSMI_Send_Click(object sender, EventArgs e)
        {
            // Nothing is sent in WriteTagS mode or outside the linked Setting tab.
            if (MyFunction.WriteTagS) return;
            if (tabControl1.SelectedTab.Name == "tabP_Parameter" && MyFunction.LinkMachine)
            {
                if (MyFunction.blProgramRun || CheckDrawTV)
                    return;

                // If an exchange is running, AutoRunType 4 makes the timer call this handler again
                // once it is free.
                if (IsRunAuto)
                {
                    Communication_RFID.AutoRunType = 4;
                }
                else
                {
                    IsRunAuto = true;
                    // After a successful send, or a failed one while the link holds, the item is
                    // marked unloaded and AutoRunType 2 lets the timer read it back. A failure
                    // while linked also sets Reorganization, so that read rebuilds the tree. A
                    // failure with the link gone and an RS232 error instead refreshes the link
                    // state through LinkPort(false, true), without a dialog.
                    if (!RunSend_P(MyFunction.TreeItemTagArray.TabIndex, 2))
                    {
                        if (!MyFunction.LinkMachine && Communication_RFID.RS232Error)
                        {
                            LinkPort(false, true);
                        }
                        else
                        {
                            MyFunction.CheckTabIsLoad[MyFunction.SourceTableLoad, MyFunction.TreeItemTagArray.TabIndex] = false;
                            Communication_RFID.AutoRunType = 2;
                            Reorganization = true;
                        }
                    }
                    else
                    {
                        MyFunction.CheckTabIsLoad[MyFunction.SourceTableLoad, MyFunction.TreeItemTagArray.TabIndex] = false;
                        Communication_RFID.AutoRunType = 2; 
                    }
                    IsRunAuto = false;
                }
            }
        }

        /// <summary>
        /// 讀取參數
        /// </summary>
        private void cTSMI_Read_Click(object sender, EventArgs e)
        {
            if (MyFunction.WriteTagS) return;
            if (tabControl1.SelectedTab.Name == "tabP_Parameter" && MyFunction.LinkMachine)
            {
                if (MyFunction.blProgramRun || CheckDrawTV)
                    return;
                // If an exchange is running, AutoRunType 2 leaves reading to the timer's queue
                // instead of this item alone.
                if (IsRunAuto)
                {
                    Communication_RFID.AutoRunType = 2;
                    return;
                }
                IsRunAuto = true;
                // A read that fails with the link gone and an RS232 error refreshes the link
                // state; a successful one rebuilds the tree to show the value.
                if (!RunSend_P(MyFunction.TreeItemTagArray.TabIndex, 1))
                {
                    if (!MyFunction.LinkMachine && Communication_RFID.RS232Error)
                    {
                        LinkPort(false, true);
                    }
                }
                else
                    this.TreeNodeCreate(true);
                IsRunAuto = false;
            }
        }

        /// <summary>
        /// 機器資訊讀取
        /// </summary>
        private void tsb_Retrieve_Click(object sender, EventArgs e)
        {
            // In WriteTagS mode, Retrieve and Update pass the LV_Order list to
            // Tag_WR_Handle.WR_Tag with mode 0 and 1 respectively.
            if (MyFunction.WriteTagS)
            {
                Tag_WR_Handle My_Tag_WR_H = new Tag_WR_Handle();
                My_Tag_WR_H.WR_Tag(LV_Order, 00);
            }
            else
            {
                // If an exchange is running, AutoRunType 1 makes the timer start the retrieve
                // later.
                if (IsRunAuto)
                {
                    Communication_RFID.AutoRunType = 1;
                    return;
                }
                IsRunAuto = true;
                // The menus, toolbar and tree are disabled while WinProgress(0) runs modally.
                // Afterwards the tree is rebuilt without reopening the stored item, and
                // AutoRunType 2 returns the timer to reading unloaded items.
                SetButtonStatus(false, 0);
                WinProgress WP = new WinProgress(0);
                WP.ShowDialog();
                tssl_LineMessage.Text = MyFunction.LanguageCollectStr[322];
                this.TreeNodeCreate(false);
                Communication_RFID.AutoRunType = 2;
                SetButtonStatus(true, 0);
                IsRunAuto = false;
            }
        }

        /// <summary>
        /// 機器資訊設定
        /// </summary>
        private void tsb_Update_Click(object sender, EventArgs e)
        {
            if (MyFunction.WriteTagS)
            {
                Tag_WR_Handle My_Tag_WR_H = new Tag_WR_Handle();
                My_Tag_WR_H.WR_Tag(LV_Order, 01);
            }
            else
            {
                // Same pattern as Retrieve, with WinProgress(1) and a queued AutoRunType 3; the
                // tree is not rebuilt afterwards.
                if (IsRunAuto)
                {
                    Communication_RFID.AutoRunType = 3;
                    return;
                }
                IsRunAuto = true;
                SetButtonStatus(false, 0);
                WinProgress WP = new WinProgress(01);
                WP.ShowDialog();
                tssl_LineMessage.Text = MyFunction.LanguageCollectStr[322];
                Communication_RFID.AutoRunType = 2;
                SetButtonStatus(true, 0);
                IsRunAuto = false;
            }
        }
        #endregion

        #region // 自動傳送功能

        /// <summary>
        /// 自動傳送
        /// </summary>
        private void AutoTimer1_Tick(object sender, EventArgs e)
        {
            // Nothing runs during an exchange, a terminal test, WriteTagS mode or a memory read.
            // AutoRunType 1, 3 and 4 start the retrieve, update and send handlers; 2 reads one
            // queued item per tick.
            if ( IsRunAuto || Communication_RFID.RunTestThread) return;
            if (MyFunction.WriteTagS || RunMemoryRead) return;
            if (Communication_RFID.AutoRunType == 1)
                this.tsb_Retrieve_Click(sender, e);
            else if (Communication_RFID.AutoRunType == 2)
            {
                IsRunAuto = true;
                // The MyAutoRun list is walked one entry per tick. The index wraps to 0 only after
                // passing MyAutoTotalRun, so with a total of 3 the entries 0, 1, 2 and 3 are
                // visited before 0 again. Entries already loaded are skipped without a send, so
                // once all are loaded the walk sends nothing.
                if (MyFunction.MyAutoTotalRun > 0)
                {
                    if (MyFunction.MyAutoIndexRun > MyFunction.MyAutoTotalRun) MyFunction.MyAutoIndexRun = 0;
                    short RunI = MyFunction.MyAutoRun[MyFunction.MyAutoIndexRun];
                    if (!MyFunction.CheckTabIsLoad[MyFunction.SourceTableLoad, RunI])
                    {
                        RunSend_P(RunI, 1);
                        // The tree is rebuilt after a read that follows a failed send
                        // (Reorganization), or after item 70 on device type 2.
                        if (Reorganization || (MyFunction.IsRun_RFID_Type == 2 && RunI == 70))
                        {
                            TreeNodeCreate(true);
                            Reorganization = false;
                        }
                    }
                    ++MyFunction.MyAutoIndexRun;
                }
                IsRunAuto = false;
            }
            else if (Communication_RFID.AutoRunType == 3) this.tsb_Update_Click(sender, e);
            else if (Communication_RFID.AutoRunType == 4) this.cTSMI_Send_Click(sender, e);

            // On the Memory tab, while linked and not reading, a device of type 1 gets item 0 read
            // whenever the current minute differs from MyFunction.My_Minute.
            if (MyFunction.My_Minute != DateTime.Now.Minute && MyFunction.LinkMachine && !RunMemoryRead && tabControl1.SelectedTab.Name == "tabP_Memory")
            {
                if (RFID_Utility.Properties.Settings.Default.My_RunRFID == 1)
                                   RunSend_P(0, 1);
            }

            // A change in link state refreshes the interface once; ShowInterface also stops this
            // timer when the link is gone.
            if (OldLinkStatus != MyFunction.LinkMachine)
            {
                OldLinkStatus = MyFunction.LinkMachine;
                ShowInterface();
            }
        }
        #endregion

        #region // 自我測試
        /// <summary>
        /// The Modify/Delete menu is detached on each mouse down over the strip or its Clear and
        /// Stop buttons. TS_Button_MouseDown attaches it again on a right click over a saved
        /// button, so on this strip the menu appears only for saved buttons.
        /// </summary>
        private void Test_Button_MouseDown(object sender, MouseEventArgs e)
        {
            this.TS_NewButton.ContextMenuStrip = null;
        }

        /// <summary>
        /// 設定顏色及字型
        /// </summary>
        private void TSB_SetColorFont_Click(object sender, EventArgs e)
        {
            // The terminal view takes the saved font and colour again after the dialog closes,
            // whatever its result.
            Form WinMyForm = new Test_ColorFont();
            WinMyForm.ShowDialog();
            RTB_ShowView.Font = RFID_Utility.Properties.Settings.Default.Debug_Font;
            RTB_ShowView.BackColor = RFID_Utility.Properties.Settings.Default.Debug_BackColor;
        }
        /// <summary>
        /// Commands that start with "MTXTS" keep those five characters as ASCII and turn the rest
        /// into bytes from hex pairs; "MTXTS0A1B" (9 characters) gives the 7 bytes M, T, X, T, S,
        /// 0x0A, 0x1B. The array length, Length / 2 + 3, equals 5 + (Length - 5) / 2 when the
        /// length is odd, that is, with an even number of hex digits. Other commands are sent as
        /// plain ASCII. The command needs at least five characters, and a non-hex digit makes
        /// Convert.ToByte throw.
        /// </summary>
        private byte[] SwapHexadecimal(string Commands)
        {
            if (Commands.Substring(0, 5) == "MTXTS")
            {
                byte[] cCommands = new byte[Commands.Length / 2 + 3];
                byte[] rCommands = System.Text.Encoding.ASCII.GetBytes(Commands);
                short bl = 0;
                for (; bl < 5; bl++) cCommands[bl] = rCommands[bl];
                for (short il = 5; il < Commands.Length; il += 2, bl++)
                    cCommands[bl] = Convert.ToByte(Commands.Substring(il, 2),16);   
                return cCommands;
            }
            else
                return System.Text.Encoding.ASCII.GetBytes(Commands);
        }

        /// <summary>
        /// On a right click over a saved button, its Tag (the list index set by Add_TS_Button)
        /// selects the command and name copied into MyFunction. Test_RunButton tells Modify and
        /// Delete which entry to act on.
        /// </summary>
        private void TS_Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ToolStripButton tSB = (ToolStripButton)sender;
                string iTag = tSB.Tag.ToString();
                if (iTag.Length > 0)
                {
                    MyFunction.Test_ShowOrder = RFID_Utility.Properties.Settings.Default.Test_SendButton[(int)tSB.Tag].ToString();
                    MyFunction.Test_ShowOrderName = RFID_Utility.Properties.Settings.Default.Test_NameButton[(int)tSB.Tag].ToString();
                    MyFunction.Test_RunButton = (int)tSB.Tag;
                    this.TS_NewButton.ContextMenuStrip = CMS2_NewButton;
                }
            }
        }

        /// <summary>
        /// Commands starting with "MEND" are dropped here without a send. A fresh 1024-byte receive
        /// buffer is set before each send. The command must have at least four characters.
        /// </summary>
        private void Test_OrderSend( string Commands )
        {
            if (Commands.Substring(0, 4) == "MEND")
                return;
            if (MyFunction.RunTestInterrupted) MyFunction.RunTestInterrupted = false;
            Communication_RFID.inPortBuff = new byte[1024];

            byte[] cCommands = SwapHexadecimal(Commands);

            short lReturn = Communication_RFID.SendData(cCommands);

            // The sent bytes are shown in the terminal view with the send result. A reply is shown
            // after them and sets IsReforming, which tabControl1_Selecting later answers with a
            // retrieve.
            Communication_RFID.ShowCommand(RTB_ShowView, Communication_RFID.SendBufO, lReturn, true, 1);

            if (Communication_RFID.IsRead(0))
            {
                Communication_RFID.ShowCommand(RTB_ShowView, Communication_RFID.inPortBuff, Communication_RFID.CountsRead, false, 1);
                MyFunction.IsReforming = true;
            }
            else
                RTB_ShowView.SelectedText = MyFunction.LanguageCollectStr[338] + "\r\n";
        }

        private void TS_Button_Click(object sender, EventArgs e)
        {
            // The guard keeps a second button press from starting while one runs.
            if (CheckDrawTV) return;
            CheckDrawTV = true;
            MyFunction.RunTestInterrupted = false;
            ToolStripButton tSB = (ToolStripButton)sender;
            // A count of "0" sends the command once as a manual order (IsLoadOrder 2).
            if (RFID_Utility.Properties.Settings.Default.Test_CountSend[(int)tSB.Tag].ToString() == "0")
            {
                Communication_RFID.IsLoadOrder = 2;// 手動命令
                this.Test_OrderSend(RFID_Utility.Properties.Settings.Default.Test_SendButton[(int)tSB.Tag].ToString());
            }
            else
            {
                // Any other count runs Test_Operating, which is given the terminal view, the RSSI
                // group box and its bar. The pressed button and the terminal strips are disabled
                // meanwhile, and RunTestThread holds off the timer and redirects tab changes. Once
                // RunTestOrder returns, the box is hidden and everything is enabled again.
                tSB.Enabled = false;
                this.SetButtonStatus(false, 1);
                Communication_RFID.RunTestThread = true;

                MyFunction.Test_ShowOrder = RFID_Utility.Properties.Settings.Default.Test_SendButton[(int)tSB.Tag].ToString();
               
                Test_Operating Test = new Test_Operating();
                // The RSSI box is shown unless the command begins with "00".
                if (MyFunction.Test_ShowOrder.Substring(0, 2) != "00" ) GB1_RSSI.Visible = true;
                Test.ObjRTB = RTB_ShowView; Test.ObjGB = GB1_RSSI; Test.ObjGB.Font = new System.Drawing.Font("Tahoma", 9F);
                Test.ObjVPB = PB1_RSSI;
                Test.RunTestOrder();
                GB1_RSSI.Visible = false;

                Communication_RFID.RunTestThread = false;
                tSB.Enabled = true;
                this.SetButtonStatus(true, 1);
            }
            // Stop is enabled again here, because TSB_StopBTN_Click disables it while asking a run
            // to stop.
            TSB_StopBTN.Enabled = true;
            CheckDrawTV = false;
        }

        private void Txt_Order_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter sends the typed text when it is longer than five characters and no other send
            // holds the guard. In either case KeyChar is set to 0, so the text box does not take
            // the Enter.
            if (e.KeyChar == 13)
            {
                if ((TSTB_Send.Text.Length > 5) && !CheckDrawTV)
                {
                    CheckDrawTV = true;
                    Communication_RFID.IsLoadOrder = 02;// 手動命令
                    this.Test_OrderSend(TSTB_Send.Text);
                    CheckDrawTV = false;
                }
                e.KeyChar = (char)0;
            }
        }
        private void TSB_Order_Click(object sender, EventArgs e)
        {
            if (CheckDrawTV) return;
            CheckDrawTV = true;
            // The keyboard dialog is preloaded with the typed command. A bRunType of 1 afterwards
            // means the edited command is copied back into the box and sent.
            MyFunction.bRunType = 0;
            MyFunction.Test_ShowOrder = TSTB_Send.Text;
            Form WinMyForm = new WinKeyboard(1);
            WinMyForm.ShowDialog();
            if (MyFunction.bRunType == 1)
            {
                Communication_RFID.IsLoadOrder = 02;// 手動命令
                TSTB_Send.Text = MyFunction.Test_ShowOrder;
                Test_OrderSend(TSTB_Send.Text);
            }
            CheckDrawTV = false;
        }

        /// <summary>
        /// tsmi_Modify is shared. In WriteTagS mode LV_Order_MouseDown gives it the clear look, and
        /// here it empties the whole list and resets WriteTotalTag.
        /// </summary>
        private void tsmi_Modify_Click(object sender, EventArgs e)
        {
            if (MyFunction.WriteTagS)
            {
                if (LV_Order.Items.Count > 0)
                {
                    LV_Order.Items.Clear();
                    MyFunction.WriteTotalTag = 0;
                }
                return;
            }
            // Otherwise it edits saved button Test_RunButton, the one chosen by the last right
            // click.
            MyFunction.bRunType = 0;
            MyFunction.Test_ShowOrder = RFID_Utility.Properties.Settings.Default.Test_SendButton[MyFunction.Test_RunButton].ToString();
            MyFunction.Test_ShowOrderName =RFID_Utility.Properties.Settings.Default.Test_NameButton[MyFunction.Test_RunButton].ToString();

            Form WinMyForm;
            // One-shot buttons (count "0") are edited in WinKeyboard(3), which confirms with
            // bRunType 3. Repeating ones are edited in Test_AntennaRSSI(0), where any positive
            // bRunType is accepted and becomes the new count. The button's text sits at item index
            // + 2, past Clear and Stop.
            if (RFID_Utility.Properties.Settings.Default.Test_CountSend[MyFunction.Test_RunButton].ToString() == "0")
            {
                WinMyForm = new WinKeyboard(3);
                WinMyForm.ShowDialog();
                if (MyFunction.bRunType == 3)
                {
                    RFID_Utility.Properties.Settings.Default.Test_NameButton[MyFunction.Test_RunButton] = MyFunction.Test_ShowOrderName;
                    RFID_Utility.Properties.Settings.Default.Test_SendButton[MyFunction.Test_RunButton] = MyFunction.Test_ShowOrder;
                    RFID_Utility.Properties.Settings.Default.Test_CountSend[MyFunction.Test_RunButton] = "0";
                    TS_NewButton.Items[MyFunction.Test_RunButton + 2].Text = MyFunction.Test_ShowOrderName;
                }
            }
            else
            {
                WinMyForm = new Test_AntennaRSSI(0);
                WinMyForm.ShowDialog();
                if (MyFunction.bRunType > 0)
                {
                    RFID_Utility.Properties.Settings.Default.Test_NameButton[MyFunction.Test_RunButton] = MyFunction.Test_ShowOrderName;
                    RFID_Utility.Properties.Settings.Default.Test_SendButton[MyFunction.Test_RunButton] = MyFunction.Test_ShowOrder;
                    RFID_Utility.Properties.Settings.Default.Test_CountSend[MyFunction.Test_RunButton] = MyFunction.bRunType.ToString();
                    TS_NewButton.Items[MyFunction.Test_RunButton + 2].Text = MyFunction.Test_ShowOrderName;
                }
            }
        }

        private void tsmi_Delete_Click(object sender, EventArgs e)
        {
            // In WriteTagS mode, Delete removes the first row whose Tag string equals the focused
            // row's Tag, so with equal Tags the earlier row goes. WriteTotalTag drops by that
            // string's length.
            if (MyFunction.WriteTagS)
            {
                if (LV_Order.Items.Count < 1) return;

                // FocusedItem is null if no row has focus; nothing is deleted then.
                if (LV_Order.FocusedItem == null) return;
                string OnName = (string)LV_Order.FocusedItem.Tag;
                int Index_H;
                for (Index_H = 0; Index_H < LV_Order.Items.Count; Index_H++)
                {
                    if ((string)LV_Order.Items[Index_H].Tag == OnName)
                    {
                        LV_Order.Items[Index_H].Remove();
                        MyFunction.WriteTotalTag -= OnName.Length;
                        break;
                    }
                }
                return;
            }

            // Otherwise the entry is removed from all three lists and its button (item index + 2)
            // from the strip, keeping the lists parallel.
            RFID_Utility.Properties.Settings.Default.Test_NameButton.RemoveAt(MyFunction.Test_RunButton);
            RFID_Utility.Properties.Settings.Default.Test_SendButton.RemoveAt(MyFunction.Test_RunButton);
            RFID_Utility.Properties.Settings.Default.Test_CountSend.RemoveAt(MyFunction.Test_RunButton);
            TS_NewButton.Items.RemoveAt(MyFunction.Test_RunButton + 2);
            // With only Clear and Stop left, the menu is detached. Otherwise every saved button's
            // Tag is renumbered to its list index; deleting entry 1 of 0, 1, 2 turns the former
            // Tag 2 into 1.
            if (TS_NewButton.Items.Count == 2)
                TS_NewButton.ContextMenuStrip = null;
            else
            {
                int rLoop = 0;
                for (; rLoop < RFID_Utility.Properties.Settings.Default.Test_NameButton.Count; rLoop++)
                {
                    TS_NewButton.Items[rLoop + 2].Tag = rLoop;
                }
            }
        }

        private void TSB_ClearBTN_Click(object sender, EventArgs e)
        {
            // After confirmation, all three lists are emptied and the strip items are removed from
            // the end down to index 2, leaving Clear and Stop.
            if (RFID_Utility.Properties.Settings.Default.Test_NameButton.Count < 1) return;

            if (MessageBox.Show(MyFunction.LanguageCollectStr[50] + "?\r\n" + MyFunction.LanguageCollectStr[326],
                                MyFunction.LanguageCollectStr[49], MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            RFID_Utility.Properties.Settings.Default.Test_NameButton.Clear();
            RFID_Utility.Properties.Settings.Default.Test_SendButton.Clear();
            RFID_Utility.Properties.Settings.Default.Test_CountSend.Clear();
            for (int rLoop = TS_NewButton.Items.Count - 1; rLoop > 1; rLoop--)
            {
                TS_NewButton.Items.RemoveAt(rLoop);
            }
            TS_NewButton.ContextMenuStrip = null;
        }

        private void TSB_StopBTN_Click(object sender, EventArgs e)
        {
            // Stop acts only while a test run is active. It disables itself, sets
            // RunTestInterrupted and lets waiting messages run. If the run has already ended, it
            // is enabled again at once; otherwise TS_Button_Click enables it when the run
            // finishes.
            if (RFID_Utility.Properties.Settings.Default.Test_NameButton.Count < 1) return;
            if (!Communication_RFID.RunTestThread) return;
            TSB_StopBTN.Enabled = false;
            MyFunction.RunTestInterrupted = true;
            System.Windows.Forms.Application.DoEvents();
            if (!Communication_RFID.RunTestThread) TSB_StopBTN.Enabled = true;
        }

        /// <summary>
        /// Items.Add with a string creates a button at the end of the strip, so sIndex must be that
        /// new position: Items.Count before the add, or list index + 2 at startup. The Tag then
        /// stores the list index, sIndex - 2. Values below 2 are raised to 2.
        /// </summary>
        private void Add_TS_Button(string btn_Name, int sIndex)
        {
            if (sIndex < 2) sIndex = 2;
            TS_NewButton.Items.Add(btn_Name);
            TS_NewButton.Items[sIndex].Click += new System.EventHandler(this.TS_Button_Click);
            TS_NewButton.Items[sIndex].MouseDown += new MouseEventHandler(this.TS_Button_MouseDown);
            TS_NewButton.Items[sIndex].Tag = sIndex - 2;
        }

        private void TSB_AddButton_Click(object sender, EventArgs e)
        {
            // A bRunType of 2 from WinKeyboard(2) means a new one-shot button was confirmed. It is
            // appended to the strip and to all three lists with count "0".
            MyFunction.bRunType = 0;
            MyFunction.Test_ShowOrder = TSTB_Send.Text;
            MyFunction.Test_ShowOrderName = "";
            Form WinMyForm = new WinKeyboard(2);
            WinMyForm.ShowDialog();
            if (MyFunction.bRunType == 2)
            {
                Add_TS_Button(MyFunction.Test_ShowOrderName, TS_NewButton.Items.Count);
                RFID_Utility.Properties.Settings.Default.Test_NameButton.Add(MyFunction.Test_ShowOrderName);
                RFID_Utility.Properties.Settings.Default.Test_SendButton.Add(MyFunction.Test_ShowOrder);
                RFID_Utility.Properties.Settings.Default.Test_CountSend.Add("0");
            }
        }

        private void TSB_AntennaRSSI_Click(object sender, EventArgs e)
        {
            // A repeating test button starts from a fixed command; any positive bRunType from the
            // dialog becomes its count in Test_CountSend.
            MyFunction.bRunType = 0;
            MyFunction.Test_ShowOrder = "02010100006C";
            MyFunction.Test_ShowOrderName = "";
            Form WinMyForm = new Test_AntennaRSSI(0);
            WinMyForm.ShowDialog();
            if (MyFunction.bRunType > 0)
            {
                Add_TS_Button(MyFunction.Test_ShowOrderName, TS_NewButton.Items.Count);
                RFID_Utility.Properties.Settings.Default.Test_NameButton.Add(MyFunction.Test_ShowOrderName);
                RFID_Utility.Properties.Settings.Default.Test_SendButton.Add(MyFunction.Test_ShowOrder);
                RFID_Utility.Properties.Settings.Default.Test_CountSend.Add(MyFunction.bRunType.ToString());
            }
        }

        private void TSB_Save_RTBS_Click(object sender, EventArgs e)
        {
            // An empty terminal view saves nothing. The last path is offered again and remembered
            // in settings, which are written on exit. SaveFile with only a path writes rich text
            // format.
            if (RTB_ShowView.TextLength > 0)
            {
                saveFileDialog1.FileName = RFID_Utility.Properties.Settings.Default.Test_SavePath;
                saveFileDialog1.DefaultExt = "Rtf";
                saveFileDialog1.Filter = "RTF-File|*.rtf;*.Rtf;*.RTF";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    RFID_Utility.Properties.Settings.Default.Test_SavePath = saveFileDialog1.FileName;

                    RTB_ShowView.SaveFile(saveFileDialog1.FileName);
                    MessageBox.Show(MyFunction.LanguageCollectStr[322], MyFunction.LanguageCollectStr[28],
                                          MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
        }

        private void RTB_TSMI_Click(object sender, EventArgs e)
        {
            // Only Recovery (Undo) works on an empty view. Select All and Undo return without
            // moving the caret. Copy and Cut act on the current selection, and after them or a
            // confirmed Clear All the view scrolls and the caret moves to the end.
            ToolStripMenuItem rtbItem = (ToolStripMenuItem)sender;
            if (rtbItem.Name != "tsmi_RecoveryRTBS")
            {
                if (RTB_ShowView.TextLength < 1) return;
            }
            switch (rtbItem.Name)
            {
                case "tsmi_SleectRTBS": RTB_ShowView.Select(0, RTB_ShowView.TextLength); return;
                case "tsmi_CopyRTBS": RTB_ShowView.Copy(); break;
                case "tsmi_DeleteRTBS": RTB_ShowView.Cut(); break;
                case "tsmi_ClearAllRTBS":
                    if (MessageBox.Show(MyFunction.LanguageCollectStr[20] + "?\r\n" + MyFunction.LanguageCollectStr[326],MyFunction.LanguageCollectStr[48],
                                          MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;
                    RTB_ShowView.Clear(); break;
                default: RTB_ShowView.Undo(); return;
            }
            RTB_ShowView.ScrollToCaret();
            RTB_ShowView.SelectionStart = RTB_ShowView.TextLength;
        }
        #endregion

        #region // 切換TabControl
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // When SelectedTab is the Setting page: a running terminal test selects the page at
            // index 1. With the Memory page present, a memory read in progress does the same;
            // otherwise tsmi_ReadMemory_Click toggles the Memory page. A pending IsReforming from
            // a terminal reply is cleared and starts a retrieve.
            if (tabControl1.SelectedTab.Name == "tabP_Parameter")
            {
                if (Communication_RFID.RunTestThread)
                {
                    tabControl1.SelectTab(1);
                    tabControl1.SelectedTab.Name = "tabP_Terminal";
                }
                else
                {
                    if (MyFunction.IsRunMemoryPage)
                    {
                        if (RunMemoryRead)
                        {
                            tabControl1.SelectTab(1);
                            tabControl1.SelectedTab.Name = "tabP_Memory";
                        }
                        else
                            tsmi_ReadMemory_Click(sender, e);
                    }
                    if (MyFunction.IsReforming)
                    {
                        MyFunction.IsReforming = false;
                        tsb_Retrieve_Click(sender, e);
                    }
                }
            }
            else
            {
                 // && binds tighter than ||. The Setting page is forced while a retrieve or update
                 // holds the menu bar disabled (IsRunAuto with the menu bar off), and at any time
                 // in WriteTagS mode.
                 if (IsRunAuto && !menuStrip1.Enabled || MyFunction.WriteTagS)
                {
                    tabControl1.SelectTab(0);
                    tabControl1.SelectedTab.Name = "tabP_Parameter";
                }
            }
        }
        #endregion

        #region // 讀取記憶體
        /// <summary>
        /// While the Memory page is shown, the main toolbar and most menu items are disabled; Exit
        /// and Read Memory stay usable.
        /// </summary>
        private void SetRunButtonState( bool Mode)
        {
            toolStrip1.Enabled = Mode;
            tsmi_Communication.Enabled = Mode;
            tsmi_Workplace.Enabled = Mode;
            tsmi_Operation.Enabled = Mode;
            tsmi_Language.Enabled = Mode;
            tsmi_Firmware.Enabled = Mode;
        }
        private void tsmi_ReadMemory_Click(object sender, EventArgs e)
        {
            // A device whose MachineVersion begins with " HM3-n-" gets no memory page;
            // MachineVersion must have at least seven characters here. A read in progress also
            // blocks the toggle.
            if (MyFunction.MachineVersion.Substring(0, 7) == " HM3-n-")
                return;
            if (RunMemoryRead) return;

            // Each call flips the page. Save and Reconstruction start disabled until a read fills
            // the data.
            MyFunction.IsRunMemoryPage = !MyFunction.IsRunMemoryPage;
            TSB_M_Reconstruction.Enabled = false; TSB_M_Save.Enabled = false;
            if (MyFunction.IsRunMemoryPage)
            {
                // Mono keeps the selected index through Insert, so the page that was showing is
                // selected at its new index first; SelectTab(1) is then a real switch.
                TabPage Shown = tabControl1.SelectedTab;
                this.tabControl1.TabPages.Insert(1, this.tabP_Memory);
                SetRunButtonState(false);
                tabControl1.SelectTab(Shown);
                tabControl1.SelectTab(1);
                tabControl1.SelectedTab.Name = "tabP_Memory";
            }
            else
            {
                // Under Mono a shown text box lays out all its lines again when its page leaves the
                // tabs, which takes minutes for the hex view; the view is emptied first.
                RTB_M_ShowData.Clear();
                tabControl1.TabPages.Remove(this.tabP_Memory);
                SetRunButtonState(true);
                // Removing the page sets IsLoadOrder back to 1, replacing the 6 that memory work
                // sets.
                Communication_RFID.IsLoadOrder = 1;
            }
        }

        private void SetRunMemoryButton(bool Mode)
        {
            // Mode false marks memory work: the controls are disabled, the link label is shown for
            // progress and IsLoadOrder is set to 6. Mode true enables the controls again, with
            // Save and Reconstruction only once data has been read, and hides the progress bar.
            TSB_M_Read.Enabled = Mode;
            if (MyFunction.M_MemoryCount != 0)
            {
                TSB_M_Save.Enabled = Mode;
                TSB_M_Reconstruction.Enabled = Mode;
            }
            TSCB_M_ShowType.Enabled = Mode;
            tssl_LineMessage.Visible = !Mode;
            if (Mode)
                SetRunProgress(!Mode);
            else
                Communication_RFID.IsLoadOrder = 6; // M模式
        }

        /// <summary>
        /// When shown, the progress bar is reset to 0 and scaled to 2097152 bytes.
        /// </summary>
        private void SetRunProgress(bool Mode)
        {
            TSPB_M_ShowP.Visible = Mode;
            TSL_Progress.Visible = Mode;
            if (Mode)
            {
                TSPB_M_ShowP.Value = 00;
                TSPB_M_ShowP.Maximum = 2097152;
                TSL_Progress.Text = TSPB_M_ShowP.Value.ToString() + " %";
            }
        }

        private void TSCB_M_ShowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is shown before a read. The controls are disabled first, which also keeps
            // DoEvents below from re-entering this handler through the combo box.
            if (MyFunction.M_MemoryCount < 1) return;

            this.SetRunMemoryButton(false);
            uint nCount_I = 0; uint NewI = 0;
            byte[] ShowData;
            // Hex shows each byte as three characters, plus a line break after every 16 bytes.
            if (TSCB_M_ShowType.Text == "Hex") ShowData = new byte[MyFunction.M_MemoryCount * 3 + MyFunction.M_MemoryCount / 8];
            else ShowData = new byte[MyFunction.M_MemoryCount];

            foreach (byte nField in MyFunction.M_MachineData)
            {

                if (TSCB_M_ShowType.Text == "Hex")
                {
                    // Each byte takes the first three characters of gSwapASCII(byte, 2).
                    string FieldStr = MyFunction.gSwapASCII(nField, 02);
                    char[] FieldChar = FieldStr.ToCharArray();                    

                    // For 16 bytes this writes 48 characters and a CR LF, 50 in all, matching the
                    // buffer size 16 * 3 + 16 / 8; a full 2097152-byte dump needs 6553600.
                    for (byte rLoop = 0; rLoop < 3; rLoop++)
                        ShowData[NewI++] = (byte)FieldChar[rLoop];
                    // Rows of 16 bytes: Mono's text box cannot lay out the dump as one 6 MB line.
                    if (nCount_I % 16 == 15) { ShowData[NewI++] = 13; ShowData[NewI++] = 10; }
                }
                else if ((nField > 0x1f && nField < 127) || nField == 10 || nField == 13)
                {
                    // The text view keeps printable ASCII from 0x20 to 0x7E plus LF and CR, and
                    // only from byte 4096 on, so the first 4096 bytes never appear. Buffer bytes
                    // that are not filled stay 0.
                    if (nCount_I > 4095)
                    {
                        ShowData[NewI++] = nField;
                    }
                }

                // Every 40960 bytes the view and status label show progress, and DoEvents keeps
                // the window responsive.
                if ((nCount_I % 40960) == 0)
                {
                    uint ShowPercent = (nCount_I * 100) / 2097152;

                    RTB_M_ShowData.Text = MyFunction.LanguageCollectStr[399]  + "... " + nCount_I + " / " + (2097152).ToString() + " Bytes\r\n" ;
                    tssl_LineMessage.Text = nCount_I.ToString() + " Bytes";
                    System.Windows.Forms.Application.DoEvents();
                }
                nCount_I++;
            }

            // The finished text replaces the progress line in one append; a line break is then
            // added at the end and the view scrolls there.
            RTB_M_ShowData.Clear();
            RTB_M_ShowData.AppendText(System.Text.Encoding.ASCII.GetString(ShowData));

            RTB_M_ShowData.SelectionStart = RTB_M_ShowData.TextLength;
            RTB_M_ShowData.SelectedText = "\r\n";
            RTB_M_ShowData.ScrollToCaret();

            SetRunMemoryButton(true);
        }

        private void TSB_M_Read_Click(object sender, EventArgs e)
        {
            // RunMemoryRead holds off the timer, closing and the memory toggle for the whole read.
            // M_MemoryCount is reset here and only read by the loop below; this method never
            // raises it.
            RunMemoryRead = true;
            MyFunction.M_MemoryCount = 0;
            SetRunMemoryButton(false);

            if (MyFunction.RunTestInterrupted) MyFunction.RunTestInterrupted = false;

            RTB_M_ShowData.Text = TSB_M_Read.Text + MyFunction.LanguageCollectStr[398] + "...\r\n";

            // "FM99R0" has no MTXTS prefix, so SwapHexadecimal returns it as plain ASCII.
            byte[] Order = SwapHexadecimal("FM99R0");
            Int16 Return = Communication_RFID.SendData(Order);    // 傳送資料
            ushort nWaite = 0;
            int nLastCount = 0; DateTime LastByteTime = DateTime.Now;
            // A send result of 0 or less skips the wait and only enables the controls again.
            while (Return > 0)
            {
                // The loop counts passes; every 50000 it shows the byte count and runs DoEvents.
                // 50000 fits in a ushort.
                nWaite++;
                if (nWaite > 50000)
                {
                    RTB_M_ShowData.Text = TSB_M_Read.Text + MyFunction.LanguageCollectStr[398] + "... " + MyFunction.M_MemoryCount + " Bytes\r\n" ;
                                          
                    System.Windows.Forms.Application.DoEvents();
                    nWaite = 0;
                    // A reader that sends nothing for 10 s (the reply wait on this page) ends the
                    // read as one with no reply; the part received is not shown.
                    if (MyFunction.M_MemoryCount != nLastCount) { nLastCount = MyFunction.M_MemoryCount; LastByteTime = DateTime.Now; }
                    else if ((DateTime.Now - LastByteTime).TotalSeconds > 10) { MyFunction.M_MemoryCount = 0; Return = -1; }
                }
                // The loop ends when 2097152 bytes have arrived, or after 10 s without a byte.
                if (MyFunction.M_MemoryCount >= 2097152)
                    break;      //已收到2097152 byte
            }
            RunMemoryRead = false;
            // A complete dump is shown through the view handler, which enables the controls
            // itself; a failed or stalled read only enables them.
            if (Return > 0)
            {
                TSCB_M_ShowType_SelectedIndexChanged(sender, e);  // 顯示 M_MachineData;                
            }
            else SetRunMemoryButton(true);
        }

        private void TSB_M_Save_Click(object sender, EventArgs e)
        {
            // At least two characters of shown text are needed before anything is saved.
            if (RTB_M_ShowData.Text.Length <2) return;
            saveFileDialog1.FileName = RFID_Utility.Properties.Settings.Default.My_MemoryPath;
            saveFileDialog1.DefaultExt = "Txt";
            saveFileDialog1.Filter = "TXT|*.txt;*.Txt;*.TXT";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                RFID_Utility.Properties.Settings.Default.My_MemoryPath = saveFileDialog1.FileName;
                // The lines are joined with CRLF, since the rich text box's own Text uses LF only.
                // Lines builds a new array on each read, so it is read once, and the lines are
                // gathered in a StringBuilder (a text box slows with every line it is given).
                System.Text.StringBuilder SaveText = new System.Text.StringBuilder();
                string[] ShowLines = RTB_M_ShowData.Lines;
                for (int rLoop = 0; rLoop < ShowLines.Length; rLoop++)
                {
                    SaveText.Append(ShowLines[rLoop] + "\r\n");
                }
                System.IO.File.WriteAllText(RFID_Utility.Properties.Settings.Default.My_MemoryPath, SaveText.ToString(), System.Text.Encoding.Default);
                MessageBox.Show(MyFunction.LanguageCollectStr[322], TSB_M_Save.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void TSB_M_Reconstruction_Click(object sender, EventArgs e)
        {
            // Reconstruction needs a completed read and a confirmation.
            if (MyFunction.M_MemoryCount < 1) return;
            if (MessageBox.Show(MyFunction.LanguageCollectStr[400] + "\r\n" + MyFunction.LanguageCollectStr[326], TSB_M_Reconstruction.Text,
                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return; 

            this.SetRunMemoryButton(false);
            Communication_RFID.IsLoadOrder = 1;

            if (MyFunction.RunTestInterrupted) MyFunction.RunTestInterrupted = false;
            RTB_M_ShowData.Text = TSB_M_Reconstruction.Text + MyFunction.LanguageCollectStr[398] + "... " +
                                  MyFunction.LanguageCollectStr[401] + "\r\n";

            byte[] Order = SwapHexadecimal("FM99W1");
            Int16 Return = Communication_RFID.SendData(Order);    // 傳送資料
            // On a positive send result M_MemoryCount is cleared, so SetRunMemoryButton(true)
            // leaves Save and Reconstruction disabled until the next read; on failure they are
            // enabled again.
            if (Return > 0)
            {
                MyFunction.M_MemoryCount = 0;
                RTB_M_ShowData.Text = TSB_M_Reconstruction.Text + MyFunction.LanguageCollectStr[398] + "... " +
                                      MyFunction.LanguageCollectStr[322] + "\r\n";
                MessageBox.Show(MyFunction.LanguageCollectStr[322], TSB_M_Reconstruction.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.SetRunMemoryButton(true); 
        }
        #endregion

        #region // RFID 加速寫入
        private void LV_Order_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click prepares the shared menu. An empty list gets no menu, and Modify goes
            // back to its Edit look. A list with rows gets CMS2_NewButton, with Modify given
            // number 20 and the clear image, matching what tsmi_Modify_Click does in WriteTagS
            // mode.
            if (e.Button == MouseButtons.Right)
            {
                My_ViewCreate MyCV = new My_ViewCreate();
                if (LV_Order.Items.Count < 1)
                {
                    MyCV.Create_tsmiObj(this.tsmi_Modify, 047, "Edit.png", false);
                    LV_Order.ContextMenuStrip = null;
                }
                else
                {
                    LV_Order.ContextMenuStrip = CMS2_NewButton;
                    MyCV.Create_tsmiObj(this.tsmi_Modify, 20, "Clear.png", false);
                }
            }
        }
        #endregion

        #region F1 Help
        /// <summary>
        /// 呼叫 HTML 單驅動
        /// </summary>
        private void RFID_Main_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The help request from the form is passed to CallHelpRun(true).
            MyFunction.CallHelpRun(true);
        }

        /// <summary>
        /// F1 calls the help itself, since Mono raises no HelpRequested for it (under Windows the
        /// second call finds the viewer running and returns).
        /// </summary>
        private void RFID_Main_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so the form sees F1 before the focused control
            // does.
            if (e.KeyCode == Keys.F1) MyFunction.CallHelpRun(true);
        }
        #endregion

        private void tsmi_Browser_Click(object sender, EventArgs e)
        {
            // Explorer is started with /root and the Language folder under the current working
            // directory, which need not be MyFunction.ProgramPlace. A Win32Exception from Start,
            // such as when explorer.exe cannot be started, is shown in a message box.
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = "explorer.exe";   // 使用explorer.exe開啟成為一個檔案總管視窗檔案
            proc.StartInfo.Arguments = "/root," + Path.Combine(System.Environment.CurrentDirectory, "Language");
            try
            {
                proc.Start();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
        }
    }
}
