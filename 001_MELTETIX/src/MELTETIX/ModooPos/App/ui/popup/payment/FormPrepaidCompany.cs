/*
 * Lists the prepaid companies stored locally under the PREPAIDCOMPANY common-code group, and can
 * refresh them from the server. The list is filled on load. After a successful sync it is refilled
 * from the same _dao that was handed to the sync call, so the grid shows the stored rows. Closing
 * always returns OK.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 선결제 업체 목록(공통코드 PREPAIDCOMPANY). 서버의 선결제 업체 정보로 다시 갱신할 수 있다.
    /// </summary>
    public partial class FormPrepaidCompany : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// The same group key is hard-coded in FormSelectPaymentMethod.selectPrepaidCompany, so
        /// both must stay equal.
        /// </summary>
        private const string CODE_GROUP_PREPAID_COMPANY = "PREPAIDCOMPANY";

        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public FormPrepaidCompany()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);
            updateList();
        }

        private void updateList()
        {
            // Clearing first makes a refresh replace rows rather than append duplicates.
            // BeginUpdate/EndUpdate hold off redraw while the rows are rebuilt.
            listViewCompany.BeginUpdate();
            listViewCompany.Items.Clear();
            var companies = _dao.SelectCommonCodeByGroup(CODE_GROUP_PREPAID_COMPANY, "CODE");
            // A null result leaves the list empty instead of throwing.
            if (companies != null)
            {
                foreach (CommonCode code in companies)
                {
                    // The subitems go in the order code, name, description.
                    listViewCompany.Items.Add(new ListViewItem(new string[] { code.CODE, code.CODE_NAME, code.CODE_DESC }));
                }
            }
            listViewCompany.EndUpdate();
        }

        private void buttonSync_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string error;
            // A negative result means failure. The error text may be null, so it is coalesced
            // before display.
            int result = ApiUtils.doSyncPrepaidCompanyFromServer(GlobalValue.LoginAuthorization, _dao, out error);
            Cursor.Current = Cursors.Default;
            if (result < 0)
            {
                ToastsManager.toastsError("선결제 업체 정보 갱신에 실패하였습니다.\n" + (error ?? string.Empty), 10000);
                return;
            }
            ToastsManager.toastsInformation("선결제 업체 정보를 갱신하였습니다.", 5000);
            // The list is reloaded only on success, so a failed sync keeps the rows already shown.
            updateList();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }
    }
}
