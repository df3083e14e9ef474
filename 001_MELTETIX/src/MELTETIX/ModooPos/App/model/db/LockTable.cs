using System;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// 다른 장비(오더탭 등)가 주문 중으로 잠근 테이블. from_product_code, from_device_id 는 잠근 장비.
    /// </summary>
    public class LockTable
    {
        public string floor_id { get; set; }
        public string table_id { get; set; }
        public string from_product_code { get; set; }
        public string from_device_id { get; set; }
        public DateTime? dateTime { get; set; }
    }
}
