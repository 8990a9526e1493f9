using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Debug window: lists every frame sent to and received from the reader, sent lines in blue
    /// after "S:", received lines in red after "R:". Opened from the Communication dialog's hidden
    /// label; it stays open beside the other windows until it is closed.
    /// </summary>
    public partial class DebugShow : Form
    {
        /// <summary>
        /// How ShowStr shows the bytes of a frame (the modes of MyFunction.gSwapASCII): 2 hex,
        /// 3 plain characters, any other value printable characters and the others as "&lt;0D&gt;".
        /// </summary>
        public byte S_ShowMode = 0;

        public DebugShow()
        {
            InitializeComponent();

            // Set Icon
            this.Icon = new Icon(MyFunction.ProgramPlace + "/Picture/RFID.Ico");
            this.Text = MyFunction.LanguageCollectStr[190];
        }

        /// <summary>
        /// Adds Len bytes of Buf as one line, shown through S_ShowMode.
        /// </summary>
        public void ShowStr(byte[] Buf, int Len, bool IsSend)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Len; i++)
                sb.Append(MyFunction.gSwapASCII(Buf[i], S_ShowMode));
            ShowStr(sb.ToString(), IsSend);
        }

        /// <summary>
        /// Adds Text as one line, marked as sent or received.
        /// </summary>
        public void ShowStr(string Text, bool IsSend)
        {
            rtb_Show.SelectionStart = rtb_Show.TextLength;
            rtb_Show.SelectionColor = IsSend ? Color.Blue : Color.Red;
            rtb_Show.SelectedText = (IsSend ? "S: " : "R: ") + Text + "\n";
            rtb_Show.ScrollToCaret();
        }

        private void DebugShow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the Communication dialog open a new window, and stops the tracing.
            MyFunction.blWin_DebugShow = false;
        }
    }
}
