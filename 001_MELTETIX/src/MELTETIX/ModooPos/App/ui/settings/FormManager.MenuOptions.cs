/*
 * Loads and stores the operation-management, reward and delivery-app options of the settings form.
 * Values move between the form's controls and two stores: Settings.Data.operation_management,
 * which is written by saveSettings or Settings.save, and Properties.Settings.Default, which is
 * written by savePropertiesSettings. initOrderListMode and InitRewardUI copy stored values into
 * controls, and the CheckedChanged and SelectedIndexChanged handlers copy them back. Many of those
 * handlers compare before writing, so loading a value into a control does not save it again. The
 * default order list combo box is rebuilt from the four order-list flags and kept pointing at the
 * stored mode, which falls back to "A" when its entry disappears. A wait-dialog helper runs device
 * setup and reset jobs modally, and the closing helpers save per-delivery-app flags, port names
 * and baud rates.
 */
namespace MELTETIX.ModooPos.App.ui.settings
{
    using System;
    using System.Management;
    using System.Net.NetworkInformation;
    using System.ServiceProcess;
    using System.Windows.Forms;
    using Newtonsoft.Json;
    using TR.MybellSocket.Core.Common;
    using MELTETIX.ModooPos.App.common;
    using MELTETIX.ModooPos.App.model;
    using MELTETIX.ModooPos.App.ui.popup;
    using MELTETIX.ModooPos.App.ui.popup.setting;
    using System.Linq.Expressions;

