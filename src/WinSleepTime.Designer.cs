using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RFID_Utility
{
    public class WinSleepTime : System.Windows.Forms.Form
    {

        private Button btn_Default;
        private Button btn_OK;
        private NumericUpDown NUD_Second;
        private Label label3;
        private NumericUpDown NUD_Minute;
        private Label lab_Second;
        private Label lab_Minute;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.btn_Default = new Button();
            this.btn_Default.Location = new Point(20, 40);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new Size(70, 25);
            this.btn_Default.TabIndex = 2;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += btn_Default_Click;
            this.btn_OK = new Button();
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new Point(150, 40);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(70, 25);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += btn_OK_Click;
            this.NUD_Second = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)this.NUD_Second).BeginInit();
            this.NUD_Second.Font = new Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Second.Location = new Point(134, 4);
            this.NUD_Second.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.NUD_Second.Name = "NUD_Second";
            this.NUD_Second.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NUD_Second.Size = new Size(50, 23);
            this.NUD_Second.TabIndex = 1;
            this.NUD_Second.ValueChanged += NUD_ValueChanged;
            this.label3 = new Label();
            this.label3.AutoSize = true;
            this.label3.Font = new Font("新細明體", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new Point(115, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(13, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = ":";
            this.NUD_Minute = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)this.NUD_Minute).BeginInit();
            this.NUD_Minute.Font = new Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Minute.Location = new Point(59, 4);
            this.NUD_Minute.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.NUD_Minute.Name = "NUD_Minute";
            this.NUD_Minute.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.NUD_Minute.Size = new Size(50, 23);
            this.NUD_Minute.TabIndex = 0;
            this.NUD_Minute.ValueChanged += NUD_ValueChanged;
            this.lab_Second = new Label();
            this.lab_Second.AutoSize = true;
            this.lab_Second.Location = new Point(190, 9);
            this.lab_Second.Name = "lab_Second";
            this.lab_Second.Size = new Size(39, 12);
            this.lab_Second.TabIndex = 5;
            this.lab_Second.Text = "Second";
            this.lab_Minute = new Label();
            this.lab_Minute.AutoSize = true;
            this.lab_Minute.Location = new Point(13, 9);
            this.lab_Minute.Name = "lab_Minute";
            this.lab_Minute.Size = new Size(38, 12);
            this.lab_Minute.TabIndex = 4;
            this.lab_Minute.Text = "Minute";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(244, 68);
            this.Controls.Add(this.btn_Default);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.NUD_Second);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.NUD_Minute);
            this.Controls.Add(this.lab_Second);
            this.Controls.Add(this.lab_Minute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinSleepTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinSleepTime";
            this.Load += WinSleepTime_Load;
            ((System.ComponentModel.ISupportInitialize)this.NUD_Second).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.NUD_Minute).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        private bool CheckChang = false;

        public WinSleepTime()
        {
            this.InitializeComponent();
            string strImgPath = MyFunction.ProgramPlace + @"/Picture/RFID.Ico";
            this.Icon = new Icon(strImgPath);

            this.btn_Default.Text = MyFunction.LanguageCollectStr[18];    // Default
            this.btn_OK.Text = MyFunction.LanguageCollectStr[19];           // OK
            strImgPath = MyFunction.ProgramPlace + @"/Picture/Enable_S.bmp";
            this.btn_OK.Image = new Bitmap(strImgPath, true);
        }


        private void ShowTimeTitle()
        {
            if (this.NUD_Minute.Value < 2)
                this.lab_Minute.Text = MyFunction.LanguageCollectStr[224];   // minute
            else
                this.lab_Minute.Text = MyFunction.LanguageCollectStr[227];   // minutes

            if (this.NUD_Second.Value < 2)
                this.lab_Second.Text = MyFunction.LanguageCollectStr[225];   // second
            else
                this.lab_Second.Text = MyFunction.LanguageCollectStr[228];   //  seconds
        }

        private void WinSleepTime_Load(object sender, EventArgs e)
        {
            this.NUD_Minute.Value = MyFunction.SetTabParameter[1, 72];
            this.NUD_Second.Value = MyFunction.SetTabParameter[1, 73];
            this.ShowTimeTitle();
        }

        private void NUD_ValueChanged(object sender, EventArgs e)
        {
            if (this.CheckChang) return;
            this.CheckChang = true;
            if (this.NUD_Minute.Value >= 60)
            {
                this.NUD_Minute.Value = 60;
                this.NUD_Second.Value = 0;
            }
            else if (this.NUD_Minute.Value == 0 && this.NUD_Second.Value < 10)
            {
                this.NUD_Second.Value = 10;
            }
            this.ShowTimeTitle();
            this.CheckChang = false;
        }

        private void btn_Default_Click(object sender, EventArgs e)
        {
            this.NUD_Minute.Value = 5;
            this.NUD_Second.Value = 0;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.CheckChang = true;
            MyFunction.SetTabParameter[1, 72] = Conversions.ToByte(this.NUD_Minute.Value);
            MyFunction.SetTabParameter[1, 73] = Conversions.ToByte(this.NUD_Second.Value);
            MyFunction.bRunType = 1;
            this.Close();
            this.CheckChang = false;
        }
    }
}
