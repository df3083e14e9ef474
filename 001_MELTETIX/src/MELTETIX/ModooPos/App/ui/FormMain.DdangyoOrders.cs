/*
 * Turns raw serial print pages from the Ddangyo delivery app, and from a generic order-app printer
 * stream, into POS actions. Ddangyo pages may be echoed to a serial printer, then parsed into
 * customer or store order papers. These are paired in mDdangyoLastOrder, a pending order that a
 * 3-second WinForms timer flushes if its partner paper never arrives. Each completed or flushed
 * pair is registered as a delivery order, with customer, goods, history, printing, sending and
 * sound steps in a fixed order. The order-app receiver is opened and closed through two methods
 * that return integer status codes, and its pages go as raw bytes plus extracted text to an
 * order-sheet collection API. Handlers reached from other threads call themselves again on the UI
 * thread through Invoke, so the pending order and the timer are used on that thread.
 */
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui.main;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model.openapi;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.Library;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.order;
using System.Threading;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using Nanoid;
using QUADARIO.CydeNia.App.V2.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;
using ApiUtils = MELTETIX.ModooPos.App.common.ApiUtils;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase
        , IMessageFilter
        , KtCallManagerEvent
        , LgUCallManagerEvent
    {
        #region _delivery_ddangyo member
        /// <summary>
        /// Registers one Ddangyo order, built from a store paper, a customer paper or both, as a
        /// delivery order. Duplicates are checked first. The customer and order records are then
        /// built from the paper and saved together with the goods and their history. After that the
        /// delivery-app history is written, and the order is printed, sent, announced and passed to
        /// the delivery agency, in that order.
        /// </summary>
        private void receiveDdangyoOrder(Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order orderDdangyo)
        {
            // Invoke blocks the calling thread until the UI thread has run the whole registration,
            // including any dialog it shows.
            if (this.InvokeRequired)
            {
                this.Invoke(new receiveDdangyoOrderDelegate(receiveDdangyoOrder), new object[] { orderDdangyo });
                return;
            }

            try
            {
                // The store paper is used when both papers are present, and the customer paper
                // otherwise; when both are null nothing is registered.
                DeliveryAppOrderPaper orderPaper = orderDdangyo.store == null ? orderDdangyo.customer : orderDdangyo.store;
                if (orderPaper != null)
                {
                    DdangyoOrderManager manager = new DdangyoOrderManager();
                    DateTime orderDateTimeNow = DateTime.UtcNow.AddHours(9);

                    QUADARIO.CydeNia.App.Model.DeliveryAppHistory oldDdangyoAppHistory = manager.findDeliveryAppHistoryByOrderPaper(orderPaper);
                    if (oldDdangyoAppHistory != null)
                    {
                        // If an order with the same app order number is still being processed, the
                        // duplicate is dropped with a toast; otherwise the user decides whether to
                        // register it again, with No as the default button.
                        IList<QUADARIO.CydeNia.App.Model.Order> orderList = _dao.SelectOrderListInProcessingAppOrder(orderPaper.orderNumber, null, null);
                        if (orderList != null && orderList.Count > 0)
                        {
                            ToastsManager.toastsInformation("이미 등록된 주문입니다.\r\n주문번호 : " + oldDdangyoAppHistory.ORDER_NO_MYBELL, 5000);
                            return;
                        }

                        DialogResult result = MessageBox.Show(this, "이미 등록된 \"땡겨요\" 주문입니다.\r\n주문번호 : " + oldDdangyoAppHistory.ORDER_NO_MYBELL + "\r\n\r\n새로운 주문으로 다시 등록 하시겠습니까?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        // Any answer other than Yes, including closing the dialog, abandons the
                        // paper.
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    // When an address can't be split, the helpers return null and the fields below
                    // fall back to an empty first line with the whole raw address as the second
                    // line.
                    AddressUtils.AddressPart landLotBasedAddress = AddressUtils.splitAddressLandLotBased(orderPaper.landLotBasedAddress, false);
                    AddressUtils.AddressPart roadNameAddress = AddressUtils.splitAddressRoadName(orderPaper.roadNameAddress, false);

                    // A 21-character random ID drawn from a 64-symbol alphabet; printing and
                    // sending below refer to the order by it.
                    String orderUuid = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21);
                    String orderNo = OrderUtils.generateOrderNo(_dao, "D");
                    String orderTypeMybell = DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB(orderPaper.orderTypeSub);

                    String paymentMethodMybell = DeliveryAppOrderPaper.getPAYMENT_METHOD(orderPaper);
                    // Only payment method "P", compared case-insensitively, gets a prepaid company
                    // code; every other method leaves it empty.
                    String prepaidCmpCode = string.Compare(paymentMethodMybell, "P", true) == 0 ? "PP016" : string.Empty;

                    // Dashes are removed, so 010-1234-5678 is stored as 01012345678.
                    String orderTelNum = orderPaper.phone.Replace("-", string.Empty);
                    String customerAddress1 = landLotBasedAddress == null ? string.Empty : (landLotBasedAddress.main + " " + landLotBasedAddress.middle);
                    String customerAddress2 = landLotBasedAddress == null ? orderPaper.landLotBasedAddress : landLotBasedAddress.sub;
                    String roadNameAddress1 = roadNameAddress == null ? string.Empty : (roadNameAddress.main + " " + roadNameAddress.middle);
                    String roadNameAddress2 = roadNameAddress == null ? orderPaper.roadNameAddress : roadNameAddress.sub;
                    String addrGubun = DeliveryAppOrderPaper.getADDRESS_GUBUN(orderPaper);
                    // The road address's middle part is shown when the address kind is "R" (in any
                    // case) and the road split succeeded; otherwise the land-lot middle part is
                    // shown, or empty when that split failed too.
                    String displayAddr = string.Compare(addrGubun, "R", true) == 0 && roadNameAddress != null ? roadNameAddress.middle : (landLotBasedAddress == null ? string.Empty : landLotBasedAddress.middle);

                    // The store name comes from the customer paper when it has a non-empty one,
                    // otherwise from the store paper, and it stays null when there is no store
                    // paper.
                    String orderStore = orderDdangyo.customer == null || string.IsNullOrEmpty(orderDdangyo.customer.orderStore) ? (orderDdangyo.store == null ? null : orderDdangyo.store.orderStore) : orderDdangyo.customer.orderStore;
                    // Bowl recovery is marked "R" only when both retrieve-bowl settings are on.
                    String recoveryStatus = Settings.Data.operation_management.use_retrieve_bowl && Settings.Data.operation_management.use_retrieve_bowl_always ? "R" : "N";

                    // An existing customer found for the paper is reused; otherwise a new record
                    // is built from the dash-free, trimmed phone and the split addresses, with
                    // zero points.
                    Customer customer = manager.findMybellCustomer(orderPaper);
                    if (customer == null)
                    {
                        customer = new Customer
                        {
                            CUSTOMER_TEL_NUM = orderPaper.phone.Replace("-", string.Empty).Trim(),
                            CUSTOMER_NAME = DdangyoOrderManager.NAME,
                            ZIPCODE = string.Empty,
                            CUSTOMER_ADDRESS_1 = customerAddress1,
                            CUSTOMER_ADDRESS_2 = customerAddress2,
                            DISPLAY_ADDR = displayAddr,
                            BLD_ADDR_FLAG = string.Empty,
                            NEW_ZIPCODE = string.Empty,
                            ROAD_NAME_ADDRESS_1 = roadNameAddress1,
                            ROAD_NAME_ADDRESS_2 = roadNameAddress2,
                            ADDRESS_GUBUN = addrGubun,
                            CURRPOINT = 0
                        };
                    }

                    // The customer is saved in both cases, with the raw addresses passed
                    // alongside.
                    int saveCustomerCode = manager.saveMybellCustomer(customer, orderPaper.landLotBasedAddress, orderPaper.roadNameAddress);

                    // Prepayment sets both PAYMENT_STATUS and ORDER_PAY_TYPE below: complete and
                    // "prepay" when prepaid, otherwise not started and "afterpay".
                    bool isPaymentMethodPrepayment = OrderUtils.isPaymentMethodPrepayment(paymentMethodMybell);
                    // The app's order number and to-go number go into ORDER_NO_SUB and
                    // ORDER_NO_SUB2. AMOUNT and PAYMENT both take the paper amount, with no
                    // discount. The order starts in status "S", with cooking in process and
                    // serving not started, and the delivery fees stay at their defaults.
                    QUADARIO.CydeNia.App.Model.Order orderMybell = new QUADARIO.CydeNia.App.Model.Order
                    {
                        ORDER_UUID = orderUuid,
                        ORDER_NO = orderNo,
                        ORDER_NO_SUB = orderPaper.orderNumber,
                        ORDER_NO_SUB2 = orderPaper.orderTogoNumber,
                        CUSTOMER_TEL_NUM = customer.CUSTOMER_TEL_NUM,
                        ZIPCODE = string.Empty,
                        CUSTOMER_ADDRESS_1 = customerAddress1,
                        CUSTOMER_ADDRESS_2 = customerAddress2,
                        NEW_ZIPCODE = string.Empty,
                        ROAD_NAME_ADDRESS_1 = roadNameAddress1,
                        ROAD_NAME_ADDRESS_2 = roadNameAddress2,
                        ADDRESS_GUBUN = addrGubun,
                        DISPLAY_ADDR = displayAddr,
                        PAYMENT_METHOD = paymentMethodMybell,
                        ORDER_TYPE = "D",
                        ORDER_TYPE_SUB = orderTypeMybell,
                        ORDER_PACKAGE_FLAG = string.Empty,
                        ORDERED_STORE_NAME = orderStore,
                        AMOUNT = orderPaper.amount,
                        PAYMENT = orderPaper.amount,
                        DISCOUNT = 0,
                        DISCOUNT_TYPE = string.Empty,
                        DISCOUNT_AMOUNT = 0,
                        ORDER_DATE = DateTime.Now,
                        ORDER_MEMO = orderPaper.request,
                        ORDER_STATUS = "S",
                        PREPAIDCMPCODE = prepaidCmpCode,
                        MPAIDPOINT = 0,
                        RECOVERY_STATUS = recoveryStatus,
                        CUSTOMER_NAME = string.Empty,
                        OrderGoodsList = manager.getMybellV2OrderGoods(orderNo, orderPaper, orderTypeMybell, String.Empty),
                        ORDER_FROM = DdangyoOrderManager.NAME,
                        ORDER_TEL_NUM = orderTelNum,
                        LAND_LOT_BASED_ADDRESS = orderPaper.landLotBasedAddress,
                        ROAD_NAME_ADDRESS = orderPaper.roadNameAddress,
                        PRODUCT_CODE = GlobalValue.ProductCode,
                        DEVICE_ID = GlobalValue.DEVICE_ID,
                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",
                        PAYMENT_STATUS = isPaymentMethodPrepayment ? "inComplete" : "inBefore",
                        ORDER_PAY_TYPE = isPaymentMethodPrepayment ? "prepay" : "afterpay",
                        BASE_DELIVERY_FEE = default,
                        EXTRA_DELIVERY_FEE = default
                    };

                    // A missing or empty goods list only raises a toast; the order is still saved,
                    // without goods.
                    if (orderMybell.OrderGoodsList == null || orderMybell.OrderGoodsList.Count < 1)
                    {
                        ToastsManager.toastsError(string.Format("땡겨요 주문 상품을 확인 할 수 없습니다."), 10000);
                    }

                    // SaveOrderInfor takes the order by ref, so the ORDER_NO copied onto each
                    // goods item is read from the order after the save.
                    if (_dao.SaveOrderInfor(ref orderMybell, false))
                    {
                        // Goods are saved one at a time; a negative code reports that item, and
                        // the loop goes on with the rest.
                        foreach (V2OrderGoods goods in orderMybell.OrderGoodsList ?? new List<V2OrderGoods>())
                        {
                            if (goods != null)
                            {
                                goods.ORDER_NO = orderMybell.ORDER_NO;
                                int insertCode = _dao.V2SaveOrderGoods(goods);
                                if (insertCode < 0)
                                {
                                    ToastsManager.toastsError(string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, insertCode), 10000);
                                }
                            }
                        }

                        // Each goods item then gets a history row, with 1 as the second argument;
                        // failures are reported the same way without stopping the loop.
                        foreach (V2OrderGoods goods in orderMybell.OrderGoodsList ?? new List<V2OrderGoods>())
                        {
                            if (orderMybell != null)
                            {
                                int historyCode = _dao.V2InsertOrderGoodsHistory(goods, 1);
                                if (historyCode < 0)
                                {
                                    ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, historyCode), 10000);
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Error("땡겨요 주문을 저장 할 수 없습니다.\r\n땡겨요 주문을 확인 하십시오.");
                        return;
                    }

                    // The delivery list is refreshed and, if the pop-up setting allows, the window
                    // is raised before the delivery-app history row is written.
                    if (_subMain != null)
                    {
                        _subMain.ISM_Show_OrderDelivery();
                    }

                    if (QUADARIO.CydeNia.App.Utils.SettingPopUp.isEnabledPopUpOrderApp())
                    {
                        windowBringToTop();
                    }

                    // A negative code returns here, before printing, sending, sound and the
                    // delivery-agency call, although the order and its goods are already saved.
                    int appHistoryCode = manager.insertDeliveryAppHistory(orderNo, customer.CUSTOMER_TEL_NUM, orderDdangyo);
                    if (appHistoryCode < 0)
                    {
                        MessageBox.Error("배달앱 주문을 정상적으로 처리 할 수 없습니다.\r\n땡겨요 주문을 확인 하십시오.");
                        return;
                    }

                    // The order paper prints only when the Ddangyo print setting is on and
                    // Print_Check_PayMethod returns true for this order.
                    if (Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORDER_PAPER_PRINT && PrinterMgr.Print_Check_PayMethod(orderMybell))
                    {
                        CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, orderMybell.ORDER_UUID, orderMybell.ORDER_NO, null, -1, bPrintGoods: true);
                    }

                    // In order-POS mode the order goes out through sendPlaceOrder with its number,
                    // its UUID and 1; otherwise sendPlacedOrder gets the number and true.
                    if (GlobalValue.IsOrderPosMode)
                    {
                        OrderUtils.sendPlaceOrder(orderMybell.ORDER_NO, orderMybell.ORDER_UUID, 1);
                    }
                    else
                    {
                        OrderUtils.sendPlacedOrder(orderMybell.ORDER_NO, true);
                    }

                    // The sound and the delivery-agency call come last; the agency call gets both
                    // the saved order and the Ddangyo papers it came from.
                    SoundManager.playSoundOrder(orderMybell, Properties.Settings.Default.DELIVERY_APP_DDANGYO_NOTIFICATION_SOUND);
                    DeliveryUtils.callDeliveryAgencyCallAfterOrder(this, _subMain, _dao, orderMybell, orderDdangyo);
                }
            }
            catch (Exception ex)
            {
                // Any failure while registering is shown to the user.
                MessageBox.Error("땡겨요 주문을 정상적으로 처리 할 수 없습니다.\r\n땡겨요 주문을 확인 하십시오.\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Processes the pending order, if any, after clearing it, so a slip or timer tick that
        /// comes while its processing shows a dialog neither processes it again nor has the order
        /// it starts cleared afterwards.
        /// </summary>
        private void receiveDdangyoLasterOrder()
        {
            Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order lastOrder = mDdangyoLastOrder;
            mDdangyoLastOrder = null;
            if (lastOrder != null)
            {
                receiveDdangyoOrder(lastOrder);
            }
        }

        /// <summary>
        /// Pairs a customer paper and a store paper of one order in mDdangyoLastOrder. A paper that
        /// fills the empty slot of a pending order completes it, and the order is processed at
        /// once. A paper that finds its own slot already taken flushes the pending order alone and
        /// becomes the new pending order. A lone paper waits for the 3-second timer. Any other
        /// paper type flushes whatever is pending. All exceptions are swallowed.
        /// </summary>
        private void receiveDdangyoOrderPaper(Module.DeliveryAppOrderAnalysis.Ddangyo.Model.OrderPaper orderPaper)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new receiveDdangyoOrderPaperDelegate(receiveDdangyoOrderPaper), new object[] { orderPaper });
                return;
            }

            try
            {
                if (orderPaper == null)
                {
                    return;
                }

                // Example: a store paper arrives first and leaves {customer null, store set}
                // pending with the timer running; the customer paper then fills the empty slot,
                // and the pair is processed at once.
                if (orderPaper.orderPaperType == DeliveryAppOrderPaper.OrderPaperType.CustomerPaper)
                {
                    if (mDdangyoLastOrder == null)
                    {
                        mDdangyoLastOrder = new Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order
                        {
                            customer = orderPaper,
                            store = null
                        };

                        startDdangyoOrderTimer();
                    }
                    else if (mDdangyoLastOrder.customer == null && mDdangyoLastOrder.store == null)
                    {
                        // A pending order with both slots empty is reused rather than replaced,
                        // and the timer restarts for the full 3 seconds.
                        mDdangyoLastOrder.customer = orderPaper;
                        startDdangyoOrderTimer();
                    }
                    else
                    {
                        if (mDdangyoLastOrder.customer == null)
                        {
                            mDdangyoLastOrder.customer = orderPaper;

                            // The pair is complete, so the wait ends and the order is processed
                            // now.
                            stopDdangyoOrderTimer();
                            receiveDdangyoLasterOrder();
                        }
                        else
                        {
                            // A second customer paper arrives while one is pending: the old order
                            // is processed without a store paper, and the new paper takes its
                            // place. The field is replaced and the timer started before the call,
                            // so a tick during a registration dialog affects only the new paper.
                            stopDdangyoOrderTimer();
                            Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order lastOrder = mDdangyoLastOrder;

                            mDdangyoLastOrder = new Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order
                            {
                                customer = orderPaper,
                                store = null,
                            };

                            startDdangyoOrderTimer();
                            receiveDdangyoOrder(lastOrder);
                        }
                    }
                }
                else if (orderPaper.orderPaperType == DeliveryAppOrderPaper.OrderPaperType.StorePaper)
                {
                    // Mirrors the customer-paper branch above, with the store and customer slots
                    // swapped.
                    if (mDdangyoLastOrder == null)
                    {
                        mDdangyoLastOrder = new Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order
                        {
                            customer = null,
                            store = orderPaper
                        };

                        startDdangyoOrderTimer();
                    }
                    else if (mDdangyoLastOrder.customer == null && mDdangyoLastOrder.store == null)
                    {
                        mDdangyoLastOrder.store = orderPaper;
                        startDdangyoOrderTimer();
                    }
                    else
                    {
                        if (mDdangyoLastOrder.store == null)
                        {
                            mDdangyoLastOrder.store = orderPaper;

                            stopDdangyoOrderTimer();
                            receiveDdangyoLasterOrder();
                        }
                        else
                        {
                            stopDdangyoOrderTimer();
                            Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order lastOrder = mDdangyoLastOrder;

                            mDdangyoLastOrder = new Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order
                            {
                                customer = null,
                                store = orderPaper
                            };

                            startDdangyoOrderTimer();
                            receiveDdangyoOrder(lastOrder);
                        }
                    }
                }
                else
                {
                    // Papers of any other type never join a pair; they only flush what is already
                    // pending.
                    if (mDdangyoLastOrder != null)
                    {
                        stopDdangyoOrderTimer();
                        receiveDdangyoLasterOrder();
                    }
                }
            }
            catch (Exception)
            {
                // nothing, supress Exception
            }
        }

        /// <summary>
        /// Handles each raw Ddangyo print page. The page is first echoed unchanged to a serial
        /// printer when that setting is on, and is then parsed. Parsed papers go to the pairing
        /// logic. A recognised test print is confirmed to the user, and pages that can't be parsed
        /// or look incomplete are sent to a diagnosis API.
        /// </summary>
        public void ReceivedPageDdangyoEventHandler(byte[] receivedPage)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ReceivedPageDdangyoEventHandlerDelegate(ReceivedPageDdangyoEventHandler), new object[] { receivedPage });
                    return;
                }

                try
                {
                   if (Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT)
                    {
                        // A missing port or a baud rate below 1 only raises a toast, and a print
                        // exception is shown as a toast too; neither stops the parsing that
                        // follows.
                        if (string.IsNullOrEmpty(Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_PORT) || Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE < 1)
                        {
                            ToastsManager.toastsError("땡겨요 주문서 원본을 출력할 시리얼 프린터 정보를 확인 할 수 없습니다.", 10000);
                        }
                        else
                        {
                            SerialPrintDeliveryAppOrder.print(Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_DDANGYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE, SerialPrintDeliveryAppOrder.defaultParity, SerialPrintDeliveryAppOrder.defaultDataBits, SerialPrintDeliveryAppOrder.defaultStopBits, receivedPage, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ToastsManager.toastsError(ex.ToString(), 10000);
                }

                bool isSomeTestData = false;
                // A null result with isSomeTestData set is treated as the app's test print; a null
                // result without it is reported for diagnosis.
                Module.DeliveryAppOrderAnalysis.Ddangyo.Model.OrderPaper orderPaper = DdangyoOrderParser.parser(receivedPage, out isSomeTestData);
                if (orderPaper != null)
                {
                    // In order-POS mode, while orders can't be taken, the paper is dropped with a
                    // warning. By then the raw page may already have been printed above, and the
                    // paper never reaches the pending pair.
                    if (GlobalValue.IsOrderPosMode == true && GlobalValue.IsOrderAvailable == false)
                    {
                        ToastsManager.toastsWarning("배달 주문이 접수 되었으나 주문접수 할 수 없는 상태입니다.\r\n메인포스 주문 접수 가능하게 되면 땡겨요 주문서를 재출력 하십시오.", 10000);
                        return;
                    }

                    // Pairing runs before the completeness check below, so a suspect paper is
                    // still used as well as reported.
                    receiveDdangyoOrderPaper(orderPaper);
                    // A paper is reported when its type or payment is unknown, its menu is empty,
                    // its amount is below 1, or a customer paper lacks an order number, time or
                    // store; a customer paper with an amount below 1, however, is never reported.
                    // Example: a customer paper with amount 0 passes the first test, but the
                    // second part is false, so nothing is sent; a store paper with amount 0 is
                    // sent.
                    if ((orderPaper.orderPaperType == DeliveryAppOrderPaper.OrderPaperType.Unkown ||
                        orderPaper.payment == DeliveryAppOrderPaper.Payment.Unkown ||
                        orderPaper.listMenu == null || orderPaper.listMenu.Count < 1 ||
                        orderPaper.amount < 1 ||
                        (orderPaper.orderPaperType == DeliveryAppOrderPaper.OrderPaperType.CustomerPaper && (string.IsNullOrEmpty(orderPaper.orderNumber) || string.IsNullOrEmpty(orderPaper.orderDateTime) || string.IsNullOrEmpty(orderPaper.orderStore)))) &&
                        (orderPaper.orderPaperType != DeliveryAppOrderPaper.OrderPaperType.CustomerPaper || orderPaper.amount > 0)
                    )
                    {
                        // The diagnosis request carries the raw page, the app and module versions,
                        // the login details and the MAC address.
                        Module.DeliveryAppOrderAnalysis.RequestDiagnoseAPI.requestDiagnoseAsyncDdangyoSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, QUADARIO.CydeNia.App.Utils.CommonUtil.GetMACAddress(), "email", null);
                    }
                }
                else
                {
                    if (isSomeTestData == true)
                    {
                        ToastsManager.toastsInformation("땡겨요 테스트 인쇄 확인 하였습니다.\r\n땡겨요 연동이 정상적으로 연결 되었습니다.", 5000);
                        // Besides the toast, a confirmation slip is printed, so the link can be
                        // checked on paper.
                        Program.testPrint("모두의포스", new List<string> { "땡겨요 테스트 인쇄 확인 하였습니다.", "땡겨요 연동이 정상적으로 연결 되었습니다." });
                    }
                    else
                    {
                        Module.DeliveryAppOrderAnalysis.RequestDiagnoseAPI.requestDiagnoseAsyncDdangyoSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, QUADARIO.CydeNia.App.Utils.CommonUtil.GetMACAddress(), "email", null);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception that escapes the steps above also sends the page for diagnosis.
                Module.DeliveryAppOrderAnalysis.RequestDiagnoseAPI.requestDiagnoseAsyncDdangyoSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, QUADARIO.CydeNia.App.Utils.CommonUtil.GetMACAddress(), "email", null);
            }
        }

        /// <summary>
        /// Works as a one-shot timer: the tick stops and discards the timer, then flushes the
        /// pending order, so a paper whose partner hasn't arrived within 3 seconds is registered
        /// alone.
        /// </summary>
        public void DdangyoOrerTimerTick(Object Sender, EventArgs e)
        {
            try
            {
                stopDdangyoOrderTimer();
                if (mDdangyoLastOrder != null)
                {
                    receiveDdangyoLasterOrder();
                }
            }
            catch (Exception)
            {
                //nothing, supress Exception
            }
        }

        /// <summary>
        /// Stopping sets the field to null, so each start builds a new timer; every paper therefore
        /// restarts the full 3000 ms wait rather than continuing the old one.
        /// </summary>
        private void startDdangyoOrderTimer()
        {
            stopDdangyoOrderTimer();

            if (this.mDdangyoOrerTimer == null)
            {
                this.mDdangyoOrerTimer = new System.Windows.Forms.Timer();
                this.mDdangyoOrerTimer.Interval = 3000;
                this.mDdangyoOrerTimer.Tick += new System.EventHandler(DdangyoOrerTimerTick);
            }

            this.mDdangyoOrerTimer.Start();
        }

        /// <summary>
        /// Setting the field to null is what makes the next start create a new timer.
        /// </summary>
        private void stopDdangyoOrderTimer()
        {
            if (this.mDdangyoOrerTimer != null)
            {
                this.mDdangyoOrerTimer.Stop();
                this.mDdangyoOrerTimer = null;
            }
        }
        #endregion _delivery_ddangyo member

        #region member _app_order_print_analysis
        /// <summary>
        /// Returns -10 for an unpaid version, 1 when analysis is off, 10 when both ports are empty,
        /// -1 when only one port is set, -2 when opening fails, 0 when the receiver is open, and
        /// -99 on an exception. Any existing receiver is closed first, so calling this again
        /// reopens it with the current settings.
        /// </summary>
        public int initAppOrderPrintAnalysisReceiver()
        {
            try
            {
                closeAppOrderPrintAnalysisReceiver();

                if (CommonUtil.isPaidVersion() == true)
                {
                    //Open
                    if (Properties.Settings.Default.ORDER_APP_ANALYSIS_USE)
                    {
                        string outCom = Properties.Settings.Default.ORDER_APP_ANALYSIS_OUT;
                        string inCom = Properties.Settings.Default.ORDER_APP_ANALYSIS_IN;
                        if(string.IsNullOrEmpty(outCom) == true && string.IsNullOrEmpty(inCom) == true)
                        {
                            return 10;
                        }
                        else if (string.IsNullOrEmpty(outCom) == true || string.IsNullOrEmpty(inCom) == true)
                        {
                            return -1;
                        }

                        // Only the input port is opened, at a fixed 9600 baud; the output port is
                        // checked for emptiness but not used here.
                        mAppOrderPrintAnalysisSerialPrintParser = createOrderAppSerialPrintParser(inCom, 9600, ReceivedPageAppOrderPrintAnalysisEventHandler);

                        int resultOpenCode = mAppOrderPrintAnalysisSerialPrintParser.open();
                        if (resultOpenCode < 0)
                        {
                            // The parser stays assigned after a failed open, so a later close
                            // still closes and disposes it.
                            return -2;
                        }

                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
                return -10;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// Returns 0 after closing and disposing the receiver and clearing the field, 1 when none
        /// was open, and -99 on an exception.
        /// </summary>
        public int closeAppOrderPrintAnalysisReceiver()
        {
            try
            {
                //Close
                if (mAppOrderPrintAnalysisSerialPrintParser != null)
                {
                    mAppOrderPrintAnalysisSerialPrintParser.close();
                    mAppOrderPrintAnalysisSerialPrintParser.Dispose();
                    mAppOrderPrintAnalysisSerialPrintParser = null;
                    return 0;
                }
                return 1;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// With analysis on, the raw page is echoed to the configured serial printer, then both the
        /// raw bytes and the page's text go to the order-sheet collection API, and a failed call
        /// shows the API's message in a warning. All exceptions are swallowed.
        /// </summary>
        public void ReceivedPageAppOrderPrintAnalysisEventHandler(byte[] receivedPage)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ReceivedPageAppOrderPrintAnalysisEventHandlerDelegate(ReceivedPageAppOrderPrintAnalysisEventHandler), new object[] { receivedPage });
                    return;
                }

                if(Properties.Settings.Default.ORDER_APP_ANALYSIS_USE)
                {
                    //Print 원본 Print
                    try
                    {
                        if (Properties.Settings.Default.ORDER_APP_ANALYSIS_ORIGINAL_ORDER_PAPER_PRINT)
                        {
                            if (string.IsNullOrEmpty(Properties.Settings.Default.ORDER_APP_ANALYSIS_ORIGINAL_ORDER_PAPER_PRINT_PORT) || Properties.Settings.Default.ORDER_APP_ANALYSIS_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE < 1)
                            {
                                ToastsManager.toastsError("주문앱 주문서 원본을 출력할 시리얼 프린터 정보를 확인 할 수 없습니다.", 10000);
                            }
                            else
                            {
                                SerialPrintDeliveryAppOrder.print(Properties.Settings.Default.ORDER_APP_ANALYSIS_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.ORDER_APP_ANALYSIS_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE, SerialPrintDeliveryAppOrder.defaultParity, SerialPrintDeliveryAppOrder.defaultDataBits, SerialPrintDeliveryAppOrder.defaultStopBits, receivedPage, false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ToastsManager.toastsError(ex.ToString(), 10000);
                    }

                    //Analysis
                    List<string> lineResult = SerialPrintParser.getText(receivedPage);
                    // Lines are joined with "\n" and NUL characters are removed; a null line list
                    // gives empty text, but the raw bytes are still sent.
                    string recived = lineResult == null ? string.Empty : string.Join("\n", lineResult.ToArray());
                    recived = recived.Replace("\0", string.Empty);

                    RestApiResult<Dictionary<string, Object>> result = QUADARIO.CydeNia.App.OrderSheetProcess.OpenApi.OSPApi.orderSheetCollect(receivedPage, recived, GlobalValue.LoginID, Properties.Settings.Default.ORDER_APP_ANALYSIS_NAME, Properties.Settings.Default.ORDER_APP_ANALYSIS_STORE_NAME);
                    if (ApiUtils.isSuccess(result) == false)
                    {
                        ToastsManager.toastsWarning(string.Format("앱주문 분석 : {0}", ApiUtils.getResultMessage(result)), 10000);
                    }
                }
            }
            catch (Exception)
            {
                //nothing, supress Exception
            }
        }
        #endregion member _app_order_print_analysis
    }
}
