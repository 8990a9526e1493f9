namespace RFID_Utility
{
    partial class WinStartingPointerLen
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
            this.lab_Pointer = new System.Windows.Forms.Label();
            this.txt_Pointer = new System.Windows.Forms.TextBox();
            this.lab_Length = new System.Windows.Forms.Label();
            this.txt_Length = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Default = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Pointer
            // 
            this.lab_Pointer.AutoSize = true;
            this.lab_Pointer.Location = new System.Drawing.Point(10, 15);
            this.lab_Pointer.Name = "lab_Pointer";
            this.lab_Pointer.Size = new System.Drawing.Size(80, 12);
            this.lab_Pointer.TabIndex = 4;
            this.lab_Pointer.Text = "Starting Pointer";
            // 
            // txt_Pointer
            // 
            this.txt_Pointer.Location = new System.Drawing.Point(130, 10);
            this.txt_Pointer.MaxLength = 4;
            this.txt_Pointer.Name = "txt_Pointer";
            this.txt_Pointer.Size = new System.Drawing.Size(80, 22);
            this.txt_Pointer.TabIndex = 0;
            // 
            // lab_Length
            // 
            this.lab_Length.AutoSize = true;
            this.lab_Length.Location = new System.Drawing.Point(10, 45);
            this.lab_Length.Name = "lab_Length";
            this.lab_Length.Size = new System.Drawing.Size(80, 12);
            this.lab_Length.TabIndex = 5;
            this.lab_Length.Text = "Data Length";
            // 
            // txt_Length
            // 
            this.txt_Length.Location = new System.Drawing.Point(130, 40);
            this.txt_Length.MaxLength = 4;
            this.txt_Length.Name = "txt_Length";
            this.txt_Length.Size = new System.Drawing.Size(80, 22);
            this.txt_Length.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(145, 75);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(65, 25);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Default
            // 
            this.btn_Default.Location = new System.Drawing.Point(10, 75);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(65, 25);
            this.btn_Default.TabIndex = 2;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // WinStartingPointerLen
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 110);
            this.Controls.Add(this.lab_Pointer);
            this.Controls.Add(this.txt_Pointer);
            this.Controls.Add(this.lab_Length);
            this.Controls.Add(this.txt_Length);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinStartingPointerLen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinStartingPointerLen";
            this.Load += new System.EventHandler(this.WinStartingPointerLen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lab_Pointer;
        private System.Windows.Forms.TextBox txt_Pointer;
        private System.Windows.Forms.Label lab_Length;
        private System.Windows.Forms.TextBox txt_Length;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Default;
    }
}
