/*
 * Defines the row types used around order lines and their reports. OrderDetail is a line with unit
 * price, quantity, an optional percent discount and optional sub-menu rows, and its Calc fills the
 * computed price fields. OrderDetailHistory snapshots a line under a modification number through
 * SetData, and CODHList groups such snapshots, legacy and V2, for one modification. The Migration
 * subclasses add timestamp fields. The summary classes hold counts and payment totals, and
 * OrderChannelSummary folds OrderPayment rows into per-method totals by their method code. Every
 * Clone in the file starts from MemberwiseClone, and only the ones with child lists rebuild those
 * lists.
 */
using System;
using System.Collections.Generic;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App.Model
{
    #region OrderDetail...
    /// <summary>
    /// PRICE and DISCOUNTEDPRICE are outputs of Calc and are not updated when QTY, AMOUNT or the
    /// discount fields change.
    /// </summary>
    public class OrderDetail : ICloneable
    {
        public string ORDER_NO { get; set; }
        public int NO { get; set; }
        public string GOODS_CODE { get; set; }
        public int QTY { get; set; }
        /// <summary>
        /// Multiplied by QTY in Calc to give PRICE.
        /// </summary>
        public long AMOUNT { get; set; }			//단가
        public bool APPLYDISCOUNT { get; set; }
        /// <summary>
        /// A whole percentage, applied only when APPLYDISCOUNT is true and the rate is above 0.
        /// </summary>
        public int DISCOUNTRATE { get; set; }
        public string SUB_MENU_NOTE { get; set; }
        public string GOODS_NAME { get; set; }
        public long PRICE { get; set; }
        public long DISCOUNTEDPRICE { get; set; }
        public string RELATION_CODE { get; set; }

        public bool m_bCheckedChange;
        public bool m_bSubMenu;
        /// <summary>
        /// Null unless the caller assigns it. Clone handles null and skips null entries.
        /// </summary>
        public IList<OrderDetailSub> ORDER_DETAIL_SUB { get; set; }

        #region Constructor...
        public OrderDetail()
        {
            this.QTY = 0;
            this.AMOUNT = 0;
            this.SUB_MENU_NOTE = null;
            this.RELATION_CODE = null;
        }
        #endregion

        #region ICloneable Members...
        /// <summary>
        /// The sub rows are copied into a new List&lt;OrderDetailSub&gt; whatever IList type the
        /// original held. Null entries are not carried over.
        /// </summary>
        public object Clone()
        {
            OrderDetail c = (OrderDetail)this.MemberwiseClone();

            if (this.ORDER_DETAIL_SUB != null)
            {
                c.ORDER_DETAIL_SUB = new List<OrderDetailSub>();
                foreach (OrderDetailSub o in this.ORDER_DETAIL_SUB)
                {
                    if (o == null)
                        continue;
                    c.ORDER_DETAIL_SUB.Add((OrderDetailSub)o.Clone());
                }
            }
            return c;
        }
        #endregion

        #region Method...
        /// <summary>
        /// Example: AMOUNT 3000 and QTY 3 give PRICE 9000, and with a 15 rate DISCOUNTEDPRICE is
        /// 9000 * 85 * 0.01 = 7650.
        /// </summary>
        public void Calc()
        {
            this.PRICE = this.AMOUNT * this.QTY;

            if (this.APPLYDISCOUNT && this.DISCOUNTRATE > 0)
            {
                // The result is cast to long, which truncates any fraction. A rate above 100 makes
                // the factor negative, so the discounted price goes below zero.
                this.DISCOUNTEDPRICE = (long)((float)PRICE * (float)(100 - this.DISCOUNTRATE) * 0.01);
            }
            else
            {
                this.DISCOUNTEDPRICE = PRICE;
            }
        }
        #endregion
    }
    #endregion

    #region OrderDetailMigration...
    /// <summary>
    /// MemberwiseClone keeps the runtime type, so the inherited Clone returns an
    /// OrderDetailMigration with both dates copied.
    /// </summary>
    public class OrderDetailMigration : OrderDetail
    {
        public DateTime CREATE_DATE;
        public DateTime UPDATE_DATE;

        public OrderDetailMigration()
        {
        }
    }
    #endregion


    #region OrderDetailHistory..
    /// <summary>
    /// Snapshot of an OrderDetail without PRICE, DISCOUNTEDPRICE or sub rows, tagged with the
    /// modification number it belongs to.
    /// </summary>
    public class OrderDetailHistory
    {
        public string ORDER_NO { get; set; }
        public int NO { get; set; }
        public string GOODS_CODE { get; set; }
        public int QTY { get; set; }
        public long AMOUNT { get; set; }
        public bool APPLYDISCOUNT { get; set; }
        public int DISCOUNTRATE { get; set; }
        public int MODIFY_NO { get; set; }

        public string SUB_MENU_NOTE { get; set; }
        public string GOODS_NAME { get; set; }
        public string RELATION_CODE { get; set; }

        #region Constructor...
        public OrderDetailHistory()
        {
            this.QTY = 0;
            this.AMOUNT = 0;
            this.MODIFY_NO = 1;
            this.SUB_MENU_NOTE = null;
            this.RELATION_CODE = null;
        }
        #endregion

        #region Method...
        /// <summary>
        /// Returns false without changing any field when OD is null or iModifyNo is 0 or less.
        /// Otherwise it copies the line's identifying, quantity, price and discount fields.
        /// </summary>
        public bool SetData(OrderDetail OD, int iModifyNo)
        {
            if (OD == null)
            {
                return false;
            }

            if (iModifyNo <= 0)
            {
                return false;
            }

            ORDER_NO = OD.ORDER_NO;
            NO = OD.NO;
            GOODS_CODE = OD.GOODS_CODE;
            QTY = OD.QTY;
            AMOUNT = OD.AMOUNT;
            APPLYDISCOUNT = OD.APPLYDISCOUNT;
            DISCOUNTRATE = OD.DISCOUNTRATE;
            MODIFY_NO = iModifyNo;
            GOODS_NAME = OD.GOODS_NAME;
            SUB_MENU_NOTE = OD.SUB_MENU_NOTE;
            RELATION_CODE = OD.RELATION_CODE;
            return true;
        }
        #endregion


        #region ICloneable Members...
        /// <summary>
        /// A shallow copy is a full copy here because every member is a value type or a string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

    }
    #endregion

    #region OrderDetailHistoryMigration..
    public class OrderDetailHistoryMigration : OrderDetailHistory
    {
        public DateTime CREATE_DATE;
        public OrderDetailHistoryMigration()
        {
        }
    }
    #endregion

    #region CODHList...
    /// <summary>
    /// Pairs one modification number with its legacy and V2 history snapshots.
    /// </summary>
    public class CODHList
    {
        public int m_iModifyNo;

        public List<OrderDetailHistory> m_List = new List<OrderDetailHistory>();
        public List<V2OrderGoodsHistory> m_ListV2 = new List<V2OrderGoodsHistory>();

        public object Clone()
        {
            CODHList c = (CODHList)this.MemberwiseClone();

            // An empty list is not rebuilt, so the clone and the original keep referring to the
            // same empty list object.
            if (m_List.Count > 0)
            {
                c.m_List = new List<OrderDetailHistory>();
                foreach (OrderDetailHistory o in m_List)
                {
                    // Unlike the Order and OrderDetail clones, null entries are not skipped, so a
                    // null in either list throws NullReferenceException.
                    c.m_List.Add((OrderDetailHistory)o.Clone());
                }
            }

            if (m_ListV2.Count > 0)
            {
                c.m_ListV2 = new List<V2OrderGoodsHistory>();
                foreach (V2OrderGoodsHistory o in m_ListV2)
                {
                    c.m_ListV2.Add((V2OrderGoodsHistory)o.Clone());
                }
            }

            return c;
        }
    }
    #endregion

    #region OrderSummery...
    /// <summary>
    /// CNT and PAYMENT are set explicitly, and the paid-split fields start at int's default of 0.
    /// </summary>
    public class OrderSummery
    {
        public int CNT { get; set; }
        public int PAYMENT { get; set; }

        public int PAID { get; set; }
        public int MPAIDCASH { get; set; }
        public int MPAIDCARD { get; set; }
        public int MPAIDFINTECH { get; set; }
        public int MPAIDSIMPLE { get; set; }


        public OrderSummery()
        {
            this.CNT = 0;
            this.PAYMENT = 0;
        }
    }
    #endregion

    #region ProductCodeDeviceID..
    public class ProductCodeDeviceID
    {
        public string PRODUCT_CODE { get; set; }
        public string DEVICE_ID { get; set; }
        /// <summary>
        /// Defaults to empty strings, so readers get "" rather than null when nothing was loaded.
        /// </summary>
        public ProductCodeDeviceID()
        {
            this.PRODUCT_CODE = "";
            this.DEVICE_ID = "";
        }
    }
    #endregion

    #region OrderChannelSummary..
    /// <summary>
    /// One aggregated row per PAYMENT_METHOD code, consumed by the OrderChannelSummary list
    /// constructor.
    /// </summary>
    public class OrderPayment
    {
        public string PAYMENT_METHOD { get; set; }
        public int CNT { get; set; }
        public int PAYMENT { get; set; }

        public int MPAIDCASH { get; set; }
        public int MPAIDCARD { get; set; }
        public int MPAIDFINTECH { get; set; }

        public OrderPayment()
        {
            this.PAYMENT_METHOD = "";
            this.CNT = 0;
            this.PAYMENT = 0;
        }
    }

    public class OrderChannelSummary
    {
        public int CNT { get; set; }
        public int PAYMENT_TOTAL { get; set; }

        public int PAYMENT_CASH { get; set; }
        public int PAYMENT_CARD { get; set; }
        public int PAYMENT_FINTECH { get; set; }

        public int PAYMENT_UNPAID { get; set; }
        public int PAYMENT_PREPAID { get; set; }


        public OrderChannelSummary()
        {
            this.CNT = 0;
            this.PAYMENT_TOTAL = 0;
            this.PAYMENT_CASH = 0;
            this.PAYMENT_CARD = 0;
            this.PAYMENT_FINTECH = 0;
            this.PAYMENT_UNPAID = 0;
            this.PAYMENT_PREPAID = 0;
        }

        /// <summary>
        /// Every row adds its CNT and PAYMENT to the totals, and the method code decides which
        /// bucket also receives it. A null list throws on ForEach.
        /// </summary>
        public OrderChannelSummary(List<OrderPayment> opm)
        {
            this.CNT = 0;
            this.PAYMENT_TOTAL = 0;
            this.PAYMENT_CASH = 0;
            this.PAYMENT_CARD = 0;
            this.PAYMENT_FINTECH = 0;
            this.PAYMENT_UNPAID = 0;
            this.PAYMENT_PREPAID = 0;

            // Example: a "C" row (CNT 2, PAYMENT 10000) and an "M" row (CNT 1, PAYMENT 8000,
            // MPAIDCASH 3000, MPAIDCARD 5000) give CNT 3, PAYMENT_TOTAL 18000, PAYMENT_CARD 15000
            // and PAYMENT_CASH 3000.
            opm.ForEach(o =>
            {
                switch (o.PAYMENT_METHOD)
                {
                    case "P":
                        this.PAYMENT_TOTAL += o.PAYMENT;
                        this.PAYMENT_PREPAID += o.PAYMENT;
                        this.CNT += o.CNT;
                        break;
                    case "C":
                        this.PAYMENT_CARD += o.PAYMENT;
                        this.PAYMENT_TOTAL += o.PAYMENT;
                        this.CNT += o.CNT;
                        break;
                    case "S":
                        this.PAYMENT_CASH += o.PAYMENT;
                        this.PAYMENT_TOTAL += o.PAYMENT;
                        this.CNT += o.CNT;
                        break;
                    case "F":
                        this.PAYMENT_FINTECH += o.PAYMENT;
                        this.PAYMENT_TOTAL += o.PAYMENT;
                        this.CNT += o.CNT;
                        break;
                    case "N":
                        this.PAYMENT_UNPAID += o.PAYMENT;
                        this.PAYMENT_TOTAL += o.PAYMENT;
                        this.CNT += o.CNT;
                        break;
                    // Split rows are spread by their MPAIDCASH, MPAIDCARD and MPAIDFINTECH columns
                    // rather than by PAYMENT, so any share outside those three columns reaches
                    // only PAYMENT_TOTAL.
                    case "M":
                        this.PAYMENT_CASH += o.MPAIDCASH;
                        this.PAYMENT_CARD += o.MPAIDCARD;
                        this.PAYMENT_FINTECH += o.MPAIDFINTECH;
                        this.PAYMENT_TOTAL += o.PAYMENT;
                        this.CNT += o.CNT;
                        break;
                    // Unknown or null codes add only to CNT and PAYMENT_TOTAL, so the buckets need
                    // not add up to the total.
                    default:
                        this.PAYMENT_TOTAL += o.PAYMENT;
                        this.CNT += o.CNT;
                        break;
                }

            });
        }
    }

    /// <summary>
    /// Adds the DELIVERY_MAN key, so the inherited count and paid totals can be kept per delivery
    /// person.
    /// </summary>
    public class DeliveryManSummery : OrderSummery
    {
        public string DELIVERY_MAN { get; set; }
    }
    #endregion

    #region OrderDetailSub...
    public class OrderDetailSub : ICloneable
    {
        public string ORDER_NO { get; set; }
        public string GOODS_CODE { get; set; }
        public string RELATION_CODE { get; set; }
        public int MENU_ORDER { get; set; }
        public string NAME { get; set; }
        public int QUANTITY { get; set; }
        public int PRICE { get; set; }			//단가
        public int AMOUNT { get; set; }
        public DateTime CREATE_DATE { get; set; }
        public DateTime UPDATE_DATE { get; set; }

        #region ICloneable Members...
        /// <summary>
        /// A shallow copy is a full copy here because every member is a value type or a string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }

    #endregion


    #region OrderReason...
    public class OrderReason : ICloneable
    {
        public string ORDER_NO { get; set; }
        public string REASON_TYPE { get; set; }
        public string WRITER { get; set; }
        public string REASON { get; set; }
        public DateTime CREATE_DATE { get; set; }

        #region ICloneable Members...
        /// <summary>
        /// A shallow copy is a full copy here because every member is a value type or a string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }

    #endregion

    #region OrderGood...
    public class OrderGood
    {
        public string GOODS_NAME { get; set; }
        public string GOODS_CODE { get; set; }
        public long GOODS_QTY { get; set; }
        public long GOODS_AMOUNT { get; set; }
    }
    #endregion
}
