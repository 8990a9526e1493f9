/*
 * Uploads a byte array to a device over the serial port held by Communication_RFID, using a
 * YMODEM-style exchange. Ymodem_UpdateBin drives the whole sequence: single command bytes and the
 * ReadBegin handshake, a header block from UpdateStart, then 1024-byte data blocks each closed by
 * OutCRC16 and confirmed through CheckReply, then EOT, an all-zero closing block and a final
 * command byte. All reply detection goes through shared Communication_RFID state (inPortBuff,
 * CountsRead, WaitRun, RS232Error) and MyFunction.RunTestInterrupted. CountsRead is reset before
 * each reply is awaited so the buffer holds only that reply. Every wait blocks the calling UI
 * thread and keeps the UI alive with Application.DoEvents.
 */
using System.Windows.Forms;
using System.IO.Ports;                       // RS232 Port
using System.Threading;
using System.Text;                           // Encoding
using System.Resources;                      // ResourceManager
using System.Diagnostics;                    // Excute Program and Excutable Files


namespace RFID_Utility
{
    /// <summary>
    /// Apart from the two CRC tables the class holds no state of its own, so port, progress and
    /// abort state are shared with every other user of Communication_RFID and MyFunction.
    /// </summary>
    public class UART_YmodemFlash
    {
        //--------------------------CRC16
        private byte[] CRC16Data_Hi = { 0, 16, 32, 48, 64, 80, 96, 112, 129, 145, 161, 177, 193, 209, 225, 241, 18, 2, 50, 34, 82, 66, 114, 98, 147, 131, 179, 163, 211, 195, 243, 227, 36, 52, 4, 20, 100, 116, 68, 84, 165, 181, 133, 149, 229, 245, 197, 213, 54, 38, 22, 6, 118, 102, 86, 70, 183, 167, 151, 135, 247, 231, 215, 199, 72, 88, 104, 120, 8, 24, 40, 56, 201, 217, 233, 249, 137, 153, 169, 185, 90, 74, 122, 106, 26, 10, 58, 42, 219, 203, 251, 235, 155, 139, 187, 171, 108, 124, 76, 92, 44, 60, 12, 28, 237, 253, 205, 221, 173, 189, 141, 157, 126, 110, 94, 78, 62, 46, 30, 14, 255, 239, 223, 207, 191, 175, 159, 143, 145, 129, 177, 161, 209, 193, 241, 225, 16, 0, 48, 32, 80, 64, 112, 96, 131, 147, 163, 179, 195, 211, 227, 243, 2, 18, 34, 50, 66, 82, 98, 114, 181, 165, 149, 133, 245, 229, 213, 197, 52, 36, 20, 4, 116, 100, 84, 68, 167, 183, 135, 151, 231, 247, 199, 215, 38, 54, 6, 22, 102, 118, 70, 86, 217, 201, 249, 233, 153, 137, 185, 169, 88, 72, 120, 104, 24, 8, 56, 40, 203, 219, 235, 251, 139, 155, 171, 187, 74, 90, 106, 122, 10, 26, 42, 58, 253, 237, 221, 205, 189, 173, 157, 141, 124, 108, 92, 76, 60, 44, 28, 12, 239, 255, 207, 223, 175, 191, 143, 159, 110, 126, 78, 94, 46, 62, 14, 30 };
        private byte[] CRC16Data_Lo = { 0, 33, 66, 99, 132, 165, 198, 231, 8, 41, 74, 107, 140, 173, 206, 239, 49, 16, 115, 82, 181, 148, 247, 214, 57, 24, 123, 90, 189, 156, 255, 222, 98, 67, 32, 1, 230, 199, 164, 133, 106, 75, 40, 9, 238, 207, 172, 141, 83, 114, 17, 48, 215, 246, 149, 180, 91, 122, 25, 56, 223, 254, 157, 188, 196, 229, 134, 167, 64, 97, 2, 35, 204, 237, 142, 175, 72, 105, 10, 43, 245, 212, 183, 150, 113, 80, 51, 18, 253, 220, 191, 158, 121, 88, 59, 26, 166, 135, 228, 197, 34, 3, 96, 65, 174, 143, 236, 205, 42, 11, 104, 73, 151, 182, 213, 244, 19, 50, 81, 112, 159, 190, 221, 252, 27, 58, 89, 120, 136, 169, 202, 235, 12, 45, 78, 111, 128, 161, 194, 227, 4, 37, 70, 103, 185, 152, 251, 218, 61, 28, 127, 94, 177, 144, 243, 210, 53, 20, 119, 86, 234, 203, 168, 137, 110, 79, 44, 13, 226, 195, 160, 129, 102, 71, 36, 5, 219, 250, 153, 184, 95, 126, 29, 60, 211, 242, 145, 176, 87, 118, 21, 52, 76, 109, 14, 47, 200, 233, 138, 171, 68, 101, 6, 39, 192, 225, 130, 163, 125, 92, 63, 30, 249, 216, 187, 154, 117, 84, 55, 22, 241, 208, 179, 146, 46, 15, 108, 77, 170, 139, 232, 201, 38, 7, 100, 69, 162, 131, 224, 193, 31, 62, 93, 124, 155, 186, 217, 248, 23, 54, 85, 116, 147, 178, 209, 240 };

