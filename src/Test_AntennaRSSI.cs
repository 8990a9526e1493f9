/*
 * Edits one test entry kept in MyFunction as a name in Test_ShowOrderName and a string of
 * two-character hex bytes in Test_ShowOrder. The constructor parses that string into sParameters,
 * and Load turns each byte back into a combo selection through the *_Swap lookups, after
 * AddCB_Items has built the lists and set visibility for the stored protocol. Changing the
 * protocol reruns AddCB_Items, and the RunCheck flag stops that handler from reacting while Load
 * or the default button set the controls themselves. OK encodes the controls with the Swap*
 * methods, writes the string and a run type number back to MyFunction, and closes the form. Each
 * handler does its work only when the constructor got Mode 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace RFID_Utility
{
    public class Test_AntennaRSSI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mode passed to the constructor; the constructor, Load, the default button and OK act
        /// only when it is 0.
        /// </summary>
        byte RunP_Type;
        /// <summary>
        /// Bytes decoded from Test_ShowOrder, by position: 0 run type, 1 on/off, 2 run mode, 3
        /// frequency, 4 LED/BEZ, 5 modulation, 6 AFI, 7 SC2 for Felica or slots for ISO14443B, 8
        /// Felica slots, 9 Felica request. OK reuses slot 0 to carry the run type code chosen in
        /// SwapRunType.
        /// </summary>
        byte[] sParameters = new byte[10];
        /// <summary>
        /// Guard flag. While it is true, CB_RunType_SelectedIndexChanged returns at once, so code
        /// that sets CB_RunType.Text does not rerun AddCB_Items inside itself.
        /// </summary>
        bool RunCheck;

        private System.Windows.Forms.ComboBox CB_RunType;
        private System.Windows.Forms.Label lab_RunType;
        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lab_OnOff;
        private System.Windows.Forms.ComboBox CB_OnOff;
        private System.Windows.Forms.Label lab_Frequency;
        private System.Windows.Forms.ComboBox CB_Frequency;
        private System.Windows.Forms.Label lab_RunMode;
        private System.Windows.Forms.ComboBox CB_RunMode;
        private System.Windows.Forms.Label lab_LED_BEZ;
        private System.Windows.Forms.ComboBox CB_LED_BEZ;
        private System.Windows.Forms.Label lab_Modulation;
        private System.Windows.Forms.ComboBox CB_Modulation;
        private System.Windows.Forms.Label lab_AFI_SID;
        private System.Windows.Forms.ComboBox CB_AFI;
        private System.Windows.Forms.ComboBox CB_SC2;
        private System.Windows.Forms.Label lab_Slots;
        private System.Windows.Forms.ComboBox CB_Slots;
        private System.Windows.Forms.Label lab_Request;
        private System.Windows.Forms.ComboBox CB_Request;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Default;

        // Windows 窗體設計工具需要此項。
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, sets localized captions from the language table, then, for Mode 0,
        /// decodes the stored entry and fills the lists that the designer leaves empty.
        /// </summary>
        public Test_AntennaRSSI(byte Mode)
        {
            InitializeComponent();
            RunP_Type = Mode;

            // Icon and button image are loaded from files under the program folder, so the form
            // cannot be built if they are absent.
            string sPlace = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
            this.Icon = new Icon(sPlace);

            btn_Default.Text = MyFunction.LanguageCollectStr[18];
            btn_OK.Text = MyFunction.LanguageCollectStr[19];
            sPlace = MyFunction.ProgramPlace + "/Picture/Enable_S.bmp";
            btn_OK.Image = new Bitmap(sPlace, true);

            lab_Name.Text = MyFunction.LanguageCollectStr[246];
            lab_RunType.Text = MyFunction.LanguageCollectStr[247];
            lab_OnOff.Text = MyFunction.LanguageCollectStr[248];
            lab_RunMode.Text = MyFunction.LanguageCollectStr[250];
            lab_Frequency.Text = MyFunction.LanguageCollectStr[249];
            lab_LED_BEZ.Text = MyFunction.LanguageCollectStr[251];
            lab_Modulation.Text = MyFunction.LanguageCollectStr[219];
            lab_AFI_SID.Text = MyFunction.LanguageCollectStr[217];
            lab_Slots.Text = MyFunction.LanguageCollectStr[220];
            lab_Request.Text = MyFunction.LanguageCollectStr[221];

            if (RunP_Type == 0)
            {
                short i=0,j=0;

                // Reads two hex characters per byte, so "0201" gives 0x02 then 0x01. The string
                // must have even length and at most 20 characters, because sParameters holds ten
                // bytes.
                for (i = 0; i < MyFunction.Test_ShowOrder.Length; i+=2)
                {
                    sParameters[j] = Convert.ToByte(MyFunction.Test_ShowOrder.Substring(i, 2), 16);
                    j++;
                }

                // Without the test set button, the seven designer run types are replaced by five,
                // which drops AS3911 and Felica. With it, the AFI and SC2 lists get the 256 values
                // "00" to "FF" instead.
                if (MyFunction.bRunTestSetButton == false)
                {
                    CB_RunType.Items.Clear();
                    CB_RunType.Items.Add("ISO14443A");
                    CB_RunType.Items.Add("ISO15693");
                    CB_RunType.Items.Add("SRI-X");
                    CB_RunType.Items.Add("Topaz");
                    CB_RunType.Items.Add("ISO14443B");
                }
                else
                {
                    j = 0;
                    for (i = 0; i < 256; i++)
                    {
                        CB_AFI.Items.Add(Convert.ToString(i, 16).PadLeft(2, '0').ToUpper());
                        CB_SC2.Items.Add(Convert.ToString(i, 16).PadLeft(2, '0').ToUpper());
                    }
                }

                // Index 0 is "連續" and index n is the text "n" for 1 to 200, so an item's index
                // equals its value. Load can then use the stored frequency byte directly as
                // SelectedIndex, and OK re-encodes it; for example, 0x14 selects "20".
                for (byte bCount = 0; bCount < 201; bCount++)
                {
                    if (bCount == 0) CB_Frequency.Items.Add("連續");
                    else CB_Frequency.Items.Add(bCount.ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds the run mode and modulation lists and shows or hides the protocol-specific
        /// controls for the current CB_RunType text. Load and the protocol change handler call it
        /// with RunCheck already set.
        /// </summary>
        private void AddCB_Items()
        {
            byte i;

            // AS3911 with the test set button gets 64 hex run modes, "00" to "3F". The refill is
            // skipped when the list already holds at least 63 items.
            if (CB_RunType.Text == "AS3911" && MyFunction.bRunTestSetButton == true)
            {
                if (CB_RunMode.Items.Count < 63)
                {
                    if (CB_RunMode.Items.Count > 0) CB_RunMode.Items.Clear();
                    for (i = 0; i < 64; i++) CB_RunMode.Items.Add(Convert.ToString(i, 16).PadLeft(2, '0').ToUpper());
                }
            }
            else
            {
                // Without the test set button AS3911 is not allowed and is switched to ISO15693.
                // This changes the selection again, which is why callers hold RunCheck.
                if (CB_RunType.Text == "AS3911") CB_RunType.Text = "ISO15693";
                // A count of three marks the named run mode list as already loaded, so it is not
                // rebuilt and its selection is kept.
                if (CB_RunMode.Items.Count != 3)
                {
                    if (CB_RunMode.Items.Count > 0) CB_RunMode.Items.Clear();
                    CB_RunMode.Items.Add("Only UID");
                    CB_RunMode.Items.Add("RSSI+UID");
                    CB_RunMode.Items.Add("RSSI");
                }
            }
            if ((CB_RunType.Text == "ISO15693" || CB_RunType.Text == "ISO14443B" || CB_RunType.Text == "Felica") && MyFunction.bRunTestSetButton == true)
            {
                // The shared group is shown while it or its slots are hidden; the Felica-only and
                // slot controls are then set per protocol: Felica shows all, ISO14443B hides SC2
                // and request, ISO15693 also hides slots.
                if (lab_Modulation.Visible == false || lab_Slots.Visible == false)
                {
                    CB_Modulation.Visible = true;
                    lab_Modulation.Visible = true;
                    CB_AFI.Visible = true;
                    lab_AFI_SID.Visible = true;
                    CB_Slots.Visible = true;
                    lab_Slots.Visible = true;
                }
                // Felica shows SC2 and request. ISO14443B hides them, and ISO15693 also hides
                // slots.
                if (CB_RunType.Text == "Felica")
                {
                    CB_SC2.Visible = true;
                    CB_Request.Visible = true;
                    lab_Request.Visible = true;
                }
                else
                {
                    CB_SC2.Visible = false;
                    CB_Request.Visible = false;
                    lab_Request.Visible = false;
                    if (CB_RunType.Text == "ISO15693")
                    {
                        CB_Slots.Visible = false;
                        lab_Slots.Visible = false;
                    }
                }
                // Each protocol has its own modulation list, told apart by item count: ISO15693
                // has 5 fixed values, ISO14443B has 8 to 14 % (7 items), and Felica has 8 to 30 %
                // (23 items). A matching count skips the rebuild.
                if (CB_RunType.Text == "ISO15693")
                {
                    if (CB_Modulation.Items.Count != 5)
                    {
                        if (CB_Modulation.Items.Count > 0) CB_Modulation.Items.Clear();
                        CB_Modulation.Items.Add("10 %");
                        CB_Modulation.Items.Add("14 %");
                        CB_Modulation.Items.Add("20 %");
                        CB_Modulation.Items.Add("30 %");
                        CB_Modulation.Items.Add("100 %");
                    }
                }
                else if (CB_RunType.Text == "ISO14443B")
                {
                    if (CB_Modulation.Items.Count != 7)
                    {
                        if (CB_Modulation.Items.Count > 0) CB_Modulation.Items.Clear();
                        for (i = 8; i < 15; i++) CB_Modulation.Items.Add(i.ToString() + " %");
                    }
                }
                else
                {
                    if (CB_Modulation.Items.Count != 23)
                    {
                        if (CB_Modulation.Items.Count > 0) CB_Modulation.Items.Clear();
                        for (i = 8; i < 31; i++) CB_Modulation.Items.Add(i.ToString() + " %");
                    }
                }
            }
            else
            {
                // Every other case hides all protocol-specific controls. This includes SRI-X, and
                // any of the three protocols when the test set button is off.
                CB_Modulation.Visible = false;
                lab_Modulation.Visible = false;
                CB_AFI.Visible = false;
                CB_SC2.Visible = false;
                lab_AFI_SID.Visible = false;
                CB_Slots.Visible = false;
                lab_Slots.Visible = false;
                CB_Request.Visible = false;
                lab_Request.Visible = false;
                // Without the test set button, the on/off and LED/BEZ controls are hidden too.
                if (MyFunction.bRunTestSetButton == false)
                {
                    lab_OnOff.Visible = false;
                    CB_OnOff.Visible = false;
                    lab_LED_BEZ.Visible = false;
                    CB_LED_BEZ.Visible = false;
                }
            }
        }

        /// <summary>
        /// Maps the stored run type byte to its list text, the inverse of SwapRunType. An unknown
        /// byte gives "Error", which matches no list item.
        /// </summary>
        private string TagRunType_Swap(byte bValue)
        {
            if (bValue == 0) return "AS3911";
            else if (bValue == 1) return "ISO14443A";
            else if (bValue == 2) return "ISO15693";
            else if (bValue == 3) return "ISO14443B";
            else if (bValue == 4) return "SRI-X";
            else if (bValue == 5) return "Topaz";
            else if (bValue == 6) return "Felica";
            else return "Error";
        }

        /// <summary>
        /// Maps a stored modulation byte to its percent label, the inverse of Swap_Modulation. Any
        /// byte not in the table shows "0 %", which is in none of the modulation lists.
        /// </summary>
        private string Modulation_Swap(byte bValue)
        {
            if (bValue == 0x16) return "8 %";
            else if (bValue == 0x18) return "9 %";
            else if (bValue == 0x1C) return "10 %";
            else if (bValue == 0x1E) return "11 %";
            else if (bValue == 0x22) return "12 %";
            else if (bValue == 0x26) return "13 %";
            else if (bValue == 0x28) return "14 %";
            else if (bValue == 0x2C) return "15 %";
            else if (bValue == 0x30) return "16 %";
            else if (bValue == 0x34) return "17 %";
            else if (bValue == 0x38) return "18 %";
            else if (bValue == 0x3C) return "19 %";
            else if (bValue == 0x40) return "20 %";
            else if (bValue == 0x44) return "21 %";
            else if (bValue == 0x48) return "22 %";
            else if (bValue == 0x4C) return "23 %";
            else if (bValue == 0x50) return "24 %";
            else if (bValue == 0x54) return "25 %";
            else if (bValue == 0x58) return "26 %";
            else if (bValue == 0x5E) return "27 %";
            else if (bValue == 0x62) return "28 %";
            else if (bValue == 0x68) return "29 %";
            else if (bValue == 0x6C) return "30 %";
            else if (bValue == 0x80) return "100 %";
            else return "0 %";
        }

        /// <summary>
        /// Inverse of Swap_Slots. An unknown byte gives "00", which matches no slot item.
        /// </summary>
        private string Slots_Swap(byte bValue)
        {
            if (bValue == 0x00) return "單卡Slots";
            else if (bValue == 0x01) return "兩張Slots";
            else if (bValue == 0x03) return "4張Slots";
            else if (bValue == 0x07) return "8張Slots";
            else if (bValue == 0x0F) return "16張Slots";
            else return "00";
        }

        /// <summary>
        /// Restores the stored entry into the controls. RunCheck is set first, so setting
        /// CB_RunType.Text does not trigger the change handler.
        /// </summary>
        private void Test_AntennaRSSI_Load(object sender, System.EventArgs e)
        {
            if(RunP_Type == 0)
            {
                RunCheck = true;

                txt_Name.Text = MyFunction.Test_ShowOrderName;
                CB_RunType.Text = TagRunType_Swap(sParameters[0]);
                // AddCB_Items must run before the index assignments so that CB_RunMode holds the
                // list for this protocol. Index 2 means "RSSI" for the named list but "02" for the
                // AS3911 hex list.
                AddCB_Items();

                // Each stored byte must be a valid index into its list, because SelectedIndex
                // rejects values out of range.
                CB_OnOff.SelectedIndex = sParameters[1];
                CB_RunMode.SelectedIndex = sParameters[2];
                CB_Frequency.SelectedIndex = sParameters[3];
                CB_LED_BEZ.SelectedIndex = sParameters[4];
                if (CB_RunType.Text == "ISO15693" || CB_RunType.Text == "ISO14443B" || CB_RunType.Text == "Felica")
                {
                    CB_Modulation.Text = Modulation_Swap(sParameters[5]);
                    CB_AFI.Text = Convert.ToString(sParameters[6], 16).PadLeft(2, '0').ToUpper();
                    // Byte 7 is SC2 for Felica but slots for ISO14443B, matching the order in
                    // which OK appends these fields.
                    if (CB_RunType.Text == "Felica")
                    {
                        CB_SC2.Text = Convert.ToString(sParameters[7], 16).PadLeft(2, '0').ToUpper();
                        CB_Slots.Text = Slots_Swap(sParameters[8]);
                        CB_Request.SelectedIndex = sParameters[9];
                    }
                    else if (CB_RunType.Text == "ISO14443B") CB_Slots.Text = Slots_Swap(sParameters[7]);
                }

                // Every protocol except AS3911 is forced to "連續開關開關", so only AS3911 keeps a
                // stored on/off choice.
                if (CB_RunType.Text != "AS3911" && CB_OnOff.Text != "連續開關開關") CB_OnOff.Text = "連續開關開關";

                RunCheck = false;
            }
        }

        /// <summary>
        /// Rebuilds the dependent lists when the user picks another protocol. It does nothing while
        /// RunCheck is set by Load, the default button or this handler itself.
        /// </summary>
        private void CB_RunType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (RunCheck) return;
            RunCheck = true;

            AddCB_Items();
            if (CB_RunType.Text != "AS3911" && CB_OnOff.Text != "連續開關開關") CB_OnOff.Text = "連續開關開關";

            RunCheck = false;
        }

        /// <summary>
        /// Returns the two-character code for a run type text and also stores its number in
        /// sParameters[0]. OK relies on this to compute MyFunction.bRunType. Unknown text is
        /// treated as ISO15693 (code 02).
        /// </summary>
        private string SwapRunType(string Datas)
        {
            if (Datas == "AS3911") { sParameters[0] = 0; return "00"; }
            else if (Datas == "ISO14443A") { sParameters[0] = 1; return "01"; }
            else if (Datas == "ISO15693") { sParameters[0] = 2; return "02"; }
            else if (Datas == "ISO14443B") { sParameters[0] = 3; return "03"; }
            else if (Datas == "SRI-X") { sParameters[0] = 4; return "04"; }
            else if (Datas == "Topaz") { sParameters[0] = 5; return "05"; }
            else if (Datas == "Felica") { sParameters[0] = 6; return "06"; }
            else { sParameters[0] = 2; return "02"; }
        }

        /// <summary>
        /// Either text that is not "開關一次" encodes as 01.
        /// </summary>
        private string SwapOnOff(string Datas)
        {
            if (Datas == "開關一次") return "00";
            else if (Datas == "連續開關開關") return "01";
            else return "01";
        }

        /// <summary>
        /// Named modes encode as 00 to 02. Any other text passes through unchanged if it is two hex
        /// characters, so the AS3911 entry "2C" stays "2C". Everything else encodes as 01.
        /// </summary>
        private string SwapRunMode(string Datas)
        {
            if (Datas == "Only UID") return "00";
            else if (Datas == "RSSI+UID") return "01";
            else if (Datas == "RSSI") return "02";
            else
            {
                if (Datas.Length == 2)
                {
                    if (MyFunction.CheckHexadecimal(Datas, true)) return Datas;
                }
                return "01";
            }
        }

        /// <summary>
        /// Converts the decimal text to two uppercase hex digits, so "200" gives "C8". The text
        /// must be "連續" or a decimal number, because int.Parse throws on anything else.
        /// </summary>
        private string SwapFrequency(string Datas)
        {
            if (Datas == "連續") return "00";
            else return Convert.ToString(int.Parse(Datas), 16).PadLeft(2, '0').ToUpper();
        }

        private string Swap_LED_BEZ(string Datas)
        {
            if (Datas == "關閉") return "00";
            else if (Datas == "LED") return "01";
            else if (Datas == "BEZ") return "02";
            else if (Datas == "Both") return "03";
            else return "00";
        }

        /// <summary>
        /// Inverse of Modulation_Swap. Text outside the table falls back to a default for the
        /// current protocol: 6C for ISO15693, 1C for ISO14443B, 40 for Felica, and 00 otherwise.
        /// </summary>
        private string Swap_Modulation(string Datas)
        {
            if (Datas == "8 %") return "16";
            else if (Datas == "9 %") return "18";
            else if (Datas == "10 %") return "1C";
            else if (Datas == "11 %") return "1E";
            else if (Datas == "12 %") return "22";
            else if (Datas == "13 %") return "26";
            else if (Datas == "14 %") return "28";
            else if (Datas == "15 %") return "2C";
            else if (Datas == "16 %") return "30";
            else if (Datas == "17 %") return "34";
            else if (Datas == "18 %") return "38";
            else if (Datas == "19 %") return "3C";
            else if (Datas == "20 %") return "40";
            else if (Datas == "21 %") return "44";
            else if (Datas == "22 %") return "48";
            else if (Datas == "23 %") return "4C";
            else if (Datas == "24 %") return "50";
            else if (Datas == "25 %") return "54";
            else if (Datas == "26 %") return "58";
            else if (Datas == "27 %") return "5E";
            else if (Datas == "28 %") return "62";
            else if (Datas == "29 %") return "68";
            else if (Datas == "30 %") return "6C";
            else if (Datas == "100 %") return "80";
            else if (CB_RunType.Text == "ISO15693") return "6C";
            else if (CB_RunType.Text == "ISO14443B") return "1C";
            else if (CB_RunType.Text == "Felica") return "40";
            else return "00";
        }

        /// <summary>
        /// Each code is one less than the number in the label, so "4張Slots" gives 03 and "16張Slots"
        /// gives 0F. Unmatched text gives 00.
        /// </summary>
        private string Swap_Slots(string Datas)
        {
            if (Datas == "單卡Slots") return "00";
            else if (Datas == "兩張Slots") return "01";
            else if (Datas == "4張Slots") return "03";
            else if (Datas == "8張Slots") return "07";
            else if (Datas == "16張Slots") return "0F";
            else return "00";
        }

        /// <summary>
        /// Unmatched request text encodes as 02, the same code as "CPR".
        /// </summary>
        private string Swap_Request(string Datas)
        {
            if (Datas == "No Request") return "00";
            else if (Datas == "System Code") return "01";
            else if (Datas == "CPR") return "02";
            else if (Datas == "RFU") return "03";
            else return "02";
        }

        /// <summary>
        /// Fills the visible fields with defaults for the current protocol and uses the protocol
        /// name as the entry name. RunCheck keeps these changes from triggering the protocol change
        /// handler.
        /// </summary>
        private void btn_Default_Click(object sender, System.EventArgs e)
        {
            if (RunCheck) return;
            RunCheck = true;

            if (RunP_Type == 0)
            {
                txt_Name.Text = CB_RunType.Text;
                CB_OnOff.Text = "連續開關開關";

                // "2C" matches a hex run mode item only when the AS3911 list is loaded.
                if (CB_RunType.Text == "AS3911") CB_RunMode.Text = "2C";
                else CB_RunMode.Text = "RSSI+UID";
                CB_Frequency.Text = "連續";
                CB_LED_BEZ.Text = "關閉";
                if (CB_RunType.Text == "ISO15693")
                {
                    CB_Modulation.Text = "30 %";
                    CB_AFI.Text = "00";
                }
                else if (CB_RunType.Text == "ISO14443B" || CB_RunType.Text == "SRI-X")
                {
                    CB_Modulation.Text = "10 %";
                    CB_AFI.Text = "00";
                    CB_Slots.Text = "單卡Slots";
                }
                else if (CB_RunType.Text == "Felica")
                {
                    CB_Modulation.Text = "20 %";
                    CB_AFI.Text = "FF";
                    CB_SC2.Text = "FF";
                    CB_Slots.Text = "單卡Slots";
                    CB_Request.Text = "CPR";
                }
            }

            RunCheck = false;
        }

        /// <summary>
        /// Saves the entry back to MyFunction and closes the form. With an empty name it shows an
        /// error and stays open.
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            if (RunP_Type == 0)
            {
                if (txt_Name.Text.Length < 1)
                {
                    MessageBox.Show(MyFunction.LanguageCollectStr[252], MyFunction.LanguageCollectStr[246], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MyFunction.Test_ShowOrderName = txt_Name.Text;
                    MyFunction.Test_ShowOrder = SwapRunType(CB_RunType.Text) + SwapOnOff(CB_OnOff.Text) + SwapRunMode(CB_RunMode.Text) + SwapFrequency(CB_Frequency.Text) + Swap_LED_BEZ(CB_LED_BEZ.Text);
                    // SRI-X appends modulation, AFI and slots like ISO14443B, even though
                    // AddCB_Items hides those controls for SRI-X.
                    if (CB_RunType.Text == "ISO15693" || CB_RunType.Text == "ISO14443B" || CB_RunType.Text == "Felica" || CB_RunType.Text == "SRI-X")
                    {
                        MyFunction.Test_ShowOrder += Swap_Modulation(CB_Modulation.Text);
                        // An empty AFI defaults to FF for Felica and 00 for the others. Text that
                        // is not empty is appended as typed.
                        if (CB_AFI.Text.Length < 1)
                        {
                            if (CB_RunType.Text == "Felica") MyFunction.Test_ShowOrder += "FF";
                            else MyFunction.Test_ShowOrder += "00";
                        }
                        else MyFunction.Test_ShowOrder += CB_AFI.Text;
                        if (CB_RunType.Text == "Felica")
                        {
                            if (CB_SC2.Text.Length < 1) MyFunction.Test_ShowOrder +="FF";
                            else MyFunction.Test_ShowOrder += CB_SC2.Text;
                            MyFunction.Test_ShowOrder += Swap_Slots(CB_Slots.Text);
                            MyFunction.Test_ShowOrder += Swap_Request(CB_Request.Text);
                        }
                        else if (CB_RunType.Text == "ISO14443B" || CB_RunType.Text == "SRI-X") MyFunction.Test_ShowOrder += Swap_Slots(CB_Slots.Text);
                    }

                    // The stored run type is the protocol code plus one, so Felica (code 6) gives
                    // 7.
                    MyFunction.bRunType = (byte)(sParameters[0] + 1);

                    Close();
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container and then the form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. It seeds the seven run types and the fixed on/off, run mode, LED/BEZ,
        /// slot and request lists, and wires the protocol change, Load and button handlers. The
        /// constructor may replace some of these lists afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.CB_RunType = new System.Windows.Forms.ComboBox();
            this.lab_RunType = new System.Windows.Forms.Label();
            this.lab_Name = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lab_OnOff = new System.Windows.Forms.Label();
            this.CB_OnOff = new System.Windows.Forms.ComboBox();
            this.lab_Frequency = new System.Windows.Forms.Label();
            this.CB_Frequency = new System.Windows.Forms.ComboBox();
            this.lab_RunMode = new System.Windows.Forms.Label();
            this.CB_RunMode = new System.Windows.Forms.ComboBox();
            this.lab_LED_BEZ = new System.Windows.Forms.Label();
            this.CB_LED_BEZ = new System.Windows.Forms.ComboBox();
            this.lab_Modulation = new System.Windows.Forms.Label();
            this.CB_Modulation = new System.Windows.Forms.ComboBox();
            this.lab_AFI_SID = new System.Windows.Forms.Label();
            this.CB_AFI = new System.Windows.Forms.ComboBox();
            this.CB_SC2 = new System.Windows.Forms.ComboBox();
            this.lab_Slots = new System.Windows.Forms.Label();
            this.CB_Slots = new System.Windows.Forms.ComboBox();
            this.lab_Request = new System.Windows.Forms.Label();
            this.CB_Request = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Default = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CB_RunType
            // 
            this.CB_RunType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_RunType.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_RunType.FormattingEnabled = true;
            this.CB_RunType.Items.AddRange(new object[] {
            "AS3911",
            "ISO14443A",
            "ISO15693",
            "ISO14443B",
            "SRI-X",
            "Topaz",
            "Felica"});
            this.CB_RunType.Location = new System.Drawing.Point(105, 45);
            this.CB_RunType.Name = "CB_RunType";
            this.CB_RunType.Size = new System.Drawing.Size(150, 27);
            this.CB_RunType.TabIndex = 1;
            this.CB_RunType.SelectedIndexChanged += new System.EventHandler(this.CB_RunType_SelectedIndexChanged);
            // 
            // lab_RunType
            // 
            this.lab_RunType.AutoSize = true;
            this.lab_RunType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_RunType.Location = new System.Drawing.Point(15, 50);
            this.lab_RunType.Name = "lab_RunType";
            this.lab_RunType.Size = new System.Drawing.Size(62, 16);
            this.lab_RunType.TabIndex = 14;
            this.lab_RunType.Text = "Run Type";
            // 
            // lab_Name
            // 
            this.lab_Name.AutoSize = true;
            this.lab_Name.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Name.Location = new System.Drawing.Point(15, 15);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(41, 16);
            this.lab_Name.TabIndex = 13;
            this.lab_Name.Text = "Name";
            // 
            // txt_Name
            // 
            this.txt_Name.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Name.ForeColor = System.Drawing.Color.DarkGreen;
            this.txt_Name.Location = new System.Drawing.Point(90, 10);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(480, 27);
            this.txt_Name.TabIndex = 0;
            // 
            // lab_OnOff
            // 
            this.lab_OnOff.AutoSize = true;
            this.lab_OnOff.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_OnOff.Location = new System.Drawing.Point(310, 50);
            this.lab_OnOff.Name = "lab_OnOff";
            this.lab_OnOff.Size = new System.Drawing.Size(45, 16);
            this.lab_OnOff.TabIndex = 15;
            this.lab_OnOff.Text = "On Off";
            // 
            // CB_OnOff
            // 
            this.CB_OnOff.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_OnOff.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_OnOff.FormattingEnabled = true;
            this.CB_OnOff.Items.AddRange(new object[] {
            "開關一次",
            "連續開關開關"});
            this.CB_OnOff.Location = new System.Drawing.Point(400, 45);
            this.CB_OnOff.Name = "CB_OnOff";
            this.CB_OnOff.Size = new System.Drawing.Size(150, 27);
            this.CB_OnOff.TabIndex = 2;
            // 
            // lab_Frequency
            // 
            this.lab_Frequency.AutoSize = true;
            this.lab_Frequency.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Frequency.Location = new System.Drawing.Point(310, 90);
            this.lab_Frequency.Name = "lab_Frequency";
            this.lab_Frequency.Size = new System.Drawing.Size(67, 16);
            this.lab_Frequency.TabIndex = 17;
            this.lab_Frequency.Text = "Frequency";
            // 
            // CB_Frequency
            // 
            this.CB_Frequency.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Frequency.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_Frequency.FormattingEnabled = true;
            this.CB_Frequency.Location = new System.Drawing.Point(400, 85);
            this.CB_Frequency.Name = "CB_Frequency";
            this.CB_Frequency.Size = new System.Drawing.Size(150, 27);
            this.CB_Frequency.TabIndex = 4;
            // 
            // lab_RunMode
            // 
            this.lab_RunMode.AutoSize = true;
            this.lab_RunMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_RunMode.Location = new System.Drawing.Point(15, 90);
            this.lab_RunMode.Name = "lab_RunMode";
            this.lab_RunMode.Size = new System.Drawing.Size(65, 16);
            this.lab_RunMode.TabIndex = 16;
            this.lab_RunMode.Text = "Run Mode";
            // 
            // CB_RunMode
            // 
            this.CB_RunMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_RunMode.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_RunMode.FormattingEnabled = true;
            this.CB_RunMode.Items.AddRange(new object[] {
            "Only UID",
            "RSSI+UID",
            "RSSI"});
            this.CB_RunMode.Location = new System.Drawing.Point(105, 85);
            this.CB_RunMode.Name = "CB_RunMode";
            this.CB_RunMode.Size = new System.Drawing.Size(150, 27);
            this.CB_RunMode.TabIndex = 3;
            // 
            // lab_LED_BEZ
            // 
            this.lab_LED_BEZ.AutoSize = true;
            this.lab_LED_BEZ.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_LED_BEZ.Location = new System.Drawing.Point(15, 130);
            this.lab_LED_BEZ.Name = "lab_LED_BEZ";
            this.lab_LED_BEZ.Size = new System.Drawing.Size(80, 16);
            this.lab_LED_BEZ.TabIndex = 18;
            this.lab_LED_BEZ.Text = "Use LED-BEZ";
            // 
            // CB_LED_BEZ
            // 
            this.CB_LED_BEZ.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_LED_BEZ.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_LED_BEZ.FormattingEnabled = true;
            this.CB_LED_BEZ.Items.AddRange(new object[] {
            "關閉",
            "LED",
            "BEZ",
            "Both"});
            this.CB_LED_BEZ.Location = new System.Drawing.Point(105, 125);
            this.CB_LED_BEZ.Name = "CB_LED_BEZ";
            this.CB_LED_BEZ.Size = new System.Drawing.Size(150, 27);
            this.CB_LED_BEZ.TabIndex = 5;
            // 
            // lab_Modulation
            // 
            this.lab_Modulation.AutoSize = true;
            this.lab_Modulation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Modulation.Location = new System.Drawing.Point(15, 170);
            this.lab_Modulation.Name = "lab_Modulation";
            this.lab_Modulation.Size = new System.Drawing.Size(70, 16);
            this.lab_Modulation.TabIndex = 19;
            this.lab_Modulation.Text = "Modulation";
            // 
            // CB_Modulation
            // 
            this.CB_Modulation.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Modulation.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_Modulation.FormattingEnabled = true;
            this.CB_Modulation.Location = new System.Drawing.Point(105, 165);
            this.CB_Modulation.Name = "CB_Modulation";
            this.CB_Modulation.Size = new System.Drawing.Size(150, 27);
            this.CB_Modulation.TabIndex = 6;
            // 
            // lab_AFI_SID
            // 
            this.lab_AFI_SID.AutoSize = true;
            this.lab_AFI_SID.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_AFI_SID.Location = new System.Drawing.Point(310, 170);
            this.lab_AFI_SID.Name = "lab_AFI_SID";
            this.lab_AFI_SID.Size = new System.Drawing.Size(49, 16);
            this.lab_AFI_SID.TabIndex = 20;
            this.lab_AFI_SID.Text = "AFI sID";
            // 
            // CB_AFI
            // 
            this.CB_AFI.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_AFI.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_AFI.FormattingEnabled = true;
            this.CB_AFI.Location = new System.Drawing.Point(400, 165);
            this.CB_AFI.Name = "CB_AFI";
            this.CB_AFI.Size = new System.Drawing.Size(75, 27);
            this.CB_AFI.TabIndex = 7;
            // 
            // CB_SC2
            // 
            this.CB_SC2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_SC2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_SC2.FormattingEnabled = true;
            this.CB_SC2.Location = new System.Drawing.Point(490, 165);
            this.CB_SC2.Name = "CB_SC2";
            this.CB_SC2.Size = new System.Drawing.Size(75, 27);
            this.CB_SC2.TabIndex = 8;
            // 
            // lab_Slots
            // 
            this.lab_Slots.AutoSize = true;
            this.lab_Slots.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Slots.Location = new System.Drawing.Point(15, 210);
            this.lab_Slots.Name = "lab_Slots";
            this.lab_Slots.Size = new System.Drawing.Size(36, 16);
            this.lab_Slots.TabIndex = 21;
            this.lab_Slots.Text = "Slots";
            // 
            // CB_Slots
            // 
            this.CB_Slots.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Slots.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_Slots.FormattingEnabled = true;
            this.CB_Slots.Items.AddRange(new object[] {
            "單卡Slots",
            "兩張Slots",
            "4張Slots",
            "8張Slots",
            "16張Slots"});
            this.CB_Slots.Location = new System.Drawing.Point(105, 205);
            this.CB_Slots.Name = "CB_Slots";
            this.CB_Slots.Size = new System.Drawing.Size(150, 27);
            this.CB_Slots.TabIndex = 9;
            // 
            // lab_Request
            // 
            this.lab_Request.AutoSize = true;
            this.lab_Request.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Request.Location = new System.Drawing.Point(310, 210);
            this.lab_Request.Name = "lab_Request";
            this.lab_Request.Size = new System.Drawing.Size(54, 16);
            this.lab_Request.TabIndex = 22;
            this.lab_Request.Text = "Request";
            // 
            // CB_Request
            // 
            this.CB_Request.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Request.ForeColor = System.Drawing.Color.MidnightBlue;
            this.CB_Request.FormattingEnabled = true;
            this.CB_Request.Items.AddRange(new object[] {
            "No Request",
            "System Code",
            "CPR",
            "RFU"});
            this.CB_Request.Location = new System.Drawing.Point(400, 205);
            this.CB_Request.Name = "CB_Request";
            this.CB_Request.Size = new System.Drawing.Size(150, 27);
            this.CB_Request.TabIndex = 10;
            // 
            // btn_OK
            // 
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(400, 250);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(65, 25);
            this.btn_OK.TabIndex = 12;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Default
            // 
            this.btn_Default.Location = new System.Drawing.Point(100, 250);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(65, 25);
            this.btn_Default.TabIndex = 11;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // Test_AntennaRSSI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 288);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.Controls.Add(this.CB_Request);
            this.Controls.Add(this.lab_Request);
            this.Controls.Add(this.CB_Slots);
            this.Controls.Add(this.lab_Slots);
            this.Controls.Add(this.CB_SC2);
            this.Controls.Add(this.CB_AFI);
            this.Controls.Add(this.lab_AFI_SID);
            this.Controls.Add(this.CB_Modulation);
            this.Controls.Add(this.lab_Modulation);
            this.Controls.Add(this.CB_LED_BEZ);
            this.Controls.Add(this.lab_LED_BEZ);
            this.Controls.Add(this.CB_RunMode);
            this.Controls.Add(this.lab_RunMode);
            this.Controls.Add(this.CB_Frequency);
            this.Controls.Add(this.lab_Frequency);
            this.Controls.Add(this.CB_OnOff);
            this.Controls.Add(this.lab_OnOff);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.lab_RunType);
            this.Controls.Add(this.CB_RunType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Test_AntennaRSSI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test_AntennaRSSI";
            this.Load += new System.EventHandler(this.Test_AntennaRSSI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