    public partial class FormManager : IMainFormChildFrm
    {
        /// <summary>
        /// The order matters here. The checkboxes are set first, then the combo box is built from
        /// the flags, and a stored mode that is not among the built items is reset to "A" before
        /// anything is selected. Any exception stops the remaining steps and is ignored without
        /// logging.
        /// </summary>
        private void initOrderListMode()
        {
            try
            {
                // Setting Checked raises the CheckedChanged handlers. Each handler compares the
                // stored flag with Checked, and they are equal here, so nothing is rebuilt or
                // saved during loading.
                this.fillOrderListMode();
                this.fillDefaultOrderListMode();
                // Example: a stored mode "D" while use_order_list_delivery is false leaves no "D"
                // item in the list, so the mode is rewritten to "A" and saved. A null stored mode
                // also matches no item.
                if (!hasOrderListMode(Settings.Data.operation_management.order_list_mode))
                {
                    updateDefaultOrderListMode("A");
                }

                // Selecting raises comboBoxDefaultOrderList_SelectedIndexChanged, which passes the
                // same value to updateDefaultOrderListMode. The comparison there skips the save.
                this.selectDefaultOrderListMode(Settings.Data.operation_management.order_list_mode);
                fillUserButtonComboBox();
                // A stored code other than 1 or 2 matches no item and leaves the combo box with no
                // selection.
                selectUserButtonCombox(Settings.Data.operation_management.user_button_code);
                this.checkBoxPrepaymentOrder.Checked = Settings.Data.operation_management.use_prepayment_order;
                this.checkBoxPrepaymentOrderKeep.Checked = Settings.Data.operation_management.use_prepayment_order_keep;
                // The keep option can be edited only while prepayment orders are enabled.
                // checkBoxPrepaymentOrder_CheckedChanged keeps this state in step afterwards.
                this.checkBoxPrepaymentOrderKeep.Enabled = Settings.Data.operation_management.use_prepayment_order;
                this.checkBoxUseFullScreenMaximize.Checked = Settings.Data.operation_management.use_fullscreen_maximaize;
                // address_mode is used directly as an item index. A value outside the item range
                // throws, and the catch below swallows it.
                this.comboBoxAddressMode.SelectedIndex = Settings.Data.operation_management.address_mode;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies only the four flags into their checkboxes. The combo box that depends on them is
        /// built separately by fillDefaultOrderListMode.
        /// </summary>
        private void fillOrderListMode()
        {
            try
            {
                // shop
                this.checkBoxUseOrderModeShop.Checked = Settings.Data.operation_management.use_order_list_shop;

                // delivery
                this.checkBoxUseOrderModeDelivery.Checked = Settings.Data.operation_management.use_order_list_delivery;

                // to-go
                this.checkBoxUseOrderModeTogo.Checked = Settings.Data.operation_management.use_order_list_togo;

                // kiosk
                this.checkBoxUseOrderModeKiosk.Checked = Settings.Data.operation_management.use_order_list_kiosk;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Writes and saves only when the mode differs, so repeated calls with the current value
        /// cause no file write. string.Compare is culture-sensitive here and treats two nulls as
        /// equal.
        /// </summary>
        private void updateDefaultOrderListMode(string listMode)
        {
            if (string.Compare(Settings.Data.operation_management.order_list_mode, listMode) != 0)
            {
                Settings.Data.operation_management.order_list_mode = listMode;
                saveSettings();
            }
        }

        /// <summary>
        /// Stores both the numeric code and the item's display text. It saves once if either of
        /// them differs.
        /// </summary>
        private void updateUserButton(int code, string name)
        {
            if (Settings.Data.operation_management.user_button_code != code
                || string.Compare(Settings.Data.operation_management.user_button_name, name) != 0)
            {
                Settings.Data.operation_management.user_button_code = code;
                Settings.Data.operation_management.user_button_name = name;
                saveSettings();
            }
        }

        /// <summary>
        /// Rebuilds the items from scratch. "A" always comes first, then "S", "D", "T" and "K" in
        /// that fixed order, one for each enabled flag. Example: with only shop and kiosk enabled,
        /// the items are A, S, K. Clearing drops the current selection, so callers reselect
        /// afterwards. EndUpdate sits in finally so painting resumes even when adding fails.
        /// </summary>
        private void fillDefaultOrderListMode()
        {
            comboBoxDefaultOrderList.BeginUpdate();
            try
            {
                this.comboBoxDefaultOrderList.Items.Clear();
                this.comboBoxDefaultOrderList.Items.Add(new ComboBoxItemString { Text = "전체", Value = "A" });
                if (Settings.Data.operation_management.use_order_list_shop)
                {
                    this.comboBoxDefaultOrderList.Items.Add(new ComboBoxItemString { Text = "매장", Value = "S" });
                }
                if (Settings.Data.operation_management.use_order_list_delivery)
                {
                    this.comboBoxDefaultOrderList.Items.Add(new ComboBoxItemString { Text = "배달", Value = "D" });
                }
                if (Settings.Data.operation_management.use_order_list_togo)
                {
                    this.comboBoxDefaultOrderList.Items.Add(new ComboBoxItemString { Text = "포장", Value = "T" });
                }
                if (Settings.Data.operation_management.use_order_list_kiosk)
                {
                    this.comboBoxDefaultOrderList.Items.Add(new ComboBoxItemString { Text = "키오스크", Value = "K" });
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            finally
            {
                comboBoxDefaultOrderList.EndUpdate();
            }
        }

        /// <summary>
        /// Selects the first item whose Value equals listMode and returns true. It returns false
        /// when no item matches or when an exception has been logged, and in that case no new item
        /// is selected.
        /// </summary>
        private bool selectDefaultOrderListMode(string listMode)
        {
            try
            {
                foreach (ComboBoxItemString item in this.comboBoxDefaultOrderList.Items)
                {
                    if (string.Compare(item.Value, listMode) == 0)
                    {
                        this.comboBoxDefaultOrderList.SelectedItem = item;
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// Fills a fixed list of two entries with codes 1 and 2. Their Text is what
        /// updateUserButton stores as user_button_name.
        /// </summary>
        private void fillUserButtonComboBox()
        {
            comboBoxUserButton.BeginUpdate();
            try
            {
                this.comboBoxUserButton.Items.Clear();
                this.comboBoxUserButton.Items.Add(new ComboBoxItemInt { Text = "배달원", Value = 1 });
                this.comboBoxUserButton.Items.Add(new ComboBoxItemInt { Text = "대기자", Value = 2 });
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            finally
            {
                comboBoxUserButton.EndUpdate();
            }
        }

        /// <summary>
        /// Performs the same lookup as selectDefaultOrderListMode, matched by integer code instead
        /// of string value.
        /// </summary>
        private bool selectUserButtonCombox(int userButtonCode)
        {
            try
            {
                foreach (ComboBoxItemInt item in this.comboBoxUserButton.Items)
                {
                    if (item.Value == userButtonCode)
                    {
                        this.comboBoxUserButton.SelectedItem = item;
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// Performs the same scan as selectDefaultOrderListMode without touching the selection. It
        /// only reflects the items currently built, so it must run after fillDefaultOrderListMode.
        /// </summary>
        private bool hasOrderListMode(string listMode)
        {
            try
            {
                foreach (ComboBoxItemString item in this.comboBoxDefaultOrderList.Items)
                {
                    if (string.Compare(item.Value, listMode) == 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// The guard makes the handler do nothing when Checked already matches the stored flag, as
        /// happens while values are loaded. If shop is turned off while "S" is the default, the
        /// default becomes "A" and is saved. The list is then rebuilt and the stored mode
        /// reselected.
        /// </summary>
        private void checkBoxUseOrderModeShop_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.use_order_list_shop != this.checkBoxUseOrderModeShop.Checked)
            {
                Settings.Data.operation_management.use_order_list_shop = this.checkBoxUseOrderModeShop.Checked;

                this.fillDefaultOrderListMode();

                if (!this.checkBoxUseOrderModeShop.Checked &&
                    string.Compare("S", Settings.Data.operation_management.order_list_mode) == 0)
                {
                    updateDefaultOrderListMode("A");
                }

                // Rebuilding after the possible mode change lets the reselect below work on the
                // final item list.
                this.fillDefaultOrderListMode();
                this.selectDefaultOrderListMode(Settings.Data.operation_management.order_list_mode);
            }
        }

        /// <summary>
        /// Follows the same flow as the shop handler for "D". It resets the default if its entry is
        /// being removed, then rebuilds and reselects.
        /// </summary>
        private void checkBoxUseOrderModeDelivery_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.use_order_list_delivery != this.checkBoxUseOrderModeDelivery.Checked)
            {
                Settings.Data.operation_management.use_order_list_delivery = this.checkBoxUseOrderModeDelivery.Checked;

                if (!this.checkBoxUseOrderModeDelivery.Checked &&
                    string.Compare("D", Settings.Data.operation_management.order_list_mode) == 0)
                {
                    updateDefaultOrderListMode("A");
                }
                this.fillDefaultOrderListMode();
                this.selectDefaultOrderListMode(Settings.Data.operation_management.order_list_mode);
            }
        }

        /// <summary>
        /// Follows the same flow for "T": it resets a "T" default to "A" when to-go is turned off,
        /// then rebuilds and reselects.
        /// </summary>
        private void checkBoxUseOrderModeTogo_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.use_order_list_togo != this.checkBoxUseOrderModeTogo.Checked)
            {
                Settings.Data.operation_management.use_order_list_togo = this.checkBoxUseOrderModeTogo.Checked;

                if (!this.checkBoxUseOrderModeTogo.Checked &&
                    string.Compare("T", Settings.Data.operation_management.order_list_mode) == 0)
                {
                    updateDefaultOrderListMode("A");
                }

                this.fillDefaultOrderListMode();
                this.selectDefaultOrderListMode(Settings.Data.operation_management.order_list_mode);
            }
        }

        /// <summary>
        /// Follows the same flow for "K": it resets a "K" default to "A" when kiosk is turned off,
        /// then rebuilds and reselects.
        /// </summary>
        private void checkBoxUseOrderModeKiosk_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.use_order_list_kiosk != this.checkBoxUseOrderModeKiosk.Checked)
            {
                Settings.Data.operation_management.use_order_list_kiosk = this.checkBoxUseOrderModeKiosk.Checked;

                if (!this.checkBoxUseOrderModeKiosk.Checked &&
                    string.Compare("K", Settings.Data.operation_management.order_list_mode) == 0)
                {
                    updateDefaultOrderListMode("A");
                }

                this.fillDefaultOrderListMode();
                this.selectDefaultOrderListMode(Settings.Data.operation_management.order_list_mode);
            }
        }

        /// <summary>
        /// With no selection, SelectedIndex is -1 and the indexer throws; the catch logs this and
        /// nothing is saved. Items whose Value is null or empty are ignored.
        /// </summary>
        private void comboBoxDefaultOrderList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItemString item =
                    this.comboBoxDefaultOrderList.Items[this.comboBoxDefaultOrderList.SelectedIndex] as ComboBoxItemString;
                if (!string.IsNullOrEmpty(item?.Value))
                {
                    updateDefaultOrderListMode(item.Value);
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception);
            }
        }

        /// <summary>
        /// Uses the same pattern with integer items. A failed cast gives null and is skipped, while
        /// a missing selection throws into the log.
        /// </summary>
        private void comboBoxUserButton_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItemInt item =
                    this.comboBoxUserButton.Items[this.comboBoxUserButton.SelectedIndex] as ComboBoxItemInt;
                if (item != null)
                {
                    updateUserButton(item.Value, item.Text);
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception);
            }
        }

        /// <summary>
        /// Saves only on a real change, but reapplies the keep checkbox's Enabled state on every
        /// call. Turning prepayment off leaves the stored keep flag unchanged.
        /// </summary>
        private void checkBoxPrepaymentOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.use_prepayment_order != this.checkBoxPrepaymentOrder.Checked)
            {
                Settings.Data.operation_management.use_prepayment_order = this.checkBoxPrepaymentOrder.Checked;
                Settings.save();    // 설정파일 기록
            }
            this.checkBoxPrepaymentOrderKeep.Enabled = Settings.Data.operation_management.use_prepayment_order;
        }

        /// <summary>
        /// Stores the keep flag independently of the prepayment flag. Disabling prepayment only
        /// greys out this checkbox.
        /// </summary>
        private void checkBoxPrepaymentOrderKeep_CheckedChanged(object sender, EventArgs e)
        {
            if (Settings.Data.operation_management.use_prepayment_order_keep != this.checkBoxPrepaymentOrderKeep.Checked)
            {
                Settings.Data.operation_management.use_prepayment_order_keep = this.checkBoxPrepaymentOrderKeep.Checked;
                Settings.save();    // 설정파일 기록
            }
        }

        /// <summary>
        /// Opens the order list screen dialog modally and disposes it when it closes. Nothing is
        /// read back from it here.
        /// </summary>
        private void buttonOrderListScreenSetting_Click(object sender, EventArgs e)
        {
            using (FormOrderListScreenSetting f = new FormOrderListScreenSetting())
            {
                f.ShowDialog(this);
            }
        }

        private void m_btnCallDeviceManager_Click(object sender, EventArgs e)
        {
            WindowToolUtils.ShowDeviceManager();
        }

        /// <summary>
        /// Saves on every change without comparing first. The "always" checkbox can be edited only
        /// while this one is checked, and its stored flag keeps its value while it is disabled.
        /// </summary>
        private void chkRecoveryPlate_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Data.operation_management.use_retrieve_bowl = chkRecoveryPlate.Checked;
            chkRecoveryPlateAlways.Enabled = chkRecoveryPlate.Checked;
            this.saveSettings();
        }

        /// <summary>
        /// Saves on every change without comparing first.
        /// </summary>
        private void chkRecoveryPlateAlways_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Data.operation_management.use_retrieve_bowl_always = chkRecoveryPlateAlways.Checked;
            this.saveSettings();
        }

        /// <summary>
        /// Writes 0 and saves on each Checked change of this button, without reading whether it
        /// became checked or unchecked.
        /// </summary>
        private void rdoDelivOption_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Data.operation_management.home_order_dbclk_action = 0;
            this.saveSettings();
        }

        /// <summary>
        /// Writes 1 and saves on each Checked change of this button, in the same way.
        /// </summary>
        private void rdoDelivReceipt_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Data.operation_management.home_order_dbclk_action = 1;
            this.saveSettings();
        }

        /// <summary>
        /// Reward values come from Properties.Settings.Default, not from Settings.Data. The panel
        /// holding the detail controls is enabled only while the reward system is on. Numbers are
        /// shown through string.Format with the current culture, which matches what double.Parse
        /// expects in the apply handler.
        /// </summary>
        private void InitRewardUI()
        {
            m_cbxUseRewardSystem.Checked = Properties.Settings.Default.RD_USE_REWARD_SYSTEM;
            if (Properties.Settings.Default.RD_USE_REWARD_SYSTEM)
            {
                m_panelReward.Enabled = true;
            }
            else
            {
                m_panelReward.Enabled = false;
            }
            m_cbxRewardTarget_D.Checked = Properties.Settings.Default.RD_REWARD_TARGET_D;
            m_cbxRewardTarget_S.Checked = Properties.Settings.Default.RD_REWARD_TARGET_S;

            m_cbxRewardTarget2_Cash.Checked = Properties.Settings.Default.RD_REWARD_TARGET2_CASH;
            m_cbxRewardTarget2_Card.Checked = Properties.Settings.Default.RD_REWARD_TARGET2_CARD;
            m_cbxRewardTarget2_Pre.Checked = Properties.Settings.Default.RD_REWARD_TARGET2_PRE;

            m_ebxRewardRatio.Text = string.Format("{0}", Properties.Settings.Default.RD_REWARD_RATIO);
            m_ebxRewardMinMoney.Text = string.Format("{0}", Properties.Settings.Default.RD_REWARD_MIN_MONEY);
            m_ebxRewardMinUsePoint.Text = string.Format("{0}", Properties.Settings.Default.RD_REWARD_MIN_USE_POINT);
            m_ebxRewardExpireMonth.Text = string.Format("{0}", Properties.Settings.Default.RD_REWARD_EXPIRE_MONTH);
        }

        /// <summary>
        /// Saves the on/off flag immediately. The detail values are saved only by the apply button.
        /// </summary>
        private void m_cbxUseRewardSystem_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RD_USE_REWARD_SYSTEM = m_cbxUseRewardSystem.Checked;
            savePropertiesSettings();

            if (Properties.Settings.Default.RD_USE_REWARD_SYSTEM)
            {
                m_panelReward.Enabled = true;
            }
            else
            {
                m_panelReward.Enabled = false;
            }
        }

