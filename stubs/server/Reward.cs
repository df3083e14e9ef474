// Stand-in for the vendor's reward server (points, gift coupons) and for the order-relay (app orders
// pushed over the notification socket, confirmed and cancelled at its routes), NOR, order-sheet
// (reads a printed order sheet's text: "항목 : 값" lines, menu lines "이름 수량 금액", option lines
// "+ 이름 수량 금액") and owner-stats servers. Not the real services: points and coupons are a ledger kept
// per account; coupons exist only when registered through the admin command (none are granted).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    /// <summary>
    /// reward : 포인트 적립/사용/취소/조회, 쿠폰(모두쿠폰, 다우, 스마트콘) 승인/취소
    /// </summary>
    public static class Reward
    {
        public static Reply Route(Call call)
        {
            lock (Program.Lock)
            {
                string user = Store.UserOf(call.Token());
                if (user == null)
                {
                    return Store.Unauthorized();
                }
                Shop shop = Store.ShopOf(user);
                Reply reply = route(call, call.Rest(1), shop, call.Json());
                Store.Save();
                return reply;
            }
        }

        private static Reply route(Call call, string path, Shop shop, JObject body)
        {
            switch (path)
            {
                case "point/plus": return pointPlus(shop, body);
                case "point/minus": return pointMinus(shop, body);
                case "point/cancel-approval": return pointCancel(shop, body);
                case "point/search-approval": return pointSearch(shop, call.Query("phone"), call.Query("approval_no"));
                case "mopo-coupon/approval": return mopoApproval(shop, body);
                case "mopo-coupon/cancel": return mopoCancel(shop, body);
                case "daou/approval": return daouApproval(shop, body);
                case "daou/cancel": return daouCancel(shop, body);
                case "smartcon/admit-coupon-exchange": return smartconAdmit(shop, "exchange", (string)body["CouponNum"], 0);
                case "smartcon/admit-coupon-amount": return smartconAdmit(shop, "amount", (string)body["AMT_NO"], (int?)body["USE_AMT"] ?? 0);
                case "smartcon/admit-cancel-coupon-exchange": return smartconCancel(shop, (string)body["widget_admit_code"], false);
                case "smartcon/admit-cancel-coupon-amount": return smartconCancel(shop, (string)body["widget_admit_code"], true);
            }
            return Reply.NotFound("unknown reward path: " + path);
        }

        private static int remain(Shop shop, string phone)
        {
            return shop.points.Where(o => (string)o["phone"] == phone).Sum(o => (int)o["point"]);
        }

        private static JObject entry(Shop shop, JObject body, string action, int point, string origin)
        {
            JObject item = new JObject
            {
                ["approval_no"] = Store.NextId("P"),
                ["phone"] = (string)body["phone"],
                ["action"] = action,
                ["point"] = point,
                ["end_date"] = (string)body["end_date"] ?? string.Empty,
                ["memo"] = (string)body["memo"] ?? string.Empty,
                ["order_id"] = (string)body["order_id"] ?? string.Empty,
                ["order_no"] = (string)body["order_no"] ?? string.Empty,
                ["origin_arppoval_no"] = origin ?? string.Empty,
                ["cancelled"] = false,
                ["create_date"] = Program.Now(),
                ["update_date"] = Program.Now(),
            };
            shop.points.Add(item);
            return item;
        }

        private static Reply pointPlus(Shop shop, JObject body)
        {
            int point = (int?)body["point"] ?? 0;
            if (string.IsNullOrEmpty((string)body["phone"]) || point <= 0)
            {
                return Store.Fail(400, -1, "적립할 포인트 정보가 올바르지 않습니다.");
            }
            JObject item = entry(shop, body, (string)body["action"], point, null);
            return Store.Envelope(new { phone = (string)body["phone"], action = (string)body["action"], point, approval_no = (string)item["approval_no"], deal_date = Program.Now(), remain_point = remain(shop, (string)body["phone"]) });
        }

        private static Reply pointMinus(Shop shop, JObject body)
        {
            int point = (int?)body["point"] ?? 0;
            string phone = (string)body["phone"];
            if (string.IsNullOrEmpty(phone) || point <= 0)
            {
                return Store.Fail(400, -1, "사용할 포인트 정보가 올바르지 않습니다.");
            }
            if (remain(shop, phone) < point)
            {
                return Store.Fail(400, -2, string.Format("잔여 포인트가 부족합니다. (잔여 {0})", remain(shop, phone)));
            }
            JObject item = entry(shop, body, (string)body["action"], -point, null);
            return Store.Envelope(new { phone, action = (string)body["action"], point, approval_no = (string)item["approval_no"], deal_date = Program.Now(), remain_point = remain(shop, phone) });
        }

        private static Reply pointCancel(Shop shop, JObject body)
        {
            string phone = (string)body["phone"];
            JObject origin = shop.points.FirstOrDefault(o => (string)o["approval_no"] == (string)body["approval_no"] && (string)o["phone"] == phone);
            if (origin == null)
            {
                return Store.Fail(404, -1, "승인 정보를 찾을 수 없습니다.");
            }
            if ((bool)origin["cancelled"])
            {
                return Store.Fail(400, -2, "이미 취소된 승인입니다.");
            }
            int point = (int)origin["point"];
            if (point > 0 && remain(shop, phone) < point)
            {
                return Store.Fail(400, -3, "이미 사용한 포인트는 적립을 취소할 수 없습니다.");
            }
            origin["cancelled"] = true;
            origin["update_date"] = Program.Now();
            JObject item = entry(shop, body, (string)body["action"], -point, (string)origin["approval_no"]);
            return Store.Envelope(new
            {
                phone,
                action = (string)body["action"],
                point = Math.Abs(point),
                new_approval_no_list = new[] { (string)item["approval_no"] },
                origin_approval_no = (string)origin["approval_no"],
                deal_date = Program.Now(),
                remain_point = remain(shop, phone),
            });
        }

        private static JObject info(JObject o)
        {
            return new JObject
            {
                ["approval_no"] = o["approval_no"], ["product_code"] = string.Empty, ["device_id"] = string.Empty, ["action"] = o["action"],
                ["action_cause"] = string.Empty, ["point"] = Math.Abs((int)o["point"]), ["use_point"] = (int)o["point"] < 0 ? -(int)o["point"] : 0,
                ["remain_point"] = 0, ["end_date"] = o["end_date"], ["memo"] = o["memo"], ["order_id"] = o["order_id"],
                ["origin_arppoval_no"] = o["origin_arppoval_no"], ["create_date"] = o["create_date"], ["update_date"] = o["update_date"],
            };
        }

        private static Reply pointSearch(Shop shop, string phone, string approvalNo)
        {
            JObject origin = shop.points.FirstOrDefault(o => (string)o["approval_no"] == approvalNo && (string)o["phone"] == phone);
            if (origin == null)
            {
                return Store.Fail(404, -1, "승인 정보를 찾을 수 없습니다.");
            }
            List<JObject> cancels = shop.points.Where(o => (string)o["origin_arppoval_no"] == approvalNo).Select(info).ToList();
            JObject approval = info(origin);
            approval["remain_point"] = remain(shop, phone);
            return Store.Envelope(new { approval_info = approval, cancel_info = cancels, is_cancel = (bool)origin["cancelled"] ? 1 : 0, phone, cust_status = "Y" });
        }

        /// <summary>
        /// 쿠폰 사용. 교환권은 한 번만, 금액권은 잔액 안에서 씁니다. 실패하면 error 에 사유.
        /// </summary>
        private static JObject use(Shop shop, string kind, string no, int amount, out JObject coupon, out string error)
        {
            error = null;
            coupon = shop.coupons.FirstOrDefault(o => (string)o["kind"] == kind && (string)o["no"] == no);
            if (coupon == null)
            {
                error = "등록되지 않은 쿠폰입니다.";
                return null;
            }
            bool exchange = (string)coupon["type"] == "exchange";
            int balance = (int)coupon["balance"];
            if (exchange ? balance <= 0 : (amount <= 0 || balance < amount))
            {
                error = balance <= 0 ? "이미 사용한 쿠폰입니다." : string.Format("쿠폰 잔액이 부족합니다. (잔액 {0})", balance);
                return null;
            }
            int used = exchange ? balance : amount;
            coupon["balance"] = balance - used;
            JObject record = new JObject { ["approval_no"] = Store.NextId("C"), ["kind"] = kind, ["no"] = no, ["amount"] = used, ["cancelled"] = false, ["approval_time"] = Program.Now() };
            shop.coupon_uses.Add(record);
            return record;
        }

        private static JObject cancel(Shop shop, string approvalNo, out JObject coupon, out string error)
        {
            error = null;
            coupon = null;
            JObject record = shop.coupon_uses.FirstOrDefault(o => (string)o["approval_no"] == approvalNo);
            if (record == null || (bool)record["cancelled"])
            {
                error = record == null ? "승인 정보를 찾을 수 없습니다." : "이미 취소된 승인입니다.";
                return null;
            }
            coupon = shop.coupons.First(o => (string)o["kind"] == (string)record["kind"] && (string)o["no"] == (string)record["no"]);
            coupon["balance"] = (int)coupon["balance"] + (int)record["amount"];
            record["cancelled"] = true;
            record["cancel_time"] = Program.Now();
            return record;
        }

        private static Reply mopoApproval(Shop shop, JObject body)
        {
            JObject coupon;
            string error;
            JObject record = use(shop, "mopo", (string)body["mopo_coupon_no"], (int?)body["approval_amount"] ?? 0, out coupon, out error);
            if (record == null)
            {
                return Store.Fail(400, -1, error);
            }
            return Store.Envelope(new
            {
                request_info = new { mopo_coupon_type = (string)body["mopo_coupon_type"], approval_amount = (int)record["amount"], order_no = (string)body["order_no"], order_id = (string)body["order_id"] },
                mopo_coupon_no_info = new { mopo_coupon_no = (string)coupon["no"], use_total_money = (int)coupon["amount"] - (int)coupon["balance"], remain_money = (int)coupon["balance"] },
                approval_no = (string)record["approval_no"],
                approval_time = (string)record["approval_time"],
                mopo_coupon_percent_value = 0,
            });
        }

        private static Reply mopoCancel(Shop shop, JObject body)
        {
            JObject coupon;
            string error;
            JObject record = cancel(shop, (string)body["approval_no"], out coupon, out error);
            if (record == null)
            {
                return Store.Fail(400, -1, error);
            }
            return Store.Envelope(new
            {
                request_info = new { mopo_coupon_type = (string)body["mopo_coupon_type"], approval_no = (string)record["approval_no"], approval_amount = (int)record["amount"], order_no = (string)body["order_no"], order_id = (string)body["order_id"] },
                mopo_coupon_no_info = new { mopo_coupon_no = (string)coupon["no"], use_total_money = (int)coupon["amount"] - (int)coupon["balance"], remain_money = (int)coupon["balance"] },
                cancel_time = (string)record["cancel_time"],
                mopo_coupon_percent_value = 0,
            });
        }

        private static Reply daouApproval(Shop shop, JObject body)
        {
            JObject coupon;
            string error;
            JObject record = use(shop, "daou", (string)body["CPN_NO"], (int?)body["APPROVE_AMT"] ?? 0, out coupon, out error);
            JObject daou = new JObject
            {
                ["RESULT"] = record == null ? "9001" : "0000",
                ["RESULT_MSG"] = error ?? "정상",
                ["CPN_NO"] = (string)body["CPN_NO"],
                ["APPROVE_NO"] = (string)record?["approval_no"],
                ["APPROVE_AMT"] = (int?)record?["amount"] ?? 0,
                ["REMAIN_AMT"] = (int?)coupon?["balance"] ?? 0,
            };
            return Reply.Ok(new JObject { ["retcode"] = record == null ? -1 : 0, ["message"] = error ?? string.Empty, ["data"] = new JObject { ["DAOU"] = daou } });
        }

        private static Reply daouCancel(Shop shop, JObject body)
        {
            JObject coupon;
            string error;
            JObject record = cancel(shop, (string)body["APPROVE_NO"], out coupon, out error);
            JObject daou = new JObject
            {
                ["RESULT"] = record == null ? "9002" : "0000",
                ["RESULT_MSG"] = error ?? "정상",
                ["CPN_NO"] = (string)body["CPN_NO"],
                ["APPROVE_NO"] = (string)body["APPROVE_NO"],
                ["REMAIN_AMT"] = (int?)coupon?["balance"] ?? 0,
            };
            return Reply.Ok(new JObject { ["retcode"] = record == null ? -1 : 0, ["message"] = error ?? string.Empty, ["data"] = new JObject { ["DAOU"] = daou } });
        }

        private static Reply smartconAdmit(Shop shop, string type, string no, int amount)
        {
            JObject coupon;
            string error;
            JObject existing = shop.coupons.FirstOrDefault(o => (string)o["kind"] == "smartcon" && (string)o["no"] == no);
            if (existing != null && (string)existing["type"] != type)
            {
                return Reply.Ok(new { result = "12", message = "쿠폰 종류가 다릅니다.", data = (object)null });
            }
            JObject record = use(shop, "smartcon", no, amount, out coupon, out error);
            if (record == null)
            {
                return Reply.Ok(new { result = "11", message = error, data = (object)null });
            }
            JObject data = type == "exchange"
                ? new JObject { ["widget_admit_code"] = record["approval_no"], ["CouponNum"] = no, ["ProductName"] = coupon["name"] }
                : new JObject { ["widget_admit_code"] = record["approval_no"], ["AMT_NO"] = no, ["USE_AMT"] = record["amount"].ToString(), ["BALANCE"] = coupon["balance"] };
            return Reply.Ok(new JObject { ["result"] = "00", ["message"] = "정상", ["data"] = data });
        }

        private static Reply smartconCancel(Shop shop, string code, bool amount)
        {
            JObject coupon;
            string error;
            JObject record = cancel(shop, code, out coupon, out error);
            if (record == null)
            {
                return Reply.Ok(new { result = "21", message = error, data = (object)null });
            }
            JObject data = new JObject { ["widget_admit_code"] = code, ["AdmitNum"] = Store.NextId("X") };
            if (amount)
            {
                data["BALANCE"] = coupon["balance"];
            }
            return Reply.Ok(new JObject { ["result"] = "00", ["message"] = "정상", ["data"] = data });
        }

        /// <summary>
        /// 관리 명령 : 쿠폰 등록 {account, kind: mopo|daou|smartcon, no, type: exchange|amount, name, amount}
        /// </summary>
        public static Reply AddCoupon(JObject body)
        {
            lock (Program.Lock)
            {
                string user = (string)body["account"] ?? Program.Accounts.Keys.First();
                string kind = (string)body["kind"];
                string type = (string)body["type"] ?? "amount";
                int amount = (int?)body["amount"] ?? 0;
                if (!Program.Accounts.ContainsKey(user) || !new[] { "mopo", "daou", "smartcon" }.Contains(kind) || string.IsNullOrEmpty((string)body["no"]) || amount <= 0)
                {
                    return Store.Fail(400, -1, "account, kind (mopo|daou|smartcon), no, amount > 0");
                }
                Shop shop = Store.ShopOf(user);
                shop.coupons.RemoveAll(o => (string)o["kind"] == kind && (string)o["no"] == (string)body["no"]);
                JObject coupon = new JObject { ["kind"] = kind, ["no"] = (string)body["no"], ["type"] = type, ["name"] = (string)body["name"] ?? kind + " 쿠폰", ["amount"] = amount, ["balance"] = amount };
                shop.coupons.Add(coupon);
                Store.Save();
                return Reply.Ok(coupon);
            }
        }
    }

    /// <summary>
    /// 주문 중계(relay), NOR 내부 API, 주문서 서버(osp), 점주 통계(stat)
    /// </summary>
    public static class Relay
    {
        /// <summary>
        /// 주문의 상태 : confirm -> complete, 또는 cancel. 완료/취소된 주문은 바꿀 수 없습니다.
        /// </summary>
        private static string transit(string source, string key, string next, JObject body)
        {
            JObject item = Store.Data.relay.FirstOrDefault(o => (string)o["source"] == source && (string)o["key"] == key);
            string state = (string)item?["state"];
            if (state == "complete" || state == "cancel")
            {
                return state == "complete" ? "이미 완료된 주문입니다." : "이미 취소된 주문입니다.";
            }
            if (next == "complete" && state != "confirm")
            {
                return "접수되지 않은 주문입니다.";
            }
            if (next == "confirm" && state == "confirm")
            {
                return "이미 접수된 주문입니다.";
            }
            if (item == null)
            {
                item = new JObject { ["source"] = source, ["key"] = key };
                Store.Data.relay.Add(item);
            }
            item["state"] = next;
            item["body"] = body;
            item["update_date"] = Program.Now();
            return null;
        }

        public static Reply Route(Call call)
        {
            string path = call.Rest(1);
            JObject body = call.Json();
            lock (Program.Lock)
            {
                string key = string.Format("{0}/{1}/{2}", (string)body["pos_id"], (string)body["app_order_company"], (string)body["app_order_id"]);
                string error;
                switch (path)
                {
                    case "order/confirm": error = transit("relay", key, "confirm", body); break;
                    case "order/complete": error = transit("relay", key, "complete", body); break;
                    case "order/cancel": error = transit("relay", key, "cancel", body); break;
                    case "store/open":
                    case "goods/out-of-stock":
                        error = string.IsNullOrEmpty((string)body["app_order_store"]) ? "매장 정보가 없습니다." : null;
                        if (error == null)
                        {
                            string storeKey = string.Format("{0}/{1}/{2}", (string)body["pos_id"], (string)body["app_order_company"], (string)body["app_order_store"]);
                            Store.Data.relay.RemoveAll(o => (string)o["source"] == path && (string)o["key"] == storeKey);
                            Store.Data.relay.Add(new JObject { ["source"] = path, ["key"] = storeKey, ["body"] = body, ["update_date"] = Program.Now() });
                        }
                        break;
                    default: return Reply.NotFound("unknown relay path: " + path);
                }
                Store.Save();
                return error == null ? Reply.Ok(new { result = 0, message = "OK" }) : new Reply(400, new { result = -1, message = error });
            }
        }

        public static Reply Nor(Call call)
        {
            string path = call.Rest(1);
            JObject body = call.Json();
            lock (Program.Lock)
            {
                string user = Store.UserOf(call.Token());
                if (user == null)
                {
                    return Store.Unauthorized();
                }
                if (path == "internal/agent-communication/order-sync" || path == "internal/agent-communication/open-store" || path == "internal/agent-communication/close-store")
                {
                    Reply reply = storeStatus(user, path.Substring(path.LastIndexOf('/') + 1), body);
                    if (reply.Status == 200 && path.EndsWith("order-sync"))
                    {
                        // 쌓인(받았다는 응답이 없는) 주문을 웹소켓으로 다시 보냅니다.
                        System.Threading.ThreadPool.QueueUserWorkItem(_ => Program.Nor.Resend(user));
                    }
                    return reply;
                }
                string next = path == "internal/agent-communication/confirm-order" ? "confirm"
                    : path == "internal/agent-communication/complete-order" ? "complete"
                    : path == "internal/agent-communication/cancel-order" ? "cancel" : null;
                if (next == null)
                {
                    return Reply.NotFound("unknown nor path: " + path);
                }
                string error = transit("nor", (string)body["order_id"] ?? (string)body["order_no"], next, body);
                Store.Save();
                return error == null ? Store.Envelope(null) : Store.Fail(400, -1, error);
            }
        }

        /// <summary>
        /// 매장 영업 시작/마감 알림과 주문 동기화 요청 : 계정의 영업 상태(open/close, 영업일)를 바꾸고 동기화 요청 시각을 남깁니다.
        /// 다시 보낸 같은 알림은 그대로 받습니다.
        /// </summary>
        private static Reply storeStatus(string user, string what, JObject body)
        {
            string status = (string)body["status"] ?? string.Empty;
            string expected = what == "order-sync" ? "sync" : what == "open-store" ? "open" : "close";
            DateTime datetime;
            if (status != expected)
            {
                return Store.Fail(400, -1, string.Format("status 가 {0} 이어야 합니다.", expected));
            }
            if (!DateTime.TryParseExact((string)body["datetime"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out datetime))
            {
                return Store.Fail(400, -1, "datetime 형식(yyyy-MM-dd HH:mm:ss)이 올바르지 않습니다.");
            }
            JObject record;
            if (!Store.Data.nor_store.TryGetValue(user, out record))
            {
                record = new JObject { ["status"] = "close", ["datetime"] = null, ["sales_date"] = null, ["last_sync"] = null, ["sync_count"] = 0 };
                Store.Data.nor_store[user] = record;
            }
            if (status == "sync")
            {
                record["last_sync"] = (string)body["datetime"];
                record["sync_count"] = (int)record["sync_count"] + 1;
            }
            else
            {
                record["status"] = status;
                record["datetime"] = (string)body["datetime"];
                record["sales_date"] = (string)body["sales_date"];
            }
            record["update_date"] = Program.Now();
            Store.Save();
            return Store.Envelope(record);
        }

        private static readonly string[,] _orderCompanies =
        {
            { "BAEMIN", "배달의민족" }, { "YOGIYO", "요기요" }, { "COUPANGEATS", "쿠팡이츠" }, { "DDANGYO", "땡겨요" }, { "WMPO", "위메프오" },
        };

        /// <summary>
        /// 주문처 코드의 이름 (모르는 코드는 코드 그대로)
        /// </summary>
        public static string OrderCompanyName(string code)
        {
            for (int i = 0; i < _orderCompanies.GetLength(0); i++)
            {
                if (_orderCompanies[i, 0] == code)
                {
                    return _orderCompanies[i, 1];
                }
            }
            return code;
        }

        /// <summary>
        /// 관리 명령 : 계정의 주문앱 주문처(company)에서 새 주문을 알림 소켓(RecvBaeDalOrder, newOrder)으로 보냅니다.
        /// {account, company, items: [{name, quantity, price, options: [{name, quantity, price}]}], phone, address, request, timeout}
        /// items 가 없으면 계정에 올린 첫 상품 하나. {account, cancel: 주문번호} 는 그 주문의 취소(cancelOrder)를 보냅니다.
        /// </summary>
        public static Reply AppOrder(JObject body)
        {
            if (Program.Notify == null)
            {
                return new Reply(409, new { message = "알림 소켓(--notify-port)이 없습니다." });
            }
            JObject data;
            string user = (string)body["account"] ?? Program.Accounts.Keys.First();
            string type = body["cancel"] == null ? "newOrder" : "cancelOrder";
            string name;
            lock (Program.Lock)
            {
                if (!Program.Accounts.ContainsKey(user))
                {
                    return Store.Fail(404, -1, "unknown account");
                }
                Shop shop = Store.ShopOf(user);
                JObject item;
                if (type == "cancelOrder")
                {
                    item = Store.Data.relay.FirstOrDefault(o => (string)o["source"] == "relay" && ((string)o["key"]).StartsWith(user + "/") && ((string)o["key"]).EndsWith("/" + (string)body["cancel"]));
                    if (item == null || (string)item["state"] == "cancel")
                    {
                        return Store.Fail(404, -1, item == null ? "주문을 찾을 수 없습니다." : "이미 취소된 주문입니다.");
                    }
                    JObject order = (JObject)item["order"]["customer"];
                    name = (string)order["deliveryApp"];
                    data = new JObject { ["myBellId"] = user, ["appOrderCompany"] = order["appOrderCompany"], ["appOrderStore"] = order["orderStoreId"], ["appOrderId"] = order["orderNumber"] };
                }
                else
                {
                    string code = (string)body["company"] ?? shop.order_apps.FirstOrDefault();
                    if (code == null || !shop.order_apps.Contains(code))
                    {
                        return Store.Fail(400, -1, "계정의 주문앱 주문처가 아닙니다: " + code);
                    }
                    JArray menus = new JArray();
                    JArray items = body["items"] as JArray;
                    JObject first = shop.goods.FirstOrDefault();
                    if (items == null && first != null)
                    {
                        items = new JArray(new JObject { ["name"] = first["goods_name"], ["quantity"] = 1, ["price"] = first["goods_price"] });
                    }
                    if (items == null)
                    {
                        return Store.Fail(400, -1, "items 를 주거나 상품을 먼저 올리십시오.");
                    }
                    int total = 0;
                    foreach (JObject menu in items.OfType<JObject>())
                    {
                        int quantity = (int?)menu["quantity"] ?? 1;
                        JArray options = new JArray((menu["options"] as JArray ?? new JArray()).OfType<JObject>().Select(o => new JObject { ["name"] = o["name"], ["quantity"] = (int?)o["quantity"] ?? 1, ["price"] = (int?)o["price"] ?? 0 }));
                        int amount = (((int?)menu["price"] ?? 0) + options.Sum(o => (int)o["quantity"] * (int)o["price"])) * quantity;
                        total += amount;
                        menus.Add(new JObject { ["name"] = menu["name"], ["quantity"] = quantity, ["price"] = (int?)menu["price"] ?? 0, ["amount"] = amount, ["subMenu"] = options });
                    }
                    name = OrderCompanyName(code);
                    JObject paper = new JObject
                    {
                        ["deliveryApp"] = name, ["appOrderCompany"] = code, ["orderType"] = "Delivery", ["orderPaperType"] = "Customer", ["payment"] = "AdvancePayment",
                        ["request"] = (string)body["request"] ?? string.Empty, ["orderNumber"] = Store.NextId(code.Substring(0, 1)), ["orderDateTime"] = Program.Now(),
                        ["orderStore"] = "스탠드인 매장", ["orderStoreId"] = code.Substring(0, 2) + user,
                        ["landLotBasedAddress"] = (string)body["address"] ?? Places.Shop.jibunAddr, ["roadNameAddress"] = (string)body["address"] ?? Places.Shop.roadAddr,
                        ["phone"] = (string)body["phone"] ?? "010-0000-0000", ["listMenu"] = menus, ["amount"] = total,
                    };
                    data = new JObject
                    {
                        ["deliveryApp"] = name, ["appOrderCompany"] = code, ["GOODS_GUBUN_CODE_L"] = "900", ["PREPAIDCMPCODE"] = code, ["orderType"] = "Delivery",
                        ["timeout"] = (int?)body["timeout"] ?? 60, ["customer"] = paper,
                    };
                    item = new JObject { ["source"] = "relay", ["key"] = string.Format("{0}/{1}/{2}", user, code, (string)paper["orderNumber"]), ["order"] = data };
                    Store.Data.relay.Add(item);
                }
                item["state"] = type == "newOrder" ? "new" : "cancel";
                item["update_date"] = Program.Now();
                Store.Save();
            }
            JObject notification = new JObject { ["type"] = type, ["orderFrom"] = name, ["data"] = data };
            Reply pushed = Program.Notify.PushFromAdmin(new JObject { ["account"] = user, ["cmd"] = "RecvBaeDalOrder", ["msg"] = notification.ToString(Formatting.None) });
            return new Reply(pushed.Status, new JObject { ["sent"] = pushed.Body["sent"], ["notification"] = notification });
        }

        public static Reply Osp(Call call)
        {
            string path = call.Rest(1);
            if (path == "order-sheet/list-order-co")
            {
                string type = call.Query("order_co_type") ?? string.Empty;
                JArray list = new JArray();
                // 서버가 가진 주문서 연동사는 서비스("S")용뿐입니다. 시험("T")용은 없습니다.
                for (int i = 0; i < _orderCompanies.GetLength(0) && (type == "S" || type == string.Empty); i++)
                {
                    list.Add(new JObject
                    {
                        ["order_co_id"] = _orderCompanies[i, 0], ["order_co_name"] = _orderCompanies[i, 1], ["order_co_type"] = "S",
                        ["order_accept_mode"] = "manual", ["order_receipt_count"] = 1, ["order_co_port"] = i + 1,
                        ["order_co_description"] = _orderCompanies[i, 1], ["order_co_icon"] = string.Empty, ["order_accept_sound"] = string.Empty, ["use_flag"] = "Y",
                    });
                }
                return Reply.Ok(list);
            }
            if (path == "order-sheet/collect" && call.Method == "POST")
            {
                lock (Program.Lock)
                {
                    JObject item = new JObject { ["source"] = "osp", ["key"] = Store.NextId("S"), ["order_co_id"] = call.Query("order_co_id"), ["user_id"] = call.Query("user_id"), ["bytes"] = call.Body?.Length ?? 0, ["update_date"] = Program.Now() };
                    Store.Data.relay.Add(item);
                    Store.Save();
                    return Reply.Ok(new { result = "OK", collect_id = (string)item["key"] });
                }
            }
            if (path == "order-sheet/process" && call.Method == "POST")
            {
                JObject body = call.Json();
                JObject sheet = parseOrderSheet((string)body["order_sheet"] ?? string.Empty, OrderCompanyName((string)body["order_co_id"]), (string)body["store_name"]);
                sheet["order_from"] = (string)body["order_co_id"];
                lock (Program.Lock)
                {
                    Store.Data.relay.Add(new JObject { ["source"] = "osp-process", ["key"] = sheet["order_id"], ["order_co_id"] = body["order_co_id"], ["user_id"] = body["user_id"], ["parse_rate"] = sheet["parse_rate"], ["sheet"] = sheet, ["update_date"] = Program.Now() });
                    Store.Save();
                }
                return Reply.Ok(sheet);
            }
            return Reply.NotFound("unknown osp path: " + path);
        }

        private static readonly Regex _sheetField = new Regex(@"^\s*(주문번호|주문일시|연락처|전화번호|주소|요청사항|결제|합계)\s*[:：]\s*(.*?)\s*$");
        private static readonly Regex _sheetMenu = new Regex(@"^\s*([+ㄴ])?\s*(\S.*?)\s+(\d+)\s*개?\s+([\d,]+)\s*원?\s*$");

        /// <summary>
        /// 주문서의 글자를 주문 시트로 읽습니다. parse_rate 는 주문번호, 메뉴, 합계, 메뉴 금액과 합계의 일치 네 가지 중 맞은 비율(0~100)
        /// </summary>
        private static JObject parseOrderSheet(string text, string name, string storeName)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            JArray menus = new JArray();
            foreach (string line in text.Split('\n').Select(o => o.TrimEnd('\r')))
            {
                Match field = _sheetField.Match(line);
                Match menu = field.Success ? Match.Empty : _sheetMenu.Match(line);
                if (field.Success)
                {
                    fields[field.Groups[1].Value == "전화번호" ? "연락처" : field.Groups[1].Value] = field.Groups[2].Value;
                }
                else if (menu.Success)
                {
                    int quantity = int.Parse(menu.Groups[3].Value);
                    int amount = int.Parse(menu.Groups[4].Value.Replace(",", string.Empty));
                    JObject item = new JObject { ["name"] = menu.Groups[2].Value, ["quantity"] = quantity, ["price"] = quantity == 0 ? 0 : amount / quantity, ["amount"] = amount };
                    if (menu.Groups[1].Success && menus.Count > 0)
                    {
                        ((JArray)menus.Last["options"]).Add(item);
                    }
                    else
                    {
                        item["options"] = new JArray();
                        menus.Add(item);
                    }
                }
            }
            string value;
            int total = 0;
            int menuTotal = menus.Sum(o => (int)o["amount"] + o["options"].Sum(p => (int)p["amount"]));
            bool hasTotal = fields.TryGetValue("합계", out value) && int.TryParse(Regex.Replace(value, @"[^\d]", string.Empty), out total);
            total = hasTotal ? total : menuTotal;
            string address = fields.TryGetValue("주소", out value) ? value : string.Empty;
            bool road = Regex.IsMatch(address, @"(로|길)\s*\d");
            bool pickup = text.Contains("포장");
            string pay = fields.TryGetValue("결제", out value) ? value : string.Empty;
            return new JObject
            {
                ["name"] = name, ["prepaid_code"] = string.Empty, ["order_type"] = pickup ? 2 : 1, ["order_type_detail"] = pickup ? 1 : 0,
                ["sheet_type"] = text.Contains("취소") ? 2 : 1, ["sheet_pair"] = false, ["order_store"] = storeName ?? string.Empty,
                ["order_id"] = fields.TryGetValue("주문번호", out value) ? value : string.Empty, ["order_id_2"] = string.Empty,
                ["order_datetime"] = fields.TryGetValue("주문일시", out value) ? value : Program.Now(),
                ["order_pay"] = pay.Contains("선결제") || pay.Contains("결제완료") ? 1 : 3, ["order_pay_type"] = pay,
                ["customer_phone"] = fields.TryGetValue("연락처", out value) ? value : string.Empty,
                ["address_road"] = road ? address : string.Empty, ["address_jibun"] = road ? string.Empty : address, ["pickup_datetime"] = string.Empty,
                ["customer_request_store"] = fields.TryGetValue("요청사항", out value) ? value : string.Empty, ["customer_request_delivery"] = string.Empty,
                ["order_detail"] = menus, ["order_amount"] = total, ["order_status"] = string.Empty, ["cooking_status"] = string.Empty, ["serving_status"] = string.Empty,
                ["payment_status"] = string.Empty, ["test_print"] = text.Contains("테스트 인쇄"),
                ["parse_rate"] = 25 * ((fields.ContainsKey("주문번호") ? 1 : 0) + (menus.Count > 0 ? 1 : 0) + (hasTotal ? 1 : 0) + (hasTotal && menuTotal == total ? 1 : 0)),
            };
        }

        /// <summary>
        /// 점주 통계 : auth-api/login 은 시작할 때 받은 계정만 (비밀번호는 프로그램이 MyAccount.PWD 에 두는 DES 형태),
        /// 그 밖의 올리기는 받은 토큰이 있어야 합니다. (retcode 1 성공, -1 인증 실패)
        /// </summary>
        public static Reply Stat(Call call)
        {
            string path = call.Rest(1);
            JObject body = call.Json();
            lock (Program.Lock)
            {
                if (path == "auth-api/login")
                {
                    string id = (string)body["member_id"] ?? string.Empty;
                    string password;
                    if (!Program.Accounts.TryGetValue(id, out password) || desForm(password) != (string)body["member_password"])
                    {
                        return Reply.Ok(new { retcode = -1, message = "아이디 또는 비밀번호가 올바르지 않습니다.", authorization = string.Empty });
                    }
                    string token = "stat-" + Guid.NewGuid().ToString("N");
                    Store.Data.tokens[token] = id;
                    Store.Save();
                    return Reply.Ok(new { retcode = 1, message = string.Empty, authorization = token, senMaxFileCnt = 20, MakeFileTimeGap = 600, UploadTimeGap = 180 });
                }
                string user = Store.UserOf(call.Token());
                if (user == null || call.Method != "POST")
                {
                    return Reply.Ok(new { retcode = -1, message = "인증 정보가 올바르지 않습니다." });
                }
                Store.Data.stats.Add(new JObject { ["user_id"] = user, ["path"] = path, ["body"] = body, ["create_date"] = Program.Now() });
                Store.Save();
                return Reply.Ok(new { retcode = 1, message = string.Empty });
            }
        }

        /// <summary>
        /// 프로그램의 CryptoUtils.encrypt 와 같은 형태 : DES (키와 IV 가 같은 8 바이트), UTF-8, Base64
        /// </summary>
        private static string desForm(string password)
        {
            byte[] key = System.Text.Encoding.ASCII.GetBytes("KEY_HERE"), data = System.Text.Encoding.UTF8.GetBytes(password);
            using (var des = new System.Security.Cryptography.DESCryptoServiceProvider { Key = key, IV = key })
            {
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
