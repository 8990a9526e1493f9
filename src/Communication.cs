/*
 * Provides a Windows Forms dialog that either links the application to an RFID reader over a
 * serial port (RunType 0) or sends a firmware .bin file to the device (RunType 1). The constructor
 * fills the port list and, in mode 1, swaps the serial-format controls for file controls.
 * Communication_Load then fills the inputs from Properties.Settings. btn_LinkStop_Click copies the
 * chosen values back into settings before it calls Communication_RFID.Open or starts a
 * UART_YmodemFlash transfer. The button caption and the shared MyFunction flags (LinkMachine,
 * bRunType, RunTestInterrupted, MyAutoRun_Type) carry the link state between this form and the
 * rest of the program.
 */
namespace RFID_Utility
{
    using Microsoft.VisualBasic;
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;

    public class Communication : Form
    {
        /// <summary>
        /// Set once from the constructor argument: 1 selects the firmware-update layout and
        /// behaviour, and 0 the link layout. Any other value gets the link layout, but a click on
        /// the button then only re-enables the inputs.
        /// </summary>
        private byte RunType;
        private TextBox txt_Delay;
        private Label lab_Delay;
        private ComboBox cmb_StopBit;
        private ComboBox cmb_DataBit;
        private ComboBox cmb_Parity;
        private ComboBox cmb_BaudRate;
        private ComboBox cmb_Comm;
        private ComboBox cmb_Interface;
        private RadioButton RB_HF_type;
        private RadioButton RB_UHF_type;
        private Label lab_Debug;
        private Button btn_LinkStop;
        private Label lab_Path;
        private TextBox txt_FilePath;
        private Button btn_OpenFile;
        private ProgressBar progressBar1;
        private OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;

        public Communication(byte RunMode)
        {
            // Must run first, because every following line sets properties on controls that
            // InitializeComponent creates.
            this.InitializeComponent();
            byte[] buffer;
            this.RunType = RunMode;
            string path = MyFunction.ProgramPlace + @"/Picture/RFID.Ico";
            this.Icon = new Icon(path);
            this.Text = MyFunction.LanguageCollectStr[33];
            this.lab_Delay.Text = MyFunction.LanguageCollectStr[233];
            this.RB_HF_type.Text = MyFunction.LanguageCollectStr[128];
            this.RB_UHF_type.Text = MyFunction.LanguageCollectStr[127];
            // Only ports whose name starts with "COM" are listed, each trimmed to its leading part
            // by the loop below.
            foreach (string portName in SerialPort.GetPortNames())
            {
                if (portName.Substring(0, 3) == "COM")
                {
                    string shortName = portName;
                    // Every non-digit after index 3 cuts the name at that position, and a later
                    // hit overwrites an earlier one, so the last non-digit wins. "COM12a" becomes
                    // "COM12", while "COM1ab" becomes "COM1a".
                    for (int i = 3; i < portName.Length; i++)
                    {
                        buffer = System.Text.Encoding.ASCII.GetBytes(portName.Substring(i, 1));
                        // 0x30 and 0x39 are the ASCII codes of '0' and '9'.
                        if ((buffer[0] > 0x39) || (buffer[0] < 0x30))
                        {
                            shortName = portName.Substring(0, i);
                        }
                    }
                    this.cmb_Comm.Items.Add(shortName);
                }
            }
            // While a link is open, the HF/UHF choice is locked. Only ChangedStatus(true), after a
            // stop, unlocks it again.
            if (MyFunction.LinkMachine)
            {
                this.RB_HF_type.Enabled = false;
                this.RB_UHF_type.Enabled = false;
            }
            // The firmware layout hides the reader type, the interface and the serial-format
            // boxes. It shows the path, browse and progress controls and moves the rest up into
            // the freed space.
            if (this.RunType == 1)
            {
                this.Text = MyFunction.LanguageCollectStr[35];
                this.RB_HF_type.Visible = false;
                this.RB_UHF_type.Visible = false;
                this.cmb_Interface.Visible = false;
                this.cmb_BaudRate.Visible = false;
                this.cmb_Parity.Visible = false;
                this.cmb_DataBit.Visible = false;
                this.cmb_StopBit.Visible = false;
                this.progressBar1.Visible = true;
                this.lab_Path.Visible = true;
                this.txt_FilePath.Visible = true;
                this.btn_OpenFile.Visible = true;
                path = MyFunction.ProgramPlace + @"/Picture/File.bmp";
                this.btn_OpenFile.Image = new Bitmap(path, true);
                this.lab_Delay.Location = new Point(this.lab_Delay.Location.X, 15);
                this.txt_Delay.Location = new Point(this.txt_Delay.Location.X, 10);
                this.cmb_Comm.Location = new Point(this.cmb_Comm.Location.X, 10);
                this.lab_Path.Location = new Point(this.lab_Path.Location.X, 46);
                this.btn_OpenFile.Location = new Point(this.btn_OpenFile.Location.X, 41);
                this.txt_FilePath.Location = new Point(this.txt_FilePath.Location.X, 68);
                this.progressBar1.Location = new Point(this.progressBar1.Location.X, 130);
                // Narrows the button and shifts it 5 pixels left to suit the mode-1 layout.
                this.btn_LinkStop.Size = new Size(55, this.btn_LinkStop.Size.Height);
                this.btn_LinkStop.Location = new Point(this.btn_LinkStop.Location.X - 5, this.btn_LinkStop.Location.Y);
            }
        }