        /// <summary>
        /// Checks every field in a fixed order and stops at the first failure with a toast.
        /// Settings are assigned only after all checks pass, so a rejected apply leaves the stored
        /// values untouched.
        /// </summary>
        private void m_btnApplyRewardSystem_Click(object sender, EventArgs e)
        {
            // At least one of the two first-group targets must be checked, and at least one of the
            // three second-group targets.
            if (!m_cbxRewardTarget_D.Checked && !m_cbxRewardTarget_S.Checked)
            {
                ToastsManager.toastsInformation("적립 대상1을 하나 이상 선택 해 주세요.");
                return;
            }

            if (!m_cbxRewardTarget2_Cash.Checked && !m_cbxRewardTarget2_Card.Checked && !m_cbxRewardTarget2_Pre.Checked )
            {
                ToastsManager.toastsInformation("적립 대상2를 하나 이상 선택 해 주세요.");
                return;
            }

            if (m_ebxRewardRatio.Text == "")
            {
                ToastsManager.toastsInformation("적립율을 입력 해 주세요.");
                return;
            }

            double parRewardRatio = 0;
            try
            {
                // double.Parse follows the current culture and throws on non-numeric text, which
                // the catch handles. The range is checked before rounding to one decimal. For
                // example, 0.05 is rejected, 0.14 passes and is stored as 0.1, and 100.04 is
                // rejected.
                parRewardRatio = double.Parse(m_ebxRewardRatio.Text);
                if (parRewardRatio < 0.1 || parRewardRatio > 100)
                {
                    ToastsManager.toastsInformation("적립율은 0.1 ~ 100 사이 값을 입력 해주세요.");
                    return;
                }
                parRewardRatio = Math.Round(parRewardRatio, 1);
            }
            catch
            {
                ToastsManager.toastsInformation("적립율은 0.1 ~ 100의 수치를 입력 해주세요.");
                return;
            }

            if (m_ebxRewardMinMoney.Text == "")
            {
                ToastsManager.toastsInformation("적립 최소 금액을 입력 해 주세요.");
                return;
            }

            uint parRewardMinMoney = 0;
            try
            {
                // UInt32.Parse throws on decimals and negative numbers, so input like "-5" or
                // "100.5" lands in the catch. Whole numbers below 100 get their own message.
                parRewardMinMoney = UInt32.Parse(m_ebxRewardMinMoney.Text);
                if (parRewardMinMoney < 100)
                {
                    ToastsManager.toastsInformation("적립 최소 금액은 100원 이상입니다.");
                    return;
                }
            }
            catch
            {
                ToastsManager.toastsInformation("적립 최소 금액은 100이상의 정수를 입력 해주세요.");
                return;
            }

            if (m_ebxRewardMinUsePoint.Text == "")
            {
                ToastsManager.toastsInformation("최소 사용 포인트를 입력 해 주세요.");
                return;
            }

            uint parRewardMinUsePoint = 0;
            try
            {
                // Uses the same parsing rule. Since the value is unsigned, only 0 can fail the
                // lower bound.
                parRewardMinUsePoint = UInt32.Parse(m_ebxRewardMinUsePoint.Text);
                if (parRewardMinUsePoint < 1)
                {
                    ToastsManager.toastsInformation("최소 사용 포인트는 1포인트 이상입니다.");
                    return;
                }
            }
            catch
            {
                ToastsManager.toastsInformation("최소 사용 포인트는 1이상의 정수를 입력 해주세요.");
                return;
            }

            if (m_ebxRewardExpireMonth.Text == "")
            {
                ToastsManager.toastsInformation("포인트 유효 기간을 입력 해 주세요.");
                return;
            }

            uint parRewardExpireMonth = 0;
            try
            {
                // Uses the same parsing rule, so the expiry must be a whole number of at least 1.
                parRewardExpireMonth = UInt32.Parse(m_ebxRewardExpireMonth.Text);
                if (parRewardExpireMonth < 1)
                {
                    ToastsManager.toastsInformation("포인트 유효 기간은 1달 이상입니다.");
                    return;
                }
            }
            catch
            {
                ToastsManager.toastsInformation("포인트 유효 기간은 1이상의 정수를 입력 해주세요.");
                return;
            }

            // Computes the reward for a payment of exactly the minimum amount, truncated to a
            // whole number by the cast. Example: a ratio of 0.5 with a minimum of 100 gives 0.5,
            // which truncates to 0, so the apply is refused. A ratio of 1.0 with a minimum of 100
            // gives 1 and passes. Because the value is unsigned, the check only catches 0.
            uint calcRewardValue = (uint)(parRewardRatio / 100 * parRewardMinMoney);
            if (calcRewardValue <= 0)
            {
                ToastsManager.toastsInformation("현재 설정은 적립 최소 금액으로 결제시 적립이 되지 않습니다.\r\n적립율 또는 적립 최소 금액을 수정 해 주세요.");
                return;
            }

            // Assigns all values together and saves them with a single savePropertiesSettings
            // call.
            Properties.Settings.Default.RD_REWARD_TARGET_D = m_cbxRewardTarget_D.Checked;
            Properties.Settings.Default.RD_REWARD_TARGET_S = m_cbxRewardTarget_S.Checked;

            Properties.Settings.Default.RD_REWARD_TARGET2_CASH = m_cbxRewardTarget2_Cash.Checked;
            Properties.Settings.Default.RD_REWARD_TARGET2_CARD = m_cbxRewardTarget2_Card.Checked;
            Properties.Settings.Default.RD_REWARD_TARGET2_PRE = m_cbxRewardTarget2_Pre.Checked;

            Properties.Settings.Default.RD_REWARD_RATIO = parRewardRatio;
            Properties.Settings.Default.RD_REWARD_MIN_MONEY = parRewardMinMoney;
            Properties.Settings.Default.RD_REWARD_MIN_USE_POINT = parRewardMinUsePoint;
            Properties.Settings.Default.RD_REWARD_EXPIRE_MONTH = parRewardExpireMonth;
            savePropertiesSettings();
            ToastsManager.toastsInformation("리워드 설정 수정 사항을 적용 했습니다.");
        }

