// Stand-in for the external POS that the program links to with --pos astems: its goods API (JSON
// messages with a header.TelexId: TR02S goods list, TR03S goods registration, TR04S printer per goods,
// posted to the url in interworking.json) and its side of the sales files the program writes
// (c:\Garrilio\Sales\yyyyMMdd\S*.json, under Mono in the program's working folder, --pos-dir).
// Not the real POS: it keeps the goods registered per shop id and lists the sales files it finds
// (GET admin/pos).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public static class Astems
    {
        private const string Success = "0000";

        private static JObject header(JObject request, string code, string message)
        {
            return new JObject { ["TelexId"] = request["TelexId"], ["MsgCd"] = code, ["Message"] = message, ["ShopId"] = request["ShopId"] };
        }

        public static Reply Route(Call call)
        {
            JObject body = call.Json();
            JObject head = body["header"] as JObject ?? new JObject();
            string shopId = (string)head["ShopId"];
            if (string.IsNullOrEmpty(shopId))
            {
                return Reply.Ok(new JObject { ["header"] = header(head, "9002", "매장 ID 가 없습니다.") });
            }
            lock (Program.Lock)
            {
                var goods = Store.Data.pos_goods.Where(o => (string)o["shop_id"] == shopId).ToList();
                switch ((string)head["TelexId"])
                {
                    case "TR02S":
                        return Reply.Ok(new JObject
                        {
                            ["header"] = header(head, Success, string.Empty),
                            ["details"] = new JArray(goods.Select(o => new JObject { ["goodsCd"] = o["goodsCd"], ["goodsNm"] = o["goodsNm"], ["salePrice"] = o["salePrice"] })),
                        });
                    case "TR04S":
                        return Reply.Ok(new JObject
                        {
                            ["header"] = header(head, Success, string.Empty),
                            ["details"] = new JArray(goods.Select(o => new JObject { ["goodsCd"] = o["goodsCd"], ["goodsNm"] = o["goodsNm"], ["printNo"] = o["printNo"] })),
                        });
                    case "TR03S":
                        string name = ((string)body["detail"]?["goodsNm"] ?? string.Empty).Trim();
                        int price;
                        if (name.Length == 0 || !int.TryParse((string)body["detail"]?["salePrice"], out price) || price < 0)
                        {
                            return Reply.Ok(new JObject { ["header"] = header(head, "9001", "상품명과 판매가를 확인 할 수 없습니다.") });
                        }
                        // 같은 이름, 같은 값의 상품은 이미 등록된 상품 그대로
                        JObject item = goods.FirstOrDefault(o => (string)o["goodsNm"] == name && (string)o["salePrice"] == price.ToString());
                        if (item == null)
                        {
                            item = new JObject { ["shop_id"] = shopId, ["goodsCd"] = (goods.Count + 1).ToString("D6"), ["goodsNm"] = name, ["salePrice"] = price.ToString(), ["printNo"] = string.Empty, ["create_date"] = Program.Now() };
                            Store.Data.pos_goods.Add(item);
                            Store.Save();
                        }
                        return Reply.Ok(new JObject
                        {
                            ["header"] = header(head, Success, string.Empty),
                            ["detail"] = new JObject { ["goodsCd"] = item["goodsCd"], ["goodsNm"] = item["goodsNm"], ["salePrice"] = item["salePrice"] },
                        });
                }
                return Reply.Ok(new JObject { ["header"] = header(head, "9999", "알 수 없는 전문입니다.") });
            }
        }

        /// <summary>
        /// 프로그램의 작업 폴더 (--pos-dir, 없으면 이 서버 옆 빌드의 001_MELTETIX/bin/{구성}/net48)
        /// </summary>
        private static string posDir()
        {
            if (!string.IsNullOrEmpty(Program.PosDir))
            {
                return Program.PosDir;
            }
            string exeDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            string configuration = Path.GetFileName(Path.GetDirectoryName(exeDir));
            return Path.GetFullPath(Path.Combine(exeDir, "..", "..", "..", "..", "..", "001_MELTETIX", "bin", configuration, "net48"));
        }

        /// <summary>
        /// GET admin/pos : 등록된 상품과 받은 판매 파일 (Mono 에서는 c:\Garrilio\Sales\yyyyMMdd 가 작업 폴더의 폴더 이름 하나가 됩니다)
        /// </summary>
        public static Reply State()
        {
            string dir = posDir();
            JArray sales = new JArray();
            Regex salesFile = new Regex(@"(^|/)c:/Garrilio/Sales/(\d{8})/S[^/]*\.json$", RegexOptions.IgnoreCase);
            HashSet<string> seen = new HashSet<string>();
            foreach (string file in Directory.Exists(dir) ? Directory.GetFiles(dir, "S*.json", SearchOption.AllDirectories) : new string[0])
            {
                Match match = salesFile.Match(file.Substring(dir.Length).Replace('\\', '/'));
                // c:\Garrilio\Sales 가 c:/Garrilio/Sales 로 링크되어 있으면 같은 파일이 두 번 보입니다.
                if (match.Success && seen.Add(match.Groups[2].Value + "/" + Path.GetFileName(file)))
                {
                    JObject sale = JObject.Parse(File.ReadAllText(file));
                    sales.Add(new JObject
                    {
                        ["file"] = Path.GetFileName(file), ["SaleDate"] = sale["SaleDate"], ["MsNo"] = sale["MsNo"], ["BillNo"] = sale["BillNo"], ["SaleType"] = sale["SaleType"],
                        ["TradeTotAmt"] = sale["TradeTotAmt"], ["SaleAmt"] = sale["SaleAmt"], ["Details"] = sale["Details"],
                    });
                }
            }
            lock (Program.Lock)
            {
                return Reply.Ok(new JObject { ["dir"] = dir, ["goods"] = new JArray(Store.Data.pos_goods), ["sales"] = sales });
            }
        }
    }
}
