using System;
using System.Windows.Forms;

namespace RFID_Utility
{
    public partial class DebugShow : Form
    {
        public DebugShow()
        {
        }
        public byte S_ShowMode = 0;
        public void ShowStr(byte[] Buf, int Len, bool IsSend) { }
        public void ShowStr(string Text, bool IsSend) { }
    }
}
