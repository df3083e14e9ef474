/*
 * Builds the paged delivery order list, switches the order list between its view modes, and keeps
 * the floor, table and shop order data that feed the shop table control. ShowOrderDelivery reloads
 * delivery orders from _dao while sales are open. It keeps its page position in _pageInfoDelivery
 * and fills listViewOrderDelivery with rows whose Tag is an OrderListViewItem. updateMybellMode
 * settles the requested mode against the settings, shows the matching panel and stores it in
 * m_mybellMode, and the dashboard buttons follow it with FillScreenData. The shop methods share
 * m_listShopTableSummarys, CurFloorIndex, m_listShopTables, m_listShopOrder and m_TFloor, so the
 * floor summaries must be loaded before anything that reads the current floor number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.common;
using System.Web;
using MELTETIX.ModooPos.App.ui.sales;
using Newtonsoft.Json.Linq;
using MELTETIX.ModooPos.App.order;
using Ionic.Zip;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using AxKTPCBizLib;
using AxKFTC_ASYNCFORPOSLib;
using MELTETIX.ModooPos.App.ui.control;
using MELTETIX.ModooPos.App.model.db;
using System.Collections.Concurrent;
using AxLGUBASEOPENAPILib;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.model;
using QUADARIO.CydeNia.App.Utils;
using TR;
using QUADARIO.CydeNia.App.V2.Model;
using Task = System.Threading.Tasks.Task;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.PackageOrder;
using MELTETIX.ModooPos.App.ui.waitingNumber;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace MELTETIX.ModooPos.App.ui.main
{
    public partial class FormMainOrderList : FormMainBase, ISubMain, IPaymentMgr
    {
		#region ui_member
		private void ShowOrderDelivery()
        {
			// Both the view and the cached list are emptied before the reload, so rows from a
			// previous page or filter never stay behind.
			this.listViewOrderDelivery.Items.Clear();

			// The old count is kept so that a change in the result size can throw away the current
			// page position.
			int _pre_count = _deliveryOrders?.Count ?? 0;

			if (_deliveryOrders != null)
				_deliveryOrders.Clear();

			// When sales are not opened the list becomes null, and every later count check treats
			// that as zero orders.
			_deliveryOrders = GlobalValue.IsSalesOpened ? _dao.selectMainOrderListDelivery(GlobalValue.SalesDate, mDeliveryOrderListFilter) : null;

			int _curr_count = _deliveryOrders?.Count ?? 0;

			int orderCnt = _curr_count;

			// A different number of orders makes the old page position meaningless, so PageInfo is
			// rebuilt from the new count.
			if (_pre_count != _curr_count)
			{
				_pageInfoDelivery = null;
			}

			if (_pageInfoDelivery == null)
				_pageInfoDelivery = new PageInfo(orderCnt, m_nPagePerDeliveryCount);

			// Pages are counted from 1 here, and a page of 0 would give a negative start index, so
			// it is raised to 1.
			if (_pageInfoDelivery.mCurPage == 0)
				_pageInfoDelivery.mCurPage++;

			_pageInfoDelivery.mItemCnt = orderCnt;

			// start is the first index on the page and end is one past its last, capped at the
			// item count. Example: 10 per page, page 3 and 25 orders give start 20 and end 25, so
			// orders 20 to 24 are shown.
			int start = (_pageInfoDelivery.mCurPage - 1) * _pageInfoDelivery.mItemPerPage; ;
			int end = (_pageInfoDelivery.mCurPage) * _pageInfoDelivery.mItemPerPage >= _pageInfoDelivery.mItemCnt ? _pageInfoDelivery.mItemCnt : (_pageInfoDelivery.mCurPage) * _pageInfoDelivery.mItemPerPage;

			if (!((_deliveryOrders?.Count ?? 0) <= 0))
			{
				// i counts only the rows on this page and drives the alternating row colours,
				// separately from the list index j.
				int i = 0;
				this.listViewOrderDelivery.BeginUpdate();

				for (int j = start; j < end; j++)
				{
					// The item's own text is empty, and each SubItems.Add after it fills the next
					// column, so the order of the Add calls sets the column layout.
					ListViewItem item = new ListViewItem(string.Empty);
					Order order = _deliveryOrders[j];

					bool _isDataProtectionOrder = OrderUtils.isDataProtectionOrder(order);
					// One database lookup per row. The agency call supplies the delivery man name
					// when the order has none, and it is also stored on the row tag.
					DeliveryAgencyCall deliveryAgencyCall = _dao.SelectDeliveryAgencyCallByOrderNo(order.ORDER_NO);

					bool _isPureDeliveryOrder = OrderUtils.isPureDeliveryOrder(order);
					bool useOrdNumCol = false;

					// Data-protection orders get a masked phone number here and a masked address
					// below.
					string orderPhoneNum = _isDataProtectionOrder ? "***-****-****" :
						StringUtils.toPhoneNumFormat(order.CUSTOMER_TEL_NUM);

					// When the order's delivery phone check fails, the cell shows the order number
					// and the customer number on two lines, and useOrdNumCol records that for the
					// tag.
					if (!_isDataProtectionOrder && !OrderUtils.matchDeliveryPhone(order))
					{
						orderPhoneNum = "주문번호 : " + StringUtils.toPhoneNumFormat(order.ORDER_TEL_NUM) + "\r\n" +
											"고객번호 : " + orderPhoneNum;
						useOrdNumCol = true;
					}

					int from = 0;
					// Maps the order source code to the display value from. Source codes not
					// listed in the switch leave it at 0.
					int orderFrom = OrderFrom.getFrom(order.ORDER_FROM);
					switch (orderFrom)
					{
						case 101:
							// For this source and the next, the sub order type picks between two
							// display values.
							from = DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(order.ORDER_TYPE_SUB) == DeliveryAppOrderPaper.OrderTypeSub.픽업주문 ? 8 : 2;
							break;
						case 102:
							from = DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(order.ORDER_TYPE_SUB) == DeliveryAppOrderPaper.OrderTypeSub.예약주문 ? 9 : 3;
							break;
						case 103:
							from = 6;
							break;
						case 104:
							from = 7;
							break;
						case 105:
							from = 10;
							break;
						case 106:
							from = 5;
							break;
						case 108:
							from = 12;
							break;
					}

                    // The _orderSheetFromIcon dictionary is checked only when the switch found no
                    // mapping and ORDER_FROM is not empty.
                    if (from == 0 && !string.IsNullOrEmpty(order.ORDER_FROM))
                    {
						if (_orderSheetFromIcon.TryGetValue(order.ORDER_FROM, out var __val))
							from = __val;
					}

					// Substring(4) drops the first four characters of ORDER_NO, so an order number
					// shorter than four characters throws here.
					item.SubItems.Add(new ListViewItem.ListViewSubItem(item, order.ORDER_NO.Substring(4), item.ForeColor, item.BackColor, null));
					item.SubItems.Add(orderPhoneNum);

					// The string dates overwrite the DateTime fields whenever they are present.
					// DateTime.Parse throws if the text does not parse, and nothing in this loop
					// catches it.
					if (!string.IsNullOrEmpty(order.SORDER_DATE))
						order.ORDER_DATE = DateTime.Parse(order.SORDER_DATE);
					if (!string.IsNullOrEmpty(order.SDELIVERY_START))
						order.DELIVERY_START = DateTime.Parse(order.SDELIVERY_START);

					string orderStatusText = OrderUtils.getOrderStatusDisplayTextShort(order);
					string orderAddress = _isDataProtectionOrder ? "*******" : OrderUtils.getDeliveryOrderDisplayAddress(order);

					// These three subitems hold fixed placeholder text for their columns. The real
					// menu summary is stored on the tag as displayOrderMenuSummary.
					ListViewItem.ListViewSubItem listViewSubItem = item.SubItems.Add("간략주문메뉴");

                    ListViewItem.ListViewSubItem listViewSubItem2 = item.SubItems.Add("");
					ListViewItem.ListViewSubItem listViewSubItem3 = item.SubItems.Add("");

					// 배달원
					item.SubItems.Add(string.IsNullOrEmpty(order.DELIVERY_MAN) ? deliveryAgencyCall != null ? deliveryAgencyCall.DELIVERY_MAN_NAME : string.Empty : order.DELIVERY_MAN);

					// 배민주문
					var _orderTypeSub = DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(order.ORDER_TYPE_SUB);
					// Rows get the red tint only when all three hold: display value 2, a sub type
					// other than 오더접수, and DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY switched
					// off.
					var _clsColor = from == 2 && _orderTypeSub != DeliveryAppOrderPaper.OrderTypeSub.오더접수 && !Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY;

					// 한줄 색상
					var _newColor = i++ % 2 == 1 ? Color.FromArgb(245, 248, 250) : Color.FromArgb(233, 238, 240);
					// The tint replaces the stripe colour, so tinted rows do not alternate.
					_newColor = _clsColor ? Color.FromArgb(255, 213, 213) : _newColor;

					item.BackColor = _newColor;
					// Only the subitems added so far get the row colour. The action and print
					// subitems added later are created with their own colours.
					foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
						subItem.BackColor = _newColor;

					// 데이터 보호등
					if (OrderUtils.isMateConnectOrder(order))
					{
						// The action column is chosen in priority order: a MATE order first, then
						// 오더접수 (with the package label when ORDER_PACKAGE_FLAG is "P"), then
						// pickup or reservation, and otherwise by source.
						item.SubItems.Add(new ListViewItem.ListViewSubItem(item, "MATE\r\n주문", Color.White, Color.FromArgb(255, 213, 213), null));
					}
					else if (_orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.오더접수)
					{
						if (order.ORDER_PACKAGE_FLAG == "P")
						{
							item.SubItems.Add(new ListViewItem.ListViewSubItem(item, PackageOrderDefine.D_PACKAGE_P_STRING, Color.Black, Color.FromArgb(235, 171, 17), null));
						}
						else
						{
							item.SubItems.Add(new ListViewItem.ListViewSubItem(item, DeliveryAppOrderPaper.getOrderTypeSubDisplayString(_orderTypeSub), Color.Black, Color.FromArgb(235, 171, 17), null));
						}
					}
					else if (_orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.픽업주문)
					{
						item.SubItems.Add(new ListViewItem.ListViewSubItem(item, DeliveryAppOrderPaper.getOrderTypeSubDisplayString(_orderTypeSub), Color.Black, Color.FromArgb(69, 193, 191), null));
					}
					else if (_orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.예약주문)	// "예약주문"
					{
						item.SubItems.Add(new ListViewItem.ListViewSubItem(item, DeliveryAppOrderPaper.getOrderTypeSubDisplayString(_orderTypeSub), Color.Black, Color.FromArgb(69, 193, 191), null));
					}
                    else
                    {
						if (orderFrom == 104)
						{
							// Source 104 shows its own source name instead of a delivery-call
							// button.
							item.SubItems.Add(new ListViewItem.ListViewSubItem(item, OrderFrom.getFromString(orderFrom), Color.White, Color.FromArgb(69, 193, 191), null));
						}
                        else
                        {
							// MATE CONNECT를 사용하고, 주문이 메이트 주문이 아닌경우 MATE 주문 버튼을 표시한다.
							if (GlobalValue.UseMateConnect & _isPureDeliveryOrder)
							{
								// With MATE connect enabled, a pure delivery order gets the MATE
								// call label. Other orders fall to the next branch, where only
								// pure delivery orders get a label and the rest get an empty cell.
								item.SubItems.Add(new ListViewItem.ListViewSubItem(item, "MATE\r\n배달호출", Color.White, Color.FromArgb(79, 165, 197), null));
							}
							else
							{
								item.SubItems.Add(new ListViewItem.ListViewSubItem(item, _isPureDeliveryOrder ? "등록하기" : string.Empty, Color.White, Color.FromArgb(79, 165, 197), null));
							}
						}
					}

					// 인쇄
					item.SubItems.Add("인쇄");

					// Details are loaded by ref after the row text is built, so only the goods
					// calculation and the tag below see the loaded details.
					OrderManager.GetOrderDetails(_dao, ref order);

					if (order.OrderGoodsList != null)
					{
						// One needCalculate flag is worked out per order and passed to the
						// calculate call of every goods line.
						var needCalculate = OrderUtils.isNeedCalculate(order);
						order.OrderGoodsList.ForEach(o => o.calculate(needCalculate));
					}

					// The tag carries preformatted display values. For example, an AMOUNT of 12500
					// becomes "12,500" through "#,##0", and ORDER_DATE is shown as month-day and
					// hour:minute.
					OrderListViewItem orderItem = new OrderListViewItem(order)
					{
						displayOrderFrom = from,
						displayOrderTime = order.ORDER_DATE.ToString("MM-dd HH:mm"),
						displayAmount = order.AMOUNT.ToString("#,##0"),
						displayStatus = orderStatusText,
						displayAddress = orderAddress,
						displayOrderNumber = useOrdNumCol,
						deliveryAgencyCall = deliveryAgencyCall,
						displayOrderMenuSummary = StringUtils.getOrderMenuSummary(order, Settings.Data.Layout.LayoutDeliverySmallView ? 0 : 3, Settings.Data.Layout.LayoutDeliverySmallView ? ", " : Environment.NewLine),
						displayOrderer = orderPhoneNum,
						displayPayment = OrderUtils.isPaymentMethodSimple(order) ? OrderUtils.getOrderPaymetSimpleTypeDisplayName2(order) : OrderUtils.getOrderPaymentMethodDisplayName(order),
						isMateConnect = OrderUtils.isMateConnectOrder(order),
						isBmAgent = OrderUtils.isBmagentOrder(order),
						isDataProtection = OrderUtils.isDataProtectionOrder(order),
						isPaymentCompleted = OrderUtils.isStatusInCompletePayment(order),
						isOrderCompleted = OrderUtils.isCompletedOrder(order)
					};
					item.Tag = orderItem;

					// With UseItemStyleForSubItems set to true, WinForms draws every subitem with
					// the item's own colours and font instead of each subitem's.
					item.UseItemStyleForSubItems = true;
					this.listViewOrderDelivery.Items.Add(item);
				}

				this.listViewOrderDelivery.EndUpdate();
			}

			// The view is invalidated even when no rows were added, so an emptied list is
			// repainted.
			this.listViewOrderDelivery.Invalidate();

			int totalPage = _pageInfoDelivery.GetTotalPages();

			// The label reads as current page over total, such as "2/5", and shows "0/0" when
			// there are no pages.
			this.labelDeliveryOderPage.Text = totalPage > 0 ? string.Format("{0}/{1}", _pageInfoDelivery.mCurPage, _pageInfoDelivery.GetTotalPages()) : "0/0";

			// Home and previous page are enabled only after page 1. End and next page are enabled
			// only before the last page.
			this.buttonOrderDeliveryPageHome.Enabled = this.buttonOrderDeliveryPgUp.Enabled = totalPage > 0 && _pageInfoDelivery.mCurPage > 1;
			this.buttonOrderDeliveryPageEnd.Enabled = this.buttonOrderDeliveryPgDn.Enabled = totalPage > 0 && _pageInfoDelivery.mCurPage < totalPage;
		}
		#endregion

		#region dp_event
		/// <summary>
		/// Unlike the other mode handlers, this one reapplies ALL even when it is already active,
		/// and it silently drops any exception.
		/// </summary>
		private void ChangeMode_ClickDashboard(object sender, EventArgs e)
		{
			try
			{
				updateMybellMode(ORDER_LIST_MODE.ALL);
				FillScreenData(false);
			}
			catch (Exception) { };
		}

		private void ChangeModeShop_ClickDashboard(object sender, EventArgs e)
		{
			// This guard skips the reload when the mode is already active. updateMybellMode may
			// still settle on ALL if the shop list is disabled in the settings.
			if (m_mybellMode != ORDER_LIST_MODE.SHOP)
			{
				updateMybellMode(ORDER_LIST_MODE.SHOP);
				FillScreenData(false);
			}
		}

		private void ChangeModeDelivery_ClickDashboard(object sender, EventArgs e)
		{
			if (m_mybellMode != ORDER_LIST_MODE.DELIVERY)
			{
				updateMybellMode(ORDER_LIST_MODE.DELIVERY);
				FillScreenData(false);
			}
		}

		private void ChangeModeTogo_ClickDashboard(object sender, EventArgs e)
		{
			if (m_mybellMode != ORDER_LIST_MODE.TOGO)
			{
				updateMybellMode(ORDER_LIST_MODE.TOGO);
				FillScreenData(false);
			}
		}

		private void ChangeModeKiosk_ClickDashboard(object sender, EventArgs e)
		{
			if (m_mybellMode != ORDER_LIST_MODE.KIOSK)
			{
				updateMybellMode(ORDER_LIST_MODE.KIOSK);
				FillScreenData(false);
			}
		}

		/// <summary>
		/// 매출 대쉬보드
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDeliveryManStat_Click(object sender, EventArgs e)
		{
			// The child panel is emptied before the sales detail form is placed into it.
			this._formMain.GetChildPanelForm().Controls.Clear();
			FormSalesDetail fmSalesCalendarView = new FormSalesDetail(_formMain.GetChildPanelForm());
			_formMain.SetChildFormToPanel(fmSalesCalendarView);
		}

		/// <summary>
		/// 매장주문
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonOrderShop_Click(object sender, EventArgs e)
		{
            try
            {
                // Shop orders start on the first table of the current floor. m_listShopTables is
                // null when that floor has no tables, which leads to the warning toast shown for
                // 10 seconds.
                TTable table = m_listShopTables?.FirstOrDefault();
				if (table == null)
				{
					ToastsManager.toastsWarning("매장 테이블 정보를 확인 할 수 없습니다.", 10000);
					return;
				}

                // The last argument carries the prepayment setting into the table order form.
                Goto_TableOrderForm(table.floor_id, table.table_id, false, Settings.Data.operation_management.use_prepayment_order);
            }
			catch(Exception exp)
            {
				Console.WriteLine(exp.Message);
            }
		}

		/// <summary>
		/// 빠른주문
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOrder_Click(object sender, EventArgs e)
		{
			this._formMain.Goto_OrderForm("");
		}

		/// <summary>
		/// 포장주문(통화)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonOrderTogo_Click(object sender, EventArgs e)
		{
			try
			{
				// A takeout order opens the table order form with empty floor and table ids and
				// the third argument set to true.
				Goto_TableOrderForm(string.Empty, string.Empty, true, false);
			}
			catch(Exception exp)
            {
				Console.WriteLine(exp.Message);
            }
		}

		/// <summary>
		/// 배달요청 -> 대기번호 요청으로 변경
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelivery_Click(object sender, EventArgs e)
		{
			// When user_button_code is 2, the button opens the waiting number list as a modal
			// dialog, which the using block disposes. Any other code calls a delivery man.
			if (Settings.Data.operation_management.user_button_code == 2)
			{
				using (FormWaitingNumberList f = new FormWaitingNumberList())
				{
					f.ShowDialog(this);
				}
			}
			else
			{
				_formMain.CallDeliveryMan();
			}
		}
		#endregion

		#region shop_table_order
		public int CurFloorIndex
		{
			get
			{
				return m_nCurFloorIndex;
			}
			set
			{
				// The index is stored even when it is out of range. Only a valid index saves its
				// floor number through SetMyBellFloorNumber, which UpdateShopTableSummaryList
				// later reads back.
				m_nCurFloorIndex = value;

				try
				{
					if (CommonUtil.IsValidMyBellFloorIndex(m_nCurFloorIndex, m_listShopTableSummarys))
					{
						ShopTableSummary curShopTableSummary = m_listShopTableSummarys[m_nCurFloorIndex];
						CommonUtil.SetMyBellFloorNumber(curShopTableSummary.FLOOR_NUMBER);
					}
				}
				catch (Exception exp)
				{
					Console.WriteLine(exp.Message);
				}
			}
		}

		/// <summary>
		/// Returns null when there are no summaries or CurFloorIndex is out of range.
		/// </summary>
		private ShopTableSummary getCurShopTableSummary()
        {
			ShopTableSummary curShopTableSummary = null;
			if (m_listShopTableSummarys != null && (CurFloorIndex >= 0 && CurFloorIndex < m_listShopTableSummarys.Count))
			{
				curShopTableSummary = m_listShopTableSummarys[CurFloorIndex];
			}
			return curShopTableSummary;
		}

		private int getCurFloorNumber()
        {
			ShopTableSummary curShopTableSummary = getCurShopTableSummary();
			// Floor number 1 is used when there is no current summary.
			int curFloorNumber = curShopTableSummary != null ? curShopTableSummary.FLOOR_NUMBER : 1;
			return curFloorNumber;
		}

		private string getCurFloorName()
        {
			ShopTableSummary curShopTableSummary = getCurShopTableSummary();
			// The name stays empty without a summary. A summary without a FLOOR_NAME falls back to
			// its number followed by 층.
			string curFloorName = string.Empty;
			if (curShopTableSummary != null)
			{
				curFloorName = curShopTableSummary.FLOOR_NAME;
				if (string.IsNullOrEmpty(curFloorName))
				{
					curFloorName = string.Format("{0}층", curShopTableSummary.FLOOR_NUMBER);
				}
			}
			return curFloorName;
		}

		private void UpdateShopTableInfo()
		{
			try
			{
				// The field is cleared first, so a failed or empty lookup leaves m_TFloor null.
				m_TFloor = null;
				TFloor tFloor = _dao.TFloor_SelectDataByDisplay_order(getCurFloorNumber());
				if (tFloor != null)
				{
					m_TFloor = tFloor;
				}
			}
			catch (Exception exp)
			{
				Console.WriteLine(exp.Message);
			}
		}

		private void UpdateShopTableSummaryList()
		{
			try
			{
				// An empty result is kept as null, the same as a failed query.
				m_listShopTableSummarys = null;
				List<ShopTableSummary> listShopTableSummarys = _dao.getShopTableSummarys();
				if (listShopTableSummarys != null && listShopTableSummarys.Count > 0)
				{
					m_listShopTableSummarys = listShopTableSummarys;
				}
			}
			catch (Exception exp)
			{
				Console.WriteLine(exp.Message);
			}

			// When the current index does not fit the new list, the saved floor number is searched
			// for, with index 0 as the fallback. Example: saved floor 2 and summaries for floors
			// 1, 2 and 3 give index 1.
			if (!CommonUtil.IsValidMyBellFloorIndex(CurFloorIndex, m_listShopTableSummarys))
			{
				int curFloorNumber = CommonUtil.GetMyBellFloorNumber();

				CurFloorIndex = 0;
				if (m_listShopTableSummarys != null)
				{
					for (int index = 0; index < m_listShopTableSummarys.Count; index++)
					{
						ShopTableSummary shopTableSummary = m_listShopTableSummarys[index];
						if (shopTableSummary.FLOOR_NUMBER == curFloorNumber)
						{
							CurFloorIndex = index;
							break;
						}
					}
				}
			}

			// The floor buttons stay disabled unless summaries exist. Previous needs an index
			// above 0, and next needs a following summary.
			btnPrevFloor.Enabled = false;
			btnNextFloor.Enabled = false;
			if (m_listShopTableSummarys != null)
			{
				btnPrevFloor.Enabled = (CurFloorIndex > 0);
				btnNextFloor.Enabled = ((CurFloorIndex + 1) < m_listShopTableSummarys.Count);
			}
			lblFloor.Text = getCurFloorName();
		}

		private void UpdateShopTableList()
		{
			try
			{
				// If no TFloor is found, reading floor_id throws, the catch below handles it, and
				// m_listShopTables stays null. The as cast also yields null for any IList that is
				// not a List<TTable>.
				m_listShopTables = null;
				int floorNumber = getCurFloorNumber();
				TFloor tFloor = _dao.TFloor_SelectDataByDisplay_order(floorNumber);
				IList<TTable> listTTable = _dao.TTable_SelectDataListByFloorId(tFloor.floor_id);
				if (listTTable != null && listTTable.Count > 0)
				{
					m_listShopTables = listTTable as List<TTable>;
				}
			}
			catch (Exception exp)
			{
				Console.WriteLine(exp.Message);
			}
		}

		private void UpdateShopOrderList()
		{
			// The old list is cleared first, so when sales are closed the method returns with the
			// old list emptied instead of stale.
			if (m_listShopOrder != null)
			{
				m_listShopOrder.Clear();
			}

			if (!GlobalValue.IsSalesOpened)
				return;

			try
			{
				IList<Order> listOrder = null;
                // The query filters on two status values and the current sales date.
                Hashtable htPara = new Hashtable();
				htPara.Add("STATUS1", "S");
				htPara.Add("STATUS2", "D");
				htPara.Add("SALES_DATE", GlobalValue.SalesDate);
				listOrder = _dao.SelectMainShopOrderList(htPara);
				m_listShopOrder = listOrder as List<Order>;
				if (m_listShopOrder != null && m_listShopOrder.Count > 0)
				{
					foreach (Order order in m_listShopOrder)
					{
						if (order != null)
						{
							// Goods are loaded with one query per order so the table control can
							// show them.
							order.OrderGoodsList = _dao.V2SelectOrderGoods(order);
						}
					}
				}
			}
			catch(Exception exp)
            {
				Console.WriteLine(exp.Message);
            }
		}

		/// <summary>
		/// NONE, the default, resolves the mode from order_list_mode in the settings. null keeps
		/// the current m_mybellMode.
		/// </summary>
		private void updateMybellMode(ORDER_LIST_MODE? mybellMode = ORDER_LIST_MODE.NONE)
        {
            try
            {
				// The three shop sub-buttons get different labels and visibility depending on
				// prepayment mode. The third button is hidden without prepayment.
				if (Settings.Data.operation_management.use_prepayment_order)
				{
					imageTextButtonShopOrderTable.Text = "전체";
					imageTextButtonShopOrderDone.Text = "진행중";
					imageTextButtonShopOrderTogo.Text = "완료";
					imageTextButtonShopOrderTable.Visible = true;
					imageTextButtonShopOrderDone.Visible = true;
					imageTextButtonShopOrderTogo.Visible = true;
				}
				else
				{
					imageTextButtonShopOrderTable.Text = "테이블";
					imageTextButtonShopOrderDone.Text = "완료";
					imageTextButtonShopOrderTogo.Text = string.Empty;
					imageTextButtonShopOrderTable.Visible = true;
					imageTextButtonShopOrderDone.Visible = true;
					imageTextButtonShopOrderTogo.Visible = false;
				}

				buttonOrderShop.Visible = Settings.Data.operation_management.use_prepayment_order;

                // 배달전용모드에서 버튼노출처리
                if (GlobalValue.IsDeliveryOnlyMode)
                {
					// Delivery-only mode hides the shop, takeout, delivery-call and money-change
					// buttons. The phone order button stays only when phone orders are allowed.
					buttonOrderShop.Visible = false;
					buttonOrderTogo.Visible = false;
					btnDelivery.Visible = false;
					btnMoneyChange.Visible = false;

					if (GlobalValue.IsDeliveryOnlyMode_UsePhoneOrder)
						buttonOrderDelivery.Visible = true;
					else
						buttonOrderDelivery.Visible = false;
				}

                invalidateUserButton();

                // 권종교환
                btnMoneyChange.Enabled = Settings.Data.ExchangeBox.EXCHANGE_BOX_USE_METHOD;

				// When shop orders are turned off, the mode is forced to DELIVERY and the method
				// returns before any panel or mode button is updated.
				if (Program.gPosManager != null && !Program.gPosManager.POSInterworking.setting.isUseShopOrder)
				{
					// 매장주문 사용 안함.
					m_mybellMode = ORDER_LIST_MODE.DELIVERY;
					return;
				}

				if (mybellMode == null)
					mybellMode = m_mybellMode;
				else if (mybellMode == ORDER_LIST_MODE.NONE)
				{
					// The setting is compared in upper case, and unknown codes fall through to
					// SHOP. A null setting would throw, and the empty catch at the end of the
					// method absorbs it.
					switch(Settings.Data.operation_management.order_list_mode.ToUpper())
					{
						case "A":
							mybellMode = ORDER_LIST_MODE.ALL;
							break;
						case "D":
							mybellMode = ORDER_LIST_MODE.DELIVERY;
							break;
						case "T":
							mybellMode = ORDER_LIST_MODE.TOGO;
							break;
						case "K":
							mybellMode = ORDER_LIST_MODE.KIOSK;
							break;
						default:
						case "S":
							mybellMode = ORDER_LIST_MODE.SHOP;
							break;
					}
				}

				// A requested mode whose list is disabled in the settings falls back to ALL.
				if (mybellMode != ORDER_LIST_MODE.ALL)
				{
					if (mybellMode == ORDER_LIST_MODE.SHOP && !Settings.Data.operation_management.use_order_list_shop)
						mybellMode = ORDER_LIST_MODE.ALL;
					if (mybellMode == ORDER_LIST_MODE.DELIVERY && !Settings.Data.operation_management.use_order_list_delivery)
						mybellMode = ORDER_LIST_MODE.ALL;
					if (mybellMode == ORDER_LIST_MODE.TOGO && !Settings.Data.operation_management.use_order_list_togo)
						mybellMode = ORDER_LIST_MODE.ALL;
					if (mybellMode == ORDER_LIST_MODE.KIOSK && !Settings.Data.operation_management.use_order_list_kiosk)
						mybellMode = ORDER_LIST_MODE.ALL;
				}

				// init mode
				this.buttonOrderModeAll.Selected = false;
				this.buttonOrderModeTable.Selected = false;
				this.buttonOrderModeDelivery.Selected = false;
				this.buttonOrderModeTogo.Selected = false;
				this.buttonOrderModeKiosk.Selected = false;

				if (mybellMode != null)
				{
					switch (mybellMode)
					{
						case ORDER_LIST_MODE.ALL:
							panelAll.Visible = true;
							panelShop.Visible = false;
							panelDelivery.Visible = false;
							panelTogo.Visible = false;
							panelKiosk.Visible = false;
							m_mybellMode = ORDER_LIST_MODE.ALL;
							this.buttonOrderModeAll.Selected = true;
							break;
						case ORDER_LIST_MODE.SHOP:
							panelAll.Visible = false;
							panelShop.Visible = true;
							panelDelivery.Visible = false;
							panelTogo.Visible = false;
							panelKiosk.Visible = false;
							m_mybellMode = ORDER_LIST_MODE.SHOP;
							this.buttonOrderModeTable.Selected = true;
							break;
						case ORDER_LIST_MODE.TOGO:
							panelAll.Visible = false;
							panelShop.Visible = false;
							panelDelivery.Visible = false;
							panelTogo.Visible = true;
							panelKiosk.Visible = false;
							m_mybellMode = ORDER_LIST_MODE.TOGO;
							this.buttonOrderModeTogo.Selected = true;
							break;
						case ORDER_LIST_MODE.KIOSK:
							panelAll.Visible = false;
							panelShop.Visible = false;
							panelDelivery.Visible = false;
							panelTogo.Visible = false;
							panelKiosk.Visible = true;
							m_mybellMode = ORDER_LIST_MODE.KIOSK;
							this.buttonOrderModeKiosk.Selected = true;
							break;
						// The default branch covers DELIVERY and any value not listed above.
						default:
							panelAll.Visible = false;
							panelShop.Visible = false;
							panelDelivery.Visible = true;
							panelTogo.Visible = false;
							panelKiosk.Visible = false;
							m_mybellMode = ORDER_LIST_MODE.DELIVERY;
							this.buttonOrderModeDelivery.Selected = true;
							break;
					}
				}
				else
				{
					panelAll.Visible = false;
					panelShop.Visible = false;
					panelDelivery.Visible = true;
					panelTogo.Visible = false;
					panelKiosk.Visible = false;
					m_mybellMode = ORDER_LIST_MODE.DELIVERY;
					this.buttonOrderModeDelivery.Selected = true;
				}
				// Called only after m_mybellMode and the panels have been settled, so it sees the
				// final mode.
				invalidateOrderListMode();
            }
            catch (Exception)
            {

            }
        }

		private void InitCustomizingComponentShopOrder()
		{
			// The summaries must load first, because they fix CurFloorIndex. The table list and
			// the floor info read the current floor number through getCurFloorNumber.
			UpdateShopTableSummaryList();
			UpdateShopTableList();
			UpdateShopOrderList();
			UpdateShopTableInfo();

			SetDoubleBuffering(ctrlShopTable, true);

			// The control receives the floor number, the tables, the shop orders and the floor
			// record together as one data object.
			ctrlShopTable.Data = new ShopTableControl.ShopTableData(getCurFloorNumber(), m_listShopTables, m_listShopOrder, m_TFloor);
		}

		private void ShowShopTablePerPage()
		{
			// Rebuilds the control data from the cached lists without querying the database again.
			ctrlShopTable.Data = new ShopTableControl.ShopTableData(getCurFloorNumber(), m_listShopTables, m_listShopOrder, m_TFloor);
		}
		#endregion
	} // public partial class
} // namespace
