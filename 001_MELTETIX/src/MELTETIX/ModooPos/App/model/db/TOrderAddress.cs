/*
 * Delivery address attached to an order. It is held as free text plus dong, jibun, road and detail
 * forms, optional coordinates, the customer phone, an expiry in minutes, a delivery status and
 * extra info as a JSON string.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TOrderAddressExtraInfo
    {
    }

    public class TOrderAddress
    {
        public string order_no { get; set; }
        public string order_uuid { get; set; }
        public string order_id { get; set; }
        public string order_from { get; set; }
        public string address { get; set; }
        public string address_dong { get; set; }
        public string address_jibun { get; set; }
        public string address_road { get; set; }
        public string address_detail { get; set; }
        /// <summary>
        /// Coordinates are nullable, so an address without a position can still be stored.
        /// </summary>
        public double? latitude { get; set; }
        public double? longitude { get; set; }

        public string phone { get; set; } // 고객 전화번호
        public int expire_minute { get; set; } // 만료 시각 (생성 시점 + N분)
        public string delivery_status { get; set; } // 배달 상태

        public string geocode_address { get; set; } // 지오코드 변환 시 기존 경위도와 많이 벗어난 경우 사용자에게 알림

        public string extra_info_json { get; set; }

        public DateTime create_datetime { get; set; }
        public DateTime update_datetime { get; set; }
    }
}
