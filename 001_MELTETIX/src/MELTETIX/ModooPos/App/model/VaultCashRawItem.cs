using Newtonsoft.Json;

namespace MELTETIX.ModooPos.App.model
{
    /// <summary>
    /// 시재금 내역의 raw_data 에 JSON 으로 저장하는 항목 (예: type "분할결제", valueInt 분할결제 번호)
    /// </summary>
    public class VaultCashRawItem
    {
        public string type { get; set; }
        public int valueInt { get; set; }

        public static string toJson(VaultCashRawItem item)
        {
            return JsonConvert.SerializeObject(item);
        }
    }
}
