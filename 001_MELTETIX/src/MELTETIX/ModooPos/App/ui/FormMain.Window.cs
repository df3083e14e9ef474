/*
 * Handles the main window's own behaviour: moving and resizing, the minimized mini window in
 * delivery-only mode, edge hit-testing for resizing a borderless frame, and window commands that
 * arrive as broadcast messages. Screens are switched by clearing panelChildFrm and handing a new
 * child form to SetChildFormToPanel. Static helpers read and write single key/value settings
 * through a DaoBaseCRM. The phone and call-staff icons blink from one-second WinForms timers that
 * are created when blinking starts and dropped when it stops. It also builds and opens the serial
 * receiver for mBaeminSerialPrintParser.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Office2010.CustomUI;
using MELTETIX.Library.UIControls.form;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui.callStaff;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.settings;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.Utils;
using Newtonsoft.Json;

namespace MELTETIX.ModooPos.App.ui
{
	public partial class FormMain : MELTETIX.Library.UIControls.form.FormBase, System.Windows.Forms.IMessageFilter, MELTETIX.ModooPos.App.KTOpenApi.KtCallManagerEvent, MELTETIX.ModooPos.App.lgu.LgUCallManagerEvent
    {

		private void FrmMain_Resize(object sender, System.EventArgs e)
		{
			switch (this.WindowState)
			{
                case System.Windows.Forms.FormWindowState.Minimized:
                    // In delivery-only mode, minimizing swaps the main window for the small
                    // FormMini; in other modes minimizing needs nothing extra.
                    if (MELTETIX.ModooPos.App.common.GlobalValue.IsDeliveryOnlyMode)
                    {
                        // The mini form is created once and reused until
                        // Process_Async_NormalWindow closes it and sets it back to null.
                        if(m_formMini == null)
                        {
                            this.m_formMini = new FormMini();
                            this.m_formMini.Owner = this;
                            // Any value above -99 counts as a saved position; otherwise the form
                            // keeps its default start position.
                            if (MELTETIX.ModooPos.App.common.Settings.Data.MiniFormXPos > -99)
                            {
                                this.m_formMini.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                                this.m_formMini.Location = new System.Drawing.Point(
                                    MELTETIX.ModooPos.App.common.Settings.Data.MiniFormXPos, MELTETIX.ModooPos.App.common.Settings.Data.MiniFormYPos);
                            }
                        }
                        // ShowDialog is modal, so this handler does not return until the mini form
                        // closes.
                        this.m_formMini.ShowDialog();
                    }
					break;
				case System.Windows.Forms.FormWindowState.Normal:
                    if (MELTETIX.ModooPos.App.common.GlobalValue.IsDeliveryOnlyMode)
                    {
                        if (m_formMini != null)
                        {
                            // Restoring to Normal while a mini form exists closes it and saves
                            // where the user left it.
                            Process_Async_NormalWindow();
                        }
                    }
					break;
				case System.Windows.Forms.FormWindowState.Maximized:
					break;
			}
			// Toast bounds follow the main window on every resize, including minimize and
			// maximize.
			ToastsManager.setBouns(this);
			ToastsManager.relocationToasts();
		}

        /// <summary>
        /// Declared async void so it can yield inside UI event handlers; the caller does not wait
        /// for it to finish.
        /// </summary>
        public async void Process_Async_NormalWindow()
        {
            if (MELTETIX.ModooPos.App.common.GlobalValue.IsDeliveryOnlyMode)
            {
                if (m_formMini != null)
                {
                    // Settings are saved only when the mini form actually moved, which avoids a
                    // settings write on every restore.
                    if (this.m_formMini.Location.X != MELTETIX.ModooPos.App.common.Settings.Data.MiniFormXPos || 
                        this.m_formMini.Location.Y != MELTETIX.ModooPos.App.common.Settings.Data.MiniFormYPos)
                    {
                        MELTETIX.ModooPos.App.common.Settings.Data.MiniFormXPos = this.m_formMini.Location.X;
                        MELTETIX.ModooPos.App.common.Settings.Data.MiniFormYPos = this.m_formMini.Location.Y;
                        MELTETIX.ModooPos.App.common.Settings.save(false);
                    }
                    this.m_formMini.Close();
                    this.m_formMini = null;
                }
                // Task.Yield queues the rest of this method on the UI context, so WindowState is
                // set after the current message has been handled.
                await Task.Yield();
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void FrmMain_Move(object sender, System.EventArgs e)
		{
			ToastsManager.setBouns(this);
			ToastsManager.relocationToasts();
		}

		/// <summary>
		/// A child type that isMaximizeChild accepts fills the client area minus a 1-pixel margin
		/// on each side; for an 800x600 client that gives (1,1,798,598). Other children take
		/// panelMain's bounds.
		/// </summary>
		private void FrameReposition()
		{
			if (mpActiveChildFrm != null)
			{
				panelChildFrm.Bounds = (isMaximizeChild(mpActiveChildFrm.GetType()) ? new System.Drawing.Rectangle(ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.Width - 2, ClientRectangle.Height - 2) : panelMain.Bounds);
			}
		}

		/// <summary>
		/// Returns an empty string when the DAO is null or no row matches; otherwise it returns the
		/// CODE column of the first row.
		/// </summary>
		public static string GetAppDBSetting(MELTETIX.ModooPos.App.db.DaoBaseCRM _dao, string sKeyName)
		{
			string sVal = string.Empty;

			if (_dao == null)
			{
				return sVal;
			}
			Hashtable paramMap = new Hashtable();
			paramMap.Add("CODE_NAME", sKeyName);
			System.Collections.Generic.IList<Hashtable> list = _dao.SelectData("CydeNia.SelectMySetting", paramMap);
			if (list == null || list.Count < 1)
			{
				return string.Empty;
			}
			sVal = list[0]["CODE"].ToString();

			return sVal;
		}

		/// <summary>
		/// Falls back to a fixed default date when the DAO is null, no row matches, UPDATE_DATE
		/// fails to parse, or anything throws. Parse and lookup failures are logged separately.
		/// </summary>
		public static DateTime GetAppDBSettingUpdateDT(MELTETIX.ModooPos.App.db.DaoBaseCRM pDao, string sKeyName)
		{
			DateTime sVal = new DateTime(2014, 1, 1, 0, 0, 0);

			try
			{
				if (pDao == null)
				{
					return sVal;
				}
				Hashtable paramMap = new Hashtable();
				paramMap.Add("CODE_NAME", sKeyName);
				IList<Hashtable> list = pDao.SelectData("CydeNia.SelectMySetting", paramMap);
				if (list == null || list.Count < 1)
				{
					return sVal;
				}
				var sDT = list[0]["UPDATE_DATE"].ToString();
				// The inner try lets a bad date string log its raw text and still return the
				// fallback.
				try
				{
					sVal = DateTime.Parse(sDT);
				}
				catch (Exception ex)
				{
					Log.Error("GetAppDBSettingUpdateDT : sDT = " + sDT);
					Log.Error(ex);
				}
			}
			catch (Exception ex)
			{
				Log.Error("sKeyName = " + sKeyName);
				Log.Error(ex);
			}
			return sVal;
		}

		/// <summary>
		/// Upsert by CODE_NAME: it selects first, then inserts if no row exists or updates if one
		/// does. Returns true only when that insert or update reports success.
		/// </summary>
		public static bool SetAppDBSetting(MELTETIX.ModooPos.App.db.DaoBaseCRM pDao, string sKeyName, string sCodeValue)
		{
			if (pDao == null)
			{
				return false;
			}
			Hashtable paramMap = new Hashtable();
			paramMap.Add("CODE_NAME", sKeyName);
			paramMap.Add("CODE_GROUP", "MYSETTING");
			paramMap.Add("CODE_DESC", "MYSETTING");
			paramMap.Add("CODE", sCodeValue);

			// The same paramMap is used for the select, so the extra CODE, group and description
			// keys are passed along with CODE_NAME.
			System.Collections.Generic.IList<Hashtable> list = pDao.SelectData("CydeNia.SelectMySetting", paramMap);
			if (list == null || list.Count < 1)
			{
				//InsertData.
				if (pDao.InsertData("CydeNia.InsertMySetting", paramMap))
				{
					return true;
				}
			}
			else
			{
				//UpdateData.
				if (pDao.UpdateData("CydeNia.UpdateMySetting", paramMap))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// An empty sCID opens a blank order form; a non-empty one is passed on before the form is
		/// placed in the panel.
		/// </summary>
		public void Goto_OrderForm(string sCID = "")
		{
			// The panel is cleared before each new child form is added, so only one screen is
			// hosted at a time.
			this.panelChildFrm.Controls.Clear();

			this.setVisibleActionBar(false);
			var f = new FormOrderTabDelivery();

			if (!string.IsNullOrEmpty(sCID))
			{
				f.SetCID(sCID);
			}

			f.SetParentPanel(this.panelChildFrm);
			SetChildFormToPanel(f);
		}
		private void btnOrder_Click(object sender, System.EventArgs e)
		{
			Goto_OrderForm();
		}
		private void btnDelivery_Click(object sender, System.EventArgs e)
		{
			CallDeliveryMan();
		}
		
		public void CallDeliveryMan()
		{
			// With no registered delivery staff, a 5-second information toast is shown and no
			// dialog opens.
			if (GlobalValue.DeliveryManCount < 1)
			{
                ToastsManager.toastsInformation("등록된 배달원이 없습니다.", 5000);
				return;
			}

			// The using block disposes the selection dialog after its choice has been acted on.
			using (var f = new FormSelectDeliveryMan())
			{
				if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					// The dialog's AfterShowWindow decides the next screen: DELIVERY_SERVICE does
					// nothing here, DELIVERY_PROC opens processing for the chosen person, and
					// RECOVERY_PLATE opens plate recovery.
					switch(f.AfterShowWindow)
					{
						case eAFTER_DELIVERYMANPICK.DELIVERY_SERVICE:
                            break;
						case eAFTER_DELIVERYMANPICK.DELIVERY_PROC:
							this.panelChildFrm.Controls.Clear();

							// The staff ID and name selected in the dialog are read before it is
							// disposed.
							var f1 = new QUADARIO.CydeNia.App.FormDeliveryProc(f.DeliveryManID, f.DeliveryManName);
							f1.SetParentPanel(this.panelChildFrm);
							f1.SetMainFrame(this);
							SetChildFormToPanel(f1);
							break;
						case eAFTER_DELIVERYMANPICK.RECOVERY_PLATE:
							CallRecoveryPlate();
							break;
					}
				}
			}
		}

		public void CallRecoveryPlate()
		{
			this.panelChildFrm.Controls.Clear();

			var f1 = new QUADARIO.CydeNia.App.FormRecoveryPlate();
			f1.SetParentPanel(this.panelChildFrm);
			f1.SetMainFrame(this);
			SetChildFormToPanel(f1);
		}
		private void btnCustomInfo_Click(object sender, System.EventArgs e)
		{
			this.panelChildFrm.Controls.Clear();

			var f = new QUADARIO.CydeNia.App.FormCustomer2();
			f.SetParentPanel(this.panelChildFrm);
			SetChildFormToPanel(f);
		}

		/// <summary>
		/// Runs shutdown steps in order: optional local backup, release of the Yogiyo client and
		/// MateConnect, the Bmagent timer and event handlers, and finally saving the window
		/// location.
		/// </summary>
		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
            FormManager manager = new FormManager();
            // Backup runs only when the LOCAL_BACKUP setting is exactly "A".
            if (MELTETIX.ModooPos.App.Properties.Settings.Default.LOCAL_BACKUP == "A")
            {
                manager.isThisInvoked = false;
                manager.BackupNow();
            }
			
            if (yogiyoClient != null)
            {
                yogiyoClient.Dispose();
                yogiyoClient = null;
            }

            if(GlobalValue.UseMateConnect && MELTETIX.ModooPos.App.mateConnect.MateConnect.IsRunning)
            {
                MELTETIX.ModooPos.App.mateConnect.MateConnect.destory();
            }

            // The timer is stopped before the handlers are removed, so no tick uses the agent
            // while it is being detached.
            stopBmagentTimer();
            if (MELTETIX.ModooPos.App.common.GlobalValue.UseBmagent && MELTETIX.ModooPos.App.common.GlobalValue.Bmagent != null)
            {
                // Removing with a new delegate works because delegates compare equal when their
                // target and method match.
                MELTETIX.ModooPos.App.common.GlobalValue.Bmagent.OnServiceStatusChanged -= new MELTETIX.ModooPos.App.baemin.Bmagent.OnServiceStatusChangedHandler(this.OnServiceStatusChangedHandler);
                MELTETIX.ModooPos.App.common.GlobalValue.Bmagent.OnOrderStatusChanged -= new MELTETIX.ModooPos.App.baemin.Bmagent.OnOrderStatusChangedHandler(this.OnOrderStatusChangedHandler);
                MELTETIX.ModooPos.App.common.GlobalValue.Bmagent.OnDeliveryStatusChanged -= new MELTETIX.ModooPos.App.baemin.Bmagent.OnDeliveryStatusChangedHandler(this.OnDeliveryStatusChangedHandler);
                MELTETIX.ModooPos.App.common.GlobalValue.Bmagent.ChangedView -= new MELTETIX.ModooPos.App.baemin.Bmagent.OnChangedViewHandler(this.OnChangedViewHandler);
                MELTETIX.ModooPos.App.common.GlobalValue.Bmagent.OnResponse -= new MELTETIX.ModooPos.App.baemin.Bmagent.OnResponseHandler(this.OnResponseHandler);
                MELTETIX.ModooPos.App.common.GlobalValue.Bmagent.OnRequestToken -= new MELTETIX.ModooPos.App.baemin.Bmagent.OnRequestTokenHandler(this.OnRequestTokenHandler);
            }

            if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_restore_last_app_location)
            {
                // Only a Normal-state location is saved, since minimized or maximized positions
                // are not a place to restore to.
                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                {
                    MELTETIX.ModooPos.App.common.Settings.Data.operation_management.last_app_location = this.Location;
                    MELTETIX.ModooPos.App.common.Settings.save(false);
                }
            }
        }

		private void btnMinRes_Click(object sender, System.EventArgs e)
		{
			if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
			{
				this.WindowState = System.Windows.Forms.FormWindowState.Normal;
			}
			else
			{
				this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			}
		}

		/// <summary>
		/// Toggles maximize for the custom frame. Restoring brings back a sizable border and
		/// re-lays out the controls; maximizing removes the border.
		/// </summary>
		private void btnMaxRes_Click(object sender, System.EventArgs e)
		{
			if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
			{
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                mRelocationReSizeAdjuster.resize(true);
            }
			else
			{
				// With the fullscreen option, MaximizedBounds is set to an empty rectangle.
				// Otherwise it is sized to the screen's working area, which excludes the taskbar.
				if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_fullscreen_maximaize)
				{
					this.MaximizedBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
				}
				else
				{
					var s = System.Windows.Forms.Screen.FromHandle(this.Handle).WorkingArea;
					this.MaximizedBounds = new System.Drawing.Rectangle(0, 0, s.Width, s.Height);
				}
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            }
			// for taskbar. fixed taskbar invisible phenomenon.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
            // Closing needs a Yes from the confirmation prompt; the actual cleanup happens in
            // FrmMain_FormClosing.
            if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "모두의포스를 종료 하시겠습니까?") == System.Windows.Forms.DialogResult.Yes)
            {
                this.Close();
            }
        }

		private void FrmMain_SizeChanged(System.Object sender, System.EventArgs e)
		{
			System.Drawing.Rectangle r = this.ClientRectangle;
		}
		
		#region message handling
		/// <summary>
		/// Broadcast commands are checked first, then system commands and hit-testing, then the KT
		/// caller-ID message; everything else goes to the base form.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// A zero message id is skipped so that zero is never matched as a command. A matched
			// broadcast is consumed and never reaches base.WndProc, even when its WParam matches
			// no known command.
			if (QUADARIO.CydeNia.App.Utils.BroadcastMessage.BROCADCAST_MESSAGE != (uint)0 && m.Msg == QUADARIO.CydeNia.App.Utils.BroadcastMessage.BROCADCAST_MESSAGE)
			{
				if (m.WParam == QUADARIO.CydeNia.App.Utils.BroadcastMessage.WPARAM_SALES_CLOSE)
				{
					doSalesClose(true);
				}
				else if (m.WParam == QUADARIO.CydeNia.App.Utils.BroadcastMessage.WPARAM_WINDOW_MINIMIZE)
				{
					this.windowMinimize();
				}
				else if (m.WParam == QUADARIO.CydeNia.App.Utils.BroadcastMessage.WPARAM_WINDOW_MAXIMIZE_TOGGLE)
				{
					this.windowMaximizeToggle();
				}
				else if (m.WParam == QUADARIO.CydeNia.App.Utils.BroadcastMessage.WPARAM_WINDOW_BRING_TO_TOP)
				{
					this.windowBringToTop();
				}
				else if (m.WParam == QUADARIO.CydeNia.App.Utils.BroadcastMessage.WPARAM_CLOSE)
				{
					this.windowClose();
				}
				return;
			}
			switch (m.Msg)
			{
				// base.WndProc runs first so the restore has already happened before the layout is
				// adjusted.
				case Library_wrapper.Win32.WM_SYSCOMMAND:
					base.WndProc(ref m);
					if ((int)m.WParam == SC_RESTORE)
					{
                        mRelocationReSizeAdjuster.resize(true);
                        moveActiveChildFrm();
					}
					break;
				case Library_wrapper.Win32.WM_NCHITTEST:
					// The default hit result comes from base.WndProc; the checks below overwrite
					// it only inside the resize border.
					base.WndProc(ref m);
					// LParam holds screen coordinates packed into low and high 16-bit words, and
					// the Point(int) constructor splits them before they are converted to client
					// coordinates.
					System.Drawing.Point cp = this.PointToClient(new System.Drawing.Point(unchecked((int)m.LParam.ToInt64())));
					// Left and right bands are tested first, and corners are chosen by y inside
					// them. Example: with _formSizeBorder 5 and an 800x600 client, (797,2) gives
					// HTTOPRIGHT and (400,598) gives HTBOTTOM.
					if (cp.X >= 0 && cp.X < _formSizeBorder)
					{
						if (cp.Y >= 0 && cp.Y < _formSizeBorder)
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTTOPLEFT;
						}
						else if (cp.Y >= this.ClientSize.Height - _formSizeBorder)
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTBOTTOMLEFT;
						}
						else
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTLEFT;
						}
					}
					else if (cp.X >= this.ClientSize.Width - _formSizeBorder)
					{
						if (cp.Y >= 0 && cp.Y < _formSizeBorder)
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTTOPRIGHT;
						}
						else if (cp.Y >= this.ClientSize.Height - _formSizeBorder)
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTBOTTOMRIGHT;
						}
						else
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTRIGHT;
						}
					}
					else if (cp.Y >= 0 && cp.Y < _formSizeBorder)
					{
						if (cp.X >= 0 && cp.X < _formSizeBorder)
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTTOPLEFT;
						}
						else if (cp.X >= this.ClientSize.Width - _formSizeBorder)
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTTOPRIGHT;
						}
						else
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTTOP;
						}
					}
					else if (cp.Y >= this.ClientSize.Height - _formSizeBorder)
					{
						if (cp.X >= 0 && cp.X < _formSizeBorder)
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTBOTTOMLEFT;
						}
						else if (cp.X >= this.ClientSize.Width - _formSizeBorder)
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTBOTTOMRIGHT;
						}
						else
						{
							m.Result = (System.IntPtr)Library_wrapper.Win32.HTBOTTOM;
						}
					}
					break;
				default:
					// WM_USER_KTCID carries a pointer to a caller-ID structure in LParam;
					// GetLParam marshals it into the managed struct before it is dispatched.
					if (m.Msg == WM_USER_KTCID)
					{
						Type eventType = typeof(QUADARIO.CydeNia.App.Utils.KTCIDWrapper.OBSIReceiveMessage);
						QUADARIO.CydeNia.App.Utils.KTCIDWrapper.OBSIReceiveMessage eventStruct = (QUADARIO.CydeNia.App.Utils.KTCIDWrapper.OBSIReceiveMessage)m.GetLParam(eventType);
						this.OnKTCIDMessage(eventStruct.lMsgType, eventStruct.szReceiveNumber, eventStruct.szSendNumber);
					}
					else
					{
						base.WndProc(ref m);
					}
					break;
			}
		}
		#endregion
		#region maximize
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
            // Layout is redone when maximized, because maximized bounds can change, or when the
            // state changed. Minimized states are recorded but skip the resize.
            if (this.WindowState == FormWindowState.Maximized || this.WindowState != mLastWindowState)
			{
				mLastWindowState = this.WindowState;
				if (this.mRelocationReSizeAdjuster != null && this.mLastWindowState != FormWindowState.Minimized)
				{
					this.mRelocationReSizeAdjuster.resize(false);
				}
			}
			// The active child form is repositioned on every resize, whatever the window state.
			this.moveActiveChildFrm();
		}
		protected override void OnResizeEnd(System.EventArgs e)
		{
			// Drag-resizing ends here and always re-lays out, unless the window is minimized.
			base.OnResizeEnd(e);
            mLastWindowState = this.WindowState;
			if (this.mRelocationReSizeAdjuster != null && this.mLastWindowState != FormWindowState.Minimized)
			{
				this.mRelocationReSizeAdjuster.resize(false);
			}
			this.moveActiveChildFrm();
		}
		#endregion

		/// <summary>
		/// Non-modal, owned notification; empty or null messages are ignored.
		/// </summary>
		public void ShowNotification(string sTitle, string sMsg, int nShowTime)
		{
			if (string.IsNullOrEmpty(sMsg))
			{
				return;
			}

			System.Windows.Forms.Form f1 = new FormNotify(sTitle, sMsg, nShowTime, true);
			f1.Show(this);
		}

		
		/// <summary>
		/// Dispatches callbacks from other forms by type. SHOW_FORM_NOTIFY expects param0..param3
		/// to be a string, a string, an int and a bool in that order; the casts throw if they are
		/// not.
		/// </summary>
		public void CallBackMainFormFuction(ECALL_BACK_MF_FUNCTION eType, SCallBackMainFormFuction sData)
		{
			switch (eType)
			{
				case ECALL_BACK_MF_FUNCTION.SET_MAIN_FORM_FOCUS:
					this.Focus();
					break;

				case ECALL_BACK_MF_FUNCTION.SHOW_FORM_NOTIFY:
					if (sData.param0 != null && sData.param1 != null && sData.param2 != null && sData.param3 != null)
					{
						string sTitle = (string)sData.param0;
						string sMsg = (string)sData.param1;
						int nShowTime = (int)sData.param2;
						bool bBlink = (bool)sData.param3;

						System.Windows.Forms.Form f1 = new FormNotify(sTitle, sMsg, nShowTime, bBlink);
						// Unlike ShowNotification, this notification is modal and blocks the
						// caller until it closes.
						f1.ShowDialog(this);
					}
					break;
			}
		}

		public void RemoveAbsenceTelInfo(string TelNum)
		{
			if (m_sAbsenceTelInfo != null)
			{
				// Only the first entry with a matching number is removed. The break is required
				// because continuing a foreach after Remove would throw.
				foreach (S_ABSENCE_TEL_INFO sTel in m_sAbsenceTelInfo)
				{
					if (sTel.strTelNo == TelNum)
					{
						m_sAbsenceTelInfo.Remove(sTel);
						break;
					}
				}
				// Blinking is switched off and the icon state refreshed even when no entry
				// matched.
				_blinkCID = false;
				UpdateVisiblePhoneIcon();
			}
		}

		private void onOrderAfterWorksProgress(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{

		}

		private void onOrderAfterWorksCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			onOrderAfterWorksCompleted();
		}

		/// <summary>
		/// Exceptions from refreshing the delivery order view are written to the console and not
		/// rethrown.
		/// </summary>
		public void onOrderAfterWorksCompleted()
		{
			try
			{
				_subMain.ISM_Show_OrderDelivery();
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Blinking needs _blinkCID plus at least one absence entry. The timer is created once, and
		/// each tick, every 1000 ms, goes to Program.Timer_PhoneIcon.
		/// </summary>
		public void UpdateVisiblePhoneIcon()
		{
			if (_blinkCID && m_sAbsenceTelInfo != null && m_sAbsenceTelInfo.Count > 0)
			{
				if (m_PhoneTimer == null)
				{
					m_bPhoneIconOn = false;
					m_PhoneTimer = new System.Windows.Forms.Timer();
					m_PhoneTimer.Interval = 1000;
					m_PhoneTimer.Tick += new System.EventHandler(Program.Timer_PhoneIcon);
					m_PhoneTimer.Start(); 
				}
				m_pboxPhoneIcon.Visible = true;
			}
			else
			{
				// Turning blinking off stops the timer and drops it, so the next blink builds a
				// fresh one.
				if (m_PhoneTimer != null)
				{
					m_PhoneTimer.Stop();
					m_PhoneTimer = null;
				}
			}
		}

		public void ChangePhoneIconState()
		{
			// Returns early only when both icon images are null; if just one is null, the picture
			// box alternates with an empty image.
			if(_imagePhoneIconOn == null && _imagePhoneIconNormal == null)
			{
				return;
			}
			
			// Each call flips m_bPhoneIconOn and swaps the picture box image, which makes the icon
			// blink once per timer tick.
			if(m_bPhoneIconOn == true)
			{
				m_bPhoneIconOn = false;
				this.m_pboxPhoneIcon.Image = _imagePhoneIconOn;
			}
			else
			{
				m_bPhoneIconOn = true;
				this.m_pboxPhoneIcon.Image = _imagePhoneIconNormal;
			}
		}

		public void Timer_CallStaffIcon(System.Object sender, System.EventArgs e)
		{
			changeCallStaffIconState();
		}

		/// <summary>
		/// Can be called from any thread; off the UI thread it re-enters itself through Invoke
		/// before touching controls.
		/// </summary>
		public void setBlinkCallStaff(bool on)
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new MethodInvoker(() => setBlinkCallStaff(on)));
					return;
				}
				this._blinkCallStaff = on;
				updateVisibleCallStaffIcon();
			}
			catch (Exception ex)
			{
				Log.Error(ex);
			}
		}

		/// <summary>
		/// Form Thread에서만 호출할 수 있음.
		/// </summary>
		private void updateVisibleCallStaffIcon()
		{
			try
			{
				// Resets to the normal image and the off phase, so a new blink cycle always starts
				// from the normal icon.
				this.pictureBoxCallStaff.Image = _imageCallStaffIconNormal;
				this._callStaffOn = false;
				if (_blinkCallStaff)
				{
					// Only one timer exists at a time; repeated calls with blinking on keep the
					// running timer.
					if (_timerCallStaff == null)
					{
						_timerCallStaff = new System.Windows.Forms.Timer();
						_timerCallStaff.Interval = 1000;
						_timerCallStaff.Tick += new System.EventHandler(Timer_CallStaffIcon);
						_timerCallStaff.Start();
					}
				}
				else
				{
					if (_timerCallStaff != null)
					{
						_timerCallStaff.Stop();
						_timerCallStaff = null;
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error(ex);
			}
		}

		private void changeCallStaffIconState()
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new MethodInvoker(() => changeCallStaffIconState()));
					return;
				}
				// Both images are needed here, unlike the phone icon's check.
				if (_imageCallStaffIconOn == null || _imageCallStaffIconNormal == null)
				{
					return;
				}
				// Flipping _callStaffOn each one-second tick alternates the two images.
				this._callStaffOn = !this._callStaffOn;
				this.pictureBoxCallStaff.Image = (_callStaffOn ? _imageCallStaffIconOn : _imageCallStaffIconNormal);
			}
			catch (Exception ex)
			{
				Log.Error(ex);
			}
		}

		/// <summary>
		/// Starts point expiry in the background only when the reward system is on, a profile is
		/// loaded, and the last expiry time is earlier than GetPointExpireDate.
		/// </summary>
		private void DoAutoPointExpire()
		{
			if (Properties.Settings.Default.RD_USE_REWARD_SYSTEM
			  && GlobalValue.ProfileData != null)
			{
				if (GlobalValue.AutoPointExpireDateTime != null)
				{
					if (GlobalValue.AutoPointExpireDateTime < QUADARIO.CydeNia.App.Utils.CommonUtil.GetPointExpireDate())
					{
						// The IsBusy check keeps RunWorkerAsync from being called while a run is
						// still in progress, which BackgroundWorker rejects with an exception.
						if (!this.backgroundWorkerAutoPointExpire.IsBusy)
							this.backgroundWorkerAutoPointExpire.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// The modal history dialog counts as seeing the missed calls, so blinking is cleared once
		/// it closes.
		/// </summary>
		private void m_pboxPhoneIcon_Click(object sender, System.EventArgs e)
		{
			Form f = new FormPhoneCallHistory();
			f.ShowDialog(this);
			_blinkCID = false;
			UpdateVisiblePhoneIcon();
		}

		private void pictureBoxCallStaff_Click(System.Object sender, System.EventArgs e)
		{
			using (var f = new FormCallStaffList())
			{
				f.ShowDialog(this);
				// Blinking stops after the call-staff list dialog is closed.
				setBlinkCallStaff(false);
			}
		}

		private void m_pboxDeliveryAppIcon_Click(object sender, System.EventArgs e)
		{
			Form f = new FormDeliveryAppHistory();
			f.ShowDialog(this);
		}

		private void DeleteOldCIDHistory()
		{
			Hashtable paramMap = new Hashtable();

			// The parameter map is empty, so the DeleteCIDHistory statement alone decides which
			// rows are removed.
			_dao.DeleteData("CydeNia.DeleteCIDHistory", paramMap);
		}
		private void DeleteOldDeliveryAppHistory()
		{
			Hashtable paramMap = new Hashtable();

			_dao.DeleteData("CydeNia.DeleteDeliveryAppHistory", paramMap);
		}

		private void clearOldTPopuBoardRead()
		{
			// A negative return is treated as failure and shown as a 10-second warning toast; zero
			// or more is success.
			if (_dao.clearOldTPopuBoardRead() < 0)
			{
				ToastsManager.toastsWarning("오래된 공지사항 정보 정리를 할 수 없습니다.", 10000);
			}
		}

		private void clearOldTVaultCash()
		{
			if (_dao.clearOldTVaultCash() < 0)
			{
				ToastsManager.toastsWarning("오래된 시재금(영업준비금) 정보 정리를 할 수 없습니다.", 10000);
			}
		}

		/// <summary>
		/// Picks the parser class from the virtual serial port setting. It returns null for any
		/// setting other than 0 or 1, or when construction throws.
		/// </summary>
		private SerialPrintParser2 createOrderAppSerialPrintParser(string portName, int baudRate, SerialPrintParser2.ReceivedPageEventHandler receivedPageEventHandler = null)
		{
			try
			{
				// 0 : General, 1: Fabulatech.
				int useVsp = QUADARIO.CydeNia.App.Utils.CommonUtil.getUseVirtualSerialPort();
				if (useVsp == 0)
				{
					return new GeneralSerialPrintParser(portName, baudRate, receivedPageEventHandler);
				}
				if (useVsp == 1)
				{
					return new FabulaTechVSPControlParser(portName, baudRate, receivedPageEventHandler);
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// Same choice as createOrderAppSerialPrintParser, for order-sheet parsers that also carry
		/// an id and a name.
		/// </summary>
		private SerialPrintParserOrderSheet createOrderSheetSerialPrintParser(string id, string name, string portName, int baudRate, SerialPrintParserOrderSheet.ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
		{
			try
			{
				// 0 : General, 1: Fabulatech.
				int useVsp = QUADARIO.CydeNia.App.Utils.CommonUtil.getUseVirtualSerialPort();
				if (useVsp == 0)
				{
					return new SerialPrintParserOrderSheetGeneral(id, name, portName, baudRate, receivedOrderSheetEventHandler);
				}
				if (useVsp == 1)
				{
					return new SerialPrintParserOrderSheetFabulaTechVSP(id, name, portName, baudRate, receivedOrderSheetEventHandler);
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// Returns 0 when an open receiver was closed and released, 1 when there was none, and -99
		/// if closing threw.
		/// </summary>
		public int closeBaeminOrderReceiver()
		{
			try
			{
				if (this.mBaeminSerialPrintParser != null)
				{
					this.mBaeminSerialPrintParser.close();
					this.mBaeminSerialPrintParser.Dispose();
					this.mBaeminSerialPrintParser = null;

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
		/// Always closes any existing receiver first, so calling it again reopens with the current
		/// settings. It returns a DeliveryAppOrderReceiver result code, eERROR_SYSTEM.NO_ERROR on
		/// success, or UNKNOWN on exception.
		/// </summary>
		public int initBaeminOrderReceiver()
		{
			try
			{
				this.closeBaeminOrderReceiver();

				if (QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
				{
					if (Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN)
					{
						// Out = string.Empty,  In = Detected COM Port Name.
						string outPortName = Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT;
						string inPortName = Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN;

						// Both ports empty means install-only; exactly one empty is an invalid
						// setup.
						if (string.IsNullOrEmpty(outPortName) && string.IsNullOrEmpty(inPortName))
						{
							return (int)DeliveryAppOrderReceiver.eResultCode.IS_INSTALL_ONLY;
						}

						if (string.IsNullOrEmpty(outPortName) || string.IsNullOrEmpty(inPortName))
						{
							return (int)DeliveryAppOrderReceiver.eResultCode.NOT_VALID_PARAMETER;
						}

						// Only the IN port is opened, at a fixed 9600 baud, with received pages
						// routed to ReceivedPageBaeminEventHandler.
						this.mBaeminSerialPrintParser = this.createOrderAppSerialPrintParser(inPortName, 9600, this.ReceivedPageBaeminEventHandler);

						int rtnOpen = this.mBaeminSerialPrintParser.open();
						// A negative open() result is reported as the serial port being
						// unavailable.
						if (rtnOpen < 0)
						{
							return (int)DeliveryAppOrderReceiver.eResultCode.SERIAL_PORT_NOT_AVAILABLE;
						}

						return (int)eERROR_SYSTEM.NO_ERROR;
					}
					else
					{
						return (int)DeliveryAppOrderReceiver.eResultCode.NOT_SET_ORDERRECEIVER;
					}
				}
				else
				{
					return (int)DeliveryAppOrderReceiver.eResultCode.VERSION_INTRODUCE;
				}
			}
			catch (Exception)
			{
				return (int)eERROR_SYSTEM.UNKNOWN;
			}
		}

    }
}
