/*
 * Shows a borderless dialog that asks for one line of text. The constructor stores the title and
 * prompt, Load copies them into labels, clears the result and focuses the text box, and OK accepts
 * only non-blank trimmed text. Accepted text is stored in InputItem and the dialog result is set
 * to OK. Cancel leaves InputItem empty. The colored title panel can be dragged to move the form,
 * and Paint draws a frame because the form has no system border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MELTETIX.ModooPos.App;

namespace QUADARIO.CydeNia.App
{
    public class FormInputTextLine1 : Form
    {
        public string Title
        {
            get { return mTitle; }
            private set { mTitle = value; }
        }

        public string InputItemDescription
        {
            get { return mInputItemDescription; }
            private set { mInputItemDescription = value; }
        }

        /// <summary>
        /// Stays empty unless OK accepts input, so read it only after the dialog returned OK.
        /// </summary>
        public string InputItem
        {
            get { return mInputItem; }
            private set {
                mInputItem = value;
            }
        }

        private string mTitle = "입력";
        private string mInputItemDescription = "입력항목 : ";
        private string mInputItem = String.Empty;

        private IContainer components = null;
        private Panel panelTitleBack;
        private Label labelTitle;
        private TextBox textBoxItem;
        private Label labelInputItemDescription;
        private Button buttonCancel;
        private Button buttonOk;
        private PictureBox pictureBox1;

        /// <summary>
        /// The values are only stored here. The labels receive them in the Load handler.
        /// </summary>
        public FormInputTextLine1(string title, string inputItemDescription)
        {
            InitializeComponent();

            this.Title = title;
            this.InputItemDescription = inputItemDescription;
            this.InputItem = String.Empty;
        }

        private void FormInputTextLine1_Paint(object sender, PaintEventArgs e)
        {
            // Border width in pixels, applied to all four sides in the same color.
            int tick = 6;

            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                                    Color.FromArgb(200, 215, 220), tick, ButtonBorderStyle.Solid,         //left
                                    Color.FromArgb(200, 215, 220), tick, ButtonBorderStyle.Solid,        //top
                                    Color.FromArgb(200, 215, 220), tick, ButtonBorderStyle.Solid,        //right
                                    Color.FromArgb(200, 215, 220), tick, ButtonBorderStyle.Solid);        //bottom
        }

        /// <summary>
        /// Win32 message for a left-button press in the non-client area, and the hit-test code for
        /// the caption.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Releasing mouse capture and posting a caption button-down makes Windows run its own
        /// window-move loop. This lets the panel act as a title bar for the borderless form.
        /// </summary>
        private void panelTitleBack_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void FormInputTextLine1_Load(object sender, EventArgs e)
        {
            this.ActiveControl = this.textBoxItem;

            labelTitle.Text = this.Title;
            labelInputItemDescription.Text = this.InputItemDescription;
            // Clears the result on every load, so a reused instance does not return an earlier
            // entry.
            this.InputItem = String.Empty;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Whitespace-only input trims to empty and is rejected with a five-second toast,
            // keeping focus in the text box. Input of "  abc " is stored as "abc".
            string inputItem = this.textBoxItem.Text.Trim();
            if (string.IsNullOrEmpty(inputItem))
            {
                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("항목을 입력 하십시오.", 5000);
                this.textBoxItem.Focus();
                return;
            }

            this.InputItem = inputItem;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so a modal caller sees Cancel.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.panelTitleBack = new Panel();
            this.labelTitle = new Label();
            this.textBoxItem = new TextBox();
            this.labelInputItemDescription = new Label();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.pictureBox1 = new PictureBox();
            this.panelTitleBack.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitleBack
            // 
            this.panelTitleBack.BackColor = Color.FromArgb(91, 129, 148);
            this.panelTitleBack.Controls.Add(this.labelTitle);
            this.panelTitleBack.Location = new Point(6, 8);
            this.panelTitleBack.Name = "panelTitleBack";
            this.panelTitleBack.Size = new Size(456, 39);
            this.panelTitleBack.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Location = new Point(62, 8);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(332, 21);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "입력";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxItem
            // 
            this.textBoxItem.Font = new Font("NanumBarunGothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.textBoxItem.Location = new Point(25, 104);
            this.textBoxItem.MaxLength = 1024;
            this.textBoxItem.Name = "textBoxItem";
            this.textBoxItem.Size = new Size(418, 26);
            this.textBoxItem.TabIndex = 2;
            // 
            // labelInputItemDescription
            // 
            this.labelInputItemDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelInputItemDescription.Font = new Font("NanumBarunGothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.labelInputItemDescription.Location = new Point(25, 58);
            this.labelInputItemDescription.Name = "labelInputItemDescription";
            this.labelInputItemDescription.Size = new Size(418, 43);
            this.labelInputItemDescription.TabIndex = 1;
            this.labelInputItemDescription.Text = "항목 :";
            this.labelInputItemDescription.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Font = new Font("NanumBarunGothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.buttonCancel.Location = new Point(237, 150);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(86, 40);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new Font("NanumBarunGothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.buttonOk.Location = new Point(145, 150);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(86, 40);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "확인";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(13, 137);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(443, 1);
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            // 
            // FormInputTextLine1
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(468, 201);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelTitleBack);
            this.Controls.Add(this.textBoxItem);
            this.Controls.Add(this.labelInputItemDescription);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Font = new Font("NanumBarunGothic", 9.75F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormInputTextLine1";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "텍스트 입력";
            this.Load += new EventHandler(this.FormInputTextLine1_Load);
            this.Paint += new PaintEventHandler(this.FormInputTextLine1_Paint);
            this.panelTitleBack.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
