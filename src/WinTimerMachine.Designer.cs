namespace RFID_Utility
{
    partial class WinTimerMachine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.DTP_Time = new System.Windows.Forms.DateTimePicker();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Default = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DTP_Time
            // 
            this.DTP_Time.CustomFormat = "yyyy/MM/dd  HH:mm:ss";
            this.DTP_Time.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTP_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_Time.Location = new System.Drawing.Point(10, 10);
            this.DTP_Time.MaxDate = new System.DateTime(2099, 12, 31, 23, 59, 59, 0);
            this.DTP_Time.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.DTP_Time.Name = "DTP_Time";
            this.DTP_Time.ShowUpDown = true;
            this.DTP_Time.Size = new System.Drawing.Size(220, 27);
            this.DTP_Time.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(165, 50);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(65, 25);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Default
            // 
            this.btn_Default.Location = new System.Drawing.Point(10, 50);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(65, 25);
            this.btn_Default.TabIndex = 1;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // WinTimerMachine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 85);
            this.Controls.Add(this.DTP_Time);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinTimerMachine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinTimerMachine";
            this.Load += new System.EventHandler(this.WinTimerMachine_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DateTimePicker DTP_Time;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Default;
    }
}
