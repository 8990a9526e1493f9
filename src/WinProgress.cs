using System;
using System.Windows.Forms;

namespace RFID_Utility
{
    public partial class WinProgress : Form
    {
        public WinProgress(byte Mode)
        {
        }
    }
}
