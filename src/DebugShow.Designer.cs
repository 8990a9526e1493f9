namespace RFID_Utility
{
    partial class DebugShow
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
            this.rtb_Show = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtb_Show
            // 
            this.rtb_Show.BackColor = System.Drawing.SystemColors.Window;
            this.rtb_Show.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Show.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Show.Location = new System.Drawing.Point(0, 0);
            this.rtb_Show.Name = "rtb_Show";
            this.rtb_Show.ReadOnly = true;
            this.rtb_Show.Size = new System.Drawing.Size(484, 361);
            this.rtb_Show.TabIndex = 0;
            this.rtb_Show.Text = "";
            this.rtb_Show.WordWrap = false;
            // 
            // DebugShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.rtb_Show);
            this.Name = "DebugShow";
            this.Text = "Debug";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DebugShow_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtb_Show;
    }
}
