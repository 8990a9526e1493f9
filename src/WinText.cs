using System;
using System.Windows.Forms;

namespace RFID_Utility
{
    public partial class WinText : Form
    {
        public WinText()
        {
        }
    }
}
