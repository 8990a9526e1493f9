using System;
using System.Windows.Forms;

namespace RFID_Utility
{
    public partial class WinSechemeEPC : Form
    {
        public WinSechemeEPC(short TabIndex)
        {
        }
    }
}
