/*
 * Shows an on-screen hexadecimal keypad drawn as a background bitmap. Each key is a 37x15 cell
 * whose row gives the high hex digit and whose column gives the low one. Modes 0 and 4 edit a byte
 * buffer (sParameters, with CountLen bytes in use) that is read from and written back to
 * MyFunction.SetTabParameter, and each accepted byte appears in RTB_Input as a pasted image of its
 * key. Other modes edit a text command made of a four-character code, a one-character type and a
 * parameter string, checked through OrdersHandle and kept in MyFunction.Test_ShowOrder. Clicks and
 * typed characters both pass through IsConfirmRunKey to update the buffer and through
 * CreateWordButton to draw the key, and btn_OK_Click hands the result back through MyFunction
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RFID_Utility
{
    public class WinKeyboard : System.Windows.Forms.Form
    {

        /// <summary>
        /// GDI block copy between device contexts. The last argument picks the raster operation:
        /// the two used here are the plain copy (SRCCOPY) and the inverted copy (NOTSRCCOPY).
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        public static extern long BitBlt(IntPtr hdcDest,int nXDest,int nYDest,int nWidth,int nHeight,IntPtr hdcSrc,int nXSrc,int nYSrc,int dwRop);

        /// <summary>
        /// Overlay that shows the currently pressed key as an inverted image. It is replaced on
        /// every key press and disposed on mouse up, or right after a key pasted through KeyPaste.
        /// </summary>
        private System.Windows.Forms.PictureBox ObjPicture = new PictureBox();

        /// <summary>
        /// Mode set by the constructor. 0 and 4 edit bytes, 1 edits a command without a name, and
        /// other values edit a command that must also have a name when OK is pressed.
        /// </summary>
        private byte RunType = 0;
        /// <summary>
        /// Number of bytes held in sParameters. Key input stops appending once it equals MaxLen,
        /// because IsConfirmRunKey then only accepts a key over a selection.
        /// </summary>
        private byte CountLen = 0;
        /// <summary>
        /// Buffer capacity in bytes, read from InputStructure[2] in modes 0 and 4. It stays 0 in
        /// the other modes.
        /// </summary>
        private byte MaxLen = 0;
        /// <summary>
        /// Created only in modes 0 and 4, with MaxLen + 1 slots. The extra slot holds the 0 written
        /// after CountLen bytes, even when CountLen equals MaxLen.
        /// </summary>
        private byte[] sParameters;
        /// <summary>
        /// Re-entry guard shared by the load timer and the Default button. It stops a load that is
        /// still running under Application.DoEvents from being started again.
        /// </summary>
        private bool RunCheck = false;

        private System.Windows.Forms.TextBox txt_NameOrder;
        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.ComboBox CB_TypeOrder;
        private System.Windows.Forms.ComboBox CB_CodeOrder;
        private System.Windows.Forms.Button btn_Default;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.RichTextBox RTB_Input;
        private System.Windows.Forms.Timer LoadTimer1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the controls, then lays them out by mode. Byte modes hide the command fields and
        /// widen RTB_Input across the keypad, mode 4 also sets the label font to 7 points, and mode
        /// 1 hides the name field. Command modes get a default order string when none is stored.
        /// The icon and both bitmaps are loaded from files under MyFunction.ProgramPlace, so a
        /// missing file throws here.
        /// </summary>
        public WinKeyboard(byte Mode)
        {
            InitializeComponent();
            RunType = Mode;
            RTB_Input.Text = "";
            if (RunType == 0||RunType == 4)
            {
                RTB_Input.Location = new Point(10, RTB_Input.Location.Y);
                RTB_Input.Size = new Size(635, RTB_Input.Size.Height);
                CB_CodeOrder.Visible = false;
                CB_TypeOrder.Visible = false;
                txt_NameOrder.Visible = false;
                // In mode 0 a value of 1 means a single byte. Any other value is handled as two
                // bytes by LoadParameter, ShowKeyData and btn_OK_Click.
                MaxLen = MyFunction.TreeItemTagArray.InputStructure[2];
                sParameters = new byte[MaxLen + 1];
                if (RunType == 4)
                {
                    lab_Name.Font = new Font("Tahoma", 7);                                        
                }
            }
            else if (RunType == 1)
            {
                lab_Name.Visible = false;
                txt_NameOrder.Visible = false;
            }
            else
                lab_Name.Text = MyFunction.LanguageCollectStr[246];

            if (RunType != 0 && RunType != 4)
            {
                // An empty stored order becomes "MVERR0", which WinKeyboard_Load splits into code
                // "MVER", type "R" and parameter "0".
                if(MyFunction.Test_ShowOrder.Length<1)
                    MyFunction.Test_ShowOrder = "MVERR0";
            }

            string strImgPath = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            this.Icon = new Icon(strImgPath);
            btn_Default.Text = MyFunction.LanguageCollectStr[18];
            btn_OK.Text = MyFunction.LanguageCollectStr[19];
            strImgPath = MyFunction.ProgramPlace + "/Picture/Enable_S.bmp";
            btn_OK.Image = new System.Drawing.Bitmap(strImgPath, true);
            btn_Clear.Text = MyFunction.LanguageCollectStr[20];

            strImgPath = MyFunction.ProgramPlace + "/Picture/Keypad1.bmp";
            // The keypad image supplies the key pixels that CreateWordButton copies, so its layout
            // must match the row and column coordinates used in KeyPaste and
            // WinKeyboard_MouseDown.
            this.BackgroundImage = new System.Drawing.Bitmap(strImgPath, true);

        }
        /// <summary>
        /// Draws the key at (Axis_X, Axis_Y) as pressed and, when RunShow is set in a byte mode,
        /// also pastes an image of that key into RTB_Input. The first copy reads the form's
        /// on-screen pixels with the inverted raster operation into the top-left 37x15 of a
        /// form-sized bitmap. That bitmap becomes the Image of a new overlay PictureBox placed over
        /// the key.
        /// </summary>
        private void CreateWordButton(int Axis_X,int Axis_Y,bool RunShow)
        {
            Graphics GW1 = this.CreateGraphics();
            Bitmap myBitmap1 = new Bitmap(this.Width - 1, this.Height - 2, GW1);
            Graphics MG1 = Graphics.FromImage(myBitmap1);
            IntPtr dc1 = GW1.GetHdc();
            IntPtr dc2 = MG1.GetHdc();
            BitBlt(dc2,0, 0, 37, 15, dc1,Axis_X, Axis_Y,0x00330008);
            GW1.ReleaseHdc(dc1);
            MG1.ReleaseHdc(dc2);
            GW1.Dispose();
            MG1.Dispose();
            // Only one pressed-key overlay exists at a time. The previous one and its image are
            // disposed before a new one is added to the form's controls.
            if (ObjPicture != null) { ObjPicture.Dispose(); if (ObjPicture.Image != null) ObjPicture.Image.Dispose(); }
            ObjPicture = new PictureBox();
            ObjPicture.Location = new Point(Axis_X, Axis_Y);
            ObjPicture.Size = new Size(37, 15);
            ObjPicture.Image = myBitmap1;
            this.Controls.Add(ObjPicture);
            // Focus goes to RTB_Input first so that the clipboard paste below lands there, at its
            // caret.
            if (RunShow == true && (RunType == 0 || RunType == 4))
            {
                RTB_Input.Focus();
                // The second copy reads the overlay's own screen pixels into a 39x17 bitmap at
                // offset (1,1), leaving a one-pixel border. That bitmap is placed on the clipboard
                // and pasted, which replaces whatever the clipboard held.
                GW1 = ObjPicture.CreateGraphics();
                myBitmap1 = new Bitmap(39, 17, GW1);
                MG1 = Graphics.FromImage(myBitmap1);
                dc1 = GW1.GetHdc();
                dc2 = MG1.GetHdc();
                BitBlt(dc2, 1, 1, 37, 15, dc1, 0, 0, 0x00CC0020);
                GW1.ReleaseHdc(dc1);
                MG1.ReleaseHdc(dc2);
                GW1.Dispose();
                MG1.Dispose();
                PictureBox ObjPicture1 = new PictureBox();
                ObjPicture1.Size = new Size(37, 15);
                ObjPicture1.Image = myBitmap1;
                Clipboard.SetDataObject(ObjPicture1.Image);
                System.Threading.Thread.Sleep(50);
                RTB_Input.Paste();
                Application.DoEvents();
                ObjPicture1.Dispose();
            }
        }

        /// <summary>
        /// This stores the key in sParameters and returns true if it was accepted, only for modes 0
        /// and 4. A whole-text selection restarts the buffer at byte 0 with a count of 1, as the
        /// pasted key replaces the whole text. When the buffer is full, a key is taken only over a
        /// selection: a partial selection overwrites the byte at SelectionStart and keeps the
        /// count. With no selection the key is refused.
        /// </summary>
        private bool IsConfirmRunKey(string KeyS)
        {
            bool RunOK = false;
            if ((CountLen == MaxLen) && (RunType == 0 || RunType == 4))
            {
                if (RTB_Input.SelectionLength == RTB_Input.TextLength)
                {
                    sParameters[0] = Convert.ToByte(KeyS, 16);
                    CountLen = 1;
                    RunOK = true;
                }
                else if (RTB_Input.SelectionLength > 0)
                {
                    sParameters[RTB_Input.SelectionStart] = Convert.ToByte(KeyS, 16);
                    RunOK = true;
                }
            }
            else if (RunType == 0 || RunType == 4)
            {
                // Here the buffer has room, and a selection that is not the whole text is ignored:
                // the byte is appended at CountLen, not at SelectionStart. For example, with
                // CountLen 2 and key "41", sParameters[2] becomes 0x41 and CountLen becomes 3.
                if (RTB_Input.SelectionLength > 0 && RTB_Input.SelectionLength == RTB_Input.TextLength) CountLen = 0;
                sParameters[CountLen++] = Convert.ToByte(KeyS, 16);
                RunOK = true;
            }
            return RunOK;
        }
        /// <summary>
        /// Turns a two-character uppercase hex string into the top-left corner of its key and shows
        /// it as a typed key. The first digit picks the row (Y = 67 + 16 × digit) and the second
        /// picks the column (X = 42 + 38 × digit), so "3A" gives (422, 115). Any other character,
        /// including a lowercase digit, returns without drawing. The string needs at least two
        /// characters or Substring throws, which is why callers use PadLeft(2) and ToUpper.
        /// </summary>
        private void KeyPaste(string KeyS)
        {
            int X_Axis = 0;
            int Y_Axis = 0;

            if (KeyS.Substring(0, 1) == "0")
                Y_Axis = 67;
            else if (KeyS.Substring(0, 1) == "1")
                Y_Axis = 83;
            else if (KeyS.Substring(0, 1) == "2")
                Y_Axis = 99;
            else if (KeyS.Substring(0, 1) == "3")
                Y_Axis = 115;
            else if (KeyS.Substring(0, 1) == "4")
                Y_Axis = 131;
            else if (KeyS.Substring(0, 1) == "5")
                Y_Axis = 147;
            else if (KeyS.Substring(0, 1) == "6")
                Y_Axis = 163;
            else if (KeyS.Substring(0, 1) == "7")
                Y_Axis = 179;
            else if (KeyS.Substring(0, 1) == "8")
                Y_Axis = 195;
            else if (KeyS.Substring(0, 1) == "9")
                Y_Axis = 211;
            else if (KeyS.Substring(0, 1) == "A")
                Y_Axis = 227;
            else if (KeyS.Substring(0, 1) == "B")
                Y_Axis = 243;
            else if (KeyS.Substring(0, 1) == "C")
                Y_Axis = 259;
            else if (KeyS.Substring(0, 1) == "D")
                Y_Axis = 275;
            else if (KeyS.Substring(0, 1) == "E")
                Y_Axis = 291;
            else if (KeyS.Substring(0, 1) == "F")
                Y_Axis = 307;
            else
                return;

            if (KeyS.Substring(1, 1) == "0")
                X_Axis = 42;
            else if (KeyS.Substring(1, 1) == "1")
                X_Axis = 80;
            else if (KeyS.Substring(1, 1) == "2")
                X_Axis = 118;
            else if (KeyS.Substring(1, 1) == "3")
                X_Axis = 156;
            else if (KeyS.Substring(1, 1) == "4")
                X_Axis = 194;
            else if (KeyS.Substring(1, 1) == "5")
                X_Axis = 232;
            else if (KeyS.Substring(1, 1) == "6")
                X_Axis = 270;
            else if (KeyS.Substring(1, 1) == "7")
                X_Axis = 308;
            else if (KeyS.Substring(1, 1) == "8")
                X_Axis = 346;
            else if (KeyS.Substring(1, 1) == "9")
                X_Axis = 384;
            else if (KeyS.Substring(1, 1) == "A")
                X_Axis = 422;
            else if (KeyS.Substring(1, 1) == "B")
                X_Axis = 460;
            else if (KeyS.Substring(1, 1) == "C")
                X_Axis = 498;
            else if (KeyS.Substring(1, 1) == "D")
                X_Axis = 536;
            else if (KeyS.Substring(1, 1) == "E")
                X_Axis = 574;
            else if (KeyS.Substring(1, 1) == "F")
                X_Axis = 612;
            else
                return;

            CreateWordButton(X_Axis,Y_Axis,true);
            // No mouse up follows a pasted key, so its pressed overlay is removed at once.
            if (ObjPicture != null) ObjPicture.Dispose();

        }
        /// <summary>
        /// Maps a click to a key. Rows are 15 pixels high on a 16-pixel pitch and columns are 37
        /// pixels wide on a 38-pixel pitch, so a click on the one-pixel lines between keys matches
        /// no range and is ignored. For example, a click at (100, 90) falls in row "1" (83–97) and
        /// column "1" (80–116), giving key "11".
        /// </summary>
        private void WinKeyboard_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int X1;
            int Y1;
            string KeyS = "";
            if (e.Y < 67 || e.Y > 321 || e.X < 42 || e.X > 648)
                return;

            if (e.Y > (67 - 1) && e.Y < (83 - 1))
            {
                KeyS = "0";
                Y1 = 67;
            }
            else if (e.Y > (83 - 1) && e.Y < (99 - 1))
            {
                KeyS = "1";
                Y1 = 83;
            }
            else if (e.Y > (99 - 1) && e.Y < (115 - 1))
            {
                KeyS = "2";
                Y1 = 99;
            }
            else if (e.Y > (115 - 1) && e.Y < (131 - 1))
            {
                KeyS = "3";
                Y1 = 115;
            }
            else if (e.Y > (131 - 1) && e.Y < (147 - 1))
            {
                KeyS = "4";
                Y1 = 131;
            }
            else if (e.Y > (147 - 1) && e.Y < (163 - 1))
            {
                KeyS = "5";
                Y1 = 147;
            }
            else if (e.Y > (163 - 1) && e.Y < (179 - 1))
            {
                KeyS = "6";
                Y1 = 163;
            }
            else if (e.Y > (179 - 1) && e.Y < (195 - 1))
            {
                KeyS = "7";
                Y1 = 179;
            }
            else if (e.Y > (195 - 1) && e.Y < (211 - 1))
            {
                KeyS = "8";
                Y1 = 195;
            }
            else if (e.Y > (211 - 1) && e.Y < (227 - 1))
            {
                KeyS = "9";
                Y1 = 211;
            }
            else if (e.Y > (227 - 1) && e.Y < (243 - 1))
            {
                KeyS = "A";
                Y1 = 227;
            }
            else if (e.Y > (243 - 1) && e.Y < (259 - 1))
            {
                KeyS = "B";
                Y1 = 243;
            }
            else if (e.Y > (259 - 1) && e.Y < (275 - 1))
            {
                KeyS = "C";
                Y1 = 259;
            }
            else if (e.Y > (275 - 1) && e.Y < (291 - 1))
            {
                KeyS = "D";
                Y1 = 275;
            }
            else if (e.Y > (291 - 1) && e.Y < (307 - 1))
            {
                KeyS = "E";
                Y1 = 291;
            }
            else if (e.Y > (307 - 1) && e.Y < (323 - 1))
            {
                KeyS = "F";
                Y1 = 307;
            }
            else
                return;
            //-----------------------------------------------
            if (e.X > (42 - 1) && e.X < (80 - 1))
            {
                KeyS = KeyS + "0";
                X1 = 42;
            }
            else if (e.X > (80 - 1) && e.X < (118 - 1))
            {
                KeyS = KeyS + "1";
                X1 = 80;
            }
            else if (e.X > (118 - 1) && e.X < (156 - 1))
            {
                KeyS = KeyS + "2";
                X1 = 118;
            }
            else if (e.X > (156 - 1) && e.X < (194 - 1))
            {
                KeyS = KeyS + "3";
                X1 = 156;
            }
            else if (e.X > (194 - 1) && e.X < (232 - 1))
            {
                KeyS = KeyS + "4";
                X1 = 194;
            }
            else if (e.X > (232 - 1) && e.X < (270 - 1))
            {
                KeyS = KeyS + "5";
                X1 = 232;
            }
            else if (e.X > (270 - 1) && e.X < (308 - 1))
            {
                KeyS = KeyS + "6";
                X1 = 270;
            }
            else if (e.X > (308 - 1) && e.X < (346 - 1))
            {
                KeyS = KeyS + "7";
                X1 = 308;
            }
            else if (e.X > (346 - 1) && e.X < (384 - 1))
            {
                KeyS = KeyS + "8";
                X1 = 346;
            }
            else if (e.X > (384 - 1) && e.X < (422 - 1))
            {
                KeyS = KeyS + "9";
                X1 = 384;
            }
            else if (e.X > (422 - 1) && e.X < (460 - 1))
            {
                KeyS = KeyS + "A";
                X1 = 422;
            }
            else if (e.X > (460 - 1) && e.X < (498 - 1))
            {
                KeyS = KeyS + "B";
                X1 = 460;
            }
            else if (e.X > (498 - 1) && e.X < (536 - 1))
            {
                KeyS = KeyS + "C";
                X1 = 498;
            }
            else if (e.X > (536 - 1) && e.X < (574 - 1))
            {
                KeyS = KeyS + "D";
                X1 = 536;
            }
            else if (e.X > (574 - 1) && e.X < (612 - 1))
            {
                KeyS = KeyS + "E";
                X1 = 574;
            }
            else if (e.X > (612 - 1) && e.X < (650 - 1))
            {
                KeyS = KeyS + "F";
                X1 = 612;
            }
            else
                return;

            // The pressed overlay is drawn even when the key is refused, but only an accepted key
            // is pasted into the text.
            bool RunShow = IsConfirmRunKey(KeyS);
            CreateWordButton(X1, Y1, RunShow);
            if (RunShow == true)
            {
                // The caret moves to the end so the next pasted key follows this one.
                RTB_Input.SelectionStart = RTB_Input.TextLength;
            }

            // Command modes don't use the byte buffer. The two hex characters are typed into the
            // parameter text at the caret instead.
            if (RunType != 0 && RunType != 4)
                RTB_Input.SelectedText = KeyS;

        }

        /// <summary>
        /// Releasing the mouse removes the pressed overlay. Byte modes then refresh the label from
        /// the buffer.
        /// </summary>
        private void WinKeyboard_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (ObjPicture != null)
            {
                ObjPicture.Dispose();
                if (RunType == 0 || RunType == 4) ShowKeyData();
            }
        }
        /// <summary>
        /// Mirrors the buffer into lab_Name. Mode 0 shows one or two bytes as uppercase hex, so
        /// bytes 10 and 255 give "0x0A , 0xFF", and it reads them whatever CountLen is, so cleared
        /// slots show as 0x00. Mode 4 shows the first CountLen bytes as characters through
        /// MyFunction.gSwapASCII.
        /// </summary>
        private void ShowKeyData()
        {
            if (RunType == 0)
            {
                if (MyFunction.TreeItemTagArray.InputStructure[2] == 1)
                {
                    lab_Name.Text = "0x" + Convert.ToString(sParameters[0], 16).PadLeft(2, '0').ToUpper();
                }
                else
                {
                    lab_Name.Text = "0x" + Convert.ToString(sParameters[0], 16).PadLeft(2, '0').ToUpper()
                                   + " , 0x" + Convert.ToString(sParameters[1], 16).PadLeft(2, '0').ToUpper();
                }
            }
            else if (RunType == 4)//ALL_F
            {
                lab_Name.Text = "";
                for (byte i = 0; i < CountLen; i++)
                    lab_Name.Text += MyFunction.gSwapASCII(sParameters[i]);
            }
        }
        /// <summary>
        /// Fills the buffer from MyFunction.SetTabParameter and redraws each byte as a pasted key.
        /// sTabI is the row the bytes come from, while cTabI is the row whose column 60 chooses
        /// between the byte pairs at columns 66–67 and 68–69. When MyFunction.CheckVersion(0)
        /// returns 5, fixed bytes replace the stored pair.
        /// </summary>
        private void LoadParameter(byte cTabI, byte sTabI)
        {
            string KeyS = ""; 
            // Focus must be on RTB_Input before KeyPaste, because each key image reaches it
            // through a clipboard paste.
            RTB_Input.Focus();
            if (RunType == 0)
            {
                if (MyFunction.TreeItemTagArray.InputStructure[2] == 1)
                {
                    sParameters[0] = MyFunction.SetTabParameter[sTabI, 52];
                    CountLen = 1;
                    KeyS = Convert.ToString(sParameters[0], 16).PadLeft(2, '0').ToUpper();
                    KeyPaste(KeyS);
                    ShowKeyData();
                }
                else
                {
                    // If column 60 holds none of 1, 2, 4, 5 or 6, neither pair is read and the
                    // first two buffer bytes keep their current values, yet CountLen is still set
                    // to 2.
                    if (MyFunction.SetTabParameter[cTabI, 60] == 2 || MyFunction.SetTabParameter[cTabI, 60] == 4 || MyFunction.SetTabParameter[cTabI, 60] == 6)
                   {
                        if (MyFunction.CheckVersion(0) == 5)
                        {
                            sParameters[0] = 13;
                            sParameters[1] = 0;
                        }
                        else
                        {
                            sParameters[0] = MyFunction.SetTabParameter[sTabI, 66];
                            sParameters[1] = MyFunction.SetTabParameter[sTabI, 67];
                        }
                   }
                   else if (MyFunction.SetTabParameter[cTabI, 60] == 1 || MyFunction.SetTabParameter[cTabI, 60] == 5)
                   {
                       if (MyFunction.CheckVersion(0) == 5)
                       {
                           sParameters[0] = 13;
                           sParameters[1] = 10;
                       }
                       else
                       {
                           sParameters[0] = MyFunction.SetTabParameter[sTabI, 68];
                           sParameters[1] = MyFunction.SetTabParameter[sTabI, 69];
                       }
                   }
                   CountLen = 2;
                   KeyS = Convert.ToString(sParameters[0], 16).PadLeft(2, '0').ToUpper();
                   KeyPaste(KeyS);
                   KeyS = Convert.ToString(sParameters[1], 16).PadLeft(2, '0').ToUpper();
                   KeyPaste(KeyS);
                   ShowKeyData();
               }
            }
            else if (RunType == 4)
            {
                // A mode 4 row holds a count at column TabIndex followed by that many bytes. The
                // count must not exceed MaxLen, since sParameters has only MaxLen + 1 slots.
                CountLen = MyFunction.SetTabParameter[sTabI, MyFunction.TreeItemTagArray.TabIndex];
                for (byte k = 0; k < CountLen; k ++)
                {
                    sParameters[k] = MyFunction.SetTabParameter[sTabI, MyFunction.TreeItemTagArray.TabIndex + 1 + k];
                    KeyS = Convert.ToString(sParameters[k], 16).PadLeft(2, '0').ToUpper();
                    KeyPaste(KeyS);
                }
                // When the count equals MaxLen, this 0 goes into the spare last slot.
                sParameters[CountLen] = 0;
                ShowKeyData();
            }
        }
        #region Form_event
        /// <summary>
        /// Loads the stored bytes on a tick after Load, because CreateWordButton copies pixels from
        /// the form as it is shown on screen. Row 1 is both the selector and the source. Selecting
        /// all the text afterwards makes the first new key replace the whole value, since
        /// IsConfirmRunKey restarts the buffer on a whole-text selection.
        /// </summary>
        private void LoadTimer1_Tick(object sender, System.EventArgs e)
        {
            if (RunCheck == true) return;
            RunCheck = true;
            System.Threading.Thread.Sleep(100);
            LoadParameter(1, 1);//-----讀取Set參數
            RTB_Input.SelectionLength = RTB_Input.TextLength;
            // Disabling the timer makes the load happen once. RunCheck covers a tick that arrives
            // while DoEvents runs inside the load.
            LoadTimer1.Enabled = false;
            Application.DoEvents();
            RunCheck = false;
        }
        

        /// <summary>
        /// Byte modes defer loading to LoadTimer1. Command modes split the stored order into four
        /// characters of code, one of type and the rest as parameter. A string of five characters
        /// or fewer leaves the combo boxes at their designer values and RTB_Input empty.
        /// </summary>
        private void WinKeyboard_Load(object sender, System.EventArgs e)
        {
            if (RunType == 0 || RunType == 4)
            {
                LoadTimer1.Interval = 100;
                LoadTimer1.Enabled = true;
            }
            else
            {
                if (MyFunction.Test_ShowOrder.Length > 5)
                {
                    CB_CodeOrder.Text = MyFunction.Test_ShowOrder.Substring(0, 4);
                    CB_TypeOrder.Text = MyFunction.Test_ShowOrder.Substring(4, 1);
                    RTB_Input.Text = MyFunction.Test_ShowOrder.Substring(5, MyFunction.Test_ShowOrder.Length - 5);
                }
                txt_NameOrder.Text = MyFunction.Test_ShowOrderName;

            }

        }

        /// <summary>
        /// Empties the text and, in byte modes, zeroes the first MaxLen bytes and resets CountLen
        /// so the next key starts at byte 0. The spare slot at index MaxLen is left as it is.
        /// </summary>
        private void btn_Clear_Click(object sender, System.EventArgs e)
        {
            RTB_Input.Clear();
            RTB_Input.Text = "";
            if (RunType == 0 || RunType == 4)
            {
                for (byte i = 0; i < MaxLen; i ++)
                    sParameters[i] = 0;
                CountLen = 0;
                ShowKeyData();
            }
            RTB_Input.SelectionStart = 0;
            RTB_Input.Focus();
        }
        /// <summary>
        /// Validates the command with OrdersHandle.CheckOrder, passing Mode through, and writes the
        /// code, type and parameter it returns back into the controls. The checked string is code +
        /// type + parameter, so "MVER", "R" and "0" give "MVERR0".
        /// </summary>
        private bool RunCheckOrder(byte Mode)
        {
            // This stays the result when the code text is not exactly four characters, so
            // CheckOrder is skipped and the case is reported as an error.
            short mReply = -5;

            if (CB_CodeOrder.Text.Length == 4)
            {
                string TestStr = CB_CodeOrder.Text + CB_TypeOrder.Text + RTB_Input.Text;

                OrdersHandle Orders = new OrdersHandle();
                Orders.OrderP_Buff = System.Text.Encoding.ASCII.GetBytes(TestStr);
                Orders.CheckOrderStr = CB_CodeOrder.Text;
                Orders.CheckOrderType = CB_TypeOrder.Text;
                Orders.OrderParameter = RTB_Input.Text;
                mReply = Orders.CheckOrder(Mode, TestStr);
                CB_CodeOrder.Text = Orders.CheckOrderStr;
                CB_TypeOrder.Text = Orders.CheckOrderType;
                RTB_Input.Text = Orders.OrderParameter;
            }
            // Any negative reply is reported through Communication_RFID.ShowErrorMsg and fails the
            // check. Zero or above passes.
            if (mReply < 0)
            {
                Communication_RFID.ShowErrorMsg(40, mReply);
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Clears the input, then reloads byte modes from row 0 of SetTabParameter, while the load
        /// at open uses row 1. Command modes run the check with mode 0 instead and, when it passes,
        /// copy the code into the name box. RunCheck keeps this from running during the timer load
        /// or a previous press.
        /// </summary>
        private void btn_Default_Click(object sender, System.EventArgs e)
        {
            if (RunCheck == true) return;
            RunCheck = true;
            btn_Clear_Click(sender, e);
            if (RunType == 0 || RunType == 4)
                LoadParameter(1, 0);
            else
            {
                if (RunCheckOrder(0))
                    txt_NameOrder.Text = CB_CodeOrder.Text;
            }
            RTB_Input.SelectionStart = RTB_Input.TextLength;
            RunCheck=false;
        }
        /// <summary>
        /// Rebuilds RTB_Input from the buffer by clearing it and pasting one key image per stored
        /// byte, then moves the caret to the end and refreshes the label.
        /// </summary>
        private void ShowParameter()
        {
            RTB_Input.Focus();
            if (RunType == 0 || RunType == 4)
            {
                RTB_Input.Clear();
                RTB_Input.Text = "";

                for (byte j = 0; j < CountLen; j ++)
                {
                    string KeyS = Convert.ToString(sParameters[j], 16).PadLeft(2, '0').ToUpper();
                    KeyPaste(KeyS);
                }
                RTB_Input.SelectionStart = RTB_Input.TextLength;
                ShowKeyData();
            }
        }
        /// <summary>
        /// On Delete in byte modes, and only while the caret is before MaxLen, the buffer drops the
        /// byte at CountLen - 1, not one tied to the caret. The caret then moves to the end.
        /// </summary>
        private void RTB_Input_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && (RunType == 0 || RunType == 4))//--以防BackSpance位址有誤,自行ReNew
            {
                if (RTB_Input.SelectionStart < MaxLen)
                {
                    if (CountLen > 0)
                    {
                        CountLen--;
                        sParameters[CountLen] = 0;
                        RTB_Input.SelectionStart = RTB_Input.TextLength;
                    }
                }
                ShowKeyData();
            }
        }

        /// <summary>
        /// In byte modes every typed character becomes a key image instead of text. Backspace keeps
        /// its normal editing and also drops the last buffer byte. With a full buffer and no
        /// selection, the character is discarded.
        /// </summary>
        private void RTB_Input_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (RunType == 0 || RunType == 4)
            { 
                
                if (e.KeyChar == 8)//-->BackSpace
                {
                    if (CountLen > 0)
                    {
                        CountLen--;
                        sParameters[CountLen] = 0;
                        RTB_Input.SelectionStart = RTB_Input.TextLength;
                    }
                }
                else
                {
                    if (CountLen == MaxLen && RTB_Input.SelectionLength < 1)
                    {
                        // Clearing KeyChar stops the RichTextBox from inserting the character.
                        e.KeyChar = '\0';
                        RTB_Input.SelectionStart = RTB_Input.TextLength;
                    }
                    else
                    {
                        // The typed character's code becomes a two-digit hex key. For example, 'A'
                        // (65) gives "41", which is shown as the matching key image. A character
                        // above 255 has no one-byte key and is dropped.
                        string KeyS = Convert.ToString((int)e.KeyChar, 16).PadLeft(2, '0').ToUpper();
                        if (e.KeyChar < 256 && IsConfirmRunKey(KeyS))
                        {
                            KeyPaste(KeyS);
                            RTB_Input.SelectionStart = RTB_Input.TextLength;
                        }
                        // The raw character is always suppressed, even when the key is refused, so
                        // RTB_Input holds only pasted key images.
                        e.KeyChar = '\0';
                    }
                }
                ShowKeyData();
            }
        }

        /// <summary>
        /// Hands the result back through MyFunction and closes the form. Byte modes write row 1 of
        /// SetTabParameter with the column layout LoadParameter reads, and set bRunType to 1.
        /// Command modes need a name when RunType is above 1 and must pass RunCheckOrder(1); they
        /// then store the joined order string, its name and RunType. A missing name or a failed
        /// check leaves the form open.
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            if (RunType == 0)
            {
                if (MyFunction.TreeItemTagArray.InputStructure[2] == 1)
                {
                    MyFunction.SetTabParameter[1, 52] = sParameters[0];
                }
                else
                {
                    // Column 60 of row 1 picks which pair is written, matching the choice
                    // LoadParameter made with cTabI 1.
                    if (MyFunction.SetTabParameter[1, 60] == 2 || MyFunction.SetTabParameter[1, 60] == 4 || MyFunction.SetTabParameter[1, 60] == 6)
                    {
                        MyFunction.SetTabParameter[1, 66] = sParameters[0];
                        MyFunction.SetTabParameter[1, 67] = sParameters[1];
                    }
                    else if (MyFunction.SetTabParameter[1, 60] == 1 || MyFunction.SetTabParameter[1, 60] == 5)
                    {
                        MyFunction.SetTabParameter[1, 68] = sParameters[0];
                        MyFunction.SetTabParameter[1, 69] = sParameters[1];
                    }
                }
                MyFunction.bRunType = 1;
            }
            else if (RunType == 4)//ALL_F
            {
                for (byte k = 0; k < CountLen; k ++)
                    MyFunction.SetTabParameter[1, MyFunction.TreeItemTagArray.TabIndex + 1 + k] =sParameters[k];
                // Mode 4 stores the bytes, then a 0 after them, then the count at TabIndex. For
                // example, "AB" with TabIndex 10 puts 0x41 and 0x42 in columns 11–12, 0 in column
                // 13 and 2 in column 10.
                MyFunction.SetTabParameter[1, MyFunction.TreeItemTagArray.TabIndex + 1 + CountLen] = 0;
                MyFunction.SetTabParameter[1, MyFunction.TreeItemTagArray.TabIndex] = CountLen;
                MyFunction.bRunType = 1;
            }
            else
            {
                if (RunType > 1)
                {
                    if (txt_NameOrder.Text.Length < 1)
                    {
                        MessageBox.Show(MyFunction.LanguageCollectStr[252], MyFunction.LanguageCollectStr[246], System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                }

                if (!RunCheckOrder(1))
                    return;

                MyFunction.bRunType = RunType;
                MyFunction.Test_ShowOrder = CB_CodeOrder.Text + CB_TypeOrder.Text + RTB_Input.Text;
                MyFunction.Test_ShowOrderName = txt_NameOrder.Text;
            }
            this.Close();
        }

        #endregion
        #region Windows 窗體設計器產生的程式碼
        /// <summary>
        /// Disposes the designer container, which holds LoadTimer1. Controls on the form are
        /// disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires every event handler used above, so the
        /// constructor must call it before touching any control. The 654x368 client area holds the
        /// keypad grid, whose last column ends at x 648, with the command fields along the top and
        /// the buttons along the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txt_NameOrder = new System.Windows.Forms.TextBox();
            this.lab_Name = new System.Windows.Forms.Label();
            this.CB_TypeOrder = new System.Windows.Forms.ComboBox();
            this.CB_CodeOrder = new System.Windows.Forms.ComboBox();
            this.btn_Default = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.RTB_Input = new System.Windows.Forms.RichTextBox();
            this.LoadTimer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // txt_NameOrder
            // 
            this.txt_NameOrder.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_NameOrder.ForeColor = System.Drawing.Color.DarkGreen;
            this.txt_NameOrder.Location = new System.Drawing.Point(231, 333);
            this.txt_NameOrder.MaxLength = 10;
            this.txt_NameOrder.Name = "txt_NameOrder";
            this.txt_NameOrder.Size = new System.Drawing.Size(250, 27);
            this.txt_NameOrder.TabIndex = 6;
            // 
            // lab_Name
            // 
            this.lab_Name.AutoSize = true;
            this.lab_Name.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Name.Location = new System.Drawing.Point(181, 338);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(45, 16);
            this.lab_Name.TabIndex = 7;
            this.lab_Name.Text = "Name";
            // 
            // CB_TypeOrder
            // 
            this.CB_TypeOrder.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_TypeOrder.FormattingEnabled = true;
            this.CB_TypeOrder.Items.AddRange(new object[] {
            "W",
            "R"});
            this.CB_TypeOrder.Location = new System.Drawing.Point(91, 8);
            this.CB_TypeOrder.MaxLength = 1;
            this.CB_TypeOrder.Name = "CB_TypeOrder";
            this.CB_TypeOrder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CB_TypeOrder.Size = new System.Drawing.Size(40, 24);
            this.CB_TypeOrder.TabIndex = 2;
            this.CB_TypeOrder.Text = "W";
            // 
            // CB_CodeOrder
            // 
            this.CB_CodeOrder.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.CB_CodeOrder.FormattingEnabled = true;
            this.CB_CodeOrder.Items.AddRange(new object[] {
            "MVER",
            "MDEF",
            "MR01",
            "MR02",
            "MR03",
            "MR04",
            "MR05",
            "MR06",
            "MR07",
            "MR08",
            "MR09",
            "MR10",
            "MR11",
            "MR13",
            "MB01",
            "MB03",
            "MM01",
            "MM02",
            "MM03",
            "MG01",
            "MG02",
            "MG03",
            "MG04",
            "MG05",
            "MG06",
            "MG07",
            "MG08",
            "MG09"});
            this.CB_CodeOrder.Location = new System.Drawing.Point(4, 8);
            this.CB_CodeOrder.MaxLength = 4;
            this.CB_CodeOrder.Name = "CB_CodeOrder";
            this.CB_CodeOrder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CB_CodeOrder.Size = new System.Drawing.Size(80, 24);
            this.CB_CodeOrder.TabIndex = 1;
            this.CB_CodeOrder.Text = "MVER";
            // 
            // btn_Default
            // 
            this.btn_Default.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Default.Location = new System.Drawing.Point(20, 333);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(65, 25);
            this.btn_Default.TabIndex = 3;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.BackColor = System.Drawing.Color.LightCyan;
            this.btn_Clear.Location = new System.Drawing.Point(100, 333);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(65, 25);
            this.btn_Clear.TabIndex = 4;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = false;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(575, 333);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(65, 25);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // RTB_Input
            // 
            this.RTB_Input.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RTB_Input.Location = new System.Drawing.Point(135, 8);
            this.RTB_Input.Name = "RTB_Input";
            this.RTB_Input.Size = new System.Drawing.Size(515, 27);
            this.RTB_Input.TabIndex = 0;
            this.RTB_Input.Text = "";
            this.RTB_Input.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RTB_Input_KeyPress);
            this.RTB_Input.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RTB_Input_KeyUp);
            // 
            // LoadTimer1
            // 
            this.LoadTimer1.Tick += new System.EventHandler(this.LoadTimer1_Tick);
            // 
            // WinKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(654, 368);
            this.Controls.Add(this.RTB_Input);
            this.Controls.Add(this.txt_NameOrder);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.CB_TypeOrder);
            this.Controls.Add(this.CB_CodeOrder);
            this.Controls.Add(this.btn_Default);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinKeyboard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinKeyboard";
            this.Load += new System.EventHandler(this.WinKeyboard_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WinKeyboard_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WinKeyboard_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion        
    }
}
