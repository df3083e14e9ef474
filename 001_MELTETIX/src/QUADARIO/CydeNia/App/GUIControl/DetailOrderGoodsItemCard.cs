using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// 주문 상품 옵션 한 줄. 상품명(옵션명), 수량, 금액과 수량 -, +, 삭제 버튼을 보여준다.
    /// 버튼은 각 이벤트를 올리고, 수량 버튼 뒤에 표시 값이 바뀌었으면 OnItemValueChange를 올린다.
    /// </summary>
    public class DetailOrderGoodsItemCard : UserControl
    {
        public enum GoodsMode
        {
            NORMAL,
            READONLY
        }

        public class DetailOrderGoodsItemCardEventArgs : EventArgs
        {
            public DetailOrderGoodsItemCardEventArgs(V2OrderGoods orderGoods, V2OrderGoodsOption orderGoodsOption)
            {
                OrderGoods = orderGoods;
                OrderGoodsOption = orderGoodsOption;
            }

            public V2OrderGoods OrderGoods { get; private set; }
            public V2OrderGoodsOption OrderGoodsOption { get; private set; }
        }

        public delegate void CountUpEventHandler(object sender, DetailOrderGoodsItemCardEventArgs e);
        public delegate void CountDownEventHandler(object sender, DetailOrderGoodsItemCardEventArgs e);
        public delegate void ValueChangeEventHandler(object sender, DetailOrderGoodsItemCardEventArgs e);

        [Category("Action"), Description("Item click"), DefaultValue(null), Browsable(true)]
        public event EventHandler OnItemClick;
        [Category("Action"), Description("Item count up click"), DefaultValue(null), Browsable(true)]
        public event CountUpEventHandler OnItemCountUpClick;
        [Category("Action"), Description("Item count down click"), DefaultValue(null), Browsable(true)]
        public event CountDownEventHandler OnItemCountDownClick;
        [Category("Action"), Description("Item delete click"), DefaultValue(null), Browsable(true)]
        public event EventHandler OnItemDeleteClick;
        [Category("Action"), Description("Item value change"), DefaultValue(null), Browsable(true)]
        public event ValueChangeEventHandler OnItemValueChange;

        private readonly Label _labelName = new Label();
        private readonly Label _labelQuantity = new Label();
        private readonly Label _labelAmount = new Label();
        private readonly Button _buttonDown = new Button();
        private readonly Button _buttonUp = new Button();
        private readonly Button _buttonDelete = new Button();
        private V2OrderGoods _orderGoods;
        private V2OrderGoodsOption _orderGoodsOption;

        public DetailOrderGoodsItemCard()
        {
            Size = new Size(630, 64);
            BackColor = Color.White;

            _labelName.AutoEllipsis = true;
            _labelName.TextAlign = ContentAlignment.MiddleLeft;
            _labelName.SetBounds(10, 0, 300, 64);
            _labelName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            setButton(_buttonDown, "-", 320);
            _labelQuantity.TextAlign = ContentAlignment.MiddleCenter;
            _labelQuantity.SetBounds(366, 0, 44, 64);
            _labelQuantity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            setButton(_buttonUp, "+", 410);
            _labelAmount.TextAlign = ContentAlignment.MiddleRight;
            _labelAmount.SetBounds(460, 0, 110, 64);
            _labelAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            setButton(_buttonDelete, "X", 580);

            _buttonDown.Click += (s, e) => countClick(false);
            _buttonUp.Click += (s, e) => countClick(true);
            _buttonDelete.Click += (s, e) => OnItemDeleteClick?.Invoke(this, e);
            _labelName.Click += (s, e) => OnItemClick?.Invoke(this, e);
            _labelQuantity.Click += (s, e) => OnItemClick?.Invoke(this, e);
            _labelAmount.Click += (s, e) => OnItemClick?.Invoke(this, e);

            Controls.AddRange(new Control[] { _labelName, _buttonDown, _labelQuantity, _buttonUp, _labelAmount, _buttonDelete });
        }

        private static void setButton(Button button, string text, int x)
        {
            button.Text = text;
            button.FlatStyle = FlatStyle.Flat;
            button.SetBounds(x, 12, 40, 40);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.TabStop = false;
        }

        public V2OrderGoods OrderGoods
        {
            get => _orderGoods;
            set { _orderGoods = value; invalidateData(); }
        }

        public V2OrderGoodsOption OrderGoodsOption
        {
            get => _orderGoodsOption;
            set { _orderGoodsOption = value; invalidateData(); }
        }

        public bool isMatch(V2OrderGoods orderGoods)
        {
            return orderGoods != null && _orderGoods != null && string.Equals(_orderGoods.ORDER_ITEM_ID, orderGoods.ORDER_ITEM_ID);
        }

        public bool isMatchGoodsOptionId(string GOODS_OPTION_ID)
        {
            return _orderGoodsOption != null && string.Equals(_orderGoodsOption.GOODS_OPTION_ID, GOODS_OPTION_ID);
        }

        private int quantity => _orderGoodsOption?.QUANTITY ?? _orderGoods?.QUANTITY ?? 0;

        private int amount => _orderGoodsOption?.AMOUNT ?? _orderGoods?.AMOUNT ?? 0;

        /// <summary>
        /// 상품과 옵션의 현재 값으로 다시 표시한다.
        /// </summary>
        public void invalidateData()
        {
            _labelName.Text = _orderGoodsOption?.NAME ?? _orderGoods?.NAME ?? string.Empty;
            _labelQuantity.Text = quantity.ToString();
            _labelAmount.Text = amount.ToString("#,##0");
            Invalidate(true);
        }

        private void countClick(bool up)
        {
            int beforeQuantity = quantity;
            int beforeAmount = amount;
            DetailOrderGoodsItemCardEventArgs args = new DetailOrderGoodsItemCardEventArgs(_orderGoods, _orderGoodsOption);
            if (up) OnItemCountUpClick?.Invoke(this, args);
            else OnItemCountDownClick?.Invoke(this, args);

            invalidateData();
            if (beforeQuantity != quantity || beforeAmount != amount)
            {
                OnItemValueChange?.Invoke(this, args);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            OnItemClick?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(217, 219, 227)))
            {
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
        }
    }
}
