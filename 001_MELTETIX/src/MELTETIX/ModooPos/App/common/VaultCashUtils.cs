/*
 * Appends cash-drawer ledger rows through DaoBaseCRM: a starting-cash registration, cash-sales
 * additions and cash-sales cancellations. Each row carries an amount in, an amount out and a
 * running balance, which the sales paths derive from the last balance stored for the date. Results
 * share one scheme: 0 inserted, 1 nothing to record, -1 insert failed or no date, and -99
 * exception caught, logged and toasted.
 */
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.Printer;
using QUADARIO.CydeNia.App.Model;
using System;

namespace MELTETIX.ModooPos.App.common
{
    public class VaultCashUtils
    {
        public static int addRegistration(DaoBaseCRM dao, string sales_date, string employee, int balance, string detail, string raw_data = null)
        {
            try
            {
                // Registration books the whole amount as incoming and sets the balance to it,
                // without reading any earlier balance for the date.
                return dao.inserTVaultCash(sales_date, "시재금 등록", employee, balance, 0, balance, detail, raw_data) ? 0 : -1;
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                ToastsManager.toastsWarning(ee.Message, 10000);
            }
            return -99;
        }

        public static int addCashSalesRegistration(DaoBaseCRM dao, int cashSaels, string sales_date, string employee, string detail, string raw_data = null)
        {
            try
            {
                string _sales_date = string.IsNullOrEmpty(sales_date) ? GlobalValue.SalesDate : sales_date;
                if (string.IsNullOrEmpty(_sales_date))
                {
                    return -1;
                }
                int balance = dao.getTVaultCashLastBalance(_sales_date);
                // Example: a last balance of 50000 and cashSaels of 12000 insert a row with 12000
                // in and a balance of 62000. cashSaels of 0 or less returns 1 and inserts nothing,
                // though the last balance is still read.
                return cashSaels > 0 ? dao.inserTVaultCash(_sales_date, "현금매출", employee, cashSaels, 0, balance + cashSaels, detail, raw_data) ? 0 : -1 : 1;
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                ToastsManager.toastsWarning(ee.Message, 10000);
            }
            return -99;
        }

        public static int addCashSalesRegistration(DaoBaseCRM dao, Order order, string employee)
        {
            try
            {
                // The date fallback uses order?. before the null check, so a null order reaches
                // the -1 return instead of throwing.
                string _sales_date = string.IsNullOrEmpty(order?.SALES_DATE) ? GlobalValue.SalesDate : order.SALES_DATE;
                if (order == null)
                {
                    return -1;
                }
                return addCashSalesRegistration(dao, OrderUtils.getCashSales(order), _sales_date, employee, order?.ORDER_NO);
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                ToastsManager.toastsWarning(ee.Message, 10000);
            }
            return -99;
        }

        public static int addCashSalesCancellation(DaoBaseCRM dao, int cashSaels, string sales_date, string employee, string detail, string raw_data = null)
        {
            try
            {
                // Unlike the sales path, cancellation has no fallback to GlobalValue.SalesDate.
                if (string.IsNullOrEmpty(sales_date))
                {
                    ToastsManager.toastsWarning("시재금의 판매일 정보를 확인 할 수 없습니다.", 10000);
                    return -1;
                }
                if (cashSaels > 0)
                {
                    int balance = dao.getTVaultCashLastBalance(sales_date);
                    // The row uses the same label as a sale but books the amount as outgoing: a
                    // last balance of 62000 minus 12000 writes a balance of 50000.
                    return dao.inserTVaultCash(sales_date, "현금매출", employee, 0, cashSaels, balance - cashSaels, detail, raw_data) ? 0 : -1;
                }
                return 1;
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                ToastsManager.toastsWarning(ee.Message, 10000);
            }
            return -99;
        }

        public static int addCashSalesCancellation(DaoBaseCRM dao, Order order, string sales_date, string employee, int cashSaels)
        {
            try
            {
                if (string.IsNullOrEmpty(sales_date))
                {
                    ToastsManager.toastsWarning("시재금의 판매일 정보를 확인 할 수 없습니다.", 10000);
                    return -1;
                }
                // The amount comes from the caller, not from the order; the order only supplies
                // ORDER_NO as detail, which is null for a null order.
                return addCashSalesCancellation(dao, cashSaels, sales_date, employee, order?.ORDER_NO);
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                ToastsManager.toastsWarning(ee.Message, 10000);
            }
            return -99;
        }
    }
}
