using System;
using System.Windows.Forms;
using Xunit;

namespace RFID_Utility.Tests
{
    public class LinkTests
    {
        [Fact]
        public void Connect_AtStart_LinksToReader()
        {
            using (Harness.Reader Reader = new Harness.Reader(1))
            {
                RFID_Main Main = Harness.StartMain(Reader.Port);
                try
                {
                    Assert.True(MyFunction.LinkMachine);
                    Assert.StartsWith(MyFunction.MachineVersion, Main.Text);
                    // WinProgress(0) read the settings: the reader's name "SIM" replaced the
                    // program's default name, and is drawn as loaded.
                    Assert.Equal("SIM", MyFunction.SwapParameterShow(1, 11, MyFunction.SetTabParameter[1, 10]));
                    Assert.True(MyFunction.CheckTabIsLoad[1, 11]);
                    Assert.True(Harness.Get<ToolStripButton>(Main, "tsb_Retrieve").Enabled);
                }
                finally { Harness.CloseMain(Main); }
            }
        }
    }
}
