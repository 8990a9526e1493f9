/*
 * Drives an RFID reader test through Communication_RFID. RunTestOrder decodes
 * MyFunction.Test_ShowOrder into sParameters, then repeats rounds of power frames, tag search and
 * optional UID or RSSI readout until a round limit or an interruption. Each command frame comes
 * from De_initialize, Initialize, FindTag, ConfirmTag or RSSI_Status, which also set ConfirmLen
 * for the reply check. TestOutData prefixes the frame with MTXTS, sends it, waits for the reply in
 * Communication_RFID.inPortBuff and lets IsRFID_Error judge it; good replies may store a chip ID
 * or UID text that later frames and output lines read. Pauses are Thread.Sleep calls on the
 * calling thread, with Application.DoEvents between steps.
 */
using System;
using FileIO = Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;
using RFID_Utility;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Threading;
using Microsoft.VisualBasic;

namespace RFID_Utility
{
    /// <summary>
    /// Holds the settings and reply-derived state for one test run; results go to ObjRTB, and RSSI
    /// readings also go to ObjGB and ObjVPB, all assigned by the caller.
    /// </summary>
    public class Test_Operating
    {
        public RichTextBox ObjRTB;
        /// <summary>
        /// Settings decoded from MyFunction.Test_ShowOrder, one byte per two hex characters. Index
        /// 0 selects the mode, 1 nonzero means power frames every round, 2 selects the output (and
        /// is sent in the mode 0 search frame), 3 is the round limit with 0 meaning none, and 5 to
        /// 9 are copied into specific frame bytes.
        /// </summary>
        private byte[] sParameters = new byte[10];
        /// <summary>
        /// Filled from reply bytes 14 to 16 when TestOutData gets SaveID 1; FindTag(4) copies index
        /// 0 into its frame.
        /// </summary>
        private byte[] SIRX_ChipID = new byte[3];
        /// <summary>
        /// UID as ASCII hex characters, two per reply byte, written by GetUID; only the first
        /// ReceiveCountUID entries belong to the latest parse.
        /// </summary>
        private byte[] RFID_UID = new byte[255];
        /// <summary>
        /// Character count of RFID_UID; GetUID leaves it unchanged for modes it does not handle, so
        /// it starts at 0.
        /// </summary>
        private byte ReceiveCountUID = 0;
        /// <summary>
        /// Round counter shown as a raw byte in each output line and compared with sParameters[3].
        /// </summary>
        private Int16 RunFrequency = 1;
        /// <summary>
        /// Reply length check for the next IsRFID_Error call, set by whichever frame builder ran
        /// last: 0 skips it, 250 only needs a nonzero byte at Begin+3, other values are compared
        /// with the byte at Begin+2.
        /// </summary>
        private byte ConfirmLen = 0;

