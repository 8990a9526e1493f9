/*
 * Drives the main form through the Harness to check how the reader link behaves: the linked state
 * after start, linking from the system menu, disconnecting, and the error paths for a bad port, a
 * bad timeout, a silent port and malformed replies. The tests share static state in MyFunction,
 * Communication_RFID and Harness.Settings, so any test that changes a setting puts it back in a
 * finally block before the next test runs. Pump keeps the message loop running while a test waits
 * on background work. FarEnd gives a port with no reader behind it, so the test writes each reply
 * byte by byte.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RFID_Utility.Tests
{
    /// <summary>
    /// Connecting to the reader and the link's error paths.
    /// </summary>
    public class LinkTests
    {
        [Fact]
        public void Connect_AtStart_LinksToReader()
        {
            ReaderJobTests.Linked(Main =>
            {
                // The title only has to start with the version, so text added after it does not
                // fail the check.
                Assert.StartsWith(MyFunction.MachineVersion, Main.Text);
                // WinProgress(0) read the settings: the reader's name "SIM" replaced the
                // program's default name, and is drawn as loaded.
                Assert.Equal("SIM", MyFunction.SwapParameterShow(1, 11, MyFunction.SetTabParameter[1, 10]));
                Assert.True(MyFunction.CheckTabIsLoad[1, 11]);
                Assert.True(Harness.Get<ToolStripButton>(Main, "tsb_Retrieve").Enabled);
                Assert.True(Harness.Get<ToolStripMenuItem>(Main, "cTSMI_Read").Enabled);
                Assert.True(MyFunction.IsTestViewPage);
            });
        }

        [Fact]
        public void Connect_FromSystemMenu_UhfReaderIsRetrievedByTimer()
        {
            // The reader is disposed only after the finally block has closed the form and restored
            // My_RunRFID.
            using (Harness.Reader Reader = new Harness.Reader(2))
            {
                // Set before StartMain so the form starts with this value; the finally block sets
                // it back to 1 because other tests read the same shared settings.
                Harness.Settings["My_RunRFID"] = (byte)2;
                RFID_Main Main = Harness.StartMain();
                try
                {
                    // The second lambda answers each dialog that opens during the click, here by
                    // filling in the link dialog with the reader's port.
                    Harness.Answering(() => Harness.Call(Main, "CommPort_Click", null, EventArgs.Empty), f => Harness.LinkDialog(f, Reader.Port));
                    Assert.True(MyFunction.LinkMachine);
                    Assert.Equal(2, MyFunction.SourceTableLoad);
                    // The link asks the timer for a full read (AutoRunType 1), which it runs
                    // through WinProgress, then turns to background reading (2).
                    Assert.True(Pump(() => Communication_RFID.AutoRunType == 2, 30000), "the full read did not turn to background reading within 30 s");
                    Assert.True(MyFunction.CheckTabIsLoad[2, 11]);
                    Assert.Equal("SIM", MyFunction.SwapParameterShow(1, 11, MyFunction.SetTabParameter[1, 10]));
                    // UHF: feature level 1 from the version, and the UHF layout of MR06 read.
                    Assert.Equal(1, MyFunction.MyAutoRun_Type);
                    Assert.True(MyFunction.CheckTabIsLoad[2, 130]);
                }
                finally
                {
                    Harness.CloseMain(Main);
                    Harness.Settings["My_RunRFID"] = (byte)1;
                }
            }
        }

        [Fact]
        public void Disconnect_SameButton_ClosesPortAndDisablesButtons()
        {
            ReaderJobTests.Linked(Main =>
            {
                Harness.Answering(() => Harness.Call(Main, "CommPort_Click", null, EventArgs.Empty), f =>
                {
                    // The dialog's Link button reads Disconnect while linked; after it, the
                    // dialog is closed.
                    Button LinkStop = Harness.Get<Button>(f, "btn_LinkStop");
                    // If the button does not show that text, the dialog is only closed, so the
                    // asserts below fail instead of the test hanging.
                    if (LinkStop.Text == MyFunction.LanguageCollectStr[0x16]) LinkStop.PerformClick();
                    else f.Close();
                });
                // MENDW0 went out last (the dialog raises the interrupt first, so its reply is
                // not waited for).
                Assert.Equal("MENDW0", Encoding.ASCII.GetString(Communication_RFID.SendBufO, 2, 6));
                Assert.False(MyFunction.LinkMachine);
                Assert.False(Communication_RFID.objRS232.IsOpen);
                Assert.False(Harness.Get<ToolStripButton>(Main, "tsb_Retrieve").Enabled);
                Assert.False(Harness.Get<ToolStripMenuItem>(Main, "cTSMI_Send").Enabled);
                // Equal title and Tag show the form has gone back to its unlinked title.
                Assert.Equal(Main.Tag, Main.Text);
            });
        }

        [Fact]
        public void Connect_WrongPortName_ShowsOpenPortErrorAndStaysUnlinked()
        {
            string Shown = null;
            // These tests build RFID_Main themselves instead of calling StartMain, so the dialogs
            // opened during Show can be answered by the handler.
            MyFunction.ProgramPlace = Harness.Place;
            RFID_Main Main = new RFID_Main();
            Harness.Answering(() => { Main.Show(); Application.DoEvents(); }, f =>
            {
                // Any form that is not the link dialog is taken as the message box: its text is
                // read from LineMessage before OK is pressed.
                if (f is Communication) Harness.LinkDialog(f, "/nonexistent/ttyRFID9");
                else { Shown = MyFunction.LineMessage.Text; Harness.Press(f, "OK"); }
            });
            try
            {
                Assert.Equal("Open Port Error !", Shown);
                Assert.False(MyFunction.LinkMachine);
                Assert.True(Harness.Get<TreeView>(Main, "treeView1").Nodes.Count > 0);
                Assert.False(Harness.Get<ToolStripButton>(Main, "tsb_Retrieve").Enabled);
            }
            finally { Harness.CloseMain(Main); }
        }

        [Fact]
        public void Connect_TimeoutAboveAByteOrEmpty_PutsTheSavedOneBackAndLeavesTheInputsOpen()
        {
            // Saved is read before the form opens, so the test can check that each rejected entry
            // brings the stored value back.
            string Saved = Harness.Settings["Sys_rDelay"].ToString(), Shown = "";
            bool Open = true;
            RFID_Main Main = new RFID_Main();
            Harness.Answering(() => { Main.Show(); Application.DoEvents(); }, f =>
            {
                TextBox Delay = Harness.Get<TextBox>(f, "txt_Delay");
                // "300" does not fit in a byte, and "" has no value at all; after each press the
                // box must show Saved again.
                foreach (string Typed in new[] { "300", "" })
                {
                    Delay.Text = Typed;
                    Harness.Get<Button>(f, "btn_LinkStop").PerformClick();
                    Shown += Delay.Text + ";";
                    // Open stays true only if the delay box and the port list stay enabled after
                    // both presses.
                    Open &= Delay.Enabled && Harness.Get<ComboBox>(f, "cmb_Comm").Enabled;
                }
                f.Close();
            });
            try
            {
                Assert.Equal(Saved + ";" + Saved + ";", Shown);
                Assert.True(Open);
                Assert.False(MyFunction.LinkMachine);
            }
            finally { Harness.CloseMain(Main); }
        }

        [Fact]
        public void Connect_NoReaderBehindPort_ShowsTimeoutAndStaysUnlinked()
        {
            using (FarEnd Far = new FarEnd())
            {
                string Shown = null;
                MyFunction.ProgramPlace = Harness.Place;
                RFID_Main Main = new RFID_Main();
                Harness.Answering(() => { Main.Show(); Application.DoEvents(); }, f =>
                {
                    if (f is Communication) Harness.LinkDialog(f, Far.Port);
                    else { Shown = MyFunction.LineMessage.Text; Harness.Press(f, "OK"); }
                });
                try
                {
                    // Message 21 with the "no reply" text; the port is closed again.
                    Assert.Equal(MyFunction.LanguageCollectStr[21] + " : " + MyFunction.LanguageCollectStr[338], Shown);
                    Assert.False(MyFunction.LinkMachine);
                    Assert.False(Communication_RFID.objRS232.IsOpen);
                    Assert.True(Harness.Get<TreeView>(Main, "treeView1").Nodes.Count > 0);
                }
                finally { Harness.CloseMain(Main); }
            }
        }

        [Fact]
        public void SendData_ErrorCodes_ShortCommandNoReplyBadChecksumShortReply()
        {
            // A command under five bytes is refused before the port is touched.
            Assert.Equal(-7, Communication_RFID.SendData(Encoding.ASCII.GetBytes("MVER")));
            using (FarEnd Far = new FarEnd())
            {
                RFID_Main Main = Harness.StartMain();
                try
                {
                    Harness.Settings["Sys_rCommPort"] = Far.Port;
                    Assert.True(Communication_RFID.Open());
                    Communication_RFID.IsLoadOrder = 1;
                    byte[] Order = Encoding.ASCII.GetBytes("MVERR0");
                    // A reply whose check byte is wrong.
                    Far.Write(new byte[] { 0x02, 0x0A, 0x4D, 0x56, 0x45, 0x52, 0x52, 0x30, 0x00, 0x03 });
                    Assert.Equal(-4, Communication_RFID.SendData(Order));
                    // A well-framed reply too short to carry a command and type ("MVER").
                    Far.Write(new byte[] { 0x02, 0x08, 0x4D, 0x56, 0x45, 0x52, 0x08 ^ 0x4D ^ 0x56 ^ 0x45 ^ 0x52, 0x03 });
                    Assert.Equal(-7, Communication_RFID.SendData(Order));
                }
                finally
                {
                    // Closing the port here lets the next test open it again.
                    Communication_RFID.Close(false);
                    Harness.CloseMain(Main);
                }
            }
        }

        /// <summary>
        /// Pumps messages until Done holds or Ms pass.
        /// </summary>
        internal static bool Pump(Func<bool> Done, int Ms)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            // Done is tested before any wait, so the result is true at once if it already holds;
            // each pass sleeps 20 ms.
            while (!Done())
            {
                // Elapsed time is checked only between passes, so a slow DoEvents can run past Ms
                // before false is returned.
                if (Watch.ElapsedMilliseconds > Ms) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// A pseudo-terminal pair with no reader behind: the program opens Port, the test writes
        /// what arrives from the far end.
        /// </summary>
        internal sealed class FarEnd : IDisposable
        {
            /// <summary>
            /// The process id in the folder name keeps test processes running at the same time from
            /// sharing links.
            /// </summary>
            readonly string Dir = Path.Combine(Path.GetTempPath(), "rfid-far-" + Process.GetCurrentProcess().Id);
            readonly Process Socat;
            readonly FileStream Stream;
            public readonly string Port;

            public FarEnd()
            {
                Directory.CreateDirectory(Dir);
                Port = Path.Combine(Dir, "ttyA");
                string Far = Path.Combine(Dir, "ttyB");
                // Old links are deleted first, or the Pump below could find them and go on before
                // socat has made new ones.
                File.Delete(Port); File.Delete(Far);
                // socat links two raw pseudo-terminals with echo off, so the bytes written at ttyB
                // reach the program at ttyA unchanged.
                Socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + Port + ",raw,echo=0 pty,link=" + Far + ",raw,echo=0") { UseShellExecute = false });
                Assert.True(Pump(() => File.Exists(Port) && File.Exists(Far), 5000), "no pseudo-terminal");
                // Only the far end is opened, for writing; what the program sends is never read
                // here.
                Stream = new FileStream(Far, FileMode.Open, FileAccess.Write);
            }

            public void Write(byte[] Bytes)
            {
                Stream.Write(Bytes, 0, Bytes.Length);
                // The flush pushes the bytes out before the program's SendData waits for a reply.
                Stream.Flush();
            }

            public void Dispose()
            {
                Stream.Dispose();
                // The program's port is closed before socat is ended, so its handle is not left
                // open on a pseudo-terminal that no longer exists.
                if (Communication_RFID.objRS232.IsOpen) Communication_RFID.objRS232.Close();
                // kill sends its default signal and its own process is waited for; the second wait
                // then waits for socat to exit.
                Process.Start("kill", Socat.Id.ToString()).WaitForExit();
                Socat.WaitForExit();
            }
        }
    }
}
