using System;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Reads (mode 0, Retrieve) or writes (mode 1, Update) every setting the tree lists, one
    /// command at a time, showing the progress, and closes itself when done.
    /// </summary>
    public partial class WinProgress : Form
    {
        private byte RunMode;

        public WinProgress(byte Mode)
        {
            InitializeComponent();
            RunMode = Mode;

            #region Init All Objects
            string tmpDataStr;

            // Set Icon
            tmpDataStr = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            this.Icon = new System.Drawing.Icon(tmpDataStr);

            if (RunMode == 0) this.Text = MyFunction.LanguageCollectStr[36];
            else this.Text = MyFunction.LanguageCollectStr[37];
            btn_Stop.Text = MyFunction.LanguageCollectStr[22];

            tmpDataStr = MyFunction.ProgramPlace + "/Picture/Stop.png";
            btn_Stop.Image = new Bitmap(tmpDataStr, true);
            #endregion
        }

        private void WinProgress_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            RunOrders();
            this.Close();
        }

        /// <summary>
        /// Sends the read (mode 0) or write (mode 1) command of every setting the tree lists, the
        /// way RunSend_P does, until the list ends, the link drops or Stop is pressed.
        /// </summary>
        private void RunOrders()
        {
            // The list is taken from a tree built for the current reader and feature level, as
            // the main tree may not be built yet (startup) or be older than the link.
            My_TreeNode My_TN = new My_TreeNode();
            My_TN.Create_TreeNode(new TreeView(), new ContextMenuStrip());

            OrdersHandle SetOrders = new OrdersHandle();
            SetOrders.SendTabIndex = 01;
            byte IsOrderMode = (byte)(RunMode == 0 ? 1 : 2);
            string LastStr = "";
            short LastResult = -1;

            Communication_RFID.ObjProgressBar = this.progressBar1;
            Communication_RFID.PB_Initialization(Math.Max(1, MyFunction.MyAutoTotalRun), this.Text);
            for (int rLoop = 0; rLoop < MyFunction.MyAutoTotalRun; rLoop++)
            {
                if (!MyFunction.LinkMachine || MyFunction.RunTestInterrupted) break;
                Communication_RFID.ShowProgress(rLoop);

                // Same skip rule as RunSend_P: a setting the node would not show is not sent,
                // except index 82, and nor is a command of four characters or fewer.
                short SetIndex = MyFunction.MyAutoRun[rLoop];
                if (!RFID_Main.IsDrawNode(SetIndex) && SetIndex != 82) continue;
                string SendStr = SetOrders.ShowSetTabStr(SetIndex, IsOrderMode);
                if (SendStr.Length <= 4) continue;
                // Several slots of one command (MM01 50 and 51, say) give the same command; it
                // is sent once and its reply counts for each.
                if (SendStr != LastStr)
                {
                    LastStr = SendStr;
                    lbl_Order.Text = SendStr;
                    byte[] Order = System.Text.Encoding.ASCII.GetBytes(SendStr);
                    Communication_RFID.IsLoadOrder = 1;
                    LastResult = Communication_RFID.SendData(Order);
                }
                if (LastResult >= 0 && IsOrderMode == 1)
                {
                    // The reply is stored in row SourceTableLoad and row 1, so both are marked.
                    MyFunction.CheckTabIsLoad[MyFunction.SourceTableLoad, SetIndex] = true;
                    MyFunction.CheckTabIsLoad[1, SetIndex] = true;
                }
            }
            Communication_RFID.ShowProgress(MyFunction.MyAutoTotalRun);
            // Stop interrupts this run only.
            MyFunction.RunTestInterrupted = false;
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            MyFunction.RunTestInterrupted = true;
        }
    }
}
