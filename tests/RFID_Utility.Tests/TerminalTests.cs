/*
 * Exercises the main window's Terminal page against a simulated reader. It covers commands typed
 * in the send box or built in the keypad dialog, custom toolbar buttons, the antenna RSSI test run
 * by Test_Operating, the log's colours and font, and saving and editing the log. Private handlers
 * are called by reflection through Harness, and dialogs they open are answered by callbacks given
 * to Harness.Answering. Each custom button has one entry at the same index in each of the three
 * settings lists Test_NameButton, Test_SendButton and Test_CountSend, so tests that touch buttons
 * clear all three before and after. Linked tests begin with StartLinked, which also selects the
 * Terminal tab.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RFID_Utility.Tests
{
    /// <summary>
    /// The Terminal page: typed commands, the keypad, custom buttons, the antenna RSSI test,
    /// colours and font, saving and editing the log.
    /// </summary>
    public class TerminalTests
    {
        static readonly System.Configuration.ApplicationSettingsBase Settings = Harness.Settings;
        /// <summary>
        /// Returns the settings ArrayList itself, so Add or Clear on it changes the live setting
        /// that the program saves at exit.
        /// </summary>
        static System.Collections.ArrayList List(string Name) { return (System.Collections.ArrayList)Settings[Name]; }
        static Color Colour(string Name) { return (Color)Settings[Name]; }

        // Starts unlinked, then links through System > Communication (shows the Terminal tab).
        // The full read the link queues (WinProgress) is dropped: the auto timer stays idle.
        static RFID_Main StartLinked(Harness.Reader r)
        {
            RFID_Main Main = Harness.StartMain();
            // AutoRunType is zeroed both inside the dialog callback and after the call returns, so
            // the queued read is dropped whichever of the two points it is queued at.
            Harness.Answering(() => Harness.Call(Main, "CommPort_Click", null, EventArgs.Empty), f => { Harness.LinkDialog(f, r.Port); Communication_RFID.AutoRunType = 0; });
            Communication_RFID.AutoRunType = 0;
            Assert.True(MyFunction.LinkMachine);
            TabControl Tabs = Harness.Get<TabControl>(Main, "tabControl1");
            // The Terminal tab is only present once linked.
            Assert.True(Tabs.TabPages.Contains(Harness.Get<TabPage>(Main, "tabP_Terminal")));
            Tabs.SelectedTab = Harness.Get<TabPage>(Main, "tabP_Terminal");
            return Main;
        }

        static string Log(RFID_Main Main) { return Harness.Get<RichTextBox>(Main, "RTB_ShowView").Text; }

        static ToolStrip Buttons(RFID_Main Main) { return Harness.Get<ToolStrip>(Main, "TS_NewButton"); }

        // Fills the keypad dialog (mode 1 to 3) and presses OK.
        static void Keypad(Form f, string Name, string Code, string Type, string Parameter)
        {
            // Any form other than the keypad, such as a message, is confirmed with OK. A null name
            // leaves the name box as the dialog filled it.
            if (!(f is WinKeyboard)) { Harness.Press(f, "OK"); return; }
            if (Name != null) Harness.Get<TextBox>(f, "txt_NameOrder").Text = Name;
            Harness.Get<ComboBox>(f, "CB_CodeOrder").Text = Code;
            Harness.Get<ComboBox>(f, "CB_TypeOrder").Text = Type;
            Harness.Get<RichTextBox>(f, "RTB_Input").Text = Parameter;
            Harness.Get<Button>(f, "btn_OK").PerformClick();
        }

        static void ClearButtons()
        {
            // All three lists are cleared together so their indices stay aligned.
            List("Test_NameButton").Clear(); List("Test_SendButton").Clear(); List("Test_CountSend").Clear();
        }

        [Fact]
        public void TypedCommand_SendsFrameAndShowsReplyInTheirColours()
        {
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = StartLinked(r);
                try
                {
                    // Cleared first, so a true value afterwards proves that the send set it.
                    MyFunction.IsReforming = false;
                    // The command box shows at its designed width, the toolbar's next button beside it.
                    ToolStripTextBox Box = Harness.Get<ToolStripTextBox>(Main, "TSTB_Send");
                    Application.DoEvents();
                    // DoEvents lets the layout run before the widths are read; both the inner box
                    // and the tool strip item must be 200 wide.
                    Assert.Equal(200, Box.TextBox.Width);
                    Assert.Equal(200, Box.Bounds.Width);
                    Assert.True(Box.Owner.Items[Box.Owner.Items.IndexOf(Box) + 1].Bounds.Left >= Box.Bounds.Right);
                    Box.Text = "MVERR0";
                    Harness.Call(Main, "Txt_Order_KeyPress", null, new KeyPressEventArgs((char)13));
                    string[] Lines = Log(Main).Split('\n');
                    Assert.Contains("MVERR0", Lines[0]);
                    Assert.Contains("MVERR", Lines[1]);
                    Assert.Contains("SIM-0-3.01", Lines[1]);
                    Assert.True(MyFunction.IsReforming);
                    RichTextBox Rtb = Harness.Get<RichTextBox>(Main, "RTB_ShowView");
                    Rtb.Select(2, 1);
                    Assert.Equal(Colour("Debug_SendColor").ToArgb(), Rtb.SelectionColor.ToArgb());
                    Rtb.Select(Lines[0].Length + 3, 1);
                    Assert.Equal(Colour("Debug_ReadColor").ToArgb(), Rtb.SelectionColor.ToArgb());

                    // An MTXTS command goes out packed from hex and the reader answers MTXTC.
                    Harness.Call(Main, "Test_OrderSend", "MTXTS55AA6900010001 2CAA55".Replace(" ", ""));
                    Assert.Contains("MTXTC", Log(Main).Split('\n')[3]);
                    // MEND commands are refused: nothing is sent or shown.
                    int Length = Log(Main).Length;
                    // An unchanged log length shows that nothing was sent or logged.
                    Harness.Call(Main, "Test_OrderSend", "MENDW0");
                    Assert.Equal(Length, Log(Main).Length);
                }
                finally { Harness.CloseMain(Main); }
            }
        }

        [Fact]
        public void Keypad_DefaultThenOkSendsTheCommand()
        {
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = StartLinked(r);
                try
                {
                    string Shown = null;
                    Harness.Answering(() => Harness.Call(Main, "TSB_Order_Click", null, EventArgs.Empty), f =>
                    {
                        Harness.Get<ComboBox>(f, "CB_CodeOrder").Text = "MR01";
                        Harness.Get<ComboBox>(f, "CB_TypeOrder").Text = "W";
                        // Default fills the parameter box for MR01 with W; the text it produces is
                        // captured so the full command can be expected below.
                        Harness.Get<Button>(f, "btn_Default").PerformClick();
                        Shown = Harness.Get<RichTextBox>(f, "RTB_Input").Text;
                        Harness.Get<Button>(f, "btn_OK").PerformClick();
                    });
                    // A non-empty default keeps the checks below from passing on the bare "MR01W".
                    Assert.NotEqual("", Shown);
                    Assert.Equal("MR01W" + Shown, Harness.Get<ToolStripTextBox>(Main, "TSTB_Send").Text);
                    string[] Lines = Log(Main).Split('\n');
                    Assert.Contains("MR01W" + Shown, Lines[0]);
                    Assert.Contains("MR01W", Lines[1]);
                }
                finally { Harness.CloseMain(Main); }
            }
        }

        [Fact]
        public void Keypad_TypedWritesInTheLayoutTheWriteSendsPass_OthersAreRefusedAndDialogStays()
        {
            // No main window exists here, so the program place, the English strings and a bare
            // status label are set up for the keypad to run on its own.
            MyFunction.ProgramPlace = Harness.Place;
            MyFunction.LoadEnglish(true);
            MyFunction.LineMessage = new ToolStripStatusLabel();
            // The first five are well-formed writes; the four added after them must be refused.
            string[] Pass = { "MR10W0,1,MS-50", "MR18W0,0,00,00,,", "MR18W1,2,01,04,AABB,CCDD", "MR19W5,0", "MR22W0,1" };
            foreach (string Order in Pass.Concat(new[] { "MR01WXYZ", "MR10W0,2,A", "MR18W0,0,0,0,00", "MR18W1,2,01,04,AABB," }))
            {
                MyFunction.Test_ShowOrder = Order;
                MyFunction.bRunType = 0;
                // Mode 1 checks the order preloaded in Test_ShowOrder when OK is pressed.
                WinKeyboard Keys = new WinKeyboard(1);
                Keys.Show();
                string Message = null;
                // Any form that OK opens is a message; its text is kept and it is closed with OK.
                Harness.Answering(() => Harness.Get<Button>(Keys, "btn_OK").PerformClick(), f => { Message = f.Text; Harness.Press(f, "OK"); });
                // An accepted order is left unchanged and sets bRunType to 1.
                if (Array.IndexOf(Pass, Order) >= 0) Assert.True(MyFunction.Test_ShowOrder == Order && MyFunction.bRunType == 1, Order);
                else
                {
                    // A refused value is named in a message, and the keypad stays for another try.
                    Assert.Equal(MyFunction.LanguageCollectStr[40], Message);
                    Assert.True(Keys.Visible, Order);
                    Assert.Equal(0, MyFunction.bRunType);
                }
                // Each keypad is closed, so the loop does not leave forms open.
                Keys.Close();
            }
        }

        [Fact]
        public void CustomButtons_AddRunAndComeBackAfterRestart()
        {
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = StartLinked(r);
                try
                {
                    ClearButtons();
                    // The keypad joins code, type and parameter into "MVERR0" and names the button
                    // Version; a plain command stores the count "0".
                    Harness.Answering(() => Harness.Call(Main, "TSB_AddButton_Click", null, EventArgs.Empty), f => Keypad(f, "Version", "MVER", "R", "0"));
                    // The first two toolbar items are fixed, so custom buttons start at index 2.
                    Assert.Equal("Version", Buttons(Main).Items[2].Text);
                    Assert.Equal("MVERR0", List("Test_SendButton")[0]);
                    Assert.Equal("0", List("Test_CountSend")[0]);

                    // Clicking the button sends its stored command, and the reply line shows the
                    // version.
                    Buttons(Main).Items[2].PerformClick();
                    Assert.Contains("SIM-0-3.01", Log(Main).Split('\n')[1]);
                }
                finally { Harness.CloseMain(Main); }
                // The exit saved the lists; a restart reads them back.
                Settings.Reload();
                // The fresh window builds its buttons from the lists reloaded from disk.
                Main = Harness.StartMain();
                try
                {
                    // Three items: the two fixed ones and the restored button.
                    Assert.Equal(3, Buttons(Main).Items.Count);
                    Assert.Equal("Version", Buttons(Main).Items[2].Text);
                    Assert.Equal("MVERR0", List("Test_SendButton")[0]);
                }
                finally { ClearButtons(); Harness.CloseMain(Main); }
            }
        }

        [Fact]
        public void CustomButtons_ModifyDeleteAndClearAll()
        {
            // Adding and editing buttons needs no link, so this test starts unlinked.
            RFID_Main Main = Harness.StartMain();
            try
            {
                ClearButtons();
                foreach (string Name in new[] { "One", "Two" })
                    Harness.Answering(() => Harness.Call(Main, "TSB_AddButton_Click", null, EventArgs.Empty), f => Keypad(f, Name, "MVER", "R", "0"));
                // Index 3 is the second added button, "Two".
                ToolStripItem Two = Buttons(Main).Items[3];
                // A right click on the button picks it for the menu.
                Harness.Call(Main, "TS_Button_MouseDown", Two, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Same(Harness.Get<ContextMenuStrip>(Main, "CMS2_NewButton"), Buttons(Main).ContextMenuStrip);
                // Modify replaces both the name and the command at that button's index in the
                // lists.
                Harness.Answering(() => Harness.Call(Main, "tsmi_Modify_Click", null, EventArgs.Empty), f => Keypad(f, "Three", "MR01", "R", "0"));
                Assert.Equal("Three", Two.Text);
                Assert.Equal(new object[] { "One", "Three" }, List("Test_NameButton").ToArray());
                Assert.Equal("MR01R0", List("Test_SendButton")[1]);

                // Deleting the first custom button, "One", shrinks every list to one entry.
                Harness.Call(Main, "TS_Button_MouseDown", Buttons(Main).Items[2], new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Harness.Call(Main, "tsmi_Delete_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "Three" }, List("Test_NameButton").ToArray());
                Assert.Equal(new object[] { "MR01R0" }, List("Test_SendButton").ToArray());
                Assert.Single(List("Test_CountSend"));
                // The remaining item moves to index 2, and its Tag, which is its index in the
                // lists, is renumbered to 0.
                Assert.Same(Two, Buttons(Main).Items[2]);
                Assert.Equal(0, Two.Tag);

                // Clear all asks for confirmation; OK empties all three lists and leaves only the
                // two fixed items.
                Harness.Answering(() => Harness.Call(Main, "TSB_ClearBTN_Click", null, EventArgs.Empty), f => Harness.Press(f, "OK"));
                Assert.Empty(List("Test_NameButton"));
                Assert.Empty(List("Test_SendButton"));
                Assert.Empty(List("Test_CountSend"));
                Assert.Equal(2, Buttons(Main).Items.Count);
            }
            finally { ClearButtons(); Harness.CloseMain(Main); }
        }

        [Fact]
        public void AntennaRssi_RunsItsRoundsAndShowsLevel()
        {
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = StartLinked(r);
                try
                {
                    ClearButtons();
                    Harness.Answering(() => Harness.Call(Main, "TSB_AntennaRSSI_Click", null, EventArgs.Empty), f =>
                    {
                        // ISO14443B after ISO15693 shows its slots again.
                        Harness.Get<ComboBox>(f, "CB_RunType").SelectedItem = "ISO14443B";
                        Assert.True(Harness.Get<ComboBox>(f, "CB_Slots").Visible);
                        Harness.Get<ComboBox>(f, "CB_RunType").SelectedItem = "ISO15693";
                        Harness.Get<TextBox>(f, "txt_Name").Text = "RSSI";
                        // The dialog's choices of protocol and frequency are encoded into the
                        // stored send string checked below.
                        Harness.Get<ComboBox>(f, "CB_Frequency").SelectedIndex = 2;
                        Harness.Get<Button>(f, "btn_OK").PerformClick();
                    });
                    Assert.Equal("RSSI", Buttons(Main).Items[2].Text);
                    Assert.Equal("02010102006C00", List("Test_SendButton")[0]);
                    // Plain commands store the count "0"; an RSSI button must store another value.
                    Assert.NotEqual("0", List("Test_CountSend")[0]);

                    Buttons(Main).Items[2].PerformClick();
                    // Every round logs one line containing "RSSI: ", and this run must log exactly
                    // two.
                    string[] Rounds = Array.FindAll(Log(Main).Split('\n'), l => l.Contains("RSSI: "));
                    Assert.Equal(2, Rounds.Length);
                    // The simulated tag answers level 5; this protocol's UID is read from frame offset 17.
                    Assert.StartsWith("(2)RSSI: >72 Vrms , UID: 0150123456789ABC", Rounds[1]);
                    // The level bar shows the same 72 as the logged ">72 Vrms".
                    Assert.Equal(72, Harness.Get<MyFunction.VerticalProgressBar>(Main, "PB1_RSSI").Value);
                    // Once the rounds end, the test thread flag is cleared while the link stays
                    // up.
                    Assert.False(Communication_RFID.RunTestThread);
                    Assert.True(MyFunction.LinkMachine);
                }
                finally { ClearButtons(); Harness.CloseMain(Main); }
            }
        }

        [Fact]
        public void AntennaRssi_StopEndsAnEndlessTest()
        {
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = StartLinked(r);
                try
                {
                    ClearButtons();
                    // The button is built from entries put straight into the three lists;
                    // Add_TS_Button adds its toolbar item at index 2.
                    List("Test_NameButton").Add("Endless"); List("Test_SendButton").Add("02010100006C"); List("Test_CountSend").Add("3");
                    Harness.Call(Main, "Add_TS_Button", "Endless", 2);
                    // The click returns only when the run ends, so the stop comes from a WinForms
                    // timer that ticks while the run pumps messages and calls the Stop handler
                    // after 2.5 s.
                    Timer Stop = new Timer { Interval = 2500 };
                    Stop.Tick += (s, e) => { Stop.Stop(); Harness.Call(Main, "TSB_StopBTN_Click", null, EventArgs.Empty); };
                    Stop.Start();
                    Buttons(Main).Items[2].PerformClick();
                    Stop.Dispose();
                    // The run must be marked as interrupted, have cleared its thread flag, and
                    // have logged at least one round.
                    Assert.True(MyFunction.RunTestInterrupted);
                    Assert.False(Communication_RFID.RunTestThread);
                    Assert.NotEmpty(Array.FindAll(Log(Main).Split('\n'), l => l.Contains("RSSI: ")));
                }
                finally { ClearButtons(); Harness.CloseMain(Main); }
            }
        }

        [Fact]
        public void AntennaRssi_ChipMode4WithoutPowerCyclingSendsItsChipId()
        {
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = StartLinked(r);
                // Set by hand as a toolbar click would set it before RunTestOrder is called
                // directly; the finally block clears it.
                Communication_RFID.RunTestThread = true;
                try
                {
                    // Mode 4, chip left on, UID only, one round: the simulated tag answers level 5.
                    MyFunction.Test_ShowOrder = "04000001";
                    // ObjRTB points the test at the main window's log, which it writes to.
                    Test_Operating Test = new Test_Operating { ObjRTB = Harness.Get<RichTextBox>(Main, "RTB_ShowView") };
                    Test.RunTestOrder();
                    // The chip id is read from the simulated tag's reply into the private
                    // SIRX_ChipID buffer.
                    Assert.Equal(0x50, Harness.Get<byte[]>(Test, "SIRX_ChipID")[0]);
                }
                finally { Communication_RFID.RunTestThread = false; Harness.CloseMain(Main); }
            }
        }

        [Fact]
        public void AntennaRssi_RepliesAreCheckedForMTXTCAndStatus()
        {
            Test_Operating Test = new Test_Operating();
            MyFunction.LineMessage = new ToolStripStatusLabel();
            // Wraps the private IsRFID_Error, passing each frame with 11 as its second argument;
            // true means the frame is rejected.
            Func<byte[], bool> Error = Frame => (bool)Harness.Call(Test, "IsRFID_Error", Frame, (short)11);
            // Example: a frame of 02, 00, "MTXTC" and then 55 AA AA 55 is accepted, and so is 55
            // AA 44 when the status byte at index 11 is 0.
            byte[] Empty = { 2, 0, (byte)'M', (byte)'T', (byte)'X', (byte)'T', (byte)'C', 0x55, 0xAA, 0xAA, 0x55, 0, 0, 0, 0 };
            Assert.False(Error(Empty));
            byte[] Status = { 2, 0, (byte)'M', (byte)'T', (byte)'X', (byte)'T', (byte)'C', 0x55, 0xAA, 0x44, 0, 0, 0, 0, 0 };
            Assert.False(Error(Status));
            Status[6] = (byte)'S';   // not a reply
            Assert.True(Error(Status));
            // A status of 0xF9 at index 11 is an error, and the status label then shows the
            // message for it.
            Status[6] = (byte)'C'; Status[11] = 0xF9;
            Assert.True(Error(Status));
            Assert.Equal("參數錯誤", MyFunction.LineMessage.Text);
            // A search needs its count: FindTag(1) asks for 16 bytes.
            Harness.Call(Test, "FindTag", (byte)1);
            // The count byte at index 13 must reach the expected 16: a count of 15 is rejected and
            // 16 is accepted.
            Status[11] = 0; Status[13] = 15;
            Assert.True(Error(Status));
            Status[13] = 16;
            Assert.False(Error(Status));
        }

        [Fact]
        public void SwapRSSI_MapsTheHighDigitToLevel()
        {
            Test_Operating Test = new Test_Operating();
            // Joins the ASCII text that SwapRSSI returns with the Save_AM_RSSI value the same call
            // leaves behind; for example, 0x0F gives "<19 Vrms" and 10, while 0xF0 gives ">951
            // Vrms" and 999.
            Func<byte, string> Level = b => System.Text.Encoding.ASCII.GetString((byte[])Harness.Call(Test, "SwapRSSI", b)) + Communication_RFID.Save_AM_RSSI;
            Assert.Equal("<19 Vrms 10", Level(0x0F));
            Assert.Equal(">950 Vrms 950", Level(0xD0));
            Assert.Equal(">951 Vrms 999", Level(0xF0));
        }

        [Fact]
        public void ColorFont_OkChangesLogAndPersists()
        {
            RFID_Main Main = Harness.StartMain();
            try
            {
                Harness.Answering(() => Harness.Call(Main, "TSB_SetColorFont_Click", null, EventArgs.Empty), f =>
                {
                    // The dialog's choices are set directly on its buttons' colours and font,
                    // which OK reads back, so no colour or font picker has to be answered.
                    Harness.Get<Button>(f, "btn_Receive").BackColor = Color.Red;
                    Harness.Get<Button>(f, "btn_Convey").BackColor = Color.Yellow;
                    Harness.Get<Button>(f, "btn_BackColor").BackColor = Color.Black;
                    Harness.Get<Button>(f, "btn_Font").Font = new Font("Courier New", 10f);
                    Harness.Get<Button>(f, "btn_OK").PerformClick();
                });
                RichTextBox Rtb = Harness.Get<RichTextBox>(Main, "RTB_ShowView");
                Assert.Equal(Color.Black.ToArgb(), Rtb.BackColor.ToArgb());
                Assert.Equal(10f, Rtb.Font.Size);
                // Closing saves the choices, and Reload reads them back from disk.
                Harness.CloseMain(Main);
                Settings.Reload();
                Assert.Equal(Color.Red.ToArgb(), Colour("Debug_ReadColor").ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), Colour("Debug_SendColor").ToArgb());
                // Main is reassigned, so the finally block closes this second window; the window
                // has to show the saved black background.
                Main = Harness.StartMain();
                Assert.Equal(Color.Black.ToArgb(), Harness.Get<RichTextBox>(Main, "RTB_ShowView").BackColor.ToArgb());
            }
            finally
            {
                // Puts back the defaults that the exit test expects to find untouched.
                Settings["Debug_ReadColor"] = Color.DarkOrange; Settings["Debug_SendColor"] = Color.Blue;
                Settings["Debug_BackColor"] = Color.DarkOliveGreen; Settings["Debug_Font"] = new Font("Tahoma", 12f);
                Harness.CloseMain(Main);
            }
        }

        [Fact]
        public void Log_SavesAsRtfAndMenuEditsIt()
        {
            RFID_Main Main = Harness.StartMain();
            // A GUID in the name keeps parallel or repeated runs from sharing a file.
            string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rfid-log-" + Guid.NewGuid().ToString("N") + ".rtf");
            try
            {
                RichTextBox Rtb = Harness.Get<RichTextBox>(Main, "RTB_ShowView");
                // Filled line by line through SelectedText, each line ending in "\r\n", as the program writes its log.
                Rtb.SelectedText = "line one\r\n";
                Rtb.SelectedText = "line two\r\n";
                // The save dialog takes this setting as its file, so the Save button writes there;
                // any message box is confirmed with OK.
                Settings["Test_SavePath"] = Path;
                Harness.Answering(() => Harness.Call(Main, "TSB_Save_RTBS_Click", null, EventArgs.Empty), f =>
                {
                    if (f.GetType().Name.Contains("MessageBox")) Harness.Press(f, "OK");
                    else Harness.Press(f, "Save");
                });
                // The file must start as RTF, not as plain text.
                Assert.StartsWith("{\\rtf", File.ReadAllText(Path));
                Assert.Contains("line two", File.ReadAllText(Path));

                Action<string> Menu = Name => Harness.Call(Main, "RTB_TSMI_Click", Harness.Get<ToolStripMenuItem>(Main, Name), EventArgs.Empty);
                // Select all must select the whole text.
                Menu("tsmi_SleectRTBS");
                Assert.True(Rtb.SelectionLength >= Rtb.TextLength);
                Rtb.Select(0, 4);
                // Copy puts only the selected "line" on the clipboard.
                Menu("tsmi_CopyRTBS");
                Assert.Equal("line", Clipboard.GetText());
                Rtb.Select(0, 4);
                // Delete cuts the first four characters and leaves the rest, line breaks included.
                Menu("tsmi_DeleteRTBS");
                Assert.Equal(" one\r\nline two\r\n", Rtb.Text);
                // Recovery undoes the cut (Mono's undo gives back only part of a cut text).
                Menu("tsmi_RecoveryRTBS");
                Assert.NotEqual(" one\r\nline two\r\n", Rtb.Text);
                // Clear all asks for confirmation; OK empties the log.
                Harness.Answering(() => Menu("tsmi_ClearAllRTBS"), f => Harness.Press(f, "OK"));
                Assert.Equal("", Rtb.Text);
            }
            finally { File.Delete(Path); Harness.CloseMain(Main); }
        }
    }
}
