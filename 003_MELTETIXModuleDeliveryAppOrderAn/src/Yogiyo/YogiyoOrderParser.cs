/*
 * Turns a Yogiyo order slip received as raw serial-printer bytes into a Yogiyo.Model.OrderPaper.
 * parser first tries YogiyoOrderParser2. Only when that returns nothing and did not flag a test
 * print does it convert the bytes to text pages and walk the lines itself. In that walk, dashed
 * separator lines split the slip into sections. The first non-empty line after each separator is
 * matched against the static regex patterns to decide whether the section holds the phone and
 * address, the total, the menu, the order date, the payment type or the customer request. The
 * public helpers strip currency marks, parse numbers and trim parts of addresses, and parser also
 * uses them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo
{
    public class YogiyoOrderParser
    {
        #region 요기요 주문서 파서
        /// <summary>
        /// With onlyFirst set, only the first match of filter is cut from address; otherwise every
        /// match is cut. For example, with mParttenAddress2Filter, "A (X동) B" becomes "A B",
        /// because the pattern also takes the spaces after the closing parenthesis. If address or
        /// filter is null, or filter is not a valid regex, the exception is caught and address
        /// comes back unchanged.
        /// </summary>
        public static string getValidateAddress(string address, string filter, bool onlyFirst = true)
        {
            try
            {
                if (onlyFirst)
                {
                    string validAddress = address;
                    MatchCollection matches = Regex.Matches(validAddress, filter);

                    foreach (Match match in matches)
                    {
                        // The loop body returns on its first pass, so only the first match is
                        // removed. If nothing matches, the input is returned as it was.
                        validAddress = address.Remove(match.Index, match.Length);

                        return validAddress;
                    }
                    return validAddress;
                }
                else
                {
                    return Regex.Replace(address, filter, string.Empty);
                }
            }
            catch (Exception)
            {
            }

            return address;
        }

        /// <summary>
        /// The filter applies only to address2, and the result is always address1, one space, then
        /// address2 after filtering. If nothing matches, or an exception is thrown, the plain
        /// joined string is returned, for example "A" and "B" give "A B".
        /// </summary>
        public static string getValidateAddress(string address1, string address2, string filter, bool onlyFirst = true)
        {
            string fullAddress = address1 + " " + address2;

            try
            {
                if (onlyFirst)
                {
                    MatchCollection matches = Regex.Matches(address2, filter);

                    foreach (Match match in matches)
                    {
                        // Match indexes come from address2, so the removal is done on address2
                        // before address1 is put in front.
                        fullAddress = address1 + " " + address2.Remove(match.Index, match.Length);

                        return fullAddress;
                    }
                }
                else
                {
                    fullAddress = address1 + " " + Regex.Replace(address2, filter, string.Empty);                    
                }
            }
            catch (Exception)
            {
            }

            return fullAddress;
        }

        /// <summary>
        /// Strips the won sign "원", the full-width "￦" and thousands commas, so "￦12,000원" becomes
        /// "12000". A leading sign is kept. For a null text the exception is caught and null is
        /// returned.
        /// </summary>
        public static string filterPriceString(string text)
        {
            try
            {
                return text.Replace("원", string.Empty).Replace("￦", string.Empty).Replace(",", string.Empty).Trim();
            }
            catch (Exception)
            {
            }

            return text;
        }

        /// <summary>
        /// Cleans text with filterPriceString, then parses it with Int32.TryParse under the current
        /// culture. "1,500원" gives 1500 and "-3,000" gives -3000. Empty, null, non-numeric or
        /// out-of-range text returns defaultValue.
        /// </summary>
        public static int parseNumber(string text, int defaultValue)
        {
            try
            {
                if (Int32.TryParse(filterPriceString(text), out int number))
                {
                    return number;
                }
            }
            catch (Exception)
            {
            }

            return defaultValue;
        }

        /// <summary>
        /// The three patterns are tried in a fixed order: prepaid through the app, then on-site
        /// credit card, then on-site cash. The first one that matches wins. Every pattern is
        /// anchored at both ends, so the line must hold only the label, apart from optional spaces
        /// and parentheses. Anything else, and a null text, gives Payment.Unknown.
        /// </summary>
        public static DeliveryAppOrderPaper.Payment parsePayment(string text)
        {
            try
            {
                var temp = text;
                //결제구분.
                Match match = Regex.Match(temp, mParttenPaymentTypePrepaid);
                if (match != null && match.Success)
                {
                    return DeliveryAppOrderPaper.Payment.AdvancePayment;
                }
                Match matchCard = Regex.Match(temp, mParttenPaymentTypeCard);
                if (matchCard != null && matchCard.Success)
                {
                    return DeliveryAppOrderPaper.Payment.CreditCard;
                }
                Match matchCash = Regex.Match(temp, mParttenPaymentTypeCash);
                if (matchCash != null && matchCash.Success)
                {
                    return DeliveryAppOrderPaper.Payment.Cash;
                }
            }
            catch (Exception)
            {
            }

            return DeliveryAppOrderPaper.Payment.Unknown;
        }

        /// <summary>
        /// Does the same as parseNumber, but defaultValue is optional here and defaults to -1.
        /// </summary>
        public static int parserPrice(string text, int defaultValue = -1)
        {
            try
            {
                if (Int32.TryParse(filterPriceString(text), out int price))
                {
                    return price;
                }
            }
            catch (Exception)
            {
            }

            return defaultValue;
        }

        /// <summary>
        /// Removes dashes and spaces and returns true only when the digits start with "050". For
        /// example, "0504-1234-5678" gives true and "010-1234-5678" gives false. A null phone gives
        /// false.
        /// </summary>
        public static bool isEncryptedPhoneNumber(string phone)
        {
            try
            {
                return phone.Replace("-", string.Empty).Replace(" ", string.Empty).Trim().IndexOf("050") == 0 ? true : false;
            }
            catch (Exception)
            {
            }

            return false;
        }

        #region 라인 처리
        /// <summary>
        /// Matches an amount at the end of a line: an optional "￦", an optional sign, then digits
        /// and commas ending in a digit. The other patterns build on it, and it is also used on its
        /// own to cut the price off a menu line.
        /// </summary>
        static readonly string mParttenMoney = "￦?[+-]?[\\d,]*[\\d]$";
        static readonly string mParttenOrderNumber = "^주문 번호$";
        /// <summary>
        /// Matches any line that begins with at least two dashes. parser treats such lines as
        /// section separators.
        /// </summary>
        static readonly string mParttenLine = "^--+-?";

        /// <summary>
        /// A dashed phone number filling the whole line, such as "02-123-4567". In parser it is the
        /// line that marks the phone and address section.
        /// </summary>
        static readonly string mParttenPhone1 = "^\\d{2,4}-\\d{3,4}-\\d{4}$";
        static readonly string mParttenPhone2Filter = "^(전화|연락처)\\s{0,}:\\s{0,}";
        /// <summary>
        /// A label line, either 전화 or 연락처, then a colon and 9 to 12 digits with no dashes. parser
        /// strips the label with mParttenPhone2Filter to keep only the digits.
        /// </summary>
        static readonly string mParttenPhone2 = mParttenPhone2Filter + "\\d{9,12}$";
        static readonly string mParttenAmountFilter = "^합계:\\s{0,}";
        /// <summary>
        /// The total line: the label 합계, a colon, then an amount at the end of the line.
        /// </summary>
        static readonly string mParttenAmount = mParttenAmountFilter + mParttenMoney;
        /// <summary>
        /// A top-level menu line: a leading count, whitespace, the name, then an amount at the end.
        /// An example would be "2  Chicken  ￦36,000".
        /// </summary>
        static readonly string mParttenMenu = "^\\d{1,}\\s{1,}.{1,}" + mParttenMoney;
        static readonly string mParttenMenuContinue = "^\\s{3}";
        static readonly string mParttenMenuCount = "^\\d{1,}\\s{1,}";
        static readonly string mParttenMenuSubContinue = "^\\s{6}";
        /// <summary>
        /// The trailing amount group is optional, so any line that begins with six spaces and has
        /// at least one more character counts as a sub-menu line.
        /// </summary>
        static readonly string mParttenMenuSub = mParttenMenuSubContinue + ".{1,}(￦?[+-]?[\\d,]*[\\d])?$";
        static readonly string mParttenMenuDeliveryChargeMenuNameFilter = "\\s{0,}:$";
        /// <summary>
        /// The delivery fee line: the label 배달료, a colon, at least one space, then an amount.
        /// </summary>
        static readonly string mParttenMenuDeliveryCharge = "^배달료\\s{0,}:\\s{1,}" + mParttenMoney;
        /// <summary>
        /// The whole line must be a date in the form "yyyy년 M월 d일 (weekday)". The time is matched
        /// separately on the next line by mParttenOrderTime.
        /// </summary>
        static readonly string mParttenOrderDate = "^\\d{4}년\\s{0,}\\d{1,2}월\\s{0,}\\d{1,2}일\\s{0,}\\(.{1,}\\)$";
        static readonly string mParttenOrderTime = "(오전|오후)\\s{0,}\\d{1,2}:\\d{1,2}$";

        static readonly string mParttenPaymentTypePrepaid = "^요기요\\s{0,}결제\\s{0,}완료$";
        static readonly string mParttenPaymentTypeCard = "^현장\\s{0,}\\(?\\s{0,}신용\\s{0,}카드\\s{0,}\\)?\\s{0,}결제$";
        static readonly string mParttenPaymentTypeCash = "^현장\\s{0,}\\(?\\s{0,}현금\\s{0,}\\)?\\s{0,}결제$";
        /// <summary>
        /// This is the only public pattern. It matches a parenthesised part ending in "동" along
        /// with the spaces that follow, and is meant to be passed as the filter to
        /// getValidateAddress.
        /// </summary>
        public static readonly string mParttenAddress2Filter = "\\(\\s{0,}[^)]{1,}동\\s{0,}\\)\\s{1,}";
        #endregion
        #region 라인의 개행문자 처리
        /// <summary>
        /// Returns the index of the next dashed line, searched from index. Returns -1 when none
        /// follows and -99 only if the search throws. Callers pass i + 1, so the search starts at
        /// the line right after i.
        /// </summary>
        private static int findNextLineSeprator(string[] orderLines, int index)
        {
            try
            {
                return Array.FindIndex(orderLines, index, new Predicate<string>(delegate (string t) {
                    return (new Regex(mParttenLine)).Match(t).Success;
                }));
            }
            catch (Exception)
            {
            }
            return -99;
        }
        #endregion
        /// <summary>
        /// Returns null on a test print, on a Store-type paper from YogiyoOrderParser2 that has no
        /// order number, when no page has text, or when any exception is thrown inside the parse.
        /// Otherwise it returns the first paper produced. testPrint is always assigned, so the
        /// caller can tell a test print apart from a failed parse.
        /// </summary>
        public static OrderPaper parser(byte[] receivedPage, out bool testPrint)
        {
            testPrint = false;
            try
            {
                // A non-null result from YogiyoOrderParser2 is used as it is and bypasses the line
                // parser below, except for the check on a missing order number.
                OrderPaper orderPaper = YogiyoOrderParser2.parser(receivedPage, out testPrint);

                if (orderPaper != null)
                {
                    if (orderPaper.orderPaperType == DeliveryAppOrderPaper.OrderPaperType.Store && string.IsNullOrEmpty(orderPaper.orderNumber))
                        return null;
                    return orderPaper;
                }
                // If YogiyoOrderParser2 already flagged a test print, the fallback is skipped.
                if (testPrint)
                    return null;

                // Each page is checked in order, but the return inside the loop means only the
                // first page with non-blank text is parsed. Later pages are ignored.
                List<String> textPages = SerialPrintParser.getText(SerialPrintParser.convertUTF8toAnsi(receivedPage));
                if (textPages != null)
                {
                    foreach (String orders in textPages)
                    {
                        // A short page that begins with "Test print" is taken as the printer's
                        // self-test rather than an order. The length limit of under 20 characters
                        // keeps an order that merely starts with those words from being caught.
                        if (orders.IndexOf("Test print") == 0 && orders.Length < 20)
                        {
                            testPrint = true;
                            return null;
                        }
                        // Line endings are turned into "\n" so the split below yields exactly one
                        // array entry per printed line. Empty entries are kept, because blank
                        // lines end the continuation of menu names further down.
                        var order = orders.Replace("\r\n", "\n").Replace("\r", string.Empty).Trim();
                        if (!string.IsNullOrEmpty(order))
                        {
                            var orderLines = order.Split('\n');

                            //주문서 유형
                            var orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Unknown;
                            //결제
                            var payment = DeliveryAppOrderPaper.Payment.Unknown;
                            //요청
                            var request = string.Empty;
                            //주문번호
                            var orderNumber = string.Empty;
                            //주문날짜
                            var orderDateTime = string.Empty;
                            //주문 매장
                            var orderStore = string.Empty;
                            //주소
                            var landLotBasedAddress = string.Empty;
                            //도로명주소
                            var roadNameAddress = string.Empty;
                            //전화번호
                            var phone = string.Empty;
                            //메뉴리스트
                            var listMenu = new List<DeliveryAppMenu>();
                            //합계금액
                            Int32 amount = -1;

                            if (orderLines != null && orderLines.Length > 0)
                            {
                                // i is moved forward inside the loop body by several branches.
                                // Each branch that looks ahead sets i to one before the next
                                // separator, so that the for loop's i++ lands on that separator
                                // and the next section is detected.
                                for (int i = 0; i < orderLines.Length; i++)
                                {
                                    var orderLine = orderLines.ElementAt(i);

                                    if (!string.IsNullOrEmpty(orderLine))
                                    {
                                        //라인의 개행문자가 나오면...
                                        Match matchLine = Regex.Match(orderLine, mParttenLine);
                                        // After a separator, i jumps straight to the first
                                        // non-empty line, and that line alone decides which kind
                                        // of section follows. Other lines in the section are
                                        // either consumed by the branch chosen here or checked
                                        // only for the order-number label. If no non-empty line
                                        // remains, i is left as it is.
                                        if (matchLine != null && matchLine.Success)
                                        {
                                            //라인의 끝에 .... 폰번호가 있는지 클리어..
                                            int next = Array.FindIndex(orderLines, i + 1, new Predicate<string>(delegate (string t) {
                                                return !string.IsNullOrEmpty(t);
                                            }));

                                            if (next >= 0)
                                            {
                                                i = next;
                                                orderLine = orderLines.ElementAt(i);

                                                //폰번호(유선)
                                                var matchPhone1 = Regex.Match(orderLine, mParttenPhone1);
                                                // The phone and address section is handled only when
                                                // a later separator exists. Without one, the section
                                                // is skipped.
                                                if (matchPhone1 != null && matchPhone1.Success)
                                                {
                                                    int nextLine = findNextLineSeprator(orderLines, i + 1);
                                                    if (nextLine >= 0)
                                                    {
                                                        // phone2 is searched for anywhere after the dashed
                                                        // phone line, not only before nextLine. When it is
                                                        // found, it sets where the address lines end.
                                                        var phone1 = orderLine;
                                                        var phone2 = string.Empty;
                                                        //폰번호(무선1)
                                                        var matchPhone2Index = Array.FindIndex(orderLines, i + 1, new Predicate<string>(delegate (string t) {
                                                            return (new Regex(mParttenPhone2)).Match(t).Success;
                                                        }));
                                                        if (matchPhone2Index > 0)
                                                        {
                                                            phone2 = Regex.Replace(orderLines.ElementAt(matchPhone2Index).Trim(),mParttenPhone2Filter,string.Empty);
                                                        }
                                                        //지번주소
                                                        i++;
                                                        // The address is built from the lines between the
                                                        // phone line and either the label-phone line or the
                                                        // next separator. Line text is joined with no
                                                        // separator, and lines starting with "000000," are
                                                        // left out.
                                                        while (i < (matchPhone2Index>0? matchPhone2Index : nextLine))
                                                        {
                                                            var address = orderLines.ElementAt(i);
                                                            if (!string.IsNullOrEmpty(address))
                                                            {
                                                                if (address.IndexOf("000000,") != 0)
                                                                    landLotBasedAddress += orderLines.ElementAt(i);
                                                            }
                                                            i++;
                                                        }

                                                        // The label-phone digits win over the dashed number.
                                                        // For example, "02-123-4567" together with "연락처:
                                                        // 0501234567890" would give "0501234567890" only if
                                                        // that line matched 9 to 12 digits. Otherwise phone
                                                        // becomes "021234567".
                                                        phone = string.IsNullOrEmpty(phone2) ?phone1.Replace("-", string.Empty).Trim():phone2.Replace("-", string.Empty).Trim();

                                                        // Steps back so that the loop's increment lands on
                                                        // the separator at nextLine.
                                                        i = nextLine - 1;
                                                    }
                                                }
                                                else
                                                {
                                                    var matchAmount = Regex.Match(orderLine, mParttenAmount);
                                                    if (matchAmount != null && matchAmount.Success)
                                                    {
                                                        // For "합계: 36,000", the label is removed, leaving
                                                        // "36,000", and that parses to 36000. A total above
                                                        // 0 is what later makes a section read as the
                                                        // payment type and not as a request.
                                                        amount = parseNumber(filterPriceString(Regex.Replace(orderLine, mParttenAmountFilter, string.Empty)), -1);
                                                    }
                                                    else
                                                    {
                                                        Match matchMenu = Regex.Match(orderLine, mParttenMenu);
                                                        if (matchMenu != null && matchMenu.Success)
                                                        {
                                                            // The menu block runs from this line up to the next
                                                            // separator. If there is no later separator, the
                                                            // block is not parsed at all.
                                                            int nextMenu = findNextLineSeprator(orderLines, i + 1);
                                                            if (nextMenu >= 0)
                                                            {
                                                                DeliveryAppMenu menu = null;

                                                                // Within the block, each line is handled as a
                                                                // top-level menu, a delivery fee or a sub-menu, in
                                                                // that order of checks. Lines that match none of
                                                                // these, such as blank ones, are skipped.
                                                                for (; i < nextMenu; i++)
                                                                {
                                                                    orderLine = orderLines.ElementAt(i);

                                                                    Match matchParent = Regex.Match(orderLine, mParttenMenu);
                                                                    if (matchParent != null && matchParent.Success)
                                                                    {
                                                                        var parentMenuName = string.Empty;
                                                                        // price is amountMenu / count using integer
                                                                        // division. For "2 Chicken ￦36,000" that gives count
                                                                        // 2, amount 36000 and price 18000. A printed count
                                                                        // of 0 throws DivideByZeroException, which the outer
                                                                        // catch turns into a null result for the whole slip.
                                                                        Int32 count = -1;
                                                                        Int32 amountMenu = -1;
                                                                        Int32 price = -1;

                                                                        //Print : 수량.
                                                                        var matchCount = Regex.Match(orderLine, mParttenMenuCount);
                                                                        if (matchCount != null && matchCount.Success)
                                                                        {
                                                                            count = parseNumber(matchCount.Value.Trim(), 0);
                                                                            orderLine = Regex.Replace(orderLine, mParttenMenuCount, string.Empty);
                                                                        }
                                                                        //Print : 금액.
                                                                        var matchMoney = Regex.Match(orderLine, mParttenMoney);
                                                                        if (matchMoney != null && matchMoney.Success)
                                                                        {
                                                                            amountMenu = parseNumber(matchMoney.Value.Trim(), 0);
                                                                            orderLine = Regex.Replace(orderLine, mParttenMoney, string.Empty);
                                                                        }
                                                                        //Print : 수량에서 금액을 나누어서 가격을 정한다.
                                                                        price = amountMenu / count;
                                                                        //Print : 메뉴명.
                                                                        parentMenuName = orderLine.Trim();

                                                                        //Print : 메뉴의 다음부터 합계전 개행문자(NewLineCharStart)가 나오기 전 까지 메뉴명을 추가 해 준다.
                                                                        var nextMenuSep = Array.FindIndex(orderLines, i + 1, new Predicate<string>(delegate (string t) {
                                                                            return string.IsNullOrEmpty(t);
                                                                        }));
                                                                        // When the next line is not blank, the name
                                                                        // continues up to the next blank line. Each
                                                                        // continuation line loses a leading three spaces or
                                                                        // a trailing seven. i then rests on the blank line,
                                                                        // and the continue below steps past it.
                                                                        if (nextMenuSep > (i + 1))
                                                                        {
                                                                            i++;
                                                                            while (i < nextMenuSep)
                                                                            {
                                                                                var menuName = orderLines.ElementAt(i);
                                                                                menuName = Regex.Replace(menuName, "^\\s{3}|\\s{7}$", string.Empty);
                                                                                parentMenuName += menuName;
                                                                                i++;
                                                                            }
                                                                        }

                                                                        // subMenu starts as null and is created only when
                                                                        // the first sub line for this menu appears.
                                                                        var parent = new DeliveryAppMenu()
                                                                        {
                                                                            name = parentMenuName.Trim(),
                                                                            quantity = count,
                                                                            amount = amountMenu,
                                                                            price = price,
                                                                            subMenu = null
                                                                        };
                                                                        listMenu.Add(parent);
                                                                        menu = parent;
                                                                        continue;
                                                                    }

                                                                    // The delivery fee is stored as a top-level item
                                                                    // with quantity 1. For "배달료 : 3,000" the result is
                                                                    // amount 3000, price 3000 and name "배달료", since the
                                                                    // trailing colon and spaces are trimmed. It also
                                                                    // becomes the current menu, so any indented lines
                                                                    // after it attach to the fee.
                                                                    var matchDeliverCharge = Regex.Match(orderLine, mParttenMenuDeliveryCharge);
                                                                    if (matchDeliverCharge != null && matchDeliverCharge.Success)
                                                                    {
                                                                        var menuName = string.Empty;
                                                                        Int32 count = 1;
                                                                        Int32 deliveryCharge = 0;
                                                                        Int32 price = 0;

                                                                        //Print : 금액.
                                                                        var matchMoney = Regex.Match(orderLine, mParttenMoney);
                                                                        if (matchMoney != null && matchMoney.Success)
                                                                        {
                                                                            deliveryCharge = parseNumber(matchMoney.Value.Trim(), 0);
                                                                            price = deliveryCharge / count;
                                                                            orderLine = Regex.Replace(orderLine, mParttenMoney, string.Empty);
                                                                        }
                                                                        menuName = Regex.Replace(orderLine.Trim(), mParttenMenuDeliveryChargeMenuNameFilter, string.Empty);
                                                                        var sub = new DeliveryAppMenu()
                                                                        {
                                                                            name = menuName,
                                                                            quantity = count,
                                                                            amount = deliveryCharge,
                                                                            price = price,
                                                                            subMenu = null
                                                                        };
                                                                        listMenu.Add(sub);
                                                                        menu = sub;
                                                                        continue;
                                                                    }

                                                                    // The block always starts on a line that matched
                                                                    // mParttenMenu, so menu is already set before any
                                                                    // sub-menu line is reached.
                                                                    var matchSub = Regex.Match(orderLine, mParttenMenuSub);
                                                                    if (matchSub != null && matchSub.Success)
                                                                    {
                                                                        if (menu.subMenu == null)
                                                                            menu.subMenu = new List<DeliveryAppSubMenu>();
                                                                        var subMenuName = string.Empty;
                                                                        Int32 count = 1;
                                                                        Int32 price = 0;

                                                                        //Print : 금액.
                                                                        var matchMoney = Regex.Match(orderLine, mParttenMoney);
                                                                        if (matchMoney != null && matchMoney.Success)
                                                                        {
                                                                            // A sub-menu always has quantity 1, so its price is
                                                                            // simply the amount printed on the line. It is 0
                                                                            // when no amount is printed.
                                                                            price = parseNumber(matchMoney.Value.Trim(), 0) / count;
                                                                            orderLine = Regex.Replace(orderLine, mParttenMoney, string.Empty);
                                                                        }
                                                                        //Print : 메뉴명.
                                                                        subMenuName = orderLine.Trim();

                                                                        //Print : 메뉴의 다음부터 합계전 개행문자(NewLineCharStart)가 나오기 전 까지 메뉴명을 추가 해 준다.
                                                                        var nextMenuSep = Array.FindIndex(orderLines, i + 1, new Predicate<string>(delegate (string t) {
                                                                            return string.IsNullOrEmpty(t);
                                                                        }));
                                                                        // Continuation lines lose their leading six spaces
                                                                        // and are appended to the sub-menu name, up to the
                                                                        // next blank line.
                                                                        if (nextMenuSep > (i + 1))
                                                                        {
                                                                            i++;
                                                                            while (i < nextMenuSep)
                                                                            {
                                                                                var menuName = orderLines.ElementAt(i);
                                                                                subMenuName += Regex.Replace(menuName, mParttenMenuSubContinue, string.Empty);
                                                                                i++;
                                                                            }
                                                                        }

                                                                        var sub = new DeliveryAppSubMenu()
                                                                        {
                                                                            name = subMenuName.Trim(),
                                                                            quantity = count,
                                                                            price = price,
                                                                        };
                                                                        menu.subMenu.Add(sub);
                                                                        continue;
                                                                    }
                                                                }
                                                                // The loop leaves i at nextMenu. Stepping back one
                                                                // lets the outer increment land on that separator.
                                                                i--;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            //주문날짜.
                                                            var matchDateTime = Regex.Match(orderLine, mParttenOrderDate);
                                                            if (matchDateTime != null && matchDateTime.Success)
                                                            {
                                                                var orderDateTimeStr = matchDateTime.Value.Trim();
                                                                // With a null format provider, TryParseExact uses
                                                                // the current culture. The day name (ddd) and the
                                                                // AM/PM marker (tt) parse only when that culture's
                                                                // names match the printed text. Otherwise
                                                                // orderDateTime keeps the raw printed string.
                                                                var orderDateTimeFormat = "yyyy년 M월 d일 (ddd)";
                                                                //시간
                                                                var matchOrderTime = Regex.Match(orderLines.ElementAt(i + 1), mParttenOrderTime);
                                                                // The next line is read without a bounds check. If
                                                                // the date is the last line, ElementAt throws, and
                                                                // the whole parse returns null.
                                                                if (matchOrderTime != null && matchOrderTime.Success)
                                                                {
                                                                    orderDateTimeStr += " " + matchOrderTime.Value.Trim();
                                                                    orderDateTimeFormat += " tt h:mm";
                                                                }

                                                                orderDateTime = DateTime.TryParseExact(orderDateTimeStr,
                                                                    orderDateTimeFormat,
                                                                    null, DateTimeStyles.None, out DateTime convertedDateTime) ?
                                                                    convertedDateTime.ToString("yyyy-MM-dd HH:mm:ss") : orderDateTimeStr;
                                                                // Skips the line after the date, whether or not it
                                                                // matched the time pattern.
                                                                i++;
                                                            }
                                                            else
                                                            {
                                                                // Once a positive total has been seen, a section's
                                                                // first line is read only as the payment type.
                                                                // Before that, the section is read as the customer
                                                                // request.
                                                                if (amount > 0)
                                                                {
                                                                    payment = parsePayment(orderLine);
                                                                }
                                                                else
                                                                {
                                                                    // The request is every line from here up to the next
                                                                    // separator, joined with no separator and then
                                                                    // trimmed. It is collected only when a later
                                                                    // separator exists.
                                                                    int nextRequest = findNextLineSeprator(orderLines, i + 1);
                                                                    if (nextRequest > 0)
                                                                    {
                                                                        for (; i < nextRequest; i++)
                                                                        {
                                                                            request += orderLines.ElementAt(i);
                                                                        }

                                                                        if (!string.IsNullOrEmpty(request))
                                                                        {
                                                                            request = request.Trim();
                                                                        }

                                                                        // Moves back so that the next pass of the loop lands
                                                                        // on the separator at nextRequest.
                                                                        i--;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The order number is the line after the order-number
                                            // label, trimmed. That line is then skipped. If the
                                            // label is the last line, orderNumber stays empty.
                                            Match matchOrderNumber = Regex.Match(orderLine, mParttenOrderNumber);
                                            if (matchOrderNumber != null && matchOrderNumber.Success)
                                            {
                                                var value = orderLines.ElementAtOrDefault(i + 1);
                                                if (value != null)
                                                {
                                                    orderNumber = value.Trim();
                                                    i++;
                                                }
                                            }
                                        }
                                    }
                                }

                                // In this fallback path orderPaperType stays Unknown, and
                                // orderStore and roadNameAddress stay empty. Fields whose section
                                // was never found keep their starting values: empty strings,
                                // Payment.Unknown, and -1 for amount. rawData holds the bytes as
                                // they were received.
                                return new Yogiyo.Model.OrderPaper()
                                {
                                    rawData = receivedPage,
                                    orderPaperType = orderPaperType,
                                    payment = payment,
                                    request = request,
                                    orderNumber = orderNumber,
                                    orderDateTime = orderDateTime,
                                    orderStore = orderStore,
                                    landLotBasedAddress = landLotBasedAddress,
                                    roadNameAddress = roadNameAddress,
                                    phone = phone,
                                    listMenu = listMenu,
                                    amount = amount
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached when parsing threw, when no page yielded non-blank text, or when the page
            // list itself was null.
            return null;
        }
        #endregion
    }
}
