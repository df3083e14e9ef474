/*
 * Shows the order sheet processing settings dialog as a borderless form whose body is a card list
 * of order companies. Its overrides of the base form's hooks set the close button's images and
 * make the card list load its own items. Clicking a card opens a company settings dialog built
 * from that card's item. When that modal dialog closes, only the clicked card is refreshed, so
 * edits show without reloading the whole list.
 */
using System;
using System.Windows.Forms;

using QUADARIO.CydeNia.App.GUIControl;
using Forms = System.Windows.Forms;

namespace QUADARIO.CydeNia.App.OrderSheetProcess
{
    /// <summary>
    /// 주문서 업무 흐름 설정
    /// </summary>
    public partial class FormOrderSheetProcessSetting : V2.Forms.FormV2Base
    {
        #region "Constructor"
        public FormOrderSheetProcessSetting()
        {
            // InitializeComponent creates the controls and wires the Load, Paint, caption
            // MouseMove, close-button Click and card-list OnItemClick handlers to the methods
            // below.
            InitializeComponent();
        }
        #endregion

        #region "Override Member"

        protected override void initializeControls()
        {
            try
            {
                // The same file is passed in the first, second and fourth slots of setImage, so
                // only the third slot gets a different image; any failure while loading them is
                // caught and ignored.
                buttonClose.setImage(
                    System.IO.Path.Combine(Application.StartupPath, "images/v3.0/df8f11_n.9.png"),
                    System.IO.Path.Combine(Application.StartupPath, "images/v3.0/df8f11_n.9.png"),
                    System.IO.Path.Combine(Application.StartupPath, "images/v3.0/eea532_f.9.png"),
                    System.IO.Path.Combine(Application.StartupPath, "images/v3.0/df8f11_n.9.png")
                );
            }
            catch (Exception ex)
            {
            }
        }

        protected override void initializeData()
        {
            try
            {
                // The base data setup runs first and the card list loads after it; an exception
                // from either is caught and ignored, so the dialog still opens, possibly with an
                // empty list.
                base.initializeData();

                initializeOrderSheetProcesItem();
            }
            catch (Exception ex)
            {
            }
        }

        protected override void onPaint(object sender, PaintEventArgs e)
        {
            base.onPaint(sender, e);
        }

        /// <summary>
        /// The caption panel and the title label both route MouseMove here, so dragging over the
        /// title text acts like dragging over the caption bar of this borderless form.
        /// </summary>
        protected override void onCaptionMouseMove(object sender, MouseEventArgs e)
        {
            base.onCaptionMouseMove(sender, e);
        }

        protected override void onLoad(object sender, EventArgs e)
        {
            try
            {
                base.onLoad(sender, e);
            }
            catch (Exception ex)
            {
                // A failure in the base load handler is shown to the user as an error toast
                // carrying the full exception text rather than being thrown.
                MELTETIX.ModooPos.App.common.ToastsManager.toastsError(ex.ToString(), 10000);
            }
        }

        protected override void onClickClose(object sender, EventArgs e)
        {
            base.onClickClose(sender, e);
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// UI를 초기화 한다.
        /// </summary>
        private void initializeOrderSheetProcesItem()
        {
            orderSheetProcessCardList.initializeData();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// 닫기
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 주문서 아이템 클릭한다.
        /// </summary>
        private void orderSheetProcessCardList_OnItemClick(object sender, EventArgs e)
        {
            // The sender must be the clicked card; if it is another type or has no Item, the `as`
            // cast and `?.` yield null and nothing happens.
            OrderSheetProcessItemCard control = sender as OrderSheetProcessItemCard;
            Model.OrderSheetProcessItem item = control?.Item;
            if (item != null)
            {
                FormOrderSheetProcessCompanySetting f = new FormOrderSheetProcessCompanySetting(item.Linked, item.ID, item.Name, item.PortGroup, item.PortClassName);
                // ShowDialog blocks until the company dialog closes, so invalidateData redraws the
                // card only after the user's changes are made.
                f.ShowDialog(this);
                control.invalidateData();
            }
        }

        #endregion
    }
}
