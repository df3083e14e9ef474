/*
 * Fills a full-panel support screen from GlobalValue.ProfileData's customer-center fields and the
 * application version, and opens the center's URL on request. The home button hides the parent
 * panel through FormMain and then closes the form. onClickHome lets any thread trigger that same
 * return.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.support
{
    /// <summary>
    /// 고객 지원: 로그인 정보(ProfileData)의 고객센터 안내와 프로그램 버전.
    /// </summary>
    public partial class FormSupport : Form, IMainFormChildFrm
    {
        private delegate void onClickHomeDelegate();

        private readonly Panel _parentPanel;

        public FormSupport(Panel parentPanel)
        {
            InitializeComponent();

            _parentPanel = parentPanel;
            Dock = DockStyle.Fill;

            var profile = GlobalValue.ProfileData;
            // An empty title keeps the designer's default heading, while a null ProfileData leaves
            // the other labels null.
            if (!string.IsNullOrEmpty(profile?.customer_center_info_title))
            {
                labelCenterTitle.Text = profile.customer_center_info_title;
            }
            labelCenterDescription.Text = profile?.customer_center_info_discription;
            labelTel.Text = profile?.customer_center_tel;
            labelEmail.Text = profile?.customer_center_email;
            labelUrl.Text = profile?.customer_center_url;
            labelVersion.Text = Application.ProductVersion;
            // Disabled when there is no URL, so the click handler only sees a non-empty label.
            buttonOpenUrl.Enabled = !string.IsNullOrEmpty(profile?.customer_center_url);
        }

        private void buttonOpenUrl_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure is logged and shown as a ten-second error toast.
                Process.Start(labelUrl.Text);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                ToastsManager.toastsError("홈페이지를 열 수 없습니다.\r\n" + ex.Message, 10000);
            }
        }

        private void buttonHome_Click(object sender, EventArgs e)
        {
            GlobalValue.FormMain?.ShowHidePanel(_parentPanel, false);
            Close();
        }

        public void onClickHome()
        {
            try
            {
                if (InvokeRequired)
                {
                    // Re-enter on the UI thread, then return so the body runs once.
                    Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }
                buttonHome_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }
}
