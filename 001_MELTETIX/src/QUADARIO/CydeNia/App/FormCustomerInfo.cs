/*
 * Edits a customer's name, zipcode, address and memo in a dialog. The constructor keeps the passed
 * CustomerInfo, onLoad copies its fields into the text boxes, and OK writes the trimmed values
 * back through DaoBaseCRM before closing with DialogResult.OK. The phone number is only the lookup
 * key and is not edited.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 고객 정보 수정 : 전화번호로 찾은 고객의 이름, 주소, 메모를 고쳐 저장한다.
    /// </summary>
    public partial class FormCustomerInfo : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM mDao = new DaoBaseCRM();
        private readonly CustomerInfo mCustomerInfo;

        public FormCustomerInfo(CustomerInfo ci)
        {
            InitializeComponent();
            mCustomerInfo = ci;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            // This box shows the formatted number; saving uses the raw value in mCustomerInfo, not
            // this text.
            this.tbTelNum.Text = StringUtil.toPhoneNumFormat(mCustomerInfo.CUSTOMER_TEL_NUM);
            this.tbName.Text = mCustomerInfo.CUSTOMER_NAME;
            this.tbZipcode.Text = mCustomerInfo.ZIPCODE;
            this.tbAddress1.Text = mCustomerInfo.CUSTOMER_ADDRESS_1;
            this.tbAddress2.Text = mCustomerInfo.CUSTOMER_ADDRESS_2;
            this.tbMemo.Text = mCustomerInfo.CUSTOMER_MEMO;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                Hashtable ht = new Hashtable();
                // The key is the stored raw number, because tbTelNum holds only the
                // display-formatted form.
                ht.Add("CUSTOMER_TEL_NUM", mCustomerInfo.CUSTOMER_TEL_NUM);
                ht.Add("CUSTOMER_NAME", this.tbName.Text.Trim());
                ht.Add("ZIPCODE", StringUtil.RemoveDash(this.tbZipcode.Text.Trim()));
                ht.Add("CUSTOMER_ADDRESS_1", this.tbAddress1.Text.Trim());
                ht.Add("CUSTOMER_ADDRESS_2", this.tbAddress2.Text.Trim());

                // The || short-circuits, so the memo is not written if the customer update fails.
                // Either failure shows an error and keeps the dialog open.
                if (mDao.UpdateData("Order.UpdateCustomer", ht) == false
                    || mDao.updateCustomerMemo(mCustomerInfo.CUSTOMER_TEL_NUM, this.tbMemo.Text.Trim()) == false)
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Error(this, "고객 정보를 저장 할 수 없습니다.");
                    return;
                }

                close(DialogResult.OK);
            }
            catch (Exception ex)
            {
                // After an exception the dialog also stays open, so the user can retry or cancel.
                MELTETIX.ModooPos.App.common.MessageBox.Error(this, ex.Message);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
