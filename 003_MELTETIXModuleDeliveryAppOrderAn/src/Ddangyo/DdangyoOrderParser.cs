/*
 * Turns the printed text of a Ddangyo order receipt into an OrderPaper. parser converts the
 * received bytes into pages, stops on a test print, and walks the lines of the first non-empty
 * page with one cursor index. A bracketed header line fixes the paper type and takeout flag. After
 * it, the regex fields recognize the waiting number, address, phone, request, menu table and total
 * line; several of these blocks run to the next hyphen separator found by findNextLineSeprator and
 * move the shared cursor past what they consume. The static helpers strip currency text and parse
 * numbers with fallbacks, and every method swallows exceptions and returns a default value.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo
{
    // 땡겨요
    public class DdangyoOrderParser
    {
        /// <summary>
        /// Same value as Ddangyo.NAME. That name is also concatenated unescaped into several
        /// patterns below, so any regex metacharacters in it would act as pattern syntax.
        /// </summary>
        public static readonly string NAME = Ddangyo.NAME;


        /// <summary>
        /// Matched against each raw page before line normalization. Without RegexOptions.Multiline,
        /// the ^ anchors only at the page start after optional whitespace, and \s and \n* let the
        /// two phrases sit on separate lines.
        /// </summary>
        private static readonly string mPatternPaperTypeTest = @"^\s{0,}" + Ddangyo.NAME + @"를\s{0,}\n*\s{0,}이용해 주셔서 감사합니다.";
        /// <summary>
        /// A separator is any line that starts with at least two hyphens. findNextLineSeprator uses
        /// it to bound blocks, and the main loop uses it to keep separator lines out of the
        /// menu-header and total checks.
        /// </summary>
        private static readonly string mPatternLine = @"^--+-?";
        /// <summary>
        /// Matches an optional won sign, an optional sign, then digits and commas ending in a digit
        /// at the end of the string. It is used unanchored at the start, so in "Menu 2 ￦18,000" the
        /// leftmost match is "￦18,000", because the count "2" is followed by a space, not by the
        /// end.
        /// </summary>
        private static readonly string mPatternMoney = @"￦?[+-]?[\d,]*[\d]$"; // 음수, 양수 체크

        /// <summary>
        /// The bracketed name must open the line and "(고객용)" must close it, so one header line both
        /// starts the order and marks it as the customer copy. Text in between may contain the
        /// takeout word, which is checked separately.
        /// </summary>
        private static readonly string mPatternPaperTypeCustomer = @"^\[" + Ddangyo.NAME + @"\]\s{0,}.*\(고객용\)\s{0,}$";
        /// <summary>
        /// Same shape as the customer header but closing with "(매장용)", which marks the store copy.
        /// </summary>
        private static readonly string mPatternPaperTypeStore = @"^\[" + Ddangyo.NAME + @"\]\s{0,}.*\(매장용\)\s{0,}$";

        /// <summary>
        /// Each title pattern allows spaces between syllables and needs at least one whitespace
        /// after the title, so Regex.Replace with it leaves just the value that follows.
        /// </summary>
        private static readonly string mPatternOrderStoreTitle = @"^\s{0,}가\s{0,}게\s{0,}명\s{1,}";
        private static readonly string mPatternOrderStore = mPatternOrderStoreTitle + @".{8,}\s{0}$";

        private static readonly string mPatternOrderNumberTitle = @"^\s{0,}주문\s{0,}번호\s{1,}";
        private static readonly string mPatternOrderNumber = mPatternOrderNumberTitle + @".{8,}\s{0}$";

        private static readonly string mPatternOrderDateTimeTitle = @"^\s{0,}주문\s{0,}일자\s{1,}";
        private static readonly string mPatternOrderDateTime = mPatternOrderDateTimeTitle + @".{8,}\s{0}$";

        /// <summary>
        /// Waiting-number title. Unlike the bracketed block titles, its value sits on the same line
        /// after the whitespace.
        /// </summary>
        private static readonly string mPatternWaitingNumberTitle = @"^\s{0,}번호표\s{1,}";

        /// <summary>
        /// Opens the address block. The address itself is read from the following lines up to the
        /// next separator, not from this line.
        /// </summary>
        private static readonly string mPartternDeliveryAddressTitle = @"^\[배달주소\]\s{0,}";

        /// <summary>
        /// These prefixes start an address line and decide whether it, and the unprefixed lines
        /// after it, go into the lot-based or the road-name address field.
        /// </summary>
        private static readonly string mLandLotBasedAddress = @"^\(지번\)";
        private static readonly string mRoadNameAddress = @"^\(도로명\)";

        /// <summary>
        /// Opens the request block, whose following lines up to the next separator become the
        /// request text.
        /// </summary>
        private static readonly string mPartternRequestTitle = @"^\[요청사항\]\s{0,}";

        /// <summary>
        /// Phone title; only the one line after it is taken as the number.
        /// </summary>
        private static readonly string mPatternPhoneTitle = @"^\[고객\s{0,}연락처\]\s{0,}";

        /// <summary>
        /// Exactly three column titles separated by whitespace with nothing after them; it marks
        /// where the menu table starts.
        /// </summary>
        private static readonly string mPatternMenuHeader = @"^메뉴명\s{1,}수량\s{1,}금액$";
        /// <summary>
        /// Matches a priced menu line. The negative lookahead rejects lines beginning with "+ ",
        /// and the rest needs some name text, a count, whitespace and an amount ending the line,
        /// e.g. "Menu 2 ￦18,000".
        /// </summary>
        private static readonly string mPatternMenu = @"^(?!\+\s)(^.{1,}\s{0,}\d{1,}\s{1,}" + mPatternMoney + ")";
        /// <summary>
        /// Applied only after the amount has been cut off, so the trailing digits and the space
        /// left before the amount give the count.
        /// </summary>
        private static readonly string mPatternMenuCount = @"\d{1,}\s{1,}$";
        /// <summary>
        /// Sub-item marker: optional leading whitespace, then the └ character.
        /// </summary>
        private static readonly string mPatternMenuSub = @"^\s{0,}\└\s{0,}";

        /// <summary>
        /// Removes a trailing colon, with any whitespace before it, from the delivery-charge name.
        /// </summary>
        private static readonly string mParttenMenuDeliveryChargeMenuNameFilter = @"\s{0,}:$";
        /// <summary>
        /// A delivery-charge line: the charge word, whitespace, and an amount at the end of the
        /// line.
        /// </summary>
        private static readonly string mParttenMenuDeliveryCharge = @"^배달비\s{1,}" + mPatternMoney;

        /// <summary>
        /// Total-line prefix: the word, any parenthesized text, then whitespace. The whole line,
        /// including the parenthesized part, is later searched by parsePayment.
        /// </summary>
        private static readonly string mPatternAmountFilter = @"^합계\(.{1,}\)\s{1,}";
        private static readonly string mPatternAmount = mPatternAmountFilter + mPatternMoney;

        /// <summary>
        /// Payment keywords are unanchored, so they match anywhere in the line, with optional
        /// spaces inside the completed-payment phrase.
        /// </summary>
        private static readonly string mPatternPaymentTypePrepaid = @"\s{0,}결제\s{0,}완료";
        private static readonly string mPatternPaymentTypeCard = @"\s{0,}카드\s{0,}";
        private static readonly string mPatternPaymentTypeCash = @"\s{0,}현금\s{0,}";

        private static readonly string mContryOfOrigin = @"^\[원산지\s{0,}표시\]\s{0,}";

        private static readonly string mEndDdangyo = @"^\[" + Ddangyo.NAME + @"\]\s{0,}$";

        /// <summary>
        /// Takeout marker searched for in the header line; it only needs to appear after the first
        /// character.
        /// </summary>
        private static readonly string mPatternTogoText = @"포장";

        #region 
        /// <summary>
        /// Returns lines[index], or null when the index is out of range or the array is null,
        /// because the thrown exception is swallowed.
        /// </summary>
        public static string getSafeLine(string[] lines, int index)
        {
            try
            {
                return lines[index];
            }
            catch (Exception /*e*/)
            {
                // Don't do anything.
            }
            return null;
        }

        /// <summary>
        /// Strips "원", "￦" and commas and then trims, so "12,000원" becomes "12000". For null input
        /// the thrown exception is caught and null is returned.
        /// </summary>
        public static string filterPriceString(string text)
        {
            try
            {
                return text.Replace("원", string.Empty).Replace(@"￦", string.Empty).Replace(@",", string.Empty).Trim();
            }
            catch (Exception /*e*/)
            {
                // Don't do anything.
            }
            return text;
        }

        /// <summary>
        /// Parses the filtered text with int.TryParse, so "￦-3,000" gives -3000. Empty, null,
        /// non-numeric or out-of-int-range text gives defaultValue.
        /// </summary>
        public static int parseNumber(string text, int defaultValue)
        {
            try
            {
                if (int.TryParse(filterPriceString(text), out int result))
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
        /// Checks the keywords in a fixed order (completed payment, then card, then cash) and
        /// returns the first hit. A line holding both the completed-payment phrase and the card
        /// word therefore yields AdvancePayment. No hit, or null input, gives Unknown.
        /// </summary>
        public static DeliveryAppOrderPaper.Payment parsePayment(string text)
        {
            try
            {
                Match matchPrepaid = Regex.Match(text, mPatternPaymentTypePrepaid);
                if (matchPrepaid != null && matchPrepaid.Success)
                {
                    return DeliveryAppOrderPaper.Payment.AdvancePayment;
                }
                Match matchCard = Regex.Match(text, mPatternPaymentTypeCard);
                if (matchCard != null && matchCard.Success)
                {
                    return DeliveryAppOrderPaper.Payment.CreditCard;
                }
                Match matchCash = Regex.Match(text, mPatternPaymentTypeCash);
                if (matchCash != null && matchCash.Success)
                {
                    return DeliveryAppOrderPaper.Payment.Cash;
                }
            }
            catch (Exception /*e*/)
            {
                // Don't do anything.
            }
            return DeliveryAppOrderPaper.Payment.Unknown;
        }

        /// <summary>
        /// Same parsing as parseNumber, but defaultValue may be omitted and then is -1.
        /// </summary>
        public static int parserPrice(string text, int defaultValue = -1)
        {
            try
            {
                if (int.TryParse(filterPriceString(text), out int result))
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
        /// Removes hyphens and spaces, then reports whether the digits start with "050". Null input
        /// makes Replace throw, which is caught and gives false.
        /// </summary>
        public static bool isEncryptedPhoneNumber(string phone)
        {
            try
            {
                return phone.Replace("-", string.Empty).Replace(" ", string.Empty).Trim().IndexOf("050", 0) == 0 ? true : false;
            }
            catch (Exception /*e*/)
            {
                // Don't do anything.
            }

            return false;
        }

        /// <summary>
        /// Returns the index of the first separator line after index, searching from index + 1, or
        /// -1 if there is none. If the call throws, for example because index + 1 passes the
        /// array's end, it returns -99. Callers test the result for &gt;= 0, so both negative
        /// values mean no block end. A new Regex is built for each line tested.
        /// </summary>
        private static int findNextLineSeprator(string[] orderLines, int index)
        {
            try
            {
                return Array.FindIndex(orderLines, index + 1, t => new Regex(mPatternLine).Match(t).Success);
            }
            catch (Exception /*e*/)
            {
                // Don't do anything.
            }
            return -99;
        }

        #endregion
        /// <summary>
        /// Parses the received print bytes into an OrderPaper. testPrint becomes true, with a null
        /// result, when a page opens with the test-print greeting. Null is also returned when no
        /// page has text, or when any step throws; in that case testPrint stays false.
        /// </summary>
        public static OrderPaper parser(byte[] receivedPage, out bool testPrint)
        {
            // Assigned first so every return path, including the catch, leaves it set.
            testPrint = false;

            try
            {
                // SerialPrintParser turns the raw bytes into the list of page strings looped over
                // below; a null list skips to the null return.
                List<string> lines = SerialPrintParser.getText(SerialPrintParser.convertUTF8toAnsi(receivedPage, false));
                if (lines != null)
                {
                    // Only the first page that is non-empty after normalization is parsed, because
                    // that path always returns; blank pages fall through to the next one.
                    foreach (string srcpage in lines)
                    {
                        // Test
                        Match matchPaperTypeTest = Regex.Match(srcpage, mPatternPaperTypeTest);
                        if (matchPaperTypeTest != null && matchPaperTypeTest.Success)
                        {
                            testPrint = true;
                            return null;
                        }

                        // CRLF becomes LF and stray CR characters are dropped before splitting on
                        // LF, so each array element is one printed line.
                        string normalizedPage = srcpage.Replace("\r\n", "\n").Replace("\r", string.Empty).Trim();
                        if (string.IsNullOrEmpty(normalizedPage) == false)
                        {
                            string[] orderLines = normalizedPage.Split('\n');
                            DeliveryAppOrderPaper.OrderPaperType orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Unknown;
                            // orderType is never reassigned, so every paper is reported as
                            // Delivery; takeout shows only through orderTypeSub.
                            DeliveryAppOrderPaper.OrderType orderType = DeliveryAppOrderPaper.OrderType.Delivery;
                            DeliveryAppOrderPaper.OrderTypeSub? orderTypeSub = null;
                            DeliveryAppOrderPaper.Payment payment = DeliveryAppOrderPaper.Payment.Unknown;
                            string request = string.Empty;
                            string orderNumber = string.Empty;
                            string orderNumberSub = string.Empty;
                            string orderDateTime = string.Empty;
                            string orderStore = string.Empty;
                            string landLotBasedAddress = string.Empty;
                            string roadNameAddress = string.Empty;
                            string phone = string.Empty;

                            string cutAppendTitle = string.Empty;
                            List<DeliveryAppMenu> listMenu = new List<DeliveryAppMenu>();
                            // Stays -1 as the total when no total line is found or its number does
                            // not parse.
                            int amount = -1;
                            if (orderLines != null && orderLines.Length > 0)
                            {
                                // i is a shared cursor. Block handlers below move it to the
                                // closing separator, and the loop's ++i then steps past that
                                // separator.
                                for (int i = 0; i < orderLines.Length; ++i)
                                {
                                    string line = orderLines.ElementAt(i);
                                    if (string.IsNullOrEmpty(line))
                                    {
                                        continue;
                                    }

                                    // Until a header line sets the paper type, lines are only
                                    // tested as headers, so anything printed before the header is
                                    // ignored.
                                    if (orderPaperType == DeliveryAppOrderPaper.OrderPaperType.Unknown)
                                    {
                                        // 타입 설정
                                        Match matchPaperTypeStore = Regex.Match(line, mPatternPaperTypeStore);
                                        if (matchPaperTypeStore != null && matchPaperTypeStore.Success)
                                        {
                                            orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Store;
                                            // IndexOf > 0 just requires the takeout word somewhere
                                            // after the first character, which the opening bracket
                                            // always occupies on a header line.
                                            if (line.IndexOf(mPatternTogoText) > 0)
                                            {
                                                orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                                            }
                                        }
                                        Match matchPaperTypeCustomer = Regex.Match(line, mPatternPaperTypeCustomer);
                                        if (matchPaperTypeCustomer != null && matchPaperTypeCustomer.Success)
                                        {
                                            orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Customer;
                                            if (line.IndexOf(mPatternTogoText) > 0)
                                            {
                                                orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                                            }
                                        }

                                        // Right after the header, the lines up to the next
                                        // separator hold the store name, order number and order
                                        // date. The separator search begins two lines below the
                                        // header, because findNextLineSeprator starts one past i +
                                        // 1. If no separator is found, nothing is read here and
                                        // the cursor stays on the header.
                                        if (orderPaperType != DeliveryAppOrderPaper.OrderPaperType.Unknown)
                                        {
                                            // 주문 매장, 주문번호, 일시
                                            int sepratorIndex = findNextLineSeprator(orderLines, i + 1);
                                            if (sepratorIndex >= 0)
                                            {
                                                // Lines between header and separator are checked
                                                // against each title in turn. A line matching none
                                                // is skipped, and a later match for the same title
                                                // overwrites the earlier value.
                                                ++i;
                                                for (; i < sepratorIndex; ++i)
                                                {
                                                    line = orderLines.ElementAt(i);

                                                    // 가게 이름
                                                    Match matchOrderStore = Regex.Match(line, mPatternOrderStoreTitle);
                                                    if (matchOrderStore != null && matchOrderStore.Success)
                                                    {
                                                        orderStore = Regex.Replace(line, mPatternOrderStoreTitle, string.Empty).Trim();
                                                        continue;
                                                    }
                                                    // 주문 번호
                                                    Match matchOrderNumber = Regex.Match(line, mPatternOrderNumberTitle);
                                                    if (matchOrderNumber != null && matchOrderNumber.Success)
                                                    {
                                                        orderNumber = Regex.Replace(line, mPatternOrderNumberTitle, string.Empty).Trim();
                                                        continue;
                                                    }
                                                    // 주문 일시
                                                    Match matchOrderDateTime = Regex.Match(line, mPatternOrderDateTimeTitle);
                                                    if (matchOrderDateTime != null && matchOrderDateTime.Success)
                                                    {
                                                        string date = Regex.Replace(line, mPatternOrderDateTimeTitle, string.Empty).Trim();
                                                        orderDateTime = date;
                                                        // The date is kept as printed unless it exactly fits
                                                        // yyyy.MM.dd HH:mm under the current culture; in
                                                        // that case it is rewritten as yyyy-MM-dd HH:mm:ss.
                                                        if (DateTime.TryParseExact(date, "yyyy.MM.dd HH:mm", null, System.Globalization.DateTimeStyles.None, out DateTime exactlyDateTime))
                                                        {
                                                            orderDateTime = exactlyDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                                                        }
                                                        continue;
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // 주문 번호표
                                        Match matchWaitingNumber = Regex.Match(line, mPatternWaitingNumberTitle);
                                        // The waiting number is the rest of this same line, taken
                                        // only when some separator exists at least two lines
                                        // below. The cursor is not moved, so the following lines
                                        // are still examined.
                                        if (matchWaitingNumber != null && matchWaitingNumber.Success)
                                        {
                                            int sepratorIndex = findNextLineSeprator(orderLines, i + 1);
                                            if (sepratorIndex >= 0)
                                            {
                                                orderNumberSub = Regex.Replace(line, mPatternWaitingNumberTitle, string.Empty).Trim();
                                            }
                                            continue;
                                        }

                                        // 배달 주소
                                        Match matchDeliveryAddress = Regex.Match(line, mPartternDeliveryAddressTitle);
                                        if (matchDeliveryAddress != null && matchDeliveryAddress.Success)
                                        {
                                            // Address lines run from the line after the title up
                                            // to the next separator; blank lines are skipped.
                                            int sepratorIndex = findNextLineSeprator(orderLines, i + 1);
                                            if (sepratorIndex >= 0)
                                            {
                                                ++i;

                                                // roadType starts false, so unprefixed lines before
                                                // any prefix join the lot-based address. E.g. lines
                                                // "(도로명) X", "Y", "(지번) Z" give the road-name
                                                // address "X Y" and the lot-based address "Z".
                                                bool roadType = false;
                                                for (; i < sepratorIndex; ++i)
                                                {
                                                    line = orderLines.ElementAt(i);
                                                    if (!string.IsNullOrEmpty(line))
                                                    {
                                                        // 주소 구분
                                                        Match matchRoadNameAddress = Regex.Match(line, mRoadNameAddress);
                                                        if (matchRoadNameAddress != null && matchRoadNameAddress.Success)
                                                        {
                                                            roadType = true;
                                                            // A second prefixed line of the same kind replaces
                                                            // the field rather than appending to it.
                                                            roadNameAddress = Regex.Replace(line, mRoadNameAddress, string.Empty).Trim();
                                                        }
                                                        else
                                                        {
                                                            Match matchLandLotBasedAddress = Regex.Match(line, mLandLotBasedAddress);
                                                            if (matchLandLotBasedAddress != null && matchLandLotBasedAddress.Success)
                                                            {
                                                                roadType = false;
                                                                landLotBasedAddress = Regex.Replace(line, mLandLotBasedAddress, string.Empty).Trim();
                                                            }
                                                            else
                                                            {
                                                                if (roadType)
                                                                {
                                                                    roadNameAddress += " " + line.Trim();
                                                                }
                                                                else
                                                                {
                                                                    landLotBasedAddress += " " + line.Trim();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            continue;
                                        }

                                        // 고객 연락처
                                        Match matchPhoneTitle = Regex.Match(line, mPatternPhoneTitle);
                                        if (matchPhoneTitle != null && matchPhoneTitle.Success)
                                        {
                                            // Takes the single next line as the number and appends
                                            // it, so repeated phone blocks concatenate. If the
                                            // title is the last line, ElementAt throws and parser
                                            // returns null through the outer catch.
                                            ++i;
                                            phone += orderLines.ElementAt(i).Trim();
                                            continue;
                                        }

                                        // 요청 사항
                                        Match matchRequestTitle = Regex.Match(line, mPartternRequestTitle);
                                        if (matchRequestTitle != null && matchRequestTitle.Success)
                                        {
                                            // Every line from the one after the title up to the
                                            // next separator is trimmed and joined with CRLF. Once
                                            // the text is non-empty, a blank line still adds a
                                            // line break.
                                            int sepratorIndex = findNextLineSeprator(orderLines, i + 1);
                                            if (sepratorIndex >= 0)
                                            {
                                                ++i;
                                                for (; i < sepratorIndex; ++i)
                                                {
                                                    request += string.IsNullOrEmpty(request) ? string.Empty : "\r\n";
                                                    request += orderLines.ElementAt(i).Trim();
                                                }
                                            }
                                            continue;
                                        }

                                        // 메뉴
                                        Match matchStarLine = Regex.Match(line, mPatternLine);
                                        // Separator lines fall through with no effect. Any other
                                        // line is tried as the menu header first and, failing
                                        // that, as the total line.
                                        if (matchStarLine == null || !matchStarLine.Success)
                                        {
                                            Match matchMenuHeader = Regex.Match(line, mPatternMenuHeader);
                                            if (matchMenuHeader != null && matchMenuHeader.Success)
                                            {
                                                // A header is parsed only while listMenu is empty,
                                                // so after items have been read, later headers are
                                                // ignored.
                                                if (listMenu.Count < 1)
                                                {
                                                    // The table body lies between the first separator
                                                    // after the header and the next one. The second
                                                    // search starts two lines past the first separator,
                                                    // so a separator directly after it is not found
                                                    // here; it lands in the body instead and is skipped.
                                                    int sepratorIndex = findNextLineSeprator(orderLines, i);
                                                    int sepratorIndex1 = findNextLineSeprator(orderLines, sepratorIndex + 1);
                                                    if (sepratorIndex >= 0 && sepratorIndex1 >= 0)
                                                    {
                                                        // The body loop ends with i on the closing
                                                        // separator, which the outer ++i then steps over.
                                                        i = sepratorIndex + 1;
                                                        DeliveryAppMenu parentMenu = null;
                                                        DeliveryAppSubMenu parentSubMenu = null;
                                                        // Collects text lines seen before the first item is
                                                        // created, with no spaces added, for use as a prefix
                                                        // on the next menu-line or sub-item name that is
                                                        // built.
                                                        string nameAppender = string.Empty;
                                                        for (; i < sepratorIndex1; ++i)
                                                        {
                                                            line = orderLines.ElementAt(i);
                                                            string srcLine = line.Trim();
                                                            if (!string.IsNullOrEmpty(srcLine))
                                                            {
                                                                // 메뉴 구분
                                                                Match matchMenu = Regex.Match(line, mPatternLine);
                                                                if (matchMenu != null && matchMenu.Success)
                                                                {
                                                                    continue;
                                                                }

                                                                // Worked through "Menu 2 ￦18,000": the amount
                                                                // "￦18,000" parses to 18000 and is cut off. The
                                                                // remaining trailing "2 " gives count 2, and what is
                                                                // left, "Menu", is the name, so price = 18000 / 2 =
                                                                // 9000.
                                                                matchMenu = Regex.Match(line, mPatternMenu);
                                                                if (matchMenu != null && matchMenu.Success)
                                                                {
                                                                    string menuName = string.Empty;
                                                                    int menuCount = -1;
                                                                    int menuAmount = -1;
                                                                    int menuPrice = -1;
                                                                    // 수량
                                                                    Match matchMenuAmount = Regex.Match(line, mPatternMoney);
                                                                    if (matchMenuAmount != null && matchMenuAmount.Success)
                                                                    {
                                                                        menuAmount = parseNumber(matchMenuAmount.Value.Trim(), 0);
                                                                        line = Regex.Replace(line, mPatternMoney, string.Empty);
                                                                    }
                                                                    // 수량
                                                                    //0001234123456123451234561234561 타이 칵테일1(7000W+500W+500W)2키위라임허니티2027000,00014,000
                                                                    // 이런 경우도 있다.....
                                                                    Match matchMenuCount = Regex.Match(line, mPatternMenuCount);
                                                                    if (matchMenuCount != null && matchMenuCount.Success)
                                                                    {
                                                                        menuCount = parseNumber(matchMenuCount.Value.Trim(), 0);
                                                                        line = Regex.Replace(line, mPatternMenuCount, string.Empty);
                                                                    }
                                                                    // Integer division, so a remainder is dropped. A
                                                                    // count of 0 throws DivideByZeroException, and the
                                                                    // outer catch then makes parser return null.
                                                                    menuPrice = menuAmount / menuCount;
                                                                    // 메뉴명
                                                                    menuName = line.Trim();

                                                                    DeliveryAppMenu dm = new DeliveryAppMenu
                                                                    {
                                                                        name = string.IsNullOrEmpty(nameAppender) ? menuName.Trim() : nameAppender + menuName.Trim(),
                                                                        quantity = menuCount,
                                                                        amount = menuAmount,
                                                                        // #SE - 2640 [서빙오더프린터]땡겨요 플랫폼 메뉴 단가 오류 수정
                                                                        price = menuPrice,
                                                                        subMenu = null
                                                                    };
                                                                    listMenu.Add(dm);
                                                                    // The new item becomes the parent for └ lines that
                                                                    // follow, and any previous sub-item context and name
                                                                    // prefix are cleared.
                                                                    parentMenu = dm;
                                                                    parentSubMenu = null;
                                                                    nameAppender = string.Empty;
                                                                    continue;
                                                                }


                                                                // 배달비 문자 제거 와 가격  파싱
                                                                Match matchMenuDeliveryCharge = Regex.Match(line, mParttenMenuDeliveryCharge);
                                                                if (matchMenuDeliveryCharge != null && matchMenuDeliveryCharge.Success)
                                                                {
                                                                    string menuName = string.Empty;
                                                                    int menuCount = 1;
                                                                    int menuAmount = 0;
                                                                    int menuPrice = 0;
                                                                    // 수량
                                                                    Match matchMenuAmount = Regex.Match(line, mPatternMoney);
                                                                    if (matchMenuAmount != null && matchMenuAmount.Success)
                                                                    {
                                                                        menuAmount = parseNumber(matchMenuAmount.Value.Trim(), 0);
                                                                        menuPrice = menuAmount / menuCount;
                                                                        line = Regex.Replace(line, mPatternMoney, string.Empty);
                                                                    }
                                                                    // 메뉴명
                                                                    menuName = Regex.Replace(line.Trim(), mParttenMenuDeliveryChargeMenuNameFilter, string.Empty);

                                                                    DeliveryAppMenu dm = new DeliveryAppMenu
                                                                    {
                                                                        name = menuName,
                                                                        quantity = menuCount,
                                                                        amount = menuAmount,
                                                                        // #SE - 2640 [서빙오더프린터]땡겨요 플랫폼 메뉴 단가 오류 수정
                                                                        price = menuPrice,
                                                                        subMenu = null
                                                                    };
                                                                    listMenu.Add(dm);
                                                                    // It also becomes the parent, so └ lines after it
                                                                    // attach to the charge item; nameAppender is left
                                                                    // unchanged.
                                                                    parentMenu = dm;
                                                                    parentSubMenu = null;
                                                                }
                                                                else
                                                                {
                                                                    // 배달대행비 는 메뉴와 추가 옵션 수량 가격이 같이 오기때문에 상위 메뉴로 셋을 하지 않음.
                                                                    // 중첩메뉴 설정
                                                                    // └
                                                                    Match matchSubMenu = Regex.Match(line, mPatternMenuSub);
                                                                    // A └ line under an existing item adds a sub-item
                                                                    // with quantity 1 and price 0. It is named by the
                                                                    // text after the marker plus any pending prefix, and
                                                                    // the sub-item list is created on first use.
                                                                    if (matchSubMenu != null && matchSubMenu.Success && parentMenu != null)
                                                                    {
                                                                        if (parentMenu.subMenu == null)
                                                                        {
                                                                            parentMenu.subMenu = new List<DeliveryAppSubMenu>();
                                                                        }
                                                                        line = Regex.Replace(line, mPatternMenuSub, string.Empty);

                                                                        string menuName = string.Empty;
                                                                        int menuCount = 1;
                                                                        int menuPrice = 0;
                                                                        // 서브메뉴명
                                                                        menuName = line.Trim();

                                                                        DeliveryAppSubMenu dsm = new DeliveryAppSubMenu
                                                                        {
                                                                            name = string.IsNullOrEmpty(nameAppender) ? menuName.Trim() : nameAppender + menuName.Trim(),
                                                                            quantity = menuCount,
                                                                            price = menuPrice
                                                                        };

                                                                        parentMenu.subMenu.Add(dsm);
                                                                        parentSubMenu = dsm;
                                                                        nameAppender = string.Empty;
                                                                    }
                                                                    else if (parentMenu == null)
                                                                    {
                                                                        nameAppender += srcLine;
                                                                        continue;
                                                                    }
                                                                    else if (parentSubMenu != null)
                                                                    {
                                                                        // 중첩메뉴 파싱에 실패했다면, 줄바꿈 처리
                                                                        parentMenu.name += srcLine;
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // 합계 가격
                                                Match matchAmount = Regex.Match(line, mPatternAmountFilter);
                                                if (matchAmount != null && matchAmount.Success)
                                                {
                                                    string amountStr = filterPriceString(Regex.Replace(line, mPatternAmountFilter, string.Empty));
                                                    amount = parseNumber(amountStr, -1);

                                                    // 결제 타입
                                                    payment = parsePayment(line.Trim());
                                                }
                                            }
                                        }

                                    }
                                }
                                // Built from whatever was gathered, even when no header matched.
                                // In that case orderPaperType stays Unknown and every other field
                                // keeps its initial value.
                                return new OrderPaper()
                                {
                                    rawData = receivedPage,
                                    orderType = orderType,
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
                            }
                        }
                    }
                }
            }
            catch (Exception /*e*/)
            {
                // Don't do anything.
            }

            return null;
        }

    }
}
