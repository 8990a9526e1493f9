/*
 * Edits one EPC filter block stored in MyFunction.SetTabParameter row 1, starting at the column
 * given to the constructor. On load the block's mode, start bit, length and hex patterns are
 * shown, and the radio buttons decide which inputs are enabled. Key handlers limit the start bit
 * and the hex digits. OK writes a 67-byte block back: mode at offset 0, start bit at 1, byte
 * length at 2, pattern 1 at 3 to 34, pattern 2 at 35 to 66. It then sets MyFunction.bRunType to 1
 * and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Utility
{
	public class WinFilterEPC : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox GB_Status;
		private System.Windows.Forms.RadioButton RB_Enable;
		private System.Windows.Forms.RadioButton RB_Disable;
		private System.Windows.Forms.RadioButton RB_Range;
		private System.Windows.Forms.GroupBox GB_Start;
		/// <summary>
		/// Base column of this filter's block in SetTabParameter row 1. Every read and write here
		/// is offset from it.
		/// </summary>
		private short SetIndexTab;
		/// <summary>
		/// Shared by the radio-button and Leave handlers so that a nested call skips its work while
		/// one is already running.
		/// </summary>
		private bool IsRun=false;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_Pattern1;
		private System.Windows.Forms.TextBox txt_Pattern2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Default;
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WinFilterEPC(short IndexSet)
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();
			// Icon and button image load from the Picture folder under MyFunction.ProgramPlace. A
			// missing file makes the constructor throw.
			string SubPath=MyFunction.ProgramPlace+@"/Picture/RFID.Ico";
			this.Icon=new Icon(SubPath);
			
			btn_Default.Text=MyFunction.LanguageCollectStr[18];
			btn_OK.Text=MyFunction.LanguageCollectStr[19];
			
			SubPath=MyFunction.ProgramPlace + @"/Picture/Enable_S.bmp" ;
			btn_OK.Image=new Bitmap(SubPath,true);
			SetIndexTab=IndexSet;
		}

		/// <summary>
		/// Disable turns off all inputs. Enable needs the start bit and pattern 1. Range also needs
		/// pattern 2.
		/// </summary>
		private void ShowEnable()
		{
			if (RB_Enable.Checked)
			{
				numericUpDown1.Enabled=true;
				txt_Pattern1.Enabled=true;
				txt_Pattern2.Enabled=false;
			}
			else if (RB_Range.Checked)
			{
				numericUpDown1.Enabled=true;
				txt_Pattern1.Enabled=true;
				txt_Pattern2.Enabled=true;
			}
			else
			{
				numericUpDown1.Enabled=false;
				txt_Pattern1.Enabled=false;
				txt_Pattern2.Enabled=false;
			}
		}
		private void WinFilterEPC_Load(object sender, System.EventArgs e)
		{
			// Mode byte 1 selects Enable, 2 selects Range, and any other value, including 0,
			// selects Disable.
			if (MyFunction.SetTabParameter[1,SetIndexTab]==1)
				RB_Enable.Checked=true;
			else if (MyFunction.SetTabParameter[1,SetIndexTab]==2)
				RB_Range.Checked=true;
			else
				RB_Disable.Checked=true;
			numericUpDown1.Value=MyFunction.SetTabParameter[1,SetIndexTab+1];
			byte Len=MyFunction.SetTabParameter[1,SetIndexTab+2];
			txt_Pattern1.Text=MyFunction.SwapHexadecimalShow(1,(short)(SetIndexTab+3),Len);
			// Pattern 2 is read from offset 35 only in Range mode, so in other modes its box keeps
			// its designer text.
			if (RB_Range.Checked)
				txt_Pattern2.Text=MyFunction.SwapHexadecimalShow(1,(short)(SetIndexTab+35),Len);
			ShowEnable();
		}

		private void RB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (IsRun)
				return;
			IsRun=true;
			ShowEnable();
			IsRun=false;
		}

		private void ChangPattern()
		{
			// The start is clamped to 252 and then rounded down to a multiple of 4, so typing 7
			// becomes 4. Both patterns are then cut to the digits that still fit.
			if (numericUpDown1.Value>252)
				numericUpDown1.Value=252;
			int Yushu=(int)(numericUpDown1.Value%4);
			numericUpDown1.Value-=Yushu;
			// The pattern is packed in whole bytes of 8 bits, so the digits that fit after the start
			// bit in 256 bits are twice the whole bytes in (256 - start) / 8; start 192 allows 16
			// digits, start 4 allows 62.
			int MaxLen=(int)((256-numericUpDown1.Value)/8)*2;
			if (txt_Pattern1.TextLength>MaxLen)
				txt_Pattern1.Text=txt_Pattern1.Text.Substring(0,MaxLen);
			if (txt_Pattern2.TextLength>MaxLen)
				txt_Pattern2.Text=txt_Pattern2.Text.Substring(0,MaxLen);
		}

		private void numericUpDown1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Codes 8 and 46 always pass. Any other key is dropped once the committed value is
			// above 99.
			if (e.KeyChar==8 || e.KeyChar==46 )
				return;
			else if (numericUpDown1.Value>99)
				e.KeyChar='\0';
		}

		private void numericUpDown1_Leave(object sender, System.EventArgs e)
		{
			if (IsRun)
				return;
			IsRun=true;
			ChangPattern();
			IsRun=false;
		}

		private void Pattern_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==8 || e.KeyChar==46 )
				return;
			else if (e.KeyChar>96 && e.KeyChar<103 )
				e.KeyChar=(char)(e.KeyChar-32);
			if ((e.KeyChar>47 && e.KeyChar<58) ||
				(e.KeyChar>64 && e.KeyChar<71))
			{
				// One hex digit is 4 bits, so start 0 allows 64 digits, which matches the boxes'
				// MaxLength, and start 8 allows 62.
				int MaxLen=(int)((256-numericUpDown1.Value)/4);
				TextBox MyTxtBox=(TextBox)sender;
				if (MyTxtBox.TextLength>=MaxLen)
					e.KeyChar='\0';
			}
			else
				e.KeyChar='\0';
		}

		private void btn_Default_Click(object sender, System.EventArgs e)
		{
			numericUpDown1.Value=0;
			txt_Pattern1.Text="";
			txt_Pattern2.Text="";
			RB_Enable.Checked=false;
			RB_Range.Checked=false;
			RB_Disable.Checked=true;
			ShowEnable();
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			if (RB_Disable.Checked)
			{
				// Disable zeroes the whole block, including the mode byte that Load reads as
				// Disable.
				for (byte i=0;i<67;i++)
					MyFunction.SetTabParameter[1,SetIndexTab+i]=0;
			}
			else
			{
				if (RB_Range.Checked)
				{
					if (txt_Pattern1.TextLength!=txt_Pattern2.TextLength)
					{
						MessageBox.Show(MyFunction.LanguageCollectStr[394],this.Text,
							MessageBoxButtons.OK,MessageBoxIcon.Stop);
						return;
					}
					else if (txt_Pattern2.TextLength%2!=0)
					{
						MessageBox.Show(MyFunction.LanguageCollectStr[395],this.Text,
							MessageBoxButtons.OK,MessageBoxIcon.Stop);
						// An odd digit count is padded with a trailing 0 and the save is
						// cancelled, so the user can check the padded value and press OK again.
						txt_Pattern1.Text+="0";
						txt_Pattern2.Text+="0";
						txt_Pattern2.Focus();
						return;
					}
				}
				if (txt_Pattern1.TextLength%2!=0)
				{
					MessageBox.Show(MyFunction.LanguageCollectStr[395],this.Text,
						MessageBoxButtons.OK,MessageBoxIcon.Stop);
					txt_Pattern1.Text+="0";
					txt_Pattern1.Focus();
					return;
				}
				// Truncation runs before the length is taken. MaxLen is always even, so the length
				// stays whole bytes.
				ChangPattern();
				byte len=(byte)(txt_Pattern1.TextLength/2);
				if (RB_Enable.Checked)
					MyFunction.SetTabParameter[1,SetIndexTab]=1;
				else
					MyFunction.SetTabParameter[1,SetIndexTab]=2;
				MyFunction.SetTabParameter[1,SetIndexTab+1]=(byte)numericUpDown1.Value;
				MyFunction.SetTabParameter[1,SetIndexTab+2]=len;
				byte TxtStart=0;
				byte Count=3;
				for (TxtStart=0;TxtStart<txt_Pattern1.TextLength;
					TxtStart+=2,Count++)
				{
					// Each pair of digits becomes one byte, so "A1B2" stores 0xA1 at offset 3 and
					// 0xB2 at offset 4, with a length of 2.
					MyFunction.SetTabParameter[1,SetIndexTab+Count]=
						(byte)Convert.ToInt16(txt_Pattern1.Text.Substring(TxtStart,2),16);
				}
				// Count ends at 35 here, so pattern 2 always starts at offset 35.
				for (;Count<35;Count++)
					MyFunction.SetTabParameter[1,SetIndexTab+Count]=0;
				if (RB_Range.Checked)
				{
					for (TxtStart=0;TxtStart<txt_Pattern2.TextLength;
						TxtStart+=2,Count++)
					{
						MyFunction.SetTabParameter[1,SetIndexTab+Count]=
							(byte)Convert.ToInt16(txt_Pattern2.Text.Substring(TxtStart,2),16);
					}
					for (;Count<67;Count++)
						MyFunction.SetTabParameter[1,SetIndexTab+Count]=0;
				}
				else
				{
					for (TxtStart=0;TxtStart<32;TxtStart++)
						MyFunction.SetTabParameter[1,SetIndexTab+35+TxtStart]=0;
				}
			}
			// The flag is set on both the Disable and the Enable paths before the form closes.
			MyFunction.bRunType=1;
			this.Close();
		}

		/// <summary>
		/// 清除任何使用中的資源。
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

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.GB_Status = new System.Windows.Forms.GroupBox();
			this.RB_Range = new System.Windows.Forms.RadioButton();
			this.RB_Enable = new System.Windows.Forms.RadioButton();
			this.RB_Disable = new System.Windows.Forms.RadioButton();
			this.GB_Start = new System.Windows.Forms.GroupBox();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_Pattern1 = new System.Windows.Forms.TextBox();
			this.txt_Pattern2 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Default = new System.Windows.Forms.Button();
			this.GB_Status.SuspendLayout();
			this.GB_Start.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// GB_Status
			// 
			this.GB_Status.Controls.Add(this.RB_Range);
			this.GB_Status.Controls.Add(this.RB_Enable);
			this.GB_Status.Controls.Add(this.RB_Disable);
			this.GB_Status.Location = new System.Drawing.Point(5, 5);
			this.GB_Status.Name = "GB_Status";
			this.GB_Status.Size = new System.Drawing.Size(385, 50);
			this.GB_Status.TabIndex = 0;
			this.GB_Status.TabStop = false;
			this.GB_Status.Text = "Status :";
			// 
			// RB_Range
			// 
			this.RB_Range.AutoSize = true;
			this.RB_Range.Location = new System.Drawing.Point(270, 20);
			this.RB_Range.Name = "RB_Range";
			this.RB_Range.Size = new System.Drawing.Size(89, 16);
			this.RB_Range.TabIndex = 2;
			this.RB_Range.TabStop = true;
			this.RB_Range.Text = "Enable-Range";
			this.RB_Range.UseVisualStyleBackColor = true;
			this.RB_Range.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
			// 
			// RB_Enable
			// 
			this.RB_Enable.AutoSize = true;
			this.RB_Enable.Location = new System.Drawing.Point(135, 20);
			this.RB_Enable.Name = "RB_Enable";
			this.RB_Enable.Size = new System.Drawing.Size(55, 16);
			this.RB_Enable.TabIndex = 1;
			this.RB_Enable.TabStop = true;
			this.RB_Enable.Text = "Enable";
			this.RB_Enable.UseVisualStyleBackColor = true;
			this.RB_Enable.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
			// 
			// RB_Disable
			// 
			this.RB_Disable.AutoSize = true;
			this.RB_Disable.Location = new System.Drawing.Point(5, 20);
			this.RB_Disable.Name = "RB_Disable";
			this.RB_Disable.Size = new System.Drawing.Size(57, 16);
			this.RB_Disable.TabIndex = 0;
			this.RB_Disable.TabStop = true;
			this.RB_Disable.Text = "Disable";
			this.RB_Disable.UseVisualStyleBackColor = true;
			this.RB_Disable.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
			// 
			// GB_Start
			// 
			this.GB_Start.Controls.Add(this.numericUpDown1);
			this.GB_Start.Location = new System.Drawing.Point(5, 65);
			this.GB_Start.Name = "GB_Start";
			this.GB_Start.Size = new System.Drawing.Size(385, 50);
			this.GB_Start.TabIndex = 1;
			this.GB_Start.TabStop = false;
			this.GB_Start.Text = "Start Bit of EPC Code : (0,4,8,...,252)";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Enabled = false;
			this.numericUpDown1.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDown1.Location = new System.Drawing.Point(10, 20);
			this.numericUpDown1.Maximum = new decimal(new int[] {
            252,
            0,
            0,
            0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(180, 22);
			this.numericUpDown1.TabIndex = 0;
			this.numericUpDown1.Leave += new System.EventHandler(this.numericUpDown1_Leave);
			this.numericUpDown1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown1_KeyPress);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
			this.label1.Location = new System.Drawing.Point(10, 130);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(194, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "Pattern 1 : (input Hexadecimal 0~9 A~F)";
			// 
			// txt_Pattern1
			// 
			this.txt_Pattern1.Enabled = false;
			this.txt_Pattern1.Location = new System.Drawing.Point(5, 150);
			this.txt_Pattern1.MaxLength = 64;
			this.txt_Pattern1.Name = "txt_Pattern1";
			this.txt_Pattern1.Size = new System.Drawing.Size(385, 22);
			this.txt_Pattern1.TabIndex = 3;
			this.txt_Pattern1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Pattern_KeyPress);
			// 
			// txt_Pattern2
			// 
			this.txt_Pattern2.Enabled = false;
			this.txt_Pattern2.Location = new System.Drawing.Point(5, 201);
			this.txt_Pattern2.MaxLength = 64;
			this.txt_Pattern2.Name = "txt_Pattern2";
			this.txt_Pattern2.Size = new System.Drawing.Size(385, 22);
			this.txt_Pattern2.TabIndex = 5;
			this.txt_Pattern2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Pattern_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.Desktop;
			this.label2.Location = new System.Drawing.Point(10, 181);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(194, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "Pattern 2 : (input Hexadecimal 0~9 A~F)";
			// 
			// btn_OK
			// 
			this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_OK.Location = new System.Drawing.Point(250, 235);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(65, 25);
			this.btn_OK.TabIndex = 7;
			this.btn_OK.Text = "OK";
			this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Default
			// 
			this.btn_Default.Location = new System.Drawing.Point(50, 235);
			this.btn_Default.Name = "btn_Default";
			this.btn_Default.Size = new System.Drawing.Size(65, 25);
			this.btn_Default.TabIndex = 6;
			this.btn_Default.Text = "Default";
			this.btn_Default.UseVisualStyleBackColor = true;
			this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
			// 
			// WinFilterEPC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 268);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Default);
			this.Controls.Add(this.txt_Pattern2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_Pattern1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.GB_Start);
			this.Controls.Add(this.GB_Status);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WinFilterEPC";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "WinFilterEPC";
			this.Load += new System.EventHandler(this.WinFilterEPC_Load);
			this.GB_Status.ResumeLayout(false);
			this.GB_Status.PerformLayout();
			this.GB_Start.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
