/*
 * Provides a borderless-style base form that wires its own lifecycle events to virtual handlers
 * and draws a solid border on every edge during each paint. Subclasses override the onX methods
 * instead of subscribing to events themselves. Any control can act as a title bar by hooking its
 * MouseMove to onCaptionMouseMove, which hands the drag to Windows. close records a DialogResult
 * before closing so the caller of ShowDialog can read it.
 */
using MELTETIX.Library.UIControls.control;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.form
{
    public class FormBase : Form
    {
        #region - static -
        /// <summary>
        /// Shared default for BorderColor; each new instance starts with this value until it is
        /// set.
        /// </summary>
        private static readonly Color _borderColor = Color.FromArgb(-12236448);

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION tells the window that the left button went down
        /// on its caption, which starts the native window drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0XA1;
        public const int HT_CAPTION = 0x2;
        #endregion
        
        private const int _borderWidth = 1;

        #region - property -
        [Category("Border")]
        [Description("테두리 폭")]
        public int BorderWidth { get; set; } = _borderWidth;

        [Category("Border")]
        [Description("테두리 색")]
        public Color BorderColor { get; set; } = _borderColor;
        #endregion
        /// <summary>
        /// 디자이너를 사용하기 위해 필요합니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Frees the mouse capture held by the clicked control so the window can take over the
        /// drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        #region - constructor -
        /// <summary>
        /// InitializeComponent runs before initialize so the handlers are attached after designer
        /// setup; an override of initialize runs here before the derived constructor body.
        /// </summary>
        public FormBase()
        {
            InitializeComponent();

            initialize();
        }
        #endregion

        #region - event -
        public virtual void onLoad(object sender, EventArgs e) { }

        public virtual void onMove(object sender, EventArgs e) { }

        /// <summary>
        /// An override that does not call base paints no border.
        /// </summary>
        public virtual void onPaint(object sender, PaintEventArgs e)
        {
            drawBorder(e);
        }

        public virtual void onResize(object sender, EventArgs e) { }

        public virtual void onShown(object sender, EventArgs e) { }

        public virtual void onClosing(object sender, CancelEventArgs e) { }

        /// <summary>
        /// Acts only while the left button is held; after the message is sent, Windows moves the
        /// form until the button is released.
        /// </summary>
        public virtual void onCaptionMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        #endregion

        #region - initialize -
        /// <summary>
        /// An override that does not call base leaves the onX handlers unhooked.
        /// </summary>
        public virtual void initialize()
        {
            this.Load += new EventHandler(onLoad);
            this.Move += new EventHandler(onMove);
            this.Paint += new PaintEventHandler(onPaint);
            this.Resize += new EventHandler(onResize);
            this.Shown += new EventHandler(onShown);
            this.Closing += new CancelEventHandler(onClosing);
        }
        #endregion

        #region - 테두리 그리기 -
        /// <summary>
        /// Draws inside ClientRectangle, so BorderWidth 1 gives a one-pixel line on each of the
        /// four edges.
        /// </summary>
        public virtual void drawBorder(PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, BorderColor, BorderWidth, ButtonBorderStyle.Solid,
                                                            BorderColor, BorderWidth, ButtonBorderStyle.Solid,
                                                            BorderColor, BorderWidth, ButtonBorderStyle.Solid,
                                                            BorderColor, BorderWidth, ButtonBorderStyle.Solid);
        }
        #endregion

        /// <summary>
        /// DialogResult is set before Close so it is already in place when the form closes.
        /// </summary>
        protected virtual void close(DialogResult dialogResult)
        {
            this.DialogResult = dialogResult;

            this.Close();
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // FormBase
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormBase";
            this.ResumeLayout(false);
        }
        #endregion        
    }
}
