namespace RFID_Utility
{
    partial class WinSechemeEPC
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
            this.CB_All = new System.Windows.Forms.CheckBox();
            this.clb_Scheme = new System.Windows.Forms.CheckedListBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Default = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CB_All
            // 
            this.CB_All.AutoSize = true;
            this.CB_All.Location = new System.Drawing.Point(12, 10);
            this.CB_All.Name = "CB_All";
            this.CB_All.Size = new System.Drawing.Size(80, 16);
            this.CB_All.TabIndex = 0;
            this.CB_All.Text = "All";
            this.CB_All.UseVisualStyleBackColor = true;
            this.CB_All.Click += new System.EventHandler(this.CB_All_Click);
            // 
            // clb_Scheme
            // 
            this.clb_Scheme.CheckOnClick = true;
            this.clb_Scheme.Location = new System.Drawing.Point(10, 32);
            this.clb_Scheme.MultiColumn = true;
            this.clb_Scheme.ColumnWidth = 110;
            this.clb_Scheme.Name = "clb_Scheme";
            this.clb_Scheme.Size = new System.Drawing.Size(230, 175);
            this.clb_Scheme.TabIndex = 1;
            this.clb_Scheme.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_Scheme_ItemCheck);
            // 
            // btn_OK
            // 
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(175, 215);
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
            this.btn_Default.Location = new System.Drawing.Point(10, 215);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(65, 25);
            this.btn_Default.TabIndex = 2;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // WinSechemeEPC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 250);
            this.Controls.Add(this.CB_All);
            this.Controls.Add(this.clb_Scheme);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinSechemeEPC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinSechemeEPC";
            this.Load += new System.EventHandler(this.WinSechemeEPC_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox CB_All;
        private System.Windows.Forms.CheckedListBox clb_Scheme;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Default;
    }
}
