// Stand-in for the vendor's cloud-backup server (CRM_API: backup upload, restore with a certification
// number, download) and its sales-data server (sales_data/*). Not the real services: cloud backup is a
// paid feature and answers 1001 to an account on the free plan (every account, unless a test's admin call
// sets it paid); for a paid account it keeps the last uploaded backup and hands it back on restore. The
// certification number it "sends" is kept with the account's texting (GET admin/texting). Sales data is
// kept as it is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public static class Backup
    {
        // 복원 파일 앞에 붙는 머리 (프로그램이 이것으로 성공한 다운로드를 알아봅니다)
        private const string DownloadHeader = "@@##777##@@!";
        private const int CerSeconds = 180;
        private static readonly Random _random = new Random();

        private static Reply answer(int code, string msg, object data = null)
        {
            return Reply.Ok(new JObject { ["resCode"] = code.ToString(), ["msg"] = msg, ["data"] = JObject.FromObject(data ?? new Dictionary<string, string>()) });
        }

        /// <summary>
        /// CRM_API/cydenia/{이름} : 계정은 본문의 userID 또는 쿼리의 uid
        /// </summary>
        public static Reply Crm(Call call)
        {
            string name = call.Path.Last();
            JObject body = call.Json();
            string user = (string)body["userID"] ?? call.Query("uid");
            lock (Program.Lock)
            {
                if (user == null || !Program.Accounts.ContainsKey(user))
                {
                    return answer(0, "사용자 정보를 확인 할 수 없습니다.");
                }
                Shop shop = Store.ShopOf(user);
                if (string.IsNullOrEmpty(shop.subs_service) || string.Compare(shop.subs_service, "FREE", true) == 0)
                {
                    return answer(1001, "유료 서비스 가입 후 사용할 수 있는 기능입니다.");
                }
                JObject b = shop.cloud_backup;
                Reply reply = route(call, name, body, shop, b);
                Store.Save();
                return reply;
            }
        }

        private static Reply route(Call call, string name, JObject body, Shop shop, JObject b)
        {
            switch (name)
            {
                case "v01_ReqCBStart":
                    b["ticket"] = Guid.NewGuid().ToString("N");
                    return answer(1, string.Empty, new { ticketKey = (string)b["ticket"] });
                case "v01_ReqCBUpload":
                    if (string.IsNullOrEmpty(call.Query("ticket")) || call.Query("ticket") != (string)b["ticket"] || call.Raw.Length == 0)
                    {
                        return answer(0, "백업 승인 정보나 백업 파일을 확인 할 수 없습니다.");
                    }
                    b["data"] = Convert.ToBase64String(call.Raw);
                    b["origin_file_size"] = call.Query("originfilesize") ?? "0";
                    b["success_time"] = Program.Now();
                    b.Remove("ticket");
                    return answer(2, "클라우드 백업을 완료 하였습니다.", new { successTime = (string)b["success_time"] });
                case "v01_ReqCBCancel":
                    b.Remove("ticket");
                    return answer(3, string.Empty);
                case "V01_ReqCRStart":
                    if (b["data"] == null)
                    {
                        return answer(2000, "클라우드에 백업된 데이터가 없습니다.");
                    }
                    return answer(4, string.Empty, new { file_size = Convert.FromBase64String((string)b["data"]).Length.ToString(), origin_file_size = (string)b["origin_file_size"] });
                case "V01_ReqCRCerNumber":
                    b["cer_no"] = _random.Next(0, 1000000).ToString("D6");
                    b["cer_time"] = Program.Now();
                    b["cer_ok"] = false;
                    Store.Data.texting.Add(new JObject { ["user_id"] = body["userID"], ["template_type"] = "cloud_restore_cer_no", ["message"] = "클라우드 복원 인증번호 " + (string)b["cer_no"], ["send_date"] = Program.Now() });
                    return answer(5, string.Empty, new { cer_no_time = CerSeconds.ToString(), cer_create_time = (string)b["cer_time"] });
                case "V01_ReqCRCheckCerNumber":
                    if ((string)body["cerNo"] != (string)b["cer_no"] || b["cer_time"] == null || (DateTime.Now - DateTime.Parse((string)b["cer_time"])).TotalSeconds > CerSeconds)
                    {
                        return answer(2001, "인증 번호가 올바르지 않거나 인증 시간이 지났습니다.");
                    }
                    b["cer_ok"] = true;
                    return answer(4, string.Empty);
                case "v01_ReqCRDownload":
                    if ((bool?)b["cer_ok"] != true || call.Query("cernumber") != (string)b["cer_no"])
                    {
                        return answer(2001, "인증되지 않은 복원 요청입니다.");
                    }
                    return new Reply(200, null) { Bytes = Encoding.UTF8.GetBytes(DownloadHeader).Concat(Convert.FromBase64String((string)b["data"])).ToArray() };
                case "v01_ReqCRComplete":
                case "v01_ReqCRCancel":
                    b.Remove("cer_no");
                    b.Remove("cer_ok");
                    return answer(1, string.Empty);
            }
            return Reply.NotFound("unknown CRM_API: " + name);
        }

        /// <summary>
        /// sales_data/upload_order_data, sales_data/v2/upload_sales_old_day_data, sales_data/v2/upload_today_all_info : 받은 그대로 계정에 남깁니다.
        /// retcode 1 성공, 0 인증 실패
        /// </summary>
        public static Reply SalesData(Call call)
        {
            string path = call.Rest(1);
            lock (Program.Lock)
            {
                string user = Store.UserOf(call.Token());
                if (user == null || call.Method != "POST")
                {
                    return Reply.Ok(new { retcode = 0, message = "인증 정보가 올바르지 않습니다.", data = (object)null });
                }
                if (path != "upload_order_data" && path != "v2/upload_sales_old_day_data" && path != "v2/upload_today_all_info")
                {
                    return Reply.NotFound("unknown sales_data path: " + path);
                }
                Store.Data.sales_data.Add(new JObject { ["user_id"] = user, ["path"] = path, ["body"] = JToken.Parse(string.IsNullOrWhiteSpace(call.Body) ? "null" : call.Body), ["create_date"] = Program.Now() });
                Store.Save();
                return Reply.Ok(new { retcode = 1, message = string.Empty, data = (object)null });
            }
        }
    }
}
