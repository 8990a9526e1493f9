using System;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Edits the reader clock in row 1: slots 82-87 hold year (two digits), month, day, hour,
    /// minute and second, the YYMMDDhhmmss of MG09.
    /// </summary>
    public partial class WinTimerMachine : Form
    {
        public WinTimerMachine()
        {
            InitializeComponent();

            string tmpDataStr = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            this.Icon = new System.Drawing.Icon(tmpDataStr);

            btn_Default.Text = MyFunction.LanguageCollectStr[18];
            btn_OK.Text = MyFunction.LanguageCollectStr[19];

            tmpDataStr = MyFunction.ProgramPlace + "/Picture/Enable_S.bmp";
            btn_OK.Image = new Bitmap(tmpDataStr, true);
        }

        private void WinTimerMachine_Load(object sender, EventArgs e)
        {
            // A clock never read (all 0) is not a date; the PC's time is offered then.
            try
            {
                DTP_Time.Value = new DateTime(2000 + MyFunction.SetTabParameter[1, 82], MyFunction.SetTabParameter[1, 83], MyFunction.SetTabParameter[1, 84],
                    MyFunction.SetTabParameter[1, 85], MyFunction.SetTabParameter[1, 86], MyFunction.SetTabParameter[1, 87]);
            }
            catch (ArgumentOutOfRangeException)
            {
                DTP_Time.Value = DateTime.Now;
            }
        }

        private void btn_Default_Click(object sender, EventArgs e)
        {
            // The PC's time, as the command's own default.
            DTP_Time.Value = DateTime.Now;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            DateTime Time = DTP_Time.Value;
            MyFunction.SetTabParameter[1, 82] = (byte)(Time.Year % 100);
            MyFunction.SetTabParameter[1, 83] = (byte)Time.Month;
            MyFunction.SetTabParameter[1, 84] = (byte)Time.Day;
            MyFunction.SetTabParameter[1, 85] = (byte)Time.Hour;
            MyFunction.SetTabParameter[1, 86] = (byte)Time.Minute;
            MyFunction.SetTabParameter[1, 87] = (byte)Time.Second;

            // Notify the form is run type or close type
            MyFunction.bRunType = 1;
            this.Close();
        }
    }
}
