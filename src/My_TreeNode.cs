/*
 * Builds the settings tree shown in a WinForms TreeView from static state in MyFunction. Row 1 of
 * SetTabParameter decides which branches exist, LanguageCollectStr supplies the labels, and flags
 * such as bRunSetBlock, bRunSetAdvanced and MyAutoRun_Type add or hide nodes. Create_TreeNode is
 * the entry point: it adds a root, then either the UHF or the RFID branch, then the Normal branch,
 * so these sit at top-level indices 0, 1 and 2. Each node carries a SetTagArray from
 * Create_TN_Tag, and every tag whose slot is below 1960 is also appended to MyFunction.MyAutoRun.
 * The AddObj_TreeNode helpers append a child and then look it up by index, so each caller keeps a
 * running counter that must match the child's real position, and some builders rewrite slot 103
 * before later steps read it.
 */
using System;
using System.Windows.Forms;

namespace RFID_Utility
{
    /// <summary>
    /// Has no fields of its own; all data comes from static members of MyFunction and from the
    /// TreeView passed in, and only Create_TreeNode is public.
    /// </summary>
    public class My_TreeNode
    {
        /// <summary>
        /// Packs its loose arguments into a SetTagArray. Only the first TN_Place_Len of the five
        /// place bytes and the first InputS_Len of the six input bytes are copied; the rest are
        /// dropped, so callers pad unused positions with 255. Example: Create_TN_Tag(137, 3, 1,
        /// ItemS, 0, 255, 255, ...) yields TN_Place {1, ItemS, 0}. A length above five or six
        /// leaves the extra array entries at zero, because no argument feeds them, and a length of
        /// zero gives an empty array.
        /// </summary>
        MyFunction.SetTagArray Create_TN_Tag(short PointS, byte TN_Place_Len, byte TN_Place_0, byte TN_Place_1, byte TN_Place_2, byte TN_Place_3, byte TN_Place_4,
           short TabIndex, byte InputS_Len, byte InputS_0, byte InputS_1, byte InputS_2, byte InputS_3, byte InputS_4, byte InputS_5)
        {
            MyFunction.SetTagArray MyTb = default(MyFunction.SetTagArray);
            MyTb.PointS = PointS;
            MyTb.TN_Place = new byte[TN_Place_Len];
            for (byte i = 0; i < TN_Place_Len; i++)
            {
                if (i == 0) MyTb.TN_Place[i] = TN_Place_0;
                if (i == 1) MyTb.TN_Place[i] = TN_Place_1;
                if (i == 2) MyTb.TN_Place[i] = TN_Place_2;
                if (i == 3) MyTb.TN_Place[i] = TN_Place_3;
                if (i == 4) MyTb.TN_Place[i] = TN_Place_4;
            }
            MyTb.TabIndex = TabIndex;
            // Side effect: each tag whose slot is below 1960 is appended to MyFunction.MyAutoRun
            // in creation order. The list therefore follows the order in which the builders below
            // run, and Create_TreeNode resets MyAutoTotalRun to 0 before they start. Group heading
            // tags such as 10001 or 11002 fail the test and are not recorded.
            if (MyTb.TabIndex<1960)
                MyFunction.MyAutoRun[MyFunction.MyAutoTotalRun++] = TabIndex;
            // Follows the same copy rule as TN_Place, with up to six bytes. Settings nodes here
            // pass six bytes and group headings pass two.
            MyTb.InputStructure = new byte[InputS_Len];
            for (byte i = 0; i < InputS_Len; i++)
            {
                if (i == 0) MyTb.InputStructure[i] = InputS_0;
                if (i == 1) MyTb.InputStructure[i] = InputS_1;
                if (i == 2) MyTb.InputStructure[i] = InputS_2;
                if (i == 3) MyTb.InputStructure[i] = InputS_3;
                if (i == 4) MyTb.InputStructure[i] = InputS_4;
                if (i == 5) MyTb.InputStructure[i] = InputS_5;
            }
            return (MyTb);
        }
        /// <summary>
        /// Appends a direct child of TreeObj and then reaches it again through Nodes[Obj_Index].
        /// Obj_Index must therefore equal the child count before the call: a smaller value would
        /// restyle an existing child, and a larger one throws. Both image indices are set to the
        /// same value so the icon stays the same on selection. Slot 82 and slots at or above 1960
        /// get no context menu.
        /// </summary>
        void AddObj_TreeNode(TreeNode TreeObj, ContextMenuStrip ObjCMS, short Obj_Index, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI)
        {
            TreeObj.Nodes.Add(L_TabStr);
            TreeObj.Nodes[Obj_Index].ImageIndex = Image_I;
            TreeObj.Nodes[Obj_Index].SelectedImageIndex = Image_I;
            if (TagTabI.TabIndex < 1960 && TagTabI.TabIndex != 82)
                TreeObj.Nodes[Obj_Index].ContextMenuStrip = ObjCMS;
            TreeObj.Nodes[Obj_Index].Tag = TagTabI;
        }
        /// <summary>
        /// Grandchild version: appends under TreeObj.Nodes[Obj_IndexA], and Obj_IndexB must equal
        /// that child's current child count. Unlike the direct-child overload, only the 1960 limit
        /// decides the context menu; slot 82 is not excluded here.
        /// </summary>
        void AddObj_TreeNode(TreeNode TreeObj, ContextMenuStrip ObjCMS, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI, short Obj_IndexA, short Obj_IndexB)
        {
            TreeObj.Nodes[Obj_IndexA].Nodes.Add(L_TabStr);
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ImageIndex = Image_I;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].SelectedImageIndex = Image_I;
            if (TagTabI.TabIndex < 1960)
                TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ContextMenuStrip = ObjCMS;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Tag = TagTabI;
        }
        /// <summary>
        /// Great-grandchild version with the same rules one level deeper:
        /// Nodes[Obj_IndexA].Nodes[Obj_IndexB] must already exist, and Obj_IndexC must equal its
        /// child count.
        /// </summary>
        void AddObj_TreeNode(TreeNode TreeObj, ContextMenuStrip ObjCMS, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI, short Obj_IndexA, short Obj_IndexB, short Obj_IndexC)
        {
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes.Add(L_TabStr);
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes[Obj_IndexC].ImageIndex = Image_I;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes[Obj_IndexC].SelectedImageIndex = Image_I;
            if (TagTabI.TabIndex < 1960)
                TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes[Obj_IndexC].ContextMenuStrip = ObjCMS;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes[Obj_IndexC].Tag = TagTabI;
        }
        /// <summary>
        /// Adds a grandchild whose label lists, in two-digit uppercase hex, every block whose flag
        /// in SetTabParameter row 1 is set, reading the slots after TagTabI.TabIndex. Example for a
        /// 16-block table with only blocks 0 and 15 set: "00" is followed by a comma, "0F" is last
        /// and gets none, giving "label : 00,0F". A table with no flags set yields "label : ". The
        /// context menu is set with no slot check, and only TabIndex of the tag steers the scan.
        /// </summary>
        void AddObj_TreeNodeBlock(TreeNode TreeObj, ContextMenuStrip ObjCMS, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI,
            short Obj_IndexA, short Obj_IndexB)
        {
            string S_Tab = "";
            int TabCode, BlockCount;
            // The scan length depends on the table: list 470 holds 40 entries, list 1311 holds 28,
            // and every other table is read as 16.
            if (TagTabI.TabIndex == 470)
                BlockCount = 40;
            else if (TagTabI.TabIndex == 1311)
                BlockCount = 28;
            else
                BlockCount = 16;
            for (int c = 0; c < BlockCount; c++)
            {
                // Lists 240 and 470 store one flag every 13 slots, so with list 240 block 2 is
                // read from slot 240 + 24 + 2 + 1 = 267. The other tables are contiguous, so block
                // 2 is read from base + 3.
                if (TagTabI.TabIndex == 240 || TagTabI.TabIndex == 470)
                    TabCode = TagTabI.TabIndex + (c * 12) + c + 1;
                else
                    TabCode = TagTabI.TabIndex + c + 1;
                // Only a flag exactly equal to 1 counts; any other value leaves that block out of
                // the list.
                if (MyFunction.SetTabParameter[1, TabCode] == 1)
                {
                    // Convert.ToString(c, 16) gives lowercase digits without padding, so c = 10
                    // becomes "a", then "0a", then "0A".
                    S_Tab += Convert.ToString(c, 16).PadLeft(2, '0').ToUpper();
                    if (c < BlockCount - 1) S_Tab += ",";
                }
            }
            // As with the AddObj_TreeNode overloads, Obj_IndexB must equal the current child count
            // of Nodes[Obj_IndexA].
            TreeObj.Nodes[Obj_IndexA].Nodes.Add(L_TabStr + " : " + S_Tab);
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ImageIndex = Image_I;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].SelectedImageIndex = Image_I;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ContextMenuStrip = ObjCMS;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Tag = TagTabI;
        }
        /// <summary>
        /// Adds a grandchild labelled with names chosen by bit flags. The bytes at slots TabIndex
        /// to TabIndex + 2 of SetTabParameter row 1 are written out as 24 binary digits, most
        /// significant bit first. Each of the first 17 digits that is 1 adds
        /// LanguageCollectStr[PointS + position]. The context menu is set without a slot check.
        /// </summary>
        void AddObj_TreeNodeSchemeTag(TreeNode TreeObj, ContextMenuStrip ObjCMS, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI,
            short Obj_IndexA, short Obj_IndexB)
        {
            string S_Tab = "";
            string S_Names = "";
            byte c;
            // Each table value is a byte, so PadLeft(8) gives exactly eight digits; for example 5
            // becomes "00000101".
            for (c = 0; c < 3; c++) S_Tab += Convert.ToString(MyFunction.SetTabParameter[1, TagTabI.TabIndex + c], 2).PadLeft(8, '0');
            byte cnt = 0;
            for (c = 0; c < 17; c++)
            {
                // Position c counts from the left of the 24-digit string, so c = 0 is the top bit
                // of the first byte and c = 16 is the top bit of the third; the last seven digits
                // are never checked.
                if (S_Tab.Substring(c, 1) == "1")
                {
                    S_Names += MyFunction.LanguageCollectStr[TagTabI.PointS + c];
                    // With slot 155 the scan stops at the first set flag, so only one name is
                    // shown, no separator follows it, and cnt stays 0.
                    if (TagTabI.TabIndex == 155) break;
                    if (c < 17) S_Names += ",";
                    cnt++;
                }
            }
            // When all 17 flags are set, the list is replaced by the single entry just before
            // PointS. Example: bytes 255, 255 and 128 give seventeen leading ones (8 + 8 + 1), so
            // cnt reaches 17.
            if (cnt == 17) S_Names = MyFunction.LanguageCollectStr[TagTabI.PointS - 1];
            TreeObj.Nodes[Obj_IndexA].Nodes.Add(L_TabStr + " : " + S_Names);
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ImageIndex = Image_I;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].SelectedImageIndex = Image_I;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ContextMenuStrip = ObjCMS;
            TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Tag = TagTabI;
        }
        /// <summary>
        /// Builds one protocol node and hangs it under ObjTree.Nodes[1].Nodes[ItemS], so the RFID
        /// branch must already sit at top-level index 1 with a child at ItemS. The node has five
        /// sections at fixed indices 0 to 4. Each section is a switch node whose own children
        /// appear only when its slot in SetTabParameter row 1 is 1.
        /// </summary>
        void Create_TN_SelectTag14443A(TreeView ObjTree, ContextMenuStrip ObjCMS, byte ItemS)
        {
            TreeNode MyNodeS = new TreeNode(MyFunction.LanguageCollectStr[158] + MyFunction.LanguageCollectStr[137]);
            MyNodeS.ImageIndex = 0; MyNodeS.SelectedImageIndex = 0;
            MyNodeS.Tag = Create_TN_Tag(137, 3, 1, ItemS, 0, 255, 255, 11003, 2, 0, 0, 255, 255, 255, 255);

            short C_Index = 2;
            // C_Index is the image for editable nodes: 2 by default, or SourceTableLoad + 1 when
            // that is above 1, so SourceTableLoad 2 gives 3 and 3 gives 4. Every builder repeats
            // the same rule.
            if (MyFunction.SourceTableLoad > 1) C_Index = (short)(MyFunction.SourceTableLoad + 1);
            short O_Index = 0;
            // Switch nodes use image 0 unless bRunSetOccultation is nonzero, in which case they
            // also use C_Index.
            if (MyFunction.bRunSetOccultation != 0) O_Index = C_Index;
            AddObj_TreeNode(MyNodeS, ObjCMS, 0, MyFunction.LanguageCollectStr[170], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 0, 0, 255, 220, 6, 0, 2, 1, 1, 0, 1));
            // A section's children appear only when its switch slot is on: slot 220 here, then
            // 450, 1240, 1270 and 1010 for the later sections.
            if (MyFunction.SetTabParameter[1, 220] == 1)
            {
                // Child 0 of every section, in every protocol builder, carries the same input
                // bytes {0,5,10,2,32,127}; only its slot and place differ.
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 0, 0, 0, 221, 6, 0, 5, 10, 2, 32, 127), 0, 0);
                // Children 1 and 2 need bRunSetBlock == 1, slot 101 == 0 and slot 103 == 1
                // together; the same three-part test guards the block nodes in every protocol
                // builder.
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 0, 0, 1, 238, 6, 0, 7, 16, 3, 0, 1), 0, 1);
                    // The block list shows only when slot 238 is 1, and it uses the literal image
                    // 2 rather than C_Index. Slot 240 here and 470 in the next section are the two
                    // lists that AddObj_TreeNodeBlock reads with wider spacing.
                    if (MyFunction.SetTabParameter[1, 238] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 0, 0, 2, 240, 6, 0, 7, 16, 3, 48, 70), 0, 2);
                }
            }
            // Second section at index 1, built like the first but with switch 450, block switch
            // 468 and list 470.
            AddObj_TreeNode(MyNodeS, ObjCMS, 1, MyFunction.LanguageCollectStr[171], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 0, 1, 255, 450, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 450] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 0, 1, 0, 451, 6, 0, 5, 10, 2, 32, 127), 1, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 0, 1, 1, 468, 6, 0, 7, 40, 3, 0, 1), 1, 1);
                    if (MyFunction.SetTabParameter[1, 468] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 0, 1, 2, 470, 6, 0, 7, 40, 3, 48, 70), 1, 2);
                }
            }
            // Third section. Its block list starts at slot 1261, right after its block switch
            // 1260, so it gets the contiguous 16-flag scan.
            AddObj_TreeNode(MyNodeS, ObjCMS, 2, MyFunction.LanguageCollectStr[172], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 0, 2, 255, 1240, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1240] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 0, 2, 0, 1241, 6, 0, 5, 10, 2, 32, 127), 2, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 0, 2, 1, 1260, 6, 0, 7, 16, 2, 0, 1), 2, 1);
                    if (MyFunction.SetTabParameter[1, 1260] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 0, 2, 2, 1261, 6, 0, 7, 16, 2, 0, 1), 2, 2);
                }
            }
            // The fourth section differs: in place of block nodes it may add an advanced node
            // (slot 1264) at index 1, which needs both bRunSetAdvanced and bRunSetOccultation
            // equal to 1.
            AddObj_TreeNode(MyNodeS, ObjCMS, 3, MyFunction.LanguageCollectStr[173], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 0, 3, 255, 1270, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1270] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 0, 3, 0, 1271, 6, 0, 5, 10, 2, 32, 127), 3, 0);
                if (MyFunction.bRunSetAdvanced == 1 && MyFunction.bRunSetOccultation == 1)
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[164], C_Index, Create_TN_Tag(304, 5, 1, ItemS, 0, 3, 1, 1264, 6, 0, 6, 5, 4, 0, 70), 3, 1);
            }
            // Fifth section, built like the first, with switch 1010, block switch 1028 and block
            // list 1030.
            AddObj_TreeNode(MyNodeS, ObjCMS, 4, MyFunction.LanguageCollectStr[174], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 0, 4, 255, 1010, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1010] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 0, 4, 0, 1011, 6, 0, 5, 10, 2, 32, 127), 4, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 0, 4, 1, 1028, 6, 0, 7, 16, 3, 0, 1), 4, 1);
                    if (MyFunction.SetTabParameter[1, 1028] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 0, 4, 2, 1030, 6, 0, 7, 16, 3, 48, 70), 4, 2);
                }
            }
            // MyNodeS and its whole subtree are built detached and attached only here. The indices
            // used above refer to MyNodeS's own children, not to positions in the TreeView.
            ObjTree.Nodes[1].Nodes[ItemS].Nodes.Add(MyNodeS);
        }
        /// <summary>
        /// Follows the same pattern as the 14443A builder but uses a running index ItemsC. When
        /// bRunSetAdvanced is 1, an advanced node (slot 1316) takes index 0 and pushes the five
        /// sections (switch slots 1290, 1320, 1340, 1370, 1400) to 1 to 5; otherwise they occupy 0
        /// to 4.
        /// </summary>
        void Create_TN_SelectTag15693(TreeView ObjTree, ContextMenuStrip ObjCMS, byte ItemS)
        {
            TreeNode MyNodeS = new TreeNode(MyFunction.LanguageCollectStr[158] + MyFunction.LanguageCollectStr[138]);
            MyNodeS.ImageIndex = 0; MyNodeS.SelectedImageIndex = 0;
            // The third place byte is fixed at 1, even when no 14443A node was built and this node
            // ends up first under ItemS.
            MyNodeS.Tag = Create_TN_Tag(138, 3, 1, ItemS, 1, 255, 255, 11004, 2, 0, 0, 255, 255, 255, 255);

            short C_Index = 2;
            if (MyFunction.SourceTableLoad > 1) C_Index = (short)(MyFunction.SourceTableLoad + 1);

            // ItemsC serves both as the child index passed to AddObj_TreeNode and as the
            // second-level place byte in each tag, so the tags follow the shift caused by the
            // optional first node.
            byte ItemsC = 0;
            short O_Index = 0;
            if (MyFunction.bRunSetOccultation != 0) O_Index = C_Index;
            if (MyFunction.bRunSetAdvanced == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[162], C_Index, Create_TN_Tag(304, 4, 1, ItemS, 1, 0, 255, 1316, 6, 0, 6, 3, 5, 0, 70));
                ItemsC++;
            }
            // With the advanced node present, this switch's place reads {1, ItemS, 1, 1}; without
            // it, {1, ItemS, 1, 0}.
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[175], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 1, ItemsC, 255, 1290, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1290] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 1, ItemsC, 0, 1291, 6, 0, 5, 10, 2, 32, 127), ItemsC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    // Here the block switch is 1310 and the list is 1311; both follow ItemsC to
                    // the shifted index when the advanced node exists.
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 1, ItemsC, 1, 1310, 6, 0, 7, 28, 2, 0, 1), ItemsC, 1);
                    if (MyFunction.SetTabParameter[1, 1310] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 1, ItemsC, 2, 1311, 6, 0, 7, 28, 2, 0, 1), ItemsC, 2);
                }
            }
            // ItemsC advances after every section whether or not its children were shown, because
            // the switch node itself is always added.
            ItemsC++;
            // The second section (slot 1320) only ever gets child 0; it has no block nodes.
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[176], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 1, ItemsC, 255, 1320, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1320] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 1, ItemsC, 0, 1321, 6, 0, 5, 10, 2, 32, 127), ItemsC, 0);
            }
            ItemsC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[177], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 1, ItemsC, 255, 1340, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1340] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 1, ItemsC, 0, 1341, 6, 0, 5, 10, 2, 32, 127), ItemsC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    // Block switch 1360 with list 1361; the contiguous scan reads its flags from
                    // slot 1362 onward.
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 1, ItemsC, 1, 1360, 6, 0, 7, 11, 2, 0, 1), ItemsC, 1);
                    if (MyFunction.SetTabParameter[1, 1360] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 1, ItemsC, 2, 1361, 6, 0, 7, 11, 2, 0, 1), ItemsC, 2);
                }
            }
            ItemsC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[178], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 1, ItemsC, 255, 1370, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1370] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 1, ItemsC, 0, 1371, 6, 0, 5, 10, 2, 32, 127), ItemsC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 1, ItemsC, 1, 1390, 6, 0, 7, 64, 2, 0, 1), ItemsC, 1);
                    if (MyFunction.SetTabParameter[1, 1390] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 1, ItemsC, 2, 1391, 6, 0, 7, 64, 2, 0, 1), ItemsC, 2);
                }
            }
            ItemsC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[179], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 1, ItemsC, 255, 1400, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1400] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 1, ItemsC, 0, 1401, 6, 0, 5, 10, 2, 32, 127), ItemsC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 1, ItemsC, 1, 1420, 6, 0, 7, 248, 2, 0, 1), ItemsC, 1);
                    if (MyFunction.SetTabParameter[1, 1420] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 1, ItemsC, 2, 1421, 6, 0, 7, 248, 2, 0, 1), ItemsC, 2);
                }
            }
            // Attached last under ItemS, after the 14443A node if that one was built, because
            // Nodes.Add appends.
            ObjTree.Nodes[1].Nodes[ItemS].Nodes.Add(MyNodeS);
        }
        /// <summary>
        /// Three sections (switch slots 1540, 1580, 1500) follow an optional advanced node (slot
        /// 1490) at index 0. The literal 0 used for that node equals ItemsC, which is still 0 at
        /// that point.
        /// </summary>
        void Create_TN_SelectTag14443B(TreeView ObjTree, ContextMenuStrip ObjCMS, byte ItemS)
        {
            TreeNode MyNodeS = new TreeNode(MyFunction.LanguageCollectStr[158] + MyFunction.LanguageCollectStr[139]);
            MyNodeS.ImageIndex = 0; MyNodeS.SelectedImageIndex = 0;
            MyNodeS.Tag = Create_TN_Tag(139, 3, 1, ItemS, 2, 255, 255, 11005, 2, 0, 0, 255, 255, 255, 255);

            short C_Index = 2;
            if (MyFunction.SourceTableLoad > 1) C_Index = (short)(MyFunction.SourceTableLoad + 1);

            byte ItemsC = 0;
            short O_Index = 0;
            if (MyFunction.bRunSetOccultation != 0) O_Index = C_Index;
            if (MyFunction.bRunSetAdvanced == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, 0, MyFunction.LanguageCollectStr[162], C_Index, Create_TN_Tag(304, 4, 1, ItemS, 2, 0, 255, 1490, 6, 0, 6, 3, 6, 0, 70));
                ItemsC++;
            }
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[180], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 2, ItemsC, 255, 1540, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1540] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 2, ItemsC, 0, 1541, 6, 0, 5, 10, 2, 32, 127), ItemsC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 2, ItemsC, 1, 1560, 6, 0, 7, 129, 2, 0, 1), ItemsC, 1);
                    if (MyFunction.SetTabParameter[1, 1560] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 2, ItemsC, 2, 1561, 6, 0, 7, 129, 2, 0, 1), ItemsC, 2);
                }
            }
            ItemsC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[181], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 2, ItemsC, 255, 1580, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1580] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 2, ItemsC, 0, 1581, 6, 0, 5, 10, 2, 32, 127), ItemsC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 2, ItemsC, 1, 1600, 6, 0, 7, 17, 2, 0, 1), ItemsC, 1);
                    if (MyFunction.SetTabParameter[1, 1600] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 2, ItemsC, 2, 1601, 6, 0, 7, 17, 2, 0, 1), ItemsC, 2);
                }
            }
            // Slot 1500 is built last even though its number is lowest; the order of these calls,
            // not the slot numbers, fixes the child positions.
            ItemsC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[182], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 2, ItemsC, 255, 1500, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1500] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 2, ItemsC, 0, 1501, 6, 0, 5, 10, 2, 32, 127), ItemsC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 2, ItemsC, 1, 1520, 6, 0, 7, 129, 2, 0, 1), ItemsC, 1);
                    if (MyFunction.SetTabParameter[1, 1520] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 2, ItemsC, 2, 1521, 6, 0, 7, 129, 2, 0, 1), ItemsC, 2);
                }
            }
            ObjTree.Nodes[1].Nodes[ItemS].Nodes.Add(MyNodeS);
        }
        /// <summary>
        /// The first section (switch 1460) is fixed at index 0 and comes before the optional
        /// advanced node, which therefore sits at index 1 (slot 1610). The three later sections
        /// (1620, 1650, 1680) start at index 1 without the advanced node and at 2 with it.
        /// </summary>
        void Create_TN_SelectTag_NFC(TreeView ObjTree, ContextMenuStrip ObjCMS, byte ItemS)
        {
            TreeNode MyNodeS = new TreeNode(MyFunction.LanguageCollectStr[158] + MyFunction.LanguageCollectStr[140]);
            MyNodeS.ImageIndex = 0; MyNodeS.SelectedImageIndex = 0;
            MyNodeS.Tag = Create_TN_Tag(140, 3, 1, ItemS, 3, 255, 255, 11006, 2, 0, 0, 255, 255, 255, 255);

            short C_Index = 2;
            if (MyFunction.SourceTableLoad > 1) C_Index = (short)(MyFunction.SourceTableLoad + 1);
            short O_Index = 0;
            if (MyFunction.bRunSetOccultation != 0) O_Index = C_Index;
            AddObj_TreeNode(MyNodeS, ObjCMS, 0, MyFunction.LanguageCollectStr[183], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 3, 0, 255, 1460, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1460] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 3, 0, 0, 1461, 6, 0, 5, 10, 2, 32, 127), 0, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 3, 0, 1, 1480, 6, 0, 7, 15, 2, 0, 1), 0, 1);
                    if (MyFunction.SetTabParameter[1, 1480] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 3, 0, 2, 1481, 6, 0, 7, 15, 2, 0, 1), 0, 2);
                }
            }
            // ItemC starts at 1 because the 1460 section above already holds index 0.
            byte ItemC = 1;
            if (MyFunction.bRunSetAdvanced == 1)
            {
                // The literal index 1 matches ItemC, which is 1 at this point.
                AddObj_TreeNode(MyNodeS, ObjCMS, 1, MyFunction.LanguageCollectStr[163], C_Index, Create_TN_Tag(304, 4, 1, ItemS, 3, 1, 255, 1610, 6, 0, 6, 3, 7, 0, 70));
                ItemC++;
            }
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[184], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 3, ItemC, 255, 1620, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1620] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 3, ItemC, 0, 1621, 6, 0, 5, 10, 2, 32, 127), ItemC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 3, ItemC, 1, 1640, 6, 0, 7, 15, 2, 0, 1), ItemC, 1);
                    if (MyFunction.SetTabParameter[1, 1640] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 3, ItemC, 2, 1641, 6, 0, 7, 15, 2, 0, 1), ItemC, 2);
                }
            }
            ItemC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[185], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 3, ItemC, 255, 1650, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1650] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 3, ItemC, 0, 1651, 6, 0, 5, 10, 2, 32, 127), ItemC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 3, ItemC, 1, 1670, 6, 0, 7, 22, 2, 0, 1), ItemC, 1);
                    if (MyFunction.SetTabParameter[1, 1670] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 3, ItemC, 2, 1671, 6, 0, 7, 22, 2, 0, 1), ItemC, 2);
                }
            }
            ItemC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[186], O_Index, Create_TN_Tag(301, 4, 1, ItemS, 3, ItemC, 255, 1680, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 1680] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[159], C_Index, Create_TN_Tag(302, 5, 1, ItemS, 3, ItemC, 0, 1681, 6, 0, 5, 10, 2, 32, 127), ItemC, 0);
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[160], C_Index, Create_TN_Tag(303, 5, 1, ItemS, 3, ItemC, 1, 1700, 6, 0, 7, 23, 2, 0, 1), ItemC, 1);
                    if (MyFunction.SetTabParameter[1, 1700] == 1)
                        AddObj_TreeNodeBlock(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, ItemS, 3, ItemC, 2, 1701, 6, 0, 7, 23, 2, 0, 1), ItemC, 2);
                }
            }
            ObjTree.Nodes[1].Nodes[ItemS].Nodes.Add(MyNodeS);
        }

        /// <summary>
        /// Builds the output-format node as a direct child of ObjTree.Nodes[1]; ItemS is the index
        /// it will land at there, and Create_TN_RFID passes the number of children it has already
        /// added. Slot pairs 130/131, 132/133, 140/141, 142/143 and 134/135 each add a switch with
        /// one child shown when the switch slot is 1. Further nodes depend on slots 100, 101, 103
        /// and 160, on MyAutoRun_Type and on CheckVersion.
        /// </summary>
        void Create_TN_OutputFormat(TreeView ObjTree, ContextMenuStrip ObjCMS, byte ItemS)
        {
            TreeNode MyNodeS = new TreeNode(MyFunction.LanguageCollectStr[141]);
            MyNodeS.ImageIndex = 0; MyNodeS.SelectedImageIndex = 0;
            // Uses two place bytes, {1, ItemS}, because this node sits one level below the RFID
            // branch.
            MyNodeS.Tag = Create_TN_Tag(306, 2, 1, ItemS, 255, 255, 255, 11007, 2, 0, 0, 255, 255, 255, 255);
            short C_Index = 2;
            if (MyFunction.SourceTableLoad > 1) C_Index = (short)(MyFunction.SourceTableLoad + 1);
            byte ItemsC = 0;
            // A nonzero MyAutoRun_Type puts an extra node (slot 1920) at index 0, which shifts
            // every later section down by one.
            if (MyFunction.MyAutoRun_Type != 0)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[451], C_Index, Create_TN_Tag(453, 3, 1, ItemS, ItemsC, 255, 255, 1920, 6, 0, 6, 16, 9, 0, 255));
                ItemsC++;
            }
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[142], C_Index, Create_TN_Tag(307, 3, 1, ItemS, ItemsC, 255, 255, 130, 6, 0, 2, 1, 0, 0, 1));
            if (MyFunction.SetTabParameter[1, 130] == 1)
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[143], C_Index, Create_TN_Tag(307, 4, 1, ItemS, ItemsC, 0, 255, 131, 6, 0, 2, 1, 0, 0, 1), ItemsC, 0);
            ItemsC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[144], C_Index, Create_TN_Tag(307, 3, 1, ItemS, ItemsC, 255, 255, 132, 6, 0, 2, 1, 0, 0, 1));
            if (MyFunction.SetTabParameter[1, 132] == 1)
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[145], C_Index, Create_TN_Tag(307, 4, 1, ItemS, ItemsC, 0, 255, 133, 6, 0, 2, 1, 0, 0, 1), ItemsC, 0);
            ItemsC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[148], C_Index, Create_TN_Tag(307, 3, 1, ItemS, ItemsC, 255, 255, 140, 6, 0, 2, 1, 0, 0, 1));
            if (MyFunction.SetTabParameter[1, 140] == 1)
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[149], C_Index, Create_TN_Tag(307, 4, 1, ItemS, ItemsC, 0, 255, 141, 6, 0, 2, 1, 0, 0, 1), ItemsC, 0);
            ItemsC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[150], C_Index, Create_TN_Tag(307, 3, 1, ItemS, ItemsC, 255, 255, 142, 6, 0, 2, 1, 0, 0, 1));
            if (MyFunction.SetTabParameter[1, 142] == 1)
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[151], C_Index, Create_TN_Tag(307, 4, 1, ItemS, ItemsC, 0, 255, 143, 6, 0, 2, 1, 0, 0, 1), ItemsC, 0);
            ItemsC++;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[146], C_Index, Create_TN_Tag(307, 3, 1, ItemS, ItemsC, 255, 255, 134, 6, 0, 2, 1, 1, 0, 1));
            if (MyFunction.SetTabParameter[1, 134] == 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[147], C_Index, Create_TN_Tag(307, 4, 1, ItemS, ItemsC, 0, 255, 135, 6, 0, 2, 1, 0, 0, 1), ItemsC, 0);
                // Under the 134 switch, a nonzero MyAutoRun_Type adds slot 1954 as child 1. If
                // MyAutoRun_Type is also above 2 and CheckVersion(1) is above 49, slot 114 is
                // added as child 2.
                if (MyFunction.MyAutoRun_Type != 0)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[448], C_Index, Create_TN_Tag(455, 4, 1, ItemS, ItemsC, 1, 255, 1954, 6, 0, 2, 1, 0, 0, 1), ItemsC, 1);
                    if (MyFunction.MyAutoRun_Type > 2 && MyFunction.CheckVersion(1) > 49) AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[467], C_Index,
                        Create_TN_Tag(455, 4, 1, ItemS, ItemsC, 2, 255, 114, 6, 0, 3, 1, 0, 0, 4), ItemsC, 2);
                }
            }
            ItemsC++;
            // The block section needs slot 101 == 0, slot 103 above 0 and slot 100 below 2. ItemsC
            // is advanced only inside this test, so when it fails the next node takes the same
            // index.
            if (MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] > 0 && MyFunction.SetTabParameter[1, 100] < 2)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[152], C_Index, Create_TN_Tag(307, 3, 1, ItemS, ItemsC, 255, 255, 160, 6, 0, 2, 1, 0, 0, 1));
                // Full variant: child 0 is slot 161 (which can itself get child 162), child 1 is
                // slot 163 and child 2 is slot 170, followed by 164 and 165 at 3 and 4 when
                // CheckVersion(0) is above 2.
                if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 160] == 1)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[153], C_Index, Create_TN_Tag(307, 4, 1, ItemS, ItemsC, 0, 255, 161, 6, 0, 2, 1, 1, 0, 1), ItemsC, 0);
                    if (MyFunction.SetTabParameter[1, 161] == 1)
                        AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[154], C_Index, Create_TN_Tag(307, 5, 1, ItemS, ItemsC, 0, 0, 162, 6, 0, 2, 1, 1, 0, 1), ItemsC, 0, 0);
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[155], C_Index, Create_TN_Tag(307, 4, 1, ItemS, ItemsC, 1, 255, 163, 6, 0, 2, 1, 0, 0, 1), ItemsC, 1);
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[156], C_Index, Create_TN_Tag(308, 4, 1, ItemS, ItemsC, 2, 255, 170, 6, 0, 2, 1, 0, 0, 1), ItemsC, 2);
                    if (MyFunction.CheckVersion(0) > 2)
                    {
                        // CheckVersion(2) == 10 changes only the input bytes of the slot 164 node
                        // ({0,3,1,0,0,2} instead of {0,2,1,0,0,1}); its position and label stay
                        // the same.
                        if (MyFunction.CheckVersion(2) == 10)
                        {
                            AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[457], C_Index, Create_TN_Tag(446, 4, 1, ItemS, ItemsC, 3, 255, 164, 6, 0, 3, 1, 0, 0, 2), ItemsC, 3);
                        }
                        else
                        {
                            AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[457], C_Index, Create_TN_Tag(446, 4, 1, ItemS, ItemsC, 3, 255, 164, 6, 0, 2, 1, 0, 0, 1), ItemsC, 3);
                        }
                        AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[456], C_Index, Create_TN_Tag(446, 4, 1, ItemS, ItemsC, 4, 255, 165, 6, 0, 2, 1, 0, 0, 1), ItemsC, 4);
                    }
                }
                else if (MyFunction.CheckVersion(0) > 2 && MyFunction.SetTabParameter[1, 160] == 1)
                {
                    if (MyFunction.CheckVersion(2) == 10)
                    {
                        AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[457], C_Index, Create_TN_Tag(446, 4, 1, ItemS, ItemsC, 0, 255, 164, 6, 0, 3, 1, 0, 0, 2), ItemsC, 0);
                    }
                    else
                    {
                        AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[457], C_Index, Create_TN_Tag(446, 4, 1, ItemS, ItemsC, 0, 255, 164, 6, 0, 2, 1, 0, 0, 1), ItemsC, 0);
                    }
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[456], C_Index, Create_TN_Tag(446, 4, 1, ItemS, ItemsC, 1, 255, 165, 6, 0, 2, 1, 0, 0, 1), ItemsC, 1);
                }
                ItemsC++;
            }
            // The slot 190 node needs slot 103 == 0 and slot 100 other than 1.
            if (MyFunction.SetTabParameter[1, 103] == 0 && MyFunction.SetTabParameter[1, 100] != 1)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[157], C_Index, Create_TN_Tag(309, 3, 1, ItemS, ItemsC, 255, 255, 190, 6, 0, 2, 1, 0, 0, 1));
                ItemsC++;
            }
            // Final slot 1937 node. Nothing is added after it, so ItemsC is not advanced.
            if (MyFunction.MyAutoRun_Type != 0)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemsC, MyFunction.LanguageCollectStr[452], C_Index, Create_TN_Tag(454, 3, 1, ItemS, ItemsC, 255, 255, 1937, 6, 0, 6, 16, 9, 0, 255));
            }
            // Appends to the RFID branch, so ItemS must equal that branch's child count at this
            // point for the place bytes to match the real position.
            ObjTree.Nodes[1].Nodes.Add(MyNodeS);
        }
        /// <summary>
        /// Builds the non-UHF top-level branch. In order, its children are slot 100, then slots 102
        /// and 59 when slot 102 is above 0, then slot 103, then heading 11002 holding slots 107,
        /// 108 and sometimes 1955, and finally slot 110. The node is added to the tree before the
        /// protocol and output-format builders run, because those look it up as ObjTree.Nodes[1].
        /// </summary>
        void Create_TN_RFID(TreeView ObjTree, ContextMenuStrip ObjCMS)
        {
            TreeNode MyNodeS = new TreeNode(MyFunction.LanguageCollectStr[128]);
            MyNodeS.ImageIndex = 0; MyNodeS.SelectedImageIndex = 0;
            // The first place byte names the top-level branch: 0 for the root, 1 here and 2 for
            // the Normal branch.
            MyNodeS.Tag = Create_TN_Tag(292, 1, 1, 255, 255, 255, 255, 11001, 2, 0, 0, 255, 255, 255, 255);

            short C_Index = 2;
            byte ItemC = 0;
            if (MyFunction.SourceTableLoad > 1) C_Index = (short)(MyFunction.SourceTableLoad + 1);
            // Index 0 always holds slot 100 in this branch.
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[129], C_Index, Create_TN_Tag(293, 2, 1, ItemC, 255, 255, 255, 100, 6, 0, 4, 1, 0, 0, 2));
            // When slot 100 is 2, slot 103 is forced to 0 in the shared table before anything
            // reads it. The 103 children below are then skipped, and Create_TN_OutputFormat also
            // sees 103 as 0.
            if (MyFunction.SetTabParameter[1, 100] == 2) { if (MyFunction.SetTabParameter[1, 103] != 0) MyFunction.SetTabParameter[1, 103] = 0; }
            ItemC++;
            // Slot 102 above 0 inserts two nodes ahead of slot 103. Without them, 103 is at index
            // 1, 11002 at 2, 110 at 3 and the output format at 4; with them, these move to 3, 4, 5
            // and 6.
            if (MyFunction.SetTabParameter[1, 102] > 0)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[472], C_Index, Create_TN_Tag(472, 2, 1, ItemC, 255, 255, 255, 102, 6, 0, 4, 1, 3, 1, 3));
                ItemC++;
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[129], C_Index, Create_TN_Tag(293, 2, 1, ItemC, 255, 255, 255, 59, 6, 0, 4, 1, 0, 0, 2));
                ItemC++;
            }
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[131], C_Index, Create_TN_Tag(295, 2, 1, ItemC, 255, 255, 255, 103, 6, 0, 4, 1, 0, 0, 2));
            if (MyFunction.SetTabParameter[1, 103] > 0 && MyFunction.MyAutoRun_Type > 1)
            {
                // These children use image 1 and go under the slot 103 node at index ItemC.
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[402], 1, Create_TN_Tag(406, 2, 1, ItemC, 0, 255, 255, 1006, 6, 0, 6, 2, 0, 0, 255), ItemC, 0);
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[403], 1, Create_TN_Tag(407, 2, 1, ItemC, 1, 255, 255, 1008, 6, 0, 6, 2, 1, 0, 255), ItemC, 1);
            }
            ItemC++;
            // This heading uses image 0 and a slot above 1960, so it gets no context menu and no
            // MyAutoRun entry.
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[133], 0, Create_TN_Tag(297, 2, 1, ItemC, 255, 255, 255, 11002, 2, 0, 0, 255, 255, 255, 255));
            // The current value of slot 100 is copied into the fourth input byte when the tag is
            // built; later changes to slot 100 leave this tag's byte unchanged.
            AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[134], C_Index, Create_TN_Tag(298, 3, 1, ItemC, 0, 255, 255, 107, 6, 0, 3, 1, MyFunction.SetTabParameter[1, 100], 0, 255), ItemC, 0);
            AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[135], C_Index, Create_TN_Tag(299, 3, 1, ItemC, 1, 255, 255, 108, 6, 0, 3, 1, 0, 0, 15), ItemC, 1);
            // Slot 1955 appears only when slot 100 is 1 and either CheckTabIsLoad[2, 1955] is true
            // or MyAutoRun_Type is above 1.
            if (MyFunction.SetTabParameter[1, 100] == 1 && (MyFunction.CheckTabIsLoad[2, 1955] || MyFunction.MyAutoRun_Type > 1))
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[261], C_Index, Create_TN_Tag(261, 3, 1, ItemC, 2, 255, 255, 1955, 6, 0, 3, 1, 0, 0, 255), ItemC, 2);
            ItemC++;
            // The protocol nodes added below become children of this slot 110 node; none are built
            // here.
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[136], C_Index, Create_TN_Tag(300, 2, 1, ItemC, 255, 255, 255, 110, 6, 0, 6, 4, 1, 0, 1));
            // Must come before the calls below: they reach this node as ObjTree.Nodes[1], which
            // holds only if the root alone was added before it.
            ObjTree.Nodes.Add(MyNodeS);
            if (MyFunction.NameTagS)    //RFID型號設定的標籤區域
            {
                // Protocols are attached to the slot 110 node at index ItemC in the fixed order
                // 14443A, 15693, 14443B, NFC, each when its slot (110 to 113) is 1.
                if (MyFunction.SetTabParameter[1, 110] == 1) Create_TN_SelectTag14443A(ObjTree, ObjCMS, ItemC);
                if (MyFunction.SetTabParameter[1, 111] == 1) Create_TN_SelectTag15693(ObjTree, ObjCMS, ItemC);
                if (MyFunction.SetTabParameter[1, 112] == 1) Create_TN_SelectTag14443B(ObjTree, ObjCMS, ItemC);
                if (MyFunction.SetTabParameter[1, 113] == 1) Create_TN_SelectTag_NFC(ObjTree, ObjCMS, ItemC);
            }
            // The output-format node goes right after slot 110, at the next index.
            ItemC++;
            Create_TN_OutputFormat(ObjTree, ObjCMS, ItemC);
        }
        /// <summary>
        /// Joins the LanguageCollectStr entries named by the first Len indices of Index, in order
        /// and with no separator; with Index {92, 235} and Len 2 it returns entry 92 followed by
        /// entry 235. Len 0 returns an empty string, and Len must not exceed Index.Length.
        /// </summary>
        string ShowTitleItem(short[] Index, byte Len)
        {
            string TitleStr = "";
            for (byte cb = 0; cb < Len; cb++) TitleStr = TitleStr + MyFunction.LanguageCollectStr[Index[cb]];
            return (TitleStr);
        }
        /// <summary>
        /// UHF counterpart of Create_TN_OutputFormat, attached last under ObjTree.Nodes[1]. It
        /// predicts its own index: the UHF branch has five children before it (indices 0 to 4) when
        /// slot 103 is not 1 and four when it is, so ItemS is 5 or 4. Labels are pairs of language
        /// entries joined by ShowTitleItem.
        /// </summary>
        void Create_TN_OutputFormat_UHF(TreeView ObjTree, ContextMenuStrip ObjCMS)
        {
            TreeNode MyNodeS = new TreeNode(MyFunction.LanguageCollectStr[141]);
            byte ItemS = 5;
            if (MyFunction.SetTabParameter[1, 103] == 1) ItemS = 4;
            short C_Index = 2;
            if (MyFunction.SourceTableLoad > 1) C_Index = (short)(MyFunction.SourceTableLoad + 1);
            // Unlike the other group nodes, this one uses C_Index as its image and carries a real
            // slot (136) with six input bytes, so its tag is recorded in MyAutoRun. It is attached
            // directly with Nodes.Add, so no context menu is set on it.
            MyNodeS.ImageIndex = C_Index; MyNodeS.SelectedImageIndex = C_Index;
            MyNodeS.Tag = Create_TN_Tag(306, 2, 1, ItemS, 255, 255, 255, 136, 6, 0, 4, 1, 0, 0, 1);

            // LST is reused for every label; each pair is overwritten just before its
            // ShowTitleItem call, so each call must stay right after its assignments.
            short[] LST = new short[2];
            byte ItemC = 0;
            LST[0] = 92; LST[1] = 235;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(446, 3, 1, ItemS, ItemC, 255, 255, 166, 6, 0, 2, 1, 0, 0, 1));
            ItemC++;
            LST[0] = 142; LST[1] = 92;
            // Each switch here (130, 140, 132, 134, 160, 162, 137, 164) gets its paired child at
            // index 0 when the switch slot is 1.
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(415, 3, 1, ItemS, ItemC, 255, 255, 130, 6, 0, 2, 1, 0, 0, 1));
            if (MyFunction.SetTabParameter[1, 130] == 1)
            {
                LST[0] = 142; LST[1] = 93;
                AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(416, 4, 1, ItemS, ItemC, 0, 255, 131, 6, 0, 2, 1, 0, 0, 1), ItemC, 0);
            }
            ItemC++;
            LST[0] = 86; LST[1] = 92;
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(417, 3, 1, ItemS, ItemC, 255, 255, 140, 6, 0, 2, 1, 0, 0, 1));
            if (MyFunction.SetTabParameter[1, 140] == 1)
            {
                LST[0] = 86; LST[1] = 93;
                AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(418, 4, 1, ItemS, ItemC, 0, 255, 141, 6, 0, 2, 1, 0, 0, 1), ItemC, 0);
            }
            ItemC++;
            // Slot 103 equal to 0 or 2 shows the 132 and 134 sections; the values 1, 3 and above
            // skip both.
            if (MyFunction.SetTabParameter[1, 103] == 0 || MyFunction.SetTabParameter[1, 103] == 2)
            {
                LST[0] = 87; LST[1] = 92;
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(419, 3, 1, ItemS, ItemC, 255, 255, 132, 6, 0, 2, 1, 0, 0, 1));
                if (MyFunction.SetTabParameter[1, 132] == 1)
                {
                    LST[0] = 87; LST[1] = 93;
                    AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(420, 4, 1, ItemS, ItemC, 0, 255, 133, 6, 0, 2, 1, 0, 0, 1), ItemC, 0);
                }
                ItemC++;
                LST[0] = 88; LST[1] = 92;
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(421, 3, 1, ItemS, ItemC, 255, 255, 134, 6, 0, 2, 1, 1, 0, 1));
                if (MyFunction.SetTabParameter[1, 134] == 1)
                {
                    LST[0] = 88; LST[1] = 93;
                    AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(422, 4, 1, ItemS, ItemC, 0, 255, 135, 6, 0, 2, 1, 0, 0, 1), ItemC, 0);
                }
                ItemC++;
            }
            if (MyFunction.SetTabParameter[1, 103] == 0 || MyFunction.SetTabParameter[1, 103] == 2)
            {
                LST[0] = 89; LST[1] = 92;
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(423, 3, 1, ItemS, ItemC, 255, 255, 160, 6, 0, 2, 1, 0, 0, 1));
                if (MyFunction.SetTabParameter[1, 160] == 1)
                {
                    LST[0] = 89; LST[1] = 93;
                    AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(424, 4, 1, ItemS, ItemC, 0, 255, 161, 6, 0, 2, 1, 0, 0, 1), ItemC, 0);
                }
                ItemC++;
            }
            // The slot 162 section needs slot 101 == 0, slot 210 == 1 and slot 103 equal to 0 or
            // 2, the same 103 test under which the UHF root adds its slot 210 node.
            if (MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 210] == 1 && (MyFunction.SetTabParameter[1, 103] == 0 || MyFunction.SetTabParameter[1, 103] == 2))
            {
                LST[0] = 90; LST[1] = 92;
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(425, 3, 1, ItemS, ItemC, 255, 255, 162, 6, 0, 2, 1, 0, 0, 1));
                if (MyFunction.SetTabParameter[1, 162] == 1)
                {
                    LST[0] = 90; LST[1] = 93;
                    AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(426, 4, 1, ItemS, ItemC, 0, 255, 163, 6, 0, 2, 1, 0, 0, 1), ItemC, 0);
                }
                ItemC++;
            }
            // Any positive slot 103 except 3 shows the 137 section, so 1, 2 and 4 all qualify.
            if (MyFunction.SetTabParameter[1, 103] > 0 && MyFunction.SetTabParameter[1, 103] != 3)
            {
                LST[0] = 91; LST[1] = 92;
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(427, 3, 1, ItemS, ItemC, 255, 255, 137, 6, 0, 2, 1, 1, 0, 1));
                if (MyFunction.SetTabParameter[1, 137] == 1)
                {
                    LST[0] = 91; LST[1] = 93;
                    AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(428, 4, 1, ItemS, ItemC, 0, 255, 138, 6, 0, 2, 1, 0, 0, 1), ItemC, 0);
                }
                ItemC++;
            }
            // Slot 103 above 2 together with slot 101 == 0 adds two top entries, 164 (with child
            // 165) and 170, and advances ItemC twice.
            if (MyFunction.SetTabParameter[1, 103] > 2 && MyFunction.SetTabParameter[1, 101] == 0)
            {
                LST[0] = 350; LST[1] = 92;
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(429, 3, 1, ItemS, ItemC, 255, 255, 164, 6, 0, 2, 1, 0, 0, 1));
                if (MyFunction.SetTabParameter[1, 164] == 1)
                {
                    LST[0] = 350; LST[1] = 93;
                    AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), C_Index, Create_TN_Tag(430, 4, 1, ItemS, ItemC, 0, 255, 165, 6, 0, 2, 1, 0, 0, 1), ItemC, 0);
                }
                ItemC++;
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[412], C_Index, Create_TN_Tag(431, 3, 1, ItemS, ItemC, 255, 255, 170, 6, 0, 2, 1, 0, 0, 1));
                ItemC++;
            }
            // Slot 190 closes the list when slots 100 and 101 are both 0; ItemC is not advanced
            // after it.
            if (MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 100] == 0)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[157], C_Index, Create_TN_Tag(309, 3, 1, ItemS, ItemC, 255, 255, 190, 6, 0, 2, 1, 0, 0, 1));
            }
            // Create_TN_RFID_UHF calls this only after adding its own node, which by then is
            // ObjTree.Nodes[1].
            ObjTree.Nodes[1].Nodes.Add(MyNodeS);
        }
        /// <summary>
        /// TreeView UHF UI
        /// </summary>
        void Create_TN_RFID_UHF(TreeView ObjTree, ContextMenuStrip ObjCMS)
        {
            // Builds the UHF top-level branch. Its children are slot 100 at 0, slot 101 at 1 (with
            // slots 114, 115 and 103 below it), heading 11002 at 2, heading 11008 at 3 unless slot
            // 103 is 1, and heading 11009 after that. Create_TN_OutputFormat_UHF adds the
            // output-format node last.
            TreeNode MyNodeS = new TreeNode(MyFunction.LanguageCollectStr[127]);
            MyNodeS.ImageIndex = 0; MyNodeS.SelectedImageIndex = 0;
            MyNodeS.Tag = Create_TN_Tag(292, 1, 1, 255, 255, 255, 255, 11001, 2, 0, 0, 255, 255, 255, 255);
            short C_Index = 2;
            if (MyFunction.SourceTableLoad > 1) C_Index = (short)(MyFunction.SourceTableLoad + 1);

            // IsNew_Read changes only the last input byte of the slot 100 tag (2 instead of 1);
            // the same switch applies to slot 115 below.
            if (MyFunction.IsNew_Read)
                AddObj_TreeNode(MyNodeS, ObjCMS, 0, MyFunction.LanguageCollectStr[129], C_Index, Create_TN_Tag(293, 2, 1, 0, 255, 255, 255, 100, 6, 0, 4, 1, 0, 0, 2));
            else
                AddObj_TreeNode(MyNodeS, ObjCMS, 0, MyFunction.LanguageCollectStr[129], C_Index, Create_TN_Tag(293, 2, 1, 0, 255, 255, 255, 100, 6, 0, 4, 1, 0, 0, 1));
            AddObj_TreeNode(MyNodeS, ObjCMS, 1, MyFunction.LanguageCollectStr[130], C_Index, Create_TN_Tag(294, 2, 1, 1, 255, 255, 255, 101, 6, 0, 4, 1, 0, 0, 1));
            // Slot 114 is child 0 and slot 115 is child 1 of the slot 101 node; slot 103 and its
            // companion follow at 2 and 3.
            AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[404], C_Index, Create_TN_Tag(408, 3, 1, 1, 0, 255, 255, 114, 6, 0, 3, 1, 0, 0, 3), 1, 0);
            if (MyFunction.IsNew_Read)
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[405], C_Index, Create_TN_Tag(409, 3, 1, 1, 1, 255, 255, 115, 6, 0, 3, 1, 1, 0, 2), 1, 1);
            else
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[405], C_Index, Create_TN_Tag(409, 3, 1, 1, 1, 255, 255, 115, 6, 0, 3, 1, 1, 0, 1), 1, 1);
            // With slot 101 == 0, the slot 103 node gets 3 as its last input byte. Slot 210
            // follows at child 3 when 103 is 0 or 2, and when 103 is above 2 the 103 node gets its
            // own children 211, 1006 and 1008.
            if (MyFunction.SetTabParameter[1, 101] == 0)
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[131], C_Index, Create_TN_Tag(386, 3, 1, 1, 2, 255, 255, 103, 6, 0, 4, 1, 0, 0, 3), 1, 2);
                if (MyFunction.SetTabParameter[1, 103] == 0 || MyFunction.SetTabParameter[1, 103] == 2)
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[197], C_Index, Create_TN_Tag(385, 3, 1, 1, 3, 255, 255, 210, 6, 0, 2, 1, 0, 0, 1), 1, 3);
                if (MyFunction.SetTabParameter[1, 103] > 2)
                {
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[99], C_Index, Create_TN_Tag(387, 4, 1, 1, 2, 0, 255, 211, 6, 0, 5, 4, 3, 0, 15), 1, 2, 0);
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[402], 1, Create_TN_Tag(406, 4, 1, 1, 2, 1, 255, 1006, 6, 0, 6, 2, 0, 0, 255), 1, 2, 1);
                    AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[403], 1, Create_TN_Tag(407, 4, 1, 1, 2, 2, 255, 1008, 6, 0, 6, 2, 1, 0, 255), 1, 2, 2);
                }
            }
            else
            {
                // Slot 103 is clamped to 0 or 1 in the shared table before the 11008 test below
                // and before Create_TN_OutputFormat_UHF read it. Example: 103 = 3 becomes 0, so
                // the 11008 group is shown and the output-format node lands at index 5.
                if (MyFunction.SetTabParameter[1, 103] > 1) MyFunction.SetTabParameter[1, 103] = 0;
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[131], C_Index, Create_TN_Tag(386, 3, 1, 1, 2, 255, 255, 103, 6, 0, 4, 1, 0, 0, 1), 1, 2);
                // Slot 104 takes child 3, where slot 210 would go, when slot 101 is nonzero.
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[132], C_Index, Create_TN_Tag(296, 3, 1, 1, 3, 255, 255, 104, 6, 0, 3, 1, 64, 1, 128), 1, 3);
            }
            // Heading 11002 at index 2 holds slots 107 and 108; as in the RFID branch, slot 107's
            // tag copies the current value of slot 100.
            AddObj_TreeNode(MyNodeS, ObjCMS, 2, MyFunction.LanguageCollectStr[133], 0, Create_TN_Tag(297, 2, 1, 2, 255, 255, 255, 11002, 2, 0, 0, 255, 255, 255, 255));
            AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[134], C_Index, Create_TN_Tag(298, 3, 1, 2, 0, 255, 255, 107, 6, 0, 3, 1, MyFunction.SetTabParameter[1, 100], 0, 255), 2, 0);
            AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[135], C_Index, Create_TN_Tag(299, 3, 1, 2, 1, 255, 255, 108, 6, 0, 3, 1, 0, 0, 15), 2, 1);
            byte ItemC = 3;
            // When slot 103 is 1, the 11008 heading and its four children are left out and ItemC
            // stays 3, so the 11009 heading takes index 3.
            if (!(MyFunction.SetTabParameter[1, 103] == 1))
            {
                AddObj_TreeNode(MyNodeS, ObjCMS, 3, MyFunction.LanguageCollectStr[94], 0, Create_TN_Tag(388, 2, 1, 3, 255, 255, 255, 11008, 2, 0, 0, 255, 255, 255, 255));
                short[] LST = new short[2];
                LST[0] = 87; LST[1] = 169;
                // Children of the 11008 heading use the fixed image 1 instead of C_Index.
                AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), 1, Create_TN_Tag(413, 3, 1, 3, 0, 255, 255, 150, 6, 0, 6, 18, 16, 0, 1), 3, 0);
                LST[0] = 95; LST[1] = 98;
                AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), 1, Create_TN_Tag(390, 3, 1, 3, 1, 255, 255, 1710, 6, 0, 6, 5, 67, 0, 255), 3, 1);
                LST[0] = 96; LST[1] = 98;
                AddObj_TreeNode(MyNodeS, ObjCMS, ShowTitleItem(LST, 2), 1, Create_TN_Tag(391, 3, 1, 3, 2, 255, 255, 1777, 6, 0, 6, 5, 67, 0, 255), 3, 2);
                AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[97], 1, Create_TN_Tag(414, 3, 1, 3, 3, 255, 255, 155, 6, 0, 6, 18, 16, 0, 1), 3, 3);
                ItemC++;
            }
            // Heading 11009 holds only slot 148.
            AddObj_TreeNode(MyNodeS, ObjCMS, ItemC, MyFunction.LanguageCollectStr[352], 0, Create_TN_Tag(392, 2, 1, ItemC, 255, 255, 255, 11009, 2, 0, 0, 255, 255, 255, 255));
            AddObj_TreeNode(MyNodeS, ObjCMS, MyFunction.LanguageCollectStr[353], C_Index, Create_TN_Tag(392, 3, 1, ItemC, 0, 255, 255, 148, 6, 0, 4, 1, 5, 1, 5), ItemC, 0);
            // The branch must be in the tree before Create_TN_OutputFormat_UHF runs, because that
            // method appends to ObjTree.Nodes[1].
            ObjTree.Nodes.Add(MyNodeS);
            Create_TN_OutputFormat_UHF(ObjTree, ObjCMS);
        }
        /// <summary>
        /// Builds the Normal top-level branch (place byte 2). Children 0 to 7 sit at fixed indices
        /// (slots 50, 51, 60, 71, 75, 78, 80, 82), with an optional slot 70 node at 8. The content
        /// under child 2 depends on slot 60, MyAutoRun_Type, IsRun_RFID_Type, WriteTagS and the
        /// My_RunRFID setting.
        /// </summary>
        void Create_TN_Normal(TreeView ObjTree, ContextMenuStrip ObjCMS)
        {
            TreeNode MyNodeA = new TreeNode(MyFunction.LanguageCollectStr[102]);
            MyNodeA.ImageIndex = 0; MyNodeA.SelectedImageIndex = 0;
            MyNodeA.Tag = Create_TN_Tag(273, 1, 2, 255, 255, 255, 255, 12001, 2, 0, 0, 255, 255, 255, 255);
            short C_Index = 2;
            if (MyFunction.SourceTableLoad > 1) C_Index = (short)(MyFunction.SourceTableLoad + 1);

            // Slots 50 and 51 take indices 0 and 1.
            AddObj_TreeNode(MyNodeA, ObjCMS, 0, MyFunction.LanguageCollectStr[104], C_Index, Create_TN_Tag(432, 2, 2, 0, 255, 255, 255, 50, 6, 0, 4, 1, 8, 0, 15));
            AddObj_TreeNode(MyNodeA, ObjCMS, 1, MyFunction.LanguageCollectStr[105], C_Index, Create_TN_Tag(433, 2, 2, 1, 255, 255, 255, 51, 6, 0, 4, 1, 0, 0, 1));
            // The last input byte of the slot 60 node is 5 when MyAutoRun_Type is above 1 and the
            // version text matches, 7 when MyAutoRun_Type is above 1 and it does not, and 6 when
            // MyAutoRun_Type is 1 or less.
            if (MyFunction.MyAutoRun_Type > 1)
            {
                // MachineVersion must be at least seven characters long, since Substring(1, 6)
                // reads characters 1 to 6.
                if (MyFunction.MachineVersion.Substring(1, 6) == "HM3-n-")
                {
                    AddObj_TreeNode(MyNodeA, ObjCMS, 2, MyFunction.LanguageCollectStr[103], C_Index, Create_TN_Tag(275, 2, 2, 2, 255, 255, 255, 60, 6, 0, 4, 1, 4, 1, 5));
                }
                else
                {
                    AddObj_TreeNode(MyNodeA, ObjCMS, 2, MyFunction.LanguageCollectStr[103], C_Index, Create_TN_Tag(275, 2, 2, 2, 255, 255, 255, 60, 6, 0, 4, 1, 4, 1, 7));
                }
            }
            else
            {
                AddObj_TreeNode(MyNodeA, ObjCMS, 2, MyFunction.LanguageCollectStr[103], C_Index, Create_TN_Tag(275, 2, 2, 2, 255, 255, 255, 60, 6, 0, 4, 1, 4, 1, 6));
            }
            // From here ItemC counts the children of node 2, not of the branch.
            byte ItemC = 0;
            // Slot 60 == 3 gives node 2 a single heading (12002) holding slots 52 and 55; every
            // other value goes to the else branch, which can add several entries.
            if (MyFunction.SetTabParameter[1, 60] == 3)
            {
                AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[106], 0, Create_TN_Tag(277, 3, 2, 2, 0, 255, 255, 12002, 2, 0, 0, 255, 255, 255, 255), 2, 0);
                AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[107], C_Index, Create_TN_Tag(441, 4, 2, 2, 0, 0, 255, 52, 6, 0, 5, 1, 44, 32, 127), 2, 0, 0);
                AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[108], C_Index, Create_TN_Tag(277, 4, 2, 2, 0, 1, 255, 55, 6, 0, 6, 3, 4, 0, 3), 2, 0, 1);
                ItemC++;
            }
            else
            {
                // The slot 52 node is added first only when MyAutoRun_Type is above 1 and
                // IsRun_RFID_Type is 1.
                if (MyFunction.MyAutoRun_Type > 1 && MyFunction.IsRun_RFID_Type == 1)
                {
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[107], C_Index, Create_TN_Tag(459, 3, 2, 2, ItemC, 255, 255, 52, 6, 0, 6, 1, 44, 0, 255), 2, ItemC);
                    ItemC++;
                }
                // Slot 60 values 4 to 7 add the 12003 heading, and cnt then counts its children so
                // each optional entry takes the next free index. Example: slot 60 = 5, with
                // WriteTagS false and My_RunRFID not 1, gives slot 11 at 0 and slot 2 at 1.
                if ((MyFunction.SetTabParameter[1, 60] >= 4 && MyFunction.SetTabParameter[1, 60] <= 6) || MyFunction.SetTabParameter[1, 60] == 7)
                {
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[109], 0, Create_TN_Tag(434, 3, 2, 2, ItemC, 255, 255, 12003, 2, 0, 0, 255, 255, 255, 255), 2, ItemC);
                    byte cnt = 0;
                    if (MyFunction.SetTabParameter[1, 60] != 6)
                    {
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[110], C_Index, Create_TN_Tag(278, 4, 2, 2, ItemC, 0, 255, 11, 6, 0, 5, 16, 2, 32, 127), 2, ItemC, cnt);
                        cnt++;
                    }
                    if (MyFunction.SetTabParameter[1, 60] == 6)
                    {
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[198], C_Index, Create_TN_Tag(435, 4, 2, 2, ItemC, cnt, 255, 1850, 6, 0, 5, 12, 3, 48, 70), 2, ItemC, cnt);
                        cnt++;
                    }
                    if (MyFunction.SetTabParameter[1, 60] == 5 || MyFunction.SetTabParameter[1, 60] == 7)
                    {
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[112], C_Index, Create_TN_Tag(280, 4, 2, 2, ItemC, cnt, 255, 2, 6, 0, 5, 8, 1, 48, 57), 2, ItemC, cnt);
                        cnt++;
                    }
                    // The slot 28 entry needs slot 60 == 4 plus both the advanced and occultation
                    // flags; slot 30 follows it only when slot 28 is 1.
                    if (MyFunction.bRunSetAdvanced == 1 && MyFunction.bRunSetOccultation == 1 && MyFunction.SetTabParameter[1, 60] == 4)
                    {
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[242], C_Index, Create_TN_Tag(281, 4, 2, 2, ItemC, cnt, 255, 28, 6, 0, 4, 1, 2, 0, 2), 2, ItemC, cnt);
                        cnt++;
                        if (MyFunction.SetTabParameter[1, 28] == 1)
                        {
                            AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[243], C_Index, Create_TN_Tag(281, 4, 2, 2, ItemC, cnt, 255, 30, 6, 0, 6, 20, 9, 0, 255), 2, ItemC, cnt);
                            cnt++;
                        }
                    }
                    // WriteTagS adds slots 90 and 119; the second reuses label 109, the same text
                    // as the heading.
                    if (MyFunction.WriteTagS)
                    {
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[74], C_Index, Create_TN_Tag(74, 4, 2, 2, ItemC, cnt, 255, 90, 6, 0, 5, 20, 3, 48, 70), 2, ItemC, cnt);
                        cnt++;
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[109], C_Index, Create_TN_Tag(74, 4, 2, 2, ItemC, cnt, 255, 119, 6, 0, 4, 1, 0, 0, 1), 2, ItemC, cnt);
                        cnt++;
                    }
                    // With My_RunRFID == 1, slots 1862 and 1875 are added with image 5 and two
                    // input bytes. Both slots are below 1960, so they still get context menus and
                    // MyAutoRun entries.
                    if (RFID_Utility.Properties.Settings.Default.My_RunRFID == 1)
                    {
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[444], 5, Create_TN_Tag(442, 4, 2, 2, ItemC, cnt, 255, 1862, 2, 0, 0, 255, 255, 255, 255), 2, ItemC, cnt);
                        cnt++;
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[445], 5, Create_TN_Tag(443, 4, 2, 2, ItemC, cnt, 255, 1875, 2, 0, 0, 255, 255, 255, 255), 2, ItemC, cnt);
                        cnt++;
                    }
                    ItemC++;
                }
                // For slot 60 above 3 and MyAutoRun_Type above 1, slot 0 takes one index and slot
                // 1956 (with child 55) takes the next; the ItemC++ on the same line moves between
                // them.
                if (MyFunction.SetTabParameter[1, 60] > 3 && MyFunction.MyAutoRun_Type > 1)
                {
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[111], C_Index, Create_TN_Tag(279, 3, 2, 2, ItemC, 255, 255, 0, 6, 0, 2, 1, 0, 0, 1), 2, ItemC);ItemC++;
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[269], C_Index, Create_TN_Tag(458, 3, 2, 2, ItemC, 255, 255, 1956, 6, 0, 2, 1, 0, 0, 1), 2, ItemC);
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[108], C_Index, Create_TN_Tag(460, 4, 2, 2, ItemC, 0, 255, 55, 6, 0, 6, 3, 4, 0, 3), 2, ItemC, 0);
                    ItemC++;
                }
                // Slot 60 values 2, 4 and 6 add the 12004 heading with slots 61, 62 and 63.
                if (MyFunction.SetTabParameter[1, 60] == 2 || MyFunction.SetTabParameter[1, 60] == 4 || MyFunction.SetTabParameter[1, 60] == 6)
                {
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[113], 0, Create_TN_Tag(283, 3, 2, 2, ItemC, 255, 255, 12004, 2, 0, 0, 255, 255, 255, 255), 2, ItemC);
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[114], C_Index, Create_TN_Tag(282, 4, 2, 2, ItemC, 0, 255, 61, 6, 0, 4, 1, 0, 0, 23), 2, ItemC, 0);
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[115], C_Index, Create_TN_Tag(436, 4, 2, 2, ItemC, 1, 255, 62, 6, 0, 4, 1, 0, 0, 1), 2, ItemC, 1);
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[116], C_Index, Create_TN_Tag(437, 4, 2, 2, ItemC, 2, 255, 63, 6, 0, 4, 1, 0, 0, 2), 2, ItemC, 2);
                    ItemC++;
                }
                // An ItemC++ inside the argument list runs after Create_TN_Tag has read ItemC,
                // because C# evaluates arguments left to right. The node and its place byte
                // therefore share the old value, and the next node gets the new one; with ItemC 3,
                // slot 64 lands at 3 and ItemC becomes 4.
                if (MyFunction.MyAutoRun_Type < 3)
                {
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[117], C_Index, Create_TN_Tag(284, 3, 2, 2, ItemC, 255, 255, 64, 6, 0, 4, 1, 0, 0, 10), 2, ItemC++);
                    // Slot 65 is skipped when slot 60 is 6, so slot 66 then takes the index right
                    // after slot 64.
                    if (!(MyFunction.SetTabParameter[1, 60] == 6))
                    {
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[118], C_Index, Create_TN_Tag(285, 3, 2, 2, ItemC, 255, 255, 65, 6, 0, 4, 1, 0, 0, 5), 2, ItemC++);
                    }
                }
                else
                {
                    // A MyAutoRun_Type of 3 or more gives the same two nodes different input
                    // bytes; their positions are unchanged.
                    AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[117], C_Index, Create_TN_Tag(284, 3, 2, 2, ItemC, 255, 255, 64, 6, 0, 3, 1, 0, 0, 255), 2, ItemC++);
                    if (!(MyFunction.SetTabParameter[1, 60] == 6))
                    {
                        AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[118], C_Index, Create_TN_Tag(285, 3, 2, 2, ItemC, 255, 255, 65, 6, 0, 3, 1, 0, 0, 255), 2, ItemC++);
                    }
                }
                // Slot 66 ends node 2's list without advancing ItemC.
                AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[119], C_Index, Create_TN_Tag(438, 3, 2, 2, ItemC, 255, 255, 66, 6, 0, 6, 2, 2, 0, 255), 2, ItemC);
            }
            // Indices 3 to 7 can be literals because children 0, 1 and 2 are always added above.
            AddObj_TreeNode(MyNodeA, ObjCMS, 3, MyFunction.LanguageCollectStr[120], C_Index, Create_TN_Tag(287, 2, 2, 3, 255, 255, 255, 71, 6, 0, 2, 1, 1, 0, 1));
            // Slot 72 appears under slot 71 when 71 is 1, and slot 76 appears under slot 75 when
            // 75 is nonzero.
            if (MyFunction.SetTabParameter[1, 71] == 1)
            {
                AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[121], C_Index, Create_TN_Tag(439, 3, 2, 3, 0, 255, 255, 72, 6, 0, 6, 2, 1, 48, 57), 3, 0);
            }
            AddObj_TreeNode(MyNodeA, ObjCMS, 4, MyFunction.LanguageCollectStr[122], C_Index, Create_TN_Tag(288, 2, 2, 4, 255, 255, 255, 75, 6, 0, 4, 1, 2, 0, 3));
            if (MyFunction.SetTabParameter[1, 75] != 0)
            {
                AddObj_TreeNode(MyNodeA, ObjCMS, MyFunction.LanguageCollectStr[123], C_Index, Create_TN_Tag(440, 3, 2, 4, 0, 255, 255, 76, 6, 0, 3, 1, 15, 5, 50), 4, 0);
            }
            AddObj_TreeNode(MyNodeA, ObjCMS, 5, MyFunction.LanguageCollectStr[124], C_Index, Create_TN_Tag(289, 2, 2, 5, 255, 255, 255, 78, 6, 0, 2, 1, 0, 0, 1));
            AddObj_TreeNode(MyNodeA, ObjCMS, 6, MyFunction.LanguageCollectStr[125], C_Index, Create_TN_Tag(290, 2, 2, 6, 255, 255, 255, 80, 6, 0, 3, 1, 5, 1, 60));
            // Slot 82 is the one slot to which the direct-child overload gives no context menu.
            AddObj_TreeNode(MyNodeA, ObjCMS, 7, MyFunction.LanguageCollectStr[126], C_Index, Create_TN_Tag(291, 2, 2, 7, 255, 255, 255, 82, 6, 0, 1, 12, 1, 48, 57));
            // Index 8 holds slot 70, with image 5, only when My_RunRFID is 2 (the setting that
            // selects the UHF branch) and slot 70 is not 255.
            if (RFID_Utility.Properties.Settings.Default.My_RunRFID == 2 && MyFunction.SetTabParameter[1, 70] != 255)
            {
                AddObj_TreeNode(MyNodeA, ObjCMS, 8, MyFunction.LanguageCollectStr[465], 5, Create_TN_Tag(466, 2, 2, 8, 255, 255, 255, 70, 2, 0, 0, 255, 255, 255, 255));
            }
            // Added third, so this branch becomes ObjTree.Nodes[2], after the root and the RFID or
            // UHF branch.
            ObjTree.Nodes.Add(MyNodeA);
        }

        /// <summary>
        /// Entry point: adds the root, resets the MyAutoRun counter, then builds either the UHF or
        /// the RFID branch and finally the Normal branch. ObjTree is expected to start empty,
        /// because the branch builders reach their parent as ObjTree.Nodes[1].
        /// </summary>
        public void Create_TreeNode(TreeView ObjTree, ContextMenuStrip ObjCMS)
        {
            //Default
            TreeNode MyNode;
            // SourceTableLoad == 2 gives the root label 101 and image 3; any other value gives
            // label 100 and image 1.
            if (MyFunction.SourceTableLoad == 2)
            {
                MyNode = new TreeNode(MyFunction.LanguageCollectStr[101]);
                MyNode.ImageIndex = 3; MyNode.SelectedImageIndex = 3;
            }
            else
            {
                MyNode = new TreeNode(MyFunction.LanguageCollectStr[100]);
                MyNode.ImageIndex = 1; MyNode.SelectedImageIndex = 1;
            }
            // Slot 10001 is above the 1960 limit, so this tag adds nothing to MyAutoRun before the
            // reset below.
            MyNode.Tag = Create_TN_Tag(272, 1, 0, 255, 255, 255, 255, 10001, 3, 0, 1, 0, 255, 255, 255);
            ObjTree.Nodes.Add(MyNode);
            // The reset comes before the branch builders run, so MyAutoRun is refilled from index
            // 0 with the slots of this build; entries past the new count keep their earlier
            // values.
            MyFunction.MyAutoTotalRun = 0;

            // My_RunRFID == 2 selects the UHF branch; any other value selects the RFID branch.
            if (RFID_Utility.Properties.Settings.Default.My_RunRFID == 2)      //UHF
                Create_TN_RFID_UHF(ObjTree, ObjCMS);
            else //RFID
                Create_TN_RFID(ObjTree, ObjCMS);
            // The Normal branch is always built, after the RFID or UHF branch and its
            // output-format node.
            Create_TN_Normal(ObjTree, ObjCMS);
        }

    }
}
