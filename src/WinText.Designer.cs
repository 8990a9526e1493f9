namespace RFID_Utility
{
    partial class WinText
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
            this.txt_Text = new System.Windows.Forms.TextBox();
            this.lab_Length = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Default = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_Text
            // 
            this.txt_Text.Location = new System.Drawing.Point(10, 10);
            this.txt_Text.Name = "txt_Text";
            this.txt_Text.Size = new System.Drawing.Size(280, 22);
            this.txt_Text.TabIndex = 0;
            this.txt_Text.TextChanged += new System.EventHandler(this.txt_Text_TextChanged);
            // 
            // lab_Length
            // 
            this.lab_Length.AutoSize = true;
            this.lab_Length.Location = new System.Drawing.Point(10, 42);
            this.lab_Length.Name = "lab_Length";
            this.lab_Length.Size = new System.Drawing.Size(60, 12);
            this.lab_Length.TabIndex = 3;
            this.lab_Length.Text = "Length";
            // 
            // btn_OK
            // 
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(225, 65);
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
            this.btn_Default.Location = new System.Drawing.Point(10, 65);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(65, 25);
            this.btn_Default.TabIndex = 1;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // WinText
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.txt_Text);
            this.Controls.Add(this.lab_Length);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinText";
            this.Load += new System.EventHandler(this.WinText_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txt_Text;
        private System.Windows.Forms.Label lab_Length;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Default;
    }
}
