/*
 * Drives the main RFID_Main window through its private handlers and controls, reached by
 * reflection with Harness.Call and Harness.Get, and checks what they do to the shared settings and
 * to MyFunction's static state. Each test starts its own window with Harness.StartMain and closes
 * it in a finally block. Because the settings object and the statics carry over from one test to
 * the next, every test also puts back any setting, file or string table it changed. Dialogs that a
 * handler opens are answered by the callback given to Harness.Answering. Tests that need a link
 * run against the simulated reader from Harness.Reader.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RFID_Utility.Tests
{
    /// <summary>
    /// The main window's own jobs: language, Workplace, help, the debug window and exit.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// This is the same object Harness holds, so a value written here is the value the program
        /// reads and saves at exit; each test resets what it writes.
        /// </summary>
        static readonly System.Configuration.ApplicationSettingsBase Settings = Harness.Settings;

        [Fact]
        public void Language_DefinitionFileSwitchesCaptions_EnglishRestores_NoFileStaysEnglish()
        {
            string Folder = Path.Combine(Harness.Place, "Language");
            Directory.CreateDirectory(Folder);
            string File1 = Path.Combine(Folder, "Definition.txt");
            File.WriteAllLines(File1, Enumerable.Range(0, 473).Select(i => i == 40 ? "(Def40)" : "Def" + i).ToArray());
            RFID_Main Main = Harness.StartMain();
            try
            {
                ToolStripMenuItem System = Harness.Get<ToolStripMenuItem>(Main, "tsmi_System");
                // Choosing the Definition item has to load the file, swap the captions, store 1 in
                // the Language setting and check that item.
                Harness.Call(Main, "tsmi_SetLanguage_Click", Harness.Get<ToolStripMenuItem>(Main, "tsmi_Definition"), EventArgs.Empty);
                Assert.Equal("Def0", System.Text);
                // A button text opening with "(" holds no shortcut and stays whole.
                Assert.Equal("(Def40)", Harness.Get<ToolStripButton>(Main, "TSB_Command").Text);
                Assert.Equal((byte)1, Settings["Language"]);
                Assert.True(Harness.Get<ToolStripMenuItem>(Main, "tsmi_Definition").Checked);

                // Choosing English puts back the built-in captions and stores 0.
                Harness.Call(Main, "tsmi_SetLanguage_Click", Harness.Get<ToolStripMenuItem>(Main, "tsmi_English"), EventArgs.Empty);
                Assert.Equal("System", System.Text);
                Assert.Equal((byte)0, Settings["Language"]);

                // Without the file the texts stay English.
                File.Delete(File1);
                // With the file gone, choosing Definition again leaves the English captions in
                // place.
                Harness.Call(Main, "tsmi_SetLanguage_Click", Harness.Get<ToolStripMenuItem>(Main, "tsmi_Definition"), EventArgs.Empty);
                Assert.Equal("System", System.Text);
            }
            finally
            {
                // Cleanup removes the folder, stores English and reloads the English strings,
                // because later tests look for English captions such as "System".
                Directory.Delete(Folder, true);
                Settings["Language"] = (byte)0;
                MyFunction.LoadEnglish(false);
                Harness.CloseMain(Main);
            }
        }

        [Fact]
        public void Workplace_SaveHomeAppliesWidthToSettingsAndWindow()
        {
            RFID_Main Main = Harness.StartMain();
            // The width is read first so the expected value is relative to whatever the settings
            // hold and can be written back afterwards.
            int OldWidth = (int)Settings["MainWidth"];
            try
            {
                // The callback runs for each form the click shows; only the Workplace dialog is
                // worked, and any other form is closed unanswered.
                Harness.Answering(() => Harness.Call(Main, "tsmi_Workplace_Click", null, EventArgs.Empty), f =>
                {
                    if (!(f is Workplace)) { f.Close(); return; }
                    ListView List = Harness.Get<ListView>(f, "listView1");
                    // Row 2 is the row that the assertions below tie to the main window's width.
                    Harness.Call(f, "Run_Workplace_ItemEnter", List.Items[2]);
                    TextBox Box = Harness.Get<TextBox>(f, "ObjTextBox");
                    Box.Text = (OldWidth + 40).ToString();
                    // Enter in the value box commits the typed width before Save Home stores it.
                    Harness.Call(f, "ObjTextBox_KeyPress", Box, new KeyPressEventArgs('\r'));
                    Harness.Get<ToolStripMenuItem>(f, "tsmi_SaveHome").PerformClick();
                });
                // Example: with a stored width of 800, both the setting and Main.Width must read
                // 840 once the dialog is done.
                Assert.Equal(OldWidth + 40, (int)Settings["MainWidth"]);
                Assert.Equal(OldWidth + 40, Main.Width);
            }
            finally
            {
                Settings["MainWidth"] = OldWidth;
                Harness.CloseMain(Main);
            }
        }

        [Fact]
        public void Workplace_TextPagesEditTheTextOfTheRowChosen()
        {
            // Every text gets a label of its own, so a row's label tells the index it shows.
            MyFunction.ProgramPlace = Harness.Place;
            // The string table is set directly instead of being loaded from a file, so no Language
            // folder is needed; LoadEnglish in the finally block puts the real strings back.
            MyFunction.LanguageCollectStr = Enumerable.Range(0, 473).Select(i => "T" + i).ToArray();
            Workplace Form = new Workplace();
            try
            {
                Form.Show();
                ListView List = Harness.Get<ListView>(Form, "listView1");
                int Edited = 0;
                foreach (string Page in new[] { "tsmi_Select", "tsmi_Item", "tsmi_Prompt" })
                {
                    // Switches the Workplace to each text page in turn, so the loop covers the
                    // rows of all three pages.
                    Harness.Call(Form, "tsmi_Workplace_Click", Harness.Get<ToolStripMenuItem>(Form, Page), EventArgs.Empty);
                    // Enter before any row of the new page has the focus chooses nothing.
                    Harness.Call(Form, "listView1_KeyPress", List, new KeyPressEventArgs('\r'));
                    // Example: a row reading T57 between T56 and T58 is skipped, while a row T60
                    // that follows T58, or the first or last row, is opened.
                    for (int Row = 0; Row < List.Items.Count; Row++)
                    {
                        // The rows where the shown texts skip some indices, and the last ones.
                        if (Row > 0 && Row < List.Items.Count - 1 && List.Items[Row - 1].Text == "T" + (Index(List, Row) - 1)
                            && List.Items[Row + 1].Text == "T" + (Index(List, Row) + 1)) continue;
                        // bRunType is cleared first, so a 4 afterwards can only come from this
                        // row's ItemEnter; rows that open no text editor are not counted.
                        MyFunction.bRunType = 0;
                        Harness.Call(Form, "Run_Other_ItemEnter", List.Items[Row]);
                        if (MyFunction.bRunType != 4) continue;
                        Edited++;
                        // IndexPlace is the string index the editor will change, and it must equal
                        // the number shown in the row.
                        Assert.Equal(List.Items[Row].Text, "T" + Harness.Get<int>(Form, "IndexPlace"));
                    }
                }
                // At least eleven rows must actually have been edited, so the loop cannot pass on
                // pages that open nothing.
                Assert.True(Edited > 10);
            }
            finally
            {
                Form.Close();
                MyFunction.LoadEnglish(false);
            }
        }

        /// <summary>
        /// Reads the number after the leading "T" of a row's text; it throws on any other form,
        /// which the table of "T" strings set above rules out.
        /// </summary>
        static int Index(ListView List, int Row)
        {
            return int.Parse(List.Items[Row].Text.Substring(1));
        }

        [Fact]
        public void Help_F1OpensHelpViewer_ToolsHelpOpensLanguageFolder_ExitClosesViewer()
        {
            // The log name carries the process id, so test runs in separate processes write to
            // separate files.
            string Log = Path.Combine(Path.GetTempPath(), "stubs-" + Process.GetCurrentProcess().Id + ".log");
            string OldPath = Environment.GetEnvironmentVariable("PATH");
            string Root = Harness.Place;
            while (!Directory.Exists(Path.Combine(Root, "stubs"))) Root = Path.GetDirectoryName(Root);
            // Puts the stubs folder first on PATH, joined with ':' as on Unix-like systems, so the
            // hh.exe and explorer.exe that the program starts are found there; their command lines
            // are expected in the file named by STUBS_LOG.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs") + ":" + OldPath);
            Environment.SetEnvironmentVariable("STUBS_LOG", Log);
            // A log left from an earlier run is removed, so the line count below counts only this
            // test's starts.
            File.Delete(Log);
            RFID_Main Main = Harness.StartMain();
            try
            {
                // F1 as the key message the tree receives; the window previews it.
                TreeView Tree = Harness.Get<TreeView>(Main, "treeView1");
                // 0x0100 is the Windows key-down message, with F1 as its key, delivered straight
                // to the tree's WndProc.
                Harness.Call(Tree, "WndProc", Message.Create(Tree.Handle, 0x0100, (IntPtr)Keys.F1, IntPtr.Zero));
                // The Browser item opens the Language folder.
                Harness.Call(Main, "tsmi_Browser_Click", null, EventArgs.Empty);
                // HelpRun is a private static field of MyFunction that holds the help viewer
                // process started by F1; it is read by reflection so the test can wait on it.
                Process Viewer = (Process)typeof(MyFunction).GetField("HelpRun", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Harness.CloseMain(Main);
                // Closing the main window must also end the help viewer.
                Assert.True(Viewer.WaitForExit(3000), "the help viewer did not end within 3 s of the exit");
                // LinkTests.Pump keeps pumping until the condition holds or 3000 ms pass; both
                // starts must be in the log by then.
                Assert.True(LinkTests.Pump(() => File.Exists(Log) && File.ReadAllLines(Log).Length >= 2, 3000), "the two stand-ins did not log their starts within 3 s");
                string[] Lines = File.ReadAllLines(Log);
                // The help file is looked up under Harness.Place, while the folder opened is
                // Language under the current directory.
                Assert.Contains("hh.exe " + Harness.Place + "/RFID_Utility.chm", Lines);
                Assert.Contains("explorer.exe /root," + Path.Combine(Environment.CurrentDirectory, "Language"), Lines);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", OldPath);
                File.Delete(Log);
            }
        }

        [Fact]
        public void DebugWindow_OpenedFromLinkDialog_ShowsSentAndReceivedFrames()
        {
            // The simulated reader on r.Port lives for the using block, so every link in the test
            // has something to answer it.
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = Harness.StartMain();
                try
                {
                    Harness.Answering(() => Harness.Call(Main, "CommPort_Click", null, EventArgs.Empty), f =>
                    {
                        // Only the Communication dialog with a null Tag gets the double-click on
                        // its debug label, which opens the debug window before the link is made;
                        // the link's frames are therefore logged there.
                        if (f is Communication && f.Tag == null) Harness.Call(f, "lab_Debug_DoubleClick", null, EventArgs.Empty);
                        Harness.LinkDialog(f, r.Port);
                    });
                    Assert.True(MyFunction.LinkMachine);
                    // Sent lines start with "S:" and received lines with "R:", and the byte 02
                    // appears written as <02>.
                    string Text = Harness.Get<RichTextBox>(MyFunction.Obj_ShowDebugWin, "rtb_Show").Text;
                    Assert.Contains("S: <02>", Text);
                    Assert.Contains("R: <02>", Text);
                }
                finally
                {
                    Harness.CloseMain(Main);
                }
                // Closing the main window has to close and dispose the debug window and clear its
                // flag.
                Assert.False(MyFunction.blWin_DebugShow);
                Assert.True(MyFunction.Obj_ShowDebugWin.IsDisposed);
            }
            // The next start is unlinked, as a fresh program is.
            MyFunction.SourceTableLoad = 1;
        }

        [Fact]
        public void Exit_CancelKeepsRunning_OkSavesSizeAndStopsReader()
        {
            // The settings start untouched, at their defaults, as on a first start.
            File.Delete(System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
            // With the user config file deleted, Reload brings every setting back to its default.
            Settings.Reload();
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = Harness.StartMain();
                // The link is made first, so the exit has a reader and a port to shut down.
                Harness.Answering(() => Harness.Call(Main, "CommPort_Click", null, EventArgs.Empty), f => Harness.LinkDialog(f, r.Port));
                Assert.True(MyFunction.LinkMachine);

                // Cancel in the exit confirmation keeps the window open and leaves blProgramRun
                // false.
                Harness.Answering(() => Harness.Call(Main, "RunExit_Click", null, EventArgs.Empty), f => Harness.Press(f, "Cancel"));
                Assert.True(Main.Visible);
                Assert.False(MyFunction.blProgramRun);

                // A command typed on the Terminal page leaves the focus in its command box; the
                // auto timer then ticks in every pump, so one falls due while MENDW0's reply comes.
                Harness.Get<TabControl>(Main, "tabControl1").SelectedTab = Harness.Get<TabPage>(Main, "tabP_Terminal");
                ToolStripTextBox Box = Harness.Get<ToolStripTextBox>(Main, "TSTB_Send");
                Box.Focus();
                Box.Text = "MR06R0";
                // Enter sends the typed command, which keeps the focus in the command box.
                Harness.Call(Main, "Txt_Order_KeyPress", null, new KeyPressEventArgs((char)13));
                // An interval of 1 ms makes the auto timer fall due during the exit's own exchange
                // with the reader.
                Harness.Get<Timer>(Main, "AutoTimer1").Interval = 1;

                // Twenty pixels over the stored width, so the saved value can be told apart from
                // the old one.
                Main.Width = (int)Settings["MainWidth"] + 20;
                int Width = Main.Width;
                Harness.CloseMain(Main);
                Assert.True(Main.IsDisposed);
                // Reload reads back from disk what the exit wrote.
                Settings.Reload();
                Assert.Equal(Width, (int)Settings["MainWidth"]);
                // The log's untouched colours and font come back as they were.
                Assert.Equal(Color.DarkOliveGreen, (Color)Settings["Debug_BackColor"]);
                Assert.Equal(Color.Blue, (Color)Settings["Debug_SendColor"]);
                Assert.Equal(Color.DarkOrange, (Color)Settings["Debug_ReadColor"]);
                Assert.Equal(12f, ((Font)Settings["Debug_Font"]).Size);
                // The exit must have closed the serial port and cleared the link flag.
                Assert.False(Communication_RFID.objRS232.IsOpen);
                Assert.False(MyFunction.LinkMachine);
                // The reader's acknowledgement of MENDW0 is the last thing received.
                Assert.Contains("MENDW\x06", MyFunction.LineMessage.Text);
            }
            // The same reset as after the debug-window test, so the next StartMain begins
            // unlinked.
            MyFunction.SourceTableLoad = 1;
        }
    }
}
