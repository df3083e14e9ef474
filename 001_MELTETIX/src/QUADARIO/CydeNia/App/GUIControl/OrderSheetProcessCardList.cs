using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using QUADARIO.CydeNia.App.OrderSheetProcess;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// 주문서 처리 목록 콘트롤.
    /// 이 콘트롤은 주문서 처리 목록을 나타내는 콘트롤이다.
    /// </summary>
    public partial class OrderSheetProcessCardList : UserControl
    {
        #region 공유 멤버 선언

        /// <summary>
        /// 기본 크기를 나타낸다.
        /// </summary>
        protected readonly Size _defaultSize = new Size(460, 48);

        #endregion

        #region 외부 노출 이벤트 선언

        /// <summary> 
        /// 항목이 클릭되었을경우 발생하는 이벤트.
        /// </summary>
        [Category("Action"),
        Description("Item click"),
        DefaultValue(null),
        Browsable(true)]
        public event EventHandler OnItemClick;

        #endregion

        #region 외부 노출 속성 선언

        /// <summary>
        /// 기본 크기.
        /// @return 기본 크기.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                // Returning 460x48 here sets the size used when the control is created without an
                // explicit Size.
                return _defaultSize;
            }
        }
       
        /// <summary>
        /// OrderItem 개수.
        /// </summary>
        public int OrderItemCount
        {
            get
            {
                // Counts every child of the panel, not only cards, though only cards are ever
                // added.
                return panelBody.Controls.Count;
            }
        }

        #endregion

        #region 멤버변수 선언

        /// <summary>
        /// 스크롤바 보정 넓이
        /// </summary>
        private int _scrollbarCorrectionWidth = 20;

        #endregion

        #region 생성자 선언

        /// <summary>
        /// 주문서 처리 목록 콘트롤 생성자.
        /// </summary>
        public OrderSheetProcessCardList()
        {
            InitializeComponent();
        }

        #endregion
        
        #region 외부 노출 메서드 선언

        /// <summary>
        /// 주문서 처리 목록의 뷰를 비운다.
        /// </summary>
        public void clearOrderItem()
        {
            //목록을 비운다.
            panelBody.Controls.Clear();

            //뷰를 갱신한다.
            updateOrderItemCardArrange();
            // Runs after arranging so DisplayRectangle.Height reflects the current card positions
            // when the scroll range is set.
            updateVerticalScrollBarSize();

            //화면을 갱신한다.
            this.Invalidate(true);
        }

        /// <summary>
        /// 신규 주문목록을 추가한다. <br />
        /// 단, 이미 해당 주문목록이 추가되었을경우에는, 추가되지 않으며, 해당 항목이 반환된다.
        /// </summary>
        /// <param name="orderSheetProcessItem"> 서비스 신규 주문목록 객체 </param>
        /// <returns> 추가된 주문목록. </returns>
        public OrderSheetProcessItemCard addOrderSheetProcessItem(OrderSheetProcessItem orderSheetProcessItem)
        {
            //기존 검색
            OrderSheetProcessItemCard orderSheetProcessItemCard = findOrderItem(orderSheetProcessItem);

            //이미 해당 항목이 있다면, 해당 항목을 반환한다.
            if (orderSheetProcessItemCard != null)
            {
                //기존 항목 반환.
                return orderSheetProcessItemCard;
            }

            //주문목록을 생성한다.
            orderSheetProcessItemCard =
                new OrderSheetProcessItemCard
                {
                    Item = orderSheetProcessItem,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                };

            //클릭 이벤트 형성.
            orderSheetProcessItemCard.OnItemClick += new EventHandler(item_Click);

            //뷰를 형성한다.
            orderSheetProcessItemCard.Top = orderSheetProcessItemCard.Height * panelBody.Controls.Count;
            // The width leaves a 20px gap so the card does not run under the scrollbar; every card
            // is re-laid out right after the add.
            orderSheetProcessItemCard.Width = panelBody.Width - _scrollbarCorrectionWidth;

            //목록에 추가한다.
            panelBody.Controls.Add(orderSheetProcessItemCard);

            //뷰를 갱신한다.
            updateOrderItemCardArrange();
            // Must follow the add, otherwise Maximum would not include the new card's height.
            updateVerticalScrollBarSize();

            //화면을 갱신한다.
            this.Invalidate(true);

            //신규 항목 반환.
            return orderSheetProcessItemCard;
        }

        /// <summary>
        /// 신규 주문목록을 리스트에 먼저 추가한다. <br />
        /// 단, 이미 해당 주문목록이 추가되었을경우에는, 추가되지 않으며, 해당 항목이 반환된다.
        /// </summary>
        /// <param name="orderSheetProcessItem"> 서비스 신규 주문목록 객체 </param>
        /// <returns> 추가된 주문목록. </returns>
        public OrderSheetProcessItemCard insertFirstOrderItem(OrderSheetProcessItem orderSheetProcessItem)
        {
            //기존 검색
            OrderSheetProcessItemCard orderSheetProcessItemCard = findOrderItem(orderSheetProcessItem);

            //이미 해당 항목이 있다면, 해당 항목을 반환한다.
            if (orderSheetProcessItemCard != null)
            {
                //기존 항목 반환.
                return orderSheetProcessItemCard;
            }

            //주문목록을 생성한다.
            orderSheetProcessItemCard =
                new OrderSheetProcessItemCard
                {
                    Item = orderSheetProcessItem,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                };

            //클릭 이벤트 형성.
            orderSheetProcessItemCard.OnItemClick += new EventHandler(item_Click);

            //뷰를 형성한다.
            orderSheetProcessItemCard.Top = orderSheetProcessItemCard.Height * panelBody.Controls.Count;
            // Top is computed as if the card were appended, but it is moved to index 0 next and
            // the arrange pass recomputes every Top.
            orderSheetProcessItemCard.Width = panelBody.Width - _scrollbarCorrectionWidth;

            //목록에 추가한다.
            panelBody.Controls.Add(orderSheetProcessItemCard);

            //리스트에서, 맨위에 인덱스에 추가.
            panelBody.Controls.SetChildIndex(orderSheetProcessItemCard, 0);

            //뷰를 갱신한다.
            updateOrderItemCardArrange();
            updateVerticalScrollBarSize();

            //화면을 갱신한다.
            this.Invalidate(true);

            //신규 항목 반환.
            return orderSheetProcessItemCard;
        }

        /// <summary>
        /// 주문서 처리대기 아이템을 조회한다.
        /// </summary>
        /// <param name="name"> 조회할 Name </param>
        /// <returns> 반환할 처리대기 아이템 </returns>
        public OrderSheetProcessItemCard findOrderSheetProcessItemByName(string name)
        {
            //List를 돌면서 찾는다.
            try
            {
                // Matching is by company name only, so two items with the same order_co_name share
                // one card and the second add returns the first card.
                foreach (Object controlObject in panelBody.Controls)
                {
                    //객체.
                    OrderSheetProcessItemCard orderSheetProcessItemCard = controlObject as OrderSheetProcessItemCard;

                    //객체가 없다면, 무시.
                    if (orderSheetProcessItemCard == null)
                    {
                        // Non-card children are skipped, so only OrderSheetProcessItemCard
                        // instances can match a name.
                        continue;
                    }

                    //이름과 일치하다면, 반환.
                    if (orderSheetProcessItemCard.isMatchName(name))
                    {
                        return orderSheetProcessItemCard;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Null means no match, an empty list or a swallowed exception while walking the
            // controls.
            return null;
        }

        /// <summary>
        /// 주문을 검색한다.
        /// </summary>
        /// <param name="orderSheetProcessItem"> 대상 객체. </param>
        /// <returns>
        /// 찾으신 항목. <br />
        /// 항목이 없다면, null이 반환된다.
        /// </returns>
        public OrderSheetProcessItemCard findOrderItem(OrderSheetProcessItem orderSheetProcessItem)
        {
            // Any exception, including a null Company, becomes a null result, so a bad item is
            // treated as "not found" and gets added as a new card.
            try
            {
                //정상 수행.
                return findOrderSheetProcessItemByName(orderSheetProcessItem.Company.order_co_name);
            }
            catch (Exception)
            {
            }

            //실패
            return null;
        }
        #endregion
        
        #region 내부 메서드 선언

        private void updateOrderItemCardArrange()
        {
            //중복 계산을 제거함.
            int panelBodyWidth = panelBody.Width - _scrollbarCorrectionWidth;

            // Stacking follows child index order, so SetChildIndex(card, 0) alone is enough to
            // move a card to the top.
            for (int i = 0; i < panelBody.Controls.Count; i++)
            {
                //컨트롤.
                Control control = panelBody.Controls[i];

                //업데이트.
                control.Top = panelBody.AutoScrollPosition.Y + control.Height * i;

                // Pinning both MaximumSize and MinimumSize to the same width keeps a card's own
                // layout or anchoring from stretching it past the scrollbar gap.
                control.MaximumSize = new Size(panelBodyWidth, control.Height);
                control.MinimumSize = new Size(panelBodyWidth, control.Height);
                control.Width = panelBodyWidth;
            }
        }
      
        /// <summary>
        /// 데이터를 다시 불러온다.
        /// </summary>
        public void initializeData()
        {
            //목록을 비운다.
            panelBody.Controls.Clear();

            //널.
            if (OrderPlatform.ServiceOrderCompanies != null)
            {
                //업체수만큼 추가.
                foreach (OrderSheetProcessItem orderList in OrderPlatform.ServiceOrderCompanies)
                {
                    //업체 추가.
                    addOrderSheetProcessItem(orderList);
                }
            }
        }

        /// <summary>
        /// OrderSheetProcessItemCard를 통한 주문목록 주문시간 갱신. 
        /// </summary>
        public void invalidateData()
        {
            //목록을 돌면서...
            foreach (Object control in panelBody.Controls)
            {
                //객체.
                OrderSheetProcessItemCard orderSheetProcessItemCard = control as OrderSheetProcessItemCard;

                //널인경우, 무시.
                if (orderSheetProcessItemCard == null)
                {
                    // Only cards refresh their order times; any other child is left alone.
                    continue;
                }

                //데이터 갱신 수행.
                orderSheetProcessItemCard.invalidateData();
            }
        }
                
        /// <summary>
        /// On load the list is rebuilt from OrderPlatform.ServiceOrderCompanies, and each add
        /// already refreshes the bar, so this final update only covers the empty case.
        /// </summary>
        private void DetailOrderGoodsList_Load(object sender, EventArgs e)
        {
            //데이터 다시 불러오기.
            initializeData();
            
            //스크롤바 처리.
            updateVerticalScrollBarSize();
        }

        private void updateVerticalScrollBarSize()
        {
            //최소값.
            verticalScrollBar.Minimum = 0;

            //최대값.
            verticalScrollBar.Maximum = panelBody.DisplayRectangle.Height;

            //최대치.
            verticalScrollBar.LargeChange = verticalScrollBar.Maximum / verticalScrollBar.Height + panelBody.Height;
            
            //최소치.
            verticalScrollBar.SmallChange = 15;

            //보임 여부.
            verticalScrollBar.Visible = panelBody.Controls.Count > 0;

            //최우선 갱신.
            verticalScrollBar.Value = verticalScrollBar.Value;
            verticalScrollBar.Invalidate();
        }

        #endregion

        #region 이벤트 핸들러 선언

        private void item_Click(object sender, EventArgs e)
        {
            //널이라면 무시.
            if (OnItemClick != null)
            {
                //이벤트 발생.
                OnItemClick(sender, e);
            }
        }
        
        private void panelBody_MouseWheel(object sender, MouseEventArgs e)
        {
            //패널 스크롤 오토위치 음수처리
            int value = -panelBody.AutoScrollPosition.Y;

            //최신화.
            if (verticalScrollBar.Value != value)
            {
                // Syncs the custom bar to the wheel scroll, which moves the panel directly.
                verticalScrollBar.Value = value;
                verticalScrollBar.Invalidate();
            }
        }

        private void verticalScrollBar_Scroll(object sender, EventArgs e)
        {
            //자동 스크롤 이동.
            panelBody.AutoScrollPosition = new Point(0, verticalScrollBar.Value);

            //최신갱신.
            verticalScrollBar.Invalidate();
            // Pumps the message queue so the panel repaints while the thumb is dragged; re-entrant
            // Scroll or click events can run inside this call.
            Application.DoEvents();
        }

        /// <summary>
        /// Bar height feeds LargeChange, so a resize must recompute the scroll metrics.
        /// </summary>
        private void verticalScrollBar_SizeChanged(object sender, EventArgs e)
        {
            //스크롤 바 업데이트.
            updateVerticalScrollBarSize();
        }

        /// <summary>
        /// 크기가 변경되었을경우 발생하는 메소드.
        /// </summary>
        /// <param name="e"> 이벤트 인자. </param>
        protected override void OnResize(EventArgs e)
        {
            // Cards are resized to the new panel width; the scroll range is refreshed separately
            // through the bar's SizeChanged.
            base.OnResize(e);

            //카드 배치 갱신.
            updateOrderItemCardArrange();
        }

        #endregion
    }
}
