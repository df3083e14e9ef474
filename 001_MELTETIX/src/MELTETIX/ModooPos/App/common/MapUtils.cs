/*
 * Turns an order's stored address into a geocoded location and, on request, writes it back to the
 * database. getOrderAddress picks which address fields to search with and splits off the detail
 * part. getOrderGeocode sends that search text to the map API and turns the reply into a
 * GeocodeAddress that carries the detail. updateOrderGeocode runs that lookup, saves the result
 * through the DAO, and can also overwrite the order's latitude and longitude. Failures come back
 * as out strings with null or negative codes, and exceptions are caught and logged in each public
 * method.
 */
using System;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.openapi.naver;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Model.Naver.Geocoding;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 주문 주소의 지오코딩(주소 => 위도/경도). 지도 API 는 provision 의 map 주소를 씁니다.
    /// </summary>
    public static class MapUtils
    {
        /// <summary>
        /// 주문의 주소(주소 구분이 도로명이면 도로명, 아니면 지번. 없으면 다른 쪽)로 검색할 주소와 상세 주소를 만듭니다.
        /// </summary>
        private static bool getOrderAddress(Order order, out string query, out string detail)
        {
            query = string.Empty;
            detail = string.Empty;

            bool roadFirst = AddressUtils.isRoadNameAddress(order.ADDRESS_GUBUN);
            // The address kind decides which pair is tried first. Each candidate is {first line,
            // second line, address type}, and the other kind is the fallback.
            string[][] candidates = roadFirst
                ? new[] { new[] { order.ROAD_NAME_ADDRESS_1, order.ROAD_NAME_ADDRESS_2, AddressUtils.ADDRESS_TYPE_ROAD_NAME }, new[] { order.CUSTOMER_ADDRESS_1, order.CUSTOMER_ADDRESS_2, AddressUtils.ADDRESS_TYPE_LOT_NUMBER } }
                : new[] { new[] { order.CUSTOMER_ADDRESS_1, order.CUSTOMER_ADDRESS_2, AddressUtils.ADDRESS_TYPE_LOT_NUMBER }, new[] { order.ROAD_NAME_ADDRESS_1, order.ROAD_NAME_ADDRESS_2, AddressUtils.ADDRESS_TYPE_ROAD_NAME } };

            foreach (string[] candidate in candidates)
            {
                // A candidate is skipped only when both lines are blank; one filled line is enough
                // to search with.
                if (string.IsNullOrWhiteSpace(candidate[0]) && string.IsNullOrWhiteSpace(candidate[1]))
                {
                    continue;
                }
                // The first candidate that reaches this line ends the loop, even if its search
                // text comes back empty, so the second candidate is then not tried.
                query = JusoApi.getSearchText(candidate[0], candidate[1], candidate[2]);
                string whole = ((candidate[0] ?? string.Empty).Trim() + " " + (candidate[1] ?? string.Empty).Trim()).Trim();
                // The detail is whatever of the joined lines follows the search text. For example,
                // lines "Main-ro 12" and "Apt 301" give whole "Main-ro 12 Apt 301", and a query of
                // "Main-ro 12" leaves detail "Apt 301". If the query is not a prefix, detail stays
                // empty.
                detail = whole.StartsWith(query) ? whole.Substring(query.Length).Trim() : string.Empty;
                return !string.IsNullOrEmpty(query);
            }

            // 나뉘지 않은 전체 주소만 있는 경우
            string full = !string.IsNullOrWhiteSpace(order.ROAD_NAME_ADDRESS) && roadFirst ? order.ROAD_NAME_ADDRESS : (order.LAND_LOT_BASED_ADDRESS ?? order.ROAD_NAME_ADDRESS);
            // Reached only when both split pairs are blank. The road-name address is used when it
            // is filled and the order is road-name first. Otherwise the lot-based address is used,
            // and the road-name one is used only when the lot-based field is null.
            query = (full ?? string.Empty).Trim();
            return !string.IsNullOrEmpty(query);
        }

        /// <summary>
        /// 주문 주소를 지도 API 로 찾습니다. 찾지 못하면 null 이고, message 는 원인, messageToHtml 은 사용자에게 보일 문구입니다.
        /// </summary>
        public static GeocodeAddress getOrderGeocode(Order order, out string message, out string messageToHtml)
        {
            message = string.Empty;
            messageToHtml = string.Empty;
            try
            {
                if (order == null)
                {
                    message = "주문 정보가 없습니다.";
                    messageToHtml = message;
                    return null;
                }

                string query, detail;
                if (!getOrderAddress(order, out query, out detail))
                {
                    message = "주문의 주소가 없습니다.";
                    messageToHtml = string.Format("주문번호({0})의 주소를 확인 할 수 없습니다.", order.ORDER_NO);
                    return null;
                }

                string error;
                // Only the search text is sent and the other filters are null. A null response
                // means the call itself failed, and its error text is passed on.
                GeocodeResponse response = NaverMapApi.geocoding_geocode(query, null, null, null, null, null, out error);
                if (response == null)
                {
                    message = error;
                    messageToHtml = string.Format("주소 정보를 확인 할 수 없습니다.\r\n{0}", error);
                    return null;
                }
                // The status is compared with OK ignoring case. Any other value is an API-level
                // rejection, reported as status-errorMessage.
                if (string.Compare("OK", response.status, true) != 0)
                {
                    message = string.Format("{0}-{1}", response.status, response.errorMessage);
                    messageToHtml = string.Format("잘못된 API호출 입니다.\r\n{0}", message);
                    return null;
                }

                // A null result means the reply held no usable address, and the query itself
                // becomes the message.
                GeocodeAddress geocodeAddress = GeocodingUtils.convertToAddress(response, detail);
                if (geocodeAddress == null)
                {
                    message = query;
                    messageToHtml = "네이버 주소 데이터를 확인 할 수 없습니다.\r\n" + query;
                    return null;
                }
                return geocodeAddress;
            }
            catch (Exception e)
            {
                Log.Error(e);
                message = e.Message;
                messageToHtml = e.Message;
            }
            return null;
        }

        /// <summary>
        /// 주문 주소를 지오코딩하여 주문의 위치 정보로 저장합니다. updateOrder 이면 주문의 위도/경도도 바꿉니다(DB 와 order 객체).
        /// 0 : 성공, -1 : 주소를 찾을 수 없음, -2 : 위치 정보 저장 실패, -3 : 위도/경도 저장 실패, -99 : 예외
        /// </summary>
        public static int updateOrderGeocode(Order order, DaoBaseCRM dao, bool updateOrder, out GeocodeAddress geocodeAddress, out string error)
        {
            geocodeAddress = null;
            error = string.Empty;
            try
            {
                string messageToHtml;
                // The cause text becomes error and the user message is discarded. A null order
                // also ends here with -1.
                geocodeAddress = getOrderGeocode(order, out error, out messageToHtml);
                if (geocodeAddress == null)
                {
                    return -1;
                }

                // On -2 or -3 the out geocodeAddress still holds the lookup result. The order
                // object is changed before its database update, so a -3 leaves it with the new
                // coordinates.
                if (dao.SaveOrderGeocode(order.ORDER_NO, geocodeAddress) < 0)
                {
                    error = string.Format("주문번호({0})의 위치 정보를 저장 할 수 없습니다.", order.ORDER_NO);
                    return -2;
                }

                if (updateOrder)
                {
                    order.LATITUDE = geocodeAddress.latitude;
                    order.LONGITUDE = geocodeAddress.longitude;
                    if (dao.UpdateOrderLatitudeLongitude(order.ORDER_NO, geocodeAddress.latitude, geocodeAddress.longitude) < 0)
                    {
                        error = string.Format("주문번호({0})의 위도/경도를 저장 할 수 없습니다.", order.ORDER_NO);
                        return -3;
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
                error = e.Message;
            }
            return -99;
        }
    }
}
