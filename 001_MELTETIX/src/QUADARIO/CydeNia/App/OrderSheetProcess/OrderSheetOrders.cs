/*
 * Gathers received order pages per order company as raw byte arrays. OrderSheetOrder holds one
 * company's pages, an expiry time computed from a millisecond timeout, and flags that report
 * whether the company's receipt count has been reached and whether the expiry has passed. It can
 * join the pages into one byte array or parse each page into text lines. OrderSheetOrders keeps a
 * list of such orders matched by company id: find and remove use isMatchCompay. add puts the page
 * on the matching order, or builds a new order holding it, and returns that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;

using QUADARIO.CydeNia.App.OrderSheetProcess.Model;

namespace QUADARIO.CydeNia.App.OrderSheetProcess
{
    /// <summary>
    /// 주문서
    /// </summary>
    public class OrderSheetOrder
    {
        /// <summary>
        /// 기본 접수 대기 시간 (밀리초)
        /// </summary>
        private const int _defaultTimeout = 3000;
        /// <summary>
        /// The company whose order_co_id identifies this order and whose order_receipt_count sets
        /// how many pages are expected.
        /// </summary>
        private OrderCompany _company;
        private DateTime _dateTime;
        /// <summary>
        /// Creation time plus the timeout; isExpire compares the current time against it.
        /// </summary>
        private DateTime _dateTimeExpire;
        /// <summary>
        /// Exposes the 3000 ms default so callers can pass it as the timeout argument.
        /// </summary>
        public static int DefaultTimeout
        {
            get
            {
                return _defaultTimeout;
            }
        }

        public OrderCompany Company
        {
            get
            {
                return _company;
            }
            private set
            {
                _company = value;
            }
        }

        /// <summary>
        /// Reads and writes the same list as the public _receivedPages field, so assigning either
        /// one replaces the pages seen by Count, getText and getReceivedPage.
        /// </summary>
        public List<byte[]> ReceivedPages
        {
            get => _receivedPages;
            set => _receivedPages = value;
        }

        public int Count
        {
            get
            {
                // Counts pages (byte arrays), not bytes.
                return _receivedPages.Count;
            }
        }

        public string ID
        {
            get
            {
                if (_company != null)
                {
                    return _company.order_co_id;
                }
                return string.Empty;
            }
        }

        public string Name
        {
            get
            {
                if (_company != null)
                {
                    return _company.order_co_name;
                }
                return string.Empty;
            }
        }

        public int ReceiptCount
        {
            get
            {
                if (_company != null)
                {
                    return _company.order_receipt_count;
                }
                return 0;
            }
        }

        /// <summary>
        /// For example, with ReceiptCount 2, one page gives false and two or more give true; a
        /// ReceiptCount of 0, including when there is no company, never counts as complete.
        /// </summary>
        public bool IsAllReceived
        {
            get
            {
                return (this.ReceiptCount > 0 && (this.Count >= this.ReceiptCount));
            }
        }

        public List<byte[]> _receivedPages = new List<byte[]>();

        public OrderSheetOrder(OrderCompany company, int timeout)
        {
            this._company = company;
            this._dateTime = DateTime.Now;
            // With timeout 3000 the order expires 3 s after creation; with 0 the expiry equals the
            // creation time, so isExpire is true as soon as the clock moves on.
            this._dateTimeExpire = this._dateTime.AddMilliseconds(timeout);
        }

        public OrderSheetOrder(OrderCompany company, byte[] receivedPage, int timeout)
        {
            this._company = company;
            this._dateTime = DateTime.Now;
            this._dateTimeExpire = this._dateTime.AddMilliseconds(timeout);
            // A null first page is skipped by add, which leaves the new order with no pages.
            add(receivedPage);
        }

        public bool isMatchCompay(OrderCompany company)
        {
            try
            {
                // Orders match on a case-sensitive compare of order_co_id; a null company on
                // either side throws inside the try, which is logged and returns false.
                return (string.Compare(this._company.order_co_id, company.order_co_id) == 0);
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error("OrderSheetOrder", ex);
            }
            return false;
        }

        /// <summary>
        /// 만료여부
        /// </summary>
        public bool isExpire
        {
            get
            {
                try
                {
                    // Strict less-than: the order counts as expired only once the current time is
                    // past the expiry.
                    return (this._dateTimeExpire < DateTime.Now);
                }
                catch (Exception ex)
                {
                    MELTETIX.ModooPos.App.common.Log.Error("OrderSheetOrder", ex);

                }
                // Reached only after an exception, and treats the order as expired.
                return true;
            }
        }

        public void add(byte[] receivedPage)
        {
            if (receivedPage == null)
            {
                return;
            }
            // Null pages are dropped here, so joining and parsing never see a null entry.
            this._receivedPages.Add(receivedPage);
        }

        public List<string> getText()
        {
            List<string> listText = new List<string>();

            try
            {
                this._receivedPages.ForEach(o =>
                {
                    // Each page is parsed on its own and its lines are appended in arrival order;
                    // if one page throws, the lines gathered before it are still returned.
                    listText.AddRange(SerialPrintParser.getText(o));
                });
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error("OrderSheetOrder", ex);
            }

            return listText;
        }

        public byte[] getReceivedPage()
        {
            List<byte> listReceivedPage = new List<byte>();

            try
            {
                this._receivedPages.ForEach(o =>
                {
                    // Pages are joined in arrival order; for example, pages of 3 and 5 bytes give
                    // one 8-byte array.
                    listReceivedPage.AddRange(o);
                });
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error("OrderSheetOrder", ex);
            }

            return listReceivedPage.ToArray();
        }
    }

    /// <summary>
    /// 주문서
    /// </summary>
    public class OrderSheetOrders
    {
        public List<OrderSheetOrder> Orders
        {
            get
            {
                return this._orders;
            }
            private set
            {
                this._orders = value;
            }
        }

        private List<OrderSheetOrder> _orders = new List<OrderSheetOrder>();

        public OrderSheetOrder find(OrderCompany company)
        {
            try
            {
                // Returns the first order whose company id matches, or null if there is none or an
                // error occurs.
                return this._orders.Where(o =>
                {
                    return o.isMatchCompay(company);
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error("OrderSheetOrder", ex);
            }
            return null;
        }

        public int remove(OrderCompany company)
        {
            try
            {
                // Returns how many orders had the company's id; 0 on ArgumentNullException, and
                // -99 after logging any other exception.
                return this._orders.RemoveAll(o =>
                {
                    return o.isMatchCompay(company);
                });
            }
            catch (ArgumentNullException)
            {
                return 0;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error("OrderSheetOrder", ex);
                return -99;
            }
        }

        /// <summary>
        /// 새로운 주문서를 수신 한다.
        /// </summary>
        public OrderSheetOrder add(OrderCompany company, byte[] receivedPage, int timeout)
        {
            try
            {
                // Pages from the same company go onto one order; the timeout is used only when a
                // new order is built, so later pages do not move an existing order's expiry.
                OrderSheetOrder order = this.find(company);
                if (order == null)
                {
                    order = new OrderSheetOrder(company, receivedPage, timeout);
                }
                else
                {
                    order.add(receivedPage);
                }
                return order;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error("OrderSheetOrder", ex);
            }
            return null;
        }
    }
}
