/*
 * Lists the delivery staff from GlobalValue.DeliveryMans and closes with OK once one is picked,
 * recording the person and the chosen follow-up action. Double-click and the completion button
 * both choose DELIVERY_PROC, and the plate button chooses RECOVERY_PLATE. Cancel closes without
 * changing any property, so AfterShowWindow keeps its DELIVERY_PROC default and the ID stays null.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 배달원을 고르고 이어서 할 작업(배달 완료 처리, 그릇 회수)을 정하는 화면
    /// </summary>
    public partial class FormSelectDeliveryMan : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// 선택 후 열 화면
        /// </summary>
        public eAFTER_DELIVERYMANPICK AfterShowWindow { get; private set; } = eAFTER_DELIVERYMANPICK.DELIVERY_PROC;

        public string DeliveryManID { get; private set; }
        public string DeliveryManName { get; private set; }

        public FormSelectDeliveryMan()
        {
            InitializeComponent();

            // The box holds the DeliveryMan objects themselves and only displays EMPLOYEE_NAME, so
            // selectDeliveryMan can cast SelectedItem back to DeliveryMan.
            listBoxDeliveryMan.DisplayMember = "EMPLOYEE_NAME";
            // A null list leaves the box empty, and confirming then only shows the selection
            // toast.
            GlobalValue.DeliveryMans?.ForEach(o => listBoxDeliveryMan.Items.Add(o));
            if (listBoxDeliveryMan.Items.Count > 0)
            {
                // Preselecting the first entry lets a button press succeed without a tap on the
                // list.
                listBoxDeliveryMan.SelectedIndex = 0;
            }

            // 그릇 회수를 사용하지 않으면 버튼을 숨긴다.
            buttonRecoveryPlate.Visible = Settings.Data.operation_management.use_retrieve_bowl;
        }

        /// <summary>
        /// Returns false and keeps the form open when nothing is selected. Otherwise it sets the
        /// ID, the name and the follow-up action, then closes with OK.
        /// </summary>
        private bool selectDeliveryMan(eAFTER_DELIVERYMANPICK after)
        {
            DeliveryMan deliveryMan = listBoxDeliveryMan.SelectedItem as DeliveryMan;
            if (deliveryMan == null)
            {
                ToastsManager.toastsInformation("배달원을 선택 하십시오.", 5000);
                return false;
            }

            DeliveryManID = deliveryMan.EMPLOYEE_NO;
            DeliveryManName = deliveryMan.EMPLOYEE_NAME;
            AfterShowWindow = after;
            close(DialogResult.OK);
            return true;
        }

        private void listBoxDeliveryMan_DoubleClick(object sender, EventArgs e)
        {
            selectDeliveryMan(eAFTER_DELIVERYMANPICK.DELIVERY_PROC);
        }

        private void buttonDeliveryProc_Click(object sender, EventArgs e)
        {
            selectDeliveryMan(eAFTER_DELIVERYMANPICK.DELIVERY_PROC);
        }

        private void buttonRecoveryPlate_Click(object sender, EventArgs e)
        {
            selectDeliveryMan(eAFTER_DELIVERYMANPICK.RECOVERY_PLATE);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
