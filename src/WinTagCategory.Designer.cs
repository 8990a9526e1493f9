namespace RFID_Utility
{
    partial class WinTagCategory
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
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Default = new System.Windows.Forms.Button();
            this.CB_ISO14443A = new System.Windows.Forms.CheckBox();
            this.CB_ISO15693 = new System.Windows.Forms.CheckBox();
            this.CB_ISO14443B = new System.Windows.Forms.CheckBox();
            this.CB_NFCtag = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(105, 180);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(65, 25);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Default
            // 
            this.btn_Default.Location = new System.Drawing.Point(10, 180);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(65, 25);
            this.btn_Default.TabIndex = 4;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // CB_ISO14443A
            // 
            this.CB_ISO14443A.AutoSize = true;
            this.CB_ISO14443A.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_ISO14443A.Location = new System.Drawing.Point(35, 15);
            this.CB_ISO14443A.Name = "CB_ISO14443A";
            this.CB_ISO14443A.Size = new System.Drawing.Size(111, 23);
            this.CB_ISO14443A.TabIndex = 0;
            this.CB_ISO14443A.Text = "ISO14443A";
            this.CB_ISO14443A.UseVisualStyleBackColor = true;
            // 
            // CB_ISO15693
            // 
            this.CB_ISO15693.AutoSize = true;
            this.CB_ISO15693.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_ISO15693.Location = new System.Drawing.Point(35, 55);
            this.CB_ISO15693.Name = "CB_ISO15693";
            this.CB_ISO15693.Size = new System.Drawing.Size(100, 23);
            this.CB_ISO15693.TabIndex = 1;
            this.CB_ISO15693.Text = "ISO15693";
            this.CB_ISO15693.UseVisualStyleBackColor = true;
            // 
            // CB_ISO14443B
            // 
            this.CB_ISO14443B.AutoSize = true;
            this.CB_ISO14443B.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_ISO14443B.Location = new System.Drawing.Point(35, 95);
            this.CB_ISO14443B.Name = "CB_ISO14443B";
            this.CB_ISO14443B.Size = new System.Drawing.Size(109, 23);
            this.CB_ISO14443B.TabIndex = 2;
            this.CB_ISO14443B.Text = "ISO14443B";
            this.CB_ISO14443B.UseVisualStyleBackColor = true;
            // 
            // CB_NFCtag
            // 
            this.CB_NFCtag.AutoSize = true;
            this.CB_NFCtag.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_NFCtag.Location = new System.Drawing.Point(35, 135);
            this.CB_NFCtag.Name = "CB_NFCtag";
            this.CB_NFCtag.Size = new System.Drawing.Size(57, 23);
            this.CB_NFCtag.TabIndex = 3;
            this.CB_NFCtag.Text = "NFC";
            this.CB_NFCtag.UseVisualStyleBackColor = true;
            // 
            // WinTagCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(179, 218);
            this.Controls.Add(this.CB_NFCtag);
            this.Controls.Add(this.CB_ISO14443B);
            this.Controls.Add(this.CB_ISO15693);
            this.Controls.Add(this.CB_ISO14443A);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinTagCategory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinTagCategory";
            this.Load += new System.EventHandler(this.WinTagCategory_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Default;
        private System.Windows.Forms.CheckBox CB_ISO14443A;
        private System.Windows.Forms.CheckBox CB_ISO15693;
        private System.Windows.Forms.CheckBox CB_ISO14443B;
        private System.Windows.Forms.CheckBox CB_NFCtag;
    }
}
