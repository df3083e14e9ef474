/*
 * A borderless window that lets the user pick one of the account entries it is given and switch
 * that store's business open or closed through AppOrderAPI.store_open. The constructor keeps the
 * list, and Load centres the form and fills the combo box from it, selecting the first entry. Both
 * action buttons read the combo's selected item, call store_open with true or false as the last
 * argument, and report the outcome with toasts. A missing selection, a null or negative result, or
 * an exception each give an error toast; any other result gives an information toast. Dragging the
 * title panel moves the window, and Paint draws the border that the missing system frame would
 * otherwise give.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App
{
    public class FormSettingAppOrderWmpo : Form
    {
        /// <summary>
        /// SendMessage and ReleaseCapture from user32 are used together in panelTitleBack_MouseMove
        /// to start a native window drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// WM_NCLBUTTONDOWN with HT_CAPTION tells Windows the left button went down on a caption
        /// area, so it runs its own move loop for the window that receives the message.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        private IContainer components = null;
        private Panel panelTitleBack;
        private Label lblBlg;
        private Button buttonClose;
        private Button buttonStoreClose;
        private Button buttonStoreOpen;
        private Label label1;
        private ComboBox comboBoxStore;
        private Label label2;

        // 위메프오 계정 정보 인스턴스
        public List<MELTETIX.ModooPos.App.model.AppOrderCompanyUser> AppOrderCompanyUserWmpo { get; private set; }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="appOrderCompanyUserWmpo">위메프오 계정 정보</param>
        public FormSettingAppOrderWmpo(List<MELTETIX.ModooPos.App.model.AppOrderCompanyUser> appOrderCompanyUserWmpo)
        {
            InitializeComponent();
            // The list is kept by reference and read only when Load calls initControl; a null list
            // would make the foreach there throw.
            AppOrderCompanyUserWmpo = appOrderCompanyUserWmpo;
        }

        private void initControl()
        {
            // Clearing first keeps repeated calls from adding duplicates. Each item is the account
            // object itself, so the combo shows its ToString text and SelectedItem hands back the
            // object.
            comboBoxStore.Items.Clear();
            foreach (MELTETIX.ModooPos.App.model.AppOrderCompanyUser index in AppOrderCompanyUserWmpo)
            {
                comboBoxStore.Items.Add(index);
            }

            // With an empty list nothing is selected, so both action buttons stop at their "store
            // info not found" error toast.
            if (comboBoxStore.Items.Count > 0)
            {
                comboBoxStore.SelectedIndex = 0;
            }
        }

        private void FormSettingAppOrderWmpo_Load(object sender, EventArgs e)
        {
            // The combo box is filled after centring, so the form is placed before its items are
            // loaded.
            CenterToParent();
            initControl();
        }

        private void FormSettingAppOrderWmpo_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void FormSettingAppOrderWmpo_Paint(object sender, PaintEventArgs e)
        {
            // The border is drawn on the client area because FormBorderStyle is None; all four
            // sides are 6 pixels in one colour.
            int thickness = 6;
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                Color.FromArgb(200, 215, 220), thickness, ButtonBorderStyle.Solid,
                Color.FromArgb(200, 215, 220), thickness, ButtonBorderStyle.Solid,
                Color.FromArgb(200, 215, 220), thickness, ButtonBorderStyle.Solid,
                Color.FromArgb(200, 215, 220), thickness, ButtonBorderStyle.Solid);
        }

        private void panelTitleBack_MouseMove(object sender, MouseEventArgs e)
        {
            // 창 이동
            if (e.Button == MouseButtons.Left)
            {
                // Capture is released from the panel first so the simulated caption press can take
                // over the mouse. The message goes to the form's handle, so the whole form moves,
                // not just the panel.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void buttonStoreOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // "as" yields null both when nothing is selected and when the item is not an
                // account, and both cases end in the same error toast.
                MELTETIX.ModooPos.App.model.AppOrderCompanyUser AppOrderCompanyUserWmpo_Select = comboBoxStore.SelectedItem as MELTETIX.ModooPos.App.model.AppOrderCompanyUser;
                if (AppOrderCompanyUserWmpo_Select == null)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError("위메프오 매장 정보를 확인 할 수 없습니다.", 10000);
                    return;
                }

                // 위메프오 호출 : 점포 => 위메프오 : 점포 영업 시작
                MELTETIX.ModooPos.App.appOrder.model.ApiResult appOrder = MELTETIX.ModooPos.App.appOrder.AppOrderAPI.store_open(
                    AppOrderCompanyUserWmpo_Select.ID,
                    MELTETIX.ModooPos.App.common.GlobalValue.LoginID,
                    AppOrderCompanyUserWmpo_Select.ID,
                    AppOrderCompanyUserWmpo_Select.STORE_ID,
                    true
                );
                // A null result gets its own error toast before the result is read, so a missing
                // reply never throws into the catch below.
                if (appOrder == null)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError("위메프오 호출 결과를 확인 할 수 없습니다.", 10000);
                    return;
                }
                // Only a negative result counts as failure. Zero or a positive value shows the
                // success toast with the result code in parentheses, for example "(0)".
                if (appOrder.result < 0)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("위메프오 호출 결과를 확인 할 수 없습니다.({0})\r\n{1}", appOrder.result, appOrder.message), 10000);
                    return;
                }
                else
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(string.Format("위메프오 매장 \"{0}\"\r\n영업을 시작 하였습니다.({1})", AppOrderCompanyUserWmpo_Select.STORE_NAME, appOrder.result), 5000);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the call is reported as an error toast with its message
                // instead of escaping the click handler.
                MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("위메프오 호출 중 오류가 발생 하였습니다.\r\n{0}", ex.Message), 10000);
            }
        }

        /// <summary>
        /// Same flow as buttonStoreOpen_Click. The only difference in the call is false as the last
        /// store_open argument, and the success toast says the business ended.
        /// </summary>
        private void buttonStoreClose_Click(object sender, EventArgs e)
        {
            try
            {
                MELTETIX.ModooPos.App.model.AppOrderCompanyUser AppOrderCompanyUserWmpo_Select = comboBoxStore.SelectedItem as MELTETIX.ModooPos.App.model.AppOrderCompanyUser;
                if (AppOrderCompanyUserWmpo_Select == null)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError("위메프오 매장 정보를 확인 할 수 없습니다.", 10000);
                    return;
                }

                // 위메프오 호출 : 점포 => 위메프오 : 점포 영업 종료
                MELTETIX.ModooPos.App.appOrder.model.ApiResult appOrder = MELTETIX.ModooPos.App.appOrder.AppOrderAPI.store_open(
                    AppOrderCompanyUserWmpo_Select.ID,
                    MELTETIX.ModooPos.App.common.GlobalValue.LoginID,
                    AppOrderCompanyUserWmpo_Select.ID,
                    AppOrderCompanyUserWmpo_Select.STORE_ID,
                    false
                );
                if (appOrder == null)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError("위메프오 호출 결과를 확인 할 수 없습니다.", 10000);
                    return;
                }
                if (appOrder.result < 0)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("위메프오 호출 결과를 확인 할 수 없습니다.({0})\r\n{1}", appOrder.result, appOrder.message), 10000);
                    return;
                }
                else
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(string.Format("위메프오 매장 \"{0}\"\r\n영업을 종료 하였습니다.({1})", AppOrderCompanyUserWmpo_Select.STORE_NAME, appOrder.result), 5000);
                }
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("위메프오 호출 중 오류가 발생 하였습니다.\r\n{0}", ex.Message), 10000);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, whose handler here is empty, so nothing in this form
            // cancels the close.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose, not from a finalizer pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. With no system frame, the title panel's MouseMove handler and the
        /// Paint border stand in for the caption bar and window edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitleBack = new Panel();
            this.lblBlg = new Label();
            this.buttonClose = new Button();
            this.buttonStoreClose = new Button();
            this.buttonStoreOpen = new Button();
            this.label1 = new Label();
            this.comboBoxStore = new ComboBox();
            this.label2 = new Label();
            this.panelTitleBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitleBack
            // 
            this.panelTitleBack.BackColor = Color.FromArgb(91, 129, 148);
            this.panelTitleBack.Controls.Add(this.lblBlg);
            this.panelTitleBack.Location = new Point(6, 11);
            this.panelTitleBack.Margin = new Padding(5, 3, 5, 3);
            this.panelTitleBack.Name = "panelTitleBack";
            this.panelTitleBack.Size = new Size(400, 60);
            this.panelTitleBack.TabIndex = 0;
            this.panelTitleBack.MouseMove += new MouseEventHandler(this.panelTitleBack_MouseMove);
            // 
            // lblBlg
            // 
            this.lblBlg.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblBlg.ForeColor = Color.White;
            this.lblBlg.Location = new Point(125, 14);
            this.lblBlg.Margin = new Padding(5, 0, 5, 0);
            this.lblBlg.Name = "lblBlg";
            this.lblBlg.Size = new Size(175, 32);
            this.lblBlg.TabIndex = 0;
            this.lblBlg.Text = "위메프오 설정";
            this.lblBlg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.buttonClose.Location = new Point(282, 224);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(118, 51);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonStoreClose
            // 
            this.buttonStoreClose.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.buttonStoreClose.Location = new Point(213, 147);
            this.buttonStoreClose.Name = "buttonStoreClose";
            this.buttonStoreClose.Size = new Size(187, 60);
            this.buttonStoreClose.TabIndex = 5;
            this.buttonStoreClose.Tag = "2";
            this.buttonStoreClose.Text = "영업 종료";
            this.buttonStoreClose.UseVisualStyleBackColor = true;
            this.buttonStoreClose.Click += new EventHandler(this.buttonStoreClose_Click);
            // 
            // buttonStoreOpen
            // 
            this.buttonStoreOpen.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.buttonStoreOpen.Location = new Point(12, 147);
            this.buttonStoreOpen.Name = "buttonStoreOpen";
            this.buttonStoreOpen.Size = new Size(187, 60);
            this.buttonStoreOpen.TabIndex = 4;
            this.buttonStoreOpen.Tag = "1";
            this.buttonStoreOpen.Text = "영업 시작";
            this.buttonStoreOpen.UseVisualStyleBackColor = true;
            this.buttonStoreOpen.Click += new EventHandler(this.buttonStoreOpen_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("NanumBarunGothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new Point(12, 108);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "매장 : ";
            // 
            // comboBoxStore
            // 
            this.comboBoxStore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStore.Font = new Font("NanumBarunGothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.comboBoxStore.FormattingEnabled = true;
            this.comboBoxStore.Location = new Point(68, 105);
            this.comboBoxStore.Name = "comboBoxStore";
            this.comboBoxStore.Size = new Size(332, 27);
            this.comboBoxStore.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("NanumBarunGothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new Point(12, 83);
            this.label2.Name = "label2";
            this.label2.Size = new Size(148, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "매장을 선택 하십시오.";
            // 
            // FormSettingAppOrderWmpo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(412, 287);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxStore);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelTitleBack);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonStoreClose);
            this.Controls.Add(this.buttonStoreOpen);
            this.Font = new Font("NanumBarunGothic", 9.75F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "FormSettingAppOrderWmpo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "위메프오 연동";
            this.FormClosing += new FormClosingEventHandler(this.FormSettingAppOrderWmpo_FormClosing);
            this.Load += new EventHandler(this.FormSettingAppOrderWmpo_Load);
            this.Paint += new PaintEventHandler(this.FormSettingAppOrderWmpo_Paint);
            this.panelTitleBack.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
