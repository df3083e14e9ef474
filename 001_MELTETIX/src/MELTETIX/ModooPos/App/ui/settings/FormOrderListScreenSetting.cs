/*
 * Lets the user choose between two delivery order list views and stores the choice in
 * Settings.Data.Layout.LayoutDeliverySmallView. The constructor puts row counts into the radio
 * labels, onLoad checks the saved view, and OK writes and saves only when the choice changed.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.settings
{
    /// <summary>
    /// 주문 목록 화면 설정 (배달 주문 목록 기본보기/작게보기)
    /// </summary>
    public partial class FormOrderListScreenSetting : MELTETIX.Library.UIControls.form.FormBase
    {
        public FormOrderListScreenSetting()
        {
            InitializeComponent();

            // The designer text holds a {0} placeholder, which is filled once here with the row
            // counts from model.LayoutData.
            radioButtonDeliveryViewNormal.Text = string.Format(radioButtonDeliveryViewNormal.Text, model.LayoutData.Normal.Rows);
            radioButtonDeliveryViewSmall.Text = string.Format(radioButtonDeliveryViewSmall.Text, model.LayoutData.Small.Rows);
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            radioButtonDeliveryViewSmall.Checked = Settings.Data.Layout.LayoutDeliverySmallView;
            radioButtonDeliveryViewNormal.Checked = !Settings.Data.Layout.LayoutDeliverySmallView;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (Settings.Data.Layout.LayoutDeliverySmallView != radioButtonDeliveryViewSmall.Checked)
            {
                Settings.Data.Layout.LayoutDeliverySmallView = radioButtonDeliveryViewSmall.Checked;
                // A negative save result returns without closing. An unchanged choice skips saving
                // and closes with OK.
                if (Settings.save() < 0)
                {
                    return;
                }
            }
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
