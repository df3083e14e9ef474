// Stand-in for the delivery agencies' servers (rider calls): the TurtleTool-style API (one URL, JSON
// with requesttype) and the general V2 REST API. Not the real services: calls are kept in memory
// and move register -> assign -> pickup -> complete every --rider-step seconds (0: only on the
// admin command), with charges from a distance table and the store's deposit going down by them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class RiderCall
    {
        public string agency, store, trackno, orderNo, seq, address, doroaddress, building, dongho, comment, cooktime, paytype, tel;
        public int money, dist, charge, extra;
        public double lat, lon;
        public string reg, assign, pickup, done, cancel;
        public string crid, crname, crhp;
        public string state = "register";
        public List<string> messages = new List<string>();
    }

    public static class Riders
    {
        private static Timer _timer;
        private static readonly string[,] _riders = { { "R001", "김배달", "010-1111-2222" }, { "R002", "이라이더", "010-3333-4444" }, { "R003", "박퀵", "010-5555-6666" } };
        private static readonly int[,] _rates = { { 1000, 3000 }, { 2000, 3500 }, { 3000, 4000 }, { 4000, 4500 }, { 5000, 5000 } };
        private static readonly string[] _notices = { "스탠드인 배달대행 안내 : 시험용 서버입니다.", "우천 시 배달이 늦어질 수 있습니다." };
        public const int StartDeposit = 100000;

        public static void Start()
        {
            _timer = new Timer(_ => tick(), null, 1000, 1000);
        }

        private static void tick()
        {
            if (Program.RiderStepSeconds <= 0)
            {
                return;
            }
            lock (Program.Lock)
            {
                bool changed = false;
                foreach (RiderCall call in Store.Data.calls.Where(o => o.state != "complete" && o.state != "cancel"))
                {
                    string last = call.pickup ?? call.assign ?? call.reg;
                    if ((DateTime.Now - DateTime.Parse(last)).TotalSeconds >= Program.RiderStepSeconds)
                    {
                        next(call);
                        changed = true;
                    }
                }
                if (changed)
                {
                    Store.Save();
                }
            }
        }

        /// <summary>
        /// 다음 상태로 : 배정 때 기사를 정하고 예치금에서 요금을 뺍니다.
        /// </summary>
        private static void next(RiderCall call)
        {
            string now = Program.Now();
            switch (call.state)
            {
                case "register":
                    int index = Store.Data.calls.IndexOf(call) % _riders.GetLength(0);
                    call.crid = _riders[index, 0];
                    call.crname = _riders[index, 1];
                    call.crhp = _riders[index, 2];
                    call.assign = now;
                    call.state = "assign";
                    depositChange(call.store, -(call.charge + call.extra), string.Format("배달요금 {0}", call.seq));
                    Program.Notify?.RiderChanged(call, "deliveryAssign");
                    break;
                case "assign":
                    call.pickup = now;
                    call.state = "pickup";
                    Program.Notify?.RiderChanged(call, "deliveryPickup");
                    break;
                case "pickup":
                    call.done = now;
                    call.state = "complete";
                    Program.Notify?.RiderChanged(call, "deliveryComplete");
                    break;
            }
        }

        public static Reply Advance(string seq)
        {
            lock (Program.Lock)
            {
                RiderCall call = Store.Data.calls.FirstOrDefault(o => o.seq == seq);
                if (call == null)
                {
                    return Reply.NotFound("no call " + seq);
                }
                if (call.state == "complete" || call.state == "cancel")
                {
                    return new Reply(400, new { message = "이미 " + call.state + " 상태입니다.", call.state });
                }
                next(call);
                Store.Save();
                return Reply.Ok(JToken.FromObject(call));
            }
        }

        private static int deposit(string store)
        {
            int value;
            return Store.Data.deposits.TryGetValue(store ?? string.Empty, out value) ? value : StartDeposit;
        }

        private static void depositChange(string store, int amount, string comment)
        {
            Store.Data.deposits[store] = deposit(store) + amount;
            Store.Data.deposit_history.Add(new JObject { ["store"] = store, ["date"] = Program.Now(), ["inout"] = amount < 0 ? "out" : "in", ["amount"] = Math.Abs(amount), ["comment"] = comment });
        }

        private static int chargeOf(int dist)
        {
            for (int i = 0; i < _rates.GetLength(0); i++)
            {
                if (dist <= _rates[i, 0]) return _rates[i, 1];
            }
            return _rates[_rates.GetLength(0) - 1, 1] + 500 * (int)Math.Ceiling((dist - 5000) / 1000.0);
        }

        private static int extraNow()
        {
            int hour = DateTime.Now.Hour;
            return hour >= 22 || hour < 6 ? 1000 : 0;
        }

        /// <summary>
        /// 목적지 : 서버가 아는 주소만 받습니다. 못 찾으면 null
        /// </summary>
        private static Place destination(params string[] addresses)
        {
            return addresses.Where(a => !string.IsNullOrWhiteSpace(a)).Select(Places.Find).FirstOrDefault(p => p != null);
        }

        private static int distanceTo(Place place)
        {
            return (int)Math.Round(Places.Distance(Places.Shop.lat, Places.Shop.lon, place.lat, place.lon));
        }

        private static bool inRange(RiderCall call, string start, string end)
        {
            DateTime from, to;
            string day = DateTime.Parse(call.reg).ToString("yyyyMMdd");
            bool hasFrom = DateTime.TryParseExact(digits(start), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out from);
            bool hasTo = DateTime.TryParseExact(digits(end), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out to);
            return (!hasFrom || string.Compare(day, from.ToString("yyyyMMdd")) >= 0) && (!hasTo || string.Compare(day, to.ToString("yyyyMMdd")) <= 0);
        }

        private static string digits(string value)
        {
            string d = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
            return d.Length >= 8 ? d.Substring(0, 8) : d;
        }

        private static RiderCall register(string agency, string store, string trackno, string orderNo, JObject body, Place place)
        {
            RiderCall call = new RiderCall
            {
                agency = agency,
                store = store,
                trackno = trackno,
                orderNo = orderNo,
                seq = Store.NextId(agency),
                reg = Program.Now(),
            };
            fill(call, body, place);
            Store.Data.calls.Add(call);
            Program.Notify?.RiderChanged(call, "deliveryRegister");
            return call;
        }

        private static void fill(RiderCall call, JObject body, Place place)
        {
            call.address = (string)body["address"];
            call.doroaddress = (string)body["doroaddress"];
            call.building = (string)body["building"];
            call.dongho = (string)body["dongho"];
            call.comment = (string)body["comment"];
            call.cooktime = (string)body["cooktime"];
            call.paytype = (string)body["paytype"];
            call.money = (int?)body["money"] ?? 0;
            call.tel = (string)body["tel"];
            call.lat = place.lat;
            call.lon = place.lon;
            call.dist = distanceTo(place);
            call.charge = chargeOf(call.dist);
            call.extra = extraNow();
        }

        /// <summary>
        /// 취소 : 접수 상태에서만. 배정 뒤에는 배달대행사에 문의해야 합니다.
        /// </summary>
        private static string cancelCall(RiderCall call, out string code)
        {
            code = "0000";
            if (call == null) { code = "0202"; return "콜정보 조회안됨"; }
            if (call.state == "cancel") { code = "0201"; return "이미 취소되었음"; }
            if (call.state == "complete") { code = "0204"; return "완료콜 취소불가"; }
            if (call.state != "register") { code = "0203"; return "배정콜 취소불가(소속업체 문의요망)"; }
            call.cancel = Program.Now();
            call.state = "cancel";
            Program.Notify?.RiderChanged(call, "deliveryCancel");
            return null;
        }

        #region TurtleTool
        private static JObject tt(object value)
        {
            JObject o = JObject.FromObject(value);
            o["error"] = o["error"] ?? "0000";
            o["message"] = o["message"] ?? "성공";
            return o;
        }

        private static JObject dataCall(RiderCall c)
        {
            return new JObject
            {
                ["trackno"] = c.trackno, ["seq"] = c.seq, ["store"] = c.store, ["address"] = c.address, ["building"] = c.building, ["dongho"] = c.dongho,
                ["comment"] = c.comment, ["cooktime"] = c.cooktime, ["paytype"] = c.paytype, ["money"] = c.money, ["tel"] = c.tel,
                ["dist"] = c.dist, ["charge"] = c.charge, ["extra"] = c.extra, ["total"] = c.charge + c.extra,
                ["lon"] = c.lon, ["lat"] = c.lat, ["storelon"] = Places.Shop.lon, ["storelat"] = Places.Shop.lat, ["reg"] = c.reg,
            };
        }

        private static string flag(string time)
        {
            return string.IsNullOrEmpty(time) ? "false" : "true";
        }

        public static Reply Turtle(Call http)
        {
            JObject body = http.Json();
            string type = (string)body["requesttype"];
            string store = (string)body["store"];
            lock (Program.Lock)
            {
                Reply reply = turtle(type, store, body);
                Store.Save();
                return reply;
            }
        }

        private static Reply turtle(string type, string store, JObject body)
        {
            string trackno = (string)body["trackno"];
            RiderCall found = Store.Data.calls.FirstOrDefault(o => o.agency == "TT" && ((string)body["seq"] == null || o.seq == (string)body["seq"]) && (trackno == null || o.trackno == trackno));
            if (type != "callinfo" && string.IsNullOrEmpty(store) && type != "mapping")
            {
                return Reply.Ok(tt(new { responsetype = type, error = "0003", message = "가맹점 로그인정보가 확인되지 않음." }));
            }
            List<RiderCall> mine = Store.Data.calls.Where(o => o.agency == "TT" && o.store == store && inRange(o, (string)body["start"], (string)body["end"])).ToList();
            switch (type)
            {
                case "mapping":
                    return Reply.Ok(tt(new { responsetype = type, ptnstore = (string)body["ptnstore"], store, result = string.IsNullOrEmpty(store) ? "false" : "true" }));
                case "paytable":
                    return Reply.Ok(tt(new { responsetype = type, items = Enumerable.Range(0, _rates.GetLength(0)).Select(i => new { dist = _rates[i, 0], charge = _rates[i, 1] }).ToList() }));
                case "storeinfo":
                    return Reply.Ok(tt(new { responsetype = type, store, bank = "스탠드인은행", accnt = "123-456-789012", accntname = "스탠드인배달", remain = deposit(store), open = "09:00", finish = "23:00" }));
                case "balancecheck":
                    return Reply.Ok(tt(new { responsetype = type, store, remain = deposit(store) }));
                case "extra":
                    return Reply.Ok(tt(new { responsetype = type, store, extra = extraNow() }));
                case "wait":
                    int waiting = _riders.GetLength(0) - Store.Data.calls.Count(o => o.state == "assign" || o.state == "pickup");
                    return Reply.Ok(tt(new { responsetype = type, store, waits = new[] { new { wait = Math.Max(0, waiting), waitState = waiting > 0 ? "S" : "D", time = Program.Now() } } }));
                case "checkcharge":
                    {
                        Place place = destination((string)body["address"]);
                        if (place == null)
                        {
                            return Reply.Ok(tt(new { responsetype = type, store, address = (string)body["address"], ispossible = "false", message = "목적지좌표 조회 실패" }));
                        }
                        int dist = distanceTo(place);
                        return Reply.Ok(tt(new
                        {
                            responsetype = type, store, address = (string)body["address"], building = (string)body["building"], dongho = (string)body["dongho"],
                            lon = place.lon, lat = place.lat, ispossible = deposit(store) > 0 ? "true" : "false", wait = _riders.GetLength(0),
                            bank = "스탠드인은행", accnt = "123-456-789012", remain = deposit(store), dist, charge = chargeOf(dist), extra = extraNow(), total = chargeOf(dist) + extraNow(),
                        }));
                    }
                case "new":
                case "modify":
                    {
                        Place place = destination((string)body["doroaddress"], (string)body["address"]);
                        if (place == null)
                        {
                            return Reply.Ok(tt(new { responsetype = type, result = "false", resultcode = type == "new" ? "0006" : "0110", message = "목적지좌표 조회 실패" }));
                        }
                        RiderCall call;
                        if (type == "new")
                        {
                            call = register("TT", store, trackno, trackno, body, place);
                        }
                        else
                        {
                            call = Store.Data.calls.LastOrDefault(o => o.agency == "TT" && o.trackno == trackno && o.state != "cancel");
                            if (call == null)
                            {
                                return Reply.Ok(tt(new { responsetype = type, result = "false", resultcode = "0105", message = "콜정보 없음" }));
                            }
                            if (call.state != "register")
                            {
                                return Reply.Ok(tt(new { responsetype = type, result = "false", resultcode = "0100", message = "콜수정 실패" }));
                            }
                            fill(call, body, place);
                        }
                        return Reply.Ok(tt(new { responsetype = type, result = "true", resultcode = "0000", dist = call.dist, charge = call.charge, extra = call.extra, total = call.charge + call.extra, callinfo = dataCall(call) }));
                    }
                case "cancel":
                    {
                        string code = "0206";
                        string error = found != null && found.store != store ? "가맹점정보가 콜 등록한 가맹점정보와 일치하지 않습니다" : cancelCall(found, out code);
                        return Reply.Ok(tt(new { responsetype = type, store, trackno, seq = (string)body["seq"], resultcode = code, message = error ?? "성공" }));
                    }
                case "callinfo":
                    {
                        if (found == null)
                        {
                            return Reply.Ok(tt(new { responsetype = type, error = "0001", message = "콜정보 조회안됨" }));
                        }
                        JObject info = dataCall(found);
                        info["assign"] = found.assign;
                        info["pickup"] = found.pickup;
                        info["done"] = found.done;
                        info["cancel"] = found.state == "cancel" ? "true" : string.Empty;
                        info["crid"] = found.crid;
                        info["crname"] = found.crname;
                        info["crhp"] = found.crhp;
                        info["cdauths"] = new JArray();
                        return Reply.Ok(tt(new { responsetype = type, info }));
                    }
                case "statelist":
                    return Reply.Ok(tt(new { responsetype = type, regresult = "true", callinfo = mine.Select(c => new { c.trackno, c.seq, assign = flag(c.assign), pickup = flag(c.pickup), done = flag(c.done), cancel = flag(c.cancel), cdauth = "false" }).ToList() }));
                case "lookup":
                    return Reply.Ok(tt(new
                    {
                        responsetype = type,
                        calls = mine.Select(c =>
                        {
                            JObject o = dataCall(c);
                            o["assign"] = flag(c.assign); o["pickup"] = flag(c.pickup); o["done"] = flag(c.done); o["cancel"] = flag(c.cancel);
                            o["crid"] = c.crid; o["crname"] = c.crname; o["crhp"] = c.crhp; o["cdauths"] = new JArray();
                            return o;
                        }).ToList(),
                    }));
                case "sales":
                    {
                        var items = sales(mine);
                        return Reply.Ok(tt(new { responsetype = type, store, count = items.Count, total = items.Sum(o => o.total), items }));
                    }
                case "depositlist":
                    {
                        List<JObject> items = deposits(store, (string)body["start"], (string)body["end"]);
                        return Reply.Ok(tt(new
                        {
                            responsetype = type, store, count = items.Count, incount = items.Count(o => (string)o["inout"] == "in"), outcount = items.Count(o => (string)o["inout"] == "out"),
                            items = items.Select(o => new { date = (string)o["date"], inout = (string)o["inout"], amount = (int)o["amount"], comment = (string)o["comment"] }).ToList(),
                        }));
                    }
                case "noticelist":
                    return Reply.Ok(tt(new { responsetype = type, store, count = _notices.Length, notices = _notices.Select((n, i) => new { no = i + 1, date = Store.Started.ToString("yyyy-MM-dd"), content = n }).ToList() }));
                case "noticeitem":
                    {
                        int no = (int?)body["no"] ?? 0;
                        if (no < 1 || no > _notices.Length)
                        {
                            return Reply.Ok(tt(new { responsetype = type, error = "0001", message = "공지 없음" }));
                        }
                        return Reply.Ok(tt(new { responsetype = type, store, no, date = Store.Started.ToString("yyyy-MM-dd"), content = _notices[no - 1] }));
                    }
                case "crmsg":
                    {
                        RiderCall call = Store.Data.calls.FirstOrDefault(o => o.agency == "TT" && o.seq == (string)body["seq"]);
                        bool ok = call != null && call.crid == (string)body["crid"] && call.state != "cancel" && call.state != "complete";
                        if (ok)
                        {
                            call.messages.Add((string)body["text"]);
                        }
                        return Reply.Ok(tt(new { responsetype = type, store, crid = (string)body["crid"], requestsn = (string)body["requestsn"], seq = (string)body["seq"], text = (string)body["text"], result = ok ? "true" : "false" }));
                    }
            }
            return Reply.Ok(tt(new { responsetype = type, error = "0001", message = "알 수 없는 요청 : " + type }));
        }

        private class SalesDay { public string date; public int cash, card, prepay, total; }

        private static List<SalesDay> sales(List<RiderCall> calls)
        {
            return calls.Where(c => c.state == "complete").GroupBy(c => c.reg.Substring(0, 10)).Select(g => new SalesDay
            {
                date = g.Key,
                cash = g.Where(c => c.paytype == "cash" || c.paytype == "1").Sum(c => c.money),
                card = g.Where(c => c.paytype == "card" || c.paytype == "2").Sum(c => c.money),
                prepay = g.Where(c => c.paytype != "cash" && c.paytype != "1" && c.paytype != "card" && c.paytype != "2").Sum(c => c.money),
                total = g.Sum(c => c.money),
            }).ToList();
        }

        private static List<JObject> deposits(string store, string start, string end)
        {
            return Store.Data.deposit_history.Where(o => (string)o["store"] == store && inRange(new RiderCall { reg = (string)o["date"] }, start, end)).ToList();
        }
        #endregion

        #region General (V2)
        private static object shopInfo(string storeId, string agencyId)
        {
            return new
            {
                id = storeId, agencyId, name = "스탠드인 매장", phone = "02-1234-5678", addressLandLotBased = Places.Shop.jibunAddr, addressRoad = Places.Shop.roadAddr,
                latitude = Places.Shop.lat, longitude = Places.Shop.lon, deposit = deposit(storeId), branchOffice = "스탠드인 지사", phoneMobile = "010-0000-0000",
                businessRegistrationNumber = "1234567890", minimumWaitTime = "10",
            };
        }

        private static JObject callV2(RiderCall c)
        {
            return new JObject
            {
                ["ORDER_NO"] = c.orderNo, ["AGENCY"] = c.agency, ["CALL_NO"] = c.seq, ["CALL_NO_SUB"] = string.Empty, ["PHONE"] = c.tel,
                ["CHARGE"] = c.charge, ["EXTRA_CHARGE"] = c.extra, ["TOTAL_CHARGE"] = c.charge + c.extra,
                ["COOKING_TIME"] = int.TryParse(c.cooktime, out int cook) ? (int?)cook : null, ["MEMO"] = c.comment, ["STATUS"] = c.state,
                ["DELIVERY_MAN_ID"] = c.crid, ["DELIVERY_MAN_NAME"] = c.crname, ["DELIVERY_MAN_PHONE"] = c.crhp,
                ["REGISTER_TIME"] = c.reg, ["ASSIGN_TIME"] = c.assign, ["PICKUP_TIME"] = c.pickup, ["COMPLETE_TIME"] = c.done,
                ["CREATE_DATE"] = c.reg, ["UPDATE_DATE"] = c.cancel ?? c.done ?? c.pickup ?? c.assign ?? c.reg,
            };
        }

        private static object infoV2(RiderCall c)
        {
            return new
            {
                orderNumber = c.orderNo, callNumber = c.seq, status = c.state, landLotBasedAddress = c.address, loadNameAddress = c.doroaddress, memo = c.comment,
                cookingTime = c.cooktime, paymentMethod = c.paytype, amount = c.money, phone = c.tel, charge = c.charge, extraCharge = c.extra,
                latitude = c.lat, longitude = c.lon, timeRegister = c.reg, timeAssign = c.assign, timePickup = c.pickup, timeComplete = c.done, timeCancel = c.cancel,
                deliveryManID = c.crid, deliveryManName = c.crname, deliveryManPhone = c.crhp, payments = new object[0],
            };
        }

        private static JObject ok(object value)
        {
            JObject o = value == null ? new JObject() : JObject.FromObject(value);
            o["error"] = 0;
            o["message"] = o["message"] ?? "OK";
            return o;
        }

        private static Reply fail(int error, string message)
        {
            return Reply.Ok(new { error, message });
        }

        private static Reply page<T>(string key, List<T> items, Call http)
        {
            int page, per;
            if (!int.TryParse(http.Query("page"), out page) || page < 1) page = 1;
            if (!int.TryParse(http.Query("countPerPage"), out per) || per < 1) per = 20;
            JObject o = ok(new { count = items.Count, countPerPage = per, page, totalPage = Math.Max(1, (items.Count + per - 1) / per) });
            o[key] = JArray.FromObject(items.Skip((page - 1) * per).Take(per).ToList());
            return Reply.Ok(o);
        }

        public static Reply General(Call http)
        {
            lock (Program.Lock)
            {
                Reply reply = general(http, http.Rest(1), http.Method == "POST" ? http.Json() : new JObject());
                Store.Save();
                return reply;
            }
        }

        private static Reply general(Call http, string path, JObject body)
        {
            string store = http.Query("storeID") ?? (string)body["storeID"] ?? (string)body["uid"];
            string agencyId = http.Query("agencyId") ?? (string)body["agencyId"];
            if (path == "account/mapping")
            {
                string myBellId = (string)body["myBellID"];
                return string.IsNullOrEmpty(myBellId) ? fail(3, "가맹점 정보가 없습니다.") : Reply.Ok(ok(new { id = "GN" + myBellId }));
            }
            if (string.IsNullOrEmpty(store))
            {
                return fail(3, "가맹점 로그인정보가 확인되지 않음.");
            }
            List<RiderCall> mine = Store.Data.calls.Where(o => o.agency == "GN" && o.store == store && inRange(o, http.Query("start"), http.Query("end"))).ToList();
            List<JObject> deposit_items = deposits(store, http.Query("start"), http.Query("end"));
            switch (path)
            {
                case "account/rate-table":
                    return Reply.Ok(ok(new { datas = Enumerable.Range(0, _rates.GetLength(0)).Select(i => new { distance = _rates[i, 0], charge = _rates[i, 1], extraCharge = 0, description = string.Format("{0}km 이내", _rates[i, 0] / 1000) }).ToList() }));
                case "account/shop":
                    return Reply.Ok(ok(new { store = shopInfo(store, agencyId) }));
                case "account/search-shop":
                    return Reply.Ok(ok(new { stores = http.Query("businessRegistrationNumber") == "1234567890" ? new[] { shopInfo(store, agencyId) } : new object[0] }));
                case "account/deposit":
                    return Reply.Ok(ok(new { deposit = deposit(store) }));
                case "call/list/count":
                case "account/call-list/count":
                    return Reply.Ok(ok(new { count = mine.Count }));
                case "call/list":
                case "account/call-list":
                    return page("calls", mine.Select(infoV2).ToList(), http);
                case "account/sales-list/count":
                    return Reply.Ok(ok(new { count = sales(mine).Count }));
                case "account/sales-list":
                    return page("sales", sales(mine), http);
                case "account/deposit-list/count":
                    return Reply.Ok(ok(new { count = deposit_items.Count }));
                case "account/deposit-list":
                    return page("deposit", deposit_items.Select(o => new { time = (string)o["date"], status = (string)o["inout"], amount = (int)o["amount"], description = (string)o["comment"] }).ToList(), http);
                case "delivery-agency/status":
                    return Reply.Ok(ok(new { data = new { name = "스탠드인 배달대행", phone = "1588-0000", status = "open", openTime = "09:00", closeTime = "23:00", extraCharge = extraNow(), deliveryManStatus = "원활" } }));
                case "delivery-agency/board-list/count":
                    return Reply.Ok(ok(new { count = _notices.Length }));
                case "delivery-agency/board-list":
                    return page("articles", _notices.Select((n, i) => new { id = (i + 1).ToString(), title = n, contents = n, time = Store.Started.ToString("yyyy-MM-dd HH:mm:ss") }).ToList(), http);
                case "delivery-agency/board":
                    {
                        int no;
                        if (!int.TryParse(http.Query("articleID"), out no) || no < 1 || no > _notices.Length)
                        {
                            return fail(1, "게시물이 없습니다.");
                        }
                        return Reply.Ok(ok(new { article = new { id = no.ToString(), title = _notices[no - 1], contents = _notices[no - 1], time = Store.Started.ToString("yyyy-MM-dd HH:mm:ss") } }));
                    }
                case "delivery-agency/finance":
                    return Reply.Ok(ok(new { data = new { bankName = "스탠드인은행", bankAccount = "123-456-789012", bankAccountHolder = "스탠드인배달" } }));
                case "call/extra-charge":
                    return Reply.Ok(ok(new { extraCharge = extraNow() }));
                case "call/delivery-man-wait":
                    {
                        int waiting = Math.Max(0, _riders.GetLength(0) - Store.Data.calls.Count(o => o.state == "assign" || o.state == "pickup"));
                        return Reply.Ok(ok(new { wait = waiting, waitStatus = waiting > 0 ? "원활" : "지연" }));
                    }
                case "call/check-charge":
                    {
                        Place place = destination((string)body["addressRoadName"], (string)body["addressLandLotBased"]);
                        if (place == null)
                        {
                            return fail(6, "목적지좌표 조회 실패");
                        }
                        int dist = distanceTo(place);
                        return Reply.Ok(ok(new
                        {
                            data = new
                            {
                                status = deposit(store) > 0 ? "available" : "unavailable", charge = chargeOf(dist), extraCharge = extraNow(), baseCookingTime = 10, distance = dist,
                                latitude = place.lat, longitude = place.lon, availableCookingTimes = new[] { 5, 10, 15, 20, 30, 40 }, deliveryRriderStatus = "원활",
                                deliveryNotice = _notices[0], deposit = deposit(store), bankName = "스탠드인은행", bankAccount = "123-456-789012", bankAccountHolder = "스탠드인배달",
                            },
                            store = shopInfo(store, agencyId),
                        }));
                    }
                case "call/new":
                case "call/modify":
                    {
                        Place place = destination((string)body["doroaddress"], (string)body["address"]);
                        if (place == null)
                        {
                            return fail(6, "목적지좌표 조회 실패");
                        }
                        if (body["cooktime"] != null)
                        {
                            body["cooktime"] = body["cooktime"].ToString();
                        }
                        RiderCall call;
                        if (path == "call/new")
                        {
                            call = register("GN", store, (string)body["orderNo"], (string)body["orderNo"], body, place);
                        }
                        else
                        {
                            call = Store.Data.calls.FirstOrDefault(o => o.agency == "GN" && o.seq == (string)body["callNumber"]);
                            if (call == null || call.state != "register")
                            {
                                return fail(call == null ? 105 : 100, call == null ? "콜정보 없음" : "접수 상태의 콜만 수정할 수 있습니다.");
                            }
                            fill(call, body, place);
                        }
                        return Reply.Ok(ok(new { call = callV2(call), store = shopInfo(store, agencyId) }));
                    }
                case "call/cancel":
                    {
                        string code;
                        string error = cancelCall(Store.Data.calls.FirstOrDefault(o => o.agency == "GN" && o.seq == (string)body["seq"]), out code);
                        return error == null ? Reply.Ok(ok(null)) : fail(int.Parse(code), error);
                    }
                case "call/get":
                    {
                        RiderCall call = Store.Data.calls.FirstOrDefault(o => o.agency == "GN" && o.seq == http.Query("callNo") && (http.Query("orderNo") == null || o.orderNo == http.Query("orderNo")));
                        return call == null ? fail(105, "콜정보 없음") : Reply.Ok(ok(new { call = callV2(call), store = shopInfo(store, agencyId) }));
                    }
                case "call/message":
                    {
                        RiderCall call = Store.Data.calls.FirstOrDefault(o => o.agency == "GN" && o.seq == (string)body["callNo"]);
                        if (call == null || call.crid == null || call.crid != (string)body["deliveryManID"])
                        {
                            return fail(105, "배정된 기사가 없습니다.");
                        }
                        call.messages.Add((string)body["message"]);
                        return Reply.Ok(ok(null));
                    }
            }
            return Reply.NotFound("unknown agency path: " + path);
        }
        #endregion
    }
}