        //--------------------------OutCRC16
        private void OutCRC16(byte[] cData, int sLen)
        {
            // Computes a table-driven 16-bit CRC over the first sLen bytes, starting from zero,
            // and writes it straight to the port instead of returning it. sLen must not exceed
            // cData.Length. With all-zero data both registers stay 0, because each table's first
            // entry is 0.
            byte[] crc16Out =new byte[1];
            int CRC16Lo = 0;
            int CRC16Hi = 0;
            int CRCFull = 0;
            for (int i = 0; i < sLen; i++)
            {
                // The index is the current low register XOR'd with the incoming byte. The old high
                // register shifts down into the low register before the new high value is taken
                // from the second table.
                CRCFull = CRC16Lo ^ cData[i];
                CRC16Lo = CRC16Hi ^ CRC16Data_Hi[CRCFull];
                CRC16Hi = CRC16Data_Lo[CRCFull];
            }
            // The low register goes out first, then the high register, as two separate one-byte
            // writes.
            crc16Out[0] = (byte)(CRC16Lo);
            Communication_RFID.objRS232.Write(crc16Out, 0, 1);
            crc16Out[0] = (byte)(CRC16Hi);
            Communication_RFID.objRS232.Write(crc16Out, 0, 1);
        }

        //--------------------------ReadBegin
        private bool ReadBegin(int Wait)
        {
            // Waits up to Wait progress steps for any first byte from the device and returns true
            // once one arrives. It returns false on a port error, on user interruption, or if
            // nothing arrives.
            bool RST = false;
            bool showMsg = true;
            int MaxRun = Wait;

            Communication_RFID.PB_Initialization(MaxRun, MyFunction.LanguageCollectStr[323]);
            Communication_RFID.WaitRun = 0;
            while (Communication_RFID.WaitRun < MaxRun)
            {
                Communication_RFID.ShowProgress(Communication_RFID.WaitRun);
                Application.DoEvents();          // 讓UI處理其他事件

                if (Communication_RFID.RS232Error)
                {
                    // Stale input is dropped on a port error, so later reads do not see leftover
                    // bytes.
                    if (Communication_RFID.objRS232.BytesToRead > 0) Communication_RFID.objRS232.DiscardInBuffer();
                    break;
                }

                if (Communication_RFID.IsRead(1))
                {
                    // Instead of breaking, WaitRun is set just below the bound so the loop runs
                    // out, while RST stays true and CountsRead is cleared for the next reply.
                    Communication_RFID.WaitRun = MaxRun - 1;
                    Communication_RFID.CountsRead = 0;
                    RST = true; showMsg = false;
                }
                else if (showMsg)
                {
                    // On the first poll that finds no data, a single space byte is sent once as a
                    // nudge. showMsg stops it from repeating, and it is never sent if a byte had
                    // already arrived.
                    byte[] buffer = new byte[1];
                    buffer[0] = 32;
                    Communication_RFID.objRS232.Write(buffer, 0, 1);
                    MyFunction.LineMessage.Text = "準備更新";
                    showMsg = false;
                }

                if (MyFunction.RunTestInterrupted)
                {
                    break;
                }
            }
            return RST;
        }

