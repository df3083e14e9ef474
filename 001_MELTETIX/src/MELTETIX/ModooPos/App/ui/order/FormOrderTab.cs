/*
 * Hosts order forms as embedded children of panelContent, each paired with a tab button, and keeps
 * _orderForms, _tabButtons and _activeOrderForm in step. addOrderForm registers and activates a
 * form, and tab clicks switch the active one. CloseOrder removes a form by its Text key, then
 * activates the last remaining form. When none remain, it returns to the order list through
 * goBackToMain, which also closes this host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.control;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.order
{
    /// <summary>
    /// 주문화면(FormOrder)을 탭으로 담는 화면. 마지막 주문화면이 닫히면 주문목록으로 돌아갑니다.
    /// </summary>
    public partial class FormOrderTab : Form, OrderTabInterface, IMainFormChildFrm
    {
        /// <summary>
        /// Open forms in opening order; the last one is activated when another tab closes.
        /// </summary>
        private readonly List<FormOrder> _orderForms = new List<FormOrder>();
        private readonly Dictionary<FormOrder, ColorButton> _tabButtons = new Dictionary<FormOrder, ColorButton>();
        private FormOrder _activeOrderForm = null;
        private Panel _parentPanel = null;
        /// <summary>
        /// List mode of the last closed order, handed to the main form on return; null until an
        /// order closes.
        /// </summary>
        private ORDER_LIST_MODE? _lastOrderListMode = null;
        /// <summary>
        /// Never reset, so Text keys stay distinct: two tabs captioned 주문 become 주문#1 and 주문#2.
        /// </summary>
        private int _tabSequence = 0;

        private delegate void onClickHomeDelegate();

        public FormOrderTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also resizes once on Load and on every panel move or resize. The handlers are removed on
        /// FormClosed so the panel stops calling into a closed form.
        /// </summary>
        public void SetParentPanel(Panel P)
        {
            _parentPanel = P;
            if (P != null)
            {
                Size = P.ClientSize;
                P.LocationChanged += parentPanel_BoundsChanged;
                P.SizeChanged += parentPanel_BoundsChanged;
                Load += (sender, e) => parentPanel_BoundsChanged(P, e);
                FormClosed += (sender, e) =>
                {
                    P.LocationChanged -= parentPanel_BoundsChanged;
                    P.SizeChanged -= parentPanel_BoundsChanged;
                };
            }
        }

        /// <summary>
        /// 주문화면이 열려 있는 동안 메인화면은 상단바를 숨깁니다(setVisibleActionBar(false)).
        /// 메인화면이 부모 패널을 본문 자리(상단바 아래)에 놓을 때마다 숨겨진 상단바 자리까지 위로 넓혀,
        /// 탭은 상단바 자리에, 주문화면(FormOrder)은 설계된 크기(1006x682) 그대로 본문 자리에 둡니다.
        /// </summary>
        private void parentPanel_BoundsChanged(object sender, EventArgs e)
        {
            Panel parent = sender as Panel;
            if (parent == null || IsDisposed || Parent != parent)
            {
                return;
            }
            // Keeps the bottom fixed: Top 56, Bottom 738 becomes Top 0, Height 738, and the
            // resulting bounds event then skips this branch.
            if (parent.Top > 0)
            {
                parent.Bounds = new Rectangle(parent.Left, 0, parent.Width, parent.Bottom);
            }
            Bounds = new Rectangle(Point.Empty, parent.ClientSize);
        }

        #region OrderTabInterface
        public string ActiveTabTitle
        {
            get
            {
                return _activeOrderForm?.Text;
            }
        }

        public Form ActiveOrderForm
        {
            get
            {
                return _activeOrderForm;
            }
        }

        public void CloseOrder(string tabText)
        {
            FormOrder form = _orderForms.Where(o => string.Compare(o.Text, tabText) == 0).FirstOrDefault();
            if (form == null)
            {
                return;
            }

            // Saved before removal so goBackToMain, reached if this was the last tab, restores
            // this order's list mode.
            _lastOrderListMode = form.OrderListMode;
            _orderForms.Remove(form);
            ColorButton button;
            if (_tabButtons.TryGetValue(form, out button))
            {
                _tabButtons.Remove(form);
                flowLayoutPanelTabs.Controls.Remove(button);
                button.Dispose();
            }
            // 표시된 폼은 Close 에서 해제됩니다.
            form.Close();
            panelContent.Controls.Remove(form);

            if (_orderForms.Count > 0)
            {
                // The most recently added remaining form, whichever tab was active before.
                activateOrderForm(_orderForms.Last());
            }
            else
            {
                goBackToMain();
            }
        }

        /// <summary>
        /// Changes only the active tab's button caption, to the formatted cid or, for an empty cid,
        /// the Title fallback; form.Text keeps its key so CloseOrder still matches.
        /// </summary>
        public void UpdateCID(string cid)
        {
            if (_activeOrderForm == null)
            {
                return;
            }
            ColorButton button;
            if (_tabButtons.TryGetValue(_activeOrderForm, out button))
            {
                button.Text = getTabCaption(_activeOrderForm, cid);
            }
        }
        #endregion

        public void onClickHome()
        {
            try
            {
                // The re-invoked call runs the whole method on the UI thread.
                if (InvokeRequired)
                {
                    Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }

                // 열린 주문화면을 모두 닫고 주문목록으로
                foreach (FormOrder form in _orderForms.ToList())
                {
                    CloseOrder(form.Text);
                }
                // Covers the case of no open tabs; otherwise the last CloseOrder has already
                // called goBackToMain, which closed this form.
                if (!IsDisposed && Visible)
                {
                    goBackToMain();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// 주문화면을 새 탭으로 추가하고 활성화
        /// </summary>
        protected void addOrderForm(FormOrder form, string caption)
        {
            _tabSequence++;
            // A form must not be top-level before it can be added to panelContent as a child
            // control.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            // 주문화면은 설계된 크기 그대로 탭 아래 가운데에 둡니다.
            form.Anchor = AnchorStyles.Top;
            // A panel 1024 wide and a form 1006 wide give x = 9, and a wider form is clamped to 0.
            form.Location = new Point(Math.Max(0, (panelContent.ClientSize.Width - form.Width) / 2), 0);
            // 탭 구분값: FormOrder 가 CloseOrder(Text) 로 자신을 닫을 때 사용
            form.Text = string.Format("{0}#{1}", string.IsNullOrEmpty(caption) ? "주문" : caption, _tabSequence);

            // The caption omits the #n suffix, and Tag points back to the form for
            // tabButton_Click.
            ColorButton button = new ColorButton
            {
                Font = new Font("NanumBarunGothic", 11F),
                Size = new Size(170, 40),
                Margin = new Padding(0, 2, 4, 0),
                NormalColor = Color.FromArgb(107, 117, 142),
                NormalTextColor = Color.White,
                FocusColor = Color.FromArgb(255, 77, 79),
                HoverColor = Color.FromArgb(190, 67, 68),
                Text = string.IsNullOrEmpty(caption) ? "주문" : caption,
                Tag = form,
                TabStop = false
            };
            button.Click += tabButton_Click;

            _orderForms.Add(form);
            _tabButtons[form] = button;
            flowLayoutPanelTabs.Controls.Add(button);
            panelContent.Controls.Add(form);
            form.Show();
            activateOrderForm(form);
        }

        /// <summary>
        /// 전화번호(CID)로 열려 있는 주문화면
        /// </summary>
        protected FormOrder findOrderFormByCID(string cid)
        {
            // Both numbers go through StringUtils.RemoveDash before comparing. Forms without a CID
            // never match, and the earliest opened match wins.
            string target = StringUtils.RemoveDash(cid);
            return _orderForms.Where(o => !string.IsNullOrEmpty(o.CID) && string.Compare(StringUtils.RemoveDash(o.CID), target) == 0).FirstOrDefault();
        }

        protected void activateOrderForm(FormOrder form)
        {
            // Highlights only this form's button and resets every other to the normal colour;
            // BringToFront lifts the form above other tabs' forms.
            _activeOrderForm = form;
            foreach (KeyValuePair<FormOrder, ColorButton> pair in _tabButtons)
            {
                pair.Value.Selected = pair.Key == form;
                pair.Value.NormalColor = pair.Key == form ? Color.FromArgb(255, 77, 79) : Color.FromArgb(107, 117, 142);
                pair.Value.Invalidate();
            }
            form.BringToFront();
            form.Focus();
        }

        private static string getTabCaption(FormOrder form, string cid)
        {
            if (!string.IsNullOrEmpty(cid))
            {
                return StringUtils.toPhoneNumFormat(cid);
            }
            return string.IsNullOrEmpty(form.Title) ? "주문" : form.Title;
        }

        private void goBackToMain()
        {
            // Without the main form or a panel, it only closes itself.
            Panel parent = _parentPanel ?? Parent as Panel;
            if (GlobalValue.FormMain != null && parent != null)
            {
                GlobalValue.FormMain.ShowHidePanelWithMode(parent, false, _lastOrderListMode);
            }
            Close();
        }

        private void tabButton_Click(object sender, EventArgs e)
        {
            FormOrder form = (sender as Control)?.Tag as FormOrder;
            if (form != null)
            {
                activateOrderForm(form);
            }
        }

        private void buttonHome_Click(object sender, EventArgs e)
        {
            onClickHome();
        }
    }
}
