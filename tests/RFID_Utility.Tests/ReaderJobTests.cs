using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace RFID_Utility.Tests
{
    /// <summary>
    /// The jobs that read and write the reader's settings, linked to the HF stand-in at start.
    /// The stand-in's name is "SIM"; the program's own default is "HF RFID Reader".
    /// </summary>
    public class ReaderJobTests
    {
        [Fact]
        public void Retrieve_TreeShowsReaderValues()
        {
            Linked(Main =>
            {
                // What the tree shows after the startup read, the clock (82) left out.
                OrdersHandle Show = new OrdersHandle();
                var Shown = new Dictionary<short, string>();
                for (int i = 0; i < MyFunction.MyAutoTotalRun; i++)
                    if (MyFunction.MyAutoRun[i] != 82) Shown[MyFunction.MyAutoRun[i]] = Show.ShowSetTabStr(MyFunction.MyAutoRun[i], 0);
                MyFunction.InitiationSetTab(1);
                Assert.NotEqual("SIM", Name());

                Harness.Call(Main, "tsb_Retrieve_Click", null, EventArgs.Empty);
                Assert.Equal("SIM", Name());
                // Drawn as loaded, also the second slot of a command read once (MM01: 50, 51).
                Assert.True(MyFunction.CheckTabIsLoad[1, 11]);
                Assert.True(MyFunction.CheckTabIsLoad[1, 51]);
                foreach (var Slot in Shown)
                    Assert.Equal(Slot.Value, Show.ShowSetTabStr(Slot.Key, 0));
            });
        }

        [Fact]
        public void Update_WritesTheProgramsValuesToReader()
        {
            Linked(Main =>
            {
                SetName("NEWNAME");
                MyFunction.SetTabParameter[1, 78] = 1;
                Harness.Call(Main, "tsb_Update_Click", null, EventArgs.Empty);
                Assert.Equal(2, Communication_RFID.AutoRunType);

                // Read back from the reader over local changes.
                SetName("LOCAL");
                MyFunction.SetTabParameter[1, 78] = 0;
                Harness.Call(Main, "tsb_Retrieve_Click", null, EventArgs.Empty);
                Assert.Equal("NEWNAME", Name());
                Assert.Equal(1, MyFunction.SetTabParameter[1, 78]);
            });
        }

        [Fact]
        public void Reset_ReaderDefaultsComeBack()
        {
            Linked(Main =>
            {
                Communication_RFID.AutoRunType = 0;
                Communication_RFID.IsLoadOrder = 1;
                Assert.Equal(1, Communication_RFID.SendData(System.Text.Encoding.ASCII.GetBytes("MB01WNEWNAME")));
                SetName("LOCAL");
                Harness.Answering(() => Harness.Call(Main, "tsb_Reset_Click", null, EventArgs.Empty), f => Harness.Press(f, "OK"));
                Assert.Equal("SIM", Name());
                Assert.True(MyFunction.CheckTabIsLoad[1, 11]);
                // The reader's own name is back to its default.
                SetName("LOCAL");
                Assert.True((bool)Harness.Call(Main, "RunSend_P", (short)11, (byte)1));
                Assert.Equal("SIM", Name());
            });
        }

        [Fact]
        public void SendOne_FromNodeMenu()
        {
            Linked(Main =>
            {
                SetName("ONE");
                Select(Main, 11);
                Harness.Call(Main, "cTSMI_Send_Click", null, EventArgs.Empty);
                // Sent values are read back by the timer.
                Assert.False(MyFunction.CheckTabIsLoad[2, 11]);
                Assert.Equal(2, Communication_RFID.AutoRunType);

                SetName("LOCAL");
                Harness.Call(Main, "cTSMI_Read_Click", null, EventArgs.Empty);
                Assert.Equal("ONE", Name());
            });
        }

        [Fact]
        public void BackgroundReading_ReadsUnloadedValue()
        {
            Linked(Main =>
            {
                for (int i = 0; i < MyFunction.MyAutoTotalRun; i++) MyFunction.CheckTabIsLoad[2, MyFunction.MyAutoRun[i]] = true;
                MyFunction.CheckTabIsLoad[2, 11] = false;
                SetName("LOCAL");
                Assert.Equal(2, Communication_RFID.AutoRunType);
                Assert.True(LinkTests.Pump(() => MyFunction.CheckTabIsLoad[2, 11], 20000), "the background reading did not read the name within 20 s");
                Assert.Equal("SIM", Name());
            });
        }

        [Fact]
        public void TagBlockReads_ReplyGoesToItsOwnSlot()
        {
            Linked(Main =>
            {
                Communication_RFID.AutoRunType = 0;
                // The block switch of tag code 0 (slot 238, MR11) is written on, then read back
                // over a local off; the name switch beside it (221) keeps its own value.
                MyFunction.SetTabParameter[1, 238] = 1;
                Assert.True((bool)Harness.Call(Main, "RunSend_P", (short)238, (byte)2));
                MyFunction.SetTabParameter[1, 238] = 0;
                MyFunction.SetTabParameter[1, 221] = 0;
                Assert.True((bool)Harness.Call(Main, "RunSend_P", (short)238, (byte)1));
                Assert.Equal(1, MyFunction.SetTabParameter[1, 238]);
                Assert.Equal(0, MyFunction.SetTabParameter[1, 221]);
                // The block key read (MR12) is accepted.
                Assert.True((bool)Harness.Call(Main, "RunSend_P", (short)240, (byte)1));
            });
        }

        /// <summary>
        /// Runs Job on a main window linked to the HF stand-in at start.
        /// </summary>
        internal static void Linked(Action<RFID_Main> Job)
        {
            using (Harness.Reader Reader = new Harness.Reader(1))
            {
                RFID_Main Main = Harness.StartMain(Reader.Port);
                try
                {
                    Assert.True(MyFunction.LinkMachine);
                    Job(Main);
                }
                finally { Harness.CloseMain(Main); }
            }
        }

        static string Name()
        {
            return MyFunction.SwapParameterShow(1, 11, MyFunction.SetTabParameter[1, 10]);
        }

        static void SetName(string Text)
        {
            MyFunction.SetTabParameter[1, 10] = (byte)Text.Length;
            for (int i = 0; i < 16; i++) MyFunction.SetTabParameter[1, 11 + i] = i < Text.Length ? (byte)Text[i] : (byte)0;
        }

        /// <summary>
        /// Selects the tree node of a setting slot, as a click on it does.
        /// </summary>
        static void Select(RFID_Main Main, short Slot)
        {
            var Nodes = new Stack<TreeNode>();
            foreach (TreeNode n in Harness.Get<TreeView>(Main, "treeView1").Nodes) Nodes.Push(n);
            while (Nodes.Count > 0)
            {
                TreeNode n = Nodes.Pop();
                if (n.Tag != null && ((MyFunction.SetTagArray)n.Tag).TabIndex == Slot)
                {
                    MyFunction.TreeItemTagArray = (MyFunction.SetTagArray)n.Tag;
                    MyFunction.TreeItemName = n.Text;
                    return;
                }
                foreach (TreeNode c in n.Nodes) Nodes.Push(c);
            }
            Assert.True(false, "no node for slot " + Slot);
        }
    }
}
