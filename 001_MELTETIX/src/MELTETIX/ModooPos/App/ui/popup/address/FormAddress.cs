/*
 * Lets the user pick a delivery address in one of five ways: a road-name or lot-number search
 * through JusoApi, a registered delivery area or delivery building from the database, a saved
 * favorite, or an address from the customer's earlier orders. onLoad fills the keyword box from
 * the order screen's customer address and calls changeMode. changeMode highlights the chosen mode
 * button, shows either listViewAddress or listViewArea, and reloads that list. Search, favorite
 * and recent rows carry an AddressSearchData in their Tag, and delivery area rows carry a
 * DeliveryArea. A select button copies the current _mode into SelectMode, fills the matching
 * result property and closes with OK, so the caller reads those properties after the dialog
 * returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.juso;
using MELTETIX.ModooPos.App.ui.extender;
using MELTETIX.ModooPos.App.ui.order;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.address
{
    /// <summary>
    /// 배달 주소 선택 창. 주소 검색(주소 API), 등록된 배달 지역 / 배달 건물, 즐겨찾기, 최근 주문 주소 중에서 고른다.
    /// 고른 방식은 SelectMode, 주소는 SearchSelectedAddressListViewData (검색/즐겨찾기/최근) 또는
    /// RegistrationAddress / RegistrationBuilding (배달 지역 / 건물) 으로 돌려준다.
    /// </summary>
    public partial class FormAddress : FormBase
    {
        /// <summary>
        /// Search, Favorite and Recent use listViewAddress and return
        /// SearchSelectedAddressListViewData. DeliveryArea and DeliveryBuilding use listViewArea
        /// and return RegistrationAddress or RegistrationBuilding.
        /// </summary>
        public enum Mode
        {
            Search,
            DeliveryArea,
            DeliveryBuilding,
            Favorite,
            Recent,
        }

        // 배달 건물로 등록된 배달 지역의 구분 값
        private const string BUILDING_SEPARATE = "1024";

        /// <summary>
        /// May be null. onLoad skips the keyword prefill in that case, and loadRecent then finds no
        /// phone number.
        /// </summary>
        private readonly Inputfrm _inputFrm;
        private readonly bool _searchCurrentAddress;
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        /// <summary>
        /// The mode currently on screen. buttonSelectArea_Click reads it to choose between
        /// RegistrationBuilding and RegistrationAddress, and both select paths copy it into
        /// SelectMode.
        /// </summary>
        private Mode _mode;

        /// <summary>
        /// Set only just before an OK close. On Cancel it keeps the enum default, Search.
        /// </summary>
        public Mode SelectMode { get; private set; }
        public AddressSearchData SearchSelectedAddressListViewData { get; private set; }
        public RegistrationAddressData RegistrationAddress { get; private set; }
        public RegistrationAddressData RegistrationBuilding { get; private set; }

        /// <param name="inputFrm">주문 화면의 고객 입력 (현재 주소, 전화번호)</param>
        /// <param name="defaultMode">처음 보여줄 방식</param>
        /// <param name="searchCurrentAddress">열자마자 현재 주소로 검색한다.</param>
        public FormAddress(Inputfrm inputFrm, Mode defaultMode, bool searchCurrentAddress)
        {
            InitializeComponent();

            _inputFrm = inputFrm;
            _mode = defaultMode;
            _searchCurrentAddress = searchCurrentAddress;

            // 두 줄(도로명/지번) 행 높이
            listViewAddress.SmallImageList = new ImageList() { ImageSize = new Size(1, 52) };
            new ListViewExtenderAddress(listViewAddress, 0, false, null, Pens.LightGray);
        }

        public override void onLoad(object sender, EventArgs e)
        {
            // Prefers the road address and falls back to the lot-number address. For example, if
            // both road parts are empty, the format gives " ", Trim reduces it to an empty string,
            // and the jibun text is used instead.
            if (_inputFrm != null)
            {
                string road = string.Format("{0} {1}", _inputFrm.tbRoadAddr1, _inputFrm.tbRoadAddr2).Trim();
                string jibun = string.Format("{0} {1}", _inputFrm.tbJibunAddr1, _inputFrm.tbJibunAddr2).Trim();
                textBoxKeyword.Text = string.IsNullOrEmpty(road) ? jibun : road;
            }

            // Must come before search(), because changeMode in Search mode clears listViewAddress
            // and would wipe fresh results.
            changeMode(_mode);

            // search() also rejects keywords shorter than two characters, so this empty check only
            // avoids a needless toast.
            if (_searchCurrentAddress && _mode == Mode.Search && !string.IsNullOrEmpty(textBoxKeyword.Text))
            {
                search();
            }
        }

        /// <summary>
        /// Runs on every mode button click, so the database lists are reloaded each time. Clicking
        /// Search again discards the earlier results.
        /// </summary>
        private void changeMode(Mode mode)
        {
            _mode = mode;

            buttonModeSearch.BackColor = mode == Mode.Search ? Color.LightSteelBlue : SystemColors.Control;
            buttonModeDeliveryArea.BackColor = mode == Mode.DeliveryArea ? Color.LightSteelBlue : SystemColors.Control;
            buttonModeDeliveryBuilding.BackColor = mode == Mode.DeliveryBuilding ? Color.LightSteelBlue : SystemColors.Control;
            buttonModeFavorite.BackColor = mode == Mode.Favorite ? Color.LightSteelBlue : SystemColors.Control;
            buttonModeRecent.BackColor = mode == Mode.Recent ? Color.LightSteelBlue : SystemColors.Control;

            // Exactly one of the two list views and one set of select buttons is visible at a
            // time. Add-favorite shows only in Search mode and delete-favorite only in Favorite
            // mode.
            bool isAddressList = mode == Mode.Search || mode == Mode.Favorite || mode == Mode.Recent;
            listViewAddress.Visible = isAddressList;
            listViewArea.Visible = !isAddressList;
            panelSearch.Visible = mode == Mode.Search;
            buttonAddFavorite.Visible = mode == Mode.Search;
            buttonDeleteFavorite.Visible = mode == Mode.Favorite;
            buttonSelectRoad.Visible = isAddressList;
            buttonSelectJibun.Visible = isAddressList;
            buttonSelectArea.Visible = !isAddressList;

            switch (mode)
            {
                case Mode.Search:
                    listViewAddress.Items.Clear();
                    break;
                case Mode.DeliveryArea:
                case Mode.DeliveryBuilding:
                    loadDeliveryAreas(mode == Mode.DeliveryBuilding);
                    break;
                case Mode.Favorite:
                    loadFavorites();
                    break;
                case Mode.Recent:
                    loadRecent();
                    break;
            }
        }

        #region 주소 검색
        /// <summary>
        /// If JusoApi throws, the error is logged and shown, fillAddressList is skipped, and the
        /// previous rows stay. The finally block restores the cursor on every path.
        /// </summary>
        private void search()
        {
            string keyword = textBoxKeyword.Text.Trim();
            if (keyword.Length < 2)
            {
                ToastsManager.toastsInformation("검색할 주소를 두 글자 이상 입력 하십시오.", 3000);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                // Each result keeps the raw JusoData plus copies of its road and jibun strings.
                // toAddressSearchData builds the same shape, so all three address lists share one
                // format.
                List<AddressSearchData> list = QUADARIO.CydeNia.App.JusoApi.search(keyword, 50)
                    .Select(j => new AddressSearchData() { juso = j, roadNameAddress = j.roadAddr, landLotBasedAddress = j.jibunAddr })
                    .ToList();
                fillAddressList(list);

                // fillAddressList has already cleared the list, so an empty result leaves no stale
                // rows behind the toast.
                if (list.Count < 1)
                {
                    ToastsManager.toastsInformation("검색된 주소가 없습니다.", 3000);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                ToastsManager.toastsError("주소를 검색 할 수 없습니다.\r\n" + ex.Message, 5000);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The row text is the road address only, with null shown as empty. The Tag is what
        /// getSelectedAddress hands back on selection.
        /// </summary>
        private void fillAddressList(IEnumerable<AddressSearchData> list)
        {
            listViewAddress.BeginUpdate();
            listViewAddress.Items.Clear();
            foreach (AddressSearchData data in list)
            {
                ListViewItem item = new ListViewItem(data.roadNameAddress ?? string.Empty);
                item.Tag = data;
                listViewAddress.Items.Add(item);
            }
            listViewAddress.EndUpdate();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            search();
        }

        private void textBoxKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marks the key as handled so that Enter starts a search and is not processed
                // further by the text box.
                e.Handled = true;
                search();
            }
        }
        #endregion

        #region 즐겨찾기 / 최근
        private void loadFavorites()
        {
            IList<AddressSearchFavoriteExtend> favorites = _dao.SelectAddressSearchFavorite(true);
            listViewAddress.BeginUpdate();
            listViewAddress.Items.Clear();
            foreach (AddressSearchFavoriteExtend favorite in favorites ?? new List<AddressSearchFavoriteExtend>())
            {
                // Favorites without JusoData are skipped, so every row in this list carries one.
                if (favorite.addressSearchData?.juso == null)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(favorite.addressSearchData.roadNameAddress ?? string.Empty);
                item.Tag = favorite.addressSearchData;
                // Stores the favorite's seq as the item name. buttonDeleteFavorite_Click parses it
                // back to delete the right row.
                item.Name = favorite.seq.ToString();
                listViewAddress.Items.Add(item);
            }
            listViewAddress.EndUpdate();
        }

        /// <summary>
        /// 이 전화번호 고객이 최근 주문한 주소 (같은 주소는 한 번)
        /// </summary>
        private void loadRecent()
        {
            // Clears first so that a missing phone number leaves an empty list instead of the
            // previous mode's rows.
            listViewAddress.Items.Clear();
            string phone = StringUtils.RemoveDash(_inputFrm?.tbPhoneNo ?? string.Empty);
            if (string.IsNullOrEmpty(phone))
            {
                ToastsManager.toastsInformation("고객 전화번호가 없어 최근 주소를 찾을 수 없습니다.", 3000);
                return;
            }

            List<AddressSearchData> list = new List<AddressSearchData>();
            foreach (Order order in _dao.SelectOrderedHistory(phone) ?? new List<Order>())
            {
                AddressSearchData data = toAddressSearchData(order);
                // Removes duplicates by comparing both the road and jibun strings exactly, keeping
                // the first occurrence in history order. For example, three orders at the same
                // address give one row, while a one-character difference in the detail part gives
                // two.
                if (data != null && !list.Any(o => o.roadNameAddress == data.roadNameAddress && o.landLotBasedAddress == data.landLotBasedAddress))
                {
                    list.Add(data);
                }
            }
            fillAddressList(list);
        }

        /// <summary>
        /// 주문의 주소를 검색 결과 형태로 바꾼다. 도로명은 주소1 뒤가 도로명부터, 지번은 주소1 이 읍면동 이름으로 끝난다.
        /// </summary>
        private static AddressSearchData toAddressSearchData(Order order)
        {
            string road1 = (order.ROAD_NAME_ADDRESS_1 ?? string.Empty).Trim();
            string road2 = (order.ROAD_NAME_ADDRESS_2 ?? string.Empty).Trim();
            string jibun1 = (order.CUSTOMER_ADDRESS_1 ?? string.Empty).Trim();
            string jibun2 = (order.CUSTOMER_ADDRESS_2 ?? string.Empty).Trim();
            // Returns null when both base addresses are empty, and loadRecent drops those orders.
            // If only road1 is empty, roadAddr becomes just road2.
            if (string.IsNullOrEmpty(road1) && string.IsNullOrEmpty(jibun1))
            {
                return null;
            }

            // Example: road2 "Main-ro 12 3F" gives rn "Main-ro", and jibun1 "City Gu Sample-dong"
            // gives emdNm "Sample-dong". zipNo uses NEW_ZIPCODE when it is present, otherwise
            // ZIPCODE.
            JusoData juso = new JusoData()
            {
                roadAddr = string.Format("{0} {1}", road1, road2).Trim(),
                jibunAddr = string.Format("{0} {1}", jibun1, jibun2).Trim(),
                zipNo = string.IsNullOrEmpty(order.NEW_ZIPCODE) ? order.ZIPCODE : order.NEW_ZIPCODE,
                rn = road2.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? string.Empty,
                emdNm = jibun1.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault() ?? string.Empty,
            };
            return new AddressSearchData() { juso = juso, roadNameAddress = juso.roadAddr, landLotBasedAddress = juso.jibunAddr };
        }

        private void buttonAddFavorite_Click(object sender, EventArgs e)
        {
            // getSelectedAddress already shows a toast when no row is selected.
            AddressSearchData data = getSelectedAddress();
            if (data == null)
            {
                return;
            }

            AddressSearchFavoriteExtend favorite = new AddressSearchFavoriteExtend() { types = string.Empty, addressSearchData = data, create_date = DateTime.Now };
            // The confirmation appears only when the save call returns 0. The favorite list is not
            // reloaded here, because this button is visible only in Search mode.
            if (_dao.SaveAddressSearchFavoriteExtend(favorite) == 0)
            {
                ToastsManager.toastsInformation("즐겨찾기에 추가 했습니다.", 2000);
            }
        }

        private void buttonDeleteFavorite_Click(object sender, EventArgs e)
        {
            // Returns silently with no selection. The list is reloaded only when the seq parses
            // and the delete reports success.
            if (listViewAddress.SelectedItems.Count < 1)
            {
                return;
            }

            int seq;
            if (int.TryParse(listViewAddress.SelectedItems[0].Name, out seq) && _dao.DeleteAddressSearchFavorite(seq))
            {
                loadFavorites();
            }
        }
        #endregion

        #region 배달 지역 / 건물
        private void loadDeliveryAreas(bool building)
        {
            // Keeps only rows whose DELIVERY_AREA_GUBUN equals BUILDING_SEPARATE in building mode,
            // and every other row in area mode, including rows whose value is null.
            IList<DeliveryArea> areas = _dao.SelectDeliveryPlaceAll();
            listViewArea.BeginUpdate();
            listViewArea.Items.Clear();
            foreach (DeliveryArea area in areas ?? new List<DeliveryArea>())
            {
                if ((string.Compare(area.DELIVERY_AREA_GUBUN, BUILDING_SEPARATE) == 0) != building)
                {
                    continue;
                }

                // Converted with no detail text, only for display. buttonSelectArea_Click converts
                // the tagged DeliveryArea again with the typed detail.
                RegistrationAddressData data = toRegistrationAddressData(area, string.Empty);
                ListViewItem item = new ListViewItem(area.DELIVERY_AREA_TITLE ?? data.DisplayAddress1);
                item.SubItems.Add(string.Format("{0} {1}", data.Address1, data.Address2).Trim());
                item.Tag = area;
                listViewArea.Items.Add(item);
            }
            listViewArea.EndUpdate();
        }

        private static RegistrationAddressData toRegistrationAddressData(DeliveryArea area, string detail)
        {
            // Road-name fields are chosen only when the lot-number address1 is empty and road
            // address1 is present. When both are present, the lot-number fields and ZIPCODE win.
            bool isRoadName = string.IsNullOrEmpty(area.DELIVERY_AREA_ADDRESS_1) && !string.IsNullOrEmpty(area.ROAD_NAME_ADDRESS_1);
            // Address2 is the base second line plus the detail. For example, "101-dong" with
            // detail "" gives "101-dong" after Trim, and with detail "1203" gives "101-dong 1203".
            string address2 = isRoadName ? area.ROAD_NAME_ADDRESS_2 : area.DELIVERY_AREA_ADDRESS_2;
            return new RegistrationAddressData()
            {
                AddressType = isRoadName ? AddressUtils.ADDRESS_TYPE_ROAD_NAME : AddressUtils.ADDRESS_TYPE_LOT_NUMBER,
                DisplayAddress1 = string.IsNullOrEmpty(area.DISPLAY_ADDR) ? area.DELIVERY_AREA_TITLE : area.DISPLAY_ADDR,
                Address1 = isRoadName ? area.ROAD_NAME_ADDRESS_1 : area.DELIVERY_AREA_ADDRESS_1,
                Address2 = string.Format("{0} {1}", address2, detail).Trim(),
                Zipcode = isRoadName ? area.NEW_ZIPCODE : area.ZIPCODE,
                DeliveryArea = area,
            };
        }

        private void buttonSelectArea_Click(object sender, EventArgs e)
        {
            if (listViewArea.SelectedItems.Count < 1)
            {
                ToastsManager.toastsInformation("주소를 선택 하십시오.", 3000);
                return;
            }

            // The detail box text is appended to Address2. _mode then decides which of the two
            // result properties receives the data.
            RegistrationAddressData data = toRegistrationAddressData((DeliveryArea)listViewArea.SelectedItems[0].Tag, textBoxDetail.Text.Trim());
            if (_mode == Mode.DeliveryBuilding)
            {
                RegistrationBuilding = data;
            }
            else
            {
                RegistrationAddress = data;
            }
            SelectMode = _mode;
            close(DialogResult.OK);
        }
        #endregion

        private AddressSearchData getSelectedAddress()
        {
            if (listViewAddress.SelectedItems.Count < 1)
            {
                ToastsManager.toastsInformation("주소를 선택 하십시오.", 3000);
                return null;
            }
            // The as cast returns null if the tag is not an AddressSearchData, and both callers
            // then stop without closing.
            return listViewAddress.SelectedItems[0].Tag as AddressSearchData;
        }

        private void selectAddress(bool isRoadNameAddress)
        {
            AddressSearchData data = getSelectedAddress();
            if (data == null)
            {
                return;
            }

            // Writes the road-or-lot choice and the detail text onto the same object held in the
            // list item's Tag before returning it.
            data.isRoadNameAddress = isRoadNameAddress;
            data.detailAddress = textBoxDetail.Text.Trim();
            SearchSelectedAddressListViewData = data;
            SelectMode = _mode;
            close(DialogResult.OK);
        }

        private void buttonSelectRoad_Click(object sender, EventArgs e)
        {
            selectAddress(true);
        }

        private void buttonSelectJibun_Click(object sender, EventArgs e)
        {
            selectAddress(false);
        }

        /// <summary>
        /// Each mode button only calls changeMode. The list contents follow from the mode switch
        /// there.
        /// </summary>
        private void buttonModeSearch_Click(object sender, EventArgs e)
        {
            changeMode(Mode.Search);
        }

        private void buttonModeDeliveryArea_Click(object sender, EventArgs e)
        {
            changeMode(Mode.DeliveryArea);
        }

        private void buttonModeDeliveryBuilding_Click(object sender, EventArgs e)
        {
            changeMode(Mode.DeliveryBuilding);
        }

        private void buttonModeFavorite_Click(object sender, EventArgs e)
        {
            changeMode(Mode.Favorite);
        }

        private void buttonModeRecent_Click(object sender, EventArgs e)
        {
            changeMode(Mode.Recent);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closes without setting any result property, so the caller should check for OK before
            // reading them.
            close(DialogResult.Cancel);
        }
    }
}
