/*
 * Builds menu items, toolbar buttons and image lists from the shared language table and from
 * bitmaps in the program's Picture folder. A menu label may end with a key in parentheses, as in
 * "Open (O)". GetShortcut pulls out "O", GetKeyShortcut turns it into a key, and DelShortcut trims
 * the label, so the item shows "Open" with Shift+Alt+O. An image name of "NULL" loads no image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RFID_Utility
{
 public class My_ViewCreate
 {
 public string GetShortcut(string StrShow)
 {
 // Scans from the end, skipping any text after the last ")". nIndex becomes 1 at ")" and then
 // counts characters back to "(". For "Open (O)", ")" at 7 gives 1, "O" gives 2, and "(" at 5
 // returns Substring(6, 1). A second ")", an empty "()" or a "(" met before any ")" gives "".
 // Index 0 is never read, so "(O)" also gives "".
 int nIndex = 0;
 for(int i=StrShow.Length-1; i>0; i--)
 {
 if(StrShow.Substring(i,1) == ")")
 {
 if (nIndex > 0)
 return "";
 nIndex++;
 }
 else if(StrShow.Substring(i,1) == "(")
 {
 if (nIndex < 2) return "";
 return StrShow.Substring(i + 1, nIndex - 1);
 }
 else if (nIndex > 0)
 nIndex++;
 }
 return "";
 }

 public static Keys GetKeyShortcut(string StrShow)
 {
 // Takes a letter or digit, bare or after "&", or F1 to F12. Digits map to number-pad keys, and
 // any other text falls through to Keys.OemSemicolon.
 if (StrShow == "A" || StrShow == "&A") return Keys.A;
 else if (StrShow == "B" || StrShow == "&B") return Keys.B;
 else if (StrShow == "C" || StrShow == "&C") return Keys.C;
 else if (StrShow == "D" || StrShow == "&D") return Keys.D;
 else if (StrShow == "E" || StrShow == "&E") return Keys.E;
 else if (StrShow == "F" || StrShow == "&F") return Keys.F;
 else if (StrShow == "G" || StrShow == "&G") return Keys.G;
 else if (StrShow == "H" || StrShow == "&H") return Keys.H;
 else if (StrShow == "I" || StrShow == "&I") return Keys.I;
 else if (StrShow == "J" || StrShow == "&J") return Keys.J;
 else if (StrShow == "K" || StrShow == "&K") return Keys.K;
 else if (StrShow == "L" || StrShow == "&L") return Keys.L;
 else if (StrShow == "M" || StrShow == "&M") return Keys.M;
 else if (StrShow == "N" || StrShow == "&N") return Keys.N;
 else if (StrShow == "O" || StrShow == "&O") return Keys.O;
 else if (StrShow == "P" || StrShow == "&P") return Keys.P;
 else if (StrShow == "Q" || StrShow == "&Q") return Keys.Q;
 else if (StrShow == "R" || StrShow == "&R") return Keys.R;
 else if (StrShow == "S" || StrShow == "&S") return Keys.S;
 else if (StrShow == "T" || StrShow == "&T") return Keys.T;
 else if (StrShow == "U" || StrShow == "&U") return Keys.U;
 else if (StrShow == "V" || StrShow == "&V") return Keys.V;
 else if (StrShow == "X" || StrShow == "&X") return Keys.X;
 else if (StrShow == "W" || StrShow == "&W") return Keys.W;
 else if (StrShow == "Y" || StrShow == "&Y") return Keys.Y;
 else if (StrShow == "Z" || StrShow == "&Z") return Keys.Z;
 else if (StrShow == "F1") return Keys.F1;
 else if (StrShow == "F2") return Keys.F2;
 else if (StrShow == "F3") return Keys.F3;
 else if (StrShow == "F4") return Keys.F4;
 else if (StrShow == "F5") return Keys.F5;
 else if (StrShow == "F6") return Keys.F6;
 else if (StrShow == "F7") return Keys.F7;
 else if (StrShow == "F8") return Keys.F8;
 else if (StrShow == "F9") return Keys.F9;
 else if (StrShow == "F10") return Keys.F10;
 else if (StrShow == "F11") return Keys.F11;
 else if (StrShow == "F12") return Keys.F12;
 else if (StrShow == "0" || StrShow == "&0") return Keys.NumPad0;
 else if (StrShow == "1" || StrShow == "&1") return Keys.NumPad1;
 else if (StrShow == "2" || StrShow == "&2") return Keys.NumPad2;
 else if (StrShow == "3" || StrShow == "&3") return Keys.NumPad3;
 else if (StrShow == "4" || StrShow == "&4") return Keys.NumPad4;
 else if (StrShow == "5" || StrShow == "&5") return Keys.NumPad5;
 else if (StrShow == "6" || StrShow == "&6") return Keys.NumPad6;
 else if (StrShow == "7" || StrShow == "&7") return Keys.NumPad7;
 else if (StrShow == "8" || StrShow == "&8") return Keys.NumPad8;
 else if (StrShow == "9" || StrShow == "&9") return Keys.NumPad9;
 else return Keys.OemSemicolon;
 }

 /// <summary>
 /// Cuts the text before the first "(" along with the one character in front of it, so "Open (O)"
 /// gives "Open". Text without "(" after its first character is returned unchanged, as
 /// GetShortcut finds no pair in "(O)".
 /// </summary>
 public string DelShortcut(string StrShow)
 {
 for (int i = 1; i < StrShow.Length; i++)
 {
 if (StrShow.Substring(i, 1) == "(")
 {
 // With "(" at index 1 the result is empty, so "A(B)" gives "".
 return StrShow.Substring(0, i-1);
 }
 }
 return StrShow;
 }

 public void Create_tsmiObj(ToolStripMenuItem ObjTSMI, Int16 StrIndex, string BmpName, bool Shortcut)
 {
 ObjTSMI.Font = Properties.Settings.Default.Sys_MyFont;
 if (Shortcut)
 {
 string ShortcutStr = GetShortcut(MyFunction.LanguageCollectStr[StrIndex]);
 // An empty result means no parenthesised key was found, so the label is shown exactly as written.
 if (ShortcutStr.Length > 0)
 {
 // Shift and Alt are always added, so a key text GetKeyShortcut does not know still yields
 // Shift+Alt+OemSemicolon.
 ObjTSMI.ShortcutKeys = Keys.Shift | Keys.Alt | GetKeyShortcut(ShortcutStr);
 ObjTSMI.Text = DelShortcut(MyFunction.LanguageCollectStr[StrIndex]);
 }
 else
 ObjTSMI.Text = MyFunction.LanguageCollectStr[StrIndex];
 }
 else
 ObjTSMI.Text = MyFunction.LanguageCollectStr[StrIndex];

 if (BmpName != "NULL")
 {
 string StrPicture = MyFunction.ProgramPlace + "/Picture/" + BmpName;
 ObjTSMI.Image = new Bitmap(StrPicture, true);
 }
 }

 public void Create_tsbObj(ToolStripButton ObjTSB, Int16 TxtIndex, Int16 T_StrIndex, string BmpName)
 {
 // An index of 0 leaves the text or tooltip unchanged. Only the text has its parenthesised key cut
 // off.
 if (TxtIndex > 0) ObjTSB.Text = DelShortcut(MyFunction.LanguageCollectStr[TxtIndex]);
 if (T_StrIndex > 0) ObjTSB.ToolTipText = MyFunction.LanguageCollectStr[T_StrIndex];

 if (BmpName != "NULL")
 {
 string StrPicture = MyFunction.ProgramPlace + "/Picture/" + BmpName;
 ObjTSB.Image = new Bitmap(StrPicture, true);
 }
 }

 public void Create_ImageObj(ImageList ObjIL, string BmpName)
 {
 string StrPicture = MyFunction.ProgramPlace + "/Picture/" + BmpName;
 // Images are appended, so the order of calls sets their indices. WinParameter adds Disable.PNG as
 // 0 and Enable.PNG as 1.
 ObjIL.Images.Add(new Bitmap(StrPicture, true));
 }
 }
}
