/*
 * Drives the shop and delivery order panels of the main order screen. It switches the shop area
 * between a floor table grid and a paged order list, fills that list from the database, and
 * handles paging, floor, filter, popup and context-menu actions. The filter fields
 * mShopOrderListFilter and mDeliveryOrderListFilter, the page states _pageInfoShop and
 * _pageInfoDelivery, and the prepayment setting decide what ShowOrderShop and ShowOrderDelivery
 * display. Click handlers change that state first and then call the matching Show method, so the
 * screen is rebuilt from it. Order actions from the delivery context menu go through _formMain,
 * and when they return 0 the whole screen is refilled with FillScreenData(false).
 */
using log4net;

using MELTETIX.Library.UIControls.control;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.ModooPos.App.ui.control;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.ui.popup.print;
using MELTETIX.ModooPos.App.ui.settings;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.main
{
	public partial class FormMainOrderList : FormMainBase, ISubMain, IPaymentMgr
	{
		/// <summary>
		/// Builds the text for the orderer column. Package orders get a fixed label, and non-QR
		/// orders get another label while prepayment ordering is on. Any other order shows the
		/// floor name and table name on two lines. Returns an empty string when either argument is
		/// null, when no table matches, or when any lookup throws.
		/// </summary>
		private string getTableNameDisplay(Order order, IList<TTable> shopTableList)
		{
			try
			{
				if (shopTableList != null && order != null)
				{
					if (order.IsPackageOrder())
						return "포장";
					else if (Settings.Data.operation_management.use_prepayment_order && !OrderUtils.isOrderQR(order))
					{
						return "선결제 주문";
					}
					else
					{
						// The table is found by matching table_id against the order's
						// CUSTOMER_TEL_NUM, and only the first match is used.
						TTable table = shopTableList.Where(item => item.table_id == order.CUSTOMER_TEL_NUM).FirstOrDefault();
						if (table != null)
						{
							// One floor query runs per row. If it returns null, the next line
							// throws and the catch below yields an empty string.
							TFloor floor = _dao.TFloor_SelectDataById(table.floor_id);
							return floor.floor_name + "\r\n" + table.table_name;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors go only to the console, so a failed lookup shows as a blank orderer cell.
				Console.WriteLine(ex.ToString());
			}
			return string.Empty;
		}

		/// <summary>
		/// 현재 설정상태에 따라 알맞게 주문내역을 보여주도록 한다.
		/// </summary>
		private void ShowOrderShop()
		{
			// With prepayment ordering on, the table grid is never used: the list view, its header
			// and its paging controls are shown whatever the filter is.
			if (Settings.Data.operation_management.use_prepayment_order)
			{
				// 매장주문 다른매장보기 사용 설정시에는 바로 주문 목록을 보여준다.
				ctrlShopTable.Visible = false;
				this.listViewOrderShop.Visible = true;
				this.btnNextFloor.Visible = false;
				this.btnPrevFloor.Visible = false;
				this.lblFloor.Visible = false;
				this.panelHeaderShopListView.Visible = true;
				this.panelShopListViewPage.Visible = true;
				this.labelShopOrderPage.Visible = true;
				ShowOrderShopList();
			}
			else
			{
				// With prepayment off, ALL shows the floor table grid with its floor buttons. The
				// grid is refreshed through the four update calls and then paged by
				// ShowShopTablePerPage.
				if (mShopOrderListFilter == (int)ShopOrderListFilter.ALL)
				{
					ctrlShopTable.Visible = true;
					this.listViewOrderShop.Visible = false;
					this.btnNextFloor.Visible = true;
					this.btnPrevFloor.Visible = true;
					this.lblFloor.Visible = true;
					this.panelHeaderShopListView.Visible = false;
					this.panelShopListViewPage.Visible = false;
					this.labelShopOrderPage.Visible = false;
					UpdateShopTableSummaryList();
					UpdateShopTableList();
					UpdateShopOrderList();
					UpdateShopTableInfo();
					ShowShopTablePerPage();
				}
				else if (mShopOrderListFilter == (int)ShopOrderListFilter.TOGO
					|| mShopOrderListFilter == (int)ShopOrderListFilter.DONE)
				{
					// TOGO and DONE use the same list layout as prepayment mode. Any other filter
					// value leaves the controls as they were and loads nothing.
					ctrlShopTable.Visible = false;
					this.listViewOrderShop.Visible = true;
					this.btnNextFloor.Visible = false;
					this.btnPrevFloor.Visible = false;
					this.lblFloor.Visible = false;
					this.panelHeaderShopListView.Visible = true;
					this.panelShopListViewPage.Visible = true;
					this.labelShopOrderPage.Visible = true;
					ShowOrderShopList();
				}
			}
		}

		/// <summary>
		/// 매장 주문 목록을 현재 페이지 기준으로 보여준다.
		/// </summary>
		private void ShowOrderShopList()
		{
			// Reloads the sales day's shop orders for the active filter, then builds rows only for
			// the current page.
			listViewOrderShop.Items.Clear();

			// The previous count is kept so that a change in the number of orders can reset
			// paging.
			int prevCount = _storeOrders?.Count ?? 0;
			_storeOrders?.Clear();
			// When sales are not open the list becomes null, so no rows are added and the page
			// label ends as 0/0.
			_storeOrders = GlobalValue.IsSalesOpened ? _dao.selectMainOrderListStore(GlobalValue.SalesDate, mShopOrderListFilter) : null;
			int orderCount = _storeOrders?.Count ?? 0;

			// Any change in count, for example 12 orders becoming 13, drops the page state so a
			// fresh PageInfo is built. An unchanged count keeps the current page.
			if (prevCount != orderCount)
			{
				_pageInfoShop = null;
			}
			if (_pageInfoShop == null)
			{
				_pageInfoShop = new PageInfo(orderCount, m_nPagePerShopCount);
			}
			// Pages are 1-based. A page of 0 is moved to 1 so that startIndex below is not
			// negative.
			if (_pageInfoShop.mCurPage == 0)
			{
				_pageInfoShop.mCurPage++;
			}
			// The item count is refreshed even when the existing page state was kept.
			_pageInfoShop.mItemCnt = orderCount;

			// Example: with 10 per page, page 3 of 25 orders gives startIndex 20 and endIndex
			// min(30, 25) = 25, so indexes 20 to 24 are shown.
			int startIndex = (_pageInfoShop.mCurPage - 1) * _pageInfoShop.mItemPerPage;
			int endIndex = Math.Min(_pageInfoShop.mCurPage * _pageInfoShop.mItemPerPage, _pageInfoShop.mItemCnt);

			if ((_storeOrders?.Count ?? 0) > 0)
			{
				// All tables are loaded once per refresh and shared by every row's name lookup.
				IList<TTable> shopTableList = _dao.TTable_SelectAllData();
				int rowIndex = 0;

				// BeginUpdate and EndUpdate suspend repainting while the page's rows are added.
				listViewOrderShop.BeginUpdate();
				for (int i = startIndex; i < endIndex; i++)
				{
					Order order = _storeOrders[i];
					string tableName = getTableNameDisplay(order, shopTableList);
					// orderFrom is 1 only when ORDER_TYPE_SUB equals "T" ignoring case; an empty
					// or other value gives 0.
					int orderFrom = (string.IsNullOrEmpty(order.ORDER_TYPE_SUB) || string.Compare(order.ORDER_TYPE_SUB, "T", true) != 0) ? 0 : 1;

					// Details are loaded into the order before its goods are recalculated and
					// summarized below.
					OrderManager.GetOrderDetails(_dao, ref order);
					if (order.OrderGoodsList != null)
					{
						bool needCalculate = OrderUtils.isNeedCalculate(order);
						// Each goods line is recalculated with the one flag decided for the whole
						// order.
						order.OrderGoodsList.ForEach(goods => goods.calculate(needCalculate));
					}

					OrderListViewItem listItem = new OrderListViewItem(order)
					{
						displayOrderFrom = orderFrom,
						displayOrderer = tableName
					};
					// The time shows as month-day hour:minute, for example 03-07 14:05. The amount
					// uses thousands separators, for example 12,500.
					listItem.displayOrderTime = order.ORDER_DATE.ToString("MM-dd HH:mm");
					listItem.displayAmount = order.AMOUNT.ToString("#,##0");
					listItem.displayStatus = OrderUtils.getOrderStatusDisplayTextShort(order);
					listItem.displayAddress = string.Empty;
					listItem.displayOrderNumber = false;
					listItem.deliveryAgencyCall = null;
					listItem.displayOrderMenuSummary = StringUtil.getOrderMenuSummary(order, "\r\n");
					listItem.displayPayment = OrderUtils.isPaymentMethodSimple(order) ? OrderUtils.getOrderPaymetSimpleTypeDisplayName2(order) : OrderUtils.getOrderPaymentMethodDisplayName(order);
					listItem.isMateConnect = OrderUtils.isMateConnectOrder(order);
					listItem.isBmAgent = OrderUtils.isBmagentOrder(order);
					listItem.isDataProtection = OrderUtils.isDataProtectionOrder(order);
					listItem.isPaymentCompleted = OrderUtils.isStatusInCompletePayment(order);
					listItem.isOrderCompleted = OrderUtils.isCompletedOrder(order);

					// Rows alternate two background colors. rowIndex starts at 0 on every page, so
					// each page's first row gets the darker (233, 238, 240) color.
					Color backColor = (rowIndex++ % 2 == 1) ? Color.FromArgb(245, 248, 250) : Color.FromArgb(233, 238, 240);

					// The item text is blank, and subitems follow it in column order: number at 1,
					// orderer 2, time 3, amount 4, payment 5, menu 6, blank 7, print 8.
					// listViewOrderShop_Click relies on the print text being at index 8.
					ListViewItem row = new ListViewItem(string.Empty);
					row.BackColor = backColor;
					// The order number is shown from its fifth character on. Substring throws if
					// ORDER_NO is shorter than four characters.
					row.SubItems.Add(new ListViewItem.ListViewSubItem(row, order.ORDER_NO.Substring(4), row.ForeColor, backColor, null));
					row.SubItems.Add(listItem.displayOrderer);
					row.SubItems.Add(listItem.displayOrderTime);
					row.SubItems.Add(listItem.displayAmount);
					row.SubItems.Add(listItem.displayPayment);
					row.SubItems.Add(listItem.displayOrderMenuSummary);
					row.SubItems.Add(string.Empty);
					row.SubItems.Add("인쇄");
					// The view item is stored in Tag so the click handlers can read it back.
					row.Tag = listItem;
					// With UseItemStyleForSubItems set, the row's BackColor is what gets drawn.
					// The loop below also gives each subitem the same color.
					row.UseItemStyleForSubItems = true;

					foreach (ListViewItem.ListViewSubItem subItem in row.SubItems)
					{
						subItem.BackColor = backColor;
					}

					listViewOrderShop.Items.Add(row);
				}
				listViewOrderShop.EndUpdate();
			}
			listViewOrderShop.Invalidate();

			// Home and PgUp are enabled only past page 1, and End and PgDn only before the last
			// page. For example, page 2 of 3 enables all four; no pages shows 0/0 and disables all
			// four.
			int totalPages = _pageInfoShop.GetTotalPages();
			labelShopOrderPage.Text = totalPages > 0 ? string.Format("{0}/{1}", _pageInfoShop.mCurPage, totalPages) : "0/0";
			buttonOrderShopPageHome.Enabled = buttonOrderShopPgUp.Enabled = totalPages > 0 && _pageInfoShop.mCurPage > 1;
			buttonOrderShopPageEnd.Enabled = buttonOrderShopPgDn.Enabled = totalPages > 0 && _pageInfoShop.mCurPage < totalPages;
		}

		/// <summary>
		/// Opens the table order form for the clicked grid button. A merged table with
		/// display_order above 0 is preferred over the button's own table. Clicks from other
		/// senders, or on a button with no table, do nothing, and exceptions are written to the
		/// console.
		/// </summary>
		void imageButtonShopTable_Click(object sender, EventArgs e)
		{
			try
			{
				ShopTableButton button = sender as ShopTableButton;

				if (button == null) return;

				if (button.MergedTable != null && button.MergedTable.display_order > 0)
				{
					Goto_TableOrderForm(button.MergedTable.floor_id, button.MergedTable.table_id, false, false);
				}
				else
				{
					TTable table = button.Table;
					if (table == null) return;

					if (table.display_order < 1)//주문시간이 없으면 넘어감
						return;

					Goto_TableOrderForm(table.floor_id, table.table_id, false, false);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Moves to the next floor in m_listShopTableSummarys, stopping at the last one. It then
		/// updates both arrow buttons, the floor label and the shop view.
		/// </summary>
		private void btnNextFloor_Click(object sender, EventArgs e)
		{
			// Without floor summaries, both arrows are disabled and nothing else changes.
			if (m_listShopTableSummarys == null)
			{
				btnPrevFloor.Enabled = btnNextFloor.Enabled = false;
				return;
			}

			if (CurFloorIndex + 1 < m_listShopTableSummarys.Count)
			{
				CurFloorIndex++;
			}

			// Example: with 3 floors at index 1, both arrows are enabled; at index 2, only Prev is
			// enabled.
			btnPrevFloor.Enabled = (CurFloorIndex > 0) ? true : false;
			btnNextFloor.Enabled = (CurFloorIndex + 1 < m_listShopTableSummarys.Count) ? true : false;


			lblFloor.Text = getCurFloorName();
			ShowOrderShop();
		}

		/// <summary>
		/// Mirrors btnNextFloor_Click, stopping at index 0 instead of at the last floor.
		/// </summary>
		private void btnPrevFloor_Click(object sender, EventArgs e)
		{
			if (m_listShopTableSummarys == null)
			{
				btnPrevFloor.Enabled = btnNextFloor.Enabled = false; ;
				return;
			}

			if (CurFloorIndex > 0)
			{
				CurFloorIndex--;
			}

			btnPrevFloor.Enabled = (CurFloorIndex > 0) ? true : false;
			btnNextFloor.Enabled = (CurFloorIndex + 1 < m_listShopTableSummarys.Count) ? true : false;

			lblFloor.Text = getCurFloorName();
			ShowOrderShop();
		}
		/// <summary>
		/// Opens the table order form as a package order, with no floor or table id.
		/// </summary>
		void imageButtonPackageOrder_Click(object sender, EventArgs e)
		{
			try
			{
				Goto_TableOrderForm(string.Empty, string.Empty, true, false);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Toggles the duration display on the table grid and keeps the button's checked state in
		/// step with it.
		/// </summary>
		void buttonDisplayTableDuration_Click(object sender, EventArgs e)
		{
			ctrlShopTable.TableDuration = !ctrlShopTable.TableDuration;
			buttonDisplayTableDuration.Checked = ctrlShopTable.TableDuration;
		}

		private void imageButtonCouponOrder_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Redraws the shop view only when the merge dialog returns OK. The using block disposes
		/// the dialog either way.
		/// </summary>
		private void imageButtonShopTableMerge_Click(object sender, EventArgs e)
		{
			try
			{
				using (FormShopTableMerge popup = new FormShopTableMerge())
				{
					if (DialogResult.OK == popup.ShowDialog(this))
					{
						ShowOrderShop();
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
        
        /// <summary>
        /// Same flow as the merge button, using the table move dialog.
        /// </summary>
        private void imageButtonShopTableMove_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormShopTableMove popup = new FormShopTableMove())
                {
                    if (DialogResult.OK == popup.ShowDialog(this))
                    {
                        ShowOrderShop();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

		/// <summary>
		/// Double-click and the Enter key below both open the selected shop order.
		/// </summary>
		private void listViewOrderShop_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			showOrderTable();
		}

		private void listViewOrderShop_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				showOrderTable();
			}
		}

		/// <summary>
		/// Opens the selected shop order and then refills the screen. Prepayment mode and filters
		/// other than TOGO use the detail popup. The TOGO filter opens the table order form, with
		/// CUSTOMER_TEL_NUM as the table id. Nothing happens when no row is selected or the row's
		/// Tag is not an Order, and errors are shown as a toast.
		/// </summary>
		private void showOrderTable()
		{
			try
			{
				if (listViewOrderShop.SelectedItems.Count < 1)
					return;

				int nIndex = listViewOrderShop.SelectedItems[0].Index;
				Order order = listViewOrderShop.Items[nIndex].Tag as Order;

				if (order == null)
					return;

				if (Settings.Data.operation_management.use_prepayment_order)
					OrderUtils.showOrderDetial(order, this, null);
				else if (mShopOrderListFilter == (int)ShopOrderListFilter.TOGO)
				{
					Goto_TableOrderForm(null, order.CUSTOMER_TEL_NUM, CommonUtil.isTogoOrder(order), false);
				}
				else
				{
					OrderUtils.showOrderDetial(order, this);
				}

				FillScreenData(false);
			}
			catch (Exception ex)
			{
				ToastsManager.toastsError(ex.Message);
			}
		}

		/// <summary>
		/// Redraws the lock state of one table on the grid. Returns 1 without doing anything when
		/// the screen is not in SHOP mode, 0 after the redraw, and -99 after showing an error
		/// toast.
		/// </summary>
		public int doRefreshTable(string floor_id, string table_id)
		{
			try
			{
				if (m_mybellMode != ORDER_LIST_MODE.SHOP)
				{
					return 1;
				}
				LockTable lockTable = LockTableManage.getLockTable(floor_id, table_id);
				// The table counts as locked whenever LockTableManage returns an entry for it.
				ctrlShopTable.invalidateLockTable(floor_id, table_id, lockTable != null);
				return 0;
			}
			catch (Exception ex)
			{
				ToastsManager.toastsError(ex.Message);
				return -99;
			}
		}

		private void listViewOrderDelivery_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ShowOrderDetail();
		}

		private void listViewOrderDelivery_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				ShowOrderDetail();
			}
		}

		/// <summary>
		/// Opens the detail popup for the selected delivery order with the delivery man's name,
		/// then refills the screen.
		/// </summary>
		private void ShowOrderDetail()
		{
			if (listViewOrderDelivery.SelectedItems.Count < 1)
				return;

			try
			{
				int nIndex = listViewOrderDelivery.SelectedItems[0].Index;
				Order order = listViewOrderDelivery.Items[nIndex].Tag as Order;

				if (order == null)
				{
					return;
				}


				// The name is found by matching DELIVERY_MAN against EMPLOYEE_NO. No list, no
				// assigned delivery man, or no match gives an empty name.
				var dm = (mLstDeliveryMan != null && !string.IsNullOrEmpty(order.DELIVERY_MAN)) ? mLstDeliveryMan.Find(T => T.EMPLOYEE_NO == order.DELIVERY_MAN) : null;
				string deliverName = dm?.EMPLOYEE_NAME ?? string.Empty;

				OrderUtils.showOrderDetial(order, this, deliverName);

				FillScreenData(false);
			}
			catch (Exception ex)
			{
				// Errors are only logged; the user sees no message.
				Log.Error(ex.Message);
			}
		}

		private void buttonOrderDeliveryPgUp_Click(object sender, EventArgs e)
		{
			_pageInfoDelivery.PagePrev();
			ShowOrderDelivery();
		}

		private void buttonOrderDeliveryPgDn_Click(object sender, EventArgs e)
		{
			_pageInfoDelivery.PageNext();
			ShowOrderDelivery();
		}

		private void buttonOrderDeliveryPageHome_Click(object sender, EventArgs e)
		{
			_pageInfoDelivery.mCurPage = 1;
			ShowOrderDelivery();
		}

		/// <summary>
		/// Delivery paging changes _pageInfoDelivery and redraws through ShowOrderDelivery. End
		/// jumps to the page count reported by GetTotalPages.
		/// </summary>
		private void buttonOrderDeliveryPageEnd_Click(object sender, EventArgs e)
		{
			_pageInfoDelivery.mCurPage = _pageInfoDelivery.GetTotalPages();
			ShowOrderDelivery();
		}

		/// <summary>
		/// Shop paging redraws through ShowOrderShop, which in table-grid mode shows the grid
		/// rather than the list.
		/// </summary>
		private void buttonOrderShopPgUp_Click(object sender, EventArgs e)
		{
			if (_pageInfoShop != null)
			{
				_pageInfoShop.PagePrev();
				ShowOrderShop();
			}
		}

		private void buttonOrderShopPgDn_Click(object sender, EventArgs e)
		{
			if (_pageInfoShop != null)
			{
				_pageInfoShop.PageNext();
				ShowOrderShop();
			}
		}

		/// <summary>
		/// Home and End set mCurPage directly. ShowOrderShopList then builds the rows for that
		/// page.
		/// </summary>
		private void buttonOrderShopPageHome_Click(object sender, EventArgs e)
		{
			_pageInfoShop.mCurPage = 1;
			ShowOrderShop();
		}

		private void buttonOrderShopPageEnd_Click(object sender, EventArgs e)
		{
			_pageInfoShop.mCurPage = _pageInfoShop.GetTotalPages();
			ShowOrderShop();
		}

		private void btnRecoveryPlate_Click(object sender, EventArgs e)
		{
			_formMain.CallRecoveryPlate();
		}

		private void lblVer_DoubleClick(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Hosts the manager form inside the main form's child panel. The device password is asked
		/// for first when the profile requires a check and has a password set.
		/// </summary>
		private void btnManager_Click(object sender, EventArgs e)
		{
			if (StringUtils.isUse(GlobalValue.ProfileData?.device_pw_check_flag))
			{
				if (!string.IsNullOrEmpty(GlobalValue.ProfileData?.device_pw))
				{
					using (FormInputPassword f = new FormInputPassword(false))
					{
						f.ShowDialog(this);
						// Closing the dialog with no password just returns. A password that does
						// not match shows a toast and returns.
						if (string.IsNullOrEmpty(f.Password))
							return;

						// The comparison uses string.Compare with no options, so it is
						// case-sensitive.
						if (string.Compare(GlobalValue.ProfileData.device_pw, f.Password) != 0)
						{
							ToastsManager.toastsInformation("잘못된 접근입니다.");
							return;
						}
					}
				}
			}
			// Existing child forms are removed from the panel before the manager form is placed
			// there.
			_formMain.GetChildPanelForm().Controls.Clear();
			// With TopLevel false and no border, the form can be hosted as a child control in the
			// panel.
			FormManager fm = new FormManager()
			{
				FormBorderStyle = FormBorderStyle.None,
				TopLevel = false,
				Location = new Point(0, 0)
			};
			fm.SetParentPanel(_formMain.GetChildPanelForm());
			fm.SetMainfrom(_formMain);
			_formMain.SetChildFormToPanel(fm);

		}

		private void btnMoneyChange_Click(object sender, EventArgs e)
		{
			// Opens the cash exchange box with the FORCE payment type.
			CExchangeBoxMgr.Open_ExchangeBox(EExchangeBoxOpen_PaymentType.FORCE);
		}

		/// <summary>
		/// Acts on the subitem under the mouse pointer. Index 4 opens the map, 5 copies the
		/// address, 7 runs the delivery agent action and 8 opens the print popup. Right-button
		/// presses are ignored, and any exception, such as a click that hits no row, is swallowed.
		/// </summary>
		private void listViewOrderDelivery_Click(object sender, EventArgs e)
		{
			try
			{
				if (Win32.isRightMousePressed()) return;
				Point p = listViewOrderDelivery.PointToClient(Control.MousePosition);
				ListViewHitTestInfo hit = listViewOrderDelivery.HitTest(p);
				int index = hit.Item.SubItems.IndexOf(hit.SubItem);

				OrderListViewItem o = hit.Item.Tag as OrderListViewItem;
				if (index == 4) //주소클릭
				{
					OnlistViewOrderDeliveryMapClick(o);
				}
				else if (index == 5) //주소복사
				{
					OnlistViewCopyAddressInformationClick(o);
				}
				else if (index == 7) //배달가상번호
				{
					OnlistViewOrderDeliveryAgentClick(o);
				}
				else if (index == 8) //인쇄
				{
					using (FormOrderShopPrint form = new FormOrderShopPrint(_dao, o, false))
					{
						form.ShowDialog(this);
					}
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// Clears all three delivery filter buttons and selects the one for mode. An unknown mode
		/// leaves all three unselected.
		/// </summary>
		private void updateDeliveryOrderListFilterButton(int mode)
		{
			imageTextButtonDeliveryOrderAll.Selected = false;
			imageTextButtonDeliveryOrderInProgress.Selected = false;
			imageTextButtonDeliveryOrderDone.Selected = false;

			switch (mode)
			{
				case (int)DeliveryOrderListFilter.ALL:
					imageTextButtonDeliveryOrderAll.Selected = true;
					break;
				case (int)DeliveryOrderListFilter.IN_PROGRESS:
					imageTextButtonDeliveryOrderInProgress.Selected = true;
					break;
				case (int)DeliveryOrderListFilter.DONE:
					imageTextButtonDeliveryOrderDone.Selected = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Each delivery filter button stores its filter, highlights itself and reloads the
		/// delivery list.
		/// </summary>
		private void buttonDeliveryOrderAll_Click(object sender, EventArgs e)
		{
			mDeliveryOrderListFilter = (int)DeliveryOrderListFilter.ALL;
			updateDeliveryOrderListFilterButton(mDeliveryOrderListFilter);
			ShowOrderDelivery();
			listViewOrderDelivery.Invalidate();
		}

		private void buttonDeliveryOrderInProgress_Click(object sender, EventArgs e)
		{
			mDeliveryOrderListFilter = (int)DeliveryOrderListFilter.IN_PROGRESS;
			updateDeliveryOrderListFilterButton(mDeliveryOrderListFilter);
			ShowOrderDelivery();
			listViewOrderDelivery.Invalidate();
		}

		private void buttonDeliveryOrderDone_Click(object sender, EventArgs e)
		{
			mDeliveryOrderListFilter = (int)DeliveryOrderListFilter.DONE;
			updateDeliveryOrderListFilterButton(mDeliveryOrderListFilter);
			ShowOrderDelivery();
			listViewOrderDelivery.Invalidate();
		}

		/// <summary>
		/// Only the print column (subitem 8) reacts; the print popup receives the row's
		/// OrderListViewItem.
		/// </summary>
		private void listViewOrderShop_Click(object sender, EventArgs e)
		{
			try
			{
				if (Win32.isRightMousePressed()) return;
				Point p = listViewOrderShop.PointToClient(Control.MousePosition);
				ListViewHitTestInfo hit = listViewOrderShop.HitTest(p);
				int index = hit.Item.SubItems.IndexOf(hit.SubItem);

				OrderListViewItem o = hit.Item.Tag as OrderListViewItem;

				if (index == 8) //인쇄
				{
					using (FormOrderShopPrint form = new FormOrderShopPrint(_dao, o, false))
					{
						form.ShowDialog(this);
					}
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// In prepayment mode, TOGO highlights the Done button and DONE highlights the Togo button.
		/// This matches the swapped filters set by buttonShopOrderTogo_Click and
		/// buttonShopOrderDone_Click. Without prepayment, TOGO selects no button.
		/// </summary>
		private void updateShopOrderListFilterButton(int mode)
		{
			imageTextButtonShopOrderTable.Selected = false;
			imageTextButtonShopOrderDone.Selected = false;
			imageTextButtonShopOrderTogo.Selected = false;

			if (Settings.Data.operation_management.use_prepayment_order)
			{
				switch (mode)
				{
					case (int)ShopOrderListFilter.ALL:
						imageTextButtonShopOrderTable.Selected = true;
						break;
					case (int)ShopOrderListFilter.TOGO:
						imageTextButtonShopOrderDone.Selected = true;
						break;
					case (int)ShopOrderListFilter.DONE:
						imageTextButtonShopOrderTogo.Selected = true;
						break;
					default:
						break;
				}
			}
			else
			{
				switch (mode)
				{
					case (int)ShopOrderListFilter.ALL:
						imageTextButtonShopOrderTable.Selected = true;
						break;
					case (int)ShopOrderListFilter.DONE:
						imageTextButtonShopOrderDone.Selected = true;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Resets the filter to ALL, which without prepayment brings back the table grid.
		/// </summary>
		private void buttonShopOrderTable_Click(object sender, EventArgs e)
		{
			mShopOrderListFilter = (int)ShopOrderListFilter.ALL;
			updateShopOrderListFilterButton(mShopOrderListFilter);
			ShowOrderShop();
			listViewOrderShop.Invalidate();
		}

		/// <summary>
		/// With prepayment on this button selects the DONE filter, otherwise TOGO.
		/// </summary>
		private void buttonShopOrderTogo_Click(object sender, EventArgs e)
		{
			mShopOrderListFilter = (Settings.Data.operation_management.use_prepayment_order) ? (int)ShopOrderListFilter.DONE
					: (int)ShopOrderListFilter.TOGO;
			updateShopOrderListFilterButton(mShopOrderListFilter);
			ShowOrderShop();
			listViewOrderShop.Invalidate();
		}

		/// <summary>
		/// With prepayment on this button selects the TOGO filter, otherwise DONE.
		/// </summary>
		private void buttonShopOrderDone_Click(object sender, EventArgs e)
		{
			mShopOrderListFilter = (Settings.Data.operation_management.use_prepayment_order) ? (int)ShopOrderListFilter.TOGO
					: (int)ShopOrderListFilter.DONE;
			updateShopOrderListFilterButton(mShopOrderListFilter);
			ShowOrderShop();
			listViewOrderShop.Invalidate();
		}

		/// <summary>
		/// Sends the selected delivery order to the main form for modification and refills the
		/// screen only when that returns 0. With no main form, a warning toast is shown instead.
		/// </summary>
		private void toolStripMenuItemOrderModify_Click(object sender, EventArgs e)
		{
			try
			{
				if (_formMain == null)
				{
					ToastsManager.toastsWarning("요청을 처리 할 수 없습니다.(-98)");
					return;
				}
				if (listViewOrderDelivery.SelectedItems.Count > 0)
				{
					OrderListViewItem o = listViewOrderDelivery.SelectedItems[0].Tag as OrderListViewItem;
					// A Tag that is not an OrderListViewItem leaves o null, and the exception ends
					// up in the error toast.
					int nRet = _formMain.orderModify(o.ORDER_NO);
					if (nRet == 0)
					{
						FillScreenData(false);
					}
				}
			}
			catch (Exception ex)
			{
				ToastsManager.toastsError(ex.ToString());
			}
		}

		/// <summary>
		/// Sets the labels and enabled states of the delivery order menu for the selected order.
		/// With nothing selected, the menu keeps whatever state it had.
		/// </summary>
		private void contextMenuStripDeliveryOrder_Opening(object sender, CancelEventArgs e)
		{
			if (listViewOrderDelivery.SelectedItems.Count <= 0)
			{
				return;
			}
			// Every item is enabled first. The four order actions and the delivery sheet item are
			// then set explicitly at the end.
			foreach (var item in contextMenuStripDeliveryOrder.Items)
			{
				var control = (ToolStripItem)item;
				control.Enabled = true;
			}

			var ordListViewItem = listViewOrderDelivery.SelectedItems[0].Tag as OrderListViewItem;
			QUADARIO.CydeNia.App.Model.Order order = ordListViewItem;

			//주문이 성공 완료된 상태 - 검증된 상태
			bool isCompletedOrder = OrderUtils.isCompletedOrder(order);
			var modifyButtonEnable = true;
			var cancelButtonEnable = true;
			var completeButtonEnable = true;
			var deliveryCancelButtonEnable = true;
			var isPureDeliveryOrder = OrderUtils.isPureDeliveryOrder(order);

			// If either named item is not found, the method stops here and leaves all items
			// enabled.
			var foundCancelButtonItem = contextMenuStripDeliveryOrder.Items.Find("toolStripMenuItemDeliveryCancel", true)?.FirstOrDefault();
			if (foundCancelButtonItem == null)
			{
				return;
			}
			var foundCompleteButtonItem = contextMenuStripDeliveryOrder.Items.Find("toolStripMenuItemOrderComplete", true)?.FirstOrDefault();
			if (foundCompleteButtonItem == null)
			{
				return;
			}
			// A completed package order (flag "P") relabels the cancel item. Completed orders and
			// uncompleted package orders each relabel the complete item.
			if (isCompletedOrder == true && order.ORDER_PACKAGE_FLAG == "P")
			{
				foundCancelButtonItem.Text = "결제 취소";
			}
			else if (OrderUtils.isTogoOrder(order))
			{
				deliveryCancelButtonEnable = false;
			}
			if (isCompletedOrder == true)
			{
				foundCompleteButtonItem.Text = "결제 변경";
			}
			else if (order.ORDER_PACKAGE_FLAG == "P")
			{
				foundCompleteButtonItem.Text = "결제 완료";
			}
			// The four action flags are set to false here, and only the delivery-call check below
			// can turn them on again.
			modifyButtonEnable = false;
			cancelButtonEnable = false;
			deliveryCancelButtonEnable = false;
			completeButtonEnable = false;

			// For this kind of delivery call, all four actions are enabled unless the order's
			// status is a delivering one.
			if (OrderUtils.isMateConnectDeliveryCall(ordListViewItem.deliveryAgencyCall))
			{
				var isEnable = (!OrderUtils.isDeliveringOrder(order.ORDER_STATUS));
				completeButtonEnable = isEnable;
				deliveryCancelButtonEnable = isEnable;
				cancelButtonEnable = isEnable;
				modifyButtonEnable = isEnable;
			}

			// Orders flagged isMateConnect or isBmAgent always end with all four actions disabled.
			if (ordListViewItem.isMateConnect || ordListViewItem.isBmAgent)
			{
				deliveryCancelButtonEnable = cancelButtonEnable = modifyButtonEnable = completeButtonEnable = false;
			}

			toolStripMenuItemOrderModify.Enabled = modifyButtonEnable;
			toolStripMenuItemOrderCancel.Enabled = cancelButtonEnable;
			toolStripMenuItemDeliveryCancel.Enabled = deliveryCancelButtonEnable;
			toolStripMenuItemOrderComplete.Enabled = completeButtonEnable;
			// The delivery sheet item depends on isPureDeliveryOrder alone.
			toolStripMenuItemDeliverySheet.Enabled = isPureDeliveryOrder;
		}

		/// <summary>
		/// Cancels the selected delivery order through the main form with both flags true, and
		/// refills the screen when that returns 0.
		/// </summary>
		private void toolStripMenuItemOrderCancel_Click(object sender, EventArgs e)
		{
			try
			{
				if (_formMain == null)
				{
					ToastsManager.toastsWarning("요청을 처리 할 수 없습니다.(-98)");
					return;
				}
				if (listViewOrderDelivery.SelectedItems.Count > 0)
				{
					OrderListViewItem o = listViewOrderDelivery.SelectedItems[0].Tag as OrderListViewItem;
					int nRet = _formMain.orderCancel(o.ORDER_NO, true, true);
					if (nRet == 0)
					{
						FillScreenData(false);
					}
				}
			}
			catch (Exception ex)
			{
				ToastsManager.toastsError(ex.ToString());
			}
		}
	}
}