        public  MyFunction.VerticalProgressBar ObjVPB;
        public GroupBox ObjGB;
        /// <summary>
        /// Returns false when the reply in CheckS is a success. Bytes 2 to 6 must read MTXTC,
        /// otherwise the message shows the read count and bytes 2 to 7 and the reply counts as an
        /// error. The pattern 55 AA AA 55 at bytes 7 to 10 is accepted outright; otherwise zero
        /// bytes at Begin-1 and Begin mean success subject to ConfirmLen, and any other byte at
        /// Begin is shown as a status code. Callers in this class pass Begin 11.
        /// </summary>
        private Boolean IsRFID_Error(byte[] CheckS, Int16 Begin)
        {
            Int16 NumError;

            if (CheckS[2] != (byte)'M' || CheckS[3] != (byte)'T' || CheckS[4] != (byte)'X' || CheckS[5] != (byte)'T' || CheckS[6] != (byte)'C')
                MyFunction.LineMessage.Text = "指令錯誤." +
                    Communication_RFID.CountsRead.ToString() + " " + CheckS[2].ToString() + " " + CheckS[3].ToString() +
                    " " + CheckS[4].ToString() + " " + CheckS[5].ToString() + " " + CheckS[6].ToString() + " " + CheckS[7].ToString() + " ";
            else if (CheckS[7] == 0x55 && CheckS[8] == 0xAA && CheckS[9] == 0xAA && CheckS[10] == 0x55)
            {
                MyFunction.LineMessage.Text = "";
                return false;
            }
            else if (CheckS[Begin] == 0x00 && CheckS[Begin - 1] == 0x00)
            {
                // Example: FindTag(6) sets 250, so with Begin 11 reply byte 14 must be at least 1.
                if (ConfirmLen == 250)
                {
                    NumError = (Int16)(Begin + 3);
                    if (CheckS[NumError] < 0x01)
                    {
                        MyFunction.LineMessage.Text = NumError.ToString() + "其他錯誤";
                        return true;
                    }                    
                }
                else if (ConfirmLen > 0)
                {
                    // Example: FindTag(5) sets ConfirmLen 7, so a reply with 4 at index 13 is
                    // reported as an error.
                    NumError = (Int16)(Begin + 2);
                    if (CheckS[NumError] < ConfirmLen)
                    {
                        MyFunction.LineMessage.Text = "其他錯誤"; 
                        return true;
                    }

                }
                MyFunction.LineMessage.Text = "";
                return false;
            }
            else if (CheckS[Begin] == 0xFF) MyFunction.LineMessage.Text = "沒有足夠的內存來執行所請求的操作";
            else if (CheckS[Begin] == 0xFE) MyFunction.LineMessage.Text = "設備或資源忙";
            else if (CheckS[Begin] == 0xFD) MyFunction.LineMessage.Text = "通用IO錯誤";
            else if (CheckS[Begin] == 0xFC) MyFunction.LineMessage.Text = "由於超時錯誤";
            else if (CheckS[Begin] == 0xFB) MyFunction.LineMessage.Text = "無效的請求或要求的功能不能在此刻被執行";
            else if (CheckS[Begin] == 0xFA) MyFunction.LineMessage.Text = "沒有消息所需的類型";
            else if (CheckS[Begin] == 0xF9) MyFunction.LineMessage.Text = "參數錯誤";
            else if (CheckS[Begin] == 0xCE) MyFunction.LineMessage.Text = "檢查碼錯誤";
            else if (CheckS[Begin] == 0xCD) MyFunction.LineMessage.Text = "碰撞錯誤";
            else if (CheckS[Begin] == 0xCC) MyFunction.LineMessage.Text = "沒有找到轉發";
            else if (CheckS[Begin] == 0xCB) MyFunction.LineMessage.Text = "轉發不是唯一的";
            else if (CheckS[Begin] == 0xCA) MyFunction.LineMessage.Text = "不支持請求的操作";
            else if (CheckS[Begin] == 0xC9) MyFunction.LineMessage.Text = "輸入錯誤";
            else if (CheckS[Begin] == 0xC8) MyFunction.LineMessage.Text = "FIFO的上方或下溢錯誤";
            else if (CheckS[Begin] == 0xC7) MyFunction.LineMessage.Text = "奇偶校驗錯誤";
            else if (CheckS[Begin] == 0xC6) MyFunction.LineMessage.Text = "通訊格式錯誤";
            else if (CheckS[Begin] == 0xC5) MyFunction.LineMessage.Text = "傳輸已經完成";
            else if (CheckS[Begin] == 0xC4) MyFunction.LineMessage.Text = "在RF衝突避免的錯誤代碼的RF發生碰撞";
            else MyFunction.LineMessage.Text = "其他錯誤";
            // Reached from the prefix mismatch and from every status-code branch.
            return true;
        }

