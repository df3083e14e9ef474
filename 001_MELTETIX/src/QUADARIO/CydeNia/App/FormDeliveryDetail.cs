/*
 * Shows the goods of one order in a borderless dialog, four rows per page. The constructor stores
 * the order; on Load, InitUIControls sets colors and loads images from the application path, then
 * GetOrderDetails fetches the goods through the DAO, keeps them in OrderGoodsList and sets up the
 * shared PageInfo. ShowOrderItemPerPage then fills the list view with the current page's rows. The
 * up and down buttons move the PageInfo page and redraw from the stored list, and Paint draws a
 * white frame.
 */
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.GUIControl;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App
{
    public partial class FormDeliveryDetail : Form
    {
        DaoBaseCRM mDao;
        /// <summary>
        /// Order passed to the constructor and queried on Load.
        /// </summary>
        Order Item;
        public IList<V2OrderGoods> OrderGoodsList { get; set; }
        
        /// <summary>
        /// Created on the first non-empty query with four items per page; while it stays null the
        /// page buttons do nothing.
        /// </summary>
        PageInfo mOrderItemPI;
        IList<OrderDetail> mlstOrderItems;

        public FormDeliveryDetail(Order pItem)
        {
            InitializeComponent();
            mDao = new DaoBaseCRM();

            this.Item = pItem;

        }

        private void FormDeliveryDetail_Load(object sender, EventArgs e)
        {
            
            InitUIControls();
            GetOrderDetails(Item);

        }

        private void InitUIControls()
        {
            
            this.BackColor = Color.FromArgb(79,100,131);
            labelTitle.BackColor = Color.FromArgb(79,100,131);

            Image mBackImg = Image.FromFile(Program.mAppPath + "./images/tiimg529.png");
            pictureBoxTitle.Image = mBackImg;

            // A blank image 1 pixel wide and 50 pixels tall sets the row height of the details
            // view.
            ImageList image = new ImageList();
            image.ImageSize = new Size(1, 50);
            listViewOrderDetail.SmallImageList = image;

            panelScroll.BackColor = Color.FromArgb(250, 250, 250);

            SetImageButton(ref imgBtnOrderlistPgUp, "./images/list_up_n.png", "./images/list_up_f.png", "./images/list_up_n.png");
            SetImageButton(ref imgBtnOrderlistPgDn, "./images/list_down_n.png", "./images/list_down_s.png", "./images/list_down_s.png");

            SetImageButton(ref imgBtnClose, "./images/bu_close95_n.png", "./images/bu_close95_s.png", "./images/bu_close95_f.png");
        }

        /// <summary>
        /// The press and hover paths are optional, and an empty path leaves that image unset.
        /// </summary>
        private void SetImageButton(ref ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {
            btn.NormalImage = Image.FromFile(Program.mAppPath + sImagNormal);

            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = Image.FromFile(Program.mAppPath + sImagPress);
            }

            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = Image.FromFile(Program.mAppPath + sImagHover);
            }
        }
        private void FormDeliveryDetail_Paint(object sender, PaintEventArgs e)
        {
            int borderWidth = 6;

            // The 6-pixel border is drawn inside ClientRectangle on all four sides, over the
            // form's edge.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                Color.White, borderWidth, ButtonBorderStyle.Solid,  //left
                Color.White, borderWidth, ButtonBorderStyle.Solid,  //top
                Color.White, borderWidth, ButtonBorderStyle.Solid,  //right
                Color.White, borderWidth, ButtonBorderStyle.Solid); //bottom
        }
        private void GetOrderDetails(Order Item)
        {
            listViewOrderDetail.Items.Clear();

            IList<V2OrderGoods> list = mDao.V2SelectOrderGoods(Item);

            // A null or empty result leaves the view cleared and keeps the previous OrderGoodsList
            // and PageInfo.
            if (list != null && list.Count > 0)
            {
                this.OrderGoodsList = list;

                if (mOrderItemPI == null)
                {
                    mOrderItemPI = new PageInfo(this.OrderGoodsList.Count, 4);
                }
                else
                {
                    // On a reload only the count is updated, so the current page is kept.
                    mOrderItemPI.mItemCnt = this.OrderGoodsList.Count;
                }

                ShowOrderItemPerPage(this.OrderGoodsList);
            }
        }

        private void ShowOrderItemPerPage(IList<V2OrderGoods> orderGoodsList)
        {
            
            if (mOrderItemPI == null) return;

            if (orderGoodsList != null && orderGoodsList.Count > 0)
            {
                listViewOrderDetail.Items.Clear();

                int iStart = (mOrderItemPI.mCurPage - 1) * mOrderItemPI.mItemPerPage;

                // Example: page 2 with 4 per page and 6 items gives iStart 4 and iEnd min(8, 6) =
                // 6, which shows rows 5 and 6.
                int iEnd = (mOrderItemPI.mCurPage * mOrderItemPI.mItemPerPage >= mOrderItemPI.mItemCnt) ? mOrderItemPI.mItemCnt : mOrderItemPI.mCurPage * mOrderItemPI.mItemPerPage;

                Color bgcolor = Color.FromArgb(247, 247, 247); //회색
                int itemNo = 0;

                for (int i = iStart; i < iEnd; ++i)
                {
                    V2OrderGoods orderGoods = orderGoodsList.ElementAt(i);

                    ListViewItem lvItem = new ListViewItem();

                    itemNo = i + 1;

                    // The item's own text fills the zero-width first column, so these sub-items
                    // land under No, the order name and the quantity.
                    lvItem.SubItems.Add(itemNo.ToString());
                    lvItem.SubItems.Add(orderGoods.NAME.TrimEnd());
                    // Formats with thousands separators, for example 1234 becomes "1,234".
                    lvItem.SubItems.Add(orderGoods.QUANTITY.ToString("#,##0"));

                    listViewOrderDetail.Items.Add(lvItem); //리스트 뷰에 추가

                    // Shades odd absolute indices; with an even page size every page starts on an
                    // unshaded row.
                    if (i % 2 == 1)
                    {
                        lvItem.BackColor = bgcolor;
                        lvItem.UseItemStyleForSubItems = true;
                    }
                }
            }
        }

        private void imgBtnOrderDeliveryPgUp_Click(object sender, EventArgs e)
        {
            if (mOrderItemPI == null) return;
            // PageInfo changes the current page, and the list is rebuilt from the stored goods
            // without a new query.
            mOrderItemPI.PagePrev();
            ShowOrderItemPerPage(OrderGoodsList);
        }

        private void imgBtnOrderDeliveryPgDn_Click(object sender, EventArgs e)
        {
            if (mOrderItemPI == null) return;
            mOrderItemPI.PageNext();
            ShowOrderItemPerPage(OrderGoodsList);
        }

        private void imgBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        
    }
}
