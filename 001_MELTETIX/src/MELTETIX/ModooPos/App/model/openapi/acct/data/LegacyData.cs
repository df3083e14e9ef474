/*
 * Login response shape with a login flag, a message and a nested payload. The payload keeps each
 * of its values as a string, including the new-notice count.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    public class LegacyData
    {
        public bool is_login { get; set; }
        public string message { get; set; }

        public LegacyResponseData data { get; set; }

        public class LegacyResponseData
        {
            public string Appkey { get; set; }
            public string Showmessage { get; set; }
            public string PermitPayment { get; set; }
            public string datetime { get; set; }
            public string NewNoticeCount { get; set; } // 새 알림 숫자
        }
    }
}
