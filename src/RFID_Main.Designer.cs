using System;
using System.Drawing;
using System.Windows.Forms;


namespace RFID_Utility
{
    partial class RFID_Main
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// Designer 支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RFID_Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmi_System = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Communication = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Workplace = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Files = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Load = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Operation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Retrieve = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Reset = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Confirm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_English = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Definition = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_MachineView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Firmware = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ReadMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Browser = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_Exit = new System.Windows.Forms.ToolStripButton();
            this.tsb_CommPort = new System.Windows.Forms.ToolStripButton();
            this.tsb_Load = new System.Windows.Forms.ToolStripButton();
            this.tsb_Save = new System.Windows.Forms.ToolStripButton();
            this.tsb_Firmware = new System.Windows.Forms.ToolStripButton();
            this.tsb_Machine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Retrieve = new System.Windows.Forms.ToolStripButton();
            this.tsb_Update = new System.Windows.Forms.ToolStripButton();
            this.tsb_Reset = new System.Windows.Forms.ToolStripButton();
            this.tsb_Cancel = new System.Windows.Forms.ToolStripButton();
            this.tsb_Confirm = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssl_InterfaceMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_LineMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_PathState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabP_Parameter = new System.Windows.Forms.TabPage();
            this.LV_Order = new System.Windows.Forms.ListView();
            this.VCH_Order = new System.Windows.Forms.ColumnHeader();
            this.CMS2_NewButton = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txt_Prompt = new System.Windows.Forms.TextBox();
            this.tabP_Memory = new System.Windows.Forms.TabPage();
            this.RTB_M_ShowData = new System.Windows.Forms.RichTextBox();
            this.TS_Memory = new System.Windows.Forms.ToolStrip();
            this.TSCB_M_ShowType = new System.Windows.Forms.ToolStripComboBox();
            this.TSB_M_Read = new System.Windows.Forms.ToolStripButton();
            this.TSB_M_Save = new System.Windows.Forms.ToolStripButton();
            this.TSB_M_Reconstruction = new System.Windows.Forms.ToolStripButton();
            this.TSPB_M_ShowP = new System.Windows.Forms.ToolStripProgressBar();
            this.TSL_Progress = new System.Windows.Forms.ToolStripLabel();
            this.tabP_Terminal = new System.Windows.Forms.TabPage();
            this.GB1_RSSI = new System.Windows.Forms.GroupBox();
            this.PB1_RSSI = new MyFunction.VerticalProgressBar();
            this.TS_NewButton = new System.Windows.Forms.ToolStrip();
            this.TSB_ClearBTN = new System.Windows.Forms.ToolStripButton();
            this.TSB_StopBTN = new System.Windows.Forms.ToolStripButton();
            this.TS_TestSet = new System.Windows.Forms.ToolStrip();
            this.TSB_AntennaRSSI = new System.Windows.Forms.ToolStripButton();
            this.TSB_AddButton = new System.Windows.Forms.ToolStripButton();
            this.TSB_Command = new System.Windows.Forms.ToolStripButton();
            this.TSTB_Send = new System.Windows.Forms.ToolStripTextBox();
            this.TSB_SetColorFont = new System.Windows.Forms.ToolStripButton();
            this.TSB_Save_RTBS = new System.Windows.Forms.ToolStripButton();
            this.RTB_ShowView = new System.Windows.Forms.RichTextBox();
            this.CMS3_RTBS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_SleectRTBS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_CopyRTBS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeleteRTBS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_RecoveryRTBS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ClearAllRTBS = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cTSMI_Send = new System.Windows.Forms.ToolStripMenuItem();
            this.cTSMI_Read = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoTimer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabP_Parameter.SuspendLayout();
            this.CMS2_NewButton.SuspendLayout();
            this.tabP_Memory.SuspendLayout();
            this.TS_Memory.SuspendLayout();
            this.tabP_Terminal.SuspendLayout();
            this.GB1_RSSI.SuspendLayout();
            this.TS_NewButton.SuspendLayout();
            this.TS_TestSet.SuspendLayout();
            this.CMS3_RTBS.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_System,
            this.tsmi_Files,
            this.tsmi_Operation,
            this.tsmi_Tools,
            this.tsmi_Help});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(632, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmi_System
            // 
            this.tsmi_System.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Communication,
            this.tsmi_Workplace,
            this.tsmi_Exit});
            this.tsmi_System.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_System.Name = "tsmi_System";
            this.tsmi_System.Size = new System.Drawing.Size(50, 20);
            this.tsmi_System.Text = "System";
            // 
            // tsmi_Communication
            // 
            this.tsmi_Communication.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Communication.Name = "tsmi_Communication";
            this.tsmi_Communication.Size = new System.Drawing.Size(145, 22);
            this.tsmi_Communication.Text = "Communication";
            this.tsmi_Communication.Click += new System.EventHandler(this.CommPort_Click);
            // 
            // tsmi_Workplace
            // 
            this.tsmi_Workplace.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Workplace.Name = "tsmi_Workplace";
            this.tsmi_Workplace.Size = new System.Drawing.Size(145, 22);
            this.tsmi_Workplace.Text = "Workplace";
            this.tsmi_Workplace.Click += new System.EventHandler(this.tsmi_Workplace_Click);
            // 
            // tsmi_Exit
            // 
            this.tsmi_Exit.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Exit.Name = "tsmi_Exit";
            this.tsmi_Exit.Size = new System.Drawing.Size(145, 22);
            this.tsmi_Exit.Text = "Exit";
            this.tsmi_Exit.Click += new System.EventHandler(this.RunExit_Click);
            // 
            // tsmi_Files
            // 
            this.tsmi_Files.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Load,
            this.tsmi_Save,
            this.tsmi_Print});
            this.tsmi_Files.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Files.Name = "tsmi_Files";
            this.tsmi_Files.Size = new System.Drawing.Size(34, 20);
            this.tsmi_Files.Text = "File";
            this.tsmi_Files.Visible = false;
            // 
            // tsmi_Load
            // 
            this.tsmi_Load.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Load.Name = "tsmi_Load";
            this.tsmi_Load.Size = new System.Drawing.Size(94, 22);
            this.tsmi_Load.Text = "Load";
            // 
            // tsmi_Save
            // 
            this.tsmi_Save.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Save.Name = "tsmi_Save";
            this.tsmi_Save.Size = new System.Drawing.Size(94, 22);
            this.tsmi_Save.Text = "Save";
            // 
            // tsmi_Print
            // 
            this.tsmi_Print.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Print.Name = "tsmi_Print";
            this.tsmi_Print.Size = new System.Drawing.Size(94, 22);
            this.tsmi_Print.Text = "Print";
            // 
            // tsmi_Operation
            // 
            this.tsmi_Operation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Retrieve,
            this.tsmi_Update,
            this.tsmi_Reset,
            this.tsmi_Cancel,
            this.tsmi_Confirm});
            this.tsmi_Operation.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Operation.Name = "tsmi_Operation";
            this.tsmi_Operation.Size = new System.Drawing.Size(63, 20);
            this.tsmi_Operation.Text = "Operation";
            // 
            // tsmi_Retrieve
            // 
            this.tsmi_Retrieve.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Retrieve.Name = "tsmi_Retrieve";
            this.tsmi_Retrieve.Size = new System.Drawing.Size(110, 22);
            this.tsmi_Retrieve.Text = "Retrieve";
            this.tsmi_Retrieve.Click += new System.EventHandler(this.tsb_Retrieve_Click);
            // 
            // tsmi_Update
            // 
            this.tsmi_Update.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Update.Name = "tsmi_Update";
            this.tsmi_Update.Size = new System.Drawing.Size(110, 22);
            this.tsmi_Update.Text = "Update";
            this.tsmi_Update.Click += new System.EventHandler(this.tsb_Update_Click);
            // 
            // tsmi_Reset
            // 
            this.tsmi_Reset.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Reset.Name = "tsmi_Reset";
            this.tsmi_Reset.Size = new System.Drawing.Size(110, 22);
            this.tsmi_Reset.Text = "Reset";
            this.tsmi_Reset.Click += new System.EventHandler(this.tsb_Reset_Click);
            // 
            // tsmi_Cancel
            // 
            this.tsmi_Cancel.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Cancel.Name = "tsmi_Cancel";
            this.tsmi_Cancel.Size = new System.Drawing.Size(110, 22);
            this.tsmi_Cancel.Text = "Cancel";
            this.tsmi_Cancel.Visible = false;
            // 
            // tsmi_Confirm
            // 
            this.tsmi_Confirm.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Confirm.Name = "tsmi_Confirm";
            this.tsmi_Confirm.Size = new System.Drawing.Size(110, 22);
            this.tsmi_Confirm.Text = "Confirm";
            this.tsmi_Confirm.Visible = false;
            // 
            // tsmi_Tools
            // 
            this.tsmi_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Language,
            this.tsmi_MachineView,
            this.tsmi_Firmware,
            this.tsmi_ReadMemory,
            this.tsmi_Browser});
            this.tsmi_Tools.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Tools.Name = "tsmi_Tools";
            this.tsmi_Tools.Size = new System.Drawing.Size(43, 20);
            this.tsmi_Tools.Text = "Tools";
            // 
            // tsmi_Language
            // 
            this.tsmi_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_English,
            this.tsmi_Definition});
            this.tsmi_Language.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Language.Name = "tsmi_Language";
            this.tsmi_Language.Size = new System.Drawing.Size(137, 22);
            this.tsmi_Language.Text = "Language";
            // 
            // tsmi_English
            // 
            this.tsmi_English.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_English.Name = "tsmi_English";
            this.tsmi_English.Size = new System.Drawing.Size(117, 22);
            this.tsmi_English.Text = "English";
            this.tsmi_English.Click += new System.EventHandler(this.tsmi_SetLanguage_Click);
            // 
            // tsmi_Definition
            // 
            this.tsmi_Definition.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Definition.Name = "tsmi_Definition";
            this.tsmi_Definition.Size = new System.Drawing.Size(117, 22);
            this.tsmi_Definition.Text = "Definition";
            this.tsmi_Definition.Click += new System.EventHandler(this.tsmi_SetLanguage_Click);
            // 
            // tsmi_MachineView
            // 
            this.tsmi_MachineView.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_MachineView.Name = "tsmi_MachineView";
            this.tsmi_MachineView.Size = new System.Drawing.Size(137, 22);
            this.tsmi_MachineView.Text = "Machine";
            this.tsmi_MachineView.Visible = false;
            // 
            // tsmi_Firmware
            // 
            this.tsmi_Firmware.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Firmware.Name = "tsmi_Firmware";
            this.tsmi_Firmware.Size = new System.Drawing.Size(137, 22);
            this.tsmi_Firmware.Text = "Firmware";
            this.tsmi_Firmware.Click += new System.EventHandler(this.tsmi_Firmware_Click);
            // 
            // tsmi_ReadMemory
            // 
            this.tsmi_ReadMemory.Enabled = false;
            this.tsmi_ReadMemory.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_ReadMemory.Name = "tsmi_ReadMemory";
            this.tsmi_ReadMemory.Size = new System.Drawing.Size(137, 22);
            this.tsmi_ReadMemory.Text = "Read Memory";
            this.tsmi_ReadMemory.Visible = false;
            this.tsmi_ReadMemory.Click += new System.EventHandler(this.tsmi_ReadMemory_Click);
            // 
            // tsmi_Browser
            // 
            this.tsmi_Browser.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_Browser.Image")));
            this.tsmi_Browser.Name = "tsmi_Browser";
            this.tsmi_Browser.Size = new System.Drawing.Size(137, 22);
            this.tsmi_Browser.Text = "Help";
            this.tsmi_Browser.Click += new System.EventHandler(this.tsmi_Browser_Click);
            // 
            // tsmi_Help
            // 
            this.tsmi_Help.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Help.Name = "tsmi_Help";
            this.tsmi_Help.Size = new System.Drawing.Size(39, 20);
            this.tsmi_Help.Text = "Help";
            this.tsmi_Help.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_Exit,
            this.tsb_CommPort,
            this.tsb_Load,
            this.tsb_Save,
            this.tsb_Firmware,
            this.tsb_Machine,
            this.toolStripSeparator1,
            this.tsb_Retrieve,
            this.tsb_Update,
            this.tsb_Reset,
            this.tsb_Cancel,
            this.tsb_Confirm});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(632, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_Exit
            // 
            this.tsb_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Exit.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Exit.Image")));
            this.tsb_Exit.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Exit.Name = "tsb_Exit";
            this.tsb_Exit.Size = new System.Drawing.Size(28, 28);
            this.tsb_Exit.ToolTipText = "End Program";
            this.tsb_Exit.Click += new System.EventHandler(this.RunExit_Click);
            // 
            // tsb_CommPort
            // 
            this.tsb_CommPort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_CommPort.Image = ((System.Drawing.Image)(resources.GetObject("tsb_CommPort.Image")));
            this.tsb_CommPort.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_CommPort.Name = "tsb_CommPort";
            this.tsb_CommPort.Size = new System.Drawing.Size(28, 28);
            this.tsb_CommPort.ToolTipText = "Communication Setting";
            this.tsb_CommPort.Click += new System.EventHandler(this.CommPort_Click);
            // 
            // tsb_Load
            // 
            this.tsb_Load.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Load.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Load.Image")));
            this.tsb_Load.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Load.Name = "tsb_Load";
            this.tsb_Load.Size = new System.Drawing.Size(28, 28);
            this.tsb_Load.ToolTipText = "Load Parameters";
            this.tsb_Load.Visible = false;
            // 
            // tsb_Save
            // 
            this.tsb_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Save.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Save.Image")));
            this.tsb_Save.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Save.Name = "tsb_Save";
            this.tsb_Save.Size = new System.Drawing.Size(28, 28);
            this.tsb_Save.ToolTipText = "Save Parameters";
            this.tsb_Save.Visible = false;
            // 
            // tsb_Firmware
            // 
            this.tsb_Firmware.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Firmware.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Firmware.Image")));
            this.tsb_Firmware.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Firmware.Name = "tsb_Firmware";
            this.tsb_Firmware.Size = new System.Drawing.Size(28, 28);
            this.tsb_Firmware.ToolTipText = "Firmware Upgrade";
            this.tsb_Firmware.Visible = false;
            // 
            // tsb_Machine
            // 
            this.tsb_Machine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Machine.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Machine.Image")));
            this.tsb_Machine.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Machine.Name = "tsb_Machine";
            this.tsb_Machine.Size = new System.Drawing.Size(28, 28);
            this.tsb_Machine.ToolTipText = "Machine";
            this.tsb_Machine.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tsb_Retrieve
            // 
            this.tsb_Retrieve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Retrieve.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Retrieve.Image")));
            this.tsb_Retrieve.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Retrieve.Name = "tsb_Retrieve";
            this.tsb_Retrieve.Size = new System.Drawing.Size(28, 28);
            this.tsb_Retrieve.ToolTipText = "Retrieve Parameters";
            this.tsb_Retrieve.Click += new System.EventHandler(this.tsb_Retrieve_Click);
            // 
            // tsb_Update
            // 
            this.tsb_Update.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Update.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Update.Image")));
            this.tsb_Update.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Update.Name = "tsb_Update";
            this.tsb_Update.Size = new System.Drawing.Size(28, 28);
            this.tsb_Update.ToolTipText = "Update Parameters";
            this.tsb_Update.Click += new System.EventHandler(this.tsb_Update_Click);
            // 
            // tsb_Reset
            // 
            this.tsb_Reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Reset.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Reset.Image")));
            this.tsb_Reset.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Reset.Name = "tsb_Reset";
            this.tsb_Reset.Size = new System.Drawing.Size(28, 28);
            this.tsb_Reset.ToolTipText = "Reset Parameters";
            this.tsb_Reset.Click += new System.EventHandler(this.tsb_Reset_Click);
            // 
            // tsb_Cancel
            // 
            this.tsb_Cancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Cancel.Image")));
            this.tsb_Cancel.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Cancel.Name = "tsb_Cancel";
            this.tsb_Cancel.Size = new System.Drawing.Size(28, 28);
            this.tsb_Cancel.ToolTipText = "Cancel";
            this.tsb_Cancel.Visible = false;
            // 
            // tsb_Confirm
            // 
            this.tsb_Confirm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Confirm.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Confirm.Image")));
            this.tsb_Confirm.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsb_Confirm.Name = "tsb_Confirm";
            this.tsb_Confirm.Size = new System.Drawing.Size(28, 28);
            this.tsb_Confirm.ToolTipText = "Confirm";
            this.tsb_Confirm.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl_InterfaceMsg,
            this.tssl_LineMessage,
            this.tssl_PathState,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 424);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(632, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssl_InterfaceMsg
            // 
            this.tssl_InterfaceMsg.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tssl_InterfaceMsg.Name = "tssl_InterfaceMsg";
            this.tssl_InterfaceMsg.Size = new System.Drawing.Size(36, 17);
            this.tssl_InterfaceMsg.Text = "UART";
            // 
            // tssl_LineMessage
            // 
            this.tssl_LineMessage.AutoToolTip = true;
            this.tssl_LineMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tssl_LineMessage.ForeColor = System.Drawing.Color.DarkGreen;
            this.tssl_LineMessage.Name = "tssl_LineMessage";
            this.tssl_LineMessage.Size = new System.Drawing.Size(73, 17);
            this.tssl_LineMessage.Text = "Link Message";
            // 
            // tssl_PathState
            // 
            this.tssl_PathState.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tssl_PathState.Name = "tssl_PathState";
            this.tssl_PathState.Size = new System.Drawing.Size(82, 17);
            this.tssl_PathState.Text = "File Path (NEW)";
            this.tssl_PathState.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabP_Parameter);
            this.tabControl1.Controls.Add(this.tabP_Memory);
            this.tabControl1.Controls.Add(this.tabP_Terminal);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Location = new System.Drawing.Point(0, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(630, 360);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabP_Parameter
            // 
            this.tabP_Parameter.Controls.Add(this.LV_Order);
            this.tabP_Parameter.Controls.Add(this.treeView1);
            this.tabP_Parameter.Controls.Add(this.txt_Prompt);
            this.tabP_Parameter.Location = new System.Drawing.Point(4, 23);
            this.tabP_Parameter.Name = "tabP_Parameter";
            this.tabP_Parameter.Padding = new System.Windows.Forms.Padding(3);
            this.tabP_Parameter.Size = new System.Drawing.Size(622, 333);
            this.tabP_Parameter.TabIndex = 0;
            this.tabP_Parameter.Text = "Setting";
            this.tabP_Parameter.UseVisualStyleBackColor = true;
            // 
            // LV_Order
            // 
            this.LV_Order.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LV_Order.AutoArrange = false;
            this.LV_Order.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.VCH_Order});
            this.LV_Order.ContextMenuStrip = this.CMS2_NewButton;
            this.LV_Order.FullRowSelect = true;
            this.LV_Order.GridLines = true;
            this.LV_Order.Location = new System.Drawing.Point(250, 0);
            this.LV_Order.Name = "LV_Order";
            this.LV_Order.Size = new System.Drawing.Size(250, 335);
            this.LV_Order.TabIndex = 7;
            this.LV_Order.UseCompatibleStateImageBehavior = false;
            this.LV_Order.View = System.Windows.Forms.View.Details;
            this.LV_Order.Visible = false;
            this.LV_Order.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LV_Order_MouseDown);
            // 
            // VCH_Order
            // 
            this.VCH_Order.Text = "Order";
            this.VCH_Order.Width = 230;
            // 
            // CMS2_NewButton
            // 
            this.CMS2_NewButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Modify,
            this.tsmi_Delete});
            this.CMS2_NewButton.Name = "CMS2_NewButton";
            this.CMS2_NewButton.Size = new System.Drawing.Size(106, 48);
            // 
            // tsmi_Modify
            // 
            this.tsmi_Modify.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Modify.Name = "tsmi_Modify";
            this.tsmi_Modify.Size = new System.Drawing.Size(105, 22);
            this.tsmi_Modify.Text = "Modify";
            this.tsmi_Modify.Click += new System.EventHandler(this.tsmi_Modify_Click);
            // 
            // tsmi_Delete
            // 
            this.tsmi_Delete.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Delete.Name = "tsmi_Delete";
            this.tsmi_Delete.Size = new System.Drawing.Size(105, 22);
            this.tsmi_Delete.Text = "Delete";
            this.tsmi_Delete.Click += new System.EventHandler(this.tsmi_Delete_Click);
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(460, 335);
            this.treeView1.TabIndex = 0;
            this.treeView1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView1_DrawNode);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeView1_KeyPress);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // txt_Prompt
            // 
            this.txt_Prompt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Prompt.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Prompt.ForeColor = System.Drawing.Color.DarkBlue;
            this.txt_Prompt.Location = new System.Drawing.Point(460, 0);
            this.txt_Prompt.Multiline = true;
            this.txt_Prompt.Name = "txt_Prompt";
            this.txt_Prompt.ReadOnly = true;
            this.txt_Prompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Prompt.Size = new System.Drawing.Size(165, 335);
            this.txt_Prompt.TabIndex = 6;
            this.txt_Prompt.TabStop = false;
            this.txt_Prompt.Text = "Prompt";
            // 
            // tabP_Memory
            // 
            this.tabP_Memory.Controls.Add(this.RTB_M_ShowData);
            this.tabP_Memory.Controls.Add(this.TS_Memory);
            this.tabP_Memory.Location = new System.Drawing.Point(4, 23);
            this.tabP_Memory.Name = "tabP_Memory";
            this.tabP_Memory.Size = new System.Drawing.Size(622, 333);
            this.tabP_Memory.TabIndex = 2;
            this.tabP_Memory.Text = "Memory";
            this.tabP_Memory.UseVisualStyleBackColor = true;
            // 
            // RTB_M_ShowData
            // 
            this.RTB_M_ShowData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RTB_M_ShowData.Location = new System.Drawing.Point(2, 30);
            this.RTB_M_ShowData.Name = "RTB_M_ShowData";
            this.RTB_M_ShowData.ReadOnly = true;
            this.RTB_M_ShowData.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.RTB_M_ShowData.Size = new System.Drawing.Size(620, 300);
            this.RTB_M_ShowData.TabIndex = 1;
            this.RTB_M_ShowData.Text = "";
            // 
            // TS_Memory
            // 
            this.TS_Memory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSCB_M_ShowType,
            this.TSB_M_Read,
            this.TSB_M_Save,
            this.TSB_M_Reconstruction,
            this.TSPB_M_ShowP,
            this.TSL_Progress});
            this.TS_Memory.Location = new System.Drawing.Point(0, 0);
            this.TS_Memory.Name = "TS_Memory";
            this.TS_Memory.Size = new System.Drawing.Size(622, 25);
            this.TS_Memory.TabIndex = 0;
            this.TS_Memory.Text = "Memory";
            // 
            // TSCB_M_ShowType
            // 
            this.TSCB_M_ShowType.Items.AddRange(new object[] {
            "Text",
            "Hex"});
            this.TSCB_M_ShowType.Name = "TSCB_M_ShowType";
            this.TSCB_M_ShowType.Size = new System.Drawing.Size(75, 25);
            this.TSCB_M_ShowType.Text = "Text";
            this.TSCB_M_ShowType.SelectedIndexChanged += new System.EventHandler(this.TSCB_M_ShowType_SelectedIndexChanged);
            // 
            // TSB_M_Read
            // 
            this.TSB_M_Read.Image = ((System.Drawing.Image)(resources.GetObject("TSB_M_Read.Image")));
            this.TSB_M_Read.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_M_Read.Name = "TSB_M_Read";
            this.TSB_M_Read.Size = new System.Drawing.Size(49, 22);
            this.TSB_M_Read.Text = "Read";
            this.TSB_M_Read.Click += new System.EventHandler(this.TSB_M_Read_Click);
            // 
            // TSB_M_Save
            // 
            this.TSB_M_Save.Enabled = false;
            this.TSB_M_Save.Image = ((System.Drawing.Image)(resources.GetObject("TSB_M_Save.Image")));
            this.TSB_M_Save.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_M_Save.Name = "TSB_M_Save";
            this.TSB_M_Save.Size = new System.Drawing.Size(47, 22);
            this.TSB_M_Save.Text = "Save";
            this.TSB_M_Save.Click += new System.EventHandler(this.TSB_M_Save_Click);
            // 
            // TSB_M_Reconstruction
            // 
            this.TSB_M_Reconstruction.Enabled = false;
            this.TSB_M_Reconstruction.Image = ((System.Drawing.Image)(resources.GetObject("TSB_M_Reconstruction.Image")));
            this.TSB_M_Reconstruction.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_M_Reconstruction.Name = "TSB_M_Reconstruction";
            this.TSB_M_Reconstruction.Size = new System.Drawing.Size(95, 22);
            this.TSB_M_Reconstruction.Text = "Reconstruction";
            this.TSB_M_Reconstruction.Click += new System.EventHandler(this.TSB_M_Reconstruction_Click);
            // 
            // TSPB_M_ShowP
            // 
            this.TSPB_M_ShowP.Name = "TSPB_M_ShowP";
            this.TSPB_M_ShowP.Size = new System.Drawing.Size(200, 22);
            this.TSPB_M_ShowP.Visible = false;
            // 
            // TSL_Progress
            // 
            this.TSL_Progress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSL_Progress.Name = "TSL_Progress";
            this.TSL_Progress.Size = new System.Drawing.Size(32, 22);
            this.TSL_Progress.Text = "100%";
            this.TSL_Progress.Visible = false;
            // 
            // tabP_Terminal
            // 
            this.tabP_Terminal.Controls.Add(this.GB1_RSSI);
            this.tabP_Terminal.Controls.Add(this.TS_NewButton);
            this.tabP_Terminal.Controls.Add(this.TS_TestSet);
            this.tabP_Terminal.Controls.Add(this.RTB_ShowView);
            this.tabP_Terminal.Location = new System.Drawing.Point(4, 23);
            this.tabP_Terminal.Name = "tabP_Terminal";
            this.tabP_Terminal.Padding = new System.Windows.Forms.Padding(3);
            this.tabP_Terminal.Size = new System.Drawing.Size(622, 333);
            this.tabP_Terminal.TabIndex = 1;
            this.tabP_Terminal.Text = "Terminal";
            this.tabP_Terminal.UseVisualStyleBackColor = true;
            // 
            // GB1_RSSI
            // 
            this.GB1_RSSI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GB1_RSSI.Controls.Add(this.PB1_RSSI);
            this.GB1_RSSI.Location = new System.Drawing.Point(550, 40);
            this.GB1_RSSI.Name = "GB1_RSSI";
            this.GB1_RSSI.Size = new System.Drawing.Size(50, 230);
            this.GB1_RSSI.TabIndex = 3;
            this.GB1_RSSI.TabStop = false;
            this.GB1_RSSI.Tag = " Vrms";
            this.GB1_RSSI.Text = "RSSI Vrms";
            this.GB1_RSSI.Visible = false;
            // 
            // PB1_RSSI
            // 
            this.PB1_RSSI.Location = new System.Drawing.Point(3, 40);
            this.PB1_RSSI.Maximum = 1000;
            this.PB1_RSSI.Name = "PB1_RSSI";
            this.PB1_RSSI.Size = new System.Drawing.Size(45, 185);
            this.PB1_RSSI.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PB1_RSSI.TabIndex = 0;
            // 
            // TS_NewButton
            // 
            this.TS_NewButton.ContextMenuStrip = this.CMS2_NewButton;
            this.TS_NewButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TS_NewButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TS_NewButton.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.TS_NewButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSB_ClearBTN,
            this.TSB_StopBTN});
            this.TS_NewButton.Location = new System.Drawing.Point(3, 303);
            this.TS_NewButton.Name = "TS_NewButton";
            this.TS_NewButton.Size = new System.Drawing.Size(616, 27);
            this.TS_NewButton.TabIndex = 2;
            this.TS_NewButton.Text = "toolStrip3";
            this.TS_NewButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Test_Button_MouseDown);
            // 
            // TSB_ClearBTN
            // 
            this.TSB_ClearBTN.Image = ((System.Drawing.Image)(resources.GetObject("TSB_ClearBTN.Image")));
            this.TSB_ClearBTN.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_ClearBTN.Name = "TSB_ClearBTN";
            this.TSB_ClearBTN.Size = new System.Drawing.Size(62, 24);
            this.TSB_ClearBTN.Text = "Clear";
            this.TSB_ClearBTN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Test_Button_MouseDown);
            this.TSB_ClearBTN.Click += new System.EventHandler(this.TSB_ClearBTN_Click);
            // 
            // TSB_StopBTN
            // 
            this.TSB_StopBTN.Image = ((System.Drawing.Image)(resources.GetObject("TSB_StopBTN.Image")));
            this.TSB_StopBTN.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_StopBTN.Name = "TSB_StopBTN";
            this.TSB_StopBTN.Size = new System.Drawing.Size(58, 24);
            this.TSB_StopBTN.Text = "Stop";
            this.TSB_StopBTN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Test_Button_MouseDown);
            this.TSB_StopBTN.Click += new System.EventHandler(this.TSB_StopBTN_Click);
            // 
            // TS_TestSet
            // 
            this.TS_TestSet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TS_TestSet.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.TS_TestSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSB_AntennaRSSI,
            this.TSB_AddButton,
            this.TSB_Command,
            this.TSTB_Send,
            this.TSB_SetColorFont,
            this.TSB_Save_RTBS});
            this.TS_TestSet.Location = new System.Drawing.Point(3, 3);
            this.TS_TestSet.Name = "TS_TestSet";
            this.TS_TestSet.Size = new System.Drawing.Size(616, 27);
            this.TS_TestSet.TabIndex = 0;
            this.TS_TestSet.Text = "toolStrip2";
            // 
            // TSB_AntennaRSSI
            // 
            this.TSB_AntennaRSSI.Image = ((System.Drawing.Image)(resources.GetObject("TSB_AntennaRSSI.Image")));
            this.TSB_AntennaRSSI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TSB_AntennaRSSI.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_AntennaRSSI.Name = "TSB_AntennaRSSI";
            this.TSB_AntennaRSSI.Size = new System.Drawing.Size(111, 24);
            this.TSB_AntennaRSSI.Text = "Antenna RSSI";
            this.TSB_AntennaRSSI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TSB_AntennaRSSI.Click += new System.EventHandler(this.TSB_AntennaRSSI_Click);
            // 
            // TSB_AddButton
            // 
            this.TSB_AddButton.Image = ((System.Drawing.Image)(resources.GetObject("TSB_AddButton.Image")));
            this.TSB_AddButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_AddButton.Name = "TSB_AddButton";
            this.TSB_AddButton.Size = new System.Drawing.Size(54, 24);
            this.TSB_AddButton.Text = "Add";
            this.TSB_AddButton.ToolTipText = "Add New Button";
            this.TSB_AddButton.Click += new System.EventHandler(this.TSB_AddButton_Click);
            // 
            // TSB_Command
            // 
            this.TSB_Command.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSB_Command.Image = ((System.Drawing.Image)(resources.GetObject("TSB_Command.Image")));
            this.TSB_Command.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TSB_Command.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_Command.Name = "TSB_Command";
            this.TSB_Command.Size = new System.Drawing.Size(90, 24);
            this.TSB_Command.Text = "Command";
            this.TSB_Command.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TSB_Command.ToolTipText = "Send Command";
            this.TSB_Command.Click += new System.EventHandler(this.TSB_Order_Click);
            // 
            // TSTB_Send
            // 
            this.TSTB_Send.AutoSize = false;
            this.TSTB_Send.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TSTB_Send.Name = "TSTB_Send";
            this.TSTB_Send.Size = new System.Drawing.Size(200, 22);
            this.TSTB_Send.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_Order_KeyPress);
            // 
            // TSB_SetColorFont
            // 
            this.TSB_SetColorFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSB_SetColorFont.Image = ((System.Drawing.Image)(resources.GetObject("TSB_SetColorFont.Image")));
            this.TSB_SetColorFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TSB_SetColorFont.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_SetColorFont.Name = "TSB_SetColorFont";
            this.TSB_SetColorFont.Size = new System.Drawing.Size(24, 24);
            this.TSB_SetColorFont.Text = "ColorFont";
            this.TSB_SetColorFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TSB_SetColorFont.ToolTipText = "Set Color Font";
            this.TSB_SetColorFont.Click += new System.EventHandler(this.TSB_SetColorFont_Click);
            // 
            // TSB_Save_RTBS
            // 
            this.TSB_Save_RTBS.Image = ((System.Drawing.Image)(resources.GetObject("TSB_Save_RTBS.Image")));
            this.TSB_Save_RTBS.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_Save_RTBS.Name = "TSB_Save_RTBS";
            this.TSB_Save_RTBS.Size = new System.Drawing.Size(60, 24);
            this.TSB_Save_RTBS.Text = "Save";
            this.TSB_Save_RTBS.Click += new System.EventHandler(this.TSB_Save_RTBS_Click);
            // 
            // RTB_ShowView
            // 
            this.RTB_ShowView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RTB_ShowView.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.RTB_ShowView.ContextMenuStrip = this.CMS3_RTBS;
            this.RTB_ShowView.Location = new System.Drawing.Point(0, 35);
            this.RTB_ShowView.Name = "RTB_ShowView";
            this.RTB_ShowView.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.RTB_ShowView.Size = new System.Drawing.Size(620, 265);
            this.RTB_ShowView.TabIndex = 1;
            this.RTB_ShowView.Text = "";
            // 
            // CMS3_RTBS
            // 
            this.CMS3_RTBS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_SleectRTBS,
            this.tsmi_CopyRTBS,
            this.tsmi_DeleteRTBS,
            this.tsmi_RecoveryRTBS,
            this.tsmi_ClearAllRTBS});
            this.CMS3_RTBS.Name = "CMS3_RTBS";
            this.CMS3_RTBS.Size = new System.Drawing.Size(135, 114);
            // 
            // tsmi_SleectRTBS
            // 
            this.tsmi_SleectRTBS.Name = "tsmi_SleectRTBS";
            this.tsmi_SleectRTBS.Size = new System.Drawing.Size(134, 22);
            this.tsmi_SleectRTBS.Text = "Select all (&A)";
            this.tsmi_SleectRTBS.Click += new System.EventHandler(this.RTB_TSMI_Click);
            // 
            // tsmi_CopyRTBS
            // 
            this.tsmi_CopyRTBS.Name = "tsmi_CopyRTBS";
            this.tsmi_CopyRTBS.Size = new System.Drawing.Size(134, 22);
            this.tsmi_CopyRTBS.Text = "Copy (&C)";
            this.tsmi_CopyRTBS.Click += new System.EventHandler(this.RTB_TSMI_Click);
            // 
            // tsmi_DeleteRTBS
            // 
            this.tsmi_DeleteRTBS.Name = "tsmi_DeleteRTBS";
            this.tsmi_DeleteRTBS.Size = new System.Drawing.Size(134, 22);
            this.tsmi_DeleteRTBS.Text = "Delete (&D)";
            this.tsmi_DeleteRTBS.Click += new System.EventHandler(this.RTB_TSMI_Click);
            // 
            // tsmi_RecoveryRTBS
            // 
            this.tsmi_RecoveryRTBS.Name = "tsmi_RecoveryRTBS";
            this.tsmi_RecoveryRTBS.Size = new System.Drawing.Size(134, 22);
            this.tsmi_RecoveryRTBS.Text = "Recovery (&U)";
            this.tsmi_RecoveryRTBS.Click += new System.EventHandler(this.RTB_TSMI_Click);
            // 
            // tsmi_ClearAllRTBS
            // 
            this.tsmi_ClearAllRTBS.Name = "tsmi_ClearAllRTBS";
            this.tsmi_ClearAllRTBS.Size = new System.Drawing.Size(134, 22);
            this.tsmi_ClearAllRTBS.Text = "Clear All";
            this.tsmi_ClearAllRTBS.Click += new System.EventHandler(this.RTB_TSMI_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cTSMI_Send,
            this.cTSMI_Read});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 48);
            // 
            // cTSMI_Send
            // 
            this.cTSMI_Send.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.cTSMI_Send.Name = "cTSMI_Send";
            this.cTSMI_Send.Size = new System.Drawing.Size(94, 22);
            this.cTSMI_Send.Text = "Send";
            this.cTSMI_Send.Click += new System.EventHandler(this.cTSMI_Send_Click);
            // 
            // cTSMI_Read
            // 
            this.cTSMI_Read.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.cTSMI_Read.Name = "cTSMI_Read";
            this.cTSMI_Read.Size = new System.Drawing.Size(94, 22);
            this.cTSMI_Read.Text = "Read";
            this.cTSMI_Read.Click += new System.EventHandler(this.cTSMI_Read_Click);
            // 
            // AutoTimer1
            // 
            this.AutoTimer1.Interval = 300;
            this.AutoTimer1.Tick += new System.EventHandler(this.AutoTimer1_Tick);
            // 
            // RFID_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "RFID_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "HF-RFID 2014/08/01";
            this.Text = "RFID";
            this.Load += new System.EventHandler(this.RFID_Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RFID_Main_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RFID_Main_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RFID_Main_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabP_Parameter.ResumeLayout(false);
            this.tabP_Parameter.PerformLayout();
            this.CMS2_NewButton.ResumeLayout(false);
            this.tabP_Memory.ResumeLayout(false);
            this.tabP_Memory.PerformLayout();
            this.TS_Memory.ResumeLayout(false);
            this.TS_Memory.PerformLayout();
            this.tabP_Terminal.ResumeLayout(false);
            this.tabP_Terminal.PerformLayout();
            this.GB1_RSSI.ResumeLayout(false);
            this.TS_NewButton.ResumeLayout(false);
            this.TS_NewButton.PerformLayout();
            this.TS_TestSet.ResumeLayout(false);
            this.TS_TestSet.PerformLayout();
            this.CMS3_RTBS.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_System;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Files;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Operation;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Tools;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Help;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Communication;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Workplace;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Exit;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Load;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Save;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Print;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Reset;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Update;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Retrieve;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Cancel;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Confirm;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Language;
        private System.Windows.Forms.ToolStripMenuItem tsmi_MachineView;
        private System.Windows.Forms.ToolStripMenuItem tsmi_English;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Definition;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsb_Exit;
        private System.Windows.Forms.ToolStripButton tsb_CommPort;
        private System.Windows.Forms.ToolStripButton tsb_Load;
        private System.Windows.Forms.ToolStripButton tsb_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsb_Retrieve;
        private System.Windows.Forms.ToolStripButton tsb_Update;
        private System.Windows.Forms.ToolStripButton tsb_Reset;
        private System.Windows.Forms.ToolStripButton tsb_Cancel;
        private System.Windows.Forms.ToolStripButton tsb_Confirm;
        private System.Windows.Forms.ToolStripButton tsb_Machine;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssl_InterfaceMsg;
        private System.Windows.Forms.ToolStripStatusLabel tssl_LineMessage;
        private System.Windows.Forms.ToolStripStatusLabel tssl_PathState;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabP_Parameter;
        private System.Windows.Forms.TabPage tabP_Terminal;
        private System.Windows.Forms.TextBox txt_Prompt;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Firmware;
        private System.Windows.Forms.ToolStripButton tsb_Firmware;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStrip TS_TestSet;
        private ToolStripButton TSB_SetColorFont;
        private ToolStripButton TSB_Command;
        private ToolStripTextBox TSTB_Send;
        private ToolStripButton TSB_AntennaRSSI;
        private ToolStripButton TSB_AddButton;
        private RichTextBox RTB_ShowView;
        private ContextMenuStrip CMS2_NewButton;
        private ToolStripMenuItem cTSMI_Send;
        private ToolStripMenuItem cTSMI_Read;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripMenuItem tsmi_Modify;
        private ToolStripMenuItem tsmi_Delete;
        private ToolStrip TS_NewButton;
        private Timer AutoTimer1;
        private ToolStripButton TSB_ClearBTN;
        private ToolStripButton TSB_StopBTN;
        private ToolStripButton TSB_Save_RTBS;
        private SaveFileDialog saveFileDialog1;
        private ContextMenuStrip CMS3_RTBS;
        private ToolStripMenuItem tsmi_SleectRTBS;
        private ToolStripMenuItem tsmi_CopyRTBS;
        private ToolStripMenuItem tsmi_DeleteRTBS;
        private ToolStripMenuItem tsmi_RecoveryRTBS;
        private ToolStripMenuItem tsmi_ClearAllRTBS;
        private GroupBox GB1_RSSI;
        private MyFunction.VerticalProgressBar PB1_RSSI;
        private ListView LV_Order;
        private ColumnHeader VCH_Order;

        private ToolStripMenuItem tsmi_ReadMemory;
        private TabPage tabP_Memory;
        private ToolStrip TS_Memory;
        private ToolStripButton TSB_M_Read;
        private ToolStripButton TSB_M_Save;
        private ToolStripComboBox TSCB_M_ShowType;
        private ToolStripButton TSB_M_Reconstruction;
        private ToolStripProgressBar TSPB_M_ShowP;
        private RichTextBox RTB_M_ShowData;
        private ToolStripLabel TSL_Progress;
        private ToolStripMenuItem tsmi_Browser;
    }
}
