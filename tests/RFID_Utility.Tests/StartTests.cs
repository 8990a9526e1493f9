using System.IO;
using System.Linq;
using System.Reflection;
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

        /// <summary>
        /// Two starts in one process, as Program.Main checks it: the first takes the lock, the
        /// second sees it, warns and marks itself to close. Both start where no lock can be made
        /// beside the program: a folder stands at the lock's name (a read-only folder would not
        /// stop root, who runs the tests).
        /// </summary>
        [Fact]
        public void Start_SecondCopyWarnsAndCloses_LockNotBesideTheProgram()
        {
            FieldInfo Lock = typeof(MyFunction).GetField("RunLock", BindingFlags.Static | BindingFlags.NonPublic);
            FieldInfo State = typeof(MyFunction).GetField("RunedState", BindingFlags.Static | BindingFlags.NonPublic);
            string InTheWay = Path.Combine(Harness.Place, "RFID_Utility.lock");
            // A lock file an older build left there gives way to the folder.
            File.Delete(InTheWay);
            Directory.CreateDirectory(InTheWay);
            // An earlier start's lock is let go: this start is the first.
            if (Lock.GetValue(null) != null) ((FileStream)Lock.GetValue(null)).Dispose();
            int Boxes = 0;
            try
            {
                State.SetValue(null, -1);
                Harness.Answering(() => new RFID_Main().Dispose(), f => { Boxes++; Harness.Press(f, "OK"); });
                Assert.Equal(0, Boxes);
                Assert.False(MyFunction.blProgramRun);
                State.SetValue(null, -1);
                Harness.Answering(() => new RFID_Main().Dispose(), f => { Boxes++; Harness.Press(f, "OK"); });
                Assert.Equal(1, Boxes);
                Assert.True(MyFunction.blProgramRun);
            }
            finally
            {
                Directory.Delete(InTheWay);
                State.SetValue(null, 0);
                MyFunction.blProgramRun = false;
            }
        }
    }
}
