using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery
{
    // 배달특급
    /// <summary>
    /// Turns one print job of the 배달특급 app into an OrderPaper. No slip of this app is on hand, so
    /// the labels follow the shared layout of the other apps' slips:
    /// <code>
    /// [배달특급] 배달 (매장용)        title: (매장용)/(고객용), 포장 or 드라이브스루 in it sets the sub type
    /// 주문매장 : 특급치킨
    /// 주문번호 : B2024010100001
    /// 주문일시 : 2024-01-01 12:00:00
    /// 포장번호 : 15                   to-go number
    /// ------------------------
    /// 주소 : (지번 주소)
    /// 도로명 : (도로명 주소)
    /// 전화번호 : 050-1234-5678
    /// 요청사항 : (text, runs to the next dashed line)
    /// ------------------------
    /// 메뉴 수량 금액
    /// ------------------------
    /// 후라이드치킨 1 18,000
    /// + 양념소스 500                  option (+ or └)
    /// 배달비 3,000
    /// ------------------------
    /// 합계 : 21,000
    /// 결제 : 결제완료                 결제완료, 카드, 현금
    /// </code>
    /// A title marked (테스트) is a test print, and a title with 취소 is a return (cancel) slip.
    /// </summary>
    public class SpecialDeliveryParser
    {
        public static readonly string NAME = "배달특급";

        /// <summary>
        /// Without Multiline, ^ anchors at the start of the page, so these only count when the
        /// title opens the page; \s also covers the blank lines a feed leaves in front of it.
        /// </summary>
        private static readonly string mPatternPaperTypeTest = @"^\s{0,}\[" + NAME + @"\].*\(테스트\)";
        private static readonly string mPatternPaperTypeReturn = @"^\s{0,}\[" + NAME + @"\].*취소";
        private static readonly string mPatternPaperTypeCustomer = @"^\s{0,}\[" + NAME + @"\]\s{0,}.*\(고객용\)\s{0,}$";
        private static readonly string mPatternPaperTypeStore = @"^\s{0,}\[" + NAME + @"\]\s{0,}.*\(매장용\)\s{0,}$";
        private static readonly string mPatternTogoText = @"포장";
        private static readonly string mPatternDriveThruText = @"드라이브\s{0,}스루";

        private static readonly string mPatternLine = @"^--+-?";
        private static readonly string mPatternMoney = @"￦?[+-]?[\d,]*[\d]$";

        private static readonly string mPatternOrderStore = @"^주문\s{0,}(매장|가게)\s{0,}:\s{0,}";
        private static readonly string mPatternOrderNumber = @"^주문\s{0,}번호\s{0,}:\s{0,}";
        private static readonly string mPatternOrderDateTime = @"^주문\s{0,}일시\s{0,}:\s{0,}";
        private static readonly string mPatternTogoNumber = @"^포장\s{0,}번호\s{0,}:\s{0,}";
        private static readonly string mPatternLandLotBasedAddress = @"^(배달|지번)?\s{0,}주소\s{0,}:\s{0,}";
        private static readonly string mPatternRoadNameAddress = @"^도로명\s{0,}(주소)?\s{0,}:\s{0,}";
        private static readonly string mPatternPhone = @"^(전화번호|연락처)\s{0,}:\s{0,}";
        private static readonly string mPatternRequest = @"^요청\s{0,}사항\s{0,}:?\s{0,}";

        private static readonly string mPatternMenuHeader = @"^메뉴\s{1,}수량\s{1,}금액$";
        private static readonly string mPatternMenu = @"^.{1,}\s{0,}\d{1,}\s{1,}" + mPatternMoney;
        private static readonly string mPatternMenuCount = @"\d{1,}\s{1,}$";
        private static readonly string mPatternMenuSub = @"^\s{0,}(\+|└)\s{0,}";
        private static readonly string mPatternMenuDeliveryCharge = @"^배달비\s{0,}:?\s{1,}" + mPatternMoney;

        private static readonly string mPatternAmount = @"^합계\s{0,}(금액)?\s{0,}:?\s{0,}";
        private static readonly string mPatternPayment = @"^결제\s{0,}(방법|방식)?\s{0,}:\s{0,}";

        private static readonly string[] mDateTimeFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy.MM.dd HH:mm:ss", "yyyy.MM.dd HH:mm" };

        /// <summary>
        /// Removes 원, ￦ and commas, then reads an int; anything else gives defaultValue.
        /// </summary>
        private static int parseNumber(string text, int defaultValue)
        {
            try
            {
                if (int.TryParse(text.Replace("원", string.Empty).Replace("￦", string.Empty).Replace(",", string.Empty).Trim(), out int result))
                {
                    return result;
                }
            }
            catch (Exception /*e*/)
            {
                // Don't do anything.
            }
            return defaultValue;
        }

        /// <summary>
        /// 결제완료 or 선결제 gives AdvancePayment, then 카드, then 현금; no hit gives Unknown.
        /// </summary>
        private static DeliveryAppOrderPaper.Payment parsePayment(string text)
        {
            if (Regex.IsMatch(text, @"결제\s{0,}완료|선결제"))
            {
                return DeliveryAppOrderPaper.Payment.AdvancePayment;
            }
            if (Regex.IsMatch(text, @"카드"))
            {
                return DeliveryAppOrderPaper.Payment.CreditCard;
            }
            if (Regex.IsMatch(text, @"현금"))
            {
                return DeliveryAppOrderPaper.Payment.Cash;
            }
            return DeliveryAppOrderPaper.Payment.Unknown;
        }

        /// <summary>
        /// Index of the next dashed line after index, or -1.
        /// </summary>
        private static int findNextLineSeprator(string[] orderLines, int index)
        {
            return index + 1 < orderLines.Length ? Array.FindIndex(orderLines, index + 1, t => Regex.IsMatch(t, mPatternLine)) : -1;
        }

        /// <summary>
        /// Parses the first page of the job that carries a store or customer title; pages before it
        /// are skipped. Returns null with testPrint set for a test print, with isReturn set for a
        /// cancel slip, and with neither when no page has a title or anything throws. email is the
        /// description sent with the diagnose request: what could not be read, empty when nothing
        /// is missing.
        /// </summary>
        public static OrderPaper parser(byte[] receivedPage, out bool testPrint, out bool isReturn, out string email)
        {
            testPrint = false;
            isReturn = false;
            email = NAME + " 주문서를 확인 할 수 없습니다.";

            try
            {
                // The bytes may come as UTF-8 or already as CP949; only valid UTF-8 runs are converted.
                List<string> pages = SerialPrintParser.getText(SerialPrintParser.convertUTF8toAnsi(receivedPage));
                if (pages == null)
                {
                    return null;
                }
                foreach (string srcPage in pages)
                {
                    if (Regex.IsMatch(srcPage, mPatternPaperTypeTest))
                    {
                        testPrint = true;
                        email = string.Empty;
                        return null;
                    }
                    if (Regex.IsMatch(srcPage, mPatternPaperTypeReturn))
                    {
                        isReturn = true;
                        email = string.Empty;
                        return null;
                    }

                    string[] orderLines = srcPage.Replace("\r\n", "\n").Replace("\r", string.Empty).Trim().Split('\n');
                    int title = Array.FindIndex(orderLines, t => Regex.IsMatch(t, mPatternPaperTypeStore) || Regex.IsMatch(t, mPatternPaperTypeCustomer));
                    if (title < 0)
                    {
                        continue;
                    }

                    // 타입 설정
                    string titleLine = orderLines[title];
                    DeliveryAppOrderPaper.OrderPaperType orderPaperType = Regex.IsMatch(titleLine, mPatternPaperTypeStore)
                        ? DeliveryAppOrderPaper.OrderPaperType.Store : DeliveryAppOrderPaper.OrderPaperType.Customer;
                    DeliveryAppOrderPaper.OrderTypeSub? orderTypeSub = null;
                    if (Regex.IsMatch(titleLine, mPatternDriveThruText))
                    {
                        orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.EXCEPTION_DRIVE_THRU_PICK_UP;
                    }
                    else if (Regex.IsMatch(titleLine, mPatternTogoText))
                    {
                        orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                    }

                    DeliveryAppOrderPaper.Payment payment = DeliveryAppOrderPaper.Payment.Unknown;
                    string request = string.Empty;
                    string orderNumber = string.Empty;
                    string orderNumberSub = string.Empty;
                    string orderDateTime = string.Empty;
                    string orderStore = string.Empty;
                    string landLotBasedAddress = string.Empty;
                    string roadNameAddress = string.Empty;
                    string phone = string.Empty;
                    List<DeliveryAppMenu> listMenu = new List<DeliveryAppMenu>();
                    int amount = -1;

                    for (int i = title + 1; i < orderLines.Length; ++i)
                    {
                        string line = orderLines.ElementAt(i).Trim();
                        if (string.IsNullOrEmpty(line) || Regex.IsMatch(line, mPatternLine))
                        {
                            continue;
                        }

                        // 주문 매장, 주문번호, 일시, 포장번호
                        if (Regex.IsMatch(line, mPatternOrderStore))
                        {
                            orderStore = Regex.Replace(line, mPatternOrderStore, string.Empty).Trim();
                            continue;
                        }
                        if (Regex.IsMatch(line, mPatternOrderNumber))
                        {
                            orderNumber = Regex.Replace(line, mPatternOrderNumber, string.Empty).Trim();
                            continue;
                        }
                        if (Regex.IsMatch(line, mPatternOrderDateTime))
                        {
                            // Rewritten as "yyyy-MM-dd HH:mm:ss" when it parses, otherwise kept as printed.
                            orderDateTime = Regex.Replace(line, mPatternOrderDateTime, string.Empty).Trim();
                            if (DateTime.TryParseExact(orderDateTime, mDateTimeFormats, null, System.Globalization.DateTimeStyles.None, out DateTime exactlyDateTime))
                            {
                                orderDateTime = exactlyDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            continue;
                        }
                        if (Regex.IsMatch(line, mPatternTogoNumber))
                        {
                            orderNumberSub = Regex.Replace(line, mPatternTogoNumber, string.Empty).Trim();
                            continue;
                        }

                        // 배달 주소, 연락처
                        if (Regex.IsMatch(line, mPatternRoadNameAddress))
                        {
                            roadNameAddress = Regex.Replace(line, mPatternRoadNameAddress, string.Empty).Trim();
                            continue;
                        }
                        if (Regex.IsMatch(line, mPatternLandLotBasedAddress))
                        {
                            landLotBasedAddress = Regex.Replace(line, mPatternLandLotBasedAddress, string.Empty).Trim();
                            continue;
                        }
                        if (Regex.IsMatch(line, mPatternPhone))
                        {
                            phone = Regex.Replace(line, mPatternPhone, string.Empty).Trim();
                            continue;
                        }

                        // 요청 사항: the rest of the title line and every line up to the next
                        // dashed line, joined with CRLF. The loop then stands on that dashed line.
                        if (Regex.IsMatch(line, mPatternRequest))
                        {
                            request = Regex.Replace(line, mPatternRequest, string.Empty).Trim();
                            for (++i; i < orderLines.Length && !Regex.IsMatch(orderLines[i], mPatternLine); ++i)
                            {
                                string requestLine = orderLines[i].Trim();
                                if (!string.IsNullOrEmpty(requestLine))
                                {
                                    request += (string.IsNullOrEmpty(request) ? string.Empty : "\r\n") + requestLine;
                                }
                            }
                            continue;
                        }

                        // 메뉴: from the header (and a dashed line right under it) to the next dashed line.
                        if (Regex.IsMatch(line, mPatternMenuHeader))
                        {
                            int start = i + 1 < orderLines.Length && Regex.IsMatch(orderLines[i + 1], mPatternLine) ? i + 1 : i;
                            int end = findNextLineSeprator(orderLines, start);
                            end = end < 0 ? orderLines.Length : end;
                            DeliveryAppMenu parentMenu = null;
                            for (i = start + 1; i < end; ++i)
                            {
                                string menuLine = orderLines[i].Trim();
                                if (string.IsNullOrEmpty(menuLine))
                                {
                                    continue;
                                }

                                // Options belong to the item above; their trailing amount, if any, is the price.
                                if (Regex.IsMatch(menuLine, mPatternMenuSub) && parentMenu != null)
                                {
                                    menuLine = Regex.Replace(menuLine, mPatternMenuSub, string.Empty);
                                    int subPrice = 0;
                                    Match matchSubPrice = Regex.Match(menuLine, mPatternMoney);
                                    if (matchSubPrice.Success)
                                    {
                                        subPrice = parseNumber(matchSubPrice.Value, 0);
                                        menuLine = Regex.Replace(menuLine, mPatternMoney, string.Empty);
                                    }
                                    if (parentMenu.subMenu == null)
                                    {
                                        parentMenu.subMenu = new List<DeliveryAppSubMenu>();
                                    }
                                    parentMenu.subMenu.Add(new DeliveryAppSubMenu { name = menuLine.Trim(), quantity = 1, price = subPrice });
                                    continue;
                                }

                                // "후라이드치킨 2 36,000" gives quantity 2, amount 36000, price 18000.
                                // A delivery charge has one amount and counts as quantity 1.
                                bool isDeliveryCharge = Regex.IsMatch(menuLine, mPatternMenuDeliveryCharge);
                                if (isDeliveryCharge || Regex.IsMatch(menuLine, mPatternMenu))
                                {
                                    int menuAmount = parseNumber(Regex.Match(menuLine, mPatternMoney).Value, 0);
                                    menuLine = Regex.Replace(menuLine, mPatternMoney, string.Empty);
                                    int menuCount = 1;
                                    if (!isDeliveryCharge)
                                    {
                                        menuCount = parseNumber(Regex.Match(menuLine, mPatternMenuCount).Value, 1);
                                        menuLine = Regex.Replace(menuLine, mPatternMenuCount, string.Empty);
                                    }
                                    parentMenu = new DeliveryAppMenu
                                    {
                                        name = menuLine.Trim().TrimEnd(':').Trim(),
                                        quantity = menuCount,
                                        amount = menuAmount,
                                        price = menuCount == 0 ? menuAmount : menuAmount / menuCount,
                                        subMenu = null
                                    };
                                    listMenu.Add(parentMenu);
                                    continue;
                                }

                                // A line with no amount continues the name of an item that has no option yet.
                                if (parentMenu != null && parentMenu.subMenu == null)
                                {
                                    parentMenu.name += menuLine;
                                }
                            }
                            continue;
                        }

                        // 합계, 결제
                        if (Regex.IsMatch(line, mPatternAmount + mPatternMoney))
                        {
                            amount = parseNumber(Regex.Replace(line, mPatternAmount, string.Empty), -1);
                            continue;
                        }
                        if (Regex.IsMatch(line, mPatternPayment))
                        {
                            payment = parsePayment(Regex.Replace(line, mPatternPayment, string.Empty));
                            continue;
                        }
                    }

                    OrderPaper result = new OrderPaper()
                    {
                        rawData = receivedPage,
                        orderType = DeliveryAppOrderPaper.OrderType.Delivery,
                        orderTypeSub = orderTypeSub,
                        orderPaperType = orderPaperType,
                        payment = payment,
                        request = request,
                        orderNumber = orderNumber,
                        orderNumberSub = orderNumberSub,
                        orderTogoNumber = (orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.ToGo ? orderNumberSub : string.Empty),
                        orderDateTime = orderDateTime,
                        orderStore = orderStore,
                        landLotBasedAddress = landLotBasedAddress,
                        roadNameAddress = roadNameAddress,
                        phone = phone,
                        listMenu = listMenu,
                        amount = amount
                    };

                    // 진단 설명: 읽지 못한 항목
                    List<string> missing = new List<string>();
                    if (string.IsNullOrEmpty(orderNumber)) missing.Add("주문번호");
                    if (string.IsNullOrEmpty(orderDateTime)) missing.Add("주문일시");
                    if (string.IsNullOrEmpty(landLotBasedAddress)) missing.Add("주소");
                    if (string.IsNullOrEmpty(phone)) missing.Add("전화번호");
                    if (listMenu.Count < 1) missing.Add("메뉴");
                    if (amount < 1) missing.Add("합계");
                    if (payment == DeliveryAppOrderPaper.Payment.Unknown) missing.Add("결제");
                    email = missing.Count < 1 ? string.Empty : NAME + " 주문서에서 읽지 못한 항목 : " + string.Join(", ", missing);
                    return result;
                }
            }
            catch (Exception e)
            {
                email = e.ToString();
            }
            return null;
        }
    }
}