        /// <summary>
        /// Empty handler; clicking the tab page does nothing.
        /// </summary>
        private void tabPageMgrMode_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler; clicking the label does nothing.
        /// </summary>
        private void label29_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Shows a FormWaitJob modally with the job callback and its arguments, then returns the
        /// form's JobResult once the dialog closes. A failure to create or show the dialog maps to
        /// ERR_EXCEPTION. The job methods below take the wait form, an object, an integer and two
        /// out values for error text and a result object.
        /// </summary>
        private int doWatingDialogJob(FormWaitJob.callbackDoJob job, Object obj, int valueInt, String message)
        {
            try
            {
                FormWaitJob fwj = new FormWaitJob(job, obj, valueInt, message);
                fwj.ShowDialog(this);
                return fwj.JobResult;
            }
            catch (Exception)
            {
                return (int)WindowToolUtils.DialogCustomResult.ERR_EXCEPTION;
            }
        }

        /// <summary>
        /// Ignores all of its inputs and returns WindowToolUtils' result code unchanged. The out
        /// values are cleared first because they must be assigned.
        /// </summary>
        private int doSetupCom0Com(FormWaitJob formWaitJob, Object obj, int valueInt, out String error, out Object objectResult)
        {
            error = String.Empty;
            objectResult = null;
            return WindowToolUtils.runSeupCom0Com();
        }

