namespace RFID_Utility
{
 partial class WinParameter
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

 private void InitializeComponent()
 {
 this.components = new System.ComponentModel.Container();
 this.btn_OK = new System.Windows.Forms.Button();
 this.btn_Default = new System.Windows.Forms.Button();
 this.listView1 = new System.Windows.Forms.ListView();
 this.vch_Parameter = new System.Windows.Forms.ColumnHeader();
 this.imageList1 = new System.Windows.Forms.ImageList(this.components);
 this.txt_Parameter = new System.Windows.Forms.TextBox();
 this.SuspendLayout();
 // 
 // btn_OK
 // 
 this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
 this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
 this.btn_OK.Location = new System.Drawing.Point(220, 318);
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
 this.btn_Default.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
 this.btn_Default.Location = new System.Drawing.Point(13, 318);
 this.btn_Default.Name = "btn_Default";
 this.btn_Default.Size = new System.Drawing.Size(65, 25);
 this.btn_Default.TabIndex = 2;
 this.btn_Default.Text = "Default";
 this.btn_Default.UseVisualStyleBackColor = true;
 this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
 // 
 // listView1
 // 
 this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
 | System.Windows.Forms.AnchorStyles.Left)
 | System.Windows.Forms.AnchorStyles.Right)));
 this.listView1.AutoArrange = false;
 this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
 this.vch_Parameter});
 this.listView1.FullRowSelect = true;
 this.listView1.Location = new System.Drawing.Point(5, 40);
 this.listView1.Name = "listView1";
 this.listView1.Size = new System.Drawing.Size(285, 270);
 this.listView1.SmallImageList = this.imageList1;
 this.listView1.TabIndex = 1;
 this.listView1.UseCompatibleStateImageBehavior = false;
 this.listView1.View = System.Windows.Forms.View.Details;
 this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView1_KeyPress);
 this.listView1.Click += new System.EventHandler(this.listView1_Click);
 // 
 // vch_Parameter
 // 
 this.vch_Parameter.Text = "Parameter";
 this.vch_Parameter.Width = 250;
 // 
 // imageList1
 // 
 this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
 this.imageList1.ImageSize = new System.Drawing.Size(20, 20);
 this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
 // 
 // txt_Parameter
 // 
 this.txt_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
 | System.Windows.Forms.AnchorStyles.Right)));
 this.txt_Parameter.Location = new System.Drawing.Point(5, 6);
 this.txt_Parameter.Name = "txt_Parameter";
 this.txt_Parameter.Size = new System.Drawing.Size(285, 22);
 this.txt_Parameter.TabIndex = 0;
 this.txt_Parameter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Parameter_KeyPress);
 // 
 // WinParameter
 // 
 this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
 this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
 this.ClientSize = new System.Drawing.Size(294, 348);
 this.Controls.Add(this.btn_OK);
 this.Controls.Add(this.btn_Default);
 this.Controls.Add(this.listView1);
 this.Controls.Add(this.txt_Parameter);
 this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
 this.MaximizeBox = false;
 this.MinimizeBox = false;
 this.Name = "WinParameter";
 this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
 this.Text = "WinParameter";
 this.Load += new System.EventHandler(this.WinParameter_Load);
 this.ResumeLayout(false);
 this.PerformLayout();
 }

 private System.Windows.Forms.Button btn_OK;
 private System.Windows.Forms.Button btn_Default;
 private System.Windows.Forms.ListView listView1;
 private System.Windows.Forms.ColumnHeader vch_Parameter;
 private System.Windows.Forms.TextBox txt_Parameter;
 private System.Windows.Forms.ImageList imageList1;
 }
}
