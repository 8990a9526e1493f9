/*
 * Lets the user choose which tag categories are enabled, using four check boxes whose labels come
 * from the shared language string table. On load, each box is ticked when its flag in row 1,
 * columns 110 to 113 of MyFunction.SetTabParameter, equals 1. OK writes every box back into the
 * same cell as 1 or 0, sets MyFunction.bRunType to 1 and closes the form. Default only ticks all
 * four boxes and saves nothing until OK is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Utility
{
    public partial class WinTagCategory : Form
    {
        public WinTagCategory()
        {
            InitializeComponent();

            #region Init All Objects
            string tmpDataStr;

            // Set Icon
            tmpDataStr = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            // The icon and the OK bitmap are loaded from the Picture folder under
            // MyFunction.ProgramPlace, so the constructor throws if either file is missing.
            this.Icon = new System.Drawing.Icon(tmpDataStr);

            btn_Default.Text = MyFunction.LanguageCollectStr[18];
            btn_OK.Text = MyFunction.LanguageCollectStr[19];

            tmpDataStr = MyFunction.ProgramPlace + "/Picture/Enable_S.bmp";
            btn_OK.Image = new Bitmap(tmpDataStr, true);

            // initial TagType
            CB_ISO14443A.Text = MyFunction.LanguageCollectStr[137];
            CB_ISO15693.Text = MyFunction.LanguageCollectStr[138];
            CB_ISO14443B.Text = MyFunction.LanguageCollectStr[139];
            CB_NFCtag.Text = MyFunction.LanguageCollectStr[140];

            #endregion
        }

        private void WinTagCategory_Load(object sender, EventArgs e)
        {
            // Any value other than 1 leaves the box unchecked, as the designer created it.
            if (MyFunction.SetTabParameter[1, 110] == 1) CB_ISO14443A.Checked = true;
            if (MyFunction.SetTabParameter[1, 111] == 1) CB_ISO15693.Checked = true;
            if (MyFunction.SetTabParameter[1, 112] == 1) CB_ISO14443B.Checked = true;
            if (MyFunction.SetTabParameter[1, 113] == 1) CB_NFCtag.Checked = true;
        }

        private void btn_Default_Click(object sender, EventArgs e)
        {
            CB_ISO14443A.Checked = true;
            CB_ISO15693.Checked = true;
            CB_ISO14443B.Checked = true;
            CB_NFCtag.Checked = true;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (CB_ISO14443A.Checked) MyFunction.SetTabParameter[1, 110] = 1;
            else MyFunction.SetTabParameter[1, 110] = 0;

            if (CB_ISO15693.Checked) MyFunction.SetTabParameter[1, 111] = 1;
            else MyFunction.SetTabParameter[1, 111] = 0;

            if (CB_ISO14443B.Checked) MyFunction.SetTabParameter[1, 112] = 1;
            else MyFunction.SetTabParameter[1, 112] = 0;

            if (CB_NFCtag.Checked) MyFunction.SetTabParameter[1, 113] = 1;
            else MyFunction.SetTabParameter[1, 113] = 0;

            // Notify the form is run type or close type
            MyFunction.bRunType = 1;
            // Only this path sets bRunType and the flags, so closing the window any other way
            // leaves both unchanged.
            this.Close();
        }
    }
}