        /// <summary>
        /// obj must be a manager object providing Number, NameA and NameB; anything else ends with
        /// ERR_GENERAL. A valueInt of 1 reinstalls before refreshing, and any other value only
        /// refreshes.
        /// </summary>
        private int doResetCom0Com(FormWaitJob formWaitJob, Object obj, int valueInt, out String error, out Object objectResult)
        {
            error = String.Empty;
            objectResult = null;
            io.com0com.Com0ComManager etc = null;
            int result;
            try
            {
                etc = obj as io.com0com.Com0ComManager;
                if (etc == null)
                {
                    error = "com0ComManager is null";
                    result = (int)WindowToolUtils.DialogCustomResult.ERR_GENERAL;
                    return result;
                }

                // The refresh waits at most 10 × 1000 = 10,000 ms.
                const int DEFAULT_TIME_OUT_MS = 10 * 1000;
                if (valueInt == 1)
                {
                    // formWaitJob may be null, so the status text is updated only when a dialog is
                    // present.
                    if (formWaitJob != null)
                    {
                        formWaitJob.updateMessage("장치를 초기화 중 입니다.\r\n잠시만 기다려 주십시오.");
                    }
                    int resultReInstall = io.com0com.Com0ComManager.executeReInstall(etc.Number, etc.NameA, etc.NameB);
                    // A negative result counts as failure and ends the job before any refresh.
                    if (resultReInstall < 0)
                    {
                        error = String.Format("executeReInstall error : {0}", resultReInstall);
                        result = (int)WindowToolUtils.DialogCustomResult.EER_SENT_DATA;
                        return result;
                    }
                }

                if (formWaitJob != null)
                {
                    formWaitJob.updateMessage("장치 정보를 갱신 중 입니다.\r\n잠시만 기다려 주십시오.");
                }
                int resultUpdateDeviceInfo = etc.refreshTimeout(DEFAULT_TIME_OUT_MS);
                // A negative return counts as failure, and its value is kept in the error text.
                if (resultUpdateDeviceInfo < 0)
                {
                    error = String.Format("refreshTimeout error : {0}", resultUpdateDeviceInfo);
                    result = (int)WindowToolUtils.DialogCustomResult.ERR_WRONG_PARAM;
                    return result;
                }

                result = (int)WindowToolUtils.DialogCustomResult.RET_OK;
            }
            catch (Exception e)
            {
                // Any exception becomes ERR_EXCEPTION, with the exception message as the error
                // text.
                error = e.Message;
                result = (int)WindowToolUtils.DialogCustomResult.ERR_EXCEPTION;
            }

            return result;
        }

