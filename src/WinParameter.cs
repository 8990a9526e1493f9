/*
 * A dialog for choosing one value for the tree tab in MyFunction.TreeItemTagArray.TabIndex. It
 * lists the values from InputStructure[4] to InputStructure[5] as labels, marks InputStructure[3]
 * with "*", and highlights the stored value. Load reads SetTabParameter[1, tab] into ParameterSet
 * and builds the list with ShowWriteItem(0). Choosing a row copies its label into the text box,
 * and ShowWriteItem(1) looks the label up to find its value. OK runs ShowWriteItem(2), stores
 * ParameterSet only if the label matched, may adjust dependent tabs, and closes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Imaging;

namespace RFID_Utility
{
 public partial class WinParameter : Form
 {
 /// <summary>
 /// Raw value for the tab, in the form kept in SetTabParameter.
 /// </summary>
 private Byte ParameterSet;
 /// <summary>
 /// Row to focus after each rebuild of the list.
 /// </summary>
 private Byte ShowIndex = 0;
 private string DefaultSet;

 public WinParameter()
 {
 InitializeComponent();
 string strImgPath = MyFunction.ProgramPlace + "/Picture/RFID.Ico";
 this.Icon = new System.Drawing.Icon(strImgPath);

 vch_Parameter.Text = MyFunction.LanguageCollectStr[200];
 btn_Default.Text = MyFunction.LanguageCollectStr[18];
 btn_OK.Text = MyFunction.LanguageCollectStr[19];
 strImgPath = MyFunction.ProgramPlace + "/Picture/Enable_S.bmp";
 btn_OK.Image = new Bitmap(strImgPath, true);

 //font
 txt_Parameter.Font = Properties.Settings.Default.Sys_MyFont;
 listView1.Font = Properties.Settings.Default.Sys_MyFont;
 }

 private void P_WriteItemListView(ListView ObjList, string Str1Parameter, bool Remarks)
 {
 // Values whose label is "" get no row, so a row number can fall behind its value minus
 // InputStructure[4].
 if (Str1Parameter.Length < 1) return;

 ListViewItem item = new ListViewItem(Str1Parameter);
 item.UseItemStyleForSubItems = false;
 item.Font = Properties.Settings.Default.Sys_MyFont;
 if (Remarks)
 {
 // Image 1 is Enable.PNG, the second image Load adds. The current value is also drawn in blue.
 item.ImageIndex = 1;
 item.ForeColor = Color.Blue;
 }
 else
 item.ImageIndex = 0;

 ObjList.Items.Add(item);
 }

 private string Show_Interface(Byte bValue)
 {
 // Values 1 to 5 have fixed labels. For 6 and 7 with My_RunRFID 1: MyAutoRun_Type 1, or type 3
 // with a MachineVersion of at most 11 characters, shows 6 as entry 447 and 7 as entry 199. Type 3
 // with a longer version gives "" for both. All other cases show 6 as entry 199 and 7 as entry
 // 447.
 if (bValue == 1)
 return MyFunction.LanguageCollectStr[201];
 else if (bValue == 2)
 return MyFunction.LanguageCollectStr[202];
 else if (bValue == 3)
 return MyFunction.LanguageCollectStr[203];
 else if (bValue == 4)
 return MyFunction.LanguageCollectStr[204];
 else if (bValue == 5)
 return MyFunction.LanguageCollectStr[205];
 else
 {
 if (MyFunction.MyAutoRun_Type == 1 && Properties.Settings.Default.My_RunRFID == 1)
 {
 if (bValue == 6)
 return MyFunction.LanguageCollectStr[447];
 else if (bValue == 7)
 return MyFunction.LanguageCollectStr[199];
 }
 if (MyFunction.MyAutoRun_Type == 3 && Properties.Settings.Default.My_RunRFID == 1)
 {
 if (MyFunction.MachineVersion.Length <= 11)
 {
 if (bValue == 6)
 return MyFunction.LanguageCollectStr[447];
 else if (bValue == 7)
 return MyFunction.LanguageCollectStr[199];
 }
 }
 else
 {
 if (bValue == 6)
 {
 return MyFunction.LanguageCollectStr[199];
 }
 else if (bValue == 7)
 return MyFunction.LanguageCollectStr[447];
 }
 return "";
 }
 }

 private string ShowItems(Byte bValue, Byte IndexTab)
 {
 // List rows are formatted with SendTabIndex 0, while the text box and the lookups use 1.
 OrdersHandle ObjOH = new OrdersHandle();
 ObjOH.SendTabIndex = IndexTab;
 Int16 N_Tab = MyFunction.TreeItemTagArray.TabIndex;
 // The first matching test wins, so their order matters. A tab that matches none gives "" for
 // every value.
 if (N_Tab == 100) return ObjOH.MR01_OperationType(bValue, 0);
 if (N_Tab == 101) return ObjOH.MR02_ReadingMode(bValue, 0);
 if (N_Tab == 103) return ObjOH.MR03_TagInfo(bValue, 0);
 if (N_Tab == 104) return ObjOH.MR04_Tag_List(bValue, 0);
 if (N_Tab == 107 || N_Tab == 108) return ObjOH.MR13_SessionDelay(N_Tab, bValue, 0);

 if (ObjOH.IsTagOnOff(N_Tab)) return ObjOH.MTR1_SetTagStatus(N_Tab, bValue, 0);
 if (ObjOH.IsTagBlockOn(N_Tab)) return ObjOH.MR11_SetDataBlock(N_Tab, bValue, 0);
 if (ObjOH.IsTagOutUID_Series(N_Tab)) return ObjOH.MR06_OutUID(N_Tab, bValue, 0);
 if (ObjOH.IsTagOutBlock_Series(N_Tab)) return ObjOH.MR07_OutBlock(N_Tab, bValue, 0);
 if (N_Tab == 170) return ObjOH.MR08_NotAvailable(bValue, 0);
 if (N_Tab == 190) return ObjOH.MR09_NoFindTag(bValue, 0);
 if (N_Tab == 150 && MyFunction.IsRun_RFID_Type == 1) return ObjOH.MR17_UHF_SchemeFilterTag(N_Tab, bValue, 0);
 if (N_Tab >= 1710 && N_Tab <= 1812) return ObjOH.MR18_UHF_FilterScheme(N_Tab, bValue, 0);
 if (N_Tab == 148 || N_Tab == 149) return ObjOH.MR19_UHF_RF_Parameters(N_Tab, bValue, 0);
 if (N_Tab == 210) return ObjOH.MR20_UHF_AccessPasswd(N_Tab, bValue, 0);
 if (N_Tab == 114 || N_Tab == 115) return ObjOH.MR22_UHF_SessionsTarget(N_Tab, bValue, 0);
 if (N_Tab == 1954) return ObjOH.MR25_UIDformat(bValue, 0);
 if (N_Tab == 102) return ObjOH.MR28_HF_LF_Ctr(bValue, 0);
 if (N_Tab == 1955) return ObjOH.MR26_SameCode(bValue, 0);
 if (N_Tab == 116) return ObjOH.MR27_EPCtoGTIN(bValue, 0);

 if (N_Tab == 60) return Show_Interface(bValue);
 if (N_Tab == 50 || N_Tab == 51) return ObjOH.MM01_DateTime(N_Tab, bValue, 0);
 if (N_Tab == 1956) return ObjOH.MM04_MemoryStatus(bValue, 0);

 if (N_Tab == 0) return ObjOH.MB02_BT_BatchMode(bValue, 0);
 if (N_Tab == 61 || N_Tab == 62 || N_Tab == 63) return ObjOH.MG02_HID_Keyboard(N_Tab, bValue, 0);
 if (N_Tab == 64 || N_Tab == 65) return ObjOH.MG03_HID_Delay(N_Tab, bValue, 0);
 if (N_Tab == 71) return ObjOH.MG05_SleepTime(N_Tab, bValue, 0);
 if (N_Tab == 75 || N_Tab == 76) return ObjOH.MG06_BeepMode(N_Tab, bValue, 0);
 if (N_Tab == 78) return ObjOH.MG07_Vibrator(bValue, 0);
 if (N_Tab == 80) return ObjOH.MG08_WaitTime(bValue, 0);
 if (N_Tab == 119) return ObjOH.MLNK_BT_Pairing(bValue, 0);
 return "";
 }

 private bool ShowWriteItem(Byte Mode)
 {
 bool bOK = false;
 int nValue = 0;
 // Mode 0 is the first build, 1 is a lookup after a row or the Default button is chosen, and 2 is
 // the check made by OK.
 if (Mode == 0) listView1.Items.Clear();

 Byte Index;
 if (Mode > 0)
 {
 // A row must have focus. Its position is kept if the text matches no value.
 ShowIndex = (Byte)listView1.FocusedItem.Index;
 // Index is a Byte, so the 255 check ends the loop before Index++ wraps back to 0.
 for (Index = MyFunction.TreeItemTagArray.InputStructure[4]; Index <= MyFunction.TreeItemTagArray.InputStructure[5]; Index++)
 {
 if (txt_Parameter.Text == ShowItems(Index, 1))
 {
 ParameterSet = Index;
 ShowIndex = (Byte)(Index - MyFunction.TreeItemTagArray.InputStructure[4]);
 bOK = true;
 break;
 }
 if (Index == 255) break;
 }
 listView1.Items.Clear();
 }
 // Only mode 2 can return false.
 if (Mode < 2) bOK = true;

 Byte Index2 = 0;
 bool bSelect;
 for (Index = MyFunction.TreeItemTagArray.InputStructure[4]; Index <= MyFunction.TreeItemTagArray.InputStructure[5]; Index++)
 {
 if (ParameterSet == Index) bSelect = true;
 else bSelect = false;

 if (Properties.Settings.Default.My_RunRFID == 2)
 {
 if (MyFunction.TreeItemTagArray.TabIndex == 1711 || MyFunction.TreeItemTagArray.TabIndex == 1778
 || MyFunction.TreeItemTagArray.TabIndex == 1712 || MyFunction.TreeItemTagArray.TabIndex == 1779)
 {
 // On these stepped tabs, row Index shows value Index * 8, capped at 255: Index 3 shows 24 and
 // Index 32 shows 255. On other tabs nValue stays 0 and each row shows Index itself.
 nValue = Index * 8;
 if (nValue > 255) nValue = 255;
 }
 }
 // On those tabs the value is the one the row shows.
 if (nValue != 0) bSelect = (ParameterSet == nValue);

 // The default row is picked by Index, not by the stepped value. The click handlers strip its "*".
 if (Index == MyFunction.TreeItemTagArray.InputStructure[3])
 {
 if(nValue == 0)
 P_WriteItemListView(listView1, ShowItems(Index, Index2) + "*", bSelect);
 else
 P_WriteItemListView(listView1, ShowItems((Byte)nValue, Index2) + "*", bSelect);
 }
 else
 {
 if (nValue == 0)
 P_WriteItemListView(listView1, ShowItems(Index, Index2), bSelect);
 else
 P_WriteItemListView(listView1, ShowItems((Byte)nValue, Index2), bSelect);
 }

 // On stepped tabs 1712 and 1779, the list ends once a value reaches bLimit, which is 255 minus
 // the value stored for 1711 or 1778. With 100 stored, bLimit is 155, and value 160 is still added
 // before the break.
 int bLimit = 255;
 if (MyFunction.TreeItemTagArray.TabIndex == 1712)
 {
 bLimit = 255-MyFunction.SetTabParameter[1, 1711];
 }
 else if (MyFunction.TreeItemTagArray.TabIndex == 1779)
 {
 bLimit = 255-MyFunction.SetTabParameter[1, 1778];
 }
 if (Index == 255 || nValue == 255 || nValue >= bLimit) break;
 }

 // In mode 2 with no match, ParameterSet is unchanged, so the text box reverts to that value's
 // label.
 txt_Parameter.Text = ShowItems(ParameterSet, 1);
 if (Mode == 0) DefaultSet = ShowItems(MyFunction.TreeItemTagArray.InputStructure[3], 0);

 // On the stepped tabs the saved value is turned into its row, value / 8 rounded up so that 255
 // is the last row. Otherwise a saved row past the end of the list is moved to the previous row.
 // The list must not be empty, or the indexing below throws.
 if (Properties.Settings.Default.My_RunRFID == 2 && (MyFunction.TreeItemTagArray.TabIndex == 1711 || MyFunction.TreeItemTagArray.TabIndex == 1778
 || MyFunction.TreeItemTagArray.TabIndex == 1712 || MyFunction.TreeItemTagArray.TabIndex == 1779)) ShowIndex = (Byte)((ShowIndex + 7) / 8);
 else if (listView1.Items.Count <= ShowIndex) ShowIndex--;

 listView1.Items[ShowIndex].Focused = true;
 listView1.Items[ShowIndex].Selected = true;
 listView1.Items[ShowIndex].EnsureVisible();
 return bOK;
 }

 private void WinParameter_Load(object sender, EventArgs e)
 {
 // Tabs 1711 to 1776 put entries 95 and 98 before the existing title, and tabs 1778 and 1779 put
 // entries 96 and 98. Tab 1777 keeps the title as it is.
 if(MyFunction.TreeItemTagArray.TabIndex > 1710 && MyFunction.TreeItemTagArray.TabIndex < 1780 && MyFunction.TreeItemTagArray.TabIndex != 1777)
 {
 string Str1 = MyFunction.LanguageCollectStr[98] + " " + this.Text;
 if (MyFunction.TreeItemTagArray.TabIndex > 1777)
 this.Text = MyFunction.LanguageCollectStr[96] + Str1;
 else
 this.Text = MyFunction.LanguageCollectStr[95] + Str1;
 }
 else if ((MyFunction.TreeItemTagArray.TabIndex == 162 || MyFunction.TreeItemTagArray.TabIndex == 163) && Properties.Settings.Default.My_RunRFID == 2)
 {
 if (MyFunction.TreeItemTagArray.TabIndex == 162)
 this.Text = "CRC (" + MyFunction.LanguageCollectStr[92] + " )";
 else
 this.Text = "CRC (" + MyFunction.LanguageCollectStr[93] + " )";
 }

 if (MyFunction.TreeItemTagArray.TabIndex == 60)
 {
 // Tab 60 goes through Swap_Interface here and in OK. Both of its paths return the value as given.
 ParameterSet = Swap_Interface(MyFunction.SetTabParameter[1, MyFunction.TreeItemTagArray.TabIndex]);
 }
 else
 ParameterSet = MyFunction.SetTabParameter[1, MyFunction.TreeItemTagArray.TabIndex];

 My_ViewCreate ObjMy = new My_ViewCreate();
 // This order gives Disable index 0 and Enable index 1.
 ObjMy.Create_ImageObj(imageList1, "Disable.PNG");
 ObjMy.Create_ImageObj(imageList1, "Enable.PNG");

 // The first build focuses the row equal to the stored value. Tab 76 subtracts 5, so a stored 7
 // focuses row 2.
 ShowIndex = ParameterSet;
 if (MyFunction.TreeItemTagArray.TabIndex == 76)
 {
 ShowIndex -= 5;
 }
 ShowWriteItem(0);
 }

 private void listView1_Click(object sender, EventArgs e)
 {
 if (listView1.FocusedItem.Text.Length < 1) return;

 // The "*" default marker is stripped so the text equals a value's label again before
 // ShowWriteItem(1) looks it up.
 txt_Parameter.Text = listView1.FocusedItem.Text;
 if (txt_Parameter.Text.Substring(txt_Parameter.Text.Length - 1, 1) == "*")
 txt_Parameter.Text = listView1.FocusedItem.Text.Substring(0, txt_Parameter.Text.Length - 1);
 ShowWriteItem(1);

 }

 private void listView1_KeyPress(object sender, KeyPressEventArgs e)
 {
 // Enter on the list acts like a click on the focused row.
 if (e.KeyChar == '\r')
 {
 if (listView1.FocusedItem.Text.Length < 1) return;

 txt_Parameter.Text = listView1.FocusedItem.Text;
 if (txt_Parameter.Text.Substring(txt_Parameter.Text.Length - 1, 1) == "*")
 txt_Parameter.Text = listView1.FocusedItem.Text.Substring(0, txt_Parameter.Text.Length - 1);
 ShowWriteItem(1);
 }
 }

 private void txt_Parameter_KeyPress(object sender, KeyPressEventArgs e)
 {
 if (e.KeyChar == '\r')
 {
 if (txt_Parameter.Text.Length < 1) return;
 // Enter with any text runs the OK check, so typed text must match a label exactly.
 btn_OK_Click(sender, e);
 }
 }

 private void btn_Default_Click(object sender, EventArgs e)
 {
 // Nothing is stored until OK.
 txt_Parameter.Text = DefaultSet;
 ShowWriteItem(1);
 }

 private Byte Swap_Interface(Byte bValue)
 {
 if (bValue < 6 || MyFunction.MyAutoRun_Type == 0) return bValue;

 return bValue;
 }

 private void btn_OK_Click(object sender, EventArgs e)
 {
 // On no match the error shows and the dialog stays open, with nothing stored.
 if (ShowWriteItem(2) == false)
 {
 MessageBox.Show(MyFunction.LanguageCollectStr[348], MyFunction.LanguageCollectStr[200], MessageBoxButtons.OK, MessageBoxIcon.Error);
 }
 else
 {
 if (MyFunction.TreeItemTagArray.TabIndex == 60)
 MyFunction.SetTabParameter[1, MyFunction.TreeItemTagArray.TabIndex] = Swap_Interface(ParameterSet);
 else
 MyFunction.SetTabParameter[1, MyFunction.TreeItemTagArray.TabIndex] = ParameterSet;

 // bRunType stays 1 for a plain change and becomes 2 when the code below also changes a second
 // tab.
 MyFunction.bRunType = 1;
 if (MyFunction.TreeItemTagArray.TabIndex == 100)
 {
 // Setting tab 100 to 1 while tab 107 is 0 also sets tab 107 to 1.
 if(MyFunction.SetTabParameter[1, 100] == 1)
 {
 if (MyFunction.SetTabParameter[1, 107] == 0)
 {
 MyFunction.SetTabParameter[1, 107] = 1;
 MyFunction.bRunType = 2;
 }
 }
 }
 else if (MyFunction.TreeItemTagArray.TabIndex == 101 && Properties.Settings.Default.My_RunRFID == 2)
 {
 // With My_RunRFID 2, setting tab 101 to 1 resets tab 103 to 0 if it is above 1.
 if(MyFunction.SetTabParameter[1, 101] == 1)
 {
 if (MyFunction.SetTabParameter[1, 103] > 1)
 {
 MyFunction.SetTabParameter[1, 103] = 0;
 MyFunction.bRunType = 2;
 }
 }
 }

 Close();
 }
 }
 }
}
