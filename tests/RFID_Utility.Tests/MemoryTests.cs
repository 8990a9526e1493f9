using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RFID_Utility.Tests
{
    public class MemoryTests
    {
        [Fact]
        public void ReadMemory_ShowsTheDumpAsTextAndHex_SavesIt_ReconstructionClearsIt_SettingTabClosesThePage()
        {
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = Harness.StartMain();
                try
                {
                    Harness.Answering(() => Harness.Call(Main, "CommPort_Click", null, EventArgs.Empty), f => Harness.LinkDialog(f, r.Port));
                    Assert.True(MyFunction.LinkMachine);
                    // The full Retrieve queued by the link runs in WinProgress (not part of this
                    // job); nothing is queued instead, so only the memory page talks to the reader.
                    Communication_RFID.AutoRunType = 0;
                    // The dump arrives one pseudo-terminal buffer per receive tick; a shorter poll
                    // keeps the 2 MiB read to seconds.
                    ((Timer)typeof(Communication_RFID).GetField("ObjUART_rThread", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Interval = 5;

                    // Tools > Read Memory, chosen while the Terminal page shows, shows the memory page.
                    TabControl Tabs = Harness.Get<TabControl>(Main, "tabControl1");
                    Tabs.SelectedTab = Harness.Get<TabPage>(Main, "tabP_Terminal");
                    Harness.Get<ToolStripMenuItem>(Main, "tsmi_ReadMemory").PerformClick();
                    Assert.Same(Harness.Get<TabPage>(Main, "tabP_Memory"), Tabs.SelectedTab);
                    Assert.True(Tabs.SelectedTab.Visible);
                    Assert.False(Harness.Get<TabPage>(Main, "tabP_Terminal").Visible);
                    Assert.False(Harness.Get<ToolStripMenuItem>(Main, "tsmi_Communication").Enabled);

                    Harness.Call(Main, "TSB_M_Read_Click", null, EventArgs.Empty);
                    Assert.Equal(2097152, MyFunction.M_MemoryCount);
                    RichTextBox Shown = Harness.Get<RichTextBox>(Main, "RTB_M_ShowData");
                    // Text view: the reader's settings lines stored after the first 4096 bytes.
                    Assert.Contains("\r\nMR05=1,1,1,1\r\n", Shown.Text);

                    string Saved = Path.Combine(r.Dir, "memory.txt");
                    Harness.Settings["My_MemoryPath"] = Saved;
                    Harness.Answering(() => Harness.Call(Main, "TSB_M_Save_Click", null, EventArgs.Empty), f => Harness.Press(f, f.Text == "Save As" ? "Save" : "OK"));
                    Assert.Equal(Shown.Text.Replace("\r\n", "\n").TrimEnd(), File.ReadAllText(Saved).Replace("\r\n", "\n").TrimEnd());

                    Harness.Get<ToolStripComboBox>(Main, "TSCB_M_ShowType").SelectedIndex = 1;
                    // Hex view: three characters a byte from byte 0 ("RFID SIM..."), 16 bytes a row.
                    Assert.StartsWith("52 46 49 44 20 53 49 4D ", Shown.Text);
                    Assert.Contains("FF FF FF \r\nFF FF ", Shown.Text);
                    // The hex view's 131072 rows are saved in seconds, in the same format.
                    var Clock = System.Diagnostics.Stopwatch.StartNew();
                    Harness.Answering(() => Harness.Call(Main, "TSB_M_Save_Click", null, EventArgs.Empty), f => Harness.Press(f, f.Text == "Save As" ? "Save" : "OK"));
                    Assert.True(Clock.Elapsed.TotalSeconds < 20, "hex save took " + Clock.Elapsed);
                    Assert.Equal(Shown.Text.Replace("\r\n", "\n").TrimEnd(), File.ReadAllText(Saved).Replace("\r\n", "\n").TrimEnd());

                    // The Settings tab closes the page from the hex view in seconds.
                    Clock.Restart();
                    Tabs.SelectTab(0);
                    Assert.True(Clock.Elapsed.TotalSeconds < 20, "closing took " + Clock.Elapsed);
                    Assert.False(MyFunction.IsRunMemoryPage);
                    Assert.DoesNotContain(Harness.Get<TabPage>(Main, "tabP_Memory"), Tabs.TabPages.Cast<TabPage>());
                    Assert.True(Harness.Get<ToolStripMenuItem>(Main, "tsmi_Communication").Enabled);

                    Harness.Get<ToolStripMenuItem>(Main, "tsmi_ReadMemory").PerformClick();
                    Harness.Answering(() => Harness.Call(Main, "TSB_M_Reconstruction_Click", null, EventArgs.Empty), f => Harness.Press(f, "OK"));
                    Assert.Equal(0, MyFunction.M_MemoryCount);
                    Assert.False(Harness.Get<ToolStripButton>(Main, "TSB_M_Save").Enabled);
                }
                finally
                {
                    Harness.CloseMain(Main);
                }
            }
        }

        [Fact]
        public void ReadMemory_ReaderFallsSilent_ReadEnds_RefusedCloseLeavesTheWindowWorking()
        {
            using (var Far = new LinkTests.FarEnd())
            {
                RFID_Main Main = Harness.StartMain();
                // Ends a read still running after 30 s, as a full dump would.
                Timer Rescue = new Timer { Interval = 30000 };
                Rescue.Tick += (s, e) => { Rescue.Stop(); MyFunction.M_MemoryCount = 2097152; };
                // The window is closed while the read runs, which is refused.
                Timer Closing = new Timer { Interval = 1000 };
                Closing.Tick += (s, e) => { Closing.Stop(); Main.Close(); };
                try
                {
                    Harness.Settings["Sys_rCommPort"] = Far.Port;
                    Assert.True(Communication_RFID.Open());
                    Harness.Call(Main, "tsmi_ReadMemory_Click", null, EventArgs.Empty);
                    // The reader sends 100 bytes of its memory, then nothing.
                    Far.Write(new byte[100]);
                    Rescue.Start(); Closing.Start();
                    Harness.Call(Main, "TSB_M_Read_Click", null, EventArgs.Empty);
                    Assert.True(Rescue.Enabled, "the read did not end by itself");
                    Assert.True(Harness.Get<ToolStripButton>(Main, "TSB_M_Read").Enabled);
                    // Tree drawing and clicks are not left stopped.
                    Assert.False(MyFunction.blProgramRun);
                }
                finally
                {
                    Rescue.Dispose(); Closing.Dispose();
                    if (MyFunction.IsRunMemoryPage) Harness.Call(Main, "tsmi_ReadMemory_Click", null, EventArgs.Empty);
                    Communication_RFID.Close(false);
                    Harness.CloseMain(Main);
                }
            }
        }
    }
}
