using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RFID_Utility.Tests
{
    /// <summary>
    /// The setting editors opened from their tree nodes (RFID_Main.ModifySetParameter): OK stores
    /// row 1 so that the write command built from it carries the new value; bad input is refused
    /// and stores nothing.
    /// </summary>
    public class EditorTests
    {
        static TreeNode Node(TreeNodeCollection Nodes, short Slot)
        {
            foreach (TreeNode n in Nodes)
            {
                if (n.Tag is MyFunction.SetTagArray && ((MyFunction.SetTagArray)n.Tag).TabIndex == Slot) return n;
                TreeNode Found = Node(n.Nodes, Slot);
                if (Found != null) return Found;
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the tree, selects the node of Slot and opens its editor as a double-click
        /// does; Fill sets the editor's controls, then OK is clicked. Returns the write command
        /// built from row 1.
        /// </summary>
        static string Edit(RFID_Main Main, short Slot, Action<Form> Fill)
        {
            Harness.Call(Main, "TreeNodeCreate", true);
            TreeNode n = Node(Harness.Get<TreeView>(Main, "treeView1").Nodes, Slot);
            Assert.NotNull(n);
            MyFunction.TreeItemName = n.Text;
            MyFunction.TreeItemTagArray = (MyFunction.SetTagArray)n.Tag;
            typeof(RFID_Main).GetField("RunParameterSet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Main, true);
            Harness.Answering(() => Harness.Call(Main, "ModifySetParameter"), f => { Fill(f); Harness.Get<Button>(f, "btn_OK").PerformClick(); });
            Assert.Equal(1, MyFunction.bRunType);
            return new OrdersHandle().ShowSetTabStr(Slot, 2);
        }

        /// <summary>
        /// Opens Editor for the node Slot/Input, lets Fill set its controls and clicks OK; true
        /// when a message box refused the input and nothing was stored.
        /// </summary>
        static bool Refuses(short Slot, byte[] Input, Func<Form> Editor, Action<Form> Fill)
        {
            MyFunction.TreeItemTagArray = new MyFunction.SetTagArray { TabIndex = Slot, InputStructure = Input };
            MyFunction.bRunType = 0;
            byte[,] Before = (byte[,])MyFunction.SetTabParameter.Clone();
            Form Win = Editor();
            bool Filled = false, Refused = false;
            Harness.Answering(() => Win.ShowDialog(), f =>
            {
                Form Box = null;
                foreach (Form o in Application.OpenForms)
                    if (o != Win && o.Modal && o.Visible) Box = o;
                if (Box != null) { Refused = true; Harness.Press(Box, "OK"); }
                else if (Filled) Win.Close();
                else
                {
                    Filled = true;
                    Fill(Win);
                    Win.BeginInvoke((Action)(() => Harness.Get<Button>(Win, "btn_OK").PerformClick()));
                }
            });
            for (int i = 0; i < 1960; i++) Assert.Equal(Before[1, i], MyFunction.SetTabParameter[1, i]);
            return Refused && MyFunction.bRunType == 0;
        }

        static void Type(Form f, string Box, string Text)
        {
            Harness.Get<TextBox>(f, Box).Text = Text;
        }

        // Settings.My_RunRFID (1 HF, 2 UHF).
        static void ReaderType(byte Type)
        {
            Properties.Settings.Default.My_RunRFID = Type;
        }

        static void Defaults()
        {
            MyFunction.ProgramPlace = Harness.Place;
            MyFunction.LoadEnglish(false);
            MyFunction.InitiationSetTab(0);
        }

        [Fact]
        public void WinText_TagName_FlagFollowsTheName()
        {
            MyFunction.NameTagS = true;
            RFID_Main Main = Harness.StartMain();
            try
            {
                Assert.Equal("MR10W0,1,Door", Edit(Main, 221, f => Type(f, "txt_Text", "Door")));
                // An empty name turns the name off.
                Assert.Equal("MR10W0,0,", Edit(Main, 221, f => Type(f, "txt_Text", "")));
            }
            finally
            {
                Harness.CloseMain(Main);
                MyFunction.NameTagS = false;
            }
        }

        [Fact]
        public void WinText_HexBytes_StoredAsBytes()
        {
            Defaults();
            // Pairing key: byte count below the bytes; access password: 4 bytes, flag 210 kept.
            MyFunction.TreeItemTagArray = new MyFunction.SetTagArray { TabIndex = 90, InputStructure = new byte[] { 0, 5, 20, 3, 48, 70 } };
            Harness.Answering(() => new WinText().ShowDialog(), f => { Type(f, "txt_Text", "0a1b2c"); Harness.Get<Button>(f, "btn_OK").PerformClick(); });
            Assert.Equal("MB04W0A1B2C", new OrdersHandle().ShowSetTabStr(90, 2));
            MyFunction.TreeItemTagArray = new MyFunction.SetTagArray { TabIndex = 211, InputStructure = new byte[] { 0, 5, 4, 3, 0, 15 } };
            Harness.Answering(() => new WinText().ShowDialog(), f => { Type(f, "txt_Text", "DEADBEEF"); Harness.Get<Button>(f, "btn_OK").PerformClick(); });
            Assert.Equal("MR20W0,DEADBEEF", new OrdersHandle().ShowSetTabStr(211, 2));
        }

        [Fact]
        public void WinText_RefusesWhatTheCommandRefuses()
        {
            Defaults();
            Func<Form> Win = () => new WinText();
            byte[] Pin = { 0, 5, 8, 1, 48, 57 }, Name = { 0, 5, 16, 2, 32, 127 }, Key = { 0, 5, 20, 3, 48, 70 };
            Assert.True(Refuses(2, Pin, Win, f => Type(f, "txt_Text", "12a4")));         // digits only
            Assert.True(Refuses(2, Pin, Win, f => Type(f, "txt_Text", "")));             // not empty
            Assert.True(Refuses(11, Name, Win, f => Type(f, "txt_Text", new string('N', 17))));
            Assert.True(Refuses(90, Key, Win, f => Type(f, "txt_Text", "ABC")));         // whole bytes
            Assert.True(Refuses(90, Key, Win, f => Type(f, "txt_Text", "GG")));          // hex
            Assert.True(Refuses(211, new byte[] { 0, 5, 4, 3, 0, 15 }, Win, f => Type(f, "txt_Text", "1234567")));
        }

        [Fact]
        public void WinText_LinkAddress_AcceptsEmpty()
        {
            RFID_Main Main = Harness.StartMain();
            try
            {
                // The link address shows for interface 6.
                MyFunction.SetTabParameter[1, 60] = 6;
                for (int i = 0; i < 12; i++) MyFunction.SetTabParameter[1, 1850 + i] = (byte)'A';
                Assert.Equal("MB05W6,", Edit(Main, 1850, f => Type(f, "txt_Text", "")).TrimEnd('\0'));
            }
            finally
            {
                Harness.CloseMain(Main);
            }
        }

        [Fact]
        public void WinMemSequence_OK_WritesChosenItemsInOrder()
        {
            RFID_Main Main = Harness.StartMain();
            try
            {
                // The memory branch with its order node shows for interface 3.
                MyFunction.SetTabParameter[1, 60] = 3;
                Assert.Equal("MM03W3,1", Edit(Main, 55, f =>
                {
                    Harness.Get<ComboBox>(f, "cmb_Item1").SelectedIndex = 3;
                    Harness.Get<ComboBox>(f, "cmb_Item2").SelectedIndex = 0;
                    Harness.Get<ComboBox>(f, "cmb_Item3").SelectedIndex = 1;
                }));
                Assert.Equal(2, MyFunction.SetTabParameter[1, 54]);
            }
            finally
            {
                Harness.CloseMain(Main);
            }
        }

        [Fact]
        public void WinMemSequence_RefusesNoItem()
        {
            Defaults();
            Assert.True(Refuses(55, new byte[] { 0, 6, 3, 4, 0, 3 }, () => new WinMemSequence(), f =>
            {
                foreach (string Box in new[] { "cmb_Item1", "cmb_Item2", "cmb_Item3" }) Harness.Get<ComboBox>(f, Box).SelectedIndex = 0;
            }));
        }

        [Fact]
        public void WinStartingPointerLen_RefusesWhatTheCommandRefuses()
        {
            Defaults();
            byte[] Input = { 0, 6, 2, 0, 0, 255 };
            Func<Form> Win = () => new WinStartingPointerLen();
            Assert.True(Refuses(1006, Input, Win, f => Type(f, "txt_Pointer", "12345")));   // 1-4 digits
            Assert.True(Refuses(1006, Input, Win, f => Type(f, "txt_Length", "")));
            Assert.True(Refuses(1006, Input, Win, f => Type(f, "txt_Length", "1a")));
        }

        [Fact]
        public void UhfEditors_OK_WritePointerAndSchemes()
        {
            ReaderType(2);
            RFID_Main Main = Harness.StartMain();
            try
            {
                // Pointer and length show under read data 3.
                MyFunction.SetTabParameter[1, 103] = 3;
                Assert.Equal("MR21W300,12", Edit(Main, 1006, f => { Type(f, "txt_Pointer", "300"); Type(f, "txt_Length", "12"); }));
                MyFunction.SetTabParameter[1, 103] = 0;
                // Schemes 1 and 18: bits 0 and 17 of 24, sent as the first five hex digits.
                Assert.Equal("MR17W0,80004", Edit(Main, 150, f =>
                {
                    CheckedListBox List = Harness.Get<CheckedListBox>(f, "clb_Scheme");
                    for (int i = 0; i < 18; i++) List.SetItemChecked(i, i == 0 || i == 17);
                }));
                // The decode scheme takes one choice: checking another clears the first.
                Assert.Equal("MR17W1,08000", Edit(Main, 155, f =>
                {
                    CheckedListBox List = Harness.Get<CheckedListBox>(f, "clb_Scheme");
                    List.SetItemChecked(1, true);
                    List.SetItemChecked(4, true);
                }));
            }
            finally
            {
                Harness.CloseMain(Main);
                ReaderType(1);
            }
        }

        [Fact]
        public void WinScopeBlock_OK_StoresBlockOutputAndBlockList()
        {
            MyFunction.NameTagS = true;
            RFID_Main Main = Harness.StartMain();
            try
            {
                // Block nodes show for read data 1.
                MyFunction.SetTabParameter[1, 103] = 1;
                Assert.Equal("MR11W0,1", Edit(Main, 238, f =>
                {
                    Harness.Get<ListView>(f, "listView1").Items[0].Selected = true;
                    Harness.Get<RadioButton>(f, "RB_Enable").PerformClick();
                }));
                Edit(Main, 240, f =>
                {
                    ListView List = Harness.Get<ListView>(f, "listView1");
                    List.Items[0].Selected = true;
                    List.Items[10].Selected = true;
                    Harness.Get<RadioButton>(f, "RB_Enable").PerformClick();
                });
                // The block-list node lists the enabled blocks.
                Assert.EndsWith(": 00,0A,", Node(Harness.Get<TreeView>(Main, "treeView1").Nodes, 240).Text);
            }
            finally
            {
                Harness.CloseMain(Main);
                MyFunction.NameTagS = false;
            }
        }

        [Fact]
        public void WinScopeBlock_OK_KeepsTheNextSettingsSlots()
        {
            MyFunction.NameTagS = true;
            RFID_Main Main = Harness.StartMain();
            try
            {
                // List 1361 shows for read data 1 with its type and block output on; its 16 rows
                // reach the next type's enable, name flag, length and name (1370-1377).
                foreach (int Slot in new[] { 103, 1340, 1360 }) MyFunction.SetTabParameter[1, Slot] = 1;
                byte[] Next = { 1, 1, 5, 65, 66, 67, 68, 69 };
                for (int i = 0; i < 8; i++) MyFunction.SetTabParameter[1, 1370 + i] = Next[i];
                Edit(Main, 1361, f => { });
                for (int i = 0; i < 8; i++) Assert.Equal(Next[i], MyFunction.SetTabParameter[1, 1370 + i]);
                // Row 0, selected as the editor opens, is enabled; the label reads 1370 and 1371
                // as blocks 8 and 9.
                Edit(Main, 1361, f => Harness.Get<RadioButton>(f, "RB_Enable").PerformClick());
                Assert.EndsWith(": 00,08,09,", Node(Harness.Get<TreeView>(Main, "treeView1").Nodes, 1361).Text);
            }
            finally
            {
                Harness.CloseMain(Main);
                MyFunction.NameTagS = false;
            }
        }

        [Fact]
        public void BlockLists_LabelsReadEachListsLayout()
        {
            MyFunction.NameTagS = true;
            RFID_Main Main = Harness.StartMain();
            try
            {
                // Lists 240 and 470 (40 blocks) keep a flag every 13 slots, list 1311 its 28 in a
                // row: blocks 2, 39 and 27 are on.
                foreach (int Slot in new[] { 103, 238, 450, 468, 1290, 1310, 241 + 2 * 13, 471 + 39 * 13, 1312 + 27 }) MyFunction.SetTabParameter[1, Slot] = 1;
                Harness.Call(Main, "TreeNodeCreate", true);
                TreeNodeCollection Nodes = Harness.Get<TreeView>(Main, "treeView1").Nodes;
                Assert.EndsWith(": 02,", Node(Nodes, 240).Text);
                Assert.EndsWith(": 27", Node(Nodes, 470).Text);
                Assert.EndsWith(",1B", Node(Nodes, 1311).Text);
            }
            finally
            {
                Harness.CloseMain(Main);
                MyFunction.NameTagS = false;
            }
        }

        [Fact]
        public void ReadDataAndTimingChildren_UnderTheirOwnNodes()
        {
            RFID_Main Main = Harness.StartMain();
            try
            {
                // Slot 102 on puts two nodes before Read Data (103) and the Read Timing header.
                MyFunction.SetTabParameter[1, 102] = 1;
                MyFunction.SetTabParameter[1, 103] = 1;
                MyFunction.MyAutoRun_Type = 2;
                Harness.Call(Main, "TreeNodeCreate", true);
                TreeNodeCollection Nodes = Harness.Get<TreeView>(Main, "treeView1").Nodes;
                Assert.Equal(103, ((MyFunction.SetTagArray)Node(Nodes, 1006).Parent.Tag).TabIndex);
                Assert.Equal(11002, ((MyFunction.SetTagArray)Node(Nodes, 107).Parent.Tag).TabIndex);
            }
            finally
            {
                MyFunction.MyAutoRun_Type = 0;
                Harness.CloseMain(Main);
            }
        }

        [Fact]
        public void WriteList_MR10EntryReplacedOnce_DeleteWithNoRowFocused()
        {
            RFID_Main Main = Harness.StartMain();
            ListView List = Harness.Get<ListView>(Main, "LV_Order");
            MyFunction.WriteTagS = true;
            MyFunction.WriteTotalTag = 0;
            try
            {
                // Names of tag codes 0 and 1, then of code 0 again: its entry is replaced.
                foreach (string Order in new[] { "MR10W0,1,Door", "MR10W1,1,Gate", "MR10W0,1,Dock" })
                    new My_SetListView().Create_ListNode(List, Order, 1);
                Assert.Equal(2, List.Items.Count);
                Assert.Equal("MR10W0,1,Dock", List.Items[0].Tag);
                Assert.Equal(26, MyFunction.WriteTotalTag);
                // Delete with no row focused deletes nothing.
                Harness.Call(Main, "tsmi_Delete_Click", null, EventArgs.Empty);
                Assert.Equal(2, List.Items.Count);
            }
            finally
            {
                MyFunction.WriteTagS = false;
                MyFunction.WriteTotalTag = 0;
                Harness.CloseMain(Main);
            }
        }

        // The keypad loads the value on its first timer tick (the harness answers it after that);
        // a typed character is one byte.
        static void Keys(Form f, string Text)
        {
            foreach (char c in Text)
                Harness.Call(f, "RTB_Input_KeyPress", Harness.Get<RichTextBox>(f, "RTB_Input"), new KeyPressEventArgs(c));
        }

        [Fact]
        public void PresentEditors_OK_FromTheirNodes()
        {
            RFID_Main Main = Harness.StartMain();
            try
            {
                Assert.Equal("MG07W1", Edit(Main, 78, f => Type(f, "txt_Parameter", MyFunction.LanguageCollectStr[208])));
                Assert.Equal("MR05W1,1,1,0", Edit(Main, 110, f => Harness.Get<CheckBox>(f, "CB_NFCtag").Checked = false));
                Assert.Equal("MG05W1,02,1E", Edit(Main, 72, f =>
                {
                    Harness.Get<NumericUpDown>(f, "NUD_Minute").Value = 2;
                    Harness.Get<NumericUpDown>(f, "NUD_Second").Value = 30;
                }));
                // Two backspaces drop the loaded bytes, then two are typed.
                Assert.Equal("MG04W2324,0D0A", Edit(Main, 66, f => Keys(f, "\b\b#$")));
                // The preamble shows with a reader's feature level.
                MyFunction.MyAutoRun_Type = 3;
                Assert.Equal("MR23W2,4142", Edit(Main, 1920, f => Keys(f, "AB")));
                // The loaded bytes all selected (text stands for their key images, which Mono does
                // not paste): a key replaces them; a character above 255 is no key.
                Assert.Equal("MR23W1,43", Edit(Main, 1920, f =>
                {
                    Harness.Get<RichTextBox>(f, "RTB_Input").Text = "AB";
                    Harness.Get<RichTextBox>(f, "RTB_Input").SelectAll();
                    Keys(f, "\u4E2DC");
                }));
            }
            finally
            {
                MyFunction.MyAutoRun_Type = 0;
                Harness.CloseMain(Main);
            }
        }

        [Fact]
        public void WinFilterEPC_OK_FromItsNode()
        {
            ReaderType(2);
            RFID_Main Main = Harness.StartMain();
            try
            {
                // Scheme 0 on: one pattern of 2 bytes from bit 32 (0x20).
                Assert.Equal("MR18W0,1,20,04,1234,", Edit(Main, 1710, f =>
                {
                    Harness.Get<RadioButton>(f, "RB_Enable").Checked = true;
                    Harness.Get<NumericUpDown>(f, "numericUpDown1").Value = 32;
                    Type(f, "txt_Pattern1", "1234");
                }));
                // Its data slot shows both stored bytes.
                Assert.Equal("1234", new OrdersHandle().MR18_UHF_FilterScheme(1713, 0x12, 0));
                // From bit 4 only 31 whole bytes fit: a full 64-digit pattern keeps its first 62.
                string Full = string.Concat(System.Linq.Enumerable.Repeat("0123456789ABCDEF", 4));
                Assert.Equal("MR18W0,1,04,3E," + Full.Substring(0, 62) + ",", Edit(Main, 1710, f =>
                {
                    Harness.Get<NumericUpDown>(f, "numericUpDown1").Value = 4;
                    Type(f, "txt_Pattern1", Full);
                }));
            }
            finally
            {
                Harness.CloseMain(Main);
                ReaderType(1);
            }
        }

        [Fact]
        public void WinParameter_SteppedRowsShowAndStoreTheirValue()
        {
            Defaults();
            ReaderType(2);
            MyFunction.SetTabParameter[1, 1711] = 16;
            MyFunction.TreeItemTagArray = new MyFunction.SetTagArray { TabIndex = 1711, InputStructure = new byte[] { 0, 1, 1, 0, 0, 255 } };
            try
            {
                // The rows show 0, 8, 16, ...: 16 is row 2, and row 3 clicked is 24.
                Harness.Answering(() => new WinParameter().ShowDialog(), f =>
                {
                    ListView List = Harness.Get<ListView>(f, "listView1");
                    Assert.True(List.Items[2].Selected);
                    List.Items[3].Focused = true;
                    Harness.Call(f, "listView1_Click", List, EventArgs.Empty);
                    Assert.True(List.Items[3].Selected);
                    Assert.Equal(System.Drawing.Color.Blue, List.Items[3].ForeColor);
                    Harness.Get<Button>(f, "btn_OK").PerformClick();
                });
                Assert.Equal(24, MyFunction.SetTabParameter[1, 1711]);
            }
            finally { ReaderType(1); }
        }

        /// <summary>
        /// Links the main window to the stand-in through System > Communication. The timer's
        /// retrieve and trickle reads are stopped, so only the edits and reads below talk.
        /// </summary>
        static void Link(RFID_Main Main, Harness.Reader r)
        {
            Harness.Answering(() => Harness.Call(Main, "CommPort_Click", null, EventArgs.Empty), f => Harness.LinkDialog(f, r.Port));
            Assert.True(MyFunction.LinkMachine);
            Harness.Get<Timer>(Main, "AutoTimer1").Enabled = false;
            Communication_RFID.AutoRunType = 0;
        }

        // What a link leaves in the shared state, back to the unlinked start.
        static void Unlink()
        {
            MyFunction.SourceTableLoad = 1;
            MyFunction.MyAutoRun_Type = 0;
            MyFunction.MachineVersion = new string(' ', 11);
        }

        // The node's Read menu: reads the setting of Slot back from the reader.
        static void ReadBack(RFID_Main Main, short Slot)
        {
            MyFunction.TreeItemTagArray = (MyFunction.SetTagArray)Node(Harness.Get<TreeView>(Main, "treeView1").Nodes, Slot).Tag;
            Harness.Call(Main, "cTSMI_Read_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void Linked_HfEdits_ReachReaderAndReadBack()
        {
            MyFunction.NameTagS = true;
            using (var r = new Harness.Reader(1))
            {
                RFID_Main Main = Harness.StartMain();
                try
                {
                    Link(Main, r);
                    Assert.Equal("MB01WReader-7", Edit(Main, 11, f => Type(f, "txt_Text", "Reader-7")));
                    MyFunction.SetTabParameter[1, 10] = 0;
                    ReadBack(Main, 11);
                    Assert.Equal("Reader-7", MyFunction.SwapParameterShow(1, 11, MyFunction.SetTabParameter[1, 10]));

                    // The clock editor opens with the reader's clock, read first.
                    DateTime Shown = DateTime.MinValue;
                    Assert.Equal("MG09W310203040506", Edit(Main, 82, f =>
                    {
                        DateTimePicker Time = Harness.Get<DateTimePicker>(f, "DTP_Time");
                        Shown = Time.Value;
                        Time.Value = new DateTime(2031, 2, 3, 4, 5, 6);
                    }));
                    Assert.True(Math.Abs((Shown - DateTime.Now).TotalMinutes) < 1);
                    ReadBack(Main, 82);
                    Assert.Equal(new byte[] { 31, 2, 3 }, new[] { MyFunction.SetTabParameter[1, 82], MyFunction.SetTabParameter[1, 83], MyFunction.SetTabParameter[1, 84] });

                    MyFunction.SetTabParameter[1, 103] = 1;
                    Edit(Main, 238, f => Harness.Get<RadioButton>(f, "RB_Enable").PerformClick());
                    MyFunction.SetTabParameter[1, 238] = 0;
                    ReadBack(Main, 238);
                    Assert.Equal(1, MyFunction.SetTabParameter[1, 238]);
                }
                finally
                {
                    Harness.CloseMain(Main);
                    MyFunction.NameTagS = false;
                    Unlink();
                }
            }
        }

        [Fact]
        public void Linked_UhfEdits_ReachReaderAndReadBack()
        {
            ReaderType(2);
            using (var r = new Harness.Reader(2))
            {
                RFID_Main Main = Harness.StartMain();
                try
                {
                    Link(Main, r);
                    MyFunction.SetTabParameter[1, 103] = 3;
                    Edit(Main, 1006, f => { Type(f, "txt_Pointer", "300"); Type(f, "txt_Length", "12"); });
                    for (int i = 1006; i < 1010; i++) MyFunction.SetTabParameter[1, i] = 0;
                    ReadBack(Main, 1006);
                    Assert.Equal("MR21W300,12", new OrdersHandle().ShowSetTabStr(1006, 2));

                    MyFunction.SetTabParameter[1, 103] = 0;
                    Edit(Main, 150, f =>
                    {
                        CheckedListBox List = Harness.Get<CheckedListBox>(f, "clb_Scheme");
                        for (int i = 0; i < 18; i++) List.SetItemChecked(i, i == 2);
                    });
                    MyFunction.SetTabParameter[1, 150] = 0;
                    ReadBack(Main, 150);
                    Assert.Equal("MR17W0,20000", new OrdersHandle().ShowSetTabStr(150, 2));
                }
                finally
                {
                    Harness.CloseMain(Main);
                    ReaderType(1);
                    Unlink();
                }
            }
        }
    }
}