        //Mode 1：等待0X06
        //Mode 2：等待0X43
        //Mode 3：等待0X06 或 0X06 0X43
        //Mode 4：等待0X06
        //Show： 0:不顯示 / 1:顯示
        private bool CheckReply(int Wait, byte Mode, byte Show)
        {
            // The timeout is ten progress steps per unit of Wait. For example, callers passing
            // Sys_rDelay*100 with Sys_rDelay 3 get 3000 steps.
            int iReadWait = Wait * 10;
            Communication_RFID.WaitRun = 0;
            // Only modes 2 to 4 with Show 1 reset the progress bar. Mode 1 and Show 0 leave the
            // current bar, such as the block-transfer progress, in place.
            if (Show == 1 && Mode == 2) Communication_RFID.PB_Initialization(iReadWait, MyFunction.LanguageCollectStr[345]+ MyFunction.LanguageCollectStr[325]);
            else if (Show == 1 && Mode == 3) Communication_RFID.PB_Initialization(iReadWait, MyFunction.LanguageCollectStr[344] + MyFunction.LanguageCollectStr[325]);
            else if (Show == 1 && Mode == 4) Communication_RFID.PB_Initialization(iReadWait, "End " + MyFunction.LanguageCollectStr[324] + MyFunction.LanguageCollectStr[325]);
            // The loop itself never changes WaitRun. It ends when WaitRun reaches the bound, when
            // the port is in error, when the user interrupts, or when a matching reply is seen.
            while (Communication_RFID.WaitRun < iReadWait)
            {
                Application.DoEvents();            // 讓UI處理其他事件

                if (Communication_RFID.RS232Error)
                {
                    break;
                }
                if (Communication_RFID.IsRead(Show))
                {
                    // A NAK (0x15) as the first received byte fails the wait immediately in every
                    // mode.
                    if (Communication_RFID.inPortBuff[0] == 0X15) return false;
                    if (Mode == 2 && Communication_RFID.inPortBuff[0] == 0X43) //Wait C
                    {
                        return true;
                    }
                    // Modes 1 and 3 accept exactly one byte that is an ACK. Mode 3 also accepts
                    // exactly ACK then 'C', which is the two-byte case checked next.
                    if ((Mode == 3 || Mode == 1) && Communication_RFID.CountsRead == 1 && Communication_RFID.inPortBuff[0] == 0X06) return true;
                    if (Mode == 3 && Communication_RFID.CountsRead == 2 && Communication_RFID.inPortBuff[0] == 0X06 && Communication_RFID.inPortBuff[1] == 0X43) return true;
                    // Mode 4 needs more than one byte with ACK first; a lone ACK keeps it waiting.
                    if (Mode == 4 && Communication_RFID.CountsRead > 1 && Communication_RFID.inPortBuff[0] == 0X06) return true;
                }
                if (MyFunction.RunTestInterrupted)
                {
                    break;
                }
            }
            return false;
        }

