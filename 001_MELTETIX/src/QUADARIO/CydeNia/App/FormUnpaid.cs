/*
 * Shows a customer's unpaid orders and records extra payments against them. The constructor loads
 * the rows through the CRM DAO at once, filling the grid cell by column name, and btnMod_Click
 * reads back the amounts typed into the cAfterPay column, computes new paid and unpaid totals and
 * writes each changed row through UpdateData before closing. The hidden cOrderNo column carries
 * each row's order number from load to save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App
{
    public partial class FormUnpaid : Form
    {
        /// <summary>
        /// Customer number given to the constructor; it is the query key and, formatted as a phone
        /// number, appears in the not-found message.
        /// </summary>
        private string sCustomerNum = string.Empty;

        public FormUnpaid(string sCustomNum)
        {
            this.InitializeComponent();
            sCustomerNum = sCustomNum;
            mDaoPaid = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
            // Loading runs inside the constructor, so the data is fetched before the form is
            // shown.
            FillUnpaidList();
        }

        private void FillUnpaidList()
        {
            IList<Order> listUnpaid = null;

            listUnpaid = mDaoPaid.GetCustomUnpaidInfo(sCustomerNum); // 미수금 정보

            // With no rows the grid stays empty after the message, and the form still opens.
            if (listUnpaid == null || listUnpaid.Count < 1)
            {
                MsgBox.Inform("미수금 정보를 찾을 수 없습니다. - " + StringUtil.toPhoneNumFormat(sCustomerNum), false);
                return;
            }
            // RowCount is set first so every row index exists before cells are written by column
            // name.
            this.gridUnpaid.RowCount = listUnpaid.Count;
            int nRow = 0;
            foreach (Order order in listUnpaid)
            {
                if (order.SORDER_DATE != null)
                {
                    // A non-null text date replaces ORDER_DATE, parsed with DateTime.Parse.
                    order.ORDER_DATE = DateTime.Parse(order.SORDER_DATE);
                }
                gridUnpaid["cOrderDate", nRow].Value = order.ORDER_DATE.ToString("yyyy-MM-dd HH:mm:ss");
                // Amounts are shown with thousands separators, e.g. 12345 as "12,345";
                // btnMod_Click strips the commas to parse them back.
                gridUnpaid["cAmount", nRow].Value = order.AMOUNT.ToString("#,##0");
                gridUnpaid["cPaid", nRow].Value = order.PAID.ToString("#,##0");
                gridUnpaid["cUnpaid", nRow].Value = order.UNPAID.ToString("#,##0");
                gridUnpaid["cAfterPay", nRow].Value = string.Empty;
                gridUnpaid["cOrderNo", nRow].Value = order.ORDER_NO.ToString();
                ++nRow;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMod_Click(object sender, EventArgs e)
        {
            int nRowCount = 0;

            for (int i = 0; i < this.gridUnpaid.RowCount; i++)
            {
                // Rows with a blank cAfterPay cell are skipped, neither saved nor counted.
                if (!string.IsNullOrEmpty(Convert.ToString(this.gridUnpaid["cAfterPay", i].Value)))
                {
                    int nAmount = int.Parse(this.gridUnpaid["cAmount", i].Value.ToString().Replace(",", string.Empty));
                    int nPaid = int.Parse(this.gridUnpaid["cPaid", i].Value.ToString().Replace(",", string.Empty));
                    int nUnpaid = int.Parse(this.gridUnpaid["cUnpaid", i].Value.ToString().Replace(",", string.Empty));
                    Hashtable htChange = new Hashtable();
                    int nAfterPay;
                    // An entry that is not a whole number once commas are removed counts as a
                    // failure, and that row is skipped.
                    if (!int.TryParse(this.gridUnpaid["cAfterPay", i].Value.ToString().Replace(",", string.Empty), out nAfterPay))
                    {
                        nRowCount += 1;
                        continue;
                    }
                    htChange.Add("ORDER_NO", this.gridUnpaid["cOrderNo", i].Value);
                    htChange.Add("PAID", nPaid + nAfterPay);
                    htChange.Add("UNPAID", nUnpaid - nAfterPay);

                    // Example: unpaid 5,000 with 5,000 entered gives UNPAID 0 and method "S";
                    // 3,000 entered gives 2,000 and "N"; paying more than owed also gives "S",
                    // with a negative UNPAID.
                    if (nUnpaid - nAfterPay <= 0)
                    {
                        htChange.Add("PAYMENT_METHOD", "S");
                    }
                    else
                    {
                        htChange.Add("PAYMENT_METHOD", "N");
                    }

                    if (mDaoPaid.UpdateData("Customer.UpdateUnpaidStatus", htChange) == false)
                    {
                        // This counts rows that were not saved. Successful rows stay saved, and the
                        // form closes whether or not any row failed.
                        nRowCount += 1;
                    }
                }
            }

            if (nRowCount > 0)
            {
                MsgBox.Inform(nRowCount.ToString() + "건이 미수금 처리에 실패하였습니다.", false);
            }
            this.Close();
        }
    }
}
