/*
 * Shows order locations on a web map page built from the provision map address. Either constructor
 * fills _orderNos and _coords in step and adds a list row per order. onShown then turns those
 * lists into one query string with a center point, the shortened order numbers and one loc entry
 * per coordinate. It loads that address in the web browser, or on Mono as an image. With no usable
 * coordinates nothing is loaded and an error toast is shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.prvision;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 배달 주소를 네이버 지도(provision 의 map 주소)에 표시하는 창. 한 주문의 좌표 또는 여러 주문의 주소를 받는다.
    /// </summary>
    public partial class FormMap : FormBase
    {
        /// <summary>
        /// 지도 좌표 (sX : 경도, sY : 위도)
        /// </summary>
        public class CoordString
        {
            public string sX;
            public string sY;

            public CoordString(string x, string y)
            {
                sX = x;
                sY = y;
            }
        }

        /// <summary>
        /// Index i of _orderNos and _coords always describes the same order, and the No list and
        /// the loc{i} values in the URL rely on that pairing.
        /// </summary>
        private readonly List<string> _orderNos = new List<string>();
        private readonly List<CoordString> _coords = new List<CoordString>();

        public FormMap(string orderNo, GeocodeAddress geocode)
        {
            InitializeComponent();

            // A null geocode or a missing latitude or longitude adds nothing, which leaves the
            // lists empty. The shown address prefers the road name address and falls back to the
            // land-lot address.
            if (geocode?.latitude != null && geocode.longitude != null)
            {
                _orderNos.Add(orderNo);
                _coords.Add(new CoordString(geocode.longitude.Value.ToString(CultureInfo.InvariantCulture), geocode.latitude.Value.ToString(CultureInfo.InvariantCulture)));
                listViewOrder.Items.Add(new ListViewItem(new string[] { orderNo, string.IsNullOrEmpty(geocode.roadNameAddress) ? geocode.landLotBasedAddress : geocode.roadNameAddress }));
            }
        }

        /// <param name="orderNos">주문 번호</param>
        /// <param name="addresses">주문 번호와 같은 순서의 검색 주소</param>
        public FormMap(string[] orderNos, string[] addresses)
        {
            InitializeComponent();

            // The loop walks only as far as the shorter array, and a null array means no rows.
            // Empty addresses get no row at all.
            for (int i = 0; i < (orderNos?.Length ?? 0) && i < (addresses?.Length ?? 0); i++)
            {
                if (string.IsNullOrEmpty(addresses[i]))
                {
                    continue;
                }

                GeocodeAddress geocode;
                // Only a result of 0 with both coordinates present counts as found. Unfound
                // addresses still get a list row marked as unlocatable but no coordinate, so the
                // two lists stay aligned.
                bool found = CommonUtil.getNaverGeocode(addresses[i], out geocode) == 0 && geocode?.latitude != null && geocode.longitude != null;
                if (found)
                {
                    _orderNos.Add(orderNos[i]);
                    _coords.Add(new CoordString(geocode.longitude.Value.ToString(CultureInfo.InvariantCulture), geocode.latitude.Value.ToString(CultureInfo.InvariantCulture)));
                }
                listViewOrder.Items.Add(new ListViewItem(new string[] { orderNos[i], found ? addresses[i] : string.Format("{0} (위치 확인 불가)", addresses[i]) }));
            }
        }

        /// <summary>
        /// 좌표들의 가운데 ("위도,경도"). 좌표가 없으면 빈 문자열.
        /// </summary>
        public static string GetMyInfoLocation(List<CoordString> coords)
        {
            // Averages every pair that parses with the invariant culture and skips the rest. For
            // (127, 37) and (128, 38) it returns "37.5,127.5", latitude first.
            double sumX = 0, sumY = 0;
            int count = 0;
            foreach (CoordString coord in coords ?? new List<CoordString>())
            {
                double x, y;
                if (double.TryParse(coord.sX, NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(coord.sY, NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                {
                    sumX += x;
                    sumY += y;
                    count++;
                }
            }

            if (count < 1)
            {
                return string.Empty;
            }
            return string.Format(CultureInfo.InvariantCulture, "{0},{1}", sumY / count, sumX / count);
        }

        public override void onShown(object sender, EventArgs e)
        {
            if (_coords.Count < 1)
            {
                ToastsManager.toastsError("지도에 표시할 주소가 정확하지 않습니다.\n주소를 확인해주세요!", 10000);
                return;
            }

            try
            {
                StringBuilder url = new StringBuilder(ProvisionManager.Provision.map + "/naver_map_delivery.html");
                url.Append("?CenterPoint=").Append(GetMyInfoLocation(_coords));
                // Order numbers longer than four characters lose their first four, so "A1234567"
                // becomes "4567". Shorter numbers pass unchanged.
                url.Append("&No=").Append(string.Join(",", _orderNos.Select(o => (o != null && o.Length > 4) ? o.Substring(4) : o)));
                for (int i = 0; i < _coords.Count; i++)
                {
                    // Each point is written latitude first, in the same order as the center point.
                    url.AppendFormat("&loc{0}={1},{2}", i, _coords[i].sY, _coords[i].sX);
                }
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // Mono 의 WebBrowser 는 페이지를 그리지 못하므로 지도 주소가 주는 그림을 그대로 보여줍니다.
                    webBrowserMap.Visible = false;
                    pictureBoxMap.Visible = true;
                    pictureBoxMap.Load(url.ToString());
                }
                else
                {
                    webBrowserMap.Navigate(url.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the address or loading it hides both map views and
                // shows the not-supported label instead.
                Log.Error(ex);
                webBrowserMap.Visible = false;
                pictureBoxMap.Visible = false;
                labelNotSupport.Visible = true;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }
    }
}
