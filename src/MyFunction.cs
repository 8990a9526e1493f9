/*
 * Holds the program-wide state that is kept in static fields: four rows of 1960 setting bytes with
 * matching loaded flags, the text table, the link and run flags, and buffers for reader data.
 * InitiationSetTab fills rows from DefaultSetTab and then writes the Bluetooth name through
 * SetBT_ID, so LinkMachine and Properties.Settings.Default.My_RunRFID decide what each row ends up
 * holding. LoadLanguage picks either the built-in English table or a text file, and it keeps the
 * old table when the file fails its checks. The conversion helpers read row bytes as characters,
 * hex or tagged text, and CheckVersion reads numbers from fixed positions of MachineVersion.
 * RunedProgram and CallHelpRun keep a lock file and a viewer process in private fields for as long
 * as the program runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Shared state and helpers of the whole program: the settings tables, the text table, the
    /// link and run flags, and the conversions the forms and OrdersHandle use.
    /// </summary>
    public static class MyFunction
    {
        #region // 結構
        /// <summary>
        /// Tag of every tree node. PointS is the prompt text index, TN_Place the node's path,
        /// TabIndex the SetTabParameter slot (10000 and up for branches) and InputStructure the
        /// editor descriptor.
        /// </summary>
        public struct SetTagArray
        {
            /// <summary>
            /// An index into LanguageCollectStr, so it must stay below the table's length, which is
            /// 473 for the English table.
            /// </summary>
            public short PointS;
            /// <summary>
            /// Treat this as a reference: copying the struct copies the array reference, not the
            /// bytes.
            /// </summary>
            public byte[] TN_Place;
            /// <summary>
            /// A slot value below 1960 addresses a column of SetTabParameter and CheckTabIsLoad
            /// directly; values of 10000 and up lie outside those rows and must not be used as an
            /// index.
            /// </summary>
            public short TabIndex;
            public byte[] InputStructure;
        }

        /// <summary>
        /// RSSI gauge: a progress bar that fills from the bottom up.
        /// </summary>
        public class VerticalProgressBar : ProgressBar
        {
            /// <summary>
            /// UserPaint hands all drawing to OnPaint, so the native horizontal bar is never drawn.
            /// AllPaintingInWmPaint and OptimizedDoubleBuffer draw each frame off screen in one
            /// pass, which keeps the gauge from flickering while Value changes quickly.
            /// </summary>
            public VerticalProgressBar()
            {
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            /// <summary>
            /// Draws three layers in order: the background over the whole area, the filled part,
            /// then the border on top, so the fill never covers the frame.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                Rectangle rc = this.ClientRectangle;
                // The whole client area is cleared first, because with UserPaint set nothing else
                // erases the taller bar left over from the previous value.
                e.Graphics.FillRectangle(SystemBrushes.Control, rc);
                // The fill height is the value's share of the inner height, which leaves one pixel
                // for the border at the top and at the bottom. The product is computed in long, so
                // a large Height times a large range cannot overflow int. Math.Max(1, ...) keeps
                // the division defined when Maximum equals Minimum. Example: Height 102, Minimum
                // 0, Maximum 100, Value 50 gives h = 100 * 50 / 100 = 50.
                int h = (int)((long)(rc.Height - 2) * (this.Value - this.Minimum) / Math.Max(1, this.Maximum - this.Minimum));
                // The fill is anchored at the bottom edge. With the numbers above it starts at y =
                // 102 - 1 - 50 = 51 and runs 50 pixels down to y = 100, just inside the border; h
                // = 0 draws nothing.
                e.Graphics.FillRectangle(SystemBrushes.Highlight, 1, rc.Height - 1 - h, rc.Width - 2, h);
                // Drawn after the fill so the one-pixel frame stays visible even when the bar is
                // full.
                ControlPaint.DrawBorder(e.Graphics, rc, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }
        #endregion

        #region // 宣告變數
        /// <summary>
        /// 程式所在資料夾 (no trailing separator)
        /// </summary>
        public static string ProgramPlace = Application.StartupPath;
        /// <summary>
        /// Indexed by text number; it stays null until LoadLanguage or LoadEnglish assigns it, so
        /// any lookup before that throws.
        /// </summary>
        public static string[] LanguageCollectStr;
        public static ToolStripStatusLabel LineMessage;
        public static bool LinkMachine = false;
        public static bool RunTestInterrupted = false;
        public static bool blProgramRun = false;
        public static bool blWin_DebugShow = false;
        /// <summary>
        /// Paired with blWin_DebugShow, which records whether this debug window is in use.
        /// </summary>
        public static DebugShow Obj_ShowDebugWin;
        /// <summary>
        /// bRunType, MyAutoRun_Type and IsRun_RFID_Type are mode bytes that all start at 0.
        /// </summary>
        public static byte bRunType = 0;
        public static byte MyAutoRun_Type = 0;
        public static byte IsRun_RFID_Type = 0;
        public static byte SourceTableLoad = 1;
        /// <summary>
        /// Row 0 defaults, row 1 the working table, row 2 read from the reader, row 3 a copy of row 2.
        /// </summary>
        public static byte[,] SetTabParameter = new byte[4, 1960];
        /// <summary>
        /// Has the same shape as SetTabParameter, and each flag belongs to the byte at the same row
        /// and slot. InitiationSetTab clears the flags of every row it refills.
        /// </summary>
        public static bool[,] CheckTabIsLoad = new bool[4, 1960];
        /// <summary>
        /// Eleven spaces until a version is read. With this value CheckVersion returns 0 for every
        /// index: index 7 is a space, so it is not a digit; indexes 9 and 10 are spaces too; and
        /// index 11 lies past the end, so the loop does not run and 0 is returned.
        /// </summary>
        public static string MachineVersion = new string(' ', 11);
        // Build switches: the block and advanced nodes, the terminal page and the antenna test
        // buttons are on; the hidden settings stay hidden.
        public static byte bRunSetAdvanced = 1;
        /// <summary>
        /// This switch and the ones below are plain fields, not constants, so code can change them
        /// at run time.
        /// </summary>
        public static byte bRunSetBlock = 1;
        public static byte bRunSetOccultation = 0;
        public static bool bRunTestSetButton = true;
        public static bool bRunTestView = true;
        public static bool IsNew_Read = false;
        public static bool NameTagS = false;
        public static bool WriteTagS = false;
        public static int WriteTotalTag = 0;
        public static bool IsTagWrite = false;
        public static bool IsReforming = false;
        public static bool IsRunMemoryPage = false;
        // The designer adds the terminal page; ShowInterface removes it while no reader is linked.
        public static bool IsTestViewPage = true;
        /// <summary>
        /// A 2 MiB buffer (2 * 1024 * 1024 bytes) for data taken from the reader; M_MemoryCount
        /// below is a separate counter that starts at 0.
        /// </summary>
        public static byte[] M_MachineData = new byte[2097152];
        public static int M_MemoryCount = 0;
        public static int My_Minute = 0;
        /// <summary>
        /// Has one entry per table slot, which matches the 1960 columns of SetTabParameter;
        /// MyAutoTotalRun and MyAutoIndexRun are counters that start at 0.
        /// </summary>
        public static short[] MyAutoRun = new short[1960];
        public static int MyAutoTotalRun = 0;
        public static int MyAutoIndexRun = 0;
        public static string TreeItemName;
        /// <summary>
        /// TreeItemName and TreeItemTagArray hold the name and tag of a tree item; the struct's
        /// arrays are null until they are assigned.
        /// </summary>
        public static SetTagArray TreeItemTagArray;
        public static string Test_ShowOrder = "";
        public static string Test_ShowOrderName = "";
        public static int Test_RunButton = 0;

        /// <summary>
        /// Must stay referenced and open for the program's lifetime: closing this stream would
        /// release the lock and let another copy start.
        /// </summary>
        private static FileStream RunLock;
        /// <summary>
        /// Works as a cache with three states: -1 not checked yet, 0 this copy is the only one, 1
        /// another copy holds the lock.
        /// </summary>
        private static int RunedState = -1;
        /// <summary>
        /// The viewer process started by CallHelpRun; null when none has been started or after it
        /// was closed through CallHelpRun(false).
        /// </summary>
        private static System.Diagnostics.Process HelpRun;

        /// <summary>
        /// Default values as slot, value pairs; every other slot defaults to 0. They come from the
        /// tree's editor descriptors, the orders' defaults (OrdersHandle.CheckOrder) and the
        /// editors' Default buttons.
        /// </summary>
        private static readonly short[] DefaultSetTab = {
            1, 4, 2, 49, 3, 50, 4, 51, 5, 52,                       // MB03 PIN "1234"
            28, 2, 50, 8, 52, 44, 54, 3, 55, 1, 56, 2, 57, 3,       // MFB1, MM01, MM02 ",", MM03 "1,2,3"
            60, 4, 66, 0xE7, 68, 0x0D, 69, 0x0A, 70, 255,           // MG01, MG04 "E700,0D0A", MBTA unknown
            71, 1, 72, 5, 75, 2, 76, 15, 80, 5,                     // MG05, MG06, MG08
            102, 3, 104, 64, 110, 1, 111, 1, 112, 1, 113, 1,        // MR28, MR04, MR05
            115, 1, 134, 1, 137, 1, 148, 5,                         // MR22, MR06, MR19
            150, 0xFF, 151, 0xFF, 152, 0xC0, 1009, 1,               // MR17 "0,FFFFC", MR21 "0,1"
            1318, 3, 1494, 3, 1610, 0xFF, 1611, 0xFF, 1618, 3,      // MR15, MR14, MR16
            220, 1, 450, 1, 1010, 1, 1240, 1, 1270, 1, 1290, 1, 1320, 1, 1340, 1, 1370, 1,
            1400, 1, 1460, 1, 1500, 1, 1540, 1, 1580, 1, 1620, 1, 1650, 1, 1680, 1 };
        #endregion

        /// <summary>
        /// True when another copy of the program runs; this copy then marks itself to close.
        /// A lock on a file in the user's own folder (the program's folder may be read-only)
        /// tells the copies apart from any other process; as the file is not shared, a second
        /// start in the same process sees it too.
        /// </summary>
        public static bool RunedProgram
        {
            // Runs the check only on the first read; every later read returns the cached result.
            get
            {
                if (RunedState < 0)
                {
                    // The state is set to 0 before the attempt, so the check never runs twice,
                    // even when the attempt throws something other than IOException.
                    RunedState = 0;
                    try
                    {
                        // The folder comes from Environment.GetFolderPath, so the lock file is per
                        // Windows user, and copies run by different users do not see each other.
                        string LockPlace = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        // CreateDirectory does nothing when the folder already exists; it only
                        // matters when the per-user folder has not been created yet.
                        Directory.CreateDirectory(LockPlace);
                        // FileShare.None makes a second open of the same file fail with an
                        // IOException while the first stream is open, whether it comes from
                        // another process or from this one.
                        RunLock = new FileStream(Path.Combine(LockPlace, "RFID_Utility.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                        // Locks the first byte as well; a conflicting lock also raises
                        // IOException, which the catch below handles like a failed open.
                        RunLock.Lock(0, 1);
                    }
                    catch (IOException)
                    {
                        // Both the failed open and the failed lock end here; blProgramRun is
                        // raised along with the state.
                        RunedState = 1;
                        blProgramRun = true;
                    }
                }
                return RunedState == 1;
            }
        }

        #region // 語言
        /// <summary>
        /// Loads the texts of Settings.Language: 0 the built-in English, 1 Language/Definition.txt
        /// (one text per line). False when that file is missing or too short.
        /// </summary>
        public static bool LoadLanguage()
        {
            // Only 0 selects the built-in table; every other value reads the file.
            if (Properties.Settings.Default.Language == 0)
            {
                // The built-in table cannot fail, so this branch always reports success.
                LoadEnglish(false);
                return true;
            }
            // A forward slash is joined to the folder path; Windows file APIs accept it as a
            // separator.
            string DefinitionPlace = ProgramPlace + "/Language/Definition.txt";
            if (!File.Exists(DefinitionPlace)) return false;
            // Encoding.Default reads the file in the system's default code page. Line i of the
            // file becomes text number i, so empty lines must be kept to hold their positions.
            string[] Lines = File.ReadAllLines(DefinitionPlace, Encoding.Default);
            // 473 is the number of entries in the English table (0 to 472). A shorter file would
            // leave high text numbers without an entry, so it is rejected and the current table
            // stays unchanged.
            if (Lines.Length < 473) return false;
            // Assigned only after both checks pass, so a failed load never leaves a partly filled
            // table behind.
            LanguageCollectStr = Lines;
            return true;
        }

        /// <summary>
        /// Loads the built-in English texts.
        /// </summary>
        public static void LoadEnglish(bool IsStart)
        {
            // The position of each string is its text number, as the trailing index comments show.
            // Empty strings are kept so that later entries keep their numbers. The table has 473
            // entries, which is the minimum line count LoadLanguage demands of a definition file.
            LanguageCollectStr = new string[] {
                "System", // 0
                "Communication (C)", // 1
                "Workplace (W)", // 2
                "Exit (X)", // 3
                "Operation", // 4
                "Retrieve (R)", // 5
                "Update (U)", // 6
                "Reset (E)", // 7
                "Tools", // 8
                "Language", // 9
                "English", // 10
                "User Definition", // 11
                "Reader View", // 12
                "Firmware Update", // 13
                "", // 14
                "", // 15
                "Settings", // 16
                "Terminal", // 17
                "Default", // 18
                "OK", // 19
                "Clear All", // 20
                "Link", // 21
                "Stop", // 22
                "Update", // 23
                "Send", // 24
                "Read", // 25
                "", // 26
                "", // 27
                "Save", // 28
                "", // 29
                "", // 30
                "", // 31
                "Exit Program", // 32
                "Communication Settings", // 33
                "Reader View", // 34
                "Firmware Update", // 35
                "Retrieve Parameters", // 36
                "Update Parameters", // 37
                "Reset Parameters", // 38
                "Set Color and Font", // 39
                "Command", // 40
                "Edit and Send a Command", // 41
                "Type a command and press Enter to send it", // 42
                "Antenna RSSI", // 43
                "Add an Antenna RSSI Test Button", // 44
                "Add", // 45
                "Add a Command Button", // 46
                "Modify", // 47
                "Delete", // 48
                "Clear", // 49
                "Clear All Buttons", // 50
                "Interrupt", // 51
                "Save the Terminal Text", // 52
                "Select All", // 53
                "Copy", // 54
                "Undo", // 55
                "", // 56
                "", // 57
                "", // 58
                "Save and Close", // 59
                "Layout", // 60
                "Options", // 61
                "Item Titles", // 62
                "Prompts", // 63
                "Contents", // 64
                "Edit", // 65
                "Default Settings", // 66
                "Font", // 67
                "Window Width", // 68
                "Window Height", // 69
                "Restore", // 70
                "Restore the default font, window size and English texts.", // 71
                "Version", // 72
                "Restore Defaults", // 73
                "Tag Pairing", // 74
                "No Pairing", // 75
                "Pairing", // 76
                "", // 77
                "", // 78
                "", // 79
                "", // 80
                "", // 81
                "", // 82
                "Read", // 83
                "Write Tag", // 84
                "+", // 85
                "Date and Time", // 86
                "EPC Scheme", // 87
                "EPC", // 88
                "PC", // 89
                "CRC", // 90
                "TID", // 91
                " Output", // 92
                " Title", // 93
                "Tag Filter", // 94
                "First ", // 95
                "Second ", // 96
                "Decode Scheme", // 97
                "Pattern Filter", // 98
                "Password", // 99
                "Default Settings", // 100
                "Reader Settings", // 101
                "General Settings", // 102
                "Interface", // 103
                "Date Format", // 104
                "Time Format", // 105
                "Memory Settings", // 106
                "Data Separator", // 107
                "Memory Data Order", // 108
                "Bluetooth", // 109
                "Bluetooth Name", // 110
                "Batch Mode", // 111
                "PIN Code", // 112
                "HID Keyboard", // 113
                "Keyboard Layout", // 114
                "Character Set", // 115
                "Caps Lock", // 116
                "Output Delay", // 117
                "Key Delay", // 118
                "Terminator", // 119
                "Auto Sleep", // 120
                "Sleep Time", // 121
                "Beep", // 122
                "Beep Duration", // 123
                "Vibration", // 124
                "Wait Time", // 125
                "System Time", // 126
                "UHF", // 127
                "HF", // 128
                "Operation Mode", // 129
                "Reading Mode", // 130
                "Read Data", // 131
                "Tag List Size", // 132
                "Read Timing", // 133
                "Session Time", // 134
                "Delay Time", // 135
                "Tag Types", // 136
                "ISO14443A", // 137
                "ISO15693", // 138
                "ISO14443B", // 139
                "NFC", // 140
                "Output Format", // 141
                "Tag Type", // 142
                "Tag Type Title", // 143
                "Tag Name", // 144
                "Tag Name Title", // 145
                "UID", // 146
                "UID Title", // 147
                "Date", // 148
                "Date Title", // 149
                "Time", // 150
                "Time Title", // 151
                "Block Data", // 152
                "Block Data Title", // 153
                "Block Number", // 154
                "Block Separator", // 155
                "Not Available Mark", // 156
                "No Tag Message", // 157
                "Tag Type: ", // 158
                "Tag Name", // 159
                "Block Output", // 160
                "Block List", // 161
                "AFI Settings", // 162
                "System Code Settings", // 163
                "Advanced Settings", // 164
                "Auto Read", // 165
                "UID+Block Data", // 166
                "", // 167
                "", // 168
                " Filter", // 169
                "ISO14443A Type 1", // 170
                "ISO14443A Type 2", // 171
                "ISO14443A Type 3", // 172
                "ISO14443A Type 4", // 173
                "ISO14443A Type 5", // 174
                "ISO15693 Type 1", // 175
                "ISO15693 Type 2", // 176
                "ISO15693 Type 3", // 177
                "ISO15693 Type 4", // 178
                "ISO15693 Type 5", // 179
                "ISO14443B Type 1", // 180
                "ISO14443B Type 2", // 181
                "ISO14443B Type 3", // 182
                "NFC Type 1", // 183
                "NFC Type 2", // 184
                "NFC Type 3", // 185
                "NFC Type 4", // 186
                "", // 187
                "", // 188
                "", // 189
                "Debug", // 190
                "", // 191
                "", // 192
                "", // 193
                "", // 194
                "", // 195
                "", // 196
                "Access Password", // 197
                "Link Address", // 198
                "Bluetooth HID Link", // 199
                "Parameter", // 200
                "USB Virtual COM", // 201
                "USB HID Keyboard", // 202
                "Memory", // 203
                "Bluetooth HID", // 204
                "Bluetooth SPP", // 205
                "Tag Data", // 206
                "Off", // 207
                "On", // 208
                "Trigger", // 209
                "Continuous", // 210
                "", // 211
                "Single Tag", // 212
                "Multiple Tags", // 213
                "UID", // 214
                "Block Data", // 215
                "", // 216
                "AFI/System Code", // 217
                "", // 218
                "Modulation", // 219
                "Slots", // 220
                "Request", // 221
                "", // 222
                "", // 223
                " minute", // 224
                " second", // 225
                " ms", // 226
                " minutes", // 227
                " seconds", // 228
                "", // 229
                "", // 230
                "", // 231
                "", // 232
                "Time out", // 233
                "Update File Path", // 234
                " Mode", // 235
                "", // 236
                "", // 237
                "", // 238
                "", // 239
                "", // 240
                "", // 241
                "Function Button", // 242
                "Hot Key Data", // 243
                "Read Trigger", // 244
                "Hot Key", // 245
                "Button Name", // 246
                "Protocol", // 247
                "RF On/Off", // 248
                "Repeat Count", // 249
                "Run Mode", // 250
                "LED/Buzzer", // 251
                "Please enter a button name.", // 252
                "", // 253
                "", // 254
                "", // 255
                "", // 256
                "", // 257
                "", // 258
                "Hex", // 259
                "", // 260
                "Same Code Delay", // 261
                "", // 262
                "", // 263
                "", // 264
                "", // 265
                "Standard", // 266
                "Custom", // 267
                "ASCII", // 268
                "Memory Storage", // 269
                "Select an item in the tree to see what it sets.", // 270
                "Double-click an item, or press Enter, to change it.", // 271
                "Shows where the settings come from. Double-click to open the communication settings.", // 272
                "Settings that apply to the whole reader.", // 273
                "", // 274
                "How the reader sends its data: USB, Bluetooth or memory.", // 275
                "", // 276
                "How read data is stored in the reader memory.", // 277
                "The name the reader shows to other Bluetooth devices.", // 278
                "Keeps read data in the reader while no link is available.", // 279
                "The PIN code used when a device pairs with the reader.", // 280
                "What the function button of the reader does.", // 281
                "The keyboard layout used to type the data.", // 282
                "Settings for sending data as keyboard input.", // 283
                "The delay before each piece of data is typed.", // 284
                "The delay between two typed keys.", // 285
                "", // 286
                "Puts the reader to sleep after a time without use.", // 287
                "The beep volume of the reader.", // 288
                "Turns the vibration of the reader on or off.", // 289
                "How long the reader waits.", // 290
                "Sets the clock of the reader.", // 291
                "Settings of the RFID reader.", // 292
                "How a read is started.", // 293
                "Reads one tag or several tags at a time.", // 294
                "The tag data the reader reads.", // 295
                "The most tags kept in the list of one read.", // 296
                "Timing of a read session.", // 297
                "How long a read session lasts.", // 298
                "The delay between two reads.", // 299
                "The tag types the reader reads.", // 300
                "Turns reading of this tag type on or off.", // 301
                "The name sent with the data of this tag type.", // 302
                "Turns the output of block data on or off for this tag type.", // 303
                "Advanced read settings of this tag type.", // 304
                "The blocks whose data is sent.", // 305
                "The items the reader sends for each tag.", // 306
                "Turns this item of the output on or off.", // 307
                "Sends a mark when the data cannot be read.", // 308
                "Sends a message when no tag is found.", // 309
                "USB HID Keyboard", // 310
                "RS-232: ", // 311
                "Date and Time Format", // 312
                "", // 313
                "", // 314
                "", // 315
                "", // 316
                "", // 317
                "Do you want to continue?", // 318
                "", // 319
                "The firmware update is complete.", // 320
                "The reader did not accept the write command.", // 321
                "Completed", // 322
                "Waiting for the reader", // 323
                "Transfer", // 324
                ", please wait", // 325
                "Are you sure?", // 326
                "The communication port cannot be opened.", // 327
                "Communication error.", // 328
                "The reader did not answer the update request.", // 329
                "The file does not exist.", // 330
                "Warning", // 331
                "The firmware of the reader will be replaced.", // 332
                "Do not disconnect or turn off the reader during the update.", // 333
                "The file is too small to be a firmware file.", // 334
                "Connection timed out.", // 335
                "Reply error.", // 336
                "Sending failed.", // 337
                "No reply from the reader.", // 338
                "The command code must have 4 characters.", // 339
                "Invalid parameter.", // 340
                "Unknown command.", // 341
                "Disconnect the reader before updating the firmware.", // 342
                "", // 343
                "Sending the file header", // 344
                "Starting", // 345
                "", // 346
                "", // 347
                "The value does not match any item in the list.", // 348
                "", // 349
                "User", // 350
                "TID+User", // 351
                "RF Settings", // 352
                "RF Power", // 353
                "", // 354
                "", // 355
                "", // 356
                "", // 357
                "Low", // 358
                "Medium", // 359
                "High", // 360
                "Range", // 361
                "", // 362
                "", // 363
                "", // 364
                "All Schemes", // 365
                "Scheme 1", // 366
                "Scheme 2", // 367
                "Scheme 3", // 368
                "Scheme 4", // 369
                "Scheme 5", // 370
                "Scheme 6", // 371
                "Scheme 7", // 372
                "Scheme 8", // 373
                "Scheme 9", // 374
                "Scheme 10", // 375
                "Scheme 11", // 376
                "Scheme 12", // 377
                "Scheme 13", // 378
                "Scheme 14", // 379
                "Scheme 15", // 380
                "Scheme 16", // 381
                "Scheme 17", // 382
                "Scheme 18", // 383
                "Level", // 384
                "Protects tag access with a password.", // 385
                "The memory banks the reader reads.", // 386
                "The access password of the tags.", // 387
                "Reads only the tags that match the filters.", // 388
                "", // 389
                "The first filter on the tag data.", // 390
                "The second filter on the tag data.", // 391
                "Settings of the RF output.", // 392
                "", // 393
                "Both patterns must have the same length.", // 394
                "A pattern must have an even number of digits.", // 395
                "Read Memory", // 396
                "Rebuild", // 397
                " memory", // 398
                "Converting", // 399
                "The reader memory will be rebuilt.", // 400
                "Please wait", // 401
                "Starting Pointer", // 402
                "Data Length", // 403
                "Session", // 404
                "Target", // 405
                "Where the reading of the data starts.", // 406
                "How much data is read.", // 407
                "The session used for the inventory.", // 408
                "The target used for the inventory.", // 409
                "A", // 410
                "AB", // 411
                "Not Available Mark", // 412
                "Reads only the tags of the selected schemes.", // 413
                "The scheme used to decode the data.", // 414
                "Turns the output of the tag type on or off.", // 415
                "Sends a title before the tag type.", // 416
                "Turns the output of the date and time on or off.", // 417
                "Sends a title before the date and time.", // 418
                "Turns the output of the EPC scheme on or off.", // 419
                "Sends a title before the EPC scheme.", // 420
                "Turns the output of the EPC on or off.", // 421
                "Sends a title before the EPC.", // 422
                "Turns the output of the PC on or off.", // 423
                "Sends a title before the PC.", // 424
                "Turns the output of the CRC on or off.", // 425
                "Sends a title before the CRC.", // 426
                "Turns the output of the TID on or off.", // 427
                "Sends a title before the TID.", // 428
                "Turns the output of the user memory on or off.", // 429
                "Sends a title before the user memory.", // 430
                "Sends a mark when the data cannot be read.", // 431
                "The format of the date.", // 432
                "The format of the time.", // 433
                "Bluetooth settings.", // 434
                "The address of the device the reader links to.", // 435
                "Sends letters and digits, or digits only.", // 436
                "How the Caps Lock state is handled.", // 437
                "The characters sent after the data.", // 438
                "The time without use before the reader sleeps.", // 439
                "How long each beep lasts.", // 440
                "The character placed between the stored items.", // 441
                "The Bluetooth address of the reader.", // 442
                "The Bluetooth version of the reader.", // 443
                "Bluetooth Address", // 444
                "Bluetooth Version", // 445
                "How the data is sent.", // 446
                "Bluetooth SPP Link", // 447
                "UID Format", // 448
                "Hex", // 449
                "Decimal", // 450
                "Preamble", // 451
                "Postamble", // 452
                "Characters sent before the data.", // 453
                "Characters sent after the data.", // 454
                "How the UID is sent.", // 455
                "Block Length", // 456
                "Output Mode", // 457
                "Stores the read data in the reader memory.", // 458
                "The character placed between the items of the data.", // 459
                "The order of the items stored in the memory.", // 460
                "", // 461
                "", // 462
                "All Tags", // 463
                "Selected Tags", // 464
                "Battery", // 465
                "The charge left in the battery.", // 466
                "UID Content", // 467
                "UID", // 468
                "Length", // 469
                "Type", // 470
                "Decimal", // 471
                "HF/LF Mode", // 472
            };
        }

        /// <summary>
        /// Opens (true) the program's HTML help, RFID_Utility.chm beside the program, in the
        /// Windows help viewer hh.exe, once; false closes the viewer it opened.
        /// </summary>
        public static void CallHelpRun(bool IsOpen)
        {
            // The help file is looked up next to the program, in ProgramPlace, and not in the
            // working directory.
            if (IsOpen)
            {
                // At most one viewer is opened: while the one started earlier still runs, the call
                // does nothing. Once the user has closed it, HasExited is true and a new viewer is
                // started.
                if (HelpRun != null && !HelpRun.HasExited) return;
                try
                {
                    // Process.Start with a file name and arguments returns the new process, which
                    // is kept so a later close can end it.
                    HelpRun = System.Diagnostics.Process.Start("hh.exe", ProgramPlace + "/RFID_Utility.chm");
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    // Process.Start raises Win32Exception when hh.exe cannot be started. The full
                    // exception text is shown, and HelpRun keeps its previous value, so the next
                    // call tries again.
                    MessageBox.Show(ex.ToString(), "Error");
                }
            }
            else if (HelpRun != null)
            {
                // Kill is called only while the process is still running; if the user already
                // closed the viewer, the reference is just dropped.
                if (!HelpRun.HasExited) HelpRun.Kill();
                // Cleared so that the next open starts a fresh viewer instead of checking a dead
                // process.
                HelpRun = null;
            }
        }
        #endregion

        #region // 參數表格
        /// <summary>
        /// Fills the settings tables with their defaults: mode 0 every row, any other mode the
        /// working row 1 up to row mode (at most 3). The filled rows are marked not loaded.
        /// </summary>
        public static void InitiationSetTab(byte Mode)
        {
            // Mode selects the rows: 0 gives rows 0 to 3; 1 gives row 1 only; 2 gives rows 1 and
            // 2; 3 or more gives rows 1 to 3. So a nonzero mode never touches the defaults row 0.
            for (int Row = (Mode == 0 ? 0 : 1); Row <= (Mode == 0 ? 3 : Math.Min((int)Mode, 3)); Row++)
            {
                // Every slot is cleared first, because DefaultSetTab lists only the nonzero
                // defaults and relies on every other slot being 0.
                for (int i = 0; i < 1960; i++)
                {
                    SetTabParameter[Row, i] = 0;
                    // Refilled bytes are defaults, not values read from the reader, so their
                    // loaded flags are cleared.
                    CheckTabIsLoad[Row, i] = false;
                }
                // Even positions hold a slot and odd positions hold its value, so the array length
                // must stay even. Every listed slot is below 1960 and every value fits a byte; for
                // example, the pair 66, 0xE7 stores 231 in slot 66.
                for (int i = 0; i < DefaultSetTab.Length; i += 2)
                    SetTabParameter[Row, DefaultSetTab[i]] = (byte)DefaultSetTab[i + 1];
                // An HF reader starts with two more MR07 options on.
                if (Properties.Settings.Default.My_RunRFID != 2)
                {
                    // Slots 161 and 162 are not in DefaultSetTab, so this branch is the only place
                    // that sets them. My_RunRFID 2 means UHF, as SetBT_ID shows, so these slots
                    // stay 0 for a UHF reader.
                    SetTabParameter[Row, 161] = 1;
                    SetTabParameter[Row, 162] = 1;
                }
                // Runs last, after the defaults, so the name in slots 10 to 26 always matches the
                // current reader type.
                SetBT_ID((byte)Row);
            }
        }

        /// <summary>
        /// Sets the default Bluetooth name of the chosen reader type in the defaults row, and in
        /// the working rows while no reader is linked.
        /// </summary>
        public static void Default_BT_ID()
        {
            // The defaults row 0 is always rewritten. Rows 1 to 3 are rewritten only while no
            // reader is linked, so a name read from a linked reader is kept.
            for (byte Row = 0; Row < 4; Row++)
                if (Row == 0 || !LinkMachine) SetBT_ID(Row);
        }

        private static void SetBT_ID(byte Row)
        {
            // My_RunRFID 2 selects the UHF name; every other value selects the HF name.
            string Name = Properties.Settings.Default.My_RunRFID == 2 ? "UHF RFID Reader" : "HF RFID Reader";
            // Slot 10 holds the length of the name and slots 11 to 26 hold up to 16 characters.
            // Example: "HF RFID Reader" stores 14 in slot 10, its characters in slots 11 to 24,
            // and 0 in slots 25 and 26.
            SetTabParameter[Row, 10] = (byte)Name.Length;
            // All 16 character slots are written, and the ones past the name are set to 0. This
            // erases the tail of a longer name held earlier, for instance when the UHF name of 15
            // characters is replaced by the HF name of 14.
            for (int i = 0; i < 16; i++)
                SetTabParameter[Row, 11 + i] = i < Name.Length ? (byte)Name[i] : (byte)0;
        }

        /// <summary>
        /// Reads a number from the reader's version (MachineVersion " MODEL-M.NN..."): 0 the major
        /// digit, 1 the two-digit minor, 2 the number after them. 0 when there is none.
        /// </summary>
        public static byte CheckVersion(byte Index)
        {
            // The positions are fixed: index 0 reads 1 digit at 7, index 1 reads 2 digits at 9,
            // and any other index reads 2 digits at 11. Example: " MODEL-2.0513" gives 2, 5 and
            // 13.
            int Start = Index == 0 ? 7 : (Index == 1 ? 9 : 11);
            int Len = Index == 0 ? 1 : 2;
            int Value = 0;
            // The end is clamped to the string's length. A version shorter than the field gives
            // only the digits that exist, or 0 when the field starts past the end.
            for (int i = Start; i < Math.Min(Start + Len, MachineVersion.Length); i++)
            {
                // One non-digit anywhere in the field makes the whole result 0, even when earlier
                // digits were read.
                if (!char.IsDigit(MachineVersion[i])) return 0;
                // Subtracting '0' turns a digit character into its value; at most two digits are
                // read, so the result never exceeds 99 and always fits a byte.
                Value = Value * 10 + MachineVersion[i] - '0';
            }
            return (byte)Value;
        }
        #endregion

        #region // 轉換
        /// <summary>
        /// True when every character is a hexadecimal digit (IsHex) or a decimal digit.
        /// </summary>
        public static bool CheckHexadecimal(string Text, bool IsHex)
        {
            // An empty string has no character to reject, so it returns true.
            foreach (char c in Text)
            {
                if (c >= '0' && c <= '9') continue;
                // Letters are accepted only in hex mode, in either case. For example, "1a" passes
                // with IsHex true and fails with IsHex false.
                if (IsHex && ((c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f'))) continue;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Len bytes of a table row from Start, as text.
        /// </summary>
        public static string SwapParameterShow(byte Tab, short Start, byte Len)
        {
            // Each byte becomes the character with the same code, so slot values from 0 to 255 map
            // one to one to characters. Zero bytes are kept as '\0' characters and do not end the
            // text.
            StringBuilder sb = new StringBuilder();
            // Start + Len must stay within the row's 1960 slots; otherwise the array index throws
            // IndexOutOfRangeException.
            for (int i = 0; i < Len; i++)
                sb.Append((char)SetTabParameter[Tab, Start + i]);
            return sb.ToString();
        }

        /// <summary>
        /// Len bytes of a table row from Start, each shown through gSwapASCII with Mode.
        /// </summary>
        public static string SwapParameterShow(byte Tab, short Start, byte Len, byte Mode)
        {
            StringBuilder sb = new StringBuilder();
            // Example: the bytes 0x41 and 0x0D give "A<0D>" in mode 1, "41 0D " in mode 2 and "A"
            // followed by a carriage return in mode 3.
            for (int i = 0; i < Len; i++)
                sb.Append(gSwapASCII(SetTabParameter[Tab, Start + i], Mode));
            return sb.ToString();
        }

        /// <summary>
        /// Len bytes of a table row from Start, as upper-case hex pairs.
        /// </summary>
        public static string SwapHexadecimalShow(byte Tab, short Start, byte Len)
        {
            StringBuilder sb = new StringBuilder();
            // Two digits per byte with no separator, so Len bytes give 2 * Len characters; for
            // example, 0xE7 and 0x00 give "E700".
            for (int i = 0; i < Len; i++)
                sb.Append(SetTabParameter[Tab, Start + i].ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// One byte for display: mode 2 as hex with a trailing space ("0D "), mode 3 as the plain
        /// character, otherwise printable characters as they are and the others as "&lt;0D&gt;".
        /// </summary>
        public static string gSwapASCII(byte Value, byte Mode)
        {
            // Only mode 2 adds the space, so consecutive bytes stay apart; for example, 0x0D gives
            // "0D ".
            if (Mode == 2) return Value.ToString("X2") + " ";
            // 0x20 to 0x7E are the printable ASCII codes. Mode 3 passes every byte through as a
            // character, control codes included. Any mode other than 2 and 3 behaves like mode 1.
            if (Mode == 3 || (Value > 0x1f && Value < 0x7f)) return ((char)Value).ToString();
            return "<" + Value.ToString("X2") + ">";
        }

        public static string gSwapASCII(byte Value)
        {
            // The short overload always uses mode 1: printable characters as they are and the
            // others in angle brackets.
            return gSwapASCII(Value, 1);
        }

        /// <summary>
        /// 複製: Len bytes of Source from Start, as a new array.
        /// </summary>
        public static byte[] CopyArray(byte[] Source, short Start, short Len)
        {
            // A Len of 0 gives an empty array. The copy below throws ArgumentException when Start
            // + Len runs past the end of Source.
            byte[] Result = new byte[Len];
            // The result is a separate array, so later changes to it do not reach Source.
            Array.Copy(Source, Start, Result, 0, Len);
            return Result;
        }

        /// <summary>
        /// The file name part of a path, with either separator.
        /// </summary>
        public static string GetFileName(string FilePath)
        {
            // Both separators are searched, so paths with either slash work. When there is no
            // separator, LastIndexOfAny gives -1, and +1 turns it into 0, which returns the whole
            // string. Example: "C:\fw\a.bin" gives "a.bin"; a path that ends in a separator gives
            // an empty string.
            return FilePath.Substring(FilePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }
        #endregion
    }
}
