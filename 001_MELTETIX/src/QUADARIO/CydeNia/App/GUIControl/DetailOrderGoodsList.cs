/*
 * Shows order item cards stacked vertically in an auto-scrolling body panel, with a custom
 * vertical scroll bar laid over its right edge and kept in step with it. Callers add cards with
 * addOrderItem or insertFirstOrderItem; both return the existing card when one already matches the
 * option's GOODS_OPTION_ID. Each card's events are forwarded through the list's own events, so a
 * host subscribes once. After each add, remove or clear, cards are re-placed by child index and
 * the scroll bar range is recomputed. The mouse wheel handler and the scroll handler keep the
 * panel's scroll position and the bar's value matched in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.V2.Model;
using static QUADARIO.CydeNia.App.GUIControl.DetailOrderGoodsItemCard;

namespace QUADARIO.CydeNia.App.GUIControl
{
    public partial class DetailOrderGoodsList : UserControl
    {
        /// <summary>
        /// Invalidating with true repaints the child cards as well; the mode is only stored here
        /// and is not copied onto the cards in the code shown.
        /// </summary>
        private DetailOrderGoodsItemCard.GoodsMode _mode;
        public virtual DetailOrderGoodsItemCard.GoodsMode Mode
        {
            get => _mode;
            set
            {
                this._mode = value;
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// 항목 클릭 이벤트
        /// </summary>
        [Category("Action")]
        [Description("Item click")]
        [DefaultValue(null)]
        [Browsable(true)]
        public event EventHandler OnItemClick;
        [Category("Action")]
        [Description("Item count up click")]
        [DefaultValue(null)]
        [Browsable(true)]
        public event DetailOrderGoodsItemCard.CountUpEventHandler OnItemCountUpClick;
        [Category("Action")]
        [Description("Item count down click")]
        [DefaultValue(null)]
        [Browsable(true)]
        public event DetailOrderGoodsItemCard.CountDownEventHandler OnItemCountDownClick;
        [Category("Action")]
        [Description("Item delete click")]
        [DefaultValue(null)]
        [Browsable(true)]
        public event EventHandler OnItemDeleteClick;
        [Category("Action")]
        [Description("Item value change")]
        [DefaultValue(null)]
        [Browsable(true)]
        public event DetailOrderGoodsItemCard.ValueChangeEventHandler OnItemValueChange;

        /// <summary>
        /// Counts every child of the body panel, which here are only the cards added by the add
        /// methods.
        /// </summary>
        public int OrderItemCount => this.panelBody.Controls.Count;

        public DetailOrderGoodsList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The forwarders pass the card's own sender through, so subscribers receive the clicked
        /// card rather than this list.
        /// </summary>
        private void itemCountUp_Click(object sender, DetailOrderGoodsItemCard.DetailOrderGoodsItemCardEventArgs e)
        {
            if (this.OnItemCountUpClick != null)
            {
                this.OnItemCountUpClick(sender, e);
            }
        }
        private void itemCountDown_Click(object sender, DetailOrderGoodsItemCard.DetailOrderGoodsItemCardEventArgs e)
        {
            if (this.OnItemCountDownClick != null)
            {
                this.OnItemCountDownClick(sender, e);
            }
        }
        private void itemDelete_Click(object sender, EventArgs e)
        {
            if (this.OnItemDeleteClick != null)
            {
                this.OnItemDeleteClick(sender, e);
            }
        }
        private void item_Click(object sender, EventArgs e)
        {
            if (this.OnItemClick != null)
            {
                this.OnItemClick(sender, e);
            }
        }
        private void onItemValueChange(object sender, DetailOrderGoodsItemCard.DetailOrderGoodsItemCardEventArgs e)
        {
            if (this.OnItemValueChange != null)
            {
                this.OnItemValueChange(sender, e);
            }
        }


        /// <summary>
        /// Disposing a child also removes it from the panel, so index 0 names a new card on each
        /// pass until none are left; the re-layout and resize afterwards hide the scroll bar
        /// because the count is zero.
        /// </summary>
        public void clearOrderItem()
        {
            while (this.panelBody.Controls.Count > 0) this.panelBody.Controls[0].Dispose();
            this.panelBody.Controls.Clear();
            updateOrderItemCardArrange();
            updateVerticalScrollBarSize();
            this.Invalidate(true);
        }
        /// <summary>
        /// A matching option returns the existing card unchanged, so the goods passed in are not
        /// applied to it. The Top set below is provisional: for example, with three cards of height
        /// 60 it is 180, and updateOrderItemCardArrange then recomputes it with the scroll offset.
        /// </summary>
        public DetailOrderGoodsItemCard addOrderItem(V2OrderGoods orderGoods, V2OrderGoodsOption orderGoodsOption)
        {
            DetailOrderGoodsItemCard newCard = this.findOrderItem(orderGoodsOption);
            if (newCard != null) return newCard;

            newCard = new DetailOrderGoodsItemCard();

            newCard.OrderGoods = orderGoods;
            newCard.OrderGoodsOption = orderGoodsOption;
            newCard.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            newCard.OnItemClick += new EventHandler(item_Click);
            newCard.OnItemCountUpClick += new DetailOrderGoodsItemCard.CountUpEventHandler(itemCountUp_Click);
            newCard.OnItemCountDownClick += new DetailOrderGoodsItemCard.CountDownEventHandler(itemCountDown_Click);
            newCard.OnItemDeleteClick += new EventHandler(itemDelete_Click);
            newCard.OnItemValueChange += new DetailOrderGoodsItemCard.ValueChangeEventHandler(onItemValueChange);

            newCard.Top = newCard.Height * this.panelBody.Controls.Count;
            newCard.Width = this.panelBody.Width - _scrollbarCorrectionWidth;

            // The option is kept both in OrderGoodsOption and in Tag.
            newCard.Tag = orderGoodsOption;

            this.panelBody.Controls.Add(newCard);
            updateOrderItemCardArrange();
            updateVerticalScrollBarSize();
            this.Invalidate(true);

            return newCard;
        }
        /// <summary>
        /// Builds the card the same way as addOrderItem, but moves it to child index 0 so the
        /// re-layout places it at the top and shifts every other card down by one card height.
        /// </summary>
        public DetailOrderGoodsItemCard insertFirstOrderItem(V2OrderGoods orderGoods, V2OrderGoodsOption orderGoodsOption)
        {
            DetailOrderGoodsItemCard newCard = this.findOrderItem(orderGoodsOption);
            if (newCard != null) return newCard;

            newCard = new DetailOrderGoodsItemCard();

            newCard.OrderGoods = orderGoods;
            newCard.OrderGoodsOption = orderGoodsOption;
            newCard.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            newCard.OnItemClick += new EventHandler(item_Click);
            newCard.OnItemCountUpClick += new DetailOrderGoodsItemCard.CountUpEventHandler(itemCountUp_Click);
            newCard.OnItemCountDownClick += new DetailOrderGoodsItemCard.CountDownEventHandler(itemCountDown_Click);
            newCard.OnItemDeleteClick += new EventHandler(itemDelete_Click);
            newCard.OnItemValueChange += new DetailOrderGoodsItemCard.ValueChangeEventHandler(onItemValueChange);

            newCard.Top = newCard.Height * this.panelBody.Controls.Count;
            newCard.Width = this.panelBody.Width - _scrollbarCorrectionWidth;

            newCard.Tag = orderGoodsOption;

            this.panelBody.Controls.Add(newCard);
            this.panelBody.Controls.SetChildIndex(newCard, 0);
            updateOrderItemCardArrange();
            updateVerticalScrollBarSize();
            this.Invalidate(true);

            return newCard;
        }

        /// <summary>
        /// Returns the first card in child order whose option id matches; any exception during the
        /// scan is swallowed and gives null, as does no match.
        /// </summary>
        public DetailOrderGoodsItemCard findOrderItemByGoodsOptionId(string GOODS_OPTION_ID)
        {
            try
            {
                foreach (var child in this.panelBody.Controls)
                {
                    DetailOrderGoodsItemCard itemCard = child as DetailOrderGoodsItemCard;

                    if (itemCard != null)
                    {
                        if (itemCard.isMatchGoodsOptionId(GOODS_OPTION_ID)) return itemCard;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }
        /// <summary>
        /// A null option throws on the id access, which is caught here, so the result is null.
        /// </summary>
        public DetailOrderGoodsItemCard findOrderItem(V2OrderGoodsOption orderGoodsOption)
        {
            try
            {
                return this.findOrderItemByGoodsOptionId(orderGoodsOption.GOODS_OPTION_ID);
            }
            catch (Exception ex)
            {
            }
            return null;
        }
        /// <summary>
        /// Matches by goods rather than option, using the card's own isMatch, and returns the first
        /// hit in child order.
        /// </summary>
        public DetailOrderGoodsItemCard findOrderItem(V2OrderGoods orderGoods)
        {
            try
            {
                foreach (var child in this.panelBody.Controls)
                {
                    DetailOrderGoodsItemCard itemCard = child as DetailOrderGoodsItemCard;

                    if (itemCard != null)
                    {
                        if (itemCard.isMatch(orderGoods)) return itemCard;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns 0 when a card was removed and disposed, 1 when no card matched the option, and
        /// -99 when an exception was thrown; unlike the add methods it does not invalidate the
        /// control.
        /// </summary>
        public int removeOrderItem(V2OrderGoodsOption orderGoodsOption)
        {
            try
            {
                DetailOrderGoodsItemCard newCard = this.findOrderItem(orderGoodsOption);
                if (newCard == null) return 1;

                this.panelBody.Controls.Remove(newCard);
                newCard.Dispose();

                updateOrderItemCardArrange();
                updateVerticalScrollBarSize();

                return 0;
            }
            catch
            {
                return -99;
            }
        }

        /// <summary>
        /// Places each card by its child index, offset by the panel's scroll position, which is
        /// zero or negative. For example, scrolled 100 pixels down, Y is -100, so the card at index
        /// 2 with height 60 gets Top 20. Each card's width is fixed through matching minimum and
        /// maximum sizes at 650 - 20 = 630, which ends where the scroll bar starts at x 630.
        /// </summary>
        private void updateOrderItemCardArrange()
        {
            int width = this.panelBody.Width - _scrollbarCorrectionWidth;
            for (int i = 0; i < this.panelBody.Controls.Count; i++)
            {
                Control orderGoods = this.panelBody.Controls[i];

                orderGoods.Top = panelBody.AutoScrollPosition.Y + (orderGoods.Height * i);
                orderGoods.MaximumSize = new Size(width, orderGoods.Height);
                orderGoods.MinimumSize = new Size(width, orderGoods.Height);
                orderGoods.Width = width;
            }
        }

        /// <summary>
        /// Returns the option held by the matching card, or null when there is no card or the
        /// lookup throws.
        /// </summary>
        public V2OrderGoodsOption findOrderGoodsOption(string GOODS_OPTION_ID)
        {
            try
            {
                DetailOrderGoodsItemCard newCard = this.findOrderItemByGoodsOptionId(GOODS_OPTION_ID);
                return (newCard == null) ? null : newCard.OrderGoodsOption;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// A null argument throws on the id access and falls through to null.
        /// </summary>
        public V2OrderGoodsOption findOrderGoodsOption(V2OrderGoodsOption orderGoodsOption)
        {
            {
                try
                {
                    return this.findOrderGoodsOption(orderGoodsOption.GOODS_OPTION_ID);
                }
                catch (Exception ex)
                {
                }
                return null;
            }
        }


        /// <summary>
        /// Asks every card to refresh its shown data; non-card children are skipped.
        /// </summary>
        public void invalidateData()
        {
            foreach (var child in this.panelBody.Controls)
            {
                DetailOrderGoodsItemCard card = child as DetailOrderGoodsItemCard;
                if (card != null)
                {
                    card.invalidateData();
                }
            }
        }

        /// <summary>
        /// Starts with an empty panel, so the scroll bar is sized for no content and hidden.
        /// </summary>
        private void DetailOrderGoodsList_Load(object sender, EventArgs e)
        {
            this.panelBody.Controls.Clear();

            updateVerticalScrollBarSize();
        }

        /// <summary>
        /// Maximum is the panel's display height, which covers the whole scrollable content.
        /// LargeChange adds the panel height to an integer ratio: for a display height of 600 and a
        /// bar 256 high, 600 / 256 = 2, so LargeChange is 258. The bar is shown only while at least
        /// one card exists.
        /// </summary>
        private void updateVerticalScrollBarSize()
        {
            this.verticalScrollBar.Minimum = 0;
            this.verticalScrollBar.Maximum = panelBody.DisplayRectangle.Height;
            this.verticalScrollBar.LargeChange = (this.verticalScrollBar.Maximum / this.verticalScrollBar.Height) + this.panelBody.Height;
            this.verticalScrollBar.SmallChange = 15;
            this.verticalScrollBar.Visible = (this.panelBody.Controls.Count > 0);
            this.verticalScrollBar.Value = this.verticalScrollBar.Value;
            this.verticalScrollBar.Invalidate();
        }

        /// <summary>
        /// The panel scrolls itself on the wheel; AutoScrollPosition.Y is negative when scrolled,
        /// so negating it gives the bar's positive value, for example -120 becomes 120.
        /// </summary>
        private void panelBody_MouseWheel(object sender, MouseEventArgs e)
        {
            var calc3 = -panelBody.AutoScrollPosition.Y;
            if (this.verticalScrollBar.Value != calc3)
            {
                this.verticalScrollBar.Value = calc3;
                this.verticalScrollBar.Invalidate();
            }
        }

        /// <summary>
        /// AutoScrollPosition is set with a positive offset although it reads back as negative, so
        /// the bar's value goes in as it is. DoEvents processes pending messages so the panel
        /// repaints while the bar is still being dragged.
        /// </summary>
        private void verticalScrollBar_Scroll(object sender, EventArgs e)
        {
            panelBody.AutoScrollPosition = new Point(0, verticalScrollBar.Value);
            this.verticalScrollBar.Invalidate();
            Application.DoEvents();
        }

        /// <summary>
        /// The bar's height enters the LargeChange formula, so a resize recomputes the range.
        /// </summary>
        private void verticalScrollBar_SizeChanged(object sender, EventArgs e)
        {
            updateVerticalScrollBarSize();
        }

        /// <summary>
        /// Pixels taken off each card's width for the strip where the scroll bar covers the panel.
        /// </summary>
        private int _scrollbarCorrectionWidth = 20;

        /// <summary>
        /// Re-places and re-widths the cards on resize; the scroll bar range is not recomputed
        /// here.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.updateOrderItemCardArrange();
        }
    }
}