        /// <summary>
        /// Disabling clears both stored port names, so a later re-enable starts without ports,
        /// while enabling leaves them as stored. This helper and every helper after it swallow
        /// exceptions, so a failed save is not reported.
        /// </summary>
        private void saveDeliveryAppBaeminUse(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN = use;
                if (!use)
                {
                    Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT = String.Empty;
                    Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN = String.Empty;
                }
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores the input and output port names as given, without validating them.
        /// </summary>
        private void saveDeliveryAppBaeminPort(string comportIn, string comportOut)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_BAEMIN_OUT = comportOut;
                Properties.Settings.Default.DELIVERY_APP_BAEMIN_IN = comportIn;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves on every call, even when the value is unchanged.
        /// </summary>
        private void saveDeliveryAppBaeminOrderPaperPrint(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORDER_PAPER_PRINT = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves only when the value changes, unlike the plain order-paper flag above, which saves
        /// every time.
        /// </summary>
        private void saveDeliveryAppBaeminOriginalOrderPaperPrint(bool use)
        {
            try
            {
                if (Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT != use)
                {
                    Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT = use;
                    savePropertiesSettings();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores the port name and baud rate together in one save.
        /// </summary>
        private void saveDeliveryAppBaeminOriginalOrderPaperPrintPort(string port, int baudRate)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_PORT = port;
                Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE = baudRate;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the notification sound flag on every call.
        /// </summary>
        private void saveDeliveryAppBaeminNotificationSound(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_BAEMIN_NOTIFICATION_SOUND = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the physical-port flag on every call. It is kept separately from the stored port
        /// names.
        /// </summary>
        private void saveDeliveryAppBaeminUsePhysicalPort(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_BAEMIN_USE_PHYSICAL_PORT = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Behaves like the first app's use flag: disabling it clears both port names.
        /// </summary>
        private void saveDeliveryAppYogiyoUse(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_USE_YOGIYO = use;
                if (!use)
                {
                    Properties.Settings.Default.DELIVERY_APP_YOGIYO_OUT = String.Empty;
                    Properties.Settings.Default.DELIVERY_APP_YOGIYO_IN = String.Empty;
                }
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores this app's input and output port names as given.
        /// </summary>
        private void saveDeliveryAppYogiyoPort(string comportIn, string comportOut)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_YOGIYO_OUT = comportOut;
                Properties.Settings.Default.DELIVERY_APP_YOGIYO_IN = comportIn;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves on every call.
        /// </summary>
        private void saveDeliveryAppYogiyoOrderPaperPrint(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORDER_PAPER_PRINT = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the SMS flag. It is the only app among the three with this setting.
        /// </summary>
        private void saveDeliveryAppYogiyoSMS(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_YOGIYO_SMS = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves only when the value changes.
        /// </summary>
        private void saveDeliveryAppYogiyoOriginalOrderPaperPrint(bool use)
        {
            try
            {
                if (Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT != use)
                {
                    Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT = use;
                    savePropertiesSettings();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores the port name and baud rate together in one save.
        /// </summary>
        private void saveDeliveryAppYogiyoOriginalOrderPaperPrintPort(string port, int baudRate)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_PORT = port;
                Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE = baudRate;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the notification sound flag on every call.
        /// </summary>
        private void saveDeliveryAppYogiyoNotificationSound(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_YOGIYO_NOTIFICATION_SOUND = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the physical-port flag on every call.
        /// </summary>
        private void saveDeliveryAppYogiyoUsePhysicalPort(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_YOGIYO_USE_PHYSICAL_PORT = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Behaves like the other use flags: disabling this app clears both of its port names.
        /// </summary>
        private void saveDeliveryAppCoupangEatsUse(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_USE_COUPANGEATS = use;
                if (!use)
                {
                    Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT = String.Empty;
                    Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN = String.Empty;
                }
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores this app's input and output port names as given.
        /// </summary>
        private void saveDeliveryAppCoupangEatsPort(string comportIn, string comportOut)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT = comportOut;
                Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN = comportIn;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves on every call.
        /// </summary>
        private void saveDeliveryAppCoupangEatsOrderPaperPrint(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORDER_PAPER_PRINT = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }
        
        /// <summary>
        /// Saves only when the value changes.
        /// </summary>
        private void saveDeliveryAppCoupangEatsOriginalOrderPaperPrint(bool use)
        {
            try
            {
                if (Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT != use)
                {
                    Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT = use;
                    savePropertiesSettings();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores the port name and baud rate together in one save.
        /// </summary>
        private void saveDeliveryAppCoupangEatsOriginalOrderPaperPrintPort(string port, int baudRate)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_PORT = port;
                Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE = baudRate;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the notification sound flag on every call.
        /// </summary>
        private void saveDeliveryAppCoupangEatsNotificationSound(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_NOTIFICATION_SOUND = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the physical-port flag on every call.
        /// </summary>
        private void saveDeliveryAppCoupangEatsUsePhysicalPort(bool use)
        {
            try
            {
                Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_USE_PHYSICAL_PORT = use;
                savePropertiesSettings();
            }
            catch (Exception) { }
        }
    }
}
