/*
 * Turns slots of the byte table MyFunction.SetTabParameter into reader command strings and display
 * text, and checks the text replies a reader sends back, storing the values they carry into the
 * same table. ShowSetTabStr takes a slot index and a mode and hands the slot to one builder. For
 * most settings a builder returns a read command with Mode 1, a write command built from the slot
 * values with Mode 2, and a display string with any other mode. CheckOrder handles a command in
 * three steps: Mode 0 loads a default parameter, Mode 1 checks the outgoing parameter and puts the
 * default back if the check fails, and Mode 2 splits a received reply and parses it. Mode 2 reads
 * raw bytes from OrderP_Buff, so the caller must fill that field first, and for Modes 0 and 1
 * CheckOrderStr and CheckOrderType must already name the command. Builders read row SendTabIndex,
 * while accepted reply values are written to row MyFunction.SourceTableLoad and to row 1.
 */
using System;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Each instance holds the state of one command exchange in its fields. Calls are not
    /// independent: a Mode 2 CheckOrder call replaces the command fields, IsM_WR_One and IsTagIndex
    /// leave a slot in PlaceIndex for the next step, and IsTagNameCode leaves a flag that
    /// MR10_SetTagName reads.
    /// </summary>
    public class OrdersHandle
    {
        /// <summary>
        /// IsTagNameCode sets this to 0 for a name flag slot and to 1 for the first name byte slot,
        /// and MR10_SetTagName reads it to tell the two apart. IsTagNameCode resets it to 0 on
        /// every call, so only the most recent dispatch through ShowSetTabStr counts.
        /// </summary>
        private byte TagNameRunType;

        /// <summary>
        /// Four-letter command name such as MR04. CheckOrder sets it from the reply only in Mode 2.
        /// In Modes 0 and 1 it routes on whatever the caller stored here. CheckMDEF compares it
        /// with MEND to mark the link down.
        /// </summary>
        public string CheckOrderStr;

        /// <summary>
        /// Fifth character of the command. Most checkers treat R as a read and anything else as a
        /// write. CheckMVER, CheckMDEF, CheckMLNK, CheckMCMD, CheckMTXT and CheckMTEST overwrite it
        /// in Mode 0, and most of them in a failed Mode 1, with the letter their command needs.
        /// </summary>
        public string CheckOrderType;

        /// <summary>
        /// Text after the first five characters of a command or reply. In a checker, Mode 0 sets it
        /// to the default, a failed Mode 1 check restores the default, and Mode 2 parses it
        /// character by character.
        /// </summary>
        public string OrderParameter;

        /// <summary>
        /// Raw bytes of the reply. The checkers read byte 5 + i in step with character i of
        /// OrderParameter, because the first five bytes hold the command name and the type letter.
        /// Byte values are compared as ASCII codes, 48 for 0 and 44 for a comma. CheckACK expects
        /// exactly six bytes here.
        /// </summary>
        public byte[] OrderP_Buff;

        /// <summary>
        /// Table slot that the current reply value is stored into. IsM_WR_One and IsTagIndex set it
        /// before the matching checker writes to it. The MR05, MR06 and MR07 reply loops reuse it
        /// as a running target while walking the flags.
        /// </summary>
        private short PlaceIndex;

        /// <summary>
        /// Row of MyFunction.SetTabParameter that every builder reads. It starts at 1. Reply
        /// checkers ignore it and write to row 1 and to row MyFunction.SourceTableLoad.
        /// </summary>
        public byte SendTabIndex = 1;

        /// <summary>
        /// Builds text for slot 100. Mode 1 gives the fixed read command, and Mode 2 the write
        /// command with the value in decimal, so 2 gives MR01W2. Any other mode gives display text
        /// from MyFunction.LanguageCollectStr. Most builders below follow this three-way split. The
        /// values 0 to 2 are the range CheckMR01_WR accepts in both directions.
        /// </summary>
        public string MR01_OperationType(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR01R0";
            }

            if (Mode == 2)
            {
                return "MR01W" + bValue.ToString();
            }

            string text;
            // Values 0 to 2 each pick one text. Anything else has no text and shows as an empty
            // string.
            switch (bValue)
            {
                case 0:
                    {
                        text = MyFunction.LanguageCollectStr[209];
                        break;
                    }
                case 1:
                    {
                        text = MyFunction.LanguageCollectStr[210];
                        break;
                    }
                case 2:
                    {
                        text = MyFunction.LanguageCollectStr[165];
                        break;
                    }
                default:
                    {
                        text = "";
                        break;
                    }
            }
            return text;
        }

        /// <summary>
        /// Same three-way split as MR01_OperationType, for slot 101. CheckM_WR1 fills that slot
        /// with 0 or 1, the two values that have display text here. Any other value shows as empty.
        /// </summary>
        public string MR02_ReadingMode(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR02R0";
            }

            if (Mode == 2)
            {
                return "MR02W" + bValue.ToString();
            }

            string text;
            switch (bValue)
            {
                case 0:
                    {
                        text = MyFunction.LanguageCollectStr[212];
                        break;
                    }
                case 1:
                    {
                        text = MyFunction.LanguageCollectStr[213];
                        break;
                    }
                default:
                    {
                        text = "";
                        break;
                    }
            }
            return text;
        }

        /// <summary>
        /// Same split, for slot 103. Display depends on the reader type in
        /// Properties.Settings.Default.My_RunRFID: type 2 has its own texts for 0 to 4, and every
        /// other type has texts for 0 to 2 only.
        /// </summary>
        public string MR03_TagInfo(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR03R0";
            }

            if (Mode == 2)
            {
                return "MR03W" + bValue.ToString();
            }

            string result;
            switch (bValue)
            {
                case 0:
                    {
                        if (Properties.Settings.Default.My_RunRFID == 2)
                        {
                            result = MyFunction.LanguageCollectStr[88];
                        }
                        else
                        {
                            result = MyFunction.LanguageCollectStr[214];
                        }
                        break;
                    }
                case 1:
                    {
                        if (Properties.Settings.Default.My_RunRFID == 2)
                        {
                            result = MyFunction.LanguageCollectStr[91];
                        }
                        else
                        {
                            result = MyFunction.LanguageCollectStr[215];
                        }
                        break;
                    }
                case 2:
                    {
                        if (Properties.Settings.Default.My_RunRFID == 2)
                        {
                            // Under reader type 2, value 2 is shown as the texts for values 0 and
                            // 1 with a third text between them.
                            result = MyFunction.LanguageCollectStr[88] + MyFunction.LanguageCollectStr[85] + MyFunction.LanguageCollectStr[91];
                        }
                        else
                        {
                            result = MyFunction.LanguageCollectStr[166];
                        }
                        break;
                    }
                default:
                    {
                        // Only reader type 2 gives text for 3 and 4. Every other case ends in the
                        // empty string below, including 3 and 4 under other reader types.
                        if (Properties.Settings.Default.My_RunRFID == 2)
                        {
                            if (bValue == 3)
                            {
                                result = MyFunction.LanguageCollectStr[350];
                                break;
                            }

                            if (bValue == 4)
                            {
                                result = MyFunction.LanguageCollectStr[351];
                                break;
                            }
                        }

                        result = "";
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Builds text for slot 104. The write sends the value as two uppercase hex digits, the
        /// form CheckMR04R parses back into the slot and CheckMR04W checks before sending.
        /// </summary>
        public string MR04_Tag_List(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR04R0";
            }

            if (Mode == 2)
            {
                // Reader type 1 sends 0 whatever the slot holds, so under that type the write
                // command is always MR04W00.
                if (Properties.Settings.Default.My_RunRFID == 1)
                {
                    bValue = 0;
                }
                // The value is padded to two uppercase hex digits: 64 becomes 40 and 5 becomes 05,
                // giving MR04W40 or MR04W05. The pad keeps the fixed two-character width that
                // CheckMR04R requires.
                return "MR04W" + Convert.ToString(bValue, 16).PadLeft(2, '0').ToUpper();
            }

            // Display shows a positive count in decimal and shows 0 as the text at index 207.
            if (bValue > 0)
            {
                return bValue.ToString();
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for the pair of slots 107 and 108. Mode 2 ignores Index and bValue and sends
        /// both slots of row SendTabIndex, so changing either one writes the whole pair.
        /// </summary>
        public string MR13_SessionDelay(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR13R0";
            }

            if (Mode == 2)
            {
                string command = "MR13W";
                // Each slot becomes two uppercase hex digits, joined by a comma. Slots holding 10
                // and 5 give MR13W0A,05, the five-character layout CheckMR13R and CheckMR13W
                // expect.
                command += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 107], 16).PadLeft(2, '0').ToUpper() + ",";
                return command + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 108], 16).PadLeft(2, '0').ToUpper();
            }

            // Slot 107 is shown as a count: the text at 225 follows 1 and the text at 228 follows
            // larger values. Any other Index is treated as slot 108.
            if (Index == 107)
            {
                if (bValue == 1)
                {
                    return bValue + MyFunction.LanguageCollectStr[225];
                }

                if (bValue > 1)
                {
                    return bValue + MyFunction.LanguageCollectStr[228];
                }
            }
            else
            {
                if (bValue > 0)
                {
                    // Slot 108 is shown in units of 100, so 3 becomes 300 followed by the text at
                    // 226.
                    return (bValue * 100) + MyFunction.LanguageCollectStr[226];
                }
            }
            // Reached when slot 107 or slot 108 holds 0.
            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for the four flags in slots 110 to 113 of row SendTabIndex. No value is
        /// passed in because all four are read from the table.
        /// </summary>
        public string MR05_SelectTagType(byte Mode)
        {
            if (Mode == 1)
            {
                return "MR05R0";
            }

            var text = "";

            switch (Mode)
            {
                case 2:
                    {
                        text = "MR05W";
                        // The write lists the four flags in slot order with commas between them.
                        // Flags 1, 0, 1, 1 give MR05W1,0,1,1, the seven-character form CheckMR05R
                        // parses.
                        for (var i = (byte)0; i < 4; i++)
                        {
                            text += MyFunction.SetTabParameter[SendTabIndex, 110 + i];
                            if (i < 3)
                            {
                                text += ",";
                            }
                        }
                        break;
                    }
                default:
                    {
                        // Display adds the text at index 137 + i for each flag that is 1. Each
                        // such entry gets a comma after it unless it is the fourth.
                        for (var i = (byte)0; i < 4; i++)
                        {
                            if (MyFunction.SetTabParameter[SendTabIndex, 110 + i] == 1)
                            {
                                text += MyFunction.LanguageCollectStr[137 + i];
                                if (i < 3)
                                {
                                    text += ",";
                                }
                            }
                        }

                        break;
                    }
            }

            return text;
        }

        /// <summary>
        /// Maps a slot of a tag-type group to the one-character group code that the reader commands
        /// carry. The codes run 0 to 9 and then : to @, which are ASCII 48 to 64, the same range
        /// IsTagIndex turns back into slots. Each group is listed by its base slot, its name flag
        /// slot and, where it has them, two block slots. Any unlisted slot gives an empty code, so
        /// the command then has nothing in that position.
        /// </summary>
        private string SwapTagCode(short Index)
        {
            if (Index == 220 || Index == 221 || Index == 238 || Index == 240)
            {
                return "0";
            }

            if (Index == 450 || Index == 451 || Index == 468 || Index == 470)
            {
                return "1";
            }

            if (Index == 1240 || Index == 1241 || Index == 1260 || Index == 1261)
            {
                return "2";
            }

            if (Index == 1270 || Index == 1271)
            {
                return "3";
            }

            if (Index == 1010 || Index == 1011 || Index == 1028 || Index == 1030)
            {
                return "4";
            }

            if (Index == 1290 || Index == 1291 || Index == 1310 || Index == 1311)
            {
                return "5";
            }

            if (Index == 1320 || Index == 1321)
            {
                return "6";
            }

            if (Index == 1340 || Index == 1341 || Index == 1360 || Index == 1361)
            {
                return "7";
            }

            if (Index == 1370 || Index == 1371 || Index == 1390 || Index == 1391)
            {
                return "8";
            }

            if (Index == 1400 || Index == 1401 || Index == 1420 || Index == 1421)
            {
                return "9";
            }

            if (Index == 1500 || Index == 1501 || Index == 1520 || Index == 1521)
            {
                return ":";
            }

            if (Index == 1540 || Index == 1541 || Index == 1560 || Index == 1561)
            {
                return ";";
            }

            if (Index == 1580 || Index == 1581 || Index == 1600 || Index == 1601)
            {
                return "<";
            }

            if (Index == 1460 || Index == 1461 || Index == 1480 || Index == 1481)
            {
                return "=";
            }

            if (Index == 1620 || Index == 1621 || Index == 1640 || Index == 1641)
            {
                return ">";
            }

            if (Index == 1650 || Index == 1651 || Index == 1670 || Index == 1671)
            {
                return "?";
            }

            if (Index == 1680 || Index == 1681 || Index == 1700 || Index == 1701)
            {
                return "@";
            }

            return "";
        }

        /// <summary>
        /// Builds text for the on/off slot at the base of a tag-type group, as listed in
        /// IsTagOnOff. Slot 450 holding 1 gives MTR1R1 for a read and MTR1W1,1 for a write. Display
        /// shows 1 as the text at 208 and any other value as the text at 207, the same rule most
        /// on/off builders here use.
        /// </summary>
        public string MTR1_SetTagStatus(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MTR1R" + SwapTagCode(Index);
            }

            if (Mode == 2)
            {
                return "MTR1W" + SwapTagCode(Index) + "," + MyFunction.SetTabParameter[SendTabIndex, Index];
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for a tag name. Index is either the name flag slot, one above a group base,
        /// or the first name byte, two slots higher. IsTagNameCode marks which by setting
        /// TagNameRunType, so this method relies on that call having just run for the same Index.
        /// The stored layout is flag, then length, then up to ten name bytes, as CheckMR10R writes
        /// it.
        /// </summary>
        public string MR10_SetTagName(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR10R" + SwapTagCode(Index);
            }

            var result = "";

            if (Mode == 2)
            {
                // Steps back from the first name byte to the flag slot, so 223 becomes 221 and the
                // command is built from the flag onward.
                if (TagNameRunType == 1)
                {
                    Index = (short)(Index - 2);
                }
                // The command holds the group code, the flag and a comma. A cleared flag in slot
                // 221 therefore gives MR10W0,0, with no name after it.
                result = "MR10W" + SwapTagCode(Index) + "," + MyFunction.SetTabParameter[SendTabIndex, Index] + ",";
                // A set flag appends the name. With slot 222 holding 3, the three bytes from slot
                // 223 are passed to MyFunction.SwapParameterShow.
                if (MyFunction.SetTabParameter[SendTabIndex, Index] == 1)
                {
                    result += MyFunction.SwapParameterShow(SendTabIndex, (short)(Index + 2), MyFunction.SetTabParameter[SendTabIndex, Index + 1]);
                }
            }
            else
            {
                // Display from the first name byte takes the length from the slot just below it
                // and shows the name whatever the flag says.
                if (TagNameRunType == 1)
                {
                    result = MyFunction.SwapParameterShow(SendTabIndex, Index, MyFunction.SetTabParameter[SendTabIndex, Index - 1]);
                }
                else
                {
                    // Display from the flag slot shows the name only while the flag is 1, and the
                    // text at 207 otherwise.
                    if (MyFunction.SetTabParameter[SendTabIndex, Index] == 1)
                    {
                        result = MyFunction.SwapParameterShow(SendTabIndex, (short)(Index + 2), MyFunction.SetTabParameter[SendTabIndex, Index + 1]);
                    }
                    else
                    {
                        result = MyFunction.LanguageCollectStr[207];
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds text for a block-on slot as listed in IsTagBlockOn. Slot 468 holding 1 gives
        /// MR11R1 for a read and MR11W1,1 for a write. CheckMR11R maps the group code in a reply
        /// back to the same slot through IsTagIndex with kind 1.
        /// </summary>
        public string MR11_SetDataBlock(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR11R" + SwapTagCode(Index);
            }

            if (Mode == 2)
            {
                return "MR11W" + SwapTagCode(Index) + "," + MyFunction.SetTabParameter[SendTabIndex, Index];
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for a set-block slot as listed in IsTagSetBlock. The result does not depend
        /// on Index: Mode 1 gives MR12R0, Mode 2 the bare MR12W, and any other mode an empty
        /// string.
        /// </summary>
        public string MR12_SetBlock_KEY(int Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR12R0";
            }

            var command = "";

            if (Mode == 2)
            {
                command = "MR12W";
            }

            return command;
        }

        /// <summary>
        /// Maps a slot to the base of the group whose values travel together in one MR06 or MR07
        /// command. The groups differ by reader type. A result of 0 means the slot is in no group,
        /// and both callers then build an empty command.
        /// </summary>
        private short CheckIndex(short Index)
        {
            // Slots 130 and 131 head the output-UID group under every reader type.
            if (Index == 130 || Index == 131)
            {
                return 130;
            }

            if (Properties.Settings.Default.My_RunRFID == 2)
            {
                // Reader type 2 bases its UID group at 136 and its block group, slots 160 to 166,
                // at 160.
                if (Index == 136 || Index == 140 || Index == 141 || Index == 132 || Index == 133 || Index == 134 ||
                Index == 135 || Index == 137 || Index == 138)
                {
                    return 136;
                }
                if (Index == 160 || Index == 161 || Index == 162 || Index == 163 || Index == 164 || Index == 165 ||
                    Index == 166)
                {
                    return 160;
                }
            }
            else
            {
                // Other reader types fold slots 132 to 135 and 140 to 143 into the UID group at
                // 130, and use slots 160 to 165 as the block group.
                if (Index == 132 || Index == 133 || Index == 134 || Index == 135 || Index == 140 || Index == 141 ||
                    Index == 142 || Index == 143)
                {
                    return 130;
                }
                if (Index == 160 || Index == 161 || Index == 162 || Index == 163 || Index == 164 || Index == 165)
                {
                    return 160;
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds text for the output-UID flags. Mode 2 rebuilds the whole command from every flag
        /// of the group CheckIndex finds, so the slot that changed only selects the group and never
        /// travels alone.
        /// </summary>
        public string MR06_OutUID(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR06R0";
            }

            if (Mode == 2)
            {
                var command = "";
                var baseIndex = CheckIndex(Index);
                if (baseIndex != 0)
                {
                    command = "MR06W";
                    int tempIndex = baseIndex;
                    // Reader type 2 sends eleven flags in a fixed order: 136, 130, 131, 140, 141,
                    // 132 to 135, 137 and 138. CheckMR06R stores a reply in the same order.
                    if (Properties.Settings.Default.My_RunRFID == 2)
                    {
                        command += MyFunction.SetTabParameter[SendTabIndex, 136] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 130] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 131] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 140] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 141] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 132] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 133] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 134] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 135] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 137] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, 138];
                    }
                    else
                    {
                        // Other types send ten flags: base to base + 3, then base + 10 to base +
                        // 13, then base + 4 and base + 5. With base 130 that is 130 to 133, 140 to
                        // 143, 134 and 135, the order CheckMR06R uses for these types.
                        for (tempIndex = baseIndex; tempIndex < baseIndex + 4; tempIndex++)
                        {
                            command = command + MyFunction.SetTabParameter[SendTabIndex, tempIndex] + ",";
                        }

                        for (tempIndex = baseIndex + 10; tempIndex < baseIndex + 14; tempIndex++)
                        {
                            command = command + MyFunction.SetTabParameter[SendTabIndex, tempIndex] + ",";
                        }

                        command = command + MyFunction.SetTabParameter[SendTabIndex, baseIndex + 4] + ",";
                        command += MyFunction.SetTabParameter[SendTabIndex, baseIndex + 5];
                    }
                }
                return command;
            }

            // Under reader type 2, slot 136 has its own texts for 0 and 1. Every other flag is
            // shown as on or off.
            if (Properties.Settings.Default.My_RunRFID == 2)
            {
                if (Index == 136)
                {
                    if (bValue == 0)
                    {
                        return MyFunction.LanguageCollectStr[266];
                    }

                    if (bValue == 1)
                    {
                        return MyFunction.LanguageCollectStr[267];
                    }
                }
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for the output-block values in slots 160 to 166, grouped by CheckIndex. As
        /// in MR06_OutUID, Mode 2 sends the whole group.
        /// </summary>
        public string MR07_OutBlock(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR07R0";
            }

            if (Mode == 2)
            {
                var command = "";
                var baseIndex = CheckIndex(Index);
                if (baseIndex != 0)
                {
                    command = "MR07W";
                    if (Properties.Settings.Default.My_RunRFID == 2)
                    {
                        // Reader type 2 sends seven values, 160 to 166, with a comma after all but
                        // the last.
                        for (var j = baseIndex; j < baseIndex + 7; j++)
                        {
                            command += MyFunction.SetTabParameter[SendTabIndex, j];
                            if (j < baseIndex + 6)
                            {
                                command += ",";
                            }
                        }
                    }
                    else
                    {
                        // Other types send four values, or six when MyFunction.CheckVersion(0) is
                        // above 2. This gives parameters of 7 or 11 characters, such as 1,0,0,0 or
                        // 1,0,0,0,2,0, the lengths CheckMR07R expects.
                        short fieldCount = 4;
                        if (MyFunction.CheckVersion(0) > 2)
                        {
                            fieldCount = 6;
                        }
                        for (var j = baseIndex; j < baseIndex + fieldCount; j++)
                        {
                            command += MyFunction.SetTabParameter[SendTabIndex, j];
                            if (j < baseIndex + (fieldCount - 1))
                            {
                                command += ",";
                            }
                        }
                    }
                }
                return command;
            }

            // Slot 164 under reader type 1 and slot 166 under type 2 have their own display texts.
            // For 164 the text at 471 is used only when CheckVersion(2) is 10 and the value is 2.
            // Otherwise 1 shows the text at 268 and any other value the text at 259.
            if (Index == 164 && Properties.Settings.Default.My_RunRFID == 1)
            {
                if (MyFunction.CheckVersion(2) == 10 && bValue == 2)
                {
                    return MyFunction.LanguageCollectStr[471];
                }

                if (bValue == 1)
                {
                    return MyFunction.LanguageCollectStr[268];
                }

                return MyFunction.LanguageCollectStr[259];
            }
            if (Index == 166 && Properties.Settings.Default.My_RunRFID == 2)
            {
                if (bValue == 1)
                {
                    return MyFunction.LanguageCollectStr[268];
                }

                return MyFunction.LanguageCollectStr[259];
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for slot 170, an on/off setting that CheckM_WR1 fills from a single-digit
        /// reply.
        /// </summary>
        public string MR08_NotAvailable(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR08R0";
            }

            if (Mode == 2)
            {
                return "MR08W" + bValue.ToString();
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for slot 190. When IsRun_RFID_Type is 1, writing 1 also clears row 1 slot
        /// 1956 if it is 1 and sets row 1 slot 100 to 0 if it is positive. MM04_MemoryStatus does
        /// the reverse for slot 190, so in row 1 only one of the two settings stays on.
        /// </summary>
        public string MR09_NoFindTag(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR09R0";
            }

            // These clears act on row 1 directly and happen before the command is returned.
            // Building the write command therefore already changes the table, whatever happens to
            // the command afterwards.
            if (MyFunction.IsRun_RFID_Type == 1 && Mode == 2)
            {
                if (MyFunction.SetTabParameter[1, 1956] == 1 && bValue == 1)
                {
                    MyFunction.SetTabParameter[1, 1956] = 0;
                }
                if (MyFunction.SetTabParameter[1, 100] > 0 && bValue == 1)
                {
                    MyFunction.SetTabParameter[1, 100] = 0;
                }
            }
            if (Mode == 2)
            {
                return "MR09W" + bValue.ToString();
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for slots 1518, 1490, 1494 and 1492. The write sends a flag, a hex byte and
        /// two digits, for example MR14W0,00,3,0, in the order CheckMR14R stores a reply and
        /// CheckMR14W checks.
        /// </summary>
        public string MR14_ISO14443B_AFIs(byte Mode)
        {
            if (Mode == 1)
            {
                return "MR14R0";
            }

            if (Mode == 2)
            {
                var command = "MR14W" + MyFunction.SetTabParameter[SendTabIndex, 1518] + ",";
                command += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1490], 16).PadLeft(2, '0').ToUpper() + ",";
                command += MyFunction.SetTabParameter[SendTabIndex, 1494] + ",";
                return command + MyFunction.SetTabParameter[SendTabIndex, 1492];
            }

            // Display starts with slot 1490 as two hex digits in angle brackets.
            var display = "<" + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1490], 16).PadLeft(2, '0').ToUpper() + ">  , ";
            if (MyFunction.SetTabParameter[SendTabIndex, 1494] > 0)
            {
                // A nonzero slot 1494 is shown as 7 plus its value in percent, so 3 shows 10 %. A
                // zero value adds nothing.
                var percent = (byte)(7 + MyFunction.SetTabParameter[SendTabIndex, 1494]);
                display = display + percent + " %  , ";
            }
            // Slot 1492 is used as a power of two, so 3 shows 8 Slots and 0 shows 1 Slots.
            // Math.Pow returns a double, which is printed without a fraction for these values.
            var slotCount = Math.Pow(2.0, MyFunction.SetTabParameter[SendTabIndex, 1492]);
            display = display + slotCount + " Slots";
            return display;
        }

        /// <summary>
        /// Builds text for slots 1308, 1316, 1318 and 1338 in the same shape as
        /// MR14_ISO14443B_AFIs, with its own display rules for the last two.
        /// </summary>
        public string MR15_ISO15693_AFIs(byte Mode)
        {
            if (Mode == 1)
            {
                return "MR15R0";
            }

            if (Mode == 2)
            {
                var command = "MR15W" + MyFunction.SetTabParameter[SendTabIndex, 1308] + ",";
                command += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1316], 16).PadLeft(2, '0').ToUpper() + ",";
                command += MyFunction.SetTabParameter[SendTabIndex, 1318] + ",";
                return command + MyFunction.SetTabParameter[SendTabIndex, 1338];
            }

            var display = "<" + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1316], 16).PadLeft(2, '0').ToUpper() + ">  , ";
            if (MyFunction.SetTabParameter[SendTabIndex, 1318] > 0)
            {
                // Slot 1318 uses a fixed table instead of a formula: 1 to 5 show 10, 14, 20, 30
                // and 100 percent, and any other nonzero value adds nothing.
                switch (MyFunction.SetTabParameter[SendTabIndex, 1318])
                {
                    case 1:
                        {
                            display += "10 %  , ";
                            break;
                        }
                    case 2:
                        {
                            display += "14 %  , ";
                            break;
                        }
                    case 3:
                        {
                            display += "20 %  , ";
                            break;
                        }
                    case 4:
                        {
                            display += "30 %  , ";
                            break;
                        }
                    case 5:
                        {
                            display += "100 %  , ";
                            break;
                        }
                }
            }

            // Slot 1338 adds a slot text for 0 and 1 only. Any other value leaves the display
            // ending after the percentage part.
            if (MyFunction.SetTabParameter[SendTabIndex, 1338] == 0)
            {
                display += "1 of 4 Slots";
            }
            else
            {
                if (MyFunction.SetTabParameter[SendTabIndex, 1338] == 1)
                {
                    display += "1 of 256 Slots";
                }
            }

            return display;
        }

        /// <summary>
        /// Turns a small number into one ASCII character by adding 48: 0 to 9 become digits, 10
        /// becomes : and 15 becomes ?. Values above 9 therefore still fit in one character
        /// position. The checkers decode the character by subtracting 48 again.
        /// </summary>
        private string SwapOneValue(byte bValue)
        {
            var p1 = new byte[1];
            p1[0] = (byte)(bValue + 48);
            return System.Text.Encoding.ASCII.GetString(p1);
        }

        /// <summary>
        /// Builds text for slots 1638, 1610, 1611, 1618, 1613 and 1615.
        /// </summary>
        public string MR16_Felica_SCs(byte Mode)
        {
            if (Mode == 1)
            {
                return "MR16R0";
            }

            if (Mode == 2)
            {
                // The write joins slots 1610 and 1611 as four hex digits and encodes slot 1618
                // with SwapOneValue, for example MR16W0,FFFF,3,0,0. This is the 12-character form
                // CheckMR16R and CheckMR16W expect.
                var command = "MR16W" + MyFunction.SetTabParameter[SendTabIndex, 1638] + ",";
                command += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1610], 16).PadLeft(2, '0').ToUpper();
                command += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1611], 16).PadLeft(2, '0').ToUpper() + ",";
                command += SwapOneValue(MyFunction.SetTabParameter[SendTabIndex, 1618]) + ",";
                command += MyFunction.SetTabParameter[SendTabIndex, 1613] + ",";
                return command + MyFunction.SetTabParameter[SendTabIndex, 1615];
            }

            // Display shows each of the two hex bytes in its own pair of angle brackets.
            var display = "<" + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1610], 16).PadLeft(2, '0').ToUpper() + ">";
            display = display + "<" + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1611], 16).PadLeft(2, '0').ToUpper() + ">  , ";
            // Slot 1618 is shown as 7 plus its value in percent, only for values 1 to 23.
            if (MyFunction.SetTabParameter[SendTabIndex, 1618] > 0 && MyFunction.SetTabParameter[SendTabIndex, 1618] < 24)
            {
                var percent = (byte)(7 + MyFunction.SetTabParameter[SendTabIndex, 1618]);
                display = display + percent + " %  , ";
            }
            // Slot 1613 is used as a power of two, so 4 shows 16 Slots.
            var slotCount = Math.Pow(2.0, MyFunction.SetTabParameter[SendTabIndex, 1613]);
            display = display + slotCount + " Slots  , ";
            // Slot 1615 picks one of four request texts. Any other value adds nothing after the
            // slot count.
            if (MyFunction.SetTabParameter[SendTabIndex, 1615] == 0)
            {
                display += "No Request";
            }
            else
            {
                switch (MyFunction.SetTabParameter[SendTabIndex, 1615])
                {
                    case 1:
                        {
                            display += "System Code Request";
                            break;
                        }
                    case 2:
                        {
                            display += "Communication Parameter Request";
                            break;
                        }
                    case 3:
                        {
                            display += "Other RFU";
                            break;
                        }
                }
            }

            return display;
        }

        /// <summary>
        /// Builds text for the filter bits of two groups: three bytes from slot 150 and three bytes
        /// from slot 155.
        /// </summary>
        public string MR17_UHF_SchemeFilterTag(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                // The read names the group: Index 155 asks for group 1 and any other Index for
                // group 0.
                if (Index == 155)
                {
                    return "MR17R1";
                }

                return "MR17R0";
            }

            if (Mode == 2)
            {
                var command = "MR17W";
                // When IsRun_RFID_Type is 1, the setting is a single value sent as it is.
                if (MyFunction.IsRun_RFID_Type == 1)
                {
                    command += bValue.ToString();
                }
                else
                {
                    // Otherwise the group number comes first and the three bytes follow as hex.
                    if (Index == 150)
                    {
                        command += "0,";
                    }
                    else
                    {
                        command += "1,";
                    }

                    var hexDigits = "";
                    // Three bytes give six hex digits, of which only the first five are sent.
                    // Bytes FF, FF, C0 give FFFFC0 and the command MR17W0,FFFFC. CheckMR17R
                    // appends a 0 to turn the five digits back into three bytes.
                    for (short j = 0; j < 3; j += 1)
                    {
                        hexDigits += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, Index + j], 16).PadLeft(2, '0');
                    }

                    command += hexDigits.Substring(0, 5).ToUpper();
                }

                return command;
            }
            else
            {
                if (Index == 150 || Index == 155)
                {
                    if (MyFunction.IsRun_RFID_Type == 1)
                    {
                        if (bValue == 0)
                        {
                            return MyFunction.LanguageCollectStr[463];
                        }

                        if (bValue == 1)
                        {
                            return MyFunction.LanguageCollectStr[464];
                        }
                    }
                    else
                    {
                        // Display spreads the three bytes into 24 bits, most significant bit
                        // first. Each of the first 18 bits that is set adds the text at 366 plus
                        // the bit position.
                        var bits = "";
                        var labels = "";
                        for (short j = 0; j < 3; j += 1)
                        {
                            bits += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, Index + j], 2).PadLeft(8, '0');
                        }

                        byte mNULL = 0;
                        for (short j = 0; j < 18; j += 1)
                        {
                            if (bits.Substring(j, 1) == "1")
                            {
                                labels += MyFunction.LanguageCollectStr[366 + j];
                                // Group 155 stops at the first set bit, so it shows one name at
                                // most.
                                if (Index == 155)
                                {
                                    break;
                                }

                                if (j < 18)
                                {
                                    labels += ",";
                                }

                                mNULL += 1;
                            }
                        }

                        // When all 18 bits are set, the list is replaced by the text at 365.
                        if (mNULL == 18)
                        {
                            labels = MyFunction.LanguageCollectStr[365];
                        }

                        return labels;
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Turns a byte count in the slot into a bit count written as two uppercase hex digits: 4
        /// bytes give 32 bits, written 20.
        /// </summary>
        private string CalculateFilterLen(short Index)
        {
            var bitCount = MyFunction.SetTabParameter[SendTabIndex, Index] * 8;
            return Convert.ToString(bitCount, 16).PadLeft(2, '0').ToUpper();
        }

        /// <summary>
        /// Builds text for two filter schemes, one from slot 1710 and one from slot 1777. Each
        /// holds a mode, a hex byte, a byte count and two data blocks, the layout CheckMR18R
        /// stores.
        /// </summary>
        public string MR18_UHF_FilterScheme(short Index, byte bValue, byte Mode)
        {
            byte len = 0;
            var hexData = "";

            if (Mode == 1)
            {
                // The read asks for scheme 0 when Index lies in 1710 to 1745 and for scheme 1
                // otherwise.
                if (Index >= 1710 && Index <= 1745)
                {
                    return "MR18R0";
                }

                return "MR18R1";
            }

            if (Mode == 2)
            {
                var command = "MR18W";
                if (Index >= 1710 && Index <= 1745)
                {
                    // The byte count in slot 1712 is sent doubled, as the number of hex
                    // characters: 2 bytes are sent as 04, the LL field CheckMR18W checks.
                    command = command + "0,"
                        + MyFunction.SetTabParameter[SendTabIndex, 1710] + "," +
                          Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1711], 16).PadLeft(2, '0').ToUpper()
                          + "," +
                          Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1712] * 2, 16).PadLeft(2, '0').ToUpper()
                          + ",";
                    len = MyFunction.SetTabParameter[SendTabIndex, 1712];
                    // With count 2 and bytes AB and CD in slots 1713 and 1714, the command so far
                    // reads MR18W0,m,hh,04,ABCD followed by a comma.
                    if (len != 0)
                    {
                        byte b2;
                        for (b2 = 0; b2 < len; b2 += 1)
                        {
                            hexData += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1713 + b2], 16).PadLeft(2, '0').ToUpper();
                        }
                        command = command + hexData + ",";
                        // A mode above 1 adds the second block from slot 1745, using the same byte
                        // count as the first.
                        if (MyFunction.SetTabParameter[SendTabIndex, 1710] > 1)
                        {
                            hexData = "";
                            for (b2 = 0; b2 < len; b2 += 1)
                            {
                                hexData += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1745 + b2], 16).PadLeft(2, '0').ToUpper();
                            }
                            command += hexData;
                        }
                    }
                    else
                    {
                        // A zero count adds just one more comma. An empty scheme therefore gives
                        // MR18W0,0,00,00,, which is the same string CheckOrder uses as the write
                        // default.
                        command += ",";
                    }
                }
                else
                {
                    // Scheme 1 builds the same layout from slots 1777, 1778 and 1779, with data
                    // from 1780 and the second block from 1812.
                    command = command + "1,"
                        + MyFunction.SetTabParameter[SendTabIndex, 1777] + "," +
                          Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1778], 16).PadLeft(2, '0').ToUpper()
                          + "," +
                          Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1779] * 2, 16).PadLeft(2, '0').ToUpper()
                          + ",";
                    len = MyFunction.SetTabParameter[SendTabIndex, 1779];
                    if (len != 0)
                    {
                        byte b2;
                        for (b2 = 0; b2 < len; b2 += 1)
                        {
                            hexData += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1780 + b2], 16).PadLeft(2, '0').ToUpper();
                        }
                        command = command + hexData + ",";
                        if (MyFunction.SetTabParameter[SendTabIndex, 1777] > 1)
                        {
                            hexData = "";
                            for (b2 = 0; b2 < len; b2 += 1)
                            {
                                hexData += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 1812 + b2], 16).PadLeft(2, '0').ToUpper();
                            }
                            command += hexData;
                        }
                    }
                    else
                    {
                        command += ",";
                    }
                }

                return command;
            }
            else
            {
                // The mode slot of each scheme shows 0, 1 and 2 as three texts and any other value
                // as empty.
                if (Index == 1710 || Index == 1777)
                {
                    if (bValue == 0)
                    {
                        return MyFunction.LanguageCollectStr[207];
                    }

                    if (bValue == 1)
                    {
                        return MyFunction.LanguageCollectStr[208];
                    }

                    if (bValue == 2)
                    {
                        return MyFunction.LanguageCollectStr[361];
                    }

                    return "";
                }
                // Data slots are shown as hex, as many bytes as the stored length counts.
                if (Index != 1711 && Index != 1778 && Index != 1712 && Index != 1779)
                {
                    // Data read from 1713 or 1745 is counted by slot 1712. Any other data slot
                    // uses the scheme 1 count in 1779.
                    if (Index == 1713 || Index == 1745)
                    {
                        len = MyFunction.SetTabParameter[SendTabIndex, 1712];
                    }
                    else
                    {
                        len = MyFunction.SetTabParameter[SendTabIndex, 1779];
                    }

                    if (len != 0)
                    {
                        byte b2;
                        for (b2 = 0; b2 < len; b2 += 1)
                        {
                            hexData += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, Index + b2], 16).PadLeft(2, '0').ToUpper();
                        }

                        return hexData;
                    }
                    return "";
                }
                // The hex byte slots and the count slots are shown as plain decimal numbers.
                return bValue.ToString();
            }
        }

        /// <summary>
        /// Builds text for slots 148 and 149. Mode 2 sends both in decimal, for example MR19W5,0.
        /// </summary>
        public string MR19_UHF_RF_Parameters(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR19R0";
            }

            if (Mode == 2)
            {
                return "MR19W" + MyFunction.SetTabParameter[SendTabIndex, 148] + "," + MyFunction.SetTabParameter[SendTabIndex, 149];
            }

            if (Index == 148)
            {
                // Values outside 1 to 5 are shown as 5, the top of the range CheckMR19R accepts.
                if (bValue < 1 || bValue > 5)
                {
                    bValue = 5;
                }

                return MyFunction.LanguageCollectStr[384] + " " + bValue;
            }
            // Slot 149 has texts for 0 to 2. Other values, and any slot other than 148 and 149,
            // give an empty string.
            if (Index == 149)
            {
                if (bValue == 0)
                {
                    return MyFunction.LanguageCollectStr[358];
                }

                if (bValue == 1)
                {
                    return MyFunction.LanguageCollectStr[359];
                }

                if (bValue == 2)
                {
                    return MyFunction.LanguageCollectStr[360];
                }
            }

            return "";
        }

        /// <summary>
        /// Builds text for the flag in slot 210 and the four password bytes from slot 211.
        /// </summary>
        public string MR20_UHF_AccessPasswd(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR20R0";
            }

            var command = "";
            // Display never shows the password bytes. Index 211 is masked, and any other Index
            // shows the flag as on or off.
            if (Mode == 0)
            {
                if (Index == 211)
                {
                    return "********";
                }

                if (bValue == 1)
                {
                    return MyFunction.LanguageCollectStr[208];
                }

                return MyFunction.LanguageCollectStr[207];
            }
            if (Mode == 2)
            {
                command = "MR20W";
                command = command + MyFunction.SetTabParameter[SendTabIndex, 210] + ",";
                // Each of slots 211 to 214 becomes two hex digits, so bytes 12, 34, 56, 78 give
                // MR20W1,12345678. A mode other than 0, 1 or 2 returns an empty string.
                for (var i = (byte)1; i < 5; i += 1)
                {
                    command += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 210 + i], 16).PadLeft(2, '0').ToUpper();
                }
            }
            return command;
        }

        /// <summary>
        /// Reads two slots from TabS as one big-endian 16-bit number and returns it in decimal.
        /// Bytes 01 and 2C give 012C, which is 300. CheckMR21R stores the pointers in this form.
        /// </summary>
        public string Swap_Len(short TabS)
        {
            var hexDigits = "";
            for (var i = (byte)0; i < 2; i += 1)
            {
                hexDigits += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, TabS + i], 16).PadLeft(2, '0').ToUpper();
            }
            return Convert.ToUInt16(hexDigits, 16).ToString();
        }

        /// <summary>
        /// Builds text for two 16-bit pointers kept in slots 1006 to 1009.
        /// </summary>
        public string MR21_UHF_StartingPointer(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR21R0";
            }

            var command = "";

            if (Mode == 0)
            {
                // Display shows the pointer that starts at Index, so 1006 shows the first and 1008
                // the second.
                return Swap_Len(Index);
            }

            if (Mode == 2)
            {
                command = "MR21W";
                // The write sends both pointers in decimal, for example MR21W300,5, the form
                // CheckMR21R reads back.
                command = command + Swap_Len(1006) + "," + Swap_Len(1008);
            }
            return command;
        }

        /// <summary>
        /// Builds text for slots 114 and 115. Mode 2 sends both as decimal numbers joined by a
        /// comma.
        /// </summary>
        public string MR22_UHF_SessionsTarget(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR22R0";
            }

            if (Mode == 2)
            {
                return "MR22W" + MyFunction.SetTabParameter[SendTabIndex, 114] + "," + MyFunction.SetTabParameter[SendTabIndex, 115];
            }

            // Reader type 1 shows slot 114 as a combination of up to three texts, at indices 468,
            // 469 and 470, joined by +. It returns an empty string for slot 115.
            if (Properties.Settings.Default.My_RunRFID == 1)
            {
                var result = "";
                if (Index == 114)
                {
                    switch (bValue)
                    {
                        case 1:
                            {
                                result = MyFunction.LanguageCollectStr[469] + "+";
                                result += MyFunction.LanguageCollectStr[470];
                                break;
                            }
                        case 2:
                            {
                                result = MyFunction.LanguageCollectStr[470];
                                break;
                            }
                        case 3:
                            {
                                result = MyFunction.LanguageCollectStr[468] + "+";
                                result += MyFunction.LanguageCollectStr[470];
                                break;
                            }
                        case 4:
                            {
                                result = MyFunction.LanguageCollectStr[468] + "+";
                                result = result + MyFunction.LanguageCollectStr[469] + "+";
                                result += MyFunction.LanguageCollectStr[470];
                                break;
                            }
                        // Value 0, and any value above 4, shows the text at 468 alone.
                        default:
                            {
                                result = MyFunction.LanguageCollectStr[468];
                                break;
                            }
                    }
                }
                return result;
            }
            else
            {
                // Other reader types show slot 114 as S followed by the value, so 2 shows S2. Slot
                // 115 has texts for 0 and 1 and shows 2 as B.
                if (Index == 114)
                {
                    return "S" + bValue;
                }
                if (Index == 115)
                {
                    if (bValue == 0)
                    {
                        return MyFunction.LanguageCollectStr[410];
                    }

                    if (bValue == 1)
                    {
                        return MyFunction.LanguageCollectStr[411];
                    }

                    if (bValue == 2)
                    {
                        return "B";
                    }
                }

                return "";
            }
        }

        /// <summary>
        /// Builds text for two counted byte strings, one from slot 1920 and one from slot 1937.
        /// Each keeps its byte count in the first slot and its bytes after it, as CheckMR23_24_R
        /// stores them.
        /// </summary>
        public string MR234_PreamblePostamble(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                // Slot 1920 maps to MR23 and slot 1937 to MR24. Any other Index gives an empty
                // string.
                if (Index == 1920)
                {
                    return "MR23R0";
                }

                if (Index == 1937)
                {
                    return "MR24R0";
                }

                return "";
            }

            var text = "";
            if (Mode == 2)
            {
                if (Index == 1920)
                {
                    text = "MR23W";
                }
                else if (Index == 1937)
                {
                    text = "MR24W";
                }
                else
                {
                    return "";
                }
                // The write is the count, a comma, and then either the bytes from
                // MyFunction.SwapHexadecimalShow or 00 when the count is 0. An empty string
                // therefore gives MR23W0,00, the write default in CheckOrder.
                text = text + MyFunction.SetTabParameter[SendTabIndex, Index] + ",";
                text = text + ((MyFunction.SetTabParameter[SendTabIndex, Index] != 0)
                    ? MyFunction.SwapHexadecimalShow(SendTabIndex, (short)(Index + 1), MyFunction.SetTabParameter[SendTabIndex, Index])
                    : "00");
            }
            else
            {
                // Display passes the count and a last argument of 0 to
                // MyFunction.SwapParameterShow, starting one slot above the count.
                text = MyFunction.SwapParameterShow(SendTabIndex, (short)(Index + 1), MyFunction.SetTabParameter[SendTabIndex, Index], 0);
            }

            return text;
        }

        /// <summary>
        /// Builds text for slot 1954, a 0 or 1 setting that CheckM_WR1 fills. Other values show as
        /// empty.
        /// </summary>
        public string MR25_UIDformat(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR25R0";
            }

            if (Mode == 2)
            {
                return "MR25W" + bValue.ToString();
            }

            if (bValue == 0)
            {
                return MyFunction.LanguageCollectStr[449];
            }

            if (bValue == 1)
            {

                return MyFunction.LanguageCollectStr[450];
            }

            return "";
        }

        /// <summary>
        /// Builds text for slot 102. Display has texts for 1 to 3. Value 0 and any value without a
        /// case show as an empty string.
        /// </summary>
        public string MR28_HF_LF_Ctr(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR28R0";
            }

            if (Mode == 2)
            {
                return "MR28W" + bValue.ToString();
            }

            if (bValue == 0)
            {
                return "";
            }

            if (bValue == 1)
            {
                return "HF Only";
            }

            if (bValue == 2)
            {
                return "LF Only";
            }

            if (bValue == 3)
            {
                return "HF & LF Both On";
            }

            return "";
        }

        /// <summary>
        /// Builds text for slot 116, an on/off setting that CheckM_WR1 fills.
        /// </summary>
        public string MR27_EPCtoGTIN(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR27R0";
            }

            if (Mode == 2)
            {
                return "MR27W" + bValue.ToString();
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for slot 1955. The write uses two uppercase hex digits, so 5 gives MR26W05
        /// and 200 gives MR26WC8. Display shows the decimal value followed by the text at 228.
        /// </summary>
        public string MR26_SameCode(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MR26R0";
            }

            if (Mode == 2)
            {
                return "MR26W" + Convert.ToString(bValue, 16).ToUpper().PadLeft(2, '0');
            }

            return bValue + MyFunction.LanguageCollectStr[228];
        }

        /// <summary>
        /// Builds text for the date format in slot 50 and the time format in slot 51.
        /// </summary>
        public string MM01_DateTime(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MM01R0";
            }

            if (Mode == 2)
            {
                // The date format is one character from SwapOneValue, so values above 9 still take
                // one position. Slots 50 and 51 holding 10 and 0 give MM01W:,0, which CheckMM01R
                // reads back as 10 and 0.
                return "MM01W" + SwapOneValue(MyFunction.SetTabParameter[SendTabIndex, 50]) + "," + MyFunction.SetTabParameter[SendTabIndex, 51];
            }

            // Formats 0 to 7 use dashes and formats 8 to 15 repeat them with slashes. Any value
            // above 15 falls to the empty result.
            if (Index == 50)
            {
                switch (bValue)
                {
                    case 0:
                        {
                            return "DD-MM-YYYY";
                        }
                    case 1:
                        {
                            return "MM-DD-YYYY";
                        }
                    case 2:
                        {
                            return "DD-MM-YY";
                        }
                    case 3:
                        {
                            return "MM-DD-YY";
                        }
                    case 4:
                        {
                            return "YYYY-MM-DD";
                        }
                    case 5:
                        {
                            return "YY-MM-DD";
                        }
                    case 6:
                        {
                            return "DD-MM";
                        }
                    case 7:
                        {
                            return "MM-DD";
                        }
                    case 8:
                        {
                            return "DD/MM/YYYY";
                        }
                    case 9:
                        {
                            return "MM/DD/YYYY";
                        }
                    case 10:
                        {
                            return "DD/MM/YY";
                        }
                    case 11:
                        {
                            return "MM/DD/YY";
                        }
                    case 12:
                        {
                            return "YYYY/MM/DD";
                        }
                    case 13:
                        {
                            return "YY/MM/DD";
                        }
                    case 14:
                        {
                            return "DD/MM";
                        }
                    case 15:
                        {
                            return "MM/DD";
                        }
                }
            }
            else
            {
                // Slot 51 has two time formats. Any other value, and any slot other than 50 and
                // 51, falls to the empty result.
                if (Index == 51)
                {
                    switch (bValue)
                    {
                        case 0:
                            {
                                return "HH:MM:SS";
                            }
                        case 1:
                            {
                                return "HH:MM";
                            }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Builds text for the separator character in slot 52.
        /// </summary>
        public string MM02_MemorySeparator(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MM02R0";
            }

            if (Mode == 2)
            {
                // When MyAutoRun_Type is above 1 and IsRun_RFID_Type is 1, the separator is sent
                // as two hex digits. Otherwise one slot goes through MyFunction.SwapParameterShow
                // as it is.
                if (MyFunction.MyAutoRun_Type > 1 && MyFunction.IsRun_RFID_Type == 1)
                {
                    return "MM02W" + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 52], 16).PadLeft(2, '0')
                        .ToUpper();
                }

                return "MM02W" + MyFunction.SwapParameterShow(SendTabIndex, 52, 1);
            }

            // Display uses the same condition and passes the hex case through
            // MyFunction.gSwapASCII.
            if (MyFunction.MyAutoRun_Type > 1 && MyFunction.IsRun_RFID_Type == 1)
            {
                return MyFunction.gSwapASCII(MyFunction.SetTabParameter[SendTabIndex, 52], 1);
            }

            return MyFunction.SwapParameterShow(SendTabIndex, 52, 1);
        }

        /// <summary>
        /// Names a memory field code. Both the raw values 1 to 3 and their ASCII digits 49 to 51
        /// are accepted, so a stored 2 and a stored character 2 both give Time.
        /// </summary>
        public string S_MemoryF_OutMode(Byte Ch, Boolean sNULL)
        {
            if (Ch == 1 || Ch == 49)
            {
                return "Date";
            }
            else if (Ch == 2 || Ch == 50)
            {
                return "Time";
            }
            else if (Ch == 3 || Ch == 51)
            {
                return MyFunction.LanguageCollectStr[206];
            }
            else if (sNULL == true)
            {
                // Any other code gives NULL only when sNULL is true. MM03_MemorySequence passes
                // false, so unknown codes give an empty name there and are dropped.
                return "NULL";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Builds text for a list of memory field codes whose count sits in the slot before Index.
        /// For Index 55 the count is in slot 54, as CheckMM03R stores it.
        /// </summary>
        public string MM03_MemorySequence(short Index, byte Mode)
        {
            var text = "";

            if (Mode == 1)
            {
                return "MM03R0";
            }

            var len = MyFunction.SetTabParameter[SendTabIndex, Index - 1];
            if (len > 0)
            {
                if (Mode == 2)
                {
                    text = "MM03W";
                }
                for (var i = (byte)0; i < len; i += 1)
                {
                    if (Mode == 2)
                    {
                        // The write lists the codes as numbers with commas between them. A count
                        // of 3 and codes 1, 2, 3 give MM03W1,2,3.
                        text += MyFunction.SetTabParameter[SendTabIndex, Index + i];
                        if (i < len - 1)
                        {
                            text += ",";
                        }
                    }
                    else
                    {
                        // Display names each known code followed by a comma and skips codes that
                        // have no name.
                        var fieldName = S_MemoryF_OutMode(MyFunction.SetTabParameter[SendTabIndex, Index + i], false);
                        if (fieldName.Length > 0)
                        {
                            text = text + fieldName + ",";
                        }
                    }
                }
            }
            else
            {
                // An empty list shows NULL on display. Mode 2 then returns an empty string, with
                // no MM03W prefix.
                if (Mode == 0)
                {
                    text = "NULL";
                }
            }
            return text;
        }

        /// <summary>
        /// Builds text for slot 1956, an on/off setting that CheckM_WR1 fills.
        /// </summary>
        public string MM04_MemoryStatus(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MM04R0";
            }

            // Writing 1 when IsRun_RFID_Type is 1 clears row 1 slot 190 and sets row 1 slot 100 to
            // 0. This is the counterpart of MR09_NoFindTag, and it happens before the command is
            // returned.
            if (MyFunction.IsRun_RFID_Type == 1 && Mode == 2 && bValue == 1)
            {
                if (MyFunction.SetTabParameter[1, 190] == 1)
                {
                    MyFunction.SetTabParameter[1, 190] = 0;
                }
                if (MyFunction.SetTabParameter[1, 100] > 0)
                {
                    MyFunction.SetTabParameter[1, 100] = 0;
                }
            }
            if (Mode == 2)
            {
                return "MM04W" + bValue.ToString();
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for the percentage in slot Index. Mode 2 builds no write command, and
        /// CheckOrder rejects an MBTA command with any type letter other than R.
        /// </summary>
        public string MBTA_BatteryCapacity(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MBTAR0";
            }

            if (Mode == 2)
            {
                return "";
            }
            var bValue = MyFunction.SetTabParameter[SendTabIndex, Index];
            return bValue + " %";
        }

        /// <summary>
        /// Builds text for two strings stored by CheckMB00R: 12 bytes from slot 1862, and a counted
        /// string from slot 1875 whose length is in slot 1874. Mode 2 returns an empty command.
        /// </summary>
        public string MB00_BT_Version(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MB00R0";
            }

            if (Mode == 2)
            {
                return "";
            }

            var text = "";
            if (1862 == Index)
            {
                // Slot 1862 is always passed with a length of 12. CheckMB00R marks the end of the
                // shorter first string with a 0.
                text += MyFunction.SwapParameterShow(SendTabIndex, Index, 12);
            }
            else
            {
                // Any other Index uses the length stored in the slot just below it.
                var len = MyFunction.SetTabParameter[SendTabIndex, Index - 1];
                if (len > 0)
                {
                    text += MyFunction.SwapParameterShow(SendTabIndex, Index, len);
                }
            }
            return text;
        }

        /// <summary>
        /// Builds text for the name stored from slot 11, with its length in slot 10. Read and write
        /// share the same body: Mode 2 only puts the MB01W prefix before the name.
        /// </summary>
        public string MB01_BT_IDs(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MB01R0";
            }

            var text = "";

            var len = MyFunction.SetTabParameter[SendTabIndex, Index - 1];
            if (Mode == 2)
            {
                text = "MB01W";
            }
            text += MyFunction.SwapParameterShow(SendTabIndex, Index, len);
            return text;
        }

        public string MB02_BT_BatchMode(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MB02R0";
            }

            if (Mode == 2)
            {
                return "MB02W" + bValue.ToString();
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for the digits stored from slot 2, with their count in slot 1, the same way
        /// as MB01_BT_IDs.
        /// </summary>
        public string MB03_BT_PinCode(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MB03R0";
            }

            var text = "";

            var len = MyFunction.SetTabParameter[SendTabIndex, Index - 1];
            if (Mode == 2)
            {
                text = "MB03W";
            }
            text += MyFunction.SwapParameterShow(SendTabIndex, Index, len);
            return text;
        }

        /// <summary>
        /// Builds text for up to ten bytes from slot 90, with their count in slot 89.
        /// </summary>
        public string MB04_TagPairing(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MB04R0";
            }

            var text = "";

            var len = MyFunction.SetTabParameter[SendTabIndex, Index - 1];
            if (Mode == 2)
            {
                text = "MB04W";
            }
            for (var i = (byte)0; i < len; i++)
            {
                // Each byte becomes two uppercase hex digits, so bytes 0A and FF give 0AFF, with
                // MB04W in front in Mode 2.
                text += Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, Index + i], 16).PadLeft(2, '0').ToUpper();
            }
            return text;
        }

        /// <summary>
        /// Builds text for slot 119. There is no read command, so Mode 1 returns an empty string.
        /// Mode 2 gives MLNKW followed by the value, and display picks one text for 0 and another
        /// for any nonzero value.
        /// </summary>
        public string MLNK_BT_Pairing(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "";
            }

            var text = "";
            if (Mode == 2)
            {
                text = "MLNKW" + bValue;
            }
            else
            {
                if (bValue == 0)
                {
                    text = MyFunction.LanguageCollectStr[75];
                }
                else
                {
                    text = MyFunction.LanguageCollectStr[76];
                }
            }
            return text;
        }

        /// <summary>
        /// Builds text for the 12 characters stored from slot 1850 by CheckMB05R.
        /// </summary>
        public string MB05_BT_ScanLink(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MB05R0";
            }

            var text = "";
            if (Mode == 2)
            {
                text = "MB05W";

                // The write prefix depends on slot 60, which CheckMG01R fills: values below 4 send
                // 0, and other values send the slot value itself. Slot 60 at 5 gives MB05W5,
                // followed by the 12 characters.
                if (MyFunction.SetTabParameter[SendTabIndex, 60] < 4)
                {
                    text += "0,";
                }
                else
                {
                    var value = MyFunction.SetTabParameter[SendTabIndex, 60];
                    text = text + value + ",";
                }
            }
            text += MyFunction.SwapParameterShow(SendTabIndex, Index, 12);
            return text;
        }

        /// <summary>
        /// Builds text for slot 60, which MB05_BT_ScanLink and MG04_BCC_Terminate also read to
        /// choose their output. Values 1 to 7 have texts, and 0 or any higher value shows as empty.
        /// </summary>
        public string MG01_Interface(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MG01R0";
            }

            if (Mode == 2)
            {
                return "MG01W" + bValue.ToString();
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[201];
            }

            if (bValue == 2)
            {
                return MyFunction.LanguageCollectStr[202];
            }

            if (bValue == 3)
            {
                return MyFunction.LanguageCollectStr[203];
            }

            if (bValue == 4)
            {
                return MyFunction.LanguageCollectStr[204];
            }

            if (bValue == 5)
            {
                return MyFunction.LanguageCollectStr[205];
            }

            if (bValue == 6)
            {
                return MyFunction.LanguageCollectStr[199];
            }

            if (bValue == 7)
            {
                return MyFunction.LanguageCollectStr[447];
            }

            return "";
        }

        /// <summary>
        /// Builds text for three settings in slots 61, 62 and 63.
        /// </summary>
        public string MG02_HID_Keyboard(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MG02R0";
            }

            if (Mode == 2)
            {
                // Slot 61 can reach 23, so SwapOneValue encodes it in one character: 23 becomes G,
                // the top of the range CheckMG02R accepts.
                return "MG02W" + SwapOneValue(MyFunction.SetTabParameter[SendTabIndex, 61]) + "," + MyFunction.SetTabParameter[SendTabIndex, 62] + "," + MyFunction.SetTabParameter[SendTabIndex, 63];
            }

            // Slot 61 picks one of 24 layout names, slot 62 one of two input modes, and slot 63
            // one of three lock modes. Values without a case show as empty.
            if (Index == 61)
            {
                switch (bValue)
                {
                    case 0:
                        {
                            return "(qwerty) USA";
                        }
                    case 1:
                        {
                            return "Alt Mode";
                        }
                    case 2:
                        {
                            return "(qwertz) German";
                        }
                    case 3:
                        {
                            return "(azerty) French";
                        }
                    case 4:
                        {
                            return "(qwerty) Spanish";
                        }
                    case 5:
                        {
                            return "(qwerty) Italian";
                        }
                    case 6:
                        {
                            return "(qwertz) Swiss-German";
                        }
                    case 7:
                        {
                            return "(qwerty) Czech";
                        }
                    case 8:
                        {
                            return "(qwerty) UK";
                        }
                    case 9:
                        {
                            return "(qwerty) Japanese";
                        }
                    case 10:
                        {
                            return "(qwertz) Hungary";
                        }
                    case 11:
                        {
                            return "(qwertz) Czech";
                        }
                    case 12:
                        {
                            return "(qwertz) Swiss-French";
                        }
                    case 13:
                        {
                            return "(qwerty) Hungary 101-key";
                        }
                    case 14:
                        {
                            return "(qwerty) Canadian-French";
                        }
                    case 15:
                        {
                            return "(qwerty) Swedish";
                        }
                    case 16:
                        {
                            return "(qwerty) Danish";
                        }
                    case 17:
                        {
                            return "(qwerty) Dutch";
                        }
                    case 18:
                        {
                            return "(qwerty) Norwegian";
                        }
                    case 19:
                        {
                            return "(azerty) Belgian-French";
                        }
                    case 20:
                        {
                            return "(qwerty) Portuguese";
                        }
                    case 21:
                        {
                            return "(qwerty) Slovak";
                        }
                    case 22:
                        {
                            return "(qwerty) Brazilian-Portuguese";
                        }
                    case 23:
                        {
                            return "(qwerty) Canadian-Traditional";
                        }
                }
            }
            else
            {
                if (Index == 62)
                {
                    switch (bValue)
                    {
                        case 0:
                            {
                                return "Alpha Numeric";
                            }
                        case 1:
                            {
                                return "Numeric";
                            }
                    }
                }
                else
                {
                    if (Index == 63)
                    {
                        switch (bValue)
                        {
                            case 0:
                                {
                                    return "Lock Off";
                                }
                            case 1:
                                {
                                    return "Lock On";
                                }
                            case 2:
                                {
                                    return "Auto";
                                }
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Builds text for two delays in slots 64 and 65. The encoding depends on
        /// MyFunction.MyAutoRun_Type, which VER_Check and CheckMR22R set.
        /// </summary>
        public string MG03_HID_Delay(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MG03R0";
            }

            if (Mode == 2)
            {
                // When the type is above 2, each slot is sent as two uppercase hex digits, for
                // example MG03W05,02.
                if (MyFunction.MyAutoRun_Type > 2)
                {
                    var command = "MG03W";
                    command = command + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 64], 16).PadLeft(2, '0').ToUpper() + ",";
                    return command + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 65], 16).PadLeft(2, '0').ToUpper();
                }

                // Otherwise each slot is one SwapOneValue character, so slot 64 at 10 gives
                // MG03W:,5 when slot 65 is 5.
                return "MG03W" + SwapOneValue(MyFunction.SetTabParameter[SendTabIndex, 64]) + "," +
                       SwapOneValue(MyFunction.SetTabParameter[SendTabIndex, 65]);
            }

            if (Index == 64)
            {
                // When the type is above 2, slot 64 counts tens: the text is the value with a 0
                // added, so 5 shows 50 ms.
                if (MyFunction.MyAutoRun_Type > 2)
                {
                    if (bValue == 0)
                    {
                        return "0 ms";
                    }

                    return (bValue + "0 ms");
                }

                // Below that, slot 64 goes in 50 ms steps, from 0 ms for value 0 to 500 ms for
                // value 10, the range CheckMG03R accepts for that encoding.
                switch (bValue)
                {
                    case 0:
                        {
                            return "0 ms";
                        }
                    case 1:
                        {
                            return "50 ms";
                        }
                    case 2:
                        {
                            return "100 ms";
                        }
                    case 3:
                        {
                            return "150 ms";
                        }
                    case 4:
                        {
                            return "200 ms";
                        }
                    case 5:
                        {
                            return "250 ms";
                        }
                    case 6:
                        {
                            return "300 ms";
                        }
                    case 7:
                        {
                            return "350 ms";
                        }
                    case 8:
                        {
                            return "400 ms";
                        }
                    case 9:
                        {
                            return "450 ms";
                        }
                    case 10:
                        {
                            return "500 ms";
                        }
                }
            }
            else
            {
                if (Index == 65)
                {
                    // Slot 65 is shown in milliseconds. Below type 3 only values 0 to 5 have text.
                    if (MyFunction.MyAutoRun_Type > 2)
                    {
                        if (bValue == 0)
                        {
                            return "0 ms";
                        }

                        return bValue + " ms";
                    }

                    switch (bValue)
                    {
                        case 0:
                            {
                                return "0 ms";
                            }
                        case 1:
                            {
                                return "1 ms";
                            }
                        case 2:
                            {
                                return "2 ms";
                            }
                        case 3:
                            {
                                return "3 ms";
                            }
                        case 4:
                            {
                                return "4 ms";
                            }
                        case 5:
                            {
                                return "5 ms";
                            }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Builds text for four bytes from slot Index. ShowSetTabStr calls it only with 66, the
        /// first of the slots 66 to 69 that CheckMG04R fills.
        /// </summary>
        public string MG04_BCC_Terminate(short Index, byte Mode)
        {
            if (Mode == 1)
            {
                return "MG04R0";
            }

            if (Mode == 2)
            {
                // The write is two pairs of hex bytes split by a comma. Bytes E7, 00, 0D, 0A give
                // MG04WE700,0D0A, the same string as the write default in CheckOrder.
                return "MG04W" + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, Index], 16).PadLeft(2, '0').ToUpper() + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, Index + 1], 16).PadLeft(2, '0').ToUpper() + "," + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, Index + 2], 16).PadLeft(2, '0').ToUpper() + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, Index + 3], 16).PadLeft(2, '0').ToUpper();
            }
            // Display picks the first pair when slot 60 is 2, 4 or 6, and the second pair when it
            // is 1 or 5. Each byte is shown through MyFunction.gSwapASCII. Any other interface
            // value shows nothing.
            if (MyFunction.SetTabParameter[SendTabIndex, 60] == 2 || MyFunction.SetTabParameter[SendTabIndex, 60] == 4 || MyFunction.SetTabParameter[SendTabIndex, 60] == 6)
            {
                return MyFunction.gSwapASCII(MyFunction.SetTabParameter[SendTabIndex, Index], 1) + " " +
                       MyFunction.gSwapASCII(MyFunction.SetTabParameter[SendTabIndex, Index + 1], 1);
            }
            if (MyFunction.SetTabParameter[SendTabIndex, 60] == 1 || MyFunction.SetTabParameter[SendTabIndex, 60] == 5)
            {
                return MyFunction.gSwapASCII(MyFunction.SetTabParameter[SendTabIndex, Index + 2], 1) + " " +
                       MyFunction.gSwapASCII(MyFunction.SetTabParameter[SendTabIndex, Index + 3], 1);
            }
            return "";
        }

        /// <summary>
        /// Builds text for the flag in slot 71 and the two values in slots 72 and 73.
        /// </summary>
        public string MG05_SleepTime(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MG05R0";
            }

            if (Mode == 2)
            {
                // The flag is sent as a digit and the other two values as two hex digits each, for
                // example MG05W1,05,00.
                return "MG05W" + MyFunction.SetTabParameter[SendTabIndex, 71] + "," + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 72], 16).PadLeft(2, '0').ToUpper() + "," + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 73], 16).PadLeft(2, '0').ToUpper();
            }

            if (Index == 71)
            {
                if (bValue == 1)
                {
                    return MyFunction.LanguageCollectStr[208];
                }

                return MyFunction.LanguageCollectStr[207];
            }
            // Display for any slot other than 71 shows slots 72 and 73 as two decimal digits each,
            // joined by a colon, so 5 and 0 show 05:00. This happens only while slot 71 is 1.
            if (MyFunction.SetTabParameter[SendTabIndex, 71] == 1)
            {
                return MyFunction.SetTabParameter[SendTabIndex, 72].ToString().PadLeft(2, '0') + ":" +
                       MyFunction.SetTabParameter[SendTabIndex, 73].ToString().PadLeft(2, '0');
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for the level in slot 75 and the duration in slot 76.
        /// </summary>
        public string MG06_BeepMode(short Index, byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MG06R0";
            }

            if (Mode == 2)
            {
                // The duration is sent as two hex digits: level 2 and duration 15 give MG06W2,0F.
                return "MG06W" + MyFunction.SetTabParameter[SendTabIndex, 75] + "," + Convert.ToString(MyFunction.SetTabParameter[SendTabIndex, 76], 16).PadLeft(2, '0').ToUpper();
            }

            if (Index == 75)
            {
                switch (bValue)
                {
                    case 0:
                        {
                            return "Off";
                        }
                    case 1:
                        {
                            return "Low";
                        }
                    case 2:
                        {
                            return "Medium";
                        }
                    case 3:
                        {
                            return "High";
                        }
                }
            }
            else
            {
                // The duration is shown in tens of milliseconds, so 15 shows 150 ms. CheckMG06R
                // keeps it within 5 to 50, that is 50 to 500 ms.
                return (bValue * 10) + " ms";
            }

            return "";
        }

        /// <summary>
        /// Builds text for slot 78, an on/off setting that CheckM_WR1 fills.
        /// </summary>
        public string MG07_Vibrator(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MG07R0";
            }

            if (Mode == 2)
            {
                return "MG07W" + bValue.ToString();
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[208];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds text for slot 80. The write uses two uppercase hex digits, so 60 gives MG08W3C.
        /// </summary>
        public string MG08_WaitTime(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MG08R0";
            }

            if (Mode == 2)
            {
                return "MG08W" + Convert.ToString(bValue, 16).ToUpper().PadLeft(2, '0');
            }

            // Display puts the text at 224 after a value of 1 and the text at 227 after any other
            // value.
            if (bValue == 1)
            {
                return bValue + MyFunction.LanguageCollectStr[224];
            }

            return bValue + MyFunction.LanguageCollectStr[227];
        }

        /// <summary>
        /// Builds text for the six clock fields in slots 82 to 87.
        /// </summary>
        public string MG09_SystemTimer(byte Mode)
        {
            if (Mode == 1)
            {
                return "MG09R0";
            }

            if (Mode == 2)
            {
                // These fields are read from row 1, not from row SendTabIndex. Each becomes two
                // decimal digits, so values 1 to 6 give MG09W010203040506, the 12-digit form
                // CheckMG09R parses.
                var text = MyFunction.SetTabParameter[1, 82].ToString().PadLeft(2, '0') + MyFunction.SetTabParameter[1, 83].ToString().PadLeft(2, '0') + MyFunction.SetTabParameter[1, 84].ToString().PadLeft(2, '0') + MyFunction.SetTabParameter[1, 85].ToString().PadLeft(2, '0') + MyFunction.SetTabParameter[1, 86].ToString().PadLeft(2, '0') + MyFunction.SetTabParameter[1, 87].ToString().PadLeft(2, '0');
                return "MG09W" + text;
            }

            // The clock has no display text.
            return "";
        }

        /// <summary>
        /// Builds text for slot 28. Display has texts for 1 and 2 and shows any other value as the
        /// text at 207.
        /// </summary>
        public string MFB1_FunctionButton(byte bValue, byte Mode)
        {
            if (Mode == 1)
            {
                return "MFB1R0";
            }

            if (Mode == 2)
            {
                return "MFB1W" + bValue.ToString();
            }

            if (bValue == 1)
            {
                return MyFunction.LanguageCollectStr[245];
            }

            if (bValue == 2)
            {
                return MyFunction.LanguageCollectStr[244];
            }

            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Builds only the bare read and write commands. Mode 2 appends no data here, and display
        /// always returns the text at 207.
        /// </summary>
        public string MFB2_SpecialHotKey(byte Mode)
        {
            if (Mode == 1)
            {
                return "MFB2R0";
            }

            if (Mode == 2)
            {
                return "MFB2W";
            }
            return MyFunction.LanguageCollectStr[207];
        }

        /// <summary>
        /// Any nonzero Mode gives the same command. Display shows 8 bytes from Index, the slots
        /// CheckOrder fills from a VER reply.
        /// </summary>
        public string GVER_NFC(short Index, byte Mode)
        {
            if (Mode != 0)
            {
                return "GETVERHF";
            }

            return MyFunction.SwapParameterShow(SendTabIndex, Index, 8);
        }

        /// <summary>
        /// True for the 17 base slots of the tag-type groups, the slots MTR1_SetTagStatus handles.
        /// </summary>
        public bool IsTagOnOff(short Index)
        {
            if (Index == 220 || Index == 450 || Index == 1240 || Index == 1270 || Index == 1010 || Index == 1290 ||
                Index == 1320 || Index == 1340 || Index == 1370 || Index == 1400 || Index == 1540 || Index == 1580 ||
                Index == 1500 || Index == 1460 || Index == 1620 || Index == 1650 || Index == 1680)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for the name slots of each tag-type group, and records which kind it found in
        /// TagNameRunType. One above a base is the name flag (kind 0) and three above is the first
        /// name byte (kind 1). Under reader type 2 no slot qualifies. Because it writes that field,
        /// it must run just before MR10_SetTagName.
        /// </summary>
        private bool IsTagNameCode(short Index)
        {
            TagNameRunType = 0;

            if (Properties.Settings.Default.My_RunRFID == 2)
            {
                return false;
            }

            if (Index == 221)
            {
                return true;
            }

            if (Index == 223)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 451)
            {
                return true;
            }

            if (Index == 453)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1241)
            {
                return true;
            }

            if (Index == 1243)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1271)
            {
                return true;
            }

            if (Index == 1273)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1011)
            {
                return true;
            }

            if (Index == 1013)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1291)
            {
                return true;
            }

            if (Index == 1293)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1321)
            {
                return true;
            }

            if (Index == 1323)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1341)
            {
                return true;
            }

            if (Index == 1343)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1371)
            {
                return true;
            }

            if (Index == 1373)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1401)
            {
                return true;
            }

            if (Index == 1403)
            {
                TagNameRunType = 1;
                return true;
            }
            if (Index == 1541)
            {
                return true;
            }

            if (Index == 1543)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1581)
            {
                return true;
            }

            if (Index == 1583)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1501)
            {
                return true;
            }

            if (Index == 1503)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1461)
            {
                return true;
            }

            if (Index == 1463)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1621)
            {
                return true;
            }

            if (Index == 1623)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1651)
            {
                return true;
            }

            if (Index == 1653)
            {
                TagNameRunType = 1;
                return true;
            }

            if (Index == 1681)
            {
                return true;
            }

            if (Index == 1683)
            {
                TagNameRunType = 1;
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for the block-on slots that MR11_SetDataBlock handles. The groups coded 3 and 6
        /// have none, matching IsTagIndex, which gives no kind 1 slot for them.
        /// </summary>
        public bool IsTagBlockOn(short Index)
        {
            if (Index == 238 || Index == 468 || Index == 1260 || Index == 1028 || Index == 1310 || Index == 1360 || Index == 1390 || Index == 1420 || Index == 1560 || Index == 1600 || Index == 1520 || Index == 1480 || Index == 1640 || Index == 1670 || Index == 1700)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for the set-block slots that MR12_SetBlock_KEY handles. Again the groups coded 3
        /// and 6 have none.
        /// </summary>
        private bool IsTagSetBlock(short Index)
        {
            if (Index == 240 || Index == 470 || Index == 1261 || Index == 1030 || Index == 1311 || Index == 1361 || Index == 1391 || Index == 1421 || Index == 1561 || Index == 1601 || Index == 1521 || Index == 1481 || Index == 1641 || Index == 1671 || Index == 1701)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for the slots MR06_OutUID handles. Reader type 2 uses 130 to 138 plus 140 and 141.
        /// Other types use 130 to 136 plus 140 to 143.
        /// </summary>
        public bool IsTagOutUID_Series(short Index)
        {
            if (Index == 130 || Index == 131)
            {
                return true;
            }

            if (Properties.Settings.Default.My_RunRFID == 2)
            {
                if (Index == 136 || Index == 140 || Index == 141 || Index == 132 || Index == 133 || Index == 134 ||
                    Index == 135 || Index == 137 || Index == 138)
                {
                    return true;
                }

                return false;
            }
            if (Index == 132 || Index == 133 || Index == 140 || Index == 141 || Index == 142 || Index == 143 ||
                Index == 134 || Index == 135 || Index == 136)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for the slots MR07_OutBlock handles: 160 to 163 always, 164 and 165 under reader
        /// type 1 only when CheckVersion(0) is above 2, and 164 to 166 under reader type 2.
        /// </summary>
        public bool IsTagOutBlock_Series(short Index)
        {
            if (Index == 160 || Index == 161 || Index == 162 || Index == 163 ||
                (MyFunction.CheckVersion(0) > 2 && Properties.Settings.Default.My_RunRFID == 1 &&
                 (Index == 164 || Index == 165)) || (Properties.Settings.Default.My_RunRFID == 2 &&
                                                     (Index == 164 || Index == 165 || Index == 166)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Routes a slot to its builder and passes Mode through. A builder that takes a value
        /// receives the slot's value from row SendTabIndex. The checks run in order and the first
        /// match wins. An unknown slot gives an empty string.
        /// </summary>
        public string ShowSetTabStr(short Index, byte Mode)
        {
            if (Index == 100)
            {
                return MR01_OperationType(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 101)
            {
                return MR02_ReadingMode(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 103)
            {
                return MR03_TagInfo(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 104)
            {
                return MR04_Tag_List(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 107 || Index == 108)
            {
                return MR13_SessionDelay(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            // Slot 110 stands for all four flags in slots 110 to 113, which MR05_SelectTagType
            // reads itself.
            if (Index == 110)
            {
                return MR05_SelectTagType(Mode);
            }

            if (IsTagOnOff(Index))
            {
                return MTR1_SetTagStatus(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            // This call sets TagNameRunType as well as testing the slot, so it must stay directly
            // before MR10_SetTagName. It runs for every slot that gets this far, and each run
            // resets that field.
            if (IsTagNameCode(Index))
            {
                return MR10_SetTagName(Index, Mode);
            }

            if (IsTagBlockOn(Index))
            {
                return MR11_SetDataBlock(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (IsTagSetBlock(Index))
            {
                return MR12_SetBlock_KEY(Index, Mode);
            }

            if (IsTagOutUID_Series(Index))
            {
                return MR06_OutUID(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (IsTagOutBlock_Series(Index))
            {
                return MR07_OutBlock(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 170)
            {
                return MR08_NotAvailable(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 190)
            {
                return MR09_NoFindTag(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 1490)
            {
                return MR14_ISO14443B_AFIs(Mode);
            }

            if (Index == 1316)
            {
                return MR15_ISO15693_AFIs(Mode);
            }

            if (Index == 1610)
            {
                return MR16_Felica_SCs(Mode);
            }

            if (Index == 150 || Index == 155)
            {
                return MR17_UHF_SchemeFilterTag(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            // This range covers both filter schemes with all their data slots.
            if (Index >= 1710 && Index <= 1812)
            {
                return MR18_UHF_FilterScheme(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 148 || Index == 149)
            {
                return MR19_UHF_RF_Parameters(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 210 || Index == 211)
            {
                return MR20_UHF_AccessPasswd(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 1006 || Index == 1008)
            {
                return MR21_UHF_StartingPointer(Index, Mode);
            }

            if (Index == 114 || Index == 115)
            {
                return MR22_UHF_SessionsTarget(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 1920 || Index == 1937)
            {
                return MR234_PreamblePostamble(Index, Mode);
            }

            if (Index == 1954)
            {
                return MR25_UIDformat(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 102)
            {
                return MR28_HF_LF_Ctr(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 1955)
            {
                return MR26_SameCode(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 116)
            {
                return MR27_EPCtoGTIN(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 60)
            {
                return MG01_Interface(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 50 || Index == 51)
            {
                return MM01_DateTime(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 52)
            {
                return MM02_MemorySeparator(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 55)
            {
                return MM03_MemorySequence(Index, Mode);
            }

            if (Index == 1956)
            {
                return MM04_MemoryStatus(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 70)
            {
                return MBTA_BatteryCapacity(Index, Mode);
            }

            if (Index == 1862 || Index == 1875)
            {
                return MB00_BT_Version(Index, Mode);
            }

            if (Index == 11)
            {
                return MB01_BT_IDs(Index, Mode);
            }

            if (Index == 0)
            {
                return MB02_BT_BatchMode(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 2)
            {
                return MB03_BT_PinCode(Index, Mode);
            }

            if (Index == 90)
            {
                return MB04_TagPairing(Index, Mode);
            }

            if (Index == 1850)
            {
                return MB05_BT_ScanLink(Index, Mode);
            }

            if (Index == 61 || Index == 62 || Index == 63)
            {
                return MG02_HID_Keyboard(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 64 || Index == 65)
            {
                return MG03_HID_Delay(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 66)
            {
                return MG04_BCC_Terminate(Index, Mode);
            }

            if (Index == 71 || Index == 72)
            {
                return MG05_SleepTime(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 75 || Index == 76)
            {
                return MG06_BeepMode(Index, MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 78)
            {
                return MG07_Vibrator(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 80)
            {
                return MG08_WaitTime(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 82)
            {
                return MG09_SystemTimer(Mode);
            }

            if (Index == 28)
            {
                return MFB1_FunctionButton(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 119)
            {
                return MLNK_BT_Pairing(MyFunction.SetTabParameter[SendTabIndex, Index], Mode);
            }

            if (Index == 120)
            {
                return GVER_NFC(Index, Mode);
            }

            return "";
        }

        /// <summary>
        /// True only for the one-character strings 0 and 1.
        /// </summary>
        private bool CheckOnOff(string ChkStr)
        {
            if (ChkStr == "0" || ChkStr == "1")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mode 0 stores ChkStr as the parameter. Any other mode requires the parameter to equal
        /// ChkStr, and when it does not, puts ChkStr back and returns false. The read checkers use
        /// it so that a read request stays at its default of 0.
        /// </summary>
        private bool CheckData(byte Mode, string ChkStr)
        {
            if (Mode == 0)
            {
                OrderParameter = ChkStr;
            }
            else
            {
                if (ChkStr != OrderParameter)
                {
                    OrderParameter = ChkStr;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Mode 0 stores DefaultS. Any other mode requires the parameter to be 0 or 1, and when it
        /// is not, puts DefaultS back and returns false.
        /// </summary>
        private bool CheckEnableDisable(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (!CheckOnOff(OrderParameter))
                {
                    OrderParameter = DefaultS;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Accepts a reply of exactly six bytes whose sixth byte is 6, the ASCII ACK code, and
        /// returns 1. Any other reply gives -6. The write checkers return this result in Mode 2
        /// instead of parsing anything.
        /// </summary>
        private short CheckACK()
        {
            if (OrderP_Buff.Length != 6)
            {
                return -6;
            }

            if (OrderP_Buff[5] != 6)
            {
                return -6;
            }

            return 1;
        }

        /// <summary>
        /// Decides from version text whether the reader is supported, and sets
        /// MyFunction.MyAutoRun_Type, which several builders and checkers read to choose an
        /// encoding. It assigns the type outright rather than only raising it, and returns false
        /// for an unsupported version.
        /// </summary>
        private bool VER_Check(string VERS)
        {
            // When characters 1 to 6 of MachineVersion match this prefix under reader type 1, the
            // number check is skipped and the type is set to 3.
            if ((MyFunction.MachineVersion.Substring(1, 6) == "HM3-n-") && (Properties.Settings.Default.My_RunRFID == 1))
            {
                MyFunction.MyAutoRun_Type = 3;
                return true;
            }
            // VERS holds a digit, a separator and two more digits, so 3.01 gives major 3 and minor
            // 1.
            var major = int.Parse(VERS.Substring(0, 1));
            var minor = int.Parse(VERS.Substring(2, 2));
            // Major 3 or above is supported. Under reader type 1 it sets type 2, or type 3 when
            // the minor number is above 0, so 3.00 gives 2 and 3.01 gives 3.
            if (major > 2)
            {
                if (Properties.Settings.Default.My_RunRFID == 1)
                {
                    MyFunction.MyAutoRun_Type = 2;
                    if (minor > 0)
                    {
                        MyFunction.MyAutoRun_Type = 3;
                    }
                }
                return true;
            }
            // 2.03 and above are supported without changing the type.
            if (major == 2 && minor > 2)
            {
                return true;
            }
            // Reader type 2 accepts 1.05 and above, and sets type 2 from 1.07 on.
            if (Properties.Settings.Default.My_RunRFID == 2)
            {
                if (major == 1 && minor > 4)
                {
                    if (minor > 6)
                    {
                        MyFunction.MyAutoRun_Type = 2;
                    }
                    return true;
                }
            }
            else
            {
                // Other reader types also accept two more MachineVersion prefixes and set type 3
                // for them.
                if (MyFunction.MachineVersion.Substring(1, 6) == "SM3-m-" || MyFunction.MachineVersion.Substring(1, 6) == "SM3-n-")
                {
                    MyFunction.MyAutoRun_Type = 3;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the version command, which is always a read: Mode 0, and a failed Mode 1 check,
        /// force the type letter to R.
        /// </summary>
        private short CheckMVER(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                CheckOrderType = "R";
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType != "R")
                    {
                        CheckOrderType = "R";
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (OrderParameter.Length != 1)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    if (Mode == 2)
                    {
                        if (CheckOrderType != "R")
                        {
                            return -6;
                        }
                        if (OrderParameter.Length < 1)
                        {
                            return -6;
                        }
                        // The whole reply is kept in MyFunction.MachineVersion. Under reader types
                        // 1 and 2, four characters from position 7 go to VER_Check, so those
                        // replies need at least 11 characters.
                        MyFunction.MachineVersion = OrderParameter;
                        if (Properties.Settings.Default.My_RunRFID == 1 && VER_Check(OrderParameter.Substring(7, 4)))
                        {
                            // A supported version raises MyAutoRun_Type to at least 1 if VER_Check
                            // left it lower.
                            if (MyFunction.MyAutoRun_Type < 1)
                            {
                                MyFunction.MyAutoRun_Type = 1;
                            }
                        }
                        else
                        {
                            if (Properties.Settings.Default.My_RunRFID == 2 && VER_Check(OrderParameter.Substring(7, 4)))
                            {
                                if (MyFunction.MyAutoRun_Type < 1)
                                {
                                    MyFunction.MyAutoRun_Type = 1;
                                }
                            }
                        }
                        // The link is marked up and 1 returned whether or not the version passed.
                        MyFunction.LinkMachine = true;
                        return 1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Checks commands that carry no data and expect only an acknowledgement. CheckOrder routes
        /// MDEF, MEND, MLNK and FM99 here. Mode 0, and a failed Mode 1 check, force the type letter
        /// to W.
        /// </summary>
        private short CheckMDEF(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                CheckOrderType = "W";
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType != "W")
                    {
                        CheckOrderType = "W";
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (OrderParameter.Length != 1)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    if (Mode == 2)
                    {
                        if (CheckOrderType != "W")
                        {
                            return -6;
                        }
                        if (CheckACK() < 1)
                        {
                            return -6;
                        }
                        // An acknowledged MEND marks the link down, the reverse of what CheckMVER
                        // does.
                        if (CheckOrderStr == "MEND")
                        {
                            MyFunction.LinkMachine = false;
                        }
                        return 1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Runs the same checks as CheckMDEF without the MEND step.
        /// </summary>
        private short CheckMLNK(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                CheckOrderType = "W";
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType != "W")
                    {
                        CheckOrderType = "W";
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (OrderParameter.Length != 1)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    if (Mode == 2)
                    {
                        if (CheckOrderType != "W")
                        {
                            return -6;
                        }
                        if (CheckACK() < 1)
                        {
                            return -6;
                        }
                        return 1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Lists the settings whose reply is a single digit and sets PlaceIndex to the slot that
        /// digit is stored in. MR17 is handled here only when My_RunRFID is not 2; for reader type
        /// 2 it goes to the MR17-specific checker. MR25 and MR27 also raise MyAutoRun_Type to at
        /// least 1.
        /// </summary>
        private bool IsM_WR_One()
        {
            if (CheckOrderStr == "MR02")
            {
                PlaceIndex = 101;
            }
            else if (CheckOrderStr == "MR08")
            {
                PlaceIndex = 170;
            }
            else if (CheckOrderStr == "MR09")
            {
                PlaceIndex = 190;
            }
            else if (CheckOrderStr == "MR17")
            {
                if (Properties.Settings.Default.My_RunRFID == 2)
                {
                    return false;
                }

                PlaceIndex = 150;
            }
            else if (CheckOrderStr == "MR25")
            {
                PlaceIndex = 1954;
                if (MyFunction.MyAutoRun_Type < 1)
                {
                    MyFunction.MyAutoRun_Type = 1;
                }
            }
            else if (CheckOrderStr == "MR27")
            {
                PlaceIndex = 116;
                if (MyFunction.MyAutoRun_Type < 1)
                {
                    MyFunction.MyAutoRun_Type = 1;
                }
            }
            else if (CheckOrderStr == "MR28")
            {
                PlaceIndex = 102;
            }
            else if (CheckOrderStr == "MB02")
            {
                PlaceIndex = 0;
            }
            else if (CheckOrderStr == "MG07")
            {
                PlaceIndex = 78;
            }
            else
            {
                if (CheckOrderStr != "MM04")
                {
                    return false;
                }

                PlaceIndex = 1956;
            }

            return true;
        }

        /// <summary>
        /// Checks the single-digit settings IsM_WR_One selects; PlaceIndex names the slot. A read
        /// request must keep the default parameter, and a write must send one character, 0 or 1.
        /// </summary>
        private short CheckM_WR1(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType == "R")
                    {
                        if (DefaultS != OrderParameter)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                    else
                    {
                        if (OrderParameter.Length != 1)
                        {
                            // On a failed write, the MB02 setting (PlaceIndex 0) falls back to 1,
                            // and every other setting falls back to DefaultS.
                            if (PlaceIndex == 0)
                            {
                                OrderParameter = "1";
                            }
                            else
                            {
                                OrderParameter = DefaultS;
                            }
                            return -6;
                        }
                        if (!CheckOnOff(OrderParameter))
                        {
                            if (PlaceIndex == 0)
                            {
                                OrderParameter = "1";
                            }
                            else
                            {
                                OrderParameter = DefaultS;
                            }
                            return -6;
                        }
                    }
                }
                else
                {
                    if (Mode == 2)
                    {
                        if (CheckOrderType == "R")
                        {
                            var i = 0;
                            if (OrderParameter.Length != 1)
                            {
                                return -6;
                            }
                            // A read reply is one digit. Slot 102 accepts 0 to 4, and every other
                            // slot accepts 0 or 1.
                            if (PlaceIndex == 102)
                            {
                                if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 52)
                                {
                                    return -6;
                                }
                            }
                            else
                            {
                                if (!CheckOnOff(OrderParameter))
                                {
                                    return -6;
                                }
                            }

                            // The digit minus 48 is stored in both rows, so a reply character 1
                            // stores the value 1.
                            i = OrderP_Buff[5] - 48;
                            MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex] = (byte)(i);
                            MyFunction.SetTabParameter[1, PlaceIndex] = (byte)(i);
                        }
                        else
                        {
                            // A write reply is checked only for the acknowledgement.
                            return CheckACK();
                        }
                        return 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks the single digit for slot 100, which may be 0 to 2 both when sent and when read
        /// back.
        /// </summary>
        private short CheckMR01_WR(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType == "R")
                    {
                        if (DefaultS != OrderParameter)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                    else
                    {
                        if (OrderParameter.Length != 1)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        // Byte 5 is the parameter's first character, checked against ASCII 0 to 2.
                        if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 50)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                }
                else
                {
                    if (Mode == 2)
                    {
                        if (CheckOrderType == "R")
                        {
                            if (OrderParameter.Length != 1)
                            {
                                return -6;
                            }
                            if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 50)
                            {
                                return -6;
                            }
                            var i = OrderP_Buff[5] - 48;
                            MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 100] = (byte)(i);
                            MyFunction.SetTabParameter[1, 100] = (byte)(i);
                        }
                        else
                        {
                            return CheckACK();
                        }
                        return 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks the single digit for slot 103, which may be 0 to 3 both when sent and when read
        /// back.
        /// </summary>
        private short CheckMR03_WR(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType == "R")
                    {
                        if (DefaultS != OrderParameter)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                    else
                    {
                        if (OrderParameter.Length != 1)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 51)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                }
                else
                {
                    if (Mode == 2)
                    {
                        if (CheckOrderType == "R")
                        {
                            if (OrderParameter.Length != 1)
                            {
                                return -6;
                            }
                            if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 51)
                            {
                                return -6;
                            }
                            var i = OrderP_Buff[5] - 48;
                            MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 103] = (byte)(i);
                            MyFunction.SetTabParameter[1, 103] = (byte)(i);
                        }
                        else
                        {
                            return CheckACK();
                        }
                        return 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slot 104. Modes 0 and 1 go through CheckData. Mode 2 needs two
        /// characters that pass MyFunction.CheckHexadecimal and reads them as hex, so 40 stores 64.
        /// </summary>
        private short CheckMR04R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 2)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter, true))
                {
                    return -6;
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 104] = Convert.ToByte(OrderParameter, 16);
                MyFunction.SetTabParameter[1, 104] = Convert.ToByte(OrderParameter, 16);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks a write of slot 104: exactly two characters that pass
        /// MyFunction.CheckHexadecimal, or else DefaultS is put back.
        /// </summary>
        private short CheckMR04W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 2)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter, true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of the four flags in slots 110 to 113.
        /// </summary>
        private short CheckMR05R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                // The reply must be seven characters, with 0 or 1 at even positions and commas at
                // odd ones, as in 1,0,1,1.
                if (OrderParameter.Length != 7)
                {
                    return -6;
                }
                for (var i = 0; i < 7; i++)
                {
                    if (i % 2 == 0)
                    {
                        if (!CheckOnOff(OrderParameter.Substring(i, 1)))
                        {
                            return -6;
                        }
                    }
                    else
                    {
                        if (OrderParameter.Substring(i, 1) != ",")
                        {
                            return -6;
                        }
                    }
                }
                // Even positions 0, 2, 4 and 6 map to slots 110 to 113. The odd positions are
                // commas and store nothing.
                for (var i = 0; i < 7; i++)
                {
                    if (i == 0)
                    {
                        PlaceIndex = 110;
                    }
                    else
                    {
                        if (i == 2)
                        {
                            PlaceIndex = 111;
                        }
                        else
                        {
                            if (i == 4)
                            {
                                PlaceIndex = 112;
                            }
                            else
                            {
                                if (i == 6)
                                {
                                    PlaceIndex = 113;
                                }
                            }
                        }
                    }
                    if (i % 2 == 0)
                    {
                        var onOff = (byte)(OrderP_Buff[5 + i] - 48);
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex] = onOff;
                        MyFunction.SetTabParameter[1, PlaceIndex] = onOff;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of the output-UID flags. The reply layout depends on the reader type and
        /// follows the order MR06_OutUID writes.
        /// </summary>
        private short CheckMR06R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (Properties.Settings.Default.My_RunRFID == 2)
                {
                    // Reader type 2 expects 11 flags, 21 characters with commas.
                    if (OrderParameter.Length != 21)
                    {
                        return -6;
                    }
                    for (var i = 0; i < 21; i++)
                    {
                        if (i % 2 == 0)
                        {
                            if (!CheckOnOff(OrderParameter.Substring(i, 1)))
                            {
                                return -6;
                            }
                        }
                        else
                        {
                            if (OrderParameter.Substring(i, 1) != ",")
                            {
                                return -6;
                            }
                        }
                    }
                    // Flags 0 to 10 go to slots 136, 130, 131, 140, 141, 132, 133, 134, 135, 137
                    // and 138 in turn.
                    for (var i = 0; i < 21; i++)
                    {
                        if (i == 0)
                        {
                            PlaceIndex = 136;
                        }
                        else
                        {
                            if (i == 2)
                            {
                                PlaceIndex = 130;
                            }
                            else
                            {
                                if (i == 4)
                                {
                                    PlaceIndex = 131;
                                }
                                else
                                {
                                    if (i == 6)
                                    {
                                        PlaceIndex = 140;
                                    }
                                    else
                                    {
                                        if (i == 8)
                                        {
                                            PlaceIndex = 141;
                                        }
                                        else
                                        {
                                            if (i == 10)
                                            {
                                                PlaceIndex = 132;
                                            }
                                            else
                                            {
                                                if (i == 12)
                                                {
                                                    PlaceIndex = 133;
                                                }
                                                else
                                                {
                                                    if (i == 14)
                                                    {
                                                        PlaceIndex = 134;
                                                    }
                                                    else
                                                    {
                                                        if (i == 16)
                                                        {
                                                            PlaceIndex = 135;
                                                        }
                                                        else
                                                        {
                                                            if (i == 18)
                                                            {
                                                                PlaceIndex = 137;
                                                            }
                                                            else
                                                            {
                                                                if (i == 20)
                                                                {
                                                                    PlaceIndex = 138;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (i % 2 == 0)
                        {
                            var onOff = (byte)(OrderP_Buff[5 + i] - 48);
                            MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex] = onOff;
                            MyFunction.SetTabParameter[1, PlaceIndex] = onOff;
                        }
                    }
                    return 1;
                }
                // Other reader types expect 10 flags, 19 characters with commas.
                if (OrderParameter.Length != 19)
                {
                    return -6;
                }
                for (var i = 0; i < 19; i++)
                {
                    if (i % 2 == 0)
                    {
                        if (!CheckOnOff(OrderParameter.Substring(i, 1)))
                        {
                            return -6;
                        }
                    }
                    else
                    {
                        if (OrderParameter.Substring(i, 1) != ",")
                        {
                            return -6;
                        }
                    }
                }
                // Flags 0 to 9 go to slots 130 to 133, 140 to 143, 134 and 135 in turn.
                for (var i = 0; i < 19; i++)
                {
                    if (i == 0)
                    {
                        PlaceIndex = 130;
                    }
                    else
                    {
                        if (i == 2)
                        {
                            PlaceIndex = 131;
                        }
                        else
                        {
                            if (i == 4)
                            {
                                PlaceIndex = 132;
                            }
                            else
                            {
                                if (i == 6)
                                {
                                    PlaceIndex = 133;
                                }
                                else
                                {
                                    if (i == 8)
                                    {
                                        PlaceIndex = 140;
                                    }
                                    else
                                    {
                                        if (i == 10)
                                        {
                                            PlaceIndex = 141;
                                        }
                                        else
                                        {
                                            if (i == 12)
                                            {
                                                PlaceIndex = 142;
                                            }
                                            else
                                            {
                                                if (i == 14)
                                                {
                                                    PlaceIndex = 143;
                                                }
                                                else
                                                {
                                                    if (i == 16)
                                                    {
                                                        PlaceIndex = 134;
                                                    }
                                                    else
                                                    {
                                                        if (i == 18)
                                                        {
                                                            PlaceIndex = 135;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (i % 2 == 0)
                    {
                        var onOff = (byte)(OrderP_Buff[5 + i] - 48);
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex] = onOff;
                        MyFunction.SetTabParameter[1, PlaceIndex] = onOff;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of the output-block values in slots 160 to 166.
        /// </summary>
        private short CheckMR07R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                // The expected length is 7 for four values, 11 for six when CheckVersion(0) is
                // above 2, and 13 for seven under reader type 2.
                byte replyLen = 7;
                if (Properties.Settings.Default.My_RunRFID == 2)
                {
                    replyLen = 13;
                }
                else
                {
                    if (MyFunction.CheckVersion(0) > 2)
                    {
                        replyLen = 11;
                    }
                }
                if (OrderParameter.Length != replyLen)
                {
                    return -6;
                }
                for (var i = 0; i < replyLen; i++)
                {
                    if (i % 2 == 0)
                    {
                        // In the 11-character form the fifth value may be 0 to 3. Every other
                        // value must be 0 or 1.
                        if (replyLen == 11 && i == 8)
                        {
                            if (OrderP_Buff[5 + i] < 48 || OrderP_Buff[5 + i] > 51)
                            {
                                return -6;
                            }
                        }
                        else
                        {
                            if (!CheckOnOff(OrderParameter.Substring(i, 1)))
                            {
                                return -6;
                            }
                        }
                    }
                    else
                    {
                        if (OrderParameter.Substring(i, 1) != ",")
                        {
                            return -6;
                        }
                    }
                }
                // Values at positions 0, 2, 4 and onward go to slots 160, 161, 162 and so on, up
                // to slot 166 for position 12.
                for (var i = 0; i < replyLen; i++)
                {
                    if (i == 0)
                    {
                        PlaceIndex = 160;
                    }
                    else
                    {
                        if (i == 2)
                        {
                            PlaceIndex = 161;
                        }
                        else
                        {
                            if (i == 4)
                            {
                                PlaceIndex = 162;
                            }
                            else
                            {
                                if (i == 6)
                                {
                                    PlaceIndex = 163;
                                }
                                else
                                {
                                    if (i == 8 && replyLen == 9)
                                    {
                                        PlaceIndex = 164;
                                    }
                                    else
                                    {
                                        if (i == 10 && replyLen == 9)
                                        {
                                            PlaceIndex = 165;
                                        }
                                        else
                                        {
                                            if (i == 8)
                                            {
                                                PlaceIndex = 164;
                                            }
                                            else
                                            {
                                                if (i == 10)
                                                {
                                                    PlaceIndex = 165;
                                                }
                                                else
                                                {
                                                    if (i == 12)
                                                    {
                                                        PlaceIndex = 166;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (i % 2 == 0)
                    {
                        var value = (byte)(OrderP_Buff[5 + i] - 48);
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex] = value;
                        MyFunction.SetTabParameter[1, PlaceIndex] = value;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing list of on/off flags for MR05, MR06 or MR07: at most Len characters,
        /// with 0 or 1 at even positions and commas at odd ones. Mode 2 needs only the
        /// acknowledgement.
        /// </summary>
        private short CheckMR05_6_7W(byte Mode, string DefaultS, byte Len)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > Len)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    for (var i = 0; i < OrderParameter.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            if (!CheckOnOff(OrderParameter.Substring(i, 1)))
                            {
                                OrderParameter = DefaultS;
                                return -6;
                            }
                        }
                        else
                        {
                            if (OrderParameter.Substring(i, 1) != ",")
                            {
                                OrderParameter = DefaultS;
                                return -6;
                            }
                        }
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Maps a group code, given as its ASCII value 48 (0) to 64 (@), and a slot kind to a slot.
        /// Kind 0 is the name flag, kind 1 the block-on slot and kind 2 the set-block slot. This
        /// undoes SwapTagCode. Codes 3 and 6 have only kind 0, and any miss returns -1, which the
        /// callers reject.
        /// </summary>
        private short IsTagIndex(byte sTag, byte Type_P)
        {
            if (sTag == 48)
            {
                if (Type_P == 0)
                {
                    return 221;
                }
                if (Type_P == 1)
                {
                    return 238;
                }
                if (Type_P == 2)
                {
                    return 240;
                }
            }
            if (sTag == 49)
            {
                if (Type_P == 0)
                {
                    return 451;
                }
                if (Type_P == 1)
                {
                    return 468;
                }
                if (Type_P == 2)
                {
                    return 470;
                }
            }
            if (sTag == 50)
            {
                if (Type_P == 0)
                {
                    return 1241;
                }
                if (Type_P == 1)
                {
                    return 1260;
                }
                if (Type_P == 2)
                {
                    return 1261;
                }
            }
            if (sTag == 51)
            {
                if (Type_P == 0)
                {
                    return 1271;
                }
            }
            if (sTag == 52)
            {
                if (Type_P == 0)
                {
                    return 1011;
                }
                if (Type_P == 1)
                {
                    return 1028;
                }
                if (Type_P == 2)
                {
                    return 1030;
                }
            }
            if (sTag == 53)
            {
                if (Type_P == 0)
                {
                    return 1291;
                }
                if (Type_P == 1)
                {
                    return 1310;
                }
                if (Type_P == 2)
                {
                    return 1311;
                }
            }
            if (sTag == 54)
            {
                if (Type_P == 0)
                {
                    return 1321;
                }
            }
            if (sTag == 55)
            {
                if (Type_P == 0)
                {
                    return 1341;
                }
                if (Type_P == 1)
                {
                    return 1360;
                }
                if (Type_P == 2)
                {
                    return 1361;
                }
            }
            if (sTag == 56)
            {
                if (Type_P == 0)
                {
                    return 1371;
                }
                if (Type_P == 1)
                {
                    return 1390;
                }
                if (Type_P == 2)
                {
                    return 1391;
                }
            }
            if (sTag == 57)
            {
                if (Type_P == 0)
                {
                    return 1401;
                }
                if (Type_P == 1)
                {
                    return 1420;
                }
                if (Type_P == 2)
                {
                    return 1421;
                }
            }
            if (sTag == 58)
            {
                if (Type_P == 0)
                {
                    return 1501;
                }
                if (Type_P == 1)
                {
                    return 1520;
                }
                if (Type_P == 2)
                {
                    return 1521;
                }
            }
            if (sTag == 59)
            {
                if (Type_P == 0)
                {
                    return 1541;
                }
                if (Type_P == 1)
                {
                    return 1560;
                }
                if (Type_P == 2)
                {
                    return 1561;
                }
            }
            if (sTag == 60)
            {
                if (Type_P == 0)
                {
                    return 1581;
                }
                if (Type_P == 1)
                {
                    return 1600;
                }
                if (Type_P == 2)
                {
                    return 1601;
                }
            }
            if (sTag == 61)
            {
                if (Type_P == 0)
                {
                    return 1461;
                }
                if (Type_P == 1)
                {
                    return 1480;
                }
                if (Type_P == 2)
                {
                    return 1481;
                }
            }
            if (sTag == 62)
            {
                if (Type_P == 0)
                {
                    return 1621;
                }
                if (Type_P == 1)
                {
                    return 1640;
                }
                if (Type_P == 2)
                {
                    return 1641;
                }
            }
            if (sTag == 63)
            {
                if (Type_P == 0)
                {
                    return 1651;
                }
                if (Type_P == 1)
                {
                    return 1670;
                }
                if (Type_P == 2)
                {
                    return 1671;
                }
            }
            if (sTag == 64)
            {
                if (Type_P == 0)
                {
                    return 1681;
                }
                if (Type_P == 1)
                {
                    return 1700;
                }
                if (Type_P == 2)
                {
                    return 1701;
                }
            }
            return -1;
        }

        /// <summary>
        /// Checks the tag name command. A read request is one group code character from 0 to @,
        /// with 0 as its default.
        /// </summary>
        private short CheckMR10R(byte Mode)
        {
            if (Mode == 0)
            {
                OrderParameter = "0";
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 1)
                    {
                        OrderParameter = "0";
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[0] < '0' || chars[0] > '@')
                    {
                        OrderParameter = "0";
                        return -6;
                    }
                }
                else
                {
                    // A reply is the code, a comma, the flag, a comma and up to ten name bytes, so
                    // 14 characters at most.
                    if (OrderParameter.Length <= 14)
                    {
                        PlaceIndex = IsTagIndex(OrderP_Buff[5], 0);
                        if (PlaceIndex < 1)
                        {
                            return -6;
                        }
                        // Bytes 6 and 8 must be the two commas, ASCII 44.
                        if (OrderP_Buff[6] != 44 || OrderP_Buff[8] != 44)
                        {
                            return -6;
                        }
                        if (!CheckOnOff(OrderParameter.Substring(2, 1)))
                        {
                            return -6;
                        }
                        // The flag is stored at PlaceIndex, one above the tag-type flag. The name
                        // length goes to PlaceIndex + 1 and the name bytes from PlaceIndex + 2.
                        // Unused name bytes are set to 0, so a shorter name leaves no old
                        // characters behind.
                        var onOff = (byte)(OrderP_Buff[7] - 48);
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex] = onOff;
                        MyFunction.SetTabParameter[1, PlaceIndex] = onOff;
                        // The name length is the reply length less the four leading characters.
                        // The reply 1,1,ABC gives 3, sets slot 451 to 1, stores ABC from slot 453,
                        // and zeroes slots 456 to 462.
                        var nameLen = (byte)(OrderParameter.Length - 4);
                        byte i = 0;
                        while (i < 10)
                        {
                            if (i < nameLen)
                            {
                                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex + i + 2] = OrderP_Buff[9 + i];
                                MyFunction.SetTabParameter[1, PlaceIndex + i + 2] = OrderP_Buff[9 + i];
                            }
                            else
                            {
                                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex + i + 2] = 0;
                                MyFunction.SetTabParameter[1, PlaceIndex + i + 2] = 0;
                            }
                            i += 1;
                        }
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex + 1] = nameLen;
                        MyFunction.SetTabParameter[1, PlaceIndex + 1] = nameLen;
                        return 1;
                    }
                    return -6;
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing tag name: 4 to 14 characters, a group code from 0 to @, commas at
        /// positions 1 and 3, and a flag of 0 or 1. The name after the second comma is not checked.
        /// </summary>
        private short CheckMR10W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > 14 || OrderParameter.Length < 4)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if ((chars[0] > '/' && chars[0] < 'A') == false)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[1] != ',' || chars[3] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[2] != '0' && chars[2] != '1')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks the block-on command for a tag-type group. A read request is one group code
        /// character, with 0 as its default.
        /// </summary>
        private short CheckMR11R(byte Mode)
        {
            if (Mode == 0)
            {
                OrderParameter = "0";
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 1)
                    {
                        OrderParameter = "0";
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[0] < '0' || chars[0] > '@')
                    {
                        OrderParameter = "0";
                        return -6;
                    }
                }
                else
                {
                    // A reply is three characters, code, comma and flag. The code maps to the
                    // block-on slot through IsTagIndex with kind 1, so 2,1 sets slot 1260 to 1.
                    if (OrderParameter.Length == 3)
                    {
                        PlaceIndex = IsTagIndex(OrderP_Buff[5], 1);
                        if (PlaceIndex < 1)
                        {
                            return -6;
                        }
                        if (OrderP_Buff[6] != 44)
                        {
                            return -6;
                        }
                        if (!CheckOnOff(OrderParameter.Substring(2, 1)))
                        {
                            return -6;
                        }
                        var onOff = (byte)(OrderP_Buff[7] - 48);
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, PlaceIndex] = onOff;
                        MyFunction.SetTabParameter[1, PlaceIndex] = onOff;
                        return 1;
                    }
                    return -6;
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing block-on setting of the form code, comma, 0 or 1.
        /// </summary>
        private short CheckMR11W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 3)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[0] < '0' || chars[0] > '@')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[1] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[2] != '0' && chars[2] != '1')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks the MR12 parameter: a group code, a comma, two hex characters, a comma, a digit 0
        /// to 4, a comma, and uppercase hex digits. When WriteD is true, a failure also puts
        /// DefaultStr back. The result is 0 on success and -6 on failure.
        /// </summary>
        private short CheckMR12WR(bool WriteD, string DefaultStr)
        {
            var chars = OrderParameter.ToCharArray();
            for (byte pos = 0; pos < chars.Length; pos++)
            {
                if (pos == 0)
                {
                    if (chars[0] < '0' || chars[0] > '@')
                    {
                        if (WriteD)
                        {
                            OrderParameter = DefaultStr;
                        }
                        return -6;
                    }
                }
                else
                {
                    if (pos == 1 || pos == 4 || pos == 6)
                    {
                        if (chars[pos] != ',')
                        {
                            if (WriteD)
                            {
                                OrderParameter = DefaultStr;
                            }
                            return -6;
                        }
                    }
                    else
                    {
                        if (pos == 2)
                        {
                            if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 2), true))
                            {
                                if (WriteD)
                                {
                                    OrderParameter = DefaultStr;
                                }
                                return -6;
                            }
                            // A read needs only the code and the hex pair, so checking stops here
                            // with success.
                            if (CheckOrderType == "R" && WriteD)
                            {
                                return 0;
                            }
                            // Skips past the second hex character, already checked together with
                            // the first.
                            pos += 1;
                        }
                        else
                        {
                            if (pos == 5)
                            {
                                if (chars[5] < '0' || chars[5] > '4')
                                {
                                    if (WriteD)
                                    {
                                        OrderParameter = DefaultStr;
                                    }
                                    return -6;
                                }
                            }
                            else
                            {
                                if (pos <= 6)
                                {
                                    continue;
                                }
                                // From position 7 on, digits and the letters A to F are accepted;
                                // lowercase letters fail.
                                if (chars[pos] > '/' && chars[pos] < ':')
                                {
                                }
                                else
                                {
                                    if (chars[pos] > '@' && chars[pos] < 'G')
                                    {
                                        continue;
                                    }
                                    if (WriteD)
                                    {
                                        OrderParameter = DefaultStr;
                                    }
                                    return -6;
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks the MR12 command. Its default and limits depend on the type letter: a read sends
        /// four characters such as 0,00, and a write at most 39, enough for seven leading
        /// characters and 32 hex digits.
        /// </summary>
        private short OrderMR12WR(byte Mode)
        {
            string options;
            if (CheckOrderType == "R")
            {
                options = "0,00";
            }
            else
            {
                options = "0,00,2,FFFFFFFFFFFF";
            }
            if (Mode == 0)
            {
                OrderParameter = options;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType == "R" && OrderParameter.Length != 4)
                    {
                        OrderParameter = options;
                        return -6;
                    }
                    if (CheckOrderType == "W" && OrderParameter.Length > 39)
                    {
                        OrderParameter = options;
                        return -6;
                    }
                    return CheckMR12WR(true, options);
                }
                // A read reply must be at most 39 characters, start with a known group code and
                // pass CheckMR12WR. It is only checked, and then 1 is returned.
                if (CheckOrderType == "R")
                {
                    if (OrderParameter.Length > 39)
                    {
                        return -6;
                    }
                    PlaceIndex = IsTagIndex(OrderP_Buff[5], 0);
                    if (PlaceIndex < 1)
                    {
                        return -6;
                    }
                    if (CheckMR12WR(true, options) < 0)
                    {
                        return -6;
                    }
                    return 1;
                }
                // A write reply needs only the acknowledgement.
                return CheckACK();
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 107 and 108. A reply of the form hh,hh stores each pair as hex,
        /// so 0A,05 stores 10 and 5.
        /// </summary>
        private short CheckMR13R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 5)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(0, 2), true))
                {
                    return -6;
                }
                if (OrderParameter.Substring(2, 1) != ",")
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(3, 2), true))
                {
                    return -6;
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 107] = Convert.ToByte(OrderParameter.Substring(0, 2), 16);
                MyFunction.SetTabParameter[1, 107] = Convert.ToByte(OrderParameter.Substring(0, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 108] = Convert.ToByte(OrderParameter.Substring(3, 2), 16);
                MyFunction.SetTabParameter[1, 108] = Convert.ToByte(OrderParameter.Substring(3, 2), 16);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing hh,hh pair for slots 107 and 108, and puts DefaultS back on any
        /// failure.
        /// </summary>
        private short CheckMR13W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 5)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(0, 2), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (OrderParameter.Substring(2, 1) != ",")
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(3, 2), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 1518, 1490, 1494 and 1492. The reply has the form f,hh,d,d, eight
        /// characters.
        /// </summary>
        private short CheckMR14R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 8)
                {
                    return -6;
                }
                if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                {
                    return -6;
                }
                // Bytes 6, 9 and 11 are the commas. Bytes 10 and 12 hold the two digits, each from
                // 0 to 7.
                if (OrderP_Buff[6] != 44 || OrderP_Buff[9] != 44 || OrderP_Buff[11] != 44)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 2), true))
                {
                    return -6;
                }
                if (OrderP_Buff[10] < 48 || OrderP_Buff[10] > 55)
                {
                    return -6;
                }
                if (OrderP_Buff[12] < 48 || OrderP_Buff[12] > 55)
                {
                    return -6;
                }
                // The flag, hex byte and two digits go to slots 1518, 1490, 1494 and 1492 in that
                // order, the order MR14_ISO14443B_AFIs writes them.
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1518] = value;
                MyFunction.SetTabParameter[1, 1518] = value;
                value = Convert.ToByte(OrderParameter.Substring(2, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1490] = value;
                MyFunction.SetTabParameter[1, 1490] = value;
                value = (byte)(OrderP_Buff[10] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1494] = value;
                MyFunction.SetTabParameter[1, 1494] = value;
                value = (byte)(OrderP_Buff[12] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1492] = value;
                MyFunction.SetTabParameter[1, 1492] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing f,hh,d,d parameter with both digits from 0 to 7.
        /// </summary>
        private short CheckMR14W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 8)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[1] != ',' || chars[4] != ',' || chars[6] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 2), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[5] < '0' || chars[5] > '7')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[7] < '0' || chars[7] > '7')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 1308, 1316, 1318 and 1338, in the same f,hh,d,d form as
        /// CheckMR14R.
        /// </summary>
        private short CheckMR15R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 8)
                {
                    return -6;
                }
                if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                {
                    return -6;
                }
                if (OrderP_Buff[6] != 44 || OrderP_Buff[9] != 44 || OrderP_Buff[11] != 44)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 2), true))
                {
                    return -6;
                }
                if (OrderP_Buff[10] < 48 || OrderP_Buff[10] > 55)
                {
                    return -6;
                }
                if (OrderP_Buff[12] < 48 || OrderP_Buff[12] > 55)
                {
                    return -6;
                }
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1308] = value;
                MyFunction.SetTabParameter[1, 1308] = value;
                value = Convert.ToByte(OrderParameter.Substring(2, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1316] = value;
                MyFunction.SetTabParameter[1, 1316] = value;
                value = (byte)(OrderP_Buff[10] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1318] = value;
                MyFunction.SetTabParameter[1, 1318] = value;
                value = (byte)(OrderP_Buff[12] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1338] = value;
                MyFunction.SetTabParameter[1, 1338] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing f,hh,d,d parameter for the same slots as CheckMR15R.
        /// </summary>
        private short CheckMR15W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 8)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[1] != ',' || chars[4] != ',' || chars[6] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 2), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[5] < '0' || chars[5] > '7')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[7] < '0' || chars[7] > '7')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 1638, 1610, 1611, 1618, 1613 and 1615. The reply has the form
        /// f,hhhh,d,d,d, twelve characters.
        /// </summary>
        private short CheckMR16R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 12)
                {
                    return -6;
                }
                if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                {
                    return -6;
                }
                // Bytes 6, 11, 13 and 15 are commas. Bytes 12, 14 and 16 hold three digits from 0
                // to 7.
                if (OrderP_Buff[6] != 44 || OrderP_Buff[11] != 44 || OrderP_Buff[13] != 44 || OrderP_Buff[15] != 44)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 2), true))
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(4, 2), true))
                {
                    return -6;
                }
                if (OrderP_Buff[12] < 48 || OrderP_Buff[12] > 55)
                {
                    return -6;
                }
                if (OrderP_Buff[14] < 48 || OrderP_Buff[14] > 55)
                {
                    return -6;
                }
                if (OrderP_Buff[16] < 48 || OrderP_Buff[16] > 55)
                {
                    return -6;
                }
                // The four hex characters split into two bytes, so FFFF stores 255 in both slot
                // 1610 and slot 1611.
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1638] = value;
                MyFunction.SetTabParameter[1, 1638] = value;
                value = Convert.ToByte(OrderParameter.Substring(2, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1610] = value;
                MyFunction.SetTabParameter[1, 1610] = value;
                value = Convert.ToByte(OrderParameter.Substring(4, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1611] = value;
                MyFunction.SetTabParameter[1, 1611] = value;
                value = (byte)(OrderP_Buff[12] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1618] = value;
                MyFunction.SetTabParameter[1, 1618] = value;
                value = (byte)(OrderP_Buff[14] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1613] = value;
                MyFunction.SetTabParameter[1, 1613] = value;
                value = (byte)(OrderP_Buff[16] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1615] = value;
                MyFunction.SetTabParameter[1, 1615] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing f,hhhh,d,d,d parameter with all three digits from 0 to 7.
        /// </summary>
        private short CheckMR16W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 12)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[1] != ',' || chars[6] != ',' || chars[8] != ',' || chars[10] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 2), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(4, 2), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[7] < '0' || chars[7] > '7')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[9] < '0' || chars[9] > '7')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[11] < '0' || chars[11] > '7')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of a filter group. The reply is the group digit, a comma and five hex
        /// characters.
        /// </summary>
        private short CheckMR17R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 7)
                {
                    return -6;
                }
                if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                {
                    return -6;
                }
                if (OrderP_Buff[6] != 44)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 5), true))
                {
                    return -6;
                }
                short groupBase;
                // Group 0 is stored from slot 150 and any other group from slot 155.
                if (OrderP_Buff[5] == 48)
                {
                    groupBase = 150;
                }
                else
                {
                    groupBase = 155;
                }
                // A 0 pads the five characters to six so they split into three bytes: 1,ABCDE
                // stores AB, CD and E0 in slots 155 to 157.
                OrderParameter += "0";
                byte byteIndex = 0;
                byte pos = 2;
                while (byteIndex < 3)
                {
                    var value = Convert.ToByte(OrderParameter.Substring(pos, 2), 16);
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, groupBase + byteIndex] = value;
                    MyFunction.SetTabParameter[1, groupBase + byteIndex] = value;
                    byteIndex += 1;
                    pos += 2;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing group digit, comma and five hex characters.
        /// </summary>
        private short CheckMR17W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 7)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[1] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 5), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of a filter scheme of the form g,m,hh,LL,data1,data2, where LL counts the
        /// hex characters in each data block.
        /// </summary>
        private short CheckMR18R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                byte len = 0;
                // Nine characters cover g,m,hh,LL before any data.
                if (OrderParameter.Length < 9)
                {
                    return -6;
                }
                if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                {
                    return -6;
                }
                // Byte 7 is the mode, ASCII 0 to 2.
                if (OrderP_Buff[7] < 48 || OrderP_Buff[7] > 50)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(4, 2), true))
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(7, 2), true))
                {
                    return -6;
                }
                len = Convert.ToByte(OrderParameter.Substring(7, 2), 16);
                // Bytes 6, 8, 11 and 14 must be commas: the ones after g, after m, after hh and
                // after LL.
                if (OrderP_Buff[6] != 44 || OrderP_Buff[8] != 44 || OrderP_Buff[11] != 44 || OrderP_Buff[14] != 44)
                {
                    return -6;
                }
                if (len > 0)
                {
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(10, len), true))
                    {
                        return -6;
                    }
                    if (OrderP_Buff[7] == 50 && !MyFunction.CheckHexadecimal(OrderParameter.Substring(11 + len, len), true))
                    {
                        return -6;
                    }
                }
                short schemeBase;
                // Group 0 is stored from slot 1710 and any other group from slot 1777.
                if (OrderP_Buff[5] == 48)
                {
                    schemeBase = 1710;
                }
                else
                {
                    schemeBase = 1777;
                }
                byte value = (byte)(OrderP_Buff[7] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, schemeBase] = value;
                MyFunction.SetTabParameter[1, schemeBase] = value;
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, schemeBase + 1] = Convert.ToByte(OrderParameter.Substring(4, 2), 16);
                MyFunction.SetTabParameter[1, schemeBase + 1] = Convert.ToByte(OrderParameter.Substring(4, 2), 16);
                // LL counts characters, so halving it gives bytes. LL of 04 stores 2 in base + 2
                // and two bytes from base + 3.
                len /= 2;
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, schemeBase + 2] = len;
                MyFunction.SetTabParameter[1, schemeBase + 2] = len;
                byte byteIndex = 0;
                // This clears 64 slots from schemeBase + 3, which covers both 32-byte data blocks.
                while (byteIndex < 64)
                {
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, schemeBase + 3 + byteIndex] = 0;
                    MyFunction.SetTabParameter[1, schemeBase + 3 + byteIndex] = 0;
                    byteIndex += 1;
                }
                byteIndex = 0;
                var pos = 10;
                while (byteIndex < len)
                {
                    value = Convert.ToByte(OrderParameter.Substring(pos, 2), 16);
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, schemeBase + 3 + byteIndex] = value;
                    MyFunction.SetTabParameter[1, schemeBase + 3 + byteIndex] = value;
                    byteIndex += 1;
                    pos += 2;
                }
                // Mode 2 has a second data block, 35 slots after schemeBase (from schemeBase + 35). It starts in
                // the reply after the first block and one comma.
                if (OrderP_Buff[7] == 50)
                {
                    byteIndex = 0;
                    pos = (byte)(11 + len * 2);
                    while (byteIndex < len)
                    {
                        value = Convert.ToByte(OrderParameter.Substring(pos, 2), 16);
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, schemeBase + 35 + byteIndex] = value;
                        MyFunction.SetTabParameter[1, schemeBase + 35 + byteIndex] = value;
                        byteIndex += 1;
                        pos += 2;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing filter scheme. Mode 2 needs only the acknowledgement.
        /// </summary>
        private short CheckMR18W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    // The layout the write sends: "g,m,hh,LL,data1," and, for mode 2, data2 after
                    // that comma; LL is the hex count of data characters in each block.
                    if (OrderParameter.Length < 11 || !MyFunction.CheckHexadecimal(OrderParameter.Substring(7, 2), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    var len = Convert.ToByte(OrderParameter.Substring(7, 2), 16);
                    if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    // With LL read as len, the comma after the first block sits at position 10 +
                    // len, so len 4 puts it at position 14.
                    if (chars[1] != ',' || chars[3] != ',' || chars[6] != ',' || chars[9] != ',' || chars.Length < 11 + len || chars[10 + len] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[2] < '0' || chars[2] > '2')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(10, len), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    // Mode 2 needs a second block of the same length after that comma.
                    if (chars[2] == '2' && (chars.Length < 11 + 2 * len || !MyFunction.CheckHexadecimal(OrderParameter.Substring(11 + len, len), true)))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 148 and 149: a digit 1 to 5, a comma and a digit 0 to 2, such as
        /// 5,0.
        /// </summary>
        private short CheckMR19R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 3)
                {
                    return -6;
                }
                if (OrderP_Buff[5] < 49 || OrderP_Buff[5] > 53)
                {
                    return -6;
                }
                if (OrderP_Buff[6] != 44)
                {
                    return -6;
                }
                if (OrderP_Buff[7] < 48 || OrderP_Buff[7] > 50)
                {
                    return -6;
                }
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 148] = value;
                MyFunction.SetTabParameter[1, 148] = value;
                value = (byte)(OrderP_Buff[7] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 149] = value;
                MyFunction.SetTabParameter[1, 149] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing d,d pair with the same ranges as the read.
        /// </summary>
        private short CheckMR19W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 3)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[1] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[0] < '1' || chars[0] > '5')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[2] < '0' || chars[2] > '2')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of the flag in slot 210 and the password bytes from slot 211. The reply is
        /// a flag, a comma and eight hex characters.
        /// </summary>
        private short CheckMR20R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 10)
                {
                    return -6;
                }
                if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                {
                    return -6;
                }
                if (OrderP_Buff[6] != 44)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 8), true))
                {
                    return -6;
                }
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 210] = value;
                MyFunction.SetTabParameter[1, 210] = value;
                // The eight characters fill four slots: 12345678 stores 12, 34, 56 and 78 in slots
                // 211 to 214.
                byte byteIndex = 0;
                byte pos = 2;
                while (byteIndex < 4)
                {
                    value = Convert.ToByte(OrderParameter.Substring(pos, 2), 16);
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 211 + byteIndex] = value;
                    MyFunction.SetTabParameter[1, 211 + byteIndex] = value;
                    byteIndex += 1;
                    pos += 2;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing flag followed by eight hex characters.
        /// </summary>
        private short CheckMR20W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 10)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[1] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!CheckOnOff(OrderParameter.Substring(0, 1)))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 8), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of two pointers written in decimal and split by a comma, such as 300,5.
        /// Each pointer is stored as two big-endian bytes in slots 1006 to 1009, the form Swap_Len
        /// reads.
        /// </summary>
        private short CheckMR21R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                var bothPointers = false;
                var pointerBytes = new byte[4];
                if (OrderParameter.Length < 3 || OrderParameter.Length > 9)
                {
                    return -6;
                }
                var digits = "";
                byte byteIndex = 0;
                byte pos = 0;
                while (pos < OrderParameter.Length)
                {
                    // A comma or the last character ends a number, and the last character still
                    // belongs to that number.
                    if (OrderParameter.Substring(pos, 1) == "," || pos == OrderParameter.Length - 1)
                    {
                        if (OrderParameter.Substring(pos, 1) != ",")
                        {
                            digits += OrderParameter.Substring(pos, 1);
                        }
                        // 300 becomes 012C and is stored as 01 and 2C. 5 becomes 0005 and is
                        // stored as 00 and 05.
                        var hexDigits = Convert.ToString(int.Parse(digits), 16).PadLeft(4, '0').ToUpper();
                        pointerBytes[byteIndex] = Convert.ToByte(hexDigits.Substring(0, 2), 16);
                        pointerBytes[byteIndex + 1] = Convert.ToByte(hexDigits.Substring(2, 2), 16);
                        digits = "";
                        byteIndex = (byte)(byteIndex + 2);
                    }
                    else
                    {
                        if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(pos, 1), false))
                        {
                            return -6;
                        }
                        digits += OrderParameter.Substring(pos, 1);
                    }
                    pos += 1;
                }
                // A single number gives only two bytes, and the reply is rejected.
                if (byteIndex > 2)
                {
                    bothPointers = true;
                }
                if (!bothPointers)
                {
                    return -6;
                }
                pos = 0;
                while (pos < 4)
                {
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1006 + pos] = pointerBytes[pos];
                    MyFunction.SetTabParameter[1, 1006 + pos] = pointerBytes[pos];
                    pos += 1;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing pair of fields of up to four characters each around a single comma,
        /// where the first field must not be empty. Every other character must pass
        /// MyFunction.CheckHexadecimal.
        /// </summary>
        private short CheckMR21W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length < 3 || OrderParameter.Length > 9)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    byte fieldLen = 0;
                    byte commaCount = 0;
                    byte pos = 0;
                    while (pos < OrderParameter.Length)
                    {
                        if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(pos, 1), false))
                        {
                            if (OrderParameter.Substring(pos, 1) == "," && fieldLen > 0 && commaCount == 0)
                            {
                                fieldLen = 0;
                                commaCount = 1;
                            }
                            else
                            {
                                OrderParameter = DefaultS;
                                return -6;
                            }
                        }
                        else
                        {
                            fieldLen = (byte)(fieldLen + 1);
                            if (fieldLen > 4)
                            {
                                OrderParameter = DefaultS;
                                return -6;
                            }
                        }
                        pos += 1;
                    }
                    if (commaCount != 1)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 114 and 115, such as 2,1.
        /// </summary>
        private short CheckMR22R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 3)
                {
                    return -6;
                }
                // The first digit may be 0 to 3, or up to 4 when MyAutoRun_Type is above 2.
                if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 51)
                {
                    if (!(MyFunction.MyAutoRun_Type > 2 && OrderP_Buff[5] < 53))
                    {
                        return -6;
                    }
                }
                if (OrderP_Buff[6] != 44)
                {
                    return -6;
                }
                if (OrderP_Buff[7] < 48 || OrderP_Buff[7] > 50)
                {
                    return -6;
                }
                var value = (byte)(OrderP_Buff[5] - 48);
                // Reader type 1 stores only slot 114. Other types store both slots and move
                // MyAutoRun_Type from 3 to 4.
                if (Properties.Settings.Default.My_RunRFID == 1)
                {
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 114] = value;
                    MyFunction.SetTabParameter[1, 114] = value;
                }
                else
                {
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 114] = value;
                    MyFunction.SetTabParameter[1, 114] = value;
                    value = (byte)(OrderP_Buff[7] - 48);
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 115] = value;
                    MyFunction.SetTabParameter[1, 115] = value;
                    if (MyFunction.MyAutoRun_Type == 3)
                    {
                        MyFunction.MyAutoRun_Type = 4;
                    }
                }
                return 1;
            }
            // Modes 0 and 1 end here and make the same move from 3 to 4.
            if (MyFunction.MyAutoRun_Type == 3)
            {
                MyFunction.MyAutoRun_Type = 4;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing d,d pair with the same ranges as CheckMR22R.
        /// </summary>
        private short CheckMR22W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 3)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[1] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[0] < '0' || chars[0] > '3')
                    {
                        if (!(MyFunction.MyAutoRun_Type > 2 && chars[0] < '5'))
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                    if (chars[2] < '0' || chars[2] > '2')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of a counted byte string, stored with its count at Index and its bytes
        /// from Index + 1.
        /// </summary>
        private short CheckMR23_24_R(byte Mode, string DefaultS, short Index)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                byte b = 1;
                byte byteCount = 0;
                // The count may be one or two decimal digits; byte 6 holds a comma only when it is
                // one digit.
                if (OrderParameter.Length < 4 || OrderParameter.Length > 35)
                {
                    return -6;
                }
                if (OrderP_Buff[6] != 44)
                {
                    b = 2;
                }
                if (OrderP_Buff[5 + b] != 44)
                {
                    return -6;
                }
                // For 2,ABCD the count is 2 and the data starts at position 2, so slots Index to
                // Index + 2 get 2, AB and CD.
                byteCount = Convert.ToByte(OrderParameter.Substring(0, b), 10);
                b = (byte)(b + 1);
                if (byteCount > 0 && !MyFunction.CheckHexadecimal(OrderParameter.Substring(b, byteCount), true))
                {
                    return -6;
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, Index] = byteCount;
                MyFunction.SetTabParameter[1, Index] = byteCount;
                byte byteIndex = 0;
                var pos = b;
                while (byteIndex < byteCount)
                {
                    b = Convert.ToByte(OrderParameter.Substring(pos, 2), 16);
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, Index + 1 + byteIndex] = b;
                    MyFunction.SetTabParameter[1, Index + 1 + byteIndex] = b;
                    byteIndex += 1;
                    pos += 2;
                }
                // An accepted reply raises MyAutoRun_Type to at least 1.
                if (MyFunction.MyAutoRun_Type < 1)
                {
                    MyFunction.MyAutoRun_Type = 1;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing count and data in the same shape as CheckMR23_24_R, 4 to 35
        /// characters.
        /// </summary>
        private short CheckMR23_24_W(byte Mode, string DefaultS, short Index)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length < 4 || OrderParameter.Length > 35)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    byte b = 1;
                    var byteCount = 0;
                    var chars = OrderParameter.ToCharArray();
                    if (chars[1] != ',')
                    {
                        b = 2;
                    }
                    if (chars[b] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    byteCount = Convert.ToInt32(OrderParameter.Substring(0, b), 10);
                    b = (byte)(b + 1);
                    if (byteCount > 0 && !MyFunction.CheckHexadecimal(OrderParameter.Substring(b, byteCount), true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slot 1955 as two hex characters.
        /// </summary>
        private short CheckMR26R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 2)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter, true))
                {
                    return -6;
                }
                var value = Convert.ToByte(OrderParameter, 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1955] = value;
                MyFunction.SetTabParameter[1, 1955] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing value of two hex characters.
        /// </summary>
        private short CheckMR26W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 2)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter, true))
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slot 70 as a decimal number from 1 to 100.
        /// </summary>
        private short CheckMBTAR(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter == null || OrderParameter.Length < 1)
                {
                    return -6;
                }
                var capacity = Convert.ToByte(OrderParameter, 10);
                if (capacity < 1 || capacity > 100)
                {
                    return -6;
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 70] = capacity;
                MyFunction.SetTabParameter[1, 70] = capacity;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of two strings split by a comma. The first goes from slot 1862 and the
        /// second from slot 1875, with the second one's length in slot 1874. A 0 follows each.
        /// </summary>
        private short CheckMB00R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter == null || OrderParameter.Length < 5)
                {
                    return -6;
                }
                var firstEnded = false;
                var pos = 0;
                // Copies the first string until a 0 or a comma, writes a 0 in place of that
                // terminator, and stops.
                for (pos = 0; pos < OrderP_Buff.Length - 5; pos++)
                {
                    if (OrderP_Buff[5 + pos] != 0 && OrderP_Buff[5 + pos] != 44 && !firstEnded)
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1862 + pos] = OrderP_Buff[5 + pos];
                        MyFunction.SetTabParameter[1, 1862 + pos] = OrderP_Buff[5 + pos];
                        continue;
                    }
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1862 + pos] = 0;
                    MyFunction.SetTabParameter[1, 1862 + pos] = 0;
                    firstEnded = true;
                    break;
                }
                if (OrderP_Buff.Length <= 5 + pos)
                {
                    return -6;
                }
                // The terminator must be a comma.
                if (!firstEnded || OrderP_Buff[5 + pos] != 44)
                {
                    return -6;
                }
                // For AB12,XYZ the four bytes go to slots 1862 to 1865 and slot 1866 gets 0. Then
                // pos becomes 5, slot 1874 gets 8 - 5 = 3, XYZ goes from slot 1875, and slot 1878
                // gets 0.
                pos = (byte)(pos + 1);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1874] = (byte)(OrderParameter.Length - pos);
                MyFunction.SetTabParameter[1, 1874] = (byte)(OrderParameter.Length - pos);
                var byteIndex = 0;
                while (pos < OrderParameter.Length)
                {
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1875 + byteIndex] = OrderP_Buff[5 + pos];
                    MyFunction.SetTabParameter[1, 1875 + byteIndex] = OrderP_Buff[5 + pos];
                    byteIndex += 1;
                    pos = (byte)(pos + 1);
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1875 + byteIndex] = 0;
                MyFunction.SetTabParameter[1, 1875 + byteIndex] = 0;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of a name of at most 16 characters. It is stored from slot 11 with its
        /// length in slot 10, and the unused slots up to 26 are set to 0.
        /// </summary>
        private short CheckMB01R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length > 16)
                {
                    return -6;
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 10] = (byte)(OrderParameter.Length);
                MyFunction.SetTabParameter[1, 10] = (byte)(OrderParameter.Length);
                for (var i = 0; i < 16; i++)
                {
                    if (i < OrderParameter.Length)
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 11 + i] = OrderP_Buff[5 + i];
                        MyFunction.SetTabParameter[1, 11 + i] = OrderP_Buff[5 + i];
                    }
                    else
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 11 + i] = 0;
                        MyFunction.SetTabParameter[1, 11 + i] = 0;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing name of at most 16 characters. CheckOrder picks its default by reader
        /// type.
        /// </summary>
        private short CheckMB01W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > 16)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of up to eight decimal digits. They are stored from slot 2 with their
        /// count in slot 1, and the unused slots up to 9 are set to 0.
        /// </summary>
        private short CheckMB03R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length > 8)
                {
                    return -6;
                }
                for (var i = 0; i < OrderParameter.Length; i++)
                {
                    if (OrderP_Buff[5 + i] < 48 || OrderP_Buff[5 + i] > 57)
                    {
                        return -6;
                    }
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1] = (byte)(OrderParameter.Length);
                MyFunction.SetTabParameter[1, 1] = (byte)(OrderParameter.Length);
                for (var i = 0; i < 8; i++)
                {
                    if (i < OrderParameter.Length)
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 2 + i] = OrderP_Buff[5 + i];
                        MyFunction.SetTabParameter[1, 2 + i] = OrderP_Buff[5 + i];
                    }
                    else
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 2 + i] = 0;
                        MyFunction.SetTabParameter[1, 2 + i] = 0;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing string of up to eight decimal digits.
        /// </summary>
        private short CheckMB03W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > 8)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    for (var i = 0; i < chars.Length; i++)
                    {
                        if (chars[i] < '0' || chars[i] > '9')
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of up to 20 hex characters, stored as up to ten bytes from slot 90 with
        /// the byte count in slot 89.
        /// </summary>
        private short CheckMB04R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter != null)
                {
                    if (OrderParameter.Length > 20)
                    {
                        return -6;
                    }
                    byte i = 0;
                    // Checks the characters in pairs. An odd final character is neither checked
                    // nor stored, since the count is the length halved.
                    while (i < OrderParameter.Length - 1)
                    {
                        if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(i, 2), true))
                        {
                            return -6;
                        }
                        i += 2;
                    }
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 89] = (byte)(OrderParameter.Length / 2);
                    MyFunction.SetTabParameter[1, 89] = (byte)(OrderParameter.Length / 2);
                    i = 0;
                    byte index = 0;
                    while (i < 10)
                    {
                        if (i < OrderParameter.Length / 2)
                        {
                            var value = Convert.ToByte(OrderParameter.Substring(index, 2), 16);
                            MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 90 + i] = value;
                            MyFunction.SetTabParameter[1, 90 + i] = value;
                        }
                        else
                        {
                            MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 90 + i] = 0;
                            MyFunction.SetTabParameter[1, 90 + i] = 0;
                        }
                        i += 1;
                        index += 2;
                    }
                }
                else
                {
                    // A missing parameter clears the count and all ten bytes.
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 89] = 0;
                    MyFunction.SetTabParameter[1, 89] = 0;
                    byte i = 0;
                    while (i < 10)
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 90 + i] = 0;
                        MyFunction.SetTabParameter[1, 90 + i] = 0;
                        i += 1;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing hex string of at most 20 characters.
        /// </summary>
        private short CheckMB04W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > 20)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of a two-character prefix followed by up to 12 characters. Only the
        /// characters after the prefix are stored, from slot 1850, and the rest of the 12 slots are
        /// set to 0.
        /// </summary>
        private short CheckMB05R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length > 14 || OrderParameter.Length < 2)
                {
                    return -6;
                }
                for (var i = 0; i < 12; i++)
                {
                    if (i < OrderParameter.Length - 2)
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1850 + i] = (byte)(OrderP_Buff[7 + i]);
                        MyFunction.SetTabParameter[1, 1850 + i] = (byte)(OrderP_Buff[7 + i]);
                    }
                    else
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 1850 + i] = 0;
                        MyFunction.SetTabParameter[1, 1850 + i] = 0;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing parameter of at most 14 characters.
        /// </summary>
        private short CheckMB05W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > 14)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 50 and 51: a format character from 0 to ?, a comma, and 0 or 1.
        /// The character minus 48 is stored, so : stores 10.
        /// </summary>
        private short CheckMM01R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 3)
                {
                    return -6;
                }
                if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 63)
                {
                    return -6;
                }
                if (OrderP_Buff[6] != 44)
                {
                    return -6;
                }
                if (!CheckOnOff(OrderParameter.Substring(2, 1)))
                {
                    return -6;
                }
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 50] = value;
                MyFunction.SetTabParameter[1, 50] = value;
                value = (byte)(OrderP_Buff[7] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 51] = value;
                MyFunction.SetTabParameter[1, 51] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing date format character from 0 to ?, a comma, and 0 or 1.
        /// </summary>
        private short CheckMM01W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 3)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[0] < '0' || chars[0] > '?')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[1] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[2] != '0' && chars[2] != '1')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of the separator in slot 52. Below MyAutoRun_Type 3 it is one character
        /// from ASCII 32 to 127, stored as it is. From type 3 on it is two hex characters.
        /// </summary>
        private short CheckMM02R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                byte separator;
                if (MyFunction.MyAutoRun_Type < 3)
                {
                    if (OrderParameter.Length != 1)
                    {
                        return -6;
                    }
                    if (OrderP_Buff[5] < 32 || OrderP_Buff[5] > 127)
                    {
                        return -6;
                    }
                    separator = OrderP_Buff[5];
                }
                else
                {
                    if (OrderParameter.Length != 2)
                    {
                        return -6;
                    }
                    if (!MyFunction.CheckHexadecimal(OrderParameter, true))
                    {
                        return -6;
                    }
                    separator = Convert.ToByte(OrderParameter, 16);
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 52] = separator;
                MyFunction.SetTabParameter[1, 52] = separator;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing separator in the same two forms as CheckMM02R.
        /// </summary>
        private short CheckMM02W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (MyFunction.MyAutoRun_Type < 3)
                    {
                        if (OrderParameter.Length != 1)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        var chars = OrderParameter.ToCharArray();
                        if (chars[0] < ' ' || chars[0] > '\u007f')
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                    else
                    {
                        if (OrderParameter.Length != 2)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        if (!MyFunction.CheckHexadecimal(OrderParameter, true))
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of up to three field codes from 0 to 3, split by commas, at most five
        /// characters.
        /// </summary>
        private short CheckMM03R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length > 5)
                {
                    return -6;
                }
                for (var i = 0; i < OrderParameter.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        if (OrderP_Buff[5 + i] < 48 || OrderP_Buff[5 + i] > 51)
                        {
                            return -6;
                        }
                    }
                    else
                    {
                        if (OrderP_Buff[5 + i] != 44)
                        {
                            return -6;
                        }
                    }
                }
                // The codes go from slot 55 and their number to slot 54, and unused slots up to 57
                // are set to 0. A reply of 2 stores 1 in slot 54, 2 in slot 55, and 0 in slots 56
                // and 57.
                byte count = 0;
                for (var i = 0; i < OrderParameter.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        var value = (byte)(OrderP_Buff[5 + i] - 48);
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 55 + count] = value;
                        MyFunction.SetTabParameter[1, 55 + count] = value;
                        count += 1;
                    }
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 54] = count;
                MyFunction.SetTabParameter[1, 54] = count;
                if (count < 3)
                {
                    for (var i = count; i < 3; i++)
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 55 + i] = 0;
                        MyFunction.SetTabParameter[1, 55 + i] = 0;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing list of up to three codes from 0 to 3.
        /// </summary>
        private short CheckMM03W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > 5)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    for (var i = 0; i < chars.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            if (chars[i] < '0' || chars[i] > '3')
                            {
                                OrderParameter = DefaultS;
                                return -6;
                            }
                        }
                        else
                        {
                            if (chars[i] != ',')
                            {
                                OrderParameter = DefaultS;
                                return -6;
                            }
                        }
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slot 60 as one digit from 0 to 7.
        /// </summary>
        private short CheckMG01R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 1)
                {
                    return -6;
                }
                if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 55)
                {
                    return -6;
                }
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 60] = value;
                MyFunction.SetTabParameter[1, 60] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing digit from 0 to 7.
        /// </summary>
        private short CheckMG01W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 1)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[0] < '0' || chars[0] > '7')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 61 to 63 as three characters with commas between them.
        /// </summary>
        private short CheckMG02R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 5)
                {
                    return -6;
                }
                for (var i = 0; i < OrderParameter.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        // Upper limit for each value: 71 (G) for slot 61, the code SwapOneValue
                        // gives 23, then 49 for slot 62 and 50 for slot 63.
                        byte maxChar = 47;
                        if (i == 0)
                        {
                            maxChar = 71;
                        }
                        else
                        {
                            if (i == 2)
                            {
                                maxChar = 49;
                            }
                            else
                            {
                                if (i == 4)
                                {
                                    maxChar = 50;
                                }
                            }
                        }
                        if (OrderP_Buff[5 + i] < 48 || OrderP_Buff[5 + i] > maxChar)
                        {
                            return -6;
                        }
                    }
                    else
                    {
                        if (OrderP_Buff[5 + i] != 44)
                        {
                            return -6;
                        }
                    }
                }
                // Each value is stored as its character minus 48, so G,1,2 stores 23, 1 and 2.
                byte pos = 0;
                byte fieldIndex = 0;
                while (pos < OrderParameter.Length)
                {
                    if (pos % 2 == 0)
                    {
                        var value = (byte)(OrderP_Buff[5 + pos] - 48);
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 61 + fieldIndex] = value;
                        MyFunction.SetTabParameter[1, 61 + fieldIndex] = value;
                        fieldIndex += 1;
                    }
                    pos += 1;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing parameter of up to five characters with the same limits as
        /// CheckMG02R.
        /// </summary>
        private short CheckMG02W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > 5)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    for (byte pos = 0; pos < chars.Length; pos++)
                    {
                        if (pos % 2 == 0)
                        {
                            byte maxChar = 47;
                            if (pos == 0)
                            {
                                maxChar = 71;
                            }
                            else
                            {
                                if (pos == 2)
                                {
                                    maxChar = 49;
                                }
                                else
                                {
                                    if (pos == 4)
                                    {
                                        maxChar = 50;
                                    }
                                }
                            }
                            if (chars[pos] < '0' || chars[pos] > maxChar)
                            {
                                OrderParameter = DefaultS;
                                return -6;
                            }
                        }
                        else
                        {
                            if (chars[pos] != ',')
                            {
                                OrderParameter = DefaultS;
                                return -6;
                            }
                        }
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 64 and 65 in the form MG03_HID_Delay writes for the current
        /// MyAutoRun_Type.
        /// </summary>
        private short CheckMG03R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (MyFunction.MyAutoRun_Type < 3)
                {
                    if (OrderParameter.Length != 3)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    // Below type 3 the first value is one character from 0 to :, meaning 0 to 10,
                    // and the second is 0 to 5.
                    if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 58)
                    {
                        return -6;
                    }
                    if (OrderP_Buff[6] != 44)
                    {
                        return -6;
                    }
                    if (OrderP_Buff[7] < 48 || OrderP_Buff[7] > 53)
                    {
                        return -6;
                    }
                    var value = (byte)(OrderP_Buff[5] - 48);
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 64] = value;
                    MyFunction.SetTabParameter[1, 64] = value;
                    value = (byte)(OrderP_Buff[7] - 48);
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 65] = value;
                    MyFunction.SetTabParameter[1, 65] = value;
                    return 1;
                }
                // From type 3 on, both values are two hex characters, hh,hh.
                if (OrderParameter.Length != 5)
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(0, 2), true))
                {
                    return -6;
                }
                if (OrderParameter.Substring(2, 1) != ",")
                {
                    return -6;
                }
                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(3, 2), true))
                {
                    return -6;
                }
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 64] = Convert.ToByte(OrderParameter.Substring(0, 2), 16);
                MyFunction.SetTabParameter[1, 64] = Convert.ToByte(OrderParameter.Substring(0, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 65] = Convert.ToByte(OrderParameter.Substring(3, 2), 16);
                MyFunction.SetTabParameter[1, 65] = Convert.ToByte(OrderParameter.Substring(3, 2), 16);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing delay pair in the same two forms as CheckMG03R.
        /// </summary>
        private short CheckMG03W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (MyFunction.MyAutoRun_Type < 3)
                    {
                        if (OrderParameter.Length != 3)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        var chars = OrderParameter.ToCharArray();
                        if (chars[0] < '0' || chars[0] > ':')
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        if (chars[1] != ',')
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        if (chars[2] < '0' || chars[2] > '5')
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                    else
                    {
                        if (OrderParameter.Length != 5)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(0, 2), true))
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        if (OrderParameter.Substring(2, 1) != ",")
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(3, 2), true))
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of four bytes of the form hhhh,hhhh, stored in slots 66 to 69.
        /// </summary>
        private short CheckMG04R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 9)
                {
                    return -6;
                }
                byte pos = 0;
                // Walks the hex pairs and steps over the comma. For E700,0D0A, pos takes 0, then 3
                // after the comma step, then 5 and 7, and ends at 9, which equals the length, so
                // the reply passes.
                for (pos = 0; pos < OrderParameter.Length - 1; pos += 2)
                {
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(pos, 2), true))
                    {
                        return -6;
                    }
                    if (pos < OrderParameter.Length - 2 && OrderParameter.Substring(pos + 2, 1) == ",")
                    {
                        pos += 1;
                    }
                }
                if (pos < OrderParameter.Length)
                {
                    return -6;
                }
                var value = Convert.ToByte(OrderParameter.Substring(0, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 66] = value;
                MyFunction.SetTabParameter[1, 66] = value;
                value = Convert.ToByte(OrderParameter.Substring(2, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 67] = value;
                MyFunction.SetTabParameter[1, 67] = value;
                value = Convert.ToByte(OrderParameter.Substring(5, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 68] = value;
                MyFunction.SetTabParameter[1, 68] = value;
                value = Convert.ToByte(OrderParameter.Substring(7, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 69] = value;
                MyFunction.SetTabParameter[1, 69] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing parameter of at most 9 characters with the same walk as CheckMG04R.
        /// </summary>
        private short CheckMG04W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > 9)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    byte pos = 0;
                    for (pos = 0; pos < OrderParameter.Length - 1; pos += 2)
                    {
                        if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(pos, 2), true))
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                        if (pos < OrderParameter.Length - 2 && OrderParameter.Substring(pos + 2, 1) == ",")
                        {
                            pos += 1;
                        }
                    }
                    if (pos < OrderParameter.Length)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 71 to 73 of the form f,hh,hh.
        /// </summary>
        private short CheckMG05R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 7)
                {
                    return -6;
                }
                for (var i = 0; i < OrderParameter.Length; i++)
                {
                    if (i == 0)
                    {
                        if (OrderP_Buff[5 + i] < 48 || OrderP_Buff[5 + i] > 49)
                        {
                            return -6;
                        }
                    }
                    else
                    {
                        if (i == 1 || i == 4)
                        {
                            if (OrderP_Buff[5 + i] != 44)
                            {
                                return -6;
                            }
                        }
                        else
                        {
                            if (i == 2 || i == 5)
                            {
                                if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(i, 2), true))
                                {
                                    return -6;
                                }
                            }
                        }
                    }
                }
                // The flag is stored as a digit and the other two values as hex bytes.
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 71] = value;
                MyFunction.SetTabParameter[1, 71] = value;
                value = Convert.ToByte(OrderParameter.Substring(2, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 72] = value;
                MyFunction.SetTabParameter[1, 72] = value;
                value = Convert.ToByte(OrderParameter.Substring(5, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 73] = value;
                MyFunction.SetTabParameter[1, 73] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing f,hh,hh with tighter limits: the first character of each pair from 0
        /// to 6 and the second from 0 to 9.
        /// </summary>
        private short CheckMG05W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 7)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    for (var i = 0; i < chars.Length; i++)
                    {
                        if (i == 0)
                        {
                            if (chars[i] < '0' || chars[i] > '1')
                            {
                                OrderParameter = DefaultS;
                                return -6;
                            }
                        }
                        else
                        {
                            if (i == 1 || i == 4)
                            {
                                if (chars[i] != ',')
                                {
                                    OrderParameter = DefaultS;
                                    return -6;
                                }
                            }
                            else
                            {
                                if (i == 2 || i == 5)
                                {
                                    if (chars[i] < '0' || chars[i] > '6')
                                    {
                                        OrderParameter = DefaultS;
                                        return -6;
                                    }
                                }
                                else
                                {
                                    if (chars[i] < '0' || chars[i] > '9')
                                    {
                                        OrderParameter = DefaultS;
                                        return -6;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slots 75 and 76: a level from 0 to 3, a comma, and a hex duration from
        /// 05 to 32, which is 5 to 50.
        /// </summary>
        private short CheckMG06R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 4)
                {
                    return -6;
                }
                if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 51)
                {
                    return -6;
                }
                if (OrderP_Buff[6] != 44)
                {
                    return -6;
                }
                short duration;
                if (MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 2), true))
                {
                    duration = Convert.ToInt16(OrderParameter.Substring(2, 2), 16);
                    if (duration < 5 || duration > 50)
                    {
                        return -6;
                    }
                }
                else
                {
                    return -6;
                }
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 75] = value;
                MyFunction.SetTabParameter[1, 75] = value;
                value = Convert.ToByte(OrderParameter.Substring(2, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 76] = value;
                MyFunction.SetTabParameter[1, 76] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing level and duration with the same limits as the read.
        /// </summary>
        private short CheckMG06W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 4)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[0] < '0' || chars[0] > '3')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (chars[1] != ',')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (MyFunction.CheckHexadecimal(OrderParameter.Substring(2, 2), true))
                    {
                        var duration = Convert.ToInt16(OrderParameter.Substring(2, 2), 16);
                        if (duration < 5 || duration > 50)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                    else
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slot 80 as two hex characters from 01 to 3C, which is 1 to 60.
        /// </summary>
        private short CheckMG08R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 2)
                {
                    return -6;
                }
                if (MyFunction.CheckHexadecimal(OrderParameter, true))
                {
                    var waitTime = Convert.ToInt16(OrderParameter, 16);
                    if (waitTime < 1 || waitTime > 60)
                    {
                        return -6;
                    }
                }
                else
                {
                    return -6;
                }
                var value = Convert.ToByte(OrderParameter, 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 80] = value;
                MyFunction.SetTabParameter[1, 80] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing value with the same limits as the read.
        /// </summary>
        private short CheckMG08W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 2)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    if (MyFunction.CheckHexadecimal(OrderParameter, true))
                    {
                        var waitTime = Convert.ToInt16(OrderParameter, 16);
                        if (waitTime < 1 || waitTime > 60)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                    else
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of the six clock fields: twelve decimal digits, taken two at a time into
        /// slots 82 to 87.
        /// </summary>
        private short CheckMG09R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 12)
                {
                    return -6;
                }
                for (var i = 0; i < OrderParameter.Length; i++)
                {
                    if (OrderP_Buff[5 + i] < 48 || OrderP_Buff[5 + i] > 57)
                    {
                        return -6;
                    }
                }
                byte pos = 0;
                byte fieldIndex = 0;
                while (pos < OrderParameter.Length)
                {
                    var value = Convert.ToByte(OrderParameter.Substring(pos, 2), 10);
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 82 + fieldIndex] = value;
                    MyFunction.SetTabParameter[1, 82 + fieldIndex] = value;
                    pos += 2;
                    fieldIndex += 1;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing clock setting. The default is the local time as twelve digits, two
        /// each for year, month, day, hour, minute and second, so Mode 0 prepares the current time.
        /// </summary>
        private short CheckMG09W(byte Mode)
        {
            var now = DateTime.Now;
            var clockText = now.Year.ToString().Substring(2, 2) + now.Month.ToString().PadLeft(2, '0') + now.Day.ToString().PadLeft(2, '0') + now.Hour.ToString().PadLeft(2, '0') + now.Minute.ToString().PadLeft(2, '0') + now.Second.ToString().PadLeft(2, '0');
            if (Mode == 0)
            {
                OrderParameter = clockText;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 12)
                    {
                        OrderParameter = clockText;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    for (var i = 0; i < chars.Length; i++)
                    {
                        if (chars[i] < '0' || chars[i] > '9')
                        {
                            OrderParameter = clockText;
                            return -6;
                        }
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of slot 28 as one digit from 0 to 2.
        /// </summary>
        private short CheckMFB1R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length != 1)
                {
                    return -6;
                }
                if (OrderP_Buff[5] < 48 || OrderP_Buff[5] > 50)
                {
                    return -6;
                }
                var value = (byte)(OrderP_Buff[5] - 48);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 28] = value;
                MyFunction.SetTabParameter[1, 28] = value;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing digit from 0 to 2.
        /// </summary>
        private short CheckMFB1W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length != 1)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    var chars = OrderParameter.ToCharArray();
                    if (chars[0] < '0' || chars[0] > '2')
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks a read of a count followed by hex bytes, of the form cc,hh..., at most 43
        /// characters, which is room for 20 bytes.
        /// </summary>
        private short CheckMFB2R(byte Mode, string DefaultS)
        {
            if (Mode == 0 || Mode == 1)
            {
                if (!CheckData(Mode, DefaultS))
                {
                    return -6;
                }
            }
            else
            {
                if (OrderParameter.Length > 43)
                {
                    return -6;
                }
                byte count = 0;
                if (MyFunction.CheckHexadecimal(OrderParameter.Substring(0, 2), true))
                {
                    count = Convert.ToByte(OrderParameter.Substring(0, 2), 16);
                    if (count < 1 || count > 20)
                    {
                        return -6;
                    }
                }
                if (OrderParameter.Substring(2, 1) != ",")
                {
                    return -6;
                }
                for (var i = 3; i < OrderParameter.Length; i += 2)
                {
                    if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(i, 2), true))
                    {
                        return -6;
                    }
                }
                // The count goes to slot 29 and the bytes from slot 30, with the rest up to slot
                // 49 set to 0. A reply of 02,ABCD stores 2, AB and CD.
                var value = Convert.ToByte(OrderParameter.Substring(0, 2), 16);
                MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 29] = value;
                MyFunction.SetTabParameter[1, 29] = value;
                byte byteIndex = 0;
                byte index = 3;
                while (index < OrderParameter.Length)
                {
                    value = Convert.ToByte(OrderParameter.Substring(index, 2), 16);
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 30 + byteIndex] = value;
                    MyFunction.SetTabParameter[1, 30 + byteIndex] = value;
                    index += 2;
                    byteIndex += 1;
                }
                if (byteIndex < 20)
                {
                    for (var i = byteIndex; i < 20; i++)
                    {
                        MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 30 + i] = 0;
                        MyFunction.SetTabParameter[1, 30 + i] = 0;
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Checks an outgoing count and hex bytes in the same form as the read.
        /// </summary>
        private short CheckMFB2W(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (OrderParameter.Length > 43)
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    byte count = 0;
                    if (MyFunction.CheckHexadecimal(OrderParameter.Substring(0, 2), true))
                    {
                        count = Convert.ToByte(OrderParameter.Substring(0, 2), 16);
                        if (count < 1 || count > 20)
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                    if (OrderParameter.Substring(2, 1) != ",")
                    {
                        OrderParameter = DefaultS;
                        return -6;
                    }
                    for (var i = 3; i < OrderParameter.Length; i += 2)
                    {
                        if (!MyFunction.CheckHexadecimal(OrderParameter.Substring(i, 2), true))
                        {
                            OrderParameter = DefaultS;
                            return -6;
                        }
                    }
                }
                else
                {
                    return CheckACK();
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks the command that reports a run count. A failed Mode 1 check or a wrong type
        /// letter in Mode 2 returns 1 here, not -6.
        /// </summary>
        private short CheckMCMD(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                CheckOrderType = "R";
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType != "R")
                    {
                        CheckOrderType = "R";
                        OrderParameter = DefaultS;
                        return 1;
                    }
                    if (OrderParameter.Length != 1)
                    {
                        OrderParameter = DefaultS;
                        return 1;
                    }
                }
                else
                {
                    if (Mode == 2)
                    {
                        if (CheckOrderType != "R")
                        {
                            return 1;
                        }
                        // The raw byte 5 is stored as it is, not as a digit value, in both
                        // Communication_RFID.RunCommandTotal and MyFunction.MyAutoTotalRun.
                        Communication_RFID.RunCommandTotal = OrderP_Buff[5];
                        MyFunction.MyAutoTotalRun = Communication_RFID.RunCommandTotal;
                        return 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks the text command. Mode 0, and a failed Mode 1 check, force the type letter to S.
        /// In Mode 2 the reply is accepted only with type letter C.
        /// </summary>
        private short CheckMTXT(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                CheckOrderType = "S";
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType != "S")
                    {
                        CheckOrderType = "S";
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    if (Mode == 2)
                    {
                        if (CheckOrderType != "C")
                        {
                            return -6;
                        }
                        return 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks the test command, type letter T, whose reply needs only the acknowledgement.
        /// </summary>
        private short CheckMTEST(byte Mode, string DefaultS)
        {
            if (Mode == 0)
            {
                CheckOrderType = "T";
                OrderParameter = DefaultS;
            }
            else
            {
                if (Mode == 1)
                {
                    if (CheckOrderType != "T")
                    {
                        CheckOrderType = "T";
                        OrderParameter = DefaultS;
                        return -6;
                    }
                }
                else
                {
                    if (Mode == 2)
                    {
                        return CheckACK();
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Entry point for checking commands and replies. Most checkers return 0 when Mode 0 or 1
        /// passes, 1 for an accepted reply, and -6 for a rejected parameter or reply. -7 means a
        /// reply was too short or no checker matched. Each command is routed with the default
        /// parameter it falls back to.
        /// </summary>
        public short CheckOrder(byte Mode, string OrderS)
        {
            // A version reply is copied byte for byte from OrderP_Buff into slots from 120, the
            // range GVER_NFC shows.
            if (OrderS.Length >= 8 && OrderS.Substring(0, 3) == "VER")
            {
                byte i = 0;
                while (i < OrderS.Length)
                {
                    MyFunction.SetTabParameter[MyFunction.SourceTableLoad, 120 + i] = OrderP_Buff[i];
                    MyFunction.SetTabParameter[1, 120 + i] = OrderP_Buff[i];
                    i += 1;
                }
                return 0;
            }
            // In Mode 2 the reply is split into four characters of command, one type letter, and
            // the rest as the parameter. Only a reply longer than five characters replaces
            // OrderParameter.
            if (Mode == 2)
            {
                if (OrderS.Length < 5)
                {
                    return -7;
                }
                CheckOrderStr = OrderS.Substring(0, 4);
                CheckOrderType = OrderS.Substring(4, 1);
                if (OrderS.Length > 5)
                {
                    OrderParameter = OrderS.Substring(5, OrderS.Length - 5);
                }
            }
            // These commands share CheckMDEF and wait only for an acknowledgement.
            if (CheckOrderStr == "MDEF" || CheckOrderStr == "MEND" || CheckOrderStr == "MLNK")
            {
                return CheckMDEF(Mode, "0");
            }
            // This command with type letter 0 passes without any check.
            if (CheckOrderStr == "LTB0" && CheckOrderType == "0")
            {
                return 0;
            }
            if (CheckOrderStr == "MVER")
            {
                return CheckMVER(Mode, "0");
            }
            // Single-digit settings are matched first; IsM_WR_One also sets PlaceIndex for
            // CheckM_WR1.
            if (IsM_WR_One())
            {
                return CheckM_WR1(Mode, "0");
            }
            if (CheckOrderStr == "MR01")
            {
                return CheckMR01_WR(Mode, "0");
            }
            if (CheckOrderStr == "MR03")
            {
                return CheckMR03_WR(Mode, "0");
            }
            // From here on, each command picks its read or write checker by the type letter.
            if (CheckOrderStr == "MR04")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR04R(Mode, "0");
                }
                return CheckMR04W(Mode, "40");
            }
            if (CheckOrderStr == "MR05")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR05R(Mode, "0");
                }
                return CheckMR05_6_7W(Mode, "1,1,1,1", 7);
            }
            if (CheckOrderStr == "MR06")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR06R(Mode, "0");
                }
                // The write default and length limit depend on the reader type.
                if (Properties.Settings.Default.My_RunRFID == 2)
                {
                    return CheckMR05_6_7W(Mode, "0,0,0,0,1,0,1,0", 15);
                }
                return CheckMR05_6_7W(Mode, "1,0,0,0,0,1,0", 13);
            }
            if (CheckOrderStr == "MR07")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR07R(Mode, "0");
                }
                if (Properties.Settings.Default.My_RunRFID == 2)
                {
                    return CheckMR05_6_7W(Mode, "0,0,0,0,0,0,0", 13);
                }
                // Reader type 1 allows six values when CheckVersion(0) is above 2, matching the
                // 11-character form in CheckMR07R.
                if (MyFunction.CheckVersion(0) > 2)
                {
                    return CheckMR05_6_7W(Mode, "0,0,0,0,0,0", 11);
                }
                return CheckMR05_6_7W(Mode, "0,0,0,0", 7);
            }
            if (CheckOrderStr == "MR10")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR10R(Mode);
                }
                return CheckMR10W(Mode, "0,1,MS-50");
            }
            if (CheckOrderStr == "MR11")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR11R(Mode);
                }
                return CheckMR11W(Mode, "0,0");
            }
            if (CheckOrderStr == "MR12")
            {
                return OrderMR12WR(Mode);
            }
            if (CheckOrderStr == "MR13")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR13R(Mode, "0");
                }
                return CheckMR13W(Mode, "00,01");
            }
            if (CheckOrderStr == "MR14")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR14R(Mode, "0");
                }
                return CheckMR14W(Mode, "0,00,3,0");
            }
            if (CheckOrderStr == "MR15")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR15R(Mode, "0");
                }
                return CheckMR15W(Mode, "0,00,3,0");
            }
            if (CheckOrderStr == "MR16")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR16R(Mode, "0");
                }
                return CheckMR16W(Mode, "0,FFFF,3,0,0");
            }
            if (CheckOrderStr == "MR17")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR17R(Mode, "0");
                }
                return CheckMR17W(Mode, "0,FFFFC");
            }
            if (CheckOrderStr == "MR18")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR18R(Mode, "0");
                }
                return CheckMR18W(Mode, "0,0,00,00,,");
            }
            if (CheckOrderStr == "MR19")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR19R(Mode, "0");
                }
                return CheckMR19W(Mode, "5,0");
            }
            if (CheckOrderStr == "MR20")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR20R(Mode, "0");
                }
                return CheckMR20W(Mode, "0,00000000");
            }
            if (CheckOrderStr == "MR21")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR21R(Mode, "0");
                }
                return CheckMR21W(Mode, "0,1");
            }
            if (CheckOrderStr == "MR22")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR22R(Mode, "0");
                }
                return CheckMR22W(Mode, "0,1");
            }
            if (CheckOrderStr == "MR23")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR23_24_R(Mode, "0", 1920);
                }
                return CheckMR23_24_W(Mode, "0,00", 1920);
            }
            if (CheckOrderStr == "MR24")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR23_24_R(Mode, "0", 1937);
                }
                return CheckMR23_24_W(Mode, "0,00", 1937);
            }
            if (CheckOrderStr == "MR26")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMR26R(Mode, "0");
                }
                return CheckMR26W(Mode, "00");
            }
            // This value and the next can only be read, so a write type letter is rejected.
            if (CheckOrderStr == "MBTA")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMBTAR(Mode, "0");
                }
                return -6;
            }
            if (CheckOrderStr == "MB00")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMB00R(Mode, "0");
                }
                return -6;
            }
            if (CheckOrderStr == "MB01")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMB01R(Mode, "0");
                }
                if (Properties.Settings.Default.My_RunRFID == 2)
                {
                    return CheckMB01W(Mode, "UHF RFID Reader");
                }
                return CheckMB01W(Mode, "HF RFID Reader");
            }
            if (CheckOrderStr == "MB03")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMB03R(Mode, "0");
                }
                return CheckMB03W(Mode, "1234");
            }
            if (CheckOrderStr == "MB04")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMB04R(Mode, "00");
                }
                return CheckMB04W(Mode, "00");
            }
            if (CheckOrderStr == "MB05")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMB05R(Mode, "0");
                }
                return CheckMB05W(Mode, "0,");
            }
            if (CheckOrderStr == "MM01")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMM01R(Mode, "0");
                }
                return CheckMM01W(Mode, "9,0");
            }
            if (CheckOrderStr == "MM02")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMM02R(Mode, "0");
                }
                return CheckMM02W(Mode, ",");
            }
            if (CheckOrderStr == "MM03")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMM03R(Mode, "0");
                }
                return CheckMM03W(Mode, "1,2,3");
            }
            if (CheckOrderStr == "FM99")
            {
                return CheckMDEF(Mode, "0");
            }
            if (CheckOrderStr == "MG01")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMG01R(Mode, "0");
                }
                return CheckMG01W(Mode, "4");
            }
            if (CheckOrderStr == "MG02")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMG02R(Mode, "0");
                }
                return CheckMG02W(Mode, "0,0,0");
            }
            if (CheckOrderStr == "MG03")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMG03R(Mode, "0");
                }
                return CheckMG03W(Mode, "0,1");
            }
            if (CheckOrderStr == "MG04")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMG04R(Mode, "0");
                }
                return CheckMG04W(Mode, "E700,0D0A");
            }
            if (CheckOrderStr == "MG05")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMG05R(Mode, "0");
                }
                return CheckMG05W(Mode, "1,05,00");
            }
            if (CheckOrderStr == "MG06")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMG06R(Mode, "0");
                }
                return CheckMG06W(Mode, "2,0F");
            }
            if (CheckOrderStr == "MG08")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMG08R(Mode, "0");
                }
                return CheckMG08W(Mode, "05");
            }
            if (CheckOrderStr == "MG09")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMG09R(Mode, "0");
                }
                return CheckMG09W(Mode);
            }
            if (CheckOrderStr == "MCMD")
            {
                return CheckMCMD(Mode, "0");
            }
            if (CheckOrderStr == "MFB1")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMFB1R(Mode, "0");
                }
                return CheckMFB1W(Mode, "1");
            }
            if (CheckOrderStr == "MFB2")
            {
                if (CheckOrderType == "R")
                {
                    return CheckMFB2R(Mode, "0");
                }
                return CheckMFB2W(Mode, "0800A103000000030800A10300000000");
            }
            if (CheckOrderStr == "MTXT")
            {
                return CheckMTXT(Mode, "55AA6600000040AA55");
            }
            // The test command's four-letter name is MTES.
            if (CheckOrderStr == "MTES")
            {
                return CheckMTEST(Mode, "-OrderEnable");
            }
            // No checker matched the command name.
            return -7;
        }
    }
}
