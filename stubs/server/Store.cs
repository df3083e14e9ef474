// Stand-in for the vendor's account (acct) server: sign-in with the account the stand-in was started
// with (others are refused), profile (subscription FREE unless a test's admin call sets it; order-app
// companies, RMS and NOR from the account's state), goods and tables it keeps per account, board,
// devices, texting, multi-VAN ratio, settings backups per product code, prepaid companies, diagnosis
// reports; plus the state store the other stand-in parts share.
// Not the real service; the state lives in memory (and in the --state JSON file when given).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    /// <summary>
    /// 계정별 매장 상태
    /// </summary>
    public class Shop
    {
        public List<JObject> devices = new List<JObject>();
        public List<JObject> goods_sets = new List<JObject>();
        public List<JObject> goods_categories = new List<JObject>();
        public List<JObject> goods = new List<JObject>();
        public List<JObject> option_categories = new List<JObject>();
        public List<JObject> options = new List<JObject>();
        public List<JObject> floors = new List<JObject>();
        public List<JObject> tables = new List<JObject>();
        public string table_update_date;
        public List<JObject> points = new List<JObject>();
        public List<JObject> coupons = new List<JObject>();
        public List<JObject> coupon_uses = new List<JObject>();
        public int main_van = 100;
        public int sub_van = 0;
        public Dictionary<string, JObject> setting_backups = new Dictionary<string, JObject>();
        /// <summary>
        /// 계정의 주문앱 주문처 (BAEMIN, YOGIYO, COUPANGEATS, DDANGYO, WMPO), RMS 와 주문 중계(NOR) 사용 : 상태 파일이나 관리 명령으로
        /// </summary>
        public List<string> order_apps = new List<string>();
        public bool use_rms_server;
        public bool connect_nor_server;
        /// <summary>
        /// 구독 : 시험의 관리 명령(admin/account)으로만 바뀝니다. 상태 파일에는 남기지도 읽지도 않습니다.
        /// </summary>
        [JsonIgnore]
        public string subs_service = "FREE";
        public List<JObject> diagnoses = new List<JObject>();
        /// <summary>
        /// 클라우드 백업 (유료) : 마지막 백업(data, Base64), 백업 승인(ticket), 복원 인증번호(cer_no)
        /// </summary>
        public JObject cloud_backup = new JObject();
    }

    public class StoreData
    {
        public Dictionary<string, Shop> shops = new Dictionary<string, Shop>();
        public Dictionary<string, string> tokens = new Dictionary<string, string>();
        public List<JObject> board = new List<JObject>();
        public JArray texting = new JArray();
        public List<RiderCall> calls = new List<RiderCall>();
        public Dictionary<string, int> deposits = new Dictionary<string, int>();
        public List<JObject> deposit_history = new List<JObject>();
        public List<JObject> relay = new List<JObject>();
        public Dictionary<string, JObject> nor_store = new Dictionary<string, JObject>();
        public List<JObject> nor_orders = new List<JObject>();
        public List<JObject> sales_data = new List<JObject>();
        public List<JObject> pos_goods = new List<JObject>();
        public List<JObject> stats = new List<JObject>();
        public List<JObject> prepaid_companies = new List<JObject>();
        public int seq = 0;
    }

    public static class Store
    {
        /// <summary>
        /// 성공한 응답의 retcode (프로그램은 1 만 성공으로 봅니다)
        /// </summary>
        public const int Success = 1;
        public static StoreData Data = new StoreData();
        public static readonly DateTime Started = DateTime.Now;
        private static string _path;

        public static void Load(string path)
        {
            _path = path;
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                Data = JsonConvert.DeserializeObject<StoreData>(File.ReadAllText(path)) ?? new StoreData();
            }
            if (Data.board.Count == 0)
            {
                Data.board.Add(post(1, "스탠드인 서버 안내", "이 서버는 시험용 스탠드인입니다. 실제 서비스가 아닙니다.", "Y"));
                Data.board.Add(post(1, "영업 마감 안내", "영업 마감 후 매출 자료를 확인하십시오.", "N"));
                Data.board.Add(post(2, "자주 묻는 질문", "테이블 배치는 환경설정에서 바꿀 수 있습니다.", "N"));
            }
            if (Data.prepaid_companies.Count == 0)
            {
                foreach (string[] company in new[] { new[] { "BAEMIN", "배달의민족" }, new[] { "YOGIYO", "요기요" }, new[] { "COUPANGEATS", "쿠팡이츠" }, new[] { "DDANGYO", "땡겨요" } })
                {
                    Data.prepaid_companies.Add(new JObject { ["code_id"] = company[0], ["code_name"] = company[1], ["update_date"] = Program.Now() });
                }
            }
            foreach (string id in Program.Accounts.Keys)
            {
                ShopOf(id);
            }
            Save();
        }

        private static JObject post(int board_id, string title, string content, string popup)
        {
            return new JObject
            {
                ["board_id"] = board_id,
                ["board_post_id"] = ++Data.seq,
                ["title"] = title,
                ["content"] = content,
                ["writer"] = "관리자",
                ["read_cnt"] = 0,
                ["popup_flag"] = popup,
                ["use_flag"] = "Y",
                ["create_date"] = Program.Now(),
                ["update_date"] = Program.Now(),
            };
        }

        /// <summary>
        /// lock(Program.Lock) 안에서 부릅니다.
        /// </summary>
        public static void Save()
        {
            if (!string.IsNullOrEmpty(_path))
            {
                File.WriteAllText(_path, JsonConvert.SerializeObject(Data, Formatting.Indented));
            }
        }

        public static Shop ShopOf(string user)
        {
            Shop shop;
            if (!Data.shops.TryGetValue(user, out shop))
            {
                shop = new Shop();
                Data.shops[user] = shop;
            }
            return shop;
        }

        /// <summary>
        /// 관리 명령의 주문 항목 하나 : 계정에 올린 상품과 수량, 고른 옵션과 (상품 수량을 곱한) 옵션 수량
        /// </summary>
        public class OrderLine
        {
            public JObject Item;
            public JObject Goods;
            public int Quantity;
            public int Price;
            public List<OrderLineOption> Options = new List<OrderLineOption>();
        }

        public class OrderLineOption
        {
            public JObject Option;
            public int Quantity;
            public int Price;
        }

        /// <summary>
        /// 관리 명령의 items [{goods_id, quantity, options: [{goods_option_id, quantity}]}] 를 계정에 올린 상품과 옵션으로 찾습니다.
        /// 찾지 못한 것이 있으면 null 과 그 까닭.
        /// </summary>
        public static List<OrderLine> OrderLines(Shop shop, JArray items, out string error)
        {
            error = null;
            List<OrderLine> lines = new List<OrderLine>();
            foreach (JObject item in items.OfType<JObject>())
            {
                JObject goods = shop.goods.FirstOrDefault(o => (string)o["goods_id"] == (string)item["goods_id"]);
                if (goods == null)
                {
                    error = "상품을 찾을 수 없습니다: " + (string)item["goods_id"];
                    return null;
                }
                OrderLine line = new OrderLine { Item = item, Goods = goods, Quantity = (int?)item["quantity"] ?? 1, Price = (int?)goods["goods_price"] ?? 0 };
                foreach (JObject choice in (item["options"] as JArray ?? new JArray()).OfType<JObject>())
                {
                    JObject option = shop.options.FirstOrDefault(o => (string)o["goods_option_id"] == (string)choice["goods_option_id"]);
                    if (option == null)
                    {
                        error = "옵션을 찾을 수 없습니다: " + (string)choice["goods_option_id"];
                        return null;
                    }
                    line.Options.Add(new OrderLineOption { Option = option, Quantity = ((int?)choice["quantity"] ?? 1) * line.Quantity, Price = (int?)option["goods_option_price"] ?? 0 });
                }
                lines.Add(line);
            }
            return lines;
        }

        public static string NextId(string prefix)
        {
            return string.Format("{0}{1:yyyyMMddHHmmss}{2:D4}", prefix, DateTime.Now, ++Data.seq % 10000);
        }

        /// <summary>
        /// 토큰의 계정, 없으면 null
        /// </summary>
        public static string UserOf(string token)
        {
            string user;
            return !string.IsNullOrEmpty(token) && Data.tokens.TryGetValue(token, out user) ? user : null;
        }

        /// <summary>
        /// 선결제 업체 목록이 마지막으로 바뀐 시각 (프로필의 prepaid_update_date)
        /// </summary>
        public static string PrepaidUpdateDate()
        {
            return Data.prepaid_companies.Select(o => (string)o["update_date"]).DefaultIfEmpty(string.Empty).Max();
        }

        public static Reply Envelope(object data, string message = "")
        {
            return Reply.Ok(new JObject { ["retcode"] = Store.Success, ["message"] = message, ["data"] = data == null ? JValue.CreateNull() : JToken.FromObject(data) });
        }

        public static Reply Fail(int status, int retcode, string message)
        {
            return new Reply(status, new JObject { ["retcode"] = retcode, ["message"] = message, ["data"] = JValue.CreateNull() });
        }

        public static Reply Unauthorized()
        {
            return Fail(401, -401, "인증 정보가 올바르지 않습니다. 다시 로그인 하십시오.");
        }
    }

    /// <summary>
    /// acct : 로그인, 프로필, 상품, 테이블, 게시판, 기기, 알림톡, 멀티밴, 설정 백업/복원, 선결제 업체
    /// </summary>
    public static class Acct
    {
        public static Reply Route(Call call)
        {
            string path = call.Rest(1);
            if ((path == "auth/login" || path == "login") && call.Method == "POST")
            {
                return login(call.Json());
            }
            lock (Program.Lock)
            {
                string user = Store.UserOf(call.Token());
                if (user == null)
                {
                    return Store.Unauthorized();
                }
                Shop shop = Store.ShopOf(user);
                Reply reply = route(call, path, user, shop);
                Store.Save();
                return reply;
            }
        }

        private static Reply route(Call call, string path, string user, Shop shop)
        {
            string[] p = call.Path.Skip(1).ToArray();
            bool get = call.Method == "GET";
            bool post = call.Method == "POST";
            if (path == "auth/logout" && post)
            {
                Store.Data.tokens.Remove(call.Token());
                return Store.Envelope(null);
            }
            if (path == "profile" && get) return Store.Envelope(profile(user, shop));
            if (path == "goods/class" && get) return Store.Envelope(goodsClasses());
            if (p.Length == 3 && p[0] == "goods" && p[1] == "set" && get) return Store.Envelope(goodsSets(shop, p[2]));
            if (path == "goods/upload/set-all-data" && post) return uploadGoods(shop, user, call.Json());
            if (p.Length == 2 && p[0] == "goods" && get) return goodsOfSet(shop, p[1]);
            if (path == "table" && get) return tableInfo(shop);
            if (path == "table/last-update" && get) return tableLastUpdate(shop, user);
            if (path == "table" && post) return uploadTables(shop, call.Json());
            if (path == "board/popup/last" && get)
            {
                return Store.Envelope(Store.Data.board.Where(o => (string)o["popup_flag"] == "Y" && (string)o["use_flag"] == "Y")
                    .OrderByDescending(o => (int)o["board_post_id"]).Take(1).ToList());
            }
            if (p.Length == 3 && p[0] == "board" && p[2] == "list" && get) return boardList(call, int.Parse(p[1]));
            if (path == "information/multi-van" && get)
            {
                return Store.Envelope(new { default_main_van = 100, default_sub_van = 0, main_van = shop.main_van, sub_van = shop.sub_van, update_date = Store.Started.ToString("yyyy-MM-dd HH:mm:ss") });
            }
            if (path == "information/prepaid-company" && get)
            {
                return Store.Envelope(new { last_update_date = Store.PrepaidUpdateDate(), prepaid_list = Store.Data.prepaid_companies });
            }
            if (p.Length == 3 && p[0] == "device" && get) return devices(shop, p[1], p[2]);
            if (path == "setting/backup" && post) return settingBackup(shop, user, call.Json());
            if (p.Length == 3 && p[0] == "setting" && p[1] == "restore" && get) return settingRestore(shop, p[2]);
            if (path == "texting/send" && post) return texting(user, call.Json());
            if (path == "\u200Bsystem\u200B/request_diagnose" && post) return diagnose(shop, user, call.Json());
            return Reply.NotFound("unknown acct path: " + path);
        }

        /// <summary>
        /// 시작할 때 받은 계정만 받아들입니다. 요청한 기기를 계정의 기기로 등록합니다.
        /// </summary>
        private static Reply login(JObject request)
        {
            string id = (string)request["id"] ?? string.Empty;
            string pw = (string)request["pw"] ?? string.Empty;
            string password;
            if (!Program.Accounts.TryGetValue(id, out password) || password != pw)
            {
                return Store.Fail(401, -1, "아이디 또는 비밀번호가 올바르지 않습니다.");
            }
            lock (Program.Lock)
            {
                Shop shop = Store.ShopOf(id);
                string deviceId = (string)request["device_id"] ?? string.Empty;
                string productCode = (string)request["product_code"] ?? string.Empty;
                JObject device = shop.devices.FirstOrDefault(o => (string)o["device_id"] == deviceId && (string)o["product_code"] == productCode);
                if (device == null)
                {
                    device = new JObject
                    {
                        ["seq"] = shop.devices.Count + 1,
                        ["device_id"] = deviceId,
                        ["device_no"] = (shop.devices.Count + 1).ToString("D2"),
                        ["product_code"] = productCode,
                        ["product_subcode"] = string.Empty,
                        ["device_explain"] = (string)request["os"] ?? string.Empty,
                        ["use_flag"] = "Y",
                        ["create_date"] = Program.Now(),
                        ["update_date"] = Program.Now(),
                    };
                    shop.devices.Add(device);
                }
                string token = Guid.NewGuid().ToString("N");
                Store.Data.tokens[token] = id;
                Store.Save();
                string b = Program.BaseUrl;
                JObject data = new JObject
                {
                    ["juso"] = b + "juso",
                    ["map"] = b + "map",
                    ["board"] = b + "acct/board/",
                    ["stat"] = b + "stat",
                    ["device_use_flag"] = device["use_flag"],
                    ["device_no"] = device["device_no"],
                    ["product_subcode"] = device["product_subcode"],
                    ["mybell"] = null,
                    ["server_time"] = Program.Now(),
                    ["update_available"] = "N",
                    ["update_url"] = string.Empty,
                    ["update_autorun"] = "N",
                    ["update_version"] = (string)request["ver"] ?? string.Empty,
                };
                return Reply.Ok(new JObject { ["retcode"] = Store.Success, ["message"] = string.Empty, ["authorization"] = token, ["data"] = data });
            }
        }

        /// <summary>
        /// 구독은 계정의 subs_service (시험의 관리 명령이 정하지 않으면 무료 FREE). 배달대행사 계정 둘(거북이 방식 V1, 일반 방식)은 이 서버를 가리킵니다.
        /// </summary>
        private static JObject profile(string user, Shop shop)
        {
            string b = Program.BaseUrl;
            return JObject.FromObject(new
            {
                id = user,
                store_name = "스탠드인 매장",
                subs_service = shop.subs_service,
                subs_type = shop.subs_service,
                user_goods_type = "F",
                user_store_name = "스탠드인 매장",
                user_store_ceo_name = "홍길동",
                user_store_phone = "0212345678",
                user_store_reg_num = "1234567890",
                user_store_zip_code = Places.Shop.zipNo,
                user_store_addr_type = "R",
                user_store_addr_1 = Places.Shop.roadAddr,
                user_store_addr_2 = "1층",
                user_store_category = "음식점",
                store_addr_lat = Places.Shop.lat,
                store_addr_long = Places.Shop.lon,
                store_open_time = "09:00",
                local_db_ver = 0,
                prepaid_update_date = Store.PrepaidUpdateDate(),
                device_pw_check_flag = "N",
                is_connect_nor_server = shop.connect_nor_server ? "Y" : "N",
                use_rms_server = shop.use_rms_server,
                rms_server = Program.Host,
                rms_server_port = Program.RmsPort,
                board = new { group_board1_id = 2, group_board2_id = 2, group_notice_board_id = 1, group_qna_board_id = 2, mopo_notice_board_id = 1 },
                group = new { group_id = string.Empty, group_name = string.Empty },
                order_co_acct = shop.order_apps.Select((code, i) => new
                {
                    order_co_acct_id = i + 1, order_co_id = code, order_co_name = Relay.OrderCompanyName(code), order_from = Relay.OrderCompanyName(code),
                    api_url = b + "relay/", api_url_local = b + "relay/", instance = string.Empty, mode = "real",
                    store_id = code.Substring(0, 2) + user, store_name = "스탠드인 매장", store_pw = string.Empty, settings = string.Empty,
                }),
                delivery_co_acct = new[]
                {
                    new
                    {
                        delivery_co_id = "STANDIN_TT", delivery_co_code = "STANDIN_TT", delivery_co_company = "STANDIN", delivery_co_name = "스탠드인 배달대행(TT)",
                        delivery_co_instance = "DeliveryAgency.TurtleTool.TurtleToolMapper", delivery_co_mode = "V1", delivery_co_brand = string.Empty,
                        api_url = b + "turtle", api_url_local = b + "turtle", store_id = "TT" + user, store_name = "스탠드인 매장", mode = "V1",
                    },
                    new
                    {
                        delivery_co_id = "STANDIN_GN", delivery_co_code = "STANDIN_GN", delivery_co_company = "STANDIN", delivery_co_name = "스탠드인 배달대행(일반)",
                        delivery_co_instance = "DeliveryAgency.General.GeneralCompanyMapper", delivery_co_mode = "real", delivery_co_brand = string.Empty,
                        api_url = b + "agency/", api_url_local = b + "agency/", store_id = "GN" + user, store_name = "스탠드인 매장", mode = "real",
                    },
                },
            });
        }

        private static readonly string[,] _classes =
        {
            { "01", "식사", "" }, { "0101", "한식", "01" }, { "0102", "분식", "01" }, { "02", "음료", "" }, { "0201", "커피", "02" }, { "03", "주류", "" },
        };

        private static List<JObject> goodsClasses()
        {
            List<JObject> list = new List<JObject>();
            for (int i = 0; i < _classes.GetLength(0); i++)
            {
                string code = _classes[i, 0];
                list.Add(new JObject
                {
                    ["seq"] = i + 1,
                    ["goods_class_code"] = code,
                    ["goods_class_name"] = _classes[i, 1],
                    ["goods_class_description"] = _classes[i, 1],
                    ["goods_class_parent_code"] = _classes[i, 2],
                    ["goods_class_type"] = code.Length == 2 ? "1" : "2",
                    ["goods_first_class_code"] = code.Substring(0, 2),
                    ["goods_second_class_code"] = code.Length > 2 ? code : string.Empty,
                    ["goods_third_class_code"] = string.Empty,
                    ["group_id"] = string.Empty,
                    ["use_flag"] = "Y",
                    ["create_date"] = Store.Started.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["update_date"] = Store.Started.ToString("yyyy-MM-dd HH:mm:ss"),
                });
            }
            return list;
        }

        private static List<JObject> goodsSets(Shop shop, string type)
        {
            return shop.goods_sets.Where(o => type == "A" || (string)o["goods_set_type"] == type).ToList();
        }

        private static Reply uploadGoods(Shop shop, string user, JObject body)
        {
            JObject set = body["goods_set"] as JObject;
            string setId = (string)set?["goods_set_id"];
            if (string.IsNullOrEmpty(setId))
            {
                return Store.Fail(400, -1, "상품세트 정보가 없습니다.");
            }
            string now = Program.Now();
            set["user_id"] = user;
            set["update_date"] = now;
            if (set["create_date"] == null || set["create_date"].Type == JTokenType.Null)
            {
                set["create_date"] = now;
            }
            shop.goods_sets.RemoveAll(o => (string)o["goods_set_id"] == setId);
            shop.goods_sets.Add(set);
            replace(shop.goods_categories, setId, body["goods_category_list"]);
            replace(shop.goods, setId, body["goods_list"]);
            replace(shop.option_categories, setId, body["goods_option_category_list"]);
            replace(shop.options, setId, body["goods_option_list"]);
            return Store.Envelope(new { goods_set_update_date = now });
        }

        private static void replace(List<JObject> list, string setId, JToken items)
        {
            list.RemoveAll(o => (string)o["goods_set_id"] == setId);
            foreach (JObject item in (items as JArray ?? new JArray()).OfType<JObject>())
            {
                item["goods_set_id"] = setId;
                list.Add(item);
            }
        }

        private static int order(JObject o)
        {
            return o["display_order"]?.Type == JTokenType.Integer ? (int)o["display_order"] : 0;
        }

        /// <summary>
        /// 상품세트 하나를 분류별(goods_items), 옵션분류별(option_items)로 묶어 돌려줍니다.
        /// </summary>
        private static Reply goodsOfSet(Shop shop, string setId)
        {
            JObject set = shop.goods_sets.FirstOrDefault(o => (string)o["goods_set_id"] == setId);
            if (set == null)
            {
                return Store.Fail(404, -1, "상품세트를 찾을 수 없습니다.");
            }
            JArray groups = new JArray();
            foreach (JObject category in shop.goods_categories.Where(o => (string)o["goods_set_id"] == setId).OrderBy(order))
            {
                JObject group = (JObject)category.DeepClone();
                group["goods_items"] = new JArray(shop.goods.Where(o => (string)o["goods_set_id"] == setId && (string)o["goods_category_id"] == (string)category["goods_category_id"]).OrderBy(order));
                groups.Add(group);
            }
            JArray options = new JArray();
            foreach (JObject category in shop.option_categories.Where(o => (string)o["goods_set_id"] == setId).OrderBy(order))
            {
                JObject group = (JObject)category.DeepClone();
                group["option_items"] = new JArray(shop.options.Where(o => (string)o["goods_set_id"] == setId && (string)o["goods_option_category_id"] == (string)category["goods_option_category_id"]).OrderBy(order));
                options.Add(group);
            }
            return Store.Envelope(new JObject { ["goods"] = groups, ["goods_set"] = set, ["option"] = options });
        }

        private static Reply tableInfo(Shop shop)
        {
            JArray floors = new JArray();
            foreach (JObject floor in shop.floors.OrderBy(order))
            {
                JObject item = (JObject)floor.DeepClone();
                item["tables"] = new JArray(shop.tables.Where(o => (string)o["floor_id"] == (string)floor["floor_id"]));
                floors.Add(item);
            }
            return Reply.Ok(new JObject { ["retcode"] = Store.Success, ["message"] = string.Empty, ["data"] = null, ["floors"] = floors });
        }

        private static Reply tableLastUpdate(Shop shop, string user)
        {
            return Reply.Ok(new JObject
            {
                ["retcode"] = Store.Success,
                ["message"] = string.Empty,
                ["data"] = null,
                ["update_info"] = new JObject
                {
                    ["data_exist"] = shop.floors.Count > 0,
                    ["update_date"] = shop.table_update_date,
                    ["user_id"] = user,
                },
            });
        }

        /// <summary>
        /// 층 목록과 테이블 목록으로 서버의 정보를 바꿉니다.
        /// </summary>
        private static Reply uploadTables(Shop shop, JObject body)
        {
            List<JObject> floors = (body["floor_list"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            List<JObject> tables = (body["table_list"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            HashSet<string> floorIds = new HashSet<string>(floors.Select(o => (string)o["floor_id"]));
            JObject orphan = tables.FirstOrDefault(o => !floorIds.Contains((string)o["floor_id"]));
            if (orphan != null)
            {
                return Store.Fail(400, -1, string.Format("층 정보가 없는 테이블입니다. ({0})", (string)orphan["table_id"]));
            }
            shop.floors = floors;
            shop.tables = tables;
            shop.table_update_date = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            return Reply.Ok(new JObject { ["retcode"] = Store.Success, ["message"] = string.Empty, ["data"] = new JObject() });
        }

        private static Reply boardList(Call call, int boardId)
        {
            int perPage, page;
            if (!int.TryParse(call.Query("per_page"), out perPage) || perPage < 1) perPage = 10;
            if (!int.TryParse(call.Query("page"), out page) || page < 1) page = 1;
            List<JObject> posts = Store.Data.board.Where(o => (int)o["board_id"] == boardId && (string)o["use_flag"] == "Y").OrderByDescending(o => (int)o["board_post_id"]).ToList();
            int pages = Math.Max(1, (posts.Count + perPage - 1) / perPage);
            return Store.Envelope(new
            {
                board_id = boardId,
                total = posts.Count,
                per_page = perPage,
                page = page,
                iter_pages = Enumerable.Range(1, pages).ToList(),
                prev_num = page > 1 ? (int?)(page - 1) : null,
                next_num = page < pages ? (int?)(page + 1) : null,
                has_prev = page > 1,
                has_next = page < pages,
                items = posts.Skip((page - 1) * perPage).Take(perPage).Select(o => new { board_post_id = (int)o["board_post_id"], title = (string)o["title"], writer = (string)o["writer"], read_cnt = (int)o["read_cnt"], create_date = (string)o["create_date"] }).ToList(),
            });
        }

        /// <summary>
        /// option : 기기 종류(product_code, "all" 이면 전체), use_flag : "Y"/"N" ("A" 이면 전체)
        /// </summary>
        private static Reply devices(Shop shop, string option, string useFlag)
        {
            List<JObject> list = shop.devices.Where(o => (option == "all" || (string)o["product_code"] == option) && (useFlag == "A" || (string)o["use_flag"] == useFlag)).ToList();
            return Reply.Ok(new JObject { ["retcode"] = Store.Success, ["message"] = string.Empty, ["data"] = null, ["device_list"] = new JArray(list) });
        }

        private static Reply texting(string user, JObject body)
        {
            string phone = new string(((string)body["phone"] ?? string.Empty).Where(char.IsDigit).ToArray());
            if (phone.Length < 10 || phone.Length > 11 || !phone.StartsWith("01"))
            {
                return Store.Fail(400, -1, "휴대전화 번호가 올바르지 않습니다.");
            }
            if (string.IsNullOrEmpty((string)body["template_type"]))
            {
                return Store.Fail(400, -2, "알림톡 양식이 없습니다.");
            }
            string orderNo = (string)body["order_no"];
            bool resend = (string)body["resend"] == "Y";
            if (!resend && !string.IsNullOrEmpty(orderNo) && Store.Data.texting.Any(o => (string)o["order_no"] == orderNo && (string)o["template_type"] == (string)body["template_type"]))
            {
                return Store.Fail(400, -3, "이미 보낸 알림톡입니다.");
            }
            body["phone"] = phone;
            body["user_id"] = user;
            body["send_date"] = Program.Now();
            Store.Data.texting.Add(body);
            return Store.Envelope(null, "발송 요청 완료");
        }

        /// <summary>
        /// 설정 데이터({"settings": {...}})를 계정의 제품(product_code)별 백업으로 저장합니다. 같은 제품의 이전 백업은 바뀝니다.
        /// </summary>
        private static Reply settingBackup(Shop shop, string user, JObject body)
        {
            string productCode = (string)body["product_code"];
            JObject setting = body["user_setting_json"] as JObject;
            if (string.IsNullOrEmpty(productCode))
            {
                return Store.Fail(400, -1, "제품 코드가 없습니다.");
            }
            if (!(setting?["settings"] is JObject))
            {
                return Store.Fail(400, -2, "백업할 설정 데이터가 없습니다.");
            }
            JObject saved = new JObject
            {
                ["device_id"] = (string)body["device_id"] ?? string.Empty,
                ["product_code"] = productCode,
                ["update_date"] = Program.Now(),
                ["user_id"] = user,
            };
            JObject backup = (JObject)saved.DeepClone();
            backup["user_setting_json"] = setting;
            shop.setting_backups[productCode] = backup;
            return Store.Envelope(saved);
        }

        private static Reply settingRestore(Shop shop, string productCode)
        {
            JObject backup;
            if (!shop.setting_backups.TryGetValue(productCode, out backup))
            {
                return Store.Fail(200, -1, "클라우드에 백업된 설정 데이터가 없습니다.");
            }
            return Store.Envelope(backup);
        }

        /// <summary>
        /// 주문지 분석 실패 등 진단 보고 : 받은 그대로(DATA 는 두 번 Base64 를 풀어) 계정에 남깁니다.
        /// </summary>
        private static Reply diagnose(Shop shop, string user, JObject body)
        {
            if (string.IsNullOrEmpty((string)body["CATEGORY"]))
            {
                return Reply.Ok(new { code = -1, message = "CATEGORY 가 없습니다." });
            }
            try
            {
                body["DATA"] = Encoding.UTF8.GetString(Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String((string)body["DATA"] ?? string.Empty))));
            }
            catch (FormatException)
            {
            }
            body["user_id"] = user;
            body["create_date"] = Program.Now();
            shop.diagnoses.Add(body);
            return Reply.Ok(new { code = Store.Success, message = string.Empty });
        }

        /// <summary>
        /// 관리 명령 : 계정의 상태 {account, order_apps, use_rms_server, connect_nor_server, subs_service}. 주지 않은 항목은 그대로
        /// </summary>
        public static Reply SetAccount(JObject body)
        {
            lock (Program.Lock)
            {
                string user = (string)body["account"] ?? Program.Accounts.Keys.First();
                if (!Program.Accounts.ContainsKey(user))
                {
                    return Store.Fail(404, -1, "unknown account");
                }
                Shop shop = Store.ShopOf(user);
                shop.order_apps = body["order_apps"]?.ToObject<List<string>>() ?? shop.order_apps;
                shop.use_rms_server = (bool?)body["use_rms_server"] ?? shop.use_rms_server;
                shop.connect_nor_server = (bool?)body["connect_nor_server"] ?? shop.connect_nor_server;
                shop.subs_service = (string)body["subs_service"] ?? shop.subs_service;
                Store.Save();
                return Reply.Ok(new { account = user, shop.order_apps, shop.use_rms_server, shop.connect_nor_server, shop.subs_service });
            }
        }

        /// <summary>
        /// 관리 명령 : 계정에 기기(예: 주문 태블릿 order_tab)를 등록합니다.
        /// </summary>
        public static Reply AddDevice(JObject body)
        {
            lock (Program.Lock)
            {
                string user = (string)body["account"] ?? Program.Accounts.Keys.First();
                if (!Program.Accounts.ContainsKey(user))
                {
                    return Store.Fail(404, -1, "unknown account");
                }
                Shop shop = Store.ShopOf(user);
                JObject device = new JObject
                {
                    ["seq"] = shop.devices.Count + 1,
                    ["device_id"] = (string)body["device_id"] ?? Guid.NewGuid().ToString("N").Substring(0, 12),
                    ["device_no"] = (shop.devices.Count + 1).ToString("D2"),
                    ["product_code"] = (string)body["product_code"] ?? "order_tab",
                    ["product_subcode"] = string.Empty,
                    ["device_explain"] = (string)body["device_explain"] ?? string.Empty,
                    ["use_flag"] = (string)body["use_flag"] ?? "Y",
                    ["create_date"] = Program.Now(),
                    ["update_date"] = Program.Now(),
                };
                shop.devices.Add(device);
                Store.Save();
                return Reply.Ok(device);
            }
        }
    }
}
