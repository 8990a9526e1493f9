namespace RFID_Utility
{
    partial class WinMemSequence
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
            this.cmb_Item1 = new System.Windows.Forms.ComboBox();
            this.cmb_Item2 = new System.Windows.Forms.ComboBox();
            this.cmb_Item3 = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Default = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmb_Item1
            // 
            this.cmb_Item1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Item1.Location = new System.Drawing.Point(10, 10);
            this.cmb_Item1.Name = "cmb_Item1";
            this.cmb_Item1.Size = new System.Drawing.Size(160, 20);
            this.cmb_Item1.TabIndex = 0;
            // 
            // cmb_Item2
            // 
            this.cmb_Item2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Item2.Location = new System.Drawing.Point(10, 40);
            this.cmb_Item2.Name = "cmb_Item2";
            this.cmb_Item2.Size = new System.Drawing.Size(160, 20);
            this.cmb_Item2.TabIndex = 1;
            // 
            // cmb_Item3
            // 
            this.cmb_Item3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Item3.Location = new System.Drawing.Point(10, 70);
            this.cmb_Item3.Name = "cmb_Item3";
            this.cmb_Item3.Size = new System.Drawing.Size(160, 20);
            this.cmb_Item3.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(105, 105);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(65, 25);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Default
            // 
            this.btn_Default.Location = new System.Drawing.Point(10, 105);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(65, 25);
            this.btn_Default.TabIndex = 3;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // WinMemSequence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(180, 140);
            this.Controls.Add(this.cmb_Item1);
            this.Controls.Add(this.cmb_Item2);
            this.Controls.Add(this.cmb_Item3);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinMemSequence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinMemSequence";
            this.Load += new System.EventHandler(this.WinMemSequence_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox cmb_Item1;
        private System.Windows.Forms.ComboBox cmb_Item2;
        private System.Windows.Forms.ComboBox cmb_Item3;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Default;
    }
}
