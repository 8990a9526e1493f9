using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RFID_Utility.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsMainWindowWithTreeFromDefaults()
        {
            RFID_Main Main = Harness.StartMain();
            try
            {
                TreeView Tree = Harness.Get<TreeView>(Main, "treeView1");
                Assert.True(Tree.Nodes.Count > 0);
                // The terminal page shows only while a reader is linked.
                Assert.DoesNotContain(Harness.Get<TabPage>(Main, "tabP_Terminal"), Harness.Get<TabControl>(Main, "tabControl1").TabPages.Cast<TabPage>());
                Assert.False(MyFunction.LinkMachine);
                Assert.Equal(1, MyFunction.SourceTableLoad);
                // The PIN node shows the default "1234" from the defaults row.
                Assert.Equal(MyFunction.SetTabParameter[0, 2], MyFunction.SetTabParameter[1, 2]);
                Assert.Equal("1234", MyFunction.SwapParameterShow(1, 2, MyFunction.SetTabParameter[1, 1]));
            }
            finally
            {
                Harness.CloseMain(Main);
            }
        }
    }
}
