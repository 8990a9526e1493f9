/*
 * Lets the user pick the send color, receive color, background color and font for a colored text
 * view, with a live preview. The three color buttons' BackColor and the font button's Font hold
 * the working choices. Load fills them from Properties.Settings.Default, the click and
 * double-click handlers change them through the shared dialogs, and ShowObj redraws the preview
 * after each change. Only btn_OK_Click copies the choices back into the settings, so closing the
 * form any other way drops them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace RFID_Utility
{
    public class Test_ColorFont : System.Windows.Forms.Form
    {
        private Button btn_Font;
        private Button btn_BackColor;
        private Button btn_Convey;
        private Button btn_Receive;
        private Label lab_ShowFont;
        private Label lab_BackColor;
        private Label lab_Convey;
        private Label lab_Receive;
        private Button btn_OK;
        private Button btn_Default;
        private RichTextBox RTB_FontColor;
        private ColorDialog colorDialog1;
        private FontDialog fontDialog1;

        private System.ComponentModel.IContainer components = null;

        public Test_ColorFont()
        {
            this.InitializeComponent();
            // The icon and the OK button image are loaded from the Picture folder under
            // MyFunction.ProgramPlace, so both files must be present when the form is built.
            string strImgPath = MyFunction.ProgramPlace + @"/Picture/RFID.Ico";
            this.Icon = new Icon(strImgPath);

            this.btn_OK.Text = MyFunction.LanguageCollectStr[19];         // OK
            strImgPath = MyFunction.ProgramPlace + @"/Picture/Enable_S.bmp";
            this.btn_OK.Image = new Bitmap(strImgPath, true);
            this.btn_Default.Text = MyFunction.LanguageCollectStr[18];  // Default
        }

        /// <summary>
        /// Rebuilds the preview from the buttons' current values. Each label takes its button's
        /// color as its text color, and the box is cleared and refilled with one sample line per
        /// color.
        /// </summary>
        private void ShowObj()
        {
            this.lab_Receive.ForeColor = this.btn_Receive.BackColor;
            this.lab_Convey.ForeColor = this.btn_Convey.BackColor;
            this.lab_BackColor.ForeColor = this.btn_BackColor.BackColor;

            this.RTB_FontColor.Text = "";
            this.RTB_FontColor.Font = this.btn_Font.Font;
            this.RTB_FontColor.BackColor = this.btn_BackColor.BackColor;
            // Placing the caret at the end and setting SelectionColor before each SelectedText
            // makes each appended line keep its own color.
            this.RTB_FontColor.SelectionStart = this.RTB_FontColor.TextLength;
            this.RTB_FontColor.SelectionColor = this.btn_Convey.BackColor;
            this.RTB_FontColor.SelectedText = " -> Host: Convey" + "\r\n\r\n";
            this.RTB_FontColor.SelectionColor = this.btn_Receive.BackColor;
            this.RTB_FontColor.SelectedText = " <- Scan: Receive" + "\r\n\r\n";
            // The font line uses btn_Font's own BackColor, which no code in this form assigns.
            this.RTB_FontColor.SelectionColor = this.btn_Font.BackColor;
            this.RTB_FontColor.SelectedText = "Font: " + this.btn_Font.Font.Name + " , " + this.btn_Font.Font.Size + " , " + (this.btn_Font.Font.Style.ToString());
        }

        private void Test_ColorFont_Load(object sender, EventArgs e)
        {
            this.btn_Receive.BackColor = Properties.Settings.Default.Debug_ReadColor;
            this.btn_Convey.BackColor = Properties.Settings.Default.Debug_SendColor;
            this.btn_BackColor.BackColor = Properties.Settings.Default.Debug_BackColor;
            this.btn_Font.Font = Properties.Settings.Default.Debug_Font;
            this.ShowObj();
        }

        /// <summary>
        /// Shared by all three color buttons, and the sender is the button to edit. The dialog
        /// opens on that button's current color, and a cancelled dialog leaves it unchanged.
        /// </summary>
        private void btn_Color_Click(object sender, EventArgs e)
        {
            Button ColorButton = (Button)sender;
            this.colorDialog1.Color = ColorButton.BackColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                ColorButton.BackColor = this.colorDialog1.Color;
                this.ShowObj();
            }
        }

        private void lab_Color_DoubleClick(object sender, EventArgs e)
        {
            Label ColorLabel = (Label)sender;
            // Maps the double-clicked label to its button. Any name other than lab_Receive or
            // lab_Convey falls to the background button, which is how lab_BackColor is handled.
            switch (ColorLabel.Name)
            {
                case "lab_Receive":
                    this.colorDialog1.Color = this.btn_Receive.BackColor;
                    break;
                case "lab_Convey":
                    this.colorDialog1.Color = this.btn_Convey.BackColor;
                    break;
                default:
                    this.colorDialog1.Color = this.btn_BackColor.BackColor;
                    break;
            }

            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                switch (ColorLabel.Name)
                {
                    case "lab_Receive":
                        this.btn_Receive.BackColor = this.colorDialog1.Color;
                        break;
                    case "lab_Convey":
                        this.btn_Convey.BackColor = this.colorDialog1.Color;
                        break;
                    default:
                        this.btn_BackColor.BackColor = this.colorDialog1.Color;
                        break;
                }
                this.ShowObj();
            }

        }

        /// <summary>
        /// Also wired to double-clicks on lab_ShowFont, so both routes edit btn_Font.Font.
        /// </summary>
        private void btn_Font_Click(object sender, EventArgs e)
        {
            this.fontDialog1.Font = this.btn_Font.Font;
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.btn_Font.Font = this.fontDialog1.Font;
                this.ShowObj();
            }

        }

        /// <summary>
        /// Resets only the on-screen choices to DarkOrange receive, Blue send, DarkOliveGreen
        /// background and Tahoma 12. The settings change only if OK follows.
        /// </summary>
        private void btn_Default_Click(object sender, EventArgs e)
        {
            this.btn_Receive.BackColor = Color.DarkOrange;
            this.btn_Convey.BackColor = Color.Blue;
            this.btn_BackColor.BackColor = Color.DarkOliveGreen;
            this.btn_Font.Font = new Font("Tahoma", 12f);
            this.ShowObj();
        }

        /// <summary>
        /// Copies the four choices into Properties.Settings.Default, then closes the form.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Debug_ReadColor = this.btn_Receive.BackColor;
            Properties.Settings.Default.Debug_SendColor = this.btn_Convey.BackColor;
            Properties.Settings.Default.Debug_BackColor = this.btn_BackColor.BackColor;
            Properties.Settings.Default.Debug_Font = this.btn_Font.Font;
            this.Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Test_ColorFont));
            this.colorDialog1 = new ColorDialog();
            this.fontDialog1 = new FontDialog();
            this.SuspendLayout();
            this.btn_Font = new Button();
            this.btn_Font.BackgroundImage = (Image)resources.GetObject("btn_Font.BackgroundImage");
            this.btn_Font.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Font.Location = new Point(115, 110);
            this.btn_Font.Name = "btn_Font";
            this.btn_Font.Size = new Size(25, 25);
            this.btn_Font.TabIndex = 3;
            this.btn_Font.UseVisualStyleBackColor = true;
            this.btn_Font.Click += btn_Font_Click;
            this.btn_BackColor = new Button();
            this.btn_BackColor.Location = new Point(115, 77);
            this.btn_BackColor.Name = "btn_BackColor";
            this.btn_BackColor.Size = new Size(25, 25);
            this.btn_BackColor.TabIndex = 2;
            this.btn_BackColor.UseVisualStyleBackColor = true;
            this.btn_BackColor.Click += btn_Color_Click;
            this.btn_Convey = new Button();
            this.btn_Convey.Location = new Point(115, 10);
            this.btn_Convey.Name = "btn_Convey";
            this.btn_Convey.Size = new Size(25, 25);
            this.btn_Convey.TabIndex = 1;
            this.btn_Convey.UseVisualStyleBackColor = true;
            this.btn_Convey.Click += btn_Color_Click;
            this.btn_Receive = new Button();
            this.btn_Receive.Location = new Point(115, 45);
            this.btn_Receive.Name = "btn_Receive";
            this.btn_Receive.Size = new Size(25, 25);
            this.btn_Receive.TabIndex = 0;
            this.btn_Receive.UseVisualStyleBackColor = true;
            this.btn_Receive.Click += btn_Color_Click;
            this.lab_ShowFont = new Label();
            this.lab_ShowFont.AutoSize = true;
            this.lab_ShowFont.Font = new Font("新細明體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_ShowFont.Location = new Point(10, 113);
            this.lab_ShowFont.Name = "lab_ShowFont";
            this.lab_ShowFont.Size = new Size(75, 16);
            this.lab_ShowFont.TabIndex = 9;
            this.lab_ShowFont.Text = "Show Font";
            this.lab_ShowFont.DoubleClick += btn_Font_Click;
            this.lab_BackColor = new Label();
            this.lab_BackColor.AutoSize = true;
            this.lab_BackColor.Font = new Font("新細明體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_BackColor.Location = new Point(10, 80);
            this.lab_BackColor.Name = "lab_BackColor";
            this.lab_BackColor.Size = new Size(79, 16);
            this.lab_BackColor.TabIndex = 8;
            this.lab_BackColor.Text = "Back Color";
            this.lab_BackColor.DoubleClick += lab_Color_DoubleClick;
            this.lab_Convey = new Label();
            this.lab_Convey.AutoSize = true;
            this.lab_Convey.Font = new Font("新細明體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Convey.Location = new Point(10, 15);
            this.lab_Convey.Name = "lab_Convey";
            this.lab_Convey.Size = new Size(96, 16);
            this.lab_Convey.TabIndex = 7;
            this.lab_Convey.Text = "Convey Color";
            this.lab_Convey.DoubleClick += lab_Color_DoubleClick;
            this.lab_Receive = new Label();
            this.lab_Receive.AutoSize = true;
            this.lab_Receive.Font = new Font("新細明體", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Receive.Location = new Point(10, 48);
            this.lab_Receive.Name = "lab_Receive";
            this.lab_Receive.Size = new Size(97, 16);
            this.lab_Receive.TabIndex = 6;
            this.lab_Receive.Text = "Receive Color";
            this.lab_Receive.DoubleClick += lab_Color_DoubleClick;
            this.btn_OK = new Button();
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new Point(250, 155);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(65, 25);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += btn_OK_Click;
            this.btn_Default = new Button();
            this.btn_Default.Location = new Point(30, 155);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new Size(65, 25);
            this.btn_Default.TabIndex = 4;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += btn_Default_Click;
            this.RTB_FontColor = new RichTextBox();
            this.RTB_FontColor.Location = new Point(145, 5);
            this.RTB_FontColor.Name = "RTB_FontColor";
            this.RTB_FontColor.ReadOnly = true;
            this.RTB_FontColor.Size = new Size(260, 140);
            this.RTB_FontColor.TabIndex = 10;
            this.RTB_FontColor.Text = "";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(414, 188);
            this.Controls.Add(this.RTB_FontColor);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.Controls.Add(this.btn_Font);
            this.Controls.Add(this.btn_BackColor);
            this.Controls.Add(this.btn_Convey);
            this.Controls.Add(this.btn_Receive);
            this.Controls.Add(this.lab_ShowFont);
            this.Controls.Add(this.lab_BackColor);
            this.Controls.Add(this.lab_Convey);
            this.Controls.Add(this.lab_Receive);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Test_ColorFont";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test_ColorFont";
            this.Load += Test_ColorFont_Load;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
