/*
 * Collects a new customer's details and hands them back to the caller without saving them. OK
 * strips dashes from the phone number, requires it to be non-empty, and rejects it if the DAO
 * already finds a customer with it. Only then does it fill mCustomerInfo and close with OK. Cancel
 * closes without setting it, so callers should read mCustomerInfo only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 신규 고객 입력 : 확인(OK) 후 mCustomerInfo 에 입력한 고객 정보가 남는다. 저장은 부르는 쪽이 한다.
    /// </summary>
    public partial class FormCustomerAdd : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// 입력한 고객 정보 (확인 전에는 null)
        /// </summary>
        public CustomerInfo mCustomerInfo = null;

        /// <summary>
        /// Used only for the duplicate phone check.
        /// </summary>
        private readonly DaoBaseCRM mDao = new DaoBaseCRM();

        public FormCustomerAdd()
        {
            InitializeComponent();
        }

        public override void onShown(object sender, EventArgs e)
        {
            base.onShown(sender, e);
            // Focus goes to the phone box because it is the one required field.
            this.tbTelNum.Focus();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The same dash-stripped value is used for the empty check, the duplicate lookup and
            // the stored record.
            string telNum = StringUtil.RemoveDash(this.tbTelNum.Text.Trim());
            if (string.IsNullOrEmpty(telNum))
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "전화번호를 입력해주세요");
                this.tbTelNum.Focus();
                return;
            }

            IList<Customer> found = mDao.SelectCustomerByCustomerTelNum(telNum);
            // A null or empty lookup result counts as "not registered".
            if (found != null && found.Count > 0)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "이미 등록된 전화번호입니다.");
                this.tbTelNum.Focus();
                return;
            }

            // Name, zipcode and addresses are optional and may be stored as empty strings.
            mCustomerInfo = new CustomerInfo
            {
                CUSTOMER_TEL_NUM = telNum,
                CUSTOMER_NAME = this.tbName.Text.Trim(),
                ZIPCODE = StringUtil.RemoveDash(this.tbZipcode.Text.Trim()),
                CUSTOMER_ADDRESS_1 = this.tbAddress1.Text.Trim(),
                CUSTOMER_ADDRESS_2 = this.tbAddress2.Text.Trim(),
            };

            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