        /// <summary>
        /// Locks (false) or unlocks (true) the inputs together: false while a link or transfer is
        /// active, true once idle. Interface, parity, data-bit and stop-bit boxes are not touched,
        /// so they keep the disabled state set in InitializeComponent.
        /// </summary>
        private void ChangedStatus(bool Status)
        {
            this.cmb_Comm.Enabled = Status;
            this.cmb_BaudRate.Enabled = Status;
            this.txt_Delay.Enabled = Status;
            this.RB_HF_type.Enabled = Status;
            this.RB_UHF_type.Enabled = Status;
            if (this.RunType == 1)
            {
                this.txt_FilePath.Enabled = Status;
                this.btn_OpenFile.Enabled = Status;
            }
        }

        /// <summary>
        /// Only the exact text "RS-232 (Virtual Comm)" gives 0, and anything else, including an
        /// empty string, gives 1. This matches the item order of cmb_Interface, so
        /// Communication_Load can use the stored byte as SelectedIndex.
        /// </summary>
        private byte Swap_Interface(string Texts)
        {
            if (Texts == "RS-232 (Virtual Comm)")
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Only digits and backspace get through; any other key is replaced by '\0', which drops
        /// it. Pasted text bypasses this filter, so the click handler still validates with
        /// TryParse.
        /// </summary>
        private void txt_Delay_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar != '\b') && ((e.KeyChar < '0') || (e.KeyChar > '9')))
            {
                e.KeyChar = '\0';
            }
        }

        private void cmb_Communication_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Attached to the interface and serial-format boxes, so their values can only come from
        /// the list. cmb_Comm has no such handler, so a port name can be typed.
        /// </summary>
        private void cmb_Communication_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = '\0';
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btn_LinkStop_Click(object sender, EventArgs e)
        {
            // Reset on every click, whether linking or stopping.
            MyFunction.MyAutoRun_Type = 0;
            // The button caption doubles as the link state: string 22 means connected or
            // transferring, 21 idle in mode 0, 23 idle in mode 1.
            if (this.btn_LinkStop.Text == MyFunction.LanguageCollectStr[22])
            {
                // The flag is raised first, then DoEvents and a 100 ms sleep let running work see
                // it before the port is closed.
                MyFunction.RunTestInterrupted = true;
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                // If Close fails, the caption and LinkMachine stay as they were and the inputs
                // stay locked, so the user can press Stop again.
                if (Communication_RFID.Close(true))
                {
                    if (this.RunType == 0)
                    {
                        this.btn_LinkStop.Text = MyFunction.LanguageCollectStr[21];
                        // bRunType becomes 2 after a stop in link mode; a successful link sets it
                        // to 1.
                        MyFunction.bRunType = 2;
                    }
                    else
                    {
                        this.btn_LinkStop.Text = MyFunction.LanguageCollectStr[23];
                    }
                    this.ChangedStatus(true);
                    MyFunction.LinkMachine = false;
                    // On disconnect, any value above 5 in this slot is lowered to 4.
                    if (MyFunction.SetTabParameter[1, 60] > 5)
                    {
                        MyFunction.SetTabParameter[1, 60] = 4;
                    }
                }
            }
            else
            {
                // Inputs are locked first; every return path below, and the end of this branch,
                // unlocks them again.
                this.ChangedStatus(false);
                MyFunction.RunTestInterrupted = false;
                RFID_Utility.Properties.Settings.Default.Sys_rCommPort = this.cmb_Comm.Text;
                // Open() takes no arguments, so the port and timeout are stored in settings before
                // it is called. A timeout that is no byte (empty, or above 255) puts the saved one
                // back in the box and unlocks the inputs without linking.
                byte Delay;
                // With MaxLength 4 the box can hold "300" or "9999", which fail byte parsing and
                // restore the saved value.
                if (!byte.TryParse(this.txt_Delay.Text, out Delay))
                {
                    this.txt_Delay.Text = RFID_Utility.Properties.Settings.Default.Sys_rDelay.ToString();
                    this.ChangedStatus(true);
                    return;
                }
                RFID_Utility.Properties.Settings.Default.Sys_rDelay = Delay;
                // Links only in mode 0 and only while the caption shows the idle text.
                if ((this.RunType == 0) && (this.btn_LinkStop.Text == MyFunction.LanguageCollectStr[21]))
                {
                    // If neither radio button is checked, My_RunRFID keeps its stored value.
                    if (this.RB_HF_type.Checked)
                    {
                        RFID_Utility.Properties.Settings.Default.My_RunRFID = 1;
                    }
                    else if (this.RB_UHF_type.Checked)
                    {
                        RFID_Utility.Properties.Settings.Default.My_RunRFID = 2;
                    }
                    RFID_Utility.Properties.Settings.Default.Sys_rInterface = this.Swap_Interface(this.cmb_Interface.Text);
                    RFID_Utility.Properties.Settings.Default.Sys_rBaudrate = this.cmb_BaudRate.Text;
                    RFID_Utility.Properties.Settings.Default.Sys_rParity = this.cmb_Parity.Text;
                    RFID_Utility.Properties.Settings.Default.Sys_rDataBit = this.cmb_DataBit.Text;
                    RFID_Utility.Properties.Settings.Default.Sys_rStopBit = this.cmb_StopBit.Text;
                    // A successful Open is followed by CheckLink; the form closes only if the
                    // reader answers, otherwise the port is closed again and the form stays open.
                    if (Communication_RFID.Open())
                    {
                        this.btn_LinkStop.Text = MyFunction.LanguageCollectStr[22];
                        MyFunction.LinkMachine = Communication_RFID.CheckLink();
                        if (MyFunction.LinkMachine)
                        {
                            MyFunction.bRunType = 1;
                            this.Close();
                        }
                        else
                        {
                            Communication_RFID.Close(true);
                        }
                    }
                    else
                    {
                        // Shown when the port cannot be opened; the inputs are unlocked at the end
                        // of the branch.
                        MessageBox.Show(MyFunction.LanguageCollectStr[327], MyFunction.LanguageCollectStr[33], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // Reset to idle on every outcome, including a successful link.
                    this.btn_LinkStop.Text = MyFunction.LanguageCollectStr[21];
                }
                else if ((this.RunType == 1) && (this.btn_LinkStop.Text == MyFunction.LanguageCollectStr[23]))
                {
                    // Stored even when the file is missing, so the next opening shows the same
                    // path.
                    RFID_Utility.Properties.Settings.Default.FirmwareFilePath = this.txt_FilePath.Text;
                    if (System.IO.File.Exists(this.txt_FilePath.Text))
                    {
                        byte[] FileBuffer = System.IO.File.ReadAllBytes(RFID_Utility.Properties.Settings.Default.FirmwareFilePath);
                        string FileName = MyFunction.GetFileName(RFID_Utility.Properties.Settings.Default.FirmwareFilePath);
                        // Files under 1024 bytes are rejected before any port activity.
                        if (FileBuffer.Length < 1024)
                        {
                            MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[234] + " : " + MyFunction.LanguageCollectStr[334];
                            MessageBox.Show(MyFunction.LanguageCollectStr[334], MyFunction.LanguageCollectStr[234], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.ChangedStatus(true);
                            return;
                        }
                        Communication_RFID.Obj_ShowInterface();
                        string[] confirmLines = new string[5];
                        confirmLines[0] = MyFunction.LanguageCollectStr[332];
                        confirmLines[1] = "\r\n";
                        confirmLines[2] = MyFunction.LanguageCollectStr[333];
                        confirmLines[3] = "\r\n";
                        confirmLines[4] = MyFunction.LanguageCollectStr[326];
                        // The transfer starts only after the user confirms with OK. Cancel falls
                        // through to reset the caption and unlock the inputs.
                        if (MessageBox.Show(string.Concat(confirmLines), MyFunction.LanguageCollectStr[331], MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            this.btn_LinkStop.Text = MyFunction.LanguageCollectStr[22];
                            // The caption switches to the active text, so a second click goes to
                            // the stop branch and sets RunTestInterrupted.
                            Communication_RFID.IsLoadOrder = 4;
                            UART_YmodemFlash ymodemFlash = new UART_YmodemFlash();
                            // Hands this form's progress bar to Communication_RFID before the
                            // transfer begins.
                            Communication_RFID.ObjProgressBar = this.progressBar1;
                            // On success the port is closed with false, the result is reported and
                            // the form closes. On failure the port is only closed, with no message
                            // from this method.
                            if (ymodemFlash.Ymodem_UpdateBin(FileName, FileBuffer))
                            {
                                Communication_RFID.Close(false);
                                MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[23] + " : " + MyFunction.LanguageCollectStr[320];
                                MessageBox.Show(MyFunction.LanguageCollectStr[320], MyFunction.LanguageCollectStr[23], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Close();
                            }
                            else
                            {
                                Communication_RFID.Close(false);
                            }
                        }
                    }
                    else
                    {
                        MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[234] + " : " + MyFunction.LanguageCollectStr[330];
                        MessageBox.Show(MyFunction.LanguageCollectStr[330], MyFunction.LanguageCollectStr[234], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // Restores the idle caption after a missing file, a cancel or a failed
                    // transfer.
                    this.btn_LinkStop.Text = MyFunction.LanguageCollectStr[23];
                }
                this.ChangedStatus(true);
            }
        }

        private void btn_OpenFile_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path. The filter lists three letter-case variants of
            // .bin, and the text box changes only when the user presses OK.
            this.openFileDialog1.FileName = this.txt_FilePath.Text;
            this.openFileDialog1.DefaultExt = "Bin";
            this.openFileDialog1.Filter = "BIN-File|*.bin;*.Bin;*.BIN";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txt_FilePath.Text = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// If the checked reader type differs from the stored one, the new type is stored.
        /// MyAutoRun_Type is cleared only when no link is open. Default_BT_ID runs on every close,
        /// and the close is never cancelled here.
        /// </summary>
        private void Communication_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.RB_HF_type.Checked && (RFID_Utility.Properties.Settings.Default.My_RunRFID != 1))
            {
                RFID_Utility.Properties.Settings.Default.My_RunRFID = 1;
                if (!MyFunction.LinkMachine)
                {
                    MyFunction.MyAutoRun_Type = 0;
                }
            }
            else if (this.RB_UHF_type.Checked && (RFID_Utility.Properties.Settings.Default.My_RunRFID != 2))
            {
                RFID_Utility.Properties.Settings.Default.My_RunRFID = 2;
                if (!MyFunction.LinkMachine)
                {
                    MyFunction.MyAutoRun_Type = 0;
                }
            }
            MyFunction.Default_BT_ID();
            e.Cancel = false;
        }

        /// <summary>
        /// The boxes are filled from settings before the mode check, so in mode 1 they show the
        /// older values even though they are hidden.
        /// </summary>
        private void Communication_Load(object sender, EventArgs e)
        {
            this.cmb_Comm.Text = RFID_Utility.Properties.Settings.Default.Sys_rCommPort;
            this.cmb_BaudRate.Text = RFID_Utility.Properties.Settings.Default.Sys_rBaudrate;
            this.cmb_Parity.Text = RFID_Utility.Properties.Settings.Default.Sys_rParity;
            this.cmb_DataBit.Text = RFID_Utility.Properties.Settings.Default.Sys_rDataBit;
            this.cmb_StopBit.Text = RFID_Utility.Properties.Settings.Default.Sys_rStopBit;
            this.txt_Delay.Text = RFID_Utility.Properties.Settings.Default.Sys_rDelay.ToString();
            if (this.RunType == 1)
            {
                // Mode 1 overwrites the stored serial format with fixed values, 115200, None, 8
                // Bits and 1 stop bit, for the firmware transfer.
                RFID_Utility.Properties.Settings.Default.Sys_rBaudrate = "115200";
                RFID_Utility.Properties.Settings.Default.Sys_rParity = "None";
                RFID_Utility.Properties.Settings.Default.Sys_rDataBit = "8 Bits";
                RFID_Utility.Properties.Settings.Default.Sys_rStopBit = "1 stop bit";
                this.btn_LinkStop.Text = MyFunction.LanguageCollectStr[23];
                this.lab_Path.Text = MyFunction.LanguageCollectStr[234];
                this.txt_FilePath.Text = RFID_Utility.Properties.Settings.Default.FirmwareFilePath;
            }
            else
            {
                if (RFID_Utility.Properties.Settings.Default.My_RunRFID == 1)
                {
                    this.RB_HF_type.Checked = true;
                }
                else if (RFID_Utility.Properties.Settings.Default.My_RunRFID == 2)
                {
                    this.RB_UHF_type.Checked = true;
                }
                // The stored byte written by Swap_Interface selects the matching list item.
                this.cmb_Interface.SelectedIndex = RFID_Utility.Properties.Settings.Default.Sys_rInterface;
                // The caption follows the shared link flag, so reopening the dialog while linked
                // shows the stop text with the inputs locked.
                if (MyFunction.LinkMachine)
                {
                    this.btn_LinkStop.Text = MyFunction.LanguageCollectStr[22];
                    this.ChangedStatus(false);
                }
                else
                {
                    this.btn_LinkStop.Text = MyFunction.LanguageCollectStr[21];
                    this.ChangedStatus(true);
                }
            }
        }

        private void lab_Debug_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the small transparent label opens a DebugShow window, but only
            // while blWin_DebugShow is clear; any earlier instance is disposed before a new one is
            // created.
            if (!MyFunction.blWin_DebugShow)
            {
                MyFunction.blWin_DebugShow = true;
                if (MyFunction.Obj_ShowDebugWin != null)
                {
                    MyFunction.Obj_ShowDebugWin.Dispose();
                }
                MyFunction.Obj_ShowDebugWin = new DebugShow();
                MyFunction.Obj_ShowDebugWin.Show();
            }
        }

        /// <summary>
        /// Builds the mode-0 layout. The constructor rearranges it for mode 1. txt_Delay starts at
        /// "20", and the interface and serial-format boxes start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_Delay = new System.Windows.Forms.TextBox();
            this.lab_Delay = new System.Windows.Forms.Label();
            this.cmb_StopBit = new System.Windows.Forms.ComboBox();
            this.cmb_DataBit = new System.Windows.Forms.ComboBox();
            this.cmb_Parity = new System.Windows.Forms.ComboBox();
            this.cmb_BaudRate = new System.Windows.Forms.ComboBox();
            this.cmb_Comm = new System.Windows.Forms.ComboBox();
            this.cmb_Interface = new System.Windows.Forms.ComboBox();
            this.RB_HF_type = new System.Windows.Forms.RadioButton();
            this.RB_UHF_type = new System.Windows.Forms.RadioButton();
            this.lab_Debug = new System.Windows.Forms.Label();
            this.btn_LinkStop = new System.Windows.Forms.Button();
            this.lab_Path = new System.Windows.Forms.Label();
            this.txt_FilePath = new System.Windows.Forms.TextBox();
            this.btn_OpenFile = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            this.txt_Delay.Location = new System.Drawing.Point(90, 130);
            this.txt_Delay.MaxLength = 4;
            this.txt_Delay.Name = "txt_Delay";
            this.txt_Delay.Size = new System.Drawing.Size(56, 22);
            this.txt_Delay.TabIndex = 8;
            this.txt_Delay.Text = "20";
            this.txt_Delay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Delay_KeyPress);
            this.lab_Delay.AutoSize = true;
            this.lab_Delay.Location = new System.Drawing.Point(15, 0x87);
            this.lab_Delay.Name = "lab_Delay";
            this.lab_Delay.Size = new System.Drawing.Size(0x2f, 12);
            this.lab_Delay.TabIndex = 10;
            this.lab_Delay.Text = "Time out";
            this.cmb_StopBit.Enabled = false;
            this.cmb_StopBit.Items.AddRange(new object[] { "1 stop bit", "2 stop bits" });
            this.cmb_StopBit.Location = new System.Drawing.Point(0xb5, 0x5f);
            this.cmb_StopBit.Name = "cmb_StopBit";
            this.cmb_StopBit.Size = new System.Drawing.Size(140, 20);
            this.cmb_StopBit.TabIndex = 7;
            this.cmb_StopBit.Text = "1 stop bit";
            this.cmb_StopBit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_DataBit.Enabled = false;
            this.cmb_DataBit.Items.AddRange(new object[] { "7 Bits", "8 Bits" });
            this.cmb_DataBit.Location = new System.Drawing.Point(13, 0x5f);
            this.cmb_DataBit.Name = "cmb_DataBit";
            this.cmb_DataBit.Size = new System.Drawing.Size(140, 20);
            this.cmb_DataBit.TabIndex = 6;
            this.cmb_DataBit.Text = "8 Bits";
            this.cmb_DataBit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_Parity.Enabled = false;
            this.cmb_Parity.Items.AddRange(new object[] { "None", "Even", "Odd" });
            this.cmb_Parity.Location = new System.Drawing.Point(0xb5, 0x41);
            this.cmb_Parity.Name = "cmb_Parity";
            this.cmb_Parity.Size = new System.Drawing.Size(140, 20);
            this.cmb_Parity.TabIndex = 5;
            this.cmb_Parity.Text = "None";
            this.cmb_Parity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_BaudRate.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "76800", "115200" });
            this.cmb_BaudRate.Location = new System.Drawing.Point(13, 0x41);
            this.cmb_BaudRate.Name = "cmb_BaudRate";
            this.cmb_BaudRate.Size = new System.Drawing.Size(140, 20);
            this.cmb_BaudRate.TabIndex = 4;
            this.cmb_BaudRate.Text = "115200";
            this.cmb_BaudRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_Comm.Location = new System.Drawing.Point(0xb5, 0x23);
            this.cmb_Comm.Name = "cmb_Comm";
            this.cmb_Comm.Size = new System.Drawing.Size(140, 20);
            this.cmb_Comm.TabIndex = 3;
            this.cmb_Comm.Text = "COM1";
            this.cmb_Interface.Enabled = false;
            this.cmb_Interface.Items.AddRange(new object[] { "RS-232 (Virtual Comm)", "USB (HID-Keyboard)" });
            this.cmb_Interface.Location = new System.Drawing.Point(13, 0x23);
            this.cmb_Interface.Name = "cmb_Interface";
            this.cmb_Interface.Size = new System.Drawing.Size(140, 20);
            this.cmb_Interface.TabIndex = 2;
            this.cmb_Interface.Text = "RS-232 (Virtual Comm)";
            this.cmb_Interface.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.RB_HF_type.AutoSize = true;
            this.RB_HF_type.Location = new System.Drawing.Point(0x11, 10);
            this.RB_HF_type.Name = "RB_HF_type";
            this.RB_HF_type.Size = new System.Drawing.Size(0x25, 0x10);
            this.RB_HF_type.TabIndex = 0;
            this.RB_HF_type.TabStop = true;
            this.RB_HF_type.Text = "HF";
            this.RB_HF_type.UseVisualStyleBackColor = true;
            this.RB_UHF_type.AutoSize = true;
            this.RB_UHF_type.Location = new System.Drawing.Point(0xb5, 10);
            this.RB_UHF_type.Name = "RB_UHF_type";
            this.RB_UHF_type.Size = new System.Drawing.Size(0x2d, 0x10);
            this.RB_UHF_type.TabIndex = 1;
            this.RB_UHF_type.TabStop = true;
            this.RB_UHF_type.Text = "UHF";
            this.RB_UHF_type.UseVisualStyleBackColor = true;
            this.lab_Debug.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lab_Debug.BackColor = Color.Transparent;
            this.lab_Debug.Location = new System.Drawing.Point(0xb3, 0x84);
            this.lab_Debug.Name = "lab_Debug";
            this.lab_Debug.Size = new System.Drawing.Size(20, 20);
            this.lab_Debug.TabIndex = 11;
            this.lab_Debug.DoubleClick += new System.EventHandler(this.lab_Debug_DoubleClick);
            this.btn_LinkStop.Location = new System.Drawing.Point(280, 130);
            this.btn_LinkStop.Name = "btn_LinkStop";
            this.btn_LinkStop.Size = new System.Drawing.Size(40, 0x19);
            this.btn_LinkStop.TabIndex = 9;
            this.btn_LinkStop.Text = "Link";
            this.btn_LinkStop.UseVisualStyleBackColor = true;
            this.btn_LinkStop.Click += new System.EventHandler(this.btn_LinkStop_Click);
            this.lab_Path.AutoSize = true;
            this.lab_Path.ForeColor = Color.DarkGreen;
            this.lab_Path.Location = new System.Drawing.Point(12, 0xad);
            this.lab_Path.Name = "lab_Path";
            this.lab_Path.Size = new System.Drawing.Size(0x51, 12);
            this.lab_Path.TabIndex = 13;
            this.lab_Path.Text = "Update File Path";
            this.lab_Path.Visible = false;
            this.txt_FilePath.ForeColor = Color.DarkGreen;
            this.txt_FilePath.Location = new System.Drawing.Point(10, 190);
            this.txt_FilePath.Multiline = true;
            this.txt_FilePath.Name = "txt_FilePath";
            this.txt_FilePath.Size = new System.Drawing.Size(320, 50);
            this.txt_FilePath.TabIndex = 12;
            this.txt_FilePath.Text = @"C:\";
            this.txt_FilePath.Visible = false;
            this.btn_OpenFile.Location = new System.Drawing.Point(300, 0xa5);
            this.btn_OpenFile.Name = "btn_OpenFile";
            this.btn_OpenFile.Size = new System.Drawing.Size(0x19, 0x19);
            this.btn_OpenFile.TabIndex = 11;
            this.btn_OpenFile.UseVisualStyleBackColor = true;
            this.btn_OpenFile.Visible = false;
            this.btn_OpenFile.Click += new System.EventHandler(this.btn_OpenFile_Click);
            this.progressBar1.Location = new System.Drawing.Point(10, 200);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(260, 0x19);
            this.progressBar1.TabIndex = 14;
            this.progressBar1.Visible = false;
            this.openFileDialog1.FileName = "openFileDialog1";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x158, 0xa8);
            base.Controls.Add(this.progressBar1);
            base.Controls.Add(this.btn_OpenFile);
            base.Controls.Add(this.txt_FilePath);
            base.Controls.Add(this.lab_Path);
            base.Controls.Add(this.btn_LinkStop);
            base.Controls.Add(this.lab_Debug);
            base.Controls.Add(this.RB_UHF_type);
            base.Controls.Add(this.RB_HF_type);
            base.Controls.Add(this.txt_Delay);
            base.Controls.Add(this.lab_Delay);
            base.Controls.Add(this.cmb_StopBit);
            base.Controls.Add(this.cmb_DataBit);
            base.Controls.Add(this.cmb_Parity);
            base.Controls.Add(this.cmb_BaudRate);
            base.Controls.Add(this.cmb_Comm);
            base.Controls.Add(this.cmb_Interface);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Communication";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Communication";
            base.Load += new System.EventHandler(this.Communication_Load);
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Communication_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
