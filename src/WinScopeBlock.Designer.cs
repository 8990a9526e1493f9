using System.Drawing;
using System.Windows.Forms;

namespace RFID_Utility
{
    public partial class WinScopeBlock : System.Windows.Forms.Form
    {
        private RadioButton RB_Enable;
        private RadioButton RB_Disable;
        private Label lab_Name;
        private Button btn_OK;
        private Button btn_Default;
        private ListView listView1;
        private ColumnHeader vch_ScopeBlock;
        private ImageList imageList1;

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
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.RB_Enable = new RadioButton();
            this.RB_Enable.AutoSize = true;
            this.RB_Enable.Font = new Font("Tahoma", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_Enable.Location = new Point(300, 10);
            this.RB_Enable.Name = "RB_Enable";
            this.RB_Enable.Size = new Size(74, 23);
            this.RB_Enable.TabIndex = 0;
            this.RB_Enable.TabStop = true;
            this.RB_Enable.Text = "Enable";
            this.RB_Enable.UseVisualStyleBackColor = true;
            this.RB_Enable.Click += RB_Click;
            this.RB_Disable = new RadioButton();
            this.RB_Disable.AutoSize = true;
            this.RB_Disable.Font = new Font("Tahoma", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_Disable.Location = new Point(200, 10);
            this.RB_Disable.Name = "RB_Disable";
            this.RB_Disable.Size = new Size(78, 23);
            this.RB_Disable.TabIndex = 1;
            this.RB_Disable.TabStop = true;
            this.RB_Disable.Text = "Disable";
            this.RB_Disable.UseVisualStyleBackColor = true;
            this.RB_Disable.Click += RB_Click;
            this.lab_Name = new Label();
            this.lab_Name.AutoSize = true;
            this.lab_Name.Font = new Font("Tahoma", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Name.Location = new Point(15, 10);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new Size(51, 19);
            this.lab_Name.TabIndex = 5;
            this.lab_Name.Text = "label1";
            this.btn_OK = new Button();
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new Point(300, 335);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(65, 25);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += btn_OK_Click;
            this.btn_Default = new Button();
            this.btn_Default.Location = new Point(30, 335);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new Size(65, 25);
            this.btn_Default.TabIndex = 3;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += btn_Default_Click;
            this.vch_ScopeBlock = new ColumnHeader();
            this.listView1 = new ListView();
            this.listView1.AutoArrange = false;
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.vch_ScopeBlock });
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new Point(10, 50);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(370, 270);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
            this.vch_ScopeBlock.Text = "ScopeBlock";
            this.vch_ScopeBlock.Width = 340;
            this.imageList1 = new ImageList(this.components);
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(394, 368);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.RB_Enable);
            this.Controls.Add(this.RB_Disable);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WinScopeBlock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinScopeBlock";
            this.Load += WinScopeBlock_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        public WinScopeBlock()
        {
            this.InitializeComponent();
            string strImgPath = MyFunction.ProgramPlace + @"/Picture/RFID.Ico";
            this.Icon = new Icon(strImgPath);

            this.btn_Default.Text = MyFunction.LanguageCollectStr[18];    // Default
            this.btn_OK.Text = MyFunction.LanguageCollectStr[19];           // OK
            strImgPath = MyFunction.ProgramPlace + @"/Picture/Enable_S.bmp";
            this.btn_OK.Image = new Bitmap(strImgPath, true);
        }

    }
}
