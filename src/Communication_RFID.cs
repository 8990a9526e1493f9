/*
 * Drives a reader over a serial port with a framed protocol. SendData wraps each command as STX
 * (0x02), total length, the command bytes, an XOR check byte and ETX (0x03), then writes it.
 * Replies are collected by a 200 ms Windows Forms timer that Open starts and Close stops; each
 * tick reads the waiting bytes and, depending on IsLoadOrder, parses frames, appends a raw memory
 * dump, or copies the raw chunk. The tick sets shared static fields (Chk_Command, CountsRead,
 * inPortBuff), and SendData and IsRead poll those fields in loops that pump the message queue so
 * the tick can run. CheckLink uses IsLoadOrder 1 to confirm the link by asking for the firmware
 * version.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
 
namespace RFID_Utility
{
    public static class Communication_RFID
    {
        /// <summary>
        /// Only opened when Sys_rInterface is 0; with interface 1 every method here skips port
        /// work.
        /// </summary>
        public static SerialPort objRS232 = new SerialPort();       // 電腦通訊端
        /// <summary>
        /// Set from the SerialPort worker thread whenever bytes are waiting, and cleared by Open.
        /// </summary>
        public static bool r232Received = false;                    // 電腦操作端-讀取 
        public static bool RS232Error = false;                      // RS232錯誤旗標
        public static short Save_AM_RSSI = 0;
        public static byte AutoRunType = 0;
        public static short RunCommandTotal;

        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and only while the message
        /// queue is pumped; SendData and IsRead call DoEvents in their wait loops for that reason.
        /// </summary>
        private static Timer ObjUART_rThread = new Timer();         // TIMER Thread :關係到傳輸控制
        /// <summary>
        /// Payload bytes of the frame being parsed in link-check mode (IsLoadOrder 1), stored from
        /// index 0 (frame byte 2 onward) with a 0 after the last one.
        /// </summary>
        private static byte[] bReadPortBuf = new byte[1024];        // 讀取
        /// <summary>
        /// Index within the current frame of the next received byte. It is 0 while waiting for STX,
        /// and it is set to -1 at a frame's end so the increment after each byte brings it back to
        /// 0.
        /// </summary>
        private static int ReadCount = 0;                           // 識別
        
        public static byte IsLoadOrder = 0;                         // 指令狀態:0.正常作業,1.確認連線指令中,2.實際指令執行中,3.Reset指令中, 4.計時中,5.下2403 Memory
        /// <summary>
        /// Total frame length taken from byte 1 of a received frame; 0 while no frame has started.
        /// </summary>
        public static short CMD_Len = 0;                            // 需讀入命令字串長度
        /// <summary>
        /// Running XOR of the length byte and every payload byte, compared with the frame's check
        /// byte.
        /// </summary>
        private static byte CheckSumB = 0;                          // Check code (No=0)
        private static bool CheckSumIsOK = false;                   // check check沒有錯誤
        /// <summary>
        /// Values seen here: 5 while SendData waits for a reply, 1 for a good frame outside link
        /// check, the CheckOrder result in link check, -1 timeout, -3 port error, -4 bad check
        /// byte, -8 user interrupt; ShowErrorMsg turns negatives into messages.
        /// </summary>
        public static short Chk_Command = 0;                        // 等待命令是否出現及確認是否有正確回覆;0:未回覆或未正確,>0:OK not used, -1:OK NG , 1:NG OK 
        /// <summary>
        /// Holds the last reply: the whole frame plus a trailing 0 in parse mode, or the raw chunk
        /// in modes 4, 5 and above 6, where it is replaced by an array of exactly the chunk's size.
        /// </summary>
        public static byte[] inPortBuff = new byte[1024];
        /// <summary>
        /// Length of the last complete reply in inPortBuff; IsRead treats any nonzero value as a
        /// reply and never clears it itself.
        /// </summary>
        public static int CountsRead = 0;
        public static bool RunTestThread = false;                   // 開啟測試執行緒,提醒其他諸如,取得版本,取得FW版本等 GUI介面中,中斷使用

        /// <summary>
        /// Last frame built by SendData, kept after sending.
        /// </summary>
        public static byte[] SendBufO;          // 傳送端封包
        /// <summary>
        /// Re-entry guard for the timer tick, so nested ticks during a pumped wait do nothing.
        /// </summary>
        private static bool RunTick = false;                        // 確認指令溝通是否正確///

        /// <summary>
        /// Step counter that IsRead advances in mode 4 and passes to ShowProgress; IsRead never
        /// resets it.
        /// </summary>
        public static int WaitRun = 0;                              // 等待時間
        public static ToolStripStatusLabel TSSL_InterfaceMsg;
        public static ProgressBar ObjProgressBar;

        // Show RFID RS232 connection information.
        public static void Obj_ShowInterface()
        {            
            // The picture files are loaded from a Picture folder under the program path, with the
            // connected or disconnected icon chosen by LinkMachine.
            string path = MyFunction.ProgramPlace;
            System.Drawing.Image OldImage = TSSL_InterfaceMsg.Image;
            if (Properties.Settings.Default.Sys_rInterface == 1)
            {
                if (MyFunction.LinkMachine) path += "/Picture/USB.png"; else path += "/Picture/disUSB.png";
                TSSL_InterfaceMsg.Image = new System.Drawing.Bitmap(path, true);
                TSSL_InterfaceMsg.Text = MyFunction.LanguageCollectStr[310];                
            }
            else
            {
                if (MyFunction.LinkMachine) path += "/Picture/RS232.Bmp"; else
                {
                    path += "/Picture/disRS232.Bmp";
                    // On RS232, a lost link with the port still open closes it, sending the stop
                    // command first.
                    if (objRS232.IsOpen) Close(true);
                }
                TSSL_InterfaceMsg.Image = new System.Drawing.Bitmap(path, true);
                TSSL_InterfaceMsg.Text = MyFunction.LanguageCollectStr[311];
                TSSL_InterfaceMsg.Text += Properties.Settings.Default.Sys_rCommPort + ",";
                TSSL_InterfaceMsg.Text += Properties.Settings.Default.Sys_rBaudrate + ",";
                TSSL_InterfaceMsg.Text += Properties.Settings.Default.Sys_rParity + ",";
                TSSL_InterfaceMsg.Text += Properties.Settings.Default.Sys_rDataBit + ",";
                TSSL_InterfaceMsg.Text += Properties.Settings.Default.Sys_rStopBit;                
            }
            // The image shown before is released, so its file is not held open.
            if (OldImage != null) OldImage.Dispose();
        }

        // Check RFID Port status.
        private static bool Exists(string rPort)
        {
            string sPort;
            // Compares exact names from the system list, so the match is case-sensitive.
            string[] portNames = SerialPort.GetPortNames();

            for (int i = 0; i < portNames.Length; i++)
            {
                sPort = portNames[i];
                if (sPort == rPort) return true;
            }
            return false;
        }

        // Static function(Parity state) 
        private static Parity F_ParityState(string Mode)
        {
            // Any text other than the four names, including null, gives no parity.
            if (Mode=="Even") return Parity.Even;
            else if (Mode == "Odd") return Parity.Odd;
            else if (Mode == "Space") return Parity.Space;
            else if (Mode == "Mark") return Parity.Mark;
            else return Parity.None;                        
        }

        // Static function(Stop bit number)
        private static StopBits F_StopBits(string Mode)
        {
            // Only the exact text "2 stop bits" selects two; everything else gives one stop bit.
            if (Mode=="2 stop bits") return StopBits.Two;
            else return StopBits.One;
        }

        // Static function(Data bit number)
        private static int F_DataBits(string Mode)
        {
            // Only "7 Bits" selects seven data bits; any other value gives eight.
            if (Mode=="7 Bits") return 7;
            else return 8;
        }

        // This function is check data received state.
        private static void objRS232_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Raised on a SerialPort worker thread, so it only sets a flag; the timer tick does
            // the actual reading.
            if (objRS232.BytesToRead > 0) r232Received = true;
        }

        // This function is check error state.
        private static void objRS232_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Shows the serial error type name on the status message line.
            SerialError type = e.EventType;
            MyFunction.LineMessage.Text = type.ToString();            
        }

        // Open Port.
        public static bool Open()
        {
            try
            {
                if (Properties.Settings.Default.Sys_rInterface == 0)
                {
                    // Returns false, not true, when the configured port is already open, so
                    // callers cannot tell this case from a failure.
                    if (objRS232.PortName == Properties.Settings.Default.Sys_rCommPort && objRS232.IsOpen) return false;
                    objRS232.PortName = Properties.Settings.Default.Sys_rCommPort;
                    objRS232.BaudRate = int.Parse(Properties.Settings.Default.Sys_rBaudrate);
                    objRS232.Parity = F_ParityState(Properties.Settings.Default.Sys_rParity);
                    objRS232.DataBits = F_DataBits(Properties.Settings.Default.Sys_rDataBit);
                    objRS232.StopBits = F_StopBits(Properties.Settings.Default.Sys_rStopBit);
                    // Sys_rDelay is in seconds; e.g. 3 gives a 3000 ms write timeout.
                    objRS232.WriteTimeout = Properties.Settings.Default.Sys_rDelay * 1000;
                    objRS232.Open();
                    // DTR and RTS are raised after Open, once the port exists.
                    objRS232.DtrEnable = true;
                    objRS232.RtsEnable = true;
                    objRS232.DataReceived += objRS232_DataReceived;
                    r232Received = false;
                    RS232Error = false;
                }
                else return false;
                // The tick handler is added on each successful Open and removed in Close.
                ObjUART_rThread.Tick += UART_rThread_Tick;
                ObjUART_rThread.Interval = 200;
                ObjUART_rThread.Enabled = true;
                return true;
            }
            catch (Exception T_Error) { MyFunction.LineMessage.Text = T_Error.Message; }
            // Reached only after an exception; the line overwrites the exception message set just
            // before.
            MyFunction.LineMessage.Text = "Open Port Error !";
            return false;            
        }

        // Close RS232 port.
        public static bool Close(bool sEND)
        {
            try
            {
                if (Properties.Settings.Default.Sys_rInterface == 0)
                {
                    // With sEND true, the stop command is sent in link-check mode (IsLoadOrder 1),
                    // so SendData waits up to 1 s for its reply before the port is closed.
                    if (objRS232 != null && objRS232.IsOpen && sEND) 
                    {
                        AutoRunType = 0;
                        IsLoadOrder = 1;
                        SendData(System.Text.Encoding.ASCII.GetBytes("MENDW0"));            // Stop continual search
                    }

                    // LinkMachine is cleared and the timer stopped even when the port was not
                    // open.
                    MyFunction.LinkMachine = false;
                    ObjUART_rThread.Enabled = false;
                    ObjUART_rThread.Tick -= UART_rThread_Tick;
                    if (objRS232 != null && objRS232.IsOpen)
                    {
                        objRS232.Close();
                        objRS232.DataReceived -= objRS232_DataReceived;
                    }
                }
            }
            catch (UnauthorizedAccessException)
            { MessageBox.Show("Close Fial", "Error");
            
            }
            catch (Exception T_ERROR) { MyFunction.LineMessage.Text = T_ERROR.Message; }
            // Returns true in every case, including after a caught exception.
            return true;
        }

        // Main RS232 UART thread
        private static void UART_rThread_Tick(object sender, EventArgs e)
        {
            // No DoEvents here: under Mono a timer does not tick again while its handler runs, so
            // a handler pumped from inside (the AutoTimer opening WinProgress) would wait for
            // replies no tick parses. RunTick below turns nested ticks into no-ops.
            if (RunTick) return;
            // Cleared at the end of the method; an exception escaping the body would leave it set
            // and block later ticks.
            RunTick = true;

            if (objRS232 != null  && objRS232.IsOpen && !RS232Error)
            {
                if (objRS232.BytesToRead > 0)
                {
                    // The waiting byte count is taken once; bytes arriving later are left for the
                    // next tick.
                    int TotalReadBytes = objRS232.BytesToRead;
                    byte[] inBuff = new byte[TotalReadBytes];

                    TotalReadBytes = objRS232.Read(inBuff, 0, TotalReadBytes);
                    // A read can return fewer bytes than BytesToRead reported; only those are parsed.
                    Array.Resize(ref inBuff, TotalReadBytes);
                    // In dump mode (6) the debug window is skipped so large transfers are not
                    // logged byte by byte.
                    if (MyFunction.blWin_DebugShow && IsLoadOrder != 6)
                    {
                        MyFunction.Obj_ShowDebugWin.S_ShowMode = 1;
                        MyFunction.Obj_ShowDebugWin.ShowStr(inBuff, TotalReadBytes, false);
                    }
                    else
                        MyFunction.LineMessage.Text = Encoding.ASCII.GetString(inBuff);

                    byte RecV;
                    // Modes 0 to 3 parse framed replies one byte at a time, so a frame can span
                    // several ticks; ReadCount, CMD_Len and CheckSumB keep the state between
                    // ticks.
                    if (IsLoadOrder < 4)                        // 分析Read Response資料
                    {
                        OrdersHandle ReceiveHandle;
                        // A mode-4 tick may have replaced inPortBuff with a short array, so it is
                        // grown back to 1024 before frame bytes are written by index.
                        if (inPortBuff.Length < bReadPortBuf.Length) Array.Resize(ref inPortBuff, bReadPortBuf.Length);
                        foreach (byte readB in inBuff) 
                        {
                            RecV = readB;
                            // The +1 leaves room for the 0 written after each byte; a frame longer
                            // than 1023 bytes restarts parsing from index 0.
                            if (ReadCount < 0 || ReadCount + 1 >= bReadPortBuf.Length)      // 超出緩衝區,重新同步
                            {
                                ReadCount = 0;
                                CMD_Len = 0;
                                CheckSumIsOK = false;
                            }
                            // In link-check mode the frame is not kept in inPortBuff; its payload
                            // goes to bReadPortBuf instead.
                            if (IsLoadOrder != 1)        // 不是確認連線指令中
                            {
                                inPortBuff[ReadCount] = RecV;
                                inPortBuff[ReadCount + 1] = 0;
                            }

                            // Per byte: index 1 gives the length and seeds the XOR; index
                            // CMD_Len-2 is the check byte; 0x02 starts a frame only at index 0 or
                            // past the declared length, so 0x02 inside a payload is data; 0x03
                            // ends the frame only at index CMD_Len-1; other bytes past index 1 are
                            // payload.
                            if (ReadCount == 1) { CMD_Len = RecV; CheckSumB = RecV; }           // Byte數
                            else if (ReadCount == (CMD_Len - 2)) { if (CheckSumB == RecV) CheckSumIsOK = true; }    // Chk code
                            else if (RecV == 0x02 && (ReadCount >= CMD_Len || ReadCount == 0))
                            {
                                // Restarting here drops any partial frame and clears CountsRead,
                                // so an old reply is not reported while a new one arrives.
                                ReadCount = 0;
                                CheckSumIsOK = false;
                                CountsRead = 0;
                                if (IsLoadOrder != 1)        // 不是確認連線指令中
                                {
                                    inPortBuff[ReadCount] = RecV;
                                    inPortBuff[ReadCount + 1] = 0;
                                }
                            }
                            else if (RecV == 0x03 && ReadCount == (CMD_Len - 1))
                            {
                                // E.g. a 10-byte reply: 0x02, 10, six payload bytes at 2..7 that
                                // are XORed, check byte at 8, 0x03 at 9; CountsRead becomes 10 and
                                // the payload length ReadCount-3 is 6.
                                CountsRead = ReadCount + 1;
                                if (CheckSumIsOK)
                                {
                                    if (IsLoadOrder == 1)
                                    {
                                        MyFunction.LinkMachine = true;
                                        ReceiveHandle = new OrdersHandle();
                                        ReceiveHandle.SendTabIndex = 2;
                                        // The payload text is passed to CheckOrder with 2 as its
                                        // first argument, and its result becomes Chk_Command,
                                        // ending SendData's wait.
                                        ReceiveHandle.OrderP_Buff = new byte[ReadCount - 3];
                                        ReceiveHandle.OrderP_Buff = MyFunction.CopyArray(bReadPortBuf, 0, (short)(ReadCount - 3));
                                        Chk_Command = ReceiveHandle.CheckOrder(2, System.Text.Encoding.ASCII.GetString(ReceiveHandle.OrderP_Buff));
                                    }
                                    else Chk_Command = 1;
                                    if (MyFunction.blWin_DebugShow)
                                    {
                                        if (Chk_Command >= 0) MyFunction.Obj_ShowDebugWin.ShowStr("OK = " + Chk_Command.ToString(), false);
                                        else MyFunction.Obj_ShowDebugWin.ShowStr("NG = " + Chk_Command.ToString(), false);
                                    }
                                }
                                else
                                {
                                    // A wrong check byte still ends the frame; SendData sees -4
                                    // and stops waiting.
                                    Chk_Command = -4;
                                    if (MyFunction.blWin_DebugShow) MyFunction.Obj_ShowDebugWin.ShowStr("S-NG = " + Convert.ToString(CheckSumB, 16).PadLeft(2, '0').ToUpper(), false);
                                }
                                // -1 plus the increment below gives 0, ready for the next STX.
                                ReadCount = -1; CMD_Len = 0;
                            }
                            else if (ReadCount > 1)
                            {
                                if (IsLoadOrder == 1)
                                {
                                    // Payload index is ReadCount-2, so frame byte 2 lands at
                                    // position 0; the 0 after it ends the text read back at frame
                                    // end.
                                    bReadPortBuf[ReadCount - 2] = RecV;
                                    bReadPortBuf[ReadCount - 1] = 0;
                                }
                                // Bytes at CMD_Len-1 or later are not XORed; a non-ETX byte there
                                // leaves ReadCount growing until a 0x02 restarts the frame or the
                                // buffer limit resets it.
                                if (ReadCount < (CMD_Len - 2)) CheckSumB ^= RecV;
                            }
                            // While no frame has started, bytes other than 0x02 leave ReadCount at
                            // 0, so noise before STX is skipped.
                            if ((CMD_Len == 0 && ReadCount == 0) && (RecV != 0x02)) { }
                            else ReadCount++;                        
                        }
                    }
                    else if(IsLoadOrder == 6)
                    {
                        foreach (byte readB in inBuff)
                        {
                            RecV = readB;
                            // The write index wraps to 0 when it is out of range, so an overfull
                            // dump overwrites from the start.
                            if (MyFunction.M_MemoryCount < 0 || MyFunction.M_MemoryCount >= MyFunction.M_MachineData.Length) MyFunction.M_MemoryCount = 0;
                            MyFunction.M_MachineData[MyFunction.M_MemoryCount++] = RecV;
                        }
                        // The count also goes back to 0 once it passes 2097152 (2 × 1024 × 1024),
                        // checked only after each chunk.
                        if (MyFunction.M_MemoryCount > 2097152) MyFunction.M_MemoryCount = 0;
                        MyFunction.LineMessage.Text = MyFunction.M_MemoryCount.ToString() + " Bytes";
                    }
                    else                                        //　回傳不是讀取命令回應 直接分析
                    {
                        // Each chunk replaces the previous one rather than being appended, and
                        // CountsRead becomes its byte count.
                        inPortBuff = new byte[TotalReadBytes];
                        inPortBuff = MyFunction.CopyArray(inBuff, 0, (short)TotalReadBytes);  // 複製
                        CountsRead = TotalReadBytes;
                    }                    
                }
            }
            else if (RS232Error) Close(true);
            // Reached after an early return only by the RunTick guard, so a nested tick never
            // clears the flag.
            RunTick = false;
        }

        // Progressbar function
        public static void PB_Initialization(int Max, string ShowTxt) 
        {           
            // Also stores the caption in Tag so ShowProgress can append the percentage to it.
            ObjProgressBar.Style = ProgressBarStyle.Continuous;
            ObjProgressBar.Maximum = Max;
            MyFunction.LineMessage.Text = ShowTxt;
            MyFunction.LineMessage.Tag = ShowTxt;
        }
        public static void ShowProgress(int DataS)
        {
            Application.DoEvents();
            // Clamped to Maximum-1, so the bar never shows full; e.g. Maximum 50 and DataS 60
            // gives value 49 and 98 %.
            if (DataS >=ObjProgressBar.Maximum) DataS = ObjProgressBar.Maximum-1;
            ObjProgressBar.Value = DataS;
            ObjProgressBar.Show();
            // Integer percent, rounded down: Maximum 50 and DataS 25 gives 50.
            int R_per = (DataS*100)/ObjProgressBar.Maximum;
            MyFunction.LineMessage.Text = MyFunction.LineMessage.Tag + " ... " + R_per.ToString() + " %";
        }

        // 確認是否有讀取回覆
        public static bool IsRead(byte ShowP) 
        {
            try
            {
                if (Properties.Settings.Default.Sys_rInterface == 0)
                {
                    if (objRS232 != null && objRS232.IsOpen)
                    {
                        // Ten passes of 100 ms, so at most about 1 s of polling per call.
                        for (int i = 0; i < 10; i++)                    // 1秒 = 100ms * 10
                        {
                            Application.DoEvents();
                            if (IsLoadOrder == 4)
                            {
                                // In mode 4 any data counts as a reply; each empty pass adds one
                                // step to WaitRun and, with ShowP 1, to the progress bar.
                                if (CountsRead != 0) return true;
                                WaitRun++;
                                if (ShowP == 1) ShowProgress(WaitRun);
                            }
                            else if (Chk_Command != 5 && CountsRead != 0) return true;
                            // Outside mode 4 a reply counts only once Chk_Command has left the
                            // waiting value 5 set by SendData and CountsRead is nonzero.
                            System.Threading.Thread.Sleep(100);
                            if (MyFunction.RunTestInterrupted) return false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RS232Error = true;
                MyFunction.LineMessage.Text = e.Message;
                MessageBox.Show(MyFunction.LineMessage.Text, "中斷 Error");
            }
            // Any timeout, interrupt or exception, and interface 1, marks the machine as unlinked.
            MyFunction.LinkMachine = false;
            return false;
        }

        // Send Request data to port.
        public static short SendData(byte[] Commands)
        {
            // Interface 1 sends nothing and returns 0; commands under 5 bytes return -7 without
            // sending.
            if (Properties.Settings.Default.Sys_rInterface == 1) return 0;
            else if (Commands.Length < 5) return -7;
            else 
            {
                try
                {
                    if (objRS232 != null && objRS232.IsOpen && ObjUART_rThread.Enabled)
                    {
                        if (IsLoadOrder != 1) System.Threading.Thread.Sleep(50);
                        // Frame is 4 bytes longer than the command: STX, length, check byte, ETX.
                        short sLen = (short)(Commands.Length + 4);       // Total word
                        SendBufO = new byte[sLen];
                        // The check byte starts as the total length and XORs in every command
                        // byte; e.g. "MVERR0" gives length 10 (0x0A) and check byte 0x64.
                        byte CheckSumB = (byte)sLen;                     // Check word

                        SendBufO[0] = 0x02;    SendBufO[1] = CheckSumB;
                        SendBufO[sLen - 1] = 0x03;
                        for (int i = 0; i < Commands.Length; i++) 
                        {
                            SendBufO[i + 2] = Commands[i];
                            CheckSumB ^= SendBufO[i + 2];
                        }
                        SendBufO[sLen - 2] = CheckSumB;
                        objRS232.Write(SendBufO, 0, sLen);
                        MyFunction.My_Minute = System.DateTime.Now.Minute;
                        if (MyFunction.blWin_DebugShow && IsLoadOrder != 6)
                        {
                            MyFunction.Obj_ShowDebugWin.S_ShowMode = 1;
                            MyFunction.Obj_ShowDebugWin.ShowStr(SendBufO,sLen,true);
                            MyFunction.Obj_ShowDebugWin.ShowStr(" " + RunTick.ToString() + " " + MyFunction.RunTestInterrupted.ToString(),true);
                        }
                        // Marks that a reply is awaited; the tick replaces it when a full frame
                        // arrives.
                        Chk_Command = 5;
                        if (IsLoadOrder != 1) System.Threading.Thread.Sleep(50);

                        if (IsLoadOrder == 1)
                        {
                            // Waits up to 10 passes of 100 ms, or 100 passes (about 10 s) when
                            // IsRunMemoryPage is set, pumping messages so the timer tick can parse
                            // the reply.
                            int i = 10;
                            if (MyFunction.IsRunMemoryPage) i = 100;
                            for (int j = 0; j < i; j++)                     // 1秒 = 100ms * 10  
                            {
                                System.Threading.Thread.Sleep(100);
                                if (Chk_Command != 5) break;          //確認指令回覆
                                System.Windows.Forms.Application.DoEvents();
                                if (RS232Error) { Chk_Command = -3; break; }
                                if (MyFunction.RunTestInterrupted) { Chk_Command = -8; break; }        //中斷
                            }
                            // Still 5 after the loop means no frame arrived, reported as -1.
                            if (Chk_Command == 5)
                            {
                                Chk_Command = -1;
                            }
                            MyFunction.My_Minute = System.DateTime.Now.Minute;
                            return Chk_Command;
                        }
                        else 
                        {
                            // Other modes do not wait for a reply here; they return the frame
                            // length, and the caller polls with IsRead.
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                            MyFunction.My_Minute = System.DateTime.Now.Minute;
                            return sLen;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A send failure marks the link lost and sets RS232Error, so the next timer
                    // tick closes the port.
                    MyFunction.LinkMachine = false;
                    RS232Error = true;
                    MyFunction.LineMessage.Text = e.Message;
                    MessageBox.Show(Encoding.ASCII.GetString(Commands), "Send " + e.Message);
                }
                // Also the result when the port is closed or the timer is stopped, since nothing
                // is sent then.
                return -2;
            }
        }

        public static bool CheckLink()
        {
            if (Properties.Settings.Default.Sys_rInterface == 1) return false;
            else 
            {
                try
                {
                    // Mode 1 makes SendData wait for the reply and have CheckOrder judge it; it
                    // stays set after this method returns.
                    IsLoadOrder = 1;
                    // Any positive result counts as linked: the tick sets LinkMachine on a good
                    // frame and Chk_Command to the CheckOrder result.
                    if (SendData(Encoding.ASCII.GetBytes("MVERR0")) > 0)    // Get Firmware version
                    {
                        // With My_RunRFID 1, two more commands are sent in mode 1, each waiting
                        // for its own reply; their results are not checked.
                        if (Properties.Settings.Default.My_RunRFID == 1)
                        {
                            SendData(Encoding.ASCII.GetBytes("GETVERHF"));  // Get Firmware version
                            SendData(Encoding.Default.GetBytes("MCMDR0"));  // 0: HF RFID ,1: UHF RFID ,2 ASK/FSK ,3 : Stand by Mode ,4 TEST Mode
                        }                        
                        // AutoRunType is set to 1 once the link is confirmed; Close sets it back
                        // to 0.
                        AutoRunType = 1;
                        return true;
                    }
                    else ShowErrorMsg(21, Chk_Command);                                     // 指令 21: 10_Get Firmware Version
                }
                catch (Exception)
                {
                    RS232Error = true;                    
                    MyFunction.LineMessage.Text = MyFunction.LanguageCollectStr[328];                   
                    MessageBox.Show(MyFunction.LineMessage.Text, "連線 Error");                    
                }
                return false;
            }
        }
        // Show R/T Error message.
        public static void ShowErrorMsg(short AssignTitle, short ErrorCode)
        {
            // AssignTitle is an index into the language strings used as the message title.
            string Title = MyFunction.LanguageCollectStr[AssignTitle];
            string Msg ="";
            // Codes not mapped below, including positive ones, leave the message text empty.
            if (ErrorCode == -1) Msg = MyFunction.LanguageCollectStr[338];
            else if (ErrorCode == -2) Msg = MyFunction.LanguageCollectStr[337];
            else if (ErrorCode == -3) Msg = MyFunction.LanguageCollectStr[335];
            else if (ErrorCode == -4) Msg = MyFunction.LanguageCollectStr[336];
            else if (ErrorCode == -5) Msg = MyFunction.LanguageCollectStr[339];
            else if (ErrorCode == -6) Msg = MyFunction.LanguageCollectStr[340];
            else if (ErrorCode == -7) Msg = MyFunction.LanguageCollectStr[341];
            else if (ErrorCode == -8) Msg = MyFunction.LanguageCollectStr[51];
            // The status line shows both the title and the message, as the dialog does.
            MyFunction.LineMessage.Text = Title + " : " + Msg;
            MessageBox.Show(Msg, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);          
        }

        // This function is let reader send and receive data show on user GUI window.
        public static void ShowCommand(RichTextBox ObjShowRTB, byte[] sBuf, int sLen, bool Mode, byte Type)      
        {
            // Appends at the end of the box in the send colour (Mode true) or the read colour.
            ObjShowRTB.SelectionStart = ObjShowRTB.TextLength;
            if (Mode) ObjShowRTB.SelectionColor = Properties.Settings.Default.Debug_SendColor; else ObjShowRTB.SelectionColor = Properties.Settings.Default.Debug_ReadColor;
            for (int t = 0; t < sLen; t++)
            {
                // For Type 1 the length byte at index 1 is shown in decimal with spaces around it
                // and the check byte at sLen-2 goes through gSwapASCII with 2; Type 3 shows only
                // index 1 in decimal; every other byte goes through gSwapASCII with Type.
                if (t == 1 && Type == 1) ObjShowRTB.SelectedText = " " + sBuf[t].ToString() + " ";
                else if (t == (sLen - 2) && Type == 1) ObjShowRTB.SelectedText = " " + MyFunction.gSwapASCII(sBuf[t], 2);
                else if (Type == 1 && Mode == false && t == 1) ObjShowRTB.SelectedText = sBuf[t].ToString();
                else if (Type == 3 && t == 1) ObjShowRTB.SelectedText = sBuf[t].ToString();
                else ObjShowRTB.SelectedText = MyFunction.gSwapASCII(sBuf[t], Type);
            }           
            ObjShowRTB.SelectedText = "\r\n";
            ObjShowRTB.ScrollToCaret();            
        }
    }
}