        /// <summary>
        /// Returns the switch-off frame for unit Mode 0 to 9 and clears ConfirmLen, so replies are
        /// checked for status only; 3 and 4 share one frame. Other Mode values return null, which
        /// TestOutData would throw on. Every frame opens with U AA, closes with AA U, and byte 4
        /// equals the count of bytes from index 7 up to that trailer.
        /// </summary>
        private byte[] De_initialize(byte Mode)
        {
            ConfirmLen = 0;
            if (Mode == 0)
            {
                // Same as Initialize(0) except the last payload byte, 0 here and 1 there.
                byte[] I_De_initialize = { (byte)'U', 0xAA, 0xC4, 0x00, 2, 0, 0, 34, 0x00, 0xAA, (byte)'U' };
                return I_De_initialize;
            }
            else if (Mode == 1)
            {
                byte[] RF_De_initialize = { (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 0, 175, 0x01, 0xAA, (byte)'U' };
                return RF_De_initialize;
            }
            else if (Mode == 2)
            {
                byte[] DAC_De_initialize = { (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 0, 223, 0x01, 0xAA, (byte)'U' };
                return DAC_De_initialize;
            }
            else if (Mode == 3 || Mode == 4)
            {
                byte[] SI_TX_De_initialize = { (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 0, 191, 0x00, 0xAA, (byte)'U' };
                return SI_TX_De_initialize;
            }
            else if (Mode == 5)
            {
                byte[] RX_De_initialize = { (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 0, 159, 0x01, 0xAA, (byte)'U' };
                return RX_De_initialize;
            }
            else if (Mode == 6)
            {
                byte[] If_De_initialize = { (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 0, 255, 0x01, 0xAA, (byte)'U' };
                return If_De_initialize;
            }
            else if (Mode == 7)
            {
                byte[] ANT_Driver_De_initialize = { (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 0, 239, 0x00, 0xAA, (byte)'U' };
                return ANT_Driver_De_initialize;
            }
            else if (Mode == 8)
            {
                byte[] Regulator_De_initialize = { (byte)'U', 0xAA, 0x44, 0x00, 1, 0, 0, 207, 0xAA, (byte)'U' };
                return Regulator_De_initialize;
            }
            else if (Mode == 9)
            {
                // No payload bytes, so byte 4 is 0.
                byte[] PowerOFF = { (byte)'U', 0xAA, 0x65, 0x00, 0, 0, 0, 0xAA, (byte)'U' };
                return PowerOFF;
            }
            return null;
        }
        /// <summary>
        /// Returns the switch-on frame for Mode 0 to 7 and clears ConfirmLen; null for anything
        /// else. Modes 2, 3 and 6 overwrite one default byte with sParameters[5]. Mode 4 tests send
        /// Initialize(3) and then Initialize(4), the second with SaveID 1 so the chip ID is kept.
        /// </summary>
        private byte[] Initialize(byte Mode)
        {
            ConfirmLen = 0;
            if (Mode == 0)
            {
                byte[] I_Initialize = { (byte)'U', 0xAA, 0xC4, 0x00, 2, 0, 0, 34, 0x01, 0xAA, (byte)'U' };
                return I_Initialize;
            }
            else if (Mode == 1)
            {
                byte[] RF_Initialize = { (byte)'U', 0xAA, 0x44, 0x00, 1, 0, 0, 160, 0xAA, (byte)'U' };
                return RF_Initialize;
            }
            else if (Mode == 2)
            {
                byte[] DAC_Initialize = { (byte)'U', 0xAA, 0x44, 0x00, 3, 0, 4, 208, 0x00, 0x6c, 0xAA, (byte)'U' };
                // Replaces the default 0x6c at index 9.
                DAC_Initialize[9] = sParameters[5];
                return DAC_Initialize;
            }
            else if (Mode == 3)
            {
                byte[] SI_TX_Initialize = { (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 0, 176, 28, 0xAA, (byte)'U' };
                SI_TX_Initialize[8] = sParameters[5];
                return SI_TX_Initialize;
            }
            else if (Mode == 4)
            {
                byte[] RX_Initialize = { (byte)'U', 0xAA, 0x44, 0x00, 3, 0, 3, 190, 0x06, 0x00, 0xAA, (byte)'U' };
                return RX_Initialize;
            }
            else if (Mode == 5)
            {
                byte[] If_Initialize = { (byte)'U', 0xAA, 0x44, 0x00, 1, 0, 0, 144, 0xAA, (byte)'U' };
                return If_Initialize;
            }
            else if (Mode == 6)
            {
                byte[] ANT_Driver_Initialize = { (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 0, 240, 0x40, 0xAA, (byte)'U' };
                ANT_Driver_Initialize[8] = sParameters[5];
                return ANT_Driver_Initialize;
            }
            else if (Mode == 7)
            {
                byte[] Regulator_Initialize = { (byte)'U', 0xAA, 0x44, 0x00, 1, 0, 0, 224, 0xAA, (byte)'U' };
                return Regulator_Initialize;
            } 
            return null;
        }

        

        /// <summary>
        /// Returns the search frame for Mode 0 to 6, or null, and sets ConfirmLen to the reply
        /// length that frame's reply must show. Mode 4 reads SIRX_ChipID[0], so the SaveID 1
        /// initialise reply must have been received earlier; mode 6 carries sParameters[6] to [9].
        /// </summary>
        private byte[] FindTag(byte Mode)
        {
            ConfirmLen = 0;
            if (Mode == 0)
            {
                byte[] I_FindTag = { (byte)'U', 0xAA, (byte)'i', 0x00, 1, 0, 1, 44, 0xAA, (byte)'U' };
                // Byte 7 (default 44) becomes sParameters[2], which RunReadRegister and RunReadTag
                // also echo into their output.
                I_FindTag[7] = sParameters[2];
                return I_FindTag;
            }
            else if (Mode == 1)
            {
                byte[] NFC_FindTag = { (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 17, 161, 0x52, 0xAA, (byte)'U' };
                ConfirmLen = 16;
                return NFC_FindTag;
            }
            else if (Mode == 2)
            {
                byte[] SI_Find_FindTag = { (byte)'U', 0xAA, 0x44, 0x00, 1, 0, 161, 210, 0xAA, (byte)'U' };
                ConfirmLen = 10;
                return SI_Find_FindTag;
            }
            else if (Mode == 3)
            {
                byte[] AS3911_FindTag = { (byte)'U', 0xAA, 0x44, 0x00, 4, 0, 12, 177, 0x01, 0x00, 0x00, 0xAA, (byte)'U' };
                AS3911_FindTag[9] = sParameters[6];
                AS3911_FindTag[10] = sParameters[7];
                ConfirmLen = 11;
                return AS3911_FindTag;
            }
            else if (Mode == 4)
            {
                byte[] SI_GetTagUid = { (byte)'U', 0xAA, 0x44, 0x00, 3, 0, 3, 190, 0x0E, 0xFF, 0xAA, (byte)'U' };
                SI_GetTagUid[9] = SIRX_ChipID[0];
                ConfirmLen = 2;
                return SI_GetTagUid;
            }
            else if (Mode == 5)
            {
                byte[] MIFARE_FindTag ={ (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 8, 145, 0x52, 0xAA, (byte)'U' };
                ConfirmLen = 7;
                return MIFARE_FindTag;
            }
            else if (Mode == 6)
            {
                byte[] ISO_FindTag ={ (byte)'U', 0xAA, 0x44, 0x00, 5, 0, 254, 241, 0x00, 0xFF, 0xFF, 0x02, 0xAA, (byte)'U' };
                ISO_FindTag[8] = sParameters[8];
                ISO_FindTag[9] = sParameters[6];
                ISO_FindTag[10] = sParameters[7];
                ISO_FindTag[11] = sParameters[9];
                ConfirmLen = 250;
                return ISO_FindTag;
            }
            return null;
        }
        /// <summary>
        /// Only Mode 4 yields a frame; ConfirmLen is set to 10 even when null is returned.
        /// RunReadTag sends it with SaveID 3 so its reply is parsed by GetUID.
        /// </summary>
        private byte[] ConfirmTag(byte Mode)
        {
            ConfirmLen = 10;
            if (Mode == 4)
            {
                byte[] SI_ConfirmTag ={ (byte)'U', 0xAA, 0x44, 0x00, 2, 0, 15, 190, 0x0B, 0xAA, (byte)'U' };
                return SI_ConfirmTag;
            }
            return null;
        }
        /// <summary>
        /// Same bytes as FindTag(0) with byte 7 left at 44, but ConfirmLen 1; RunReadTag reads the
        /// level from reply byte 14 through SwapRSSI.
        /// </summary>
        private byte[] RSSI_Status()
        {
            ConfirmLen = 1;
            byte[] AS3911_FindTag = { (byte)'U', 0xAA, (byte)'i', 0x00, 1, 0, 1, 44, 0xAA, (byte)'U' };
            return AS3911_FindTag;
        }
        /// <summary>
        /// Converts a reply's UID bytes to uppercase hex text in RFID_UID. Each mode sets the reply
        /// offset where the UID starts and ReceiveCountUID, two characters per byte; Mode 0 or
        /// above 6 returns without touching either. Bytes are read from
        /// Communication_RFID.inPortBuff while Datas is only used for the mode 1 type byte;
        /// TestOutData passes that same buffer.
        /// </summary>
        private void GetUID(byte Mode, byte[] Datas)
        {
            byte StartPoint = 14;
            if (Mode == 1)
            {
                // A type byte of 0x04 or 0x02 at index 13 gives 4 UID bytes (8 characters),
                // anything else 7 bytes (14 characters).
                if (Datas[13] == 0x04 || Datas[13] == 0x02) ReceiveCountUID = 8; else ReceiveCountUID = 14;//Ultralight/Ultralight C/MIFARE
                StartPoint = 20;
            }
            else if (Mode == 2)
            {
                ReceiveCountUID = 16;
                StartPoint = 17;
            }
            else if (Mode == 3)
            {
                ReceiveCountUID = 8;
                StartPoint = 15;
            }
            else if (Mode == 4)
            {
                ReceiveCountUID = 16;
                StartPoint = 14;
            }
            else if (Mode == 5)
            {
                ReceiveCountUID = 8;
                StartPoint = 18;
            }
            else if (Mode == 6)
            {
                ReceiveCountUID = 16;
                StartPoint = 18;
            }
            else return;
            // i counts characters and k reply bytes. Example: reply byte 0x0A becomes 0A, so
            // RFID_UID[i] is '0' and RFID_UID[i + 1] is 'A'.
            for (byte i = 0, k = 0; i < ReceiveCountUID; i += 2, k++)
            {
                string checkvalue = Convert.ToString(Communication_RFID.inPortBuff[StartPoint + k], 16).PadLeft(2, '0').ToUpper();
                char[] CharValueH = checkvalue.ToCharArray();
                RFID_UID[i] = (byte)CharValueH[0];
                RFID_UID[i + 1] = (byte)CharValueH[1];
            }
        }
        /// <summary>
        /// Sends one frame and returns true only if a reply arrives and IsRFID_Error accepts it.
        /// OutD must come from the builder just called, since that builder's ConfirmLen is what the
        /// reply is checked against. SaveID picks what to keep from a good reply: 1 the chip ID, 2
        /// the UID except in mode 4, 3 the UID in any mode, other values nothing.
        /// </summary>
        private Boolean TestOutData(byte[] OutD, byte SaveID)
        {
            // Five-byte MTXTS prefix followed by the frame; a good reply carries MTXTC at index 2.
            byte[] InData = new byte[OutD.Length + 5];
            InData[0] = (byte)'M';
            InData[1] = (byte)'T';
            InData[2] = (byte)'X';
            InData[3] = (byte)'T';
            InData[4] = (byte)'S';
            for (byte i = 0; i < OutD.Length; i++)
                InData[5 + i] = OutD[i];
            // Receive state is reset before sending; the new zeroed 512-byte buffer means offsets
            // read by IsRFID_Error and GetUID cannot hold bytes left from an earlier reply.
            Communication_RFID.IsLoadOrder = 3;
            Communication_RFID.CountsRead = 0;
            Communication_RFID.inPortBuff = new byte[512];
            Communication_RFID.SendData(InData);
            System.Threading.Thread.Sleep(50);
            if (Communication_RFID.IsRead(0))
            {
                // Extra wait and message pump before the reply is examined.
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();

                if (IsRFID_Error(Communication_RFID.inPortBuff, 11) == false)
                {
                    if (SaveID == 1)
                    {
                        // Keeps reply bytes 14 to 16; FindTag(4) uses index 0.
                        for (UInt16 i = 0; i < 3; i++)
                            SIRX_ChipID[i] = Communication_RFID.inPortBuff[14 + i];
                    }
                    else if (SaveID == 2 && sParameters[0] != 4 || SaveID == 3)
                    {
                        // && binds tighter than ||, so this runs for SaveID 3 in any mode or
                        // SaveID 2 outside mode 4; mode 4's UID therefore comes from the
                        // ConfirmTag reply.
                        GetUID(sParameters[0],Communication_RFID.inPortBuff);
                    }
                    return true;
                }
            }
            // Failure path, including a reply judged an error, waits a further 50 ms.
            System.Threading.Thread.Sleep(50);
            return false;
        }


        /// <summary>
        /// One round of the mode 0 register read: optional switch-off frame, search frame whose
        /// reply byte 13 is shown, then optional switch-on frame and a 300 ms pause. Returns true
        /// to stop when a power frame fails or MyFunction.RunTestInterrupted is set; a failed
        /// search only skips the output.
        /// </summary>
        private Boolean RunReadRegister()
        {
            if (sParameters[1] != 0)
            {
                byte[] InM = De_initialize(0);
                if (TestOutData(InM, 0) == false) return true;
            }
            Application.DoEvents();
            byte[] Datas = FindTag(0);
            if (TestOutData(Datas, 0))
            {
                // The frame array is reused as a two-byte output: the setting sent in byte 7 and
                // reply byte 13.
                Datas[0] = sParameters[2];
                Datas[1] = Communication_RFID.inPortBuff[13];
                Communication_RFID.ShowCommand(ObjRTB, Datas, 2, false, 2);
            }
            if (MyFunction.RunTestInterrupted) return true;

            if (sParameters[1] != 0)
            {
                byte[] InM = Initialize(0);
                if (TestOutData(InM, 0) == false) return true;
            }
            System.Threading.Thread.Sleep(300);
            return false;
        }
        /// <summary>
        /// Repeats RunReadRegister until it returns true; sParameters[3] of 0 means no round limit,
        /// otherwise at most that many rounds.
        /// </summary>
        private void rAS3911_Register()
        {
            if (sParameters[3] == 0)
            {
                while (!RunReadRegister()) Application.DoEvents();
            }
            else
            {
                for (Int16 i = 0; i < sParameters[3]; i++)
                {
                    if(RunReadRegister()) break;
                }
            }
        }
        /// <summary>
        /// Shows the Save_AM_RSSI value last set by SwapRSSI, as text placed before the GroupBox's
        /// Tag string and as the bar value.
        /// </summary>
        private void ShowRSSI_Value()
        {
            ObjGB.Text = Communication_RFID.Save_AM_RSSI.ToString() + (string)ObjGB.Tag;
            ObjVPB.Value = Communication_RFID.Save_AM_RSSI;
            ObjVPB.Show();
        }

        /// <summary>
        /// Maps the upper hex digit of the RSSI byte to a label and a number stored in
        /// Communication_RFID.Save_AM_RSSI; the lower digit is ignored. Example: 0x3C gives '3',
        /// the label &gt;37 Vrms and 37. E and F both reach the last branch, 999. Labels are nine
        /// bytes for digits 0 to 6 and ten above, and RunReadTag sizes its output from bb.Length.
        /// </summary>
        private byte[] SwapRSSI(byte bValue)
        {
            string checkvalue = Convert.ToString(bValue, 16).PadLeft(2, '0').ToUpper();
            if (checkvalue.Substring(0, 1) == "0")
            {
                byte[] bb ={ (byte)'<', (byte)'1', (byte)'9', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 10;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "1")
            {
                byte[] bb ={ (byte)'>', (byte)'2', (byte)'0', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 20;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "2")
            {
                byte[] bb ={ (byte)'>', (byte)'2', (byte)'7', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 27;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "3")
            {
                byte[] bb ={ (byte)'>', (byte)'3', (byte)'7', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 37;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "4")
            {
                byte[] bb ={ (byte)'>', (byte)'5', (byte)'2', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 52;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "5")
            {
                byte[] bb ={ (byte)'>', (byte)'7', (byte)'2', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 72;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "6")
            {
                byte[] bb ={ (byte)'>', (byte)'9', (byte)'9', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 99;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "7")
            {
                byte[] bb ={ (byte)'>', (byte)'1', (byte)'3', (byte)'6', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 136;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "8")
            {
                byte[] bb ={ (byte)'>', (byte)'1', (byte)'9', (byte)'0', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 190;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "9")
            {
                byte[] bb ={ (byte)'>', (byte)'2', (byte)'6', (byte)'2', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 262;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "A")
            {
                byte[] bb ={ (byte)'>', (byte)'3', (byte)'5', (byte)'7', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 357;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "B")
            {
                byte[] bb ={ (byte)'>', (byte)'5', (byte)'0', (byte)'0', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 500;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "C")
            {
                byte[] bb ={ (byte)'>', (byte)'6', (byte)'8', (byte)'6', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 686;
                return bb;
            }
            else if (checkvalue.Substring(0, 1) == "D")
            {
                byte[] bb ={ (byte)'>', (byte)'9', (byte)'5', (byte)'0', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 950;
                return bb;
            }
            else
            {
                byte[] bb ={ (byte)'>', (byte)'9', (byte)'5', (byte)'1', (byte)' ', (byte)'V', (byte)'r', (byte)'m', (byte)'s', (byte)' ' };
                Communication_RFID.Save_AM_RSSI = 999;
                return bb;
            }


        }
        /// <summary>
        /// One round of tag reading. With power frames enabled it first sends mode 0 a switch-off,
        /// mode 4 two initialise frames keeping the chip ID from the second, and other modes
        /// Initialize(mode); then it sends FindTag and, on success, formats a result line. Returns
        /// true only when MyFunction.RunTestInterrupted is set; a failed frame returns false, so
        /// RunTestOrder goes on to its next round.
        /// </summary>
        private Boolean RunReadTag()
        {
            byte[] Datas;
            byte ModeC = 0;
            if (sParameters[1] != 0)
            {
                // Mode 0 is switched off here and RunTestOrder switches it on after the round, the
                // reverse of the other modes.
                if (sParameters[0] == 0) Datas = De_initialize(sParameters[0]);
                else if (sParameters[0] == 4 ) //for Si522
                {
                    Datas = Initialize(3);
                    if (TestOutData(Datas, 0) == false) return false;
                    Datas = Initialize(4);
                    ModeC = 1;
                }
                else
                {
                    Datas = Initialize(sParameters[0]);
                    ModeC = 0;
                }
                if (TestOutData(Datas, ModeC) == false) return false;
            }
            Application.DoEvents();
            Datas = FindTag(sParameters[0]);
            // SaveID 2 parses the UID from this reply, except in mode 4.
            if (TestOutData(Datas, 2))
            {
                if (sParameters[0] == 0) //for AS3911
                {
                    // The running count goes from 1 to 255 and then wraps to 1. It is displayed as
                    // a single byte and is also the counter RunTestOrder compares with
                    // sParameters[3]. Only successful searches advance it.
                    RunFrequency = (Int16)(RunFrequency + 1);
                    if (RunFrequency > 255) RunFrequency = 1;
                    // Output reuses the frame array: raw round byte, the sParameters[2] setting
                    // and reply byte 14, three bytes in all.
                    Datas[0] =(byte)RunFrequency;
                    Datas[1] = sParameters[2];
                    Datas[2] = Communication_RFID.inPortBuff[14];
                    Communication_RFID.ShowCommand(ObjRTB, Datas, 3, false, 2);
                }
                else if (sParameters[0] == 4)
                {
                    if (sParameters[2] == 1)//for Si522
                    {
                        // With sParameters[2] set to 1, mode 4 gets its UID from the confirm
                        // frame; a failure there ends the round without output.
                        Datas = ConfirmTag(4);
                        if (TestOutData(Datas, 3) == false) return false;
                    }
                }
                if (sParameters[0] != 0)
                {
                    UInt16 Counts = 0;
                    byte[] bb;
                    UInt16 j;
                    RunFrequency = (Int16)(RunFrequency + 1);
                    if (RunFrequency > 255) RunFrequency = 1;
                    if (sParameters[2] == 0)
                    {
                        // Layout is (, raw round byte, )UID: and the UID text, eight fixed bytes.
                        // Example: a 4-byte UID gives ReceiveCountUID 8 and Counts 16.
                        Counts = (UInt16)(ReceiveCountUID + 8);
                        Datas = new byte[Counts];
                        Datas[0] = (byte)'(';
                        Datas[1] = (byte)RunFrequency;
                        Datas[2] = (byte)')';
                        Datas[3] = (byte)'U';
                        Datas[4] = (byte)'I';
                        Datas[5] = (byte)'D';
                        Datas[6] = (byte)':';
                        Datas[7] = (byte)' ';
                        for (j = 0; j < ReceiveCountUID; j++)
                            Datas[8 + j] = RFID_UID[j];
                    }
                    else
                    {
                        // Other sParameters[2] values take an RSSI reading with a separate frame.
                        Datas = RSSI_Status();
                        if (TestOutData(Datas, 0))
                        {
                            bb = SwapRSSI(Communication_RFID.inPortBuff[14]);
                            // sParameters[2] is nonzero here, so the size is 9 header bytes, the
                            // label, 7 bytes for the UID prefix and the UID text. Example: a
                            // 9-byte label and 8 UID characters give 8 + 16 + 9 = 33.
                            if (sParameters[2] == 0) Counts = (UInt16)(9 + bb.Length); else Counts = (UInt16)(ReceiveCountUID + 16+bb.Length);
                            UInt16 BeginPoint = 9;
                            Datas = new byte[Counts];
                            Datas[0] = (byte)'(';
                            Datas[1] = (byte)RunFrequency;
                            Datas[2] = (byte)')';
                            Datas[3] = (byte)'R';
                            Datas[4] = (byte)'S';
                            Datas[5] = (byte)'S';
                            Datas[6] = (byte)'I';
                            Datas[7] = (byte)':';
                            Datas[8] = (byte)' ';
                            
                            for (j = 0; j < bb.Length; j++)  Datas[BeginPoint++] = bb[j];
                            if (sParameters[2] == 1)
                            {
                                Datas[BeginPoint++] = (byte)',';
                                Datas[BeginPoint++] = (byte)' ';
                                Datas[BeginPoint++] = (byte)'U';
                                Datas[BeginPoint++] = (byte)'I';
                                Datas[BeginPoint++] = (byte)'D';
                                Datas[BeginPoint++] = (byte)':';
                                Datas[BeginPoint++] = (byte)' ';
                                for (j = 0; j < ReceiveCountUID; j++) Datas[BeginPoint++] = RFID_UID[j];
                            }
                        }
                        // Runs even if the RSSI frame failed; then the gauge keeps the previous
                        // Save_AM_RSSI and Counts stays 0.
                        ShowRSSI_Value();
                    }
                    // Third argument is the byte count built above.
                    Communication_RFID.ShowCommand(ObjRTB, Datas, Counts, false, 3);
                }
            }
            // Checked once per round after all frames, so an interruption lets the current round
            // finish first.
            if (MyFunction.RunTestInterrupted) return true;
            return false;
        }
        /// <summary>
        /// Switches everything off: a power-off frame and 100 ms pause, then Initialize(0) and, if
        /// that reply is good, De_initialize for units 1 to 7 with 50 ms between them and finally
        /// De_initialize(0). Only the Initialize(0) result is checked, and an interruption returns
        /// before the final frame.
        /// </summary>
        private void AllClose()
        {

            byte[] Datas = De_initialize(9);
            TestOutData(Datas, 0);
            System.Threading.Thread.Sleep(100);
            Datas = Initialize(0);
            if (TestOutData(Datas, 0))
            {
                for (byte i = 1; i < 8; i++)
                {
                    Application.DoEvents();
                    Datas = De_initialize(i);
                    TestOutData(Datas, 0);
                    if (MyFunction.RunTestInterrupted) return;
                    System.Threading.Thread.Sleep(50);
                }
                Datas = De_initialize(0);
                TestOutData(Datas, 0);

            }
            Application.DoEvents();
        }
        /// <summary>
        /// Entry point for a test run. Decodes the settings, resets the round counter, switches
        /// unit 0 on, sets up a chip that stays on when power frames are off, then loops RunReadTag
        /// with 300 ms gaps until the round limit or an interruption. The selected unit and unit 0
        /// are switched off afterwards, also after an interruption.
        /// </summary>
        public void RunTestOrder()
        {
            Int16 i, j;
            byte[] Datas;

            // Example: Test_ShowOrder 0401000A gives sParameters[0] 4, [1] 1, [2] 0 and [3] 10.
            for (i = 0, j = 0; i < MyFunction.Test_ShowOrder.Length; i += 2, j++)
                sParameters[j] = Convert.ToByte(MyFunction.Test_ShowOrder.Substring(i, 2), 16);
            // Starts at 0 rather than the field's 1, so a limit N in sParameters[3] allows N
            // successful rounds.
            RunFrequency = 0;
            Datas = Initialize(0);
            // Unit 0 is switched on first in every mode; if that fails the run ends with nothing
            // else sent.
            if (TestOutData(Datas, 0) == false) return;
            // Without per-round power cycling, the chip is initialised once here and stays on for
            // the whole loop. Mode 4 sends its two frames as RunReadTag does, the second with
            // SaveID 1 so the chip ID is saved for FindTag(4).
            if (sParameters[1] == 0 && sParameters[0] != 0)
            {
                if (sParameters[0] == 4)
                {
                    Datas = Initialize(3);
                    if (TestOutData(Datas, 0) == false) return;
                }
                Datas = Initialize(sParameters[0]);
                if (TestOutData(Datas, (byte)(sParameters[0] == 4 ? 1 : 0)) == false) return;
            }
            // Example: sParameters[3] of 5 ends the loop once RunFrequency reaches 5; 0 runs until
            // interrupted.
            while (sParameters[3] == 0 || RunFrequency < sParameters[3])
            {
                if (RunReadTag())
                {
                    break;
                }
                Application.DoEvents();
                if (sParameters[1] != 0)
                {
                    // Closes the round opposite to RunReadTag's opening frame: mode 0 is switched
                    // on, other modes switched off; the reply is not checked.
                    if (sParameters[0] == 0) Datas = Initialize(sParameters[0]); else Datas = De_initialize(sParameters[0]);
                    TestOutData(Datas, 0);
                }
                if (MyFunction.RunTestInterrupted)
                {
                    break;
                }
                System.Threading.Thread.Sleep(300);
            }
            if (sParameters[0] != 0)
            {
                Datas = De_initialize(sParameters[0]);
                // The mode value also serves as SaveID, so for modes 1 to 3 a good reply here is
                // stored as for SaveID 1 to 3.
                TestOutData(Datas, sParameters[0]);
            }
            // Unit 0 goes off last, matching the Initialize(0) at the start.
            Datas = De_initialize(0);
            TestOutData(Datas, 0);
        }
    }
}