        private bool UpdateStart(string oFileName, string MaxSize)
        {
            byte[] buffer = new byte[128];
            // Builds the header text as "name size". For example, "a.bin" with size "2048" gives
            // "a.bin 2048".
            byte[] oFile = System.Text.Encoding.ASCII.GetBytes(oFileName + " "+ MaxSize);
            // The space at index oFileName.Length is replaced by 0, giving "a.bin\02048": a NUL
            // between the name and the decimal size.
            oFile[oFileName.Length] = 0;

          
            // Sys_rDelay*10 in mode 2 means Sys_rDelay*100 steps waiting for 'C' before the header
            // block is sent.
            if (!CheckReply(Properties.Settings.Default.Sys_rDelay * 10, 2, 1)) return false; //等待開始 0x43
            else
            {
                Communication_RFID.CountsRead = 0;
                // The header block is sent up to three times. Each try is 0x01, 0x00, 0xFF, then
                // 128 bytes, then the CRC.
                for (int TryCount = 0; TryCount < 3; TryCount++)
                {
                    buffer[0] = 0X01;
                    Communication_RFID.objRS232.Write(buffer, 0, 1);
                    buffer[0] = 0X00;
                    Communication_RFID.objRS232.Write(buffer, 0, 1);
                    buffer[0] = 0XFF;
                    Communication_RFID.objRS232.Write(buffer, 0, 1);

                    // Header bytes past the text are padded with zeros. Text longer than 128 bytes
                    // is cut off at 128.
                    for (int i = 0; i < 128; i++)
                    {
                        if(i < oFile.Length)
                            buffer[i]= oFile[i];
                        else
                            buffer[i]=0;
                    }
                    Communication_RFID.objRS232.Write(buffer, 0, 128);
                    // CountsRead is cleared before the CRC bytes go out, so the reply to this
                    // attempt starts at inPortBuff[0].
                    Communication_RFID.CountsRead = 0;
                    OutCRC16(buffer, 128);

                    // Success needs an ACK, optionally followed by 'C' (mode 3). Any other reply
                    // or a timeout leads to another try unless the port failed or the user
                    // stopped.
                    if (CheckReply(Properties.Settings.Default.Sys_rDelay * 100, 3, 1)) return true;// 0x06+0x43

                    if (Communication_RFID.RS232Error)
                    {
                        break;
                    }
                    if (MyFunction.RunTestInterrupted)
                    {
                        break;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true after the closing command is sent. It returns false on any open, handshake,
        /// header, block or EOT failure, after showing a message box in most of those cases.
        /// </summary>
        public bool Ymodem_UpdateBin(string oFileName, byte[] DataS)
        {
            byte[] buffer = new byte[1];
            byte ErrorTry = 1;
            if (!Communication_RFID.Open()) return false;

            //重送Begin
            buffer[0] = 0X20;                                 //Begin upload file 		 
            Communication_RFID.CountsRead = 0;
            Communication_RFID.objRS232.Write(buffer, 0, 1);
            if (MyFunction.blWin_DebugShow) MyFunction.Obj_ShowDebugWin.ShowStr(buffer, 1, true);
            // The pause gives the device time to answer the begin byte before ReadBegin starts
            // polling.
            Thread.Sleep(300);

            if (!ReadBegin(Properties.Settings.Default.Sys_rDelay * 500))
            {
                MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[23] + " Begin: " + MyFunction.LanguageCollectStr[329]/*未收到Drq_001(0x01)*/;
                MessageBox.Show( MyFunction.LanguageCollectStr[329],MyFunction.LanguageCollectStr[23],MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // ASCII '1' is sent as a single byte; the port error flag is checked after a short
            // pause.
            buffer[0] = 0X31;                                 //Start upload file
            Communication_RFID.CountsRead = 0;
            Communication_RFID.objRS232.Write(buffer, 0, 1);
            if (MyFunction.blWin_DebugShow) MyFunction.Obj_ShowDebugWin.ShowStr(buffer, 1, true);
            Thread.Sleep(100);
            if (Communication_RFID.RS232Error)
            {
                MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[23] + " 更新: " + MyFunction.LanguageCollectStr[335]; ;//與主機連線逾時
                MessageBox.Show(MyFunction.LanguageCollectStr[335], MyFunction.LanguageCollectStr[23], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (!CheckReply(Properties.Settings.Default.Sys_rDelay * 100, 2, 1)) //等待開始 0x43
            {
                MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[23] + " 傳送: " + MyFunction.LanguageCollectStr[335]; ;//與主機連線逾時
                MessageBox.Show(MyFunction.LanguageCollectStr[335], MyFunction.LanguageCollectStr[23], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // UpdateStart waits for another 'C' before it sends the header block, so the device
            // must answer 'C' twice in a row.
            if (!UpdateStart(oFileName, DataS.Length.ToString()))
            {
                MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[23] + " 開始: " + MyFunction.LanguageCollectStr[335]; /*傳送檔案開始指令失敗*/
                MessageBox.Show(MyFunction.LanguageCollectStr[335], MyFunction.LanguageCollectStr[23], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            int MaxByteCount = DataS.Length;
            int ByteCount = 0;
            // The progress bar now counts payload bytes, from 0 up to DataS.Length.
            Communication_RFID.PB_Initialization(MaxByteCount, MyFunction.LanguageCollectStr[324] + MyFunction.LanguageCollectStr[325]);
            byte Sequence = 1;
            byte[] Data = new byte[1024];

            // Each pass sends one 1024-byte block. For example, 2500 bytes take three blocks, the
            // last holding 452 data bytes and 572 zero bytes of padding.
            while (ByteCount < MaxByteCount)
            {
                if (MyFunction.RunTestInterrupted)  return false;

                int BlockStart = ByteCount;
                buffer[0] = 0X02;
                Communication_RFID.objRS232.Write(buffer, 0, 1);
                buffer[0] = Sequence;
                Communication_RFID.objRS232.Write(buffer, 0, 1);
                // The sequence complement is 0xFF minus the sequence. For example, sequence 1
                // sends 0xFE.
                buffer[0] = (byte)(0XFF - Sequence);
                Communication_RFID.objRS232.Write(buffer, 0, 1);

				// 檔案資料
                for (int iBuff = 0; iBuff < 1024; iBuff++)
                {
                    Communication_RFID.ShowProgress(ByteCount);

                    // Once the payload is used up, the rest of the block is zero-filled. Data
                    // still holds the full block for the CRC that follows.
                    if (ByteCount >= MaxByteCount) Data[iBuff] = 0;
                    else Data[iBuff] = DataS[ByteCount++];

                    buffer[0] = Data[iBuff];
                    Communication_RFID.objRS232.Write(buffer, 0, 1);
                }
                // CountsRead is cleared before the CRC is written, so a quick ACK is counted as
                // the first byte.
                Communication_RFID.CountsRead = 0;
                OutCRC16(Data, 1024);

                Application.DoEvents(); // 讓UI處理其他事件
                if (MyFunction.blWin_DebugShow) MyFunction.Obj_ShowDebugWin.ShowStr(ByteCount.ToString(), true);

                // Mode 1 with Show 0 accepts only a single ACK and keeps the payload progress bar
                // in place.
                if (!CheckReply(Properties.Settings.Default.Sys_rDelay * 100, 1, 0)) // 等待 0x06
                {
                    // A failed block is resent with the same sequence number by rewinding
                    // ByteCount to the block's start.
                    ByteCount = BlockStart;

                    // ErrorTry starts at 1, so the first run of failures stops on the fifth. After
                    // any ACK it is 0, so a later run stops on the sixth consecutive failure.
                    if (++ErrorTry > 5)
                    {
                        Communication_RFID.RS232Error = true;
                        MessageBox.Show(MyFunction.LineMessage.Text, "燒錄 Error"); // 回應Error
                    }
                }
                else
                {
                    // The sequence advances only after an ACK, and the byte increment wraps from
                    // 255 to 0.
                    if (++Sequence > 0XFF) Sequence = 0;
                    ErrorTry = 0;
                }

                // The port error flag, whether set by the retry limit above or by the port layer,
                // ends the upload with a timeout message.
                if (Communication_RFID.RS232Error)
                {
                    if (Communication_RFID.objRS232.BytesToRead > 0) Communication_RFID.objRS232.DiscardInBuffer();
                    MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[23] + " 回應: " + MyFunction.LanguageCollectStr[335];  //與主機連線逾時
                    MessageBox.Show(MyFunction.LanguageCollectStr[335], MyFunction.LanguageCollectStr[23], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // EOT
            do
            {
                // EOT (0x04) is resent until mode 3 sees an ACK or ACK plus 'C'. Each wait is
                // Sys_rDelay*500 steps.
                buffer[0] = 0X04;
                Communication_RFID.CountsRead = 0;
                Communication_RFID.objRS232.Write(buffer, 0, 1);

                if (MyFunction.blWin_DebugShow) MyFunction.Obj_ShowDebugWin.ShowStr(" 結束: " + buffer[0].ToString(), true);
                	
                if (Communication_RFID.RS232Error)
                {
                    if (Communication_RFID.objRS232.BytesToRead > 0) Communication_RFID.objRS232.DiscardInBuffer();
                    MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[23] + " 結束: " + MyFunction.LanguageCollectStr[336]; // 回應 End 連線逾時
                    MessageBox.Show(MyFunction.LanguageCollectStr[336], MyFunction.LanguageCollectStr[23], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (MyFunction.RunTestInterrupted)   return false;                
            } while (!CheckReply(Properties.Settings.Default.Sys_rDelay * 50, 3, 0));
			 
		    // The closing block has sequence 0 and an all-zero data field.
		    buffer[0] = 0X01;//0x01 (SOH) 128 Bytes Pocket(8bit)
            Communication_RFID.objRS232.Write(buffer, 0, 1);// [1] Start Pocket
            buffer[0] = 0X00;//0x00 sequence information Identify EOT, invalid sequence can be used to identity the End Of Transmission
            Communication_RFID.objRS232.Write(buffer, 0, 1);
            buffer[0] = 0XFF;//!!!Inverse of sequence byte!!!
            Communication_RFID.objRS232.Write(buffer, 0, 1);

            buffer[0] = 0X00;//0x00  Data field
            Communication_RFID.CountsRead = 0; 
            // The 130 zero bytes are 128 data bytes plus two CRC bytes. These equal what OutCRC16
            // would send for all-zero data, since the CRC of zeros stays 0.
            for (int i = 0; i < 130; i++) Communication_RFID.objRS232.Write(buffer, 0, 1);

            if (MyFunction.blWin_DebugShow) MyFunction.Obj_ShowDebugWin.ShowStr(" 等待完成 ", true);
            ErrorTry = 0;
            // The result of this final mode 4 wait is ignored, so the upload proceeds to the
            // closing command whether or not it is confirmed.
            CheckReply(Properties.Settings.Default.Sys_rDelay * 10, 4, 1);

			
            Thread.Sleep(100);
            // ASCII '2' is sent last, and the method reports success without waiting for any reply
            // to it.
            buffer[0] = 0x32;//傳送2重開機台
            Communication_RFID.objRS232.Write(buffer, 0, 1);
            if (MyFunction.blWin_DebugShow) MyFunction.Obj_ShowDebugWin.ShowStr(" 傳送2重開機台 ", true);

            return true;
        }
    }
}
