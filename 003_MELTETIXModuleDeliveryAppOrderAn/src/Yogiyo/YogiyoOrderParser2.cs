/*
 * Turns raw page bytes into an OrderPaper holding store, date, order numbers, address, phone,
 * payment, request, menu items with their options, and total. parser reads one page layout and
 * hands the same bytes to parserNew as soon as it meets a customer-copy or store-copy marker line.
 * Both decode the bytes through SerialPrintParser, split the first non-empty text block into
 * lines, and walk them with a single index that the field branches move forward to consume wrapped
 * lines, often up to the next dash separator. Fields collect in local variables, menu rows become
 * items and options as they are read, and a final step picks the order sub-type. The class keeps
 * no mutable state; exceptions are swallowed and turn into a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo
{
    public class YogiyoOrderParser2
    {
        /// <summary>
        /// Money token at the very end of a line: an optional ￦ sign, an optional sign, then digits
        /// and commas that must end in a digit. "12,000" and "￦-500" match; a trailing comma does
        /// not. It is spliced into mPatternMenu and mPatternMenuDeliveryCharge below.
        /// </summary>
        private static readonly string mPatternMoney = "￦?[+-]?[\\d,]*[\\d]$";
        /// <summary>
        /// Label-prefix patterns are anchored at line start and allow any amount of whitespace
        /// between the words and around the colon. The parsers use each one twice: Regex.Match
        /// recognises the line, and Regex.Replace with the same pattern cuts the label off so only
        /// the value is left.
        /// </summary>
        private static readonly string mPatternOrderShop = "^주문\\s{0,}매장\\s{0,}:\\s{0,}";
        /// <summary>
        /// The alternation group accepts either of two words after the first one, so both forms of
        /// the date label end up in orderDateTime.
        /// </summary>
        private static readonly string mPatternOrderDate = "^주문\\s{0,}(일시|일자)\\s{0,}:\\s{0,}";
        private static readonly string mPatternOrderNumber = "^주문\\s{0,}번호\\s{0,}:\\s{0,}";
        /// <summary>
        /// Same prefix as mPatternOrderNumber, but a '#' and at least one digit must follow the
        /// colon. parserNew uses this to send such values to orderSerialNumber instead of
        /// orderNumber. The end is not anchored, so text after the digits is still allowed.
        /// </summary>
        private static readonly string mPatternOrderNumber2 = "^주문\\s{0,}번호\\s{0,}:\\s{0,}#\\d{1,}";
        private static readonly string mPatternDeliveryAddress = "^배달\\s{0,}주소\\s{0,}:\\s{0,}";
        /// <summary>
        /// Phone label with two alternative words. parser also uses it as the stop pattern when it
        /// joins wrapped delivery-address lines.
        /// </summary>
        private static readonly string mPatternPhone = "^(전화|연락처)\\s{0,}:\\s{0,}";
        /// <summary>
        /// Separator line: two or more dashes at line start. Nothing anchors the end, so any line
        /// that begins with "--" counts, even one with text after the dashes. The menu,
        /// order-number, origin and request sections are all bounded by lines that match this
        /// pattern.
        /// </summary>
        private static readonly string mPatternLine = "^--+-?";
        /// <summary>
        /// Menu column header, anchored at both ends. A header line with any extra text before or
        /// after it is not recognised, and then its menu block is not parsed.
        /// </summary>
        private static readonly string mPatternMenuHeader = "^메뉴명{0,}\\s{0,}수량\\s{0,}(가격|금액)$";
        /// <summary>
        /// Candidate main-menu row: it starts with a non-space character and ends with whitespace
        /// followed by a number. In the menu loops it only counts when the row is also longer than
        /// mMenuNameColumnMax bytes, or exactly that long in parserNew.
        /// </summary>
        private static readonly string mPatternMainMenu = "^\\S{1,}.{1,}[+-]?[\\d,]*(\\.?\\d*)\\s{1,}[+-]?[\\d,]*$";
        private static readonly string mPatternDeliveryFeeMenu = "/^배달료\\s{0,}:\\s{1,}[\\d,]*$/g";
        /// <summary>
        /// Option rows begin with optional spaces, a dash and at least one space. SubMenu1 only
        /// needs the row to end in a digit, SubMenu2 needs a trailing number, and SubMenu3 needs
        /// two whitespace-separated trailing numbers (quantity, then price). The bracketed class in
        /// 2 and 3 holds both \S and \s, so it accepts any character; their tails are what tells
        /// them apart.
        /// </summary>
        private static readonly string mPatternSubMenu1 = "^\\s{0,}-\\s{1,}.{1,}\\s{0,}:?\\s{0,}\\d{1,}$";
        private static readonly string mPatternSubMenu2 = "^\\s{0,}-\\s{1,}.{1,}\\s{0,}:?\\s{0,}[\\S{1,}\\s{1,}]{1,}[+-]?[\\d,]{1,}\\s{0,}$";
        private static readonly string mPatternSubMenu3 = "^\\s{0,}-\\s{1,}.{1,}\\s{0,}:?\\s{0,}[\\S{1,}\\s{1,}]{1,}[+-]?[\\d,]{1,}\\s{1,}[+-]?[\\d,]{1,}$";
        /// <summary>
        /// Removes the leading dash and spaces from an option row, leaving the option name.
        /// </summary>
        private static readonly string mPatternSubPrefix = "^\\s{0,}-\\s{1,}";
        /// <summary>
        /// Total-amount label. The text left after Regex.Replace goes to parseNumber.
        /// </summary>
        private static readonly string mPatternAmount = "^\\s{0,}합계\\s{0,}:\\s{0,}";
        /// <summary>
        /// Trailing number with at least one whitespace character before it. Match.Index points at
        /// that whitespace, so Substring(0, Index) removes both the number and the gap. Applying
        /// the pattern again to the shortened row finds the next number to the left: a row ending
        /// "2  18,000" first yields the 18,000 column, then the 2.
        /// </summary>
        private static readonly string mPatternNumber = "\\s{1,}[+-]?[\\d,]*(\\.?\\d*)$";
        /// <summary>
        /// Code page 949. It is used here only to measure how many bytes a menu row takes; in this
        /// encoding a Hangul character counts as two bytes and an ASCII character as one.
        /// </summary>
        private static readonly Encoding mEncodingEucKr = Encoding.GetEncoding(949);
        /// <summary>
        /// Compared with the byte length of a right-trimmed row. Example: 16 Hangul characters make
        /// 32 bytes, which is over the limit, while 15 Hangul plus one space make exactly 31.
        /// parser needs more than 31 bytes to read a priced row; parserNew also has a rule for
        /// exactly 31.
        /// </summary>
        private static readonly int mMenuNameColumnMax = 31; //메뉴명 컬럼 길이 부터 1줄 넘기는 기준
        private static readonly string mPatternPhone1 = "^\\d{2,4}-\\d{3,4}-\\d{4}$";
        private static readonly string mPatternPhone2Filter = "^(전화|연락처)\\s{0,}:\\s{0,}";
        /// <summary>
        /// Interpolated strings double their braces, so {{9,12}} becomes the quantifier {9,12} in
        /// the finished pattern. Static initialisers run in declaration order, so any field spliced
        /// in here or below must stay declared above the field that uses it; otherwise it is still
        /// null and adds nothing to the string.
        /// </summary>
        private static readonly string mPatternPhone2 = $"{mPatternPhone2Filter}\\d{{9,12}}$";
        private static readonly string mPatternMenu = $"^\\d{{1,}}\\s{{1,}}.{{1,}}{mPatternMoney}";
        private static readonly string mPatternMenuContinue = "^\\s{3}";
        private static readonly string mPatternMenuCount = "^\\d{1,}\\s{1,}";
        private static readonly string mPatternMenuSubContinue = "^\\s{6}";
        /// <summary>
        /// Sub-row continuation: exactly six leading spaces, then any text, then an optional money
        /// amount at the end of the row.
        /// </summary>
        private static readonly string mPatternMenuSub = $"{mPatternMenuSubContinue}.{{1,}}(￦?[+-]?[\\d,]*[\\d])?$";
        private static readonly string mPatternMenuDeliveryChargeMenuNameFilter = "\\s{0,}:$";
        /// <summary>
        /// Delivery-fee row: the label, optional spaces, a colon, at least one space, then the
        /// mPatternMoney tail.
        /// </summary>
        private static readonly string mPatternMenuDeliveryCharge = $"^배달료\\s{{0,}}:\\s{{1,}}{mPatternMoney}";
        /// <summary>
        /// Time of day at line end, with one of two prefix words and one- or two-digit hour and
        /// minute parts.
        /// </summary>
        private static readonly string mPatternOrderTime = "(오전|오후)\\s{0,}\\d{1,2}:\\d{1,2}$";

        /// <summary>
        /// The payment patterns are anchored at both ends, so the text must be nothing but the
        /// payment phrase; leading or trailing spaces make the match fail. The card pattern also
        /// accepts optional parentheses and an optional word before the card word.
        /// </summary>
        private static readonly string mPatternPaymentTypePrepaid = "^요기요\\s{0,}결제\\s{0,}완료$";
        private static readonly string mPatternPaymentTypeCard = "^현장\\s{0,}\\(?\\s{0,}(신용)?\\s{0,}카드\\s{0,}\\)?\\s{0,}결제$";
        private static readonly string mPatternPaymentTypeCash = "^현장\\s{0,}\\(?\\s{0,}현금\\s{0,}\\)?\\s{0,}결제$";

        /// <summary>
        /// Origin and exchange-code labels. Stripping the exchange-code label leaves the value
        /// stored in orderNumberSub.
        /// </summary>
        private static readonly string mPatternFoodOrigin = "^\\s{0,}원산지\\s{0,}정보\\s{0,}:";
        private static readonly string mPatternExchangeCode = "^\\s{0,}교환\\s{0,}코드\\s{0,}:\\s{0,}";
        /// <summary>
        /// Takeout line: the parenthesised suffix is optional and may repeat, and the end is not
        /// anchored, so any line that starts with the takeout words matches. The two patterns after
        /// it must match the whole line apart from surrounding whitespace.
        /// </summary>
        private static readonly string mPatternTakeout = "^\\s{0,}테이크\\s{0,}아웃\\s{0,}(\\(방문\\)){0,}";
        private static readonly string mPatternYogiyoExpress = "^\\s{0,}요기요\\s{0,}익스프레스\\s{0,}$";
        private static readonly string mPatternYogiyoTogo = "^\\s{0,}요기요\\s{0,}포장\\s{0,}$";

        /// <summary>
        /// A line holding only '#' followed by digits or commas, with optional spaces around it.
        /// </summary>
        private static readonly string mPatternSerialNumber = "^\\s{0,}#[\\d,]{1,}\\s{0,}$";

        /// <summary>
        /// Public, so other classes can read it: a parenthesised group at line start whose text
        /// ends with 동 before the closing bracket, followed by whitespace.
        /// </summary>
        public static readonly string mPatternAddress2Filter = "^\\(\\s{0,}.{1,}동\\s{0,}\\)\\s{1,}";
        /// <summary>
        /// Copy markers in square brackets at line start. In parser either one sends the page to
        /// parserNew; in parserNew they set orderPaperType.
        /// </summary>
        private static readonly string mPatternCustomer = "^\\s{0,}\\[고객용\\]";
        private static readonly string mPatternStore = "^\\s{0,}\\[매장용\\]";

        /// <summary>
        /// Labels with an optional colon. parserNew uses them to start the request, payment and
        /// visit-time fields.
        /// </summary>
        private static readonly string mParttenRequest = "^\\s{0,}요청\\s{0,}사항\\s{0,}:?\\s{0,}";
        private static readonly string mPatternPayment =
            "^\\s{0,}결제\\s{0,}방법\\s{0,}:?\\s{0,}";
        private static readonly string mPatternTogoVisitTime =
            "^\\s{0,}방문\\s{0,}시간\\s{0,}:?\\s{0,}";

        /// <summary>
        /// Plain substrings, not regex patterns. They are searched with IndexOf and their Length is
        /// used to cut the address text, so the parentheses are literal characters.
        /// </summary>
        private static readonly string mLandLotBasedAddress = "(지번)";
        private static readonly string mRoadNameAddress = "(도로명)";
        /// <summary>
        /// Removes the 원 suffix, the ￦ sign, thousands commas and the KRW code, then trims, so
        /// "12,000원" becomes "12000". A null argument throws inside the try and comes back as null.
        /// </summary>
        public static string filterPriceString(string text)
        {
            try
            {
                return text.Replace("원", string.Empty).Replace("￦",string.Empty).Replace(",",string.Empty).Replace("KRW", string.Empty).Trim();
            }
            catch (Exception exception)
            {
            
            }
            return text;
        }

        /// <summary>
        /// Parses the filtered text as an int and returns defaultValue when that fails, for example
        /// for empty, fractional or out-of-range text. Null also gives defaultValue, because
        /// filterPriceString passes it through and TryParse rejects it. Example: "15,500원" gives
        /// 15500, and "-500" gives -500.
        /// </summary>
        public static int parseNumber(string text, int defaultValue)
        {
            try
            {
                if (int.TryParse(filterPriceString(text), out var res))
                { 
                    return res;
                }
            }
            catch (Exception exception)
            {
            
            }
            return defaultValue;
        }

        /// <summary>
        /// Tries the prepaid, card and cash patterns in that order and returns the first one that
        /// matches. Anything else gives Payment.Unknown, and so does null, since Regex.Match throws
        /// on a null input and the catch swallows it.
        /// </summary>
        public static DeliveryAppOrderPaper.Payment parsePayment(string text)
        {
            try
            {
                var textFilter = text;
                var match = System.Text.RegularExpressions.Regex.Match(textFilter, mPatternPaymentTypePrepaid);
                if (match != null && match.Success)
                {
                    return DeliveryAppOrderPaper.Payment.AdvancePayment;
                }
                var match1 = Regex.Match(textFilter, mPatternPaymentTypeCard);
                if (match1 != null && match1.Success)
                {
                    return DeliveryAppOrderPaper.Payment.CreditCard;
                }

                var match2 = Regex.Match(textFilter, mPatternPaymentTypeCash);
                if (match2 != null && match2.Success)
                {
                    return DeliveryAppOrderPaper.Payment.Cash;
                }

            }
            catch (Exception exception)
            {
               
            }
            return DeliveryAppOrderPaper.Payment.Unknown;
        }

        /// <summary>
        /// Same conversion as parseNumber, but the default is -1. TryParse overwrites res and sets
        /// it to 0 on failure, so a failed parse returns defaultValue and never res.
        /// </summary>
        public static int parserPrice(string text, int defaultValue = -1)
        {
            var res = -1;
            try
            {
                if (int.TryParse(filterPriceString(text), out res))
                {
                    return res;
                }
            }
            catch (Exception e)
            {
                
            }
            return defaultValue;
        }

        /// <summary>
        /// Removes dashes and spaces, then reports whether what is left starts with "050". A null
        /// argument throws inside the try and gives false.
        /// </summary>
        public static bool isEncryptedPhoneNumber(string phone)
        {
            try
            {
                return phone.Replace("-", string.Empty).Replace(" ", string.Empty).Trim().IndexOf("050") == 0;
            }
            catch (Exception exception)
            {
              
                
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the first separator line after index, or -1 when none follows.
        /// index + 1 may equal the array length, which gives -1; a larger value makes FindIndex
        /// throw and the method returns -99. Callers check the result with &gt; 0 or &gt;= 0 before
        /// using it.
        /// </summary>
        private static int findNextLineSeprate(string[] orderLines, int index)
        {
            try
            {
                return Array.FindIndex(orderLines, index + 1,
                    t =>
                    {
                        var match = new Regex(mPatternLine).Match(t);
                        return match.Success;
                    });
            }
            catch (Exception exception)
            {
               
            }
            return -99;
        }

        private static int parseText(string[] orderLines, string matchPattenNext, ref int index, ref string text)
        {
            try
            {
                // Start at the line after the one the caller has already read.
                index++;
                while (index < orderLines.Length)
                {
                    var lineNext = orderLines.ElementAt(index);
                    var match = Regex.Match(lineNext, matchPattenNext);
                    if (match != null && match.Success)
                    {
                        break;
                    }

                    // Lines are joined with no space between them, so text split across two
                    // printed lines is rejoined as it was printed.
                    text = text + lineNext;
                    index++;
                }

                // Step back one line so the caller's loop increment does not skip the stopping
                // line. When nothing was appended, index ends where it started.
                index--;
                return 0;
            }
            catch (Exception exception)
            {
                
            }
            return -99;
        }

        /// <summary>
        /// Entry point for a received page. It returns null with testPrint set for a test page, and
        /// null when no text could be parsed or when any step throws. Otherwise it returns an
        /// OrderPaper built from the first non-empty text block. A page that carries a copy marker
        /// is parsed by parserNew instead.
        /// </summary>
        public static OrderPaper parser(byte[] receivedPage, out bool testPrint)
        {
            // testPrint has to be assigned before any return. Here it becomes true only through
            // the two test-page checks below, or through parserNew.
            testPrint = false;
            try
            {
                // A length over ten bytes makes indexes 0 to 10 available for the byte checks
                // below.
                if (receivedPage != null && receivedPage.Length > 10)
                {
                    // If the first byte and the bytes from offset six hold one of two specific
                    // byte sequences, the first six bytes are zeroed in place before decoding. The
                    // caller's array is modified, and this modified array is what rawData stores
                    // and what parserNew receives.
                    if (receivedPage[0] == (byte) 0x02 && receivedPage[6] == (byte) 0x5B)
                    {
                        Array.Clear(receivedPage, 0, 6);
                    }
                    else if (receivedPage[0] == (byte) 0x02 && receivedPage[6] == (byte) 0x54 &&
                             receivedPage[7] == (byte) 0x65 && receivedPage[8] == (byte) 0x73
                             && receivedPage[9] == (byte) 0x74 && receivedPage[10] == (byte) 0x20)
                    {
                        Array.Clear(receivedPage, 0, 6);
                    }
                }
                // SerialPrintParser decodes the bytes and splits them into text blocks. Only the
                // first block that is non-empty after trimming gets parsed, because that block's
                // branch ends with a return.
                var lines = SerialPrintParser.getText(SerialPrintParser.convertUTF8toAnsi(receivedPage));
                if (lines != null)
                {
                    foreach (var text in lines)
                    {
                        // A block that begins with the test-print phrase and is shorter than 20
                        // characters marks a test page.
                        if (text.IndexOf("Test print") == 0 && text.Length < 20)
                        {
                            testPrint = true;
                            return null;
                        }
                        // A block that contains three fixed texts, each found after its first
                        // character, is also treated as a test page.
                        if (text.IndexOf("테스트 주문") > 0 && text.IndexOf("2023년 01월 01일")>0 && text.IndexOf("요기요시 요기요구")>0)
                        {
                            testPrint = true;
                            return null;
                        }
                        // Line endings are normalised to \n and stray \r characters are removed,
                        // so Split gives one entry per printed line. Trimming the block removes
                        // leading and trailing blank lines.
                        var textFilter = text.Replace("\r\n", "\n").Replace("\r", string.Empty).Trim();
                        if (!string.IsNullOrEmpty(textFilter))
                        {
                            var orderLines = textFilter.Split(new char[]
                            {
                                '\n',
                            });
                            // Per-page accumulators. In parser, orderType stays Delivery,
                            // orderPaperType stays Unknown and roadNameAddress stays empty,
                            // because nothing below assigns them.
                            var orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Unknown;
                            var orderType = DeliveryAppOrderPaper.OrderType.Delivery;
                            DeliveryAppOrderPaper.OrderTypeSub? orderTypeSub = null;
                            var payment = DeliveryAppOrderPaper.Payment.Unknown;
                            var request = string.Empty;
                            var orderNumber = string.Empty;
                            var orderNumberSub = string.Empty;
                            var orderDateTime = string.Empty;
                            var orderStore = string.Empty;
                            var landLotBasedAddress = string.Empty;
                            var roadNameAddress = string.Empty;
                            var phone = string.Empty;
                            var foodOrigin = string.Empty;
                            var exchangeCode = string.Empty;
                            var togoVisitTime = string.Empty;
                            var expressType = string.Empty;
                            var orderSerialNumber = string.Empty;
                            
                            var menu = new List<DeliveryAppMenu>();
                            // Stays -1 when the page has no total line or its value does not
                            // parse.
                            var amount = -1;
                            if (orderLines != null && orderLines.Length != 0)
                            {
                                // The branch bodies share i and move it forward past the lines
                                // they consume. They leave it on the last consumed line or on a
                                // separator, so the loop's i++ continues after them.
                                for (var i = 0; i < orderLines.Length; i++)
                                {
                                    var line = orderLines.ElementAt(i);
                                    if (string.IsNullOrEmpty(line))
                                    {
                                        continue;
                                    }

                                    // After a separator, jump to the next non-empty line and
                                    // handle it in the same iteration. If only blank lines remain,
                                    // continue skips the separator and the loop then passes over
                                    // the blanks.
                                    var match = Regex.Match(line, mPatternLine);
                                    if (match != null && match.Success)
                                    {
                                        var lineValidIndex = Array.FindIndex(orderLines, i + 1, o => !string.IsNullOrEmpty(o));
                                        if (lineValidIndex < 0)
                                        {
                                            continue;
                                        }

                                        i = lineValidIndex;
                                        line = orderLines.ElementAt(i);
                                    }
                                    // A copy marker found at any point means parserNew reparses
                                    // the whole page from its bytes, and everything gathered here
                                    // so far is discarded.
                                    var matchPatternCustomer = Regex.Match(line, mPatternCustomer);
                                    if (matchPatternCustomer != null && matchPatternCustomer.Success)
                                    {
                                        return
                                             parserNew(receivedPage, out testPrint);
                                    }
                                    var matchPatternStore = Regex.Match(line, mPatternStore);
                                    if (matchPatternStore != null && matchPatternStore.Success)
                                    {
                                        return
                                             parserNew(receivedPage, out testPrint);
                                    }

                                    // The store name may wrap: parseText appends the following
                                    // lines until the order-date line appears.
                                    var matchOrderShop = Regex.Match(line, mPatternOrderShop);
                                    if (matchOrderShop != null && matchOrderShop.Success)
                                    {
                                        orderStore = Regex.Replace(line, mPatternOrderShop, string.Empty).Trim();
                                        parseText(orderLines, mPatternOrderDate, ref i, ref orderStore);
                                        orderStore = orderStore.Trim();
                                        continue;
                                    }

                                    // The date may wrap across lines up to the order-number line.
                                    var matchOrderDate = Regex.Match(line, mPatternOrderDate);
                                    if (matchOrderDate != null && matchOrderDate.Success)
                                    {
                                        orderDateTime = Regex.Replace(line, mPatternOrderDate, string.Empty).Trim();
                                        parseText(orderLines, mPatternOrderNumber, ref i, ref orderDateTime);
                                        orderDateTime = orderDateTime.Trim();
                                        continue;
                                    }
                                    // The order number is read from its own line only. The lines
                                    // from here to the next separator are then checked for an
                                    // exchange code, a '#' serial line, a takeout block and an
                                    // express marker; any other line in that range is ignored.
                                    var matchOrderNumber = Regex.Match(line, mPatternOrderNumber);
                                    if (matchOrderNumber != null && matchOrderNumber.Success)
                                    {
                                        orderNumber = Regex.Replace(line, mPatternOrderNumber, string.Empty)
                                            .Trim();
                                        orderNumber = orderNumber.Trim();
                                        var lineNextSeparate = findNextLineSeprate(orderLines, i);
                                        // The range is scanned only when a separator follows. With
                                        // -1 or -99 nothing after the number line is looked at
                                        // here, and the outer loop continues with the next line.
                                        if (lineNextSeparate > 0)
                                        {
                                            i++;
                                            for (; i < lineNextSeparate; i++)
                                            {
                                                var subLine =
                                                    orderLines.ElementAt(i);
                                                var matchExchangeCode =
                                                    Regex.Match(subLine, mPatternExchangeCode);
                                                if (matchExchangeCode != null && matchExchangeCode.Success)
                                                {
                                                    // exchangeCode keeps the whole trimmed line, label
                                                    // included, and that line is what later replaces the
                                                    // address for takeout orders; orderNumberSub keeps
                                                    // only the value.
                                                    exchangeCode = subLine.Trim();
                                                    orderNumberSub =
                                                        Regex.Replace(subLine, mPatternExchangeCode, string.Empty)
                                                            .Trim();
                                                    continue;
                                                }
                                                // A line with only '#' and digits is kept as the
                                                // serial number, '#' included.
                                                var matchOrderSerialNumber =
                                                    Regex.Match(subLine, mPatternSerialNumber);
                                                if (matchOrderSerialNumber != null && matchOrderSerialNumber.Success)
                                                {
                                                    orderSerialNumber=subLine.Trim();
                                                    continue;
                                                }
                                                // A takeout line takes every remaining line up to
                                                // the separator into togoVisitTime, joined with
                                                // single spaces. The inner loop then ends, and after
                                                // the i-- below and the outer i++ the scan resumes
                                                // right after the separator.
                                                var matchTogoVisitTime =
                                                    Regex.Match(subLine, mPatternTakeout);
                                                if (matchTogoVisitTime != null && matchTogoVisitTime.Success &&
                                                    lineNextSeparate > 0)
                                                {
                                                    togoVisitTime = subLine.Trim();
                                                    i++;
                                                    for (; i < lineNextSeparate; i++)
                                                    {
                                                        togoVisitTime += " " + orderLines.ElementAt(i);
                                                    }

                                                    togoVisitTime = togoVisitTime.Trim();
                                                    continue;
                                                }
                                                // An express marker line is kept as it is; the final
                                                // step only checks that it is non-empty.
                                                var matchExpressType =
                                                    Regex.Match(subLine, mPatternYogiyoExpress);
                                                if (matchExpressType != null && matchExpressType.Success)
                                                {
                                                    expressType = subLine.Trim();
                                                    continue;
                                                }
                                            }

                                            // Undo the last step. When the range was scanned
                                            // without a takeout line, the outer i++ then lands on
                                            // the separator itself, and the separator branch moves
                                            // on to the next non-empty line.
                                            i--;
                                        }

                                        continue;
                                    }

                                    // In this layout the whole delivery address, including wrapped
                                    // lines up to the phone line, goes into landLotBasedAddress.
                                    var matchDeliveryAddress = Regex.Match(line, mPatternDeliveryAddress);
                                    if (matchDeliveryAddress != null && matchDeliveryAddress.Success)
                                    {
                                        landLotBasedAddress =
                                            Regex.Replace(line, mPatternDeliveryAddress, string.Empty).Trim();
                                        parseText(orderLines, mPatternPhone, ref i, ref landLotBasedAddress);
                                        landLotBasedAddress = landLotBasedAddress.Trim();
                                        continue;
                                    }

                                    var matchPhone = Regex.Match(line, mPatternPhone);
                                    if (matchPhone != null && matchPhone.Success)
                                    {
                                        phone = Regex.Replace(line, mPatternPhone, string.Empty)
                                            .Trim();
                                        // The phone text may wrap up to the next separator; dashes
                                        // are removed only after the lines are joined.
                                        parseText(orderLines, mPatternLine, ref i, ref phone);
                                        phone = phone.Replace("-", string.Empty).Trim();
                                        continue;
                                    }

                                    // Menu block: the rows lie between the separator after the
                                    // header and the separator after that. If either separator is
                                    // missing, nothing is parsed and the loop moves on from the
                                    // header line.
                                    var matchPatternMenuHeader = Regex.Match(line, mPatternMenuHeader);
                                    if (matchPatternMenuHeader != null && matchPatternMenuHeader.Success)
                                    {
                                        var itemHeaderNext = findNextLineSeprate(orderLines, i);
                                        var itemTailNext = findNextLineSeprate(orderLines, itemHeaderNext + 1);
                                        if (itemHeaderNext >= 0 && itemTailNext >= 0)
                                        {
                                            // After this loop i rests on the closing separator, or
                                            // on a separator row that triggered the break, so the
                                            // outer i++ moves past it.
                                            i = itemHeaderNext + 1;
                                            DeliveryAppMenu orderMenuItem = null;
                                            DeliveryAppSubMenu orderMenuSub = null;
                                            for (; i < itemTailNext; i++)
                                            {
                                                var line2 = orderLines[i];
                                                line = line2.TrimEnd();
                                                var tempLine = line;
                                                // Rows are measured in code-page-949 bytes after the
                                                // right side is trimmed; only length2 feeds the
                                                // decisions below.
                                                var length = mEncodingEucKr.GetBytes(line2)
                                                    .Length;
                                                var length2 = mEncodingEucKr.GetBytes(line).Length;
                                                var matchLine = Regex.Match(tempLine, mPatternLine);
                                                if (matchLine != null && matchLine.Success)
                                                {
                                                    break;
                                                }

                                                var matchPatternMainMenu = Regex.Match(tempLine, mPatternMainMenu);
                                                var matchPatterNumber = Regex.Match(tempLine, mPatternNumber);
                                                // Priced main row: longer than mMenuNameColumnMax
                                                // bytes and ending in a number. The last number is
                                                // the amount. After it is cut off, the next number
                                                // to the left is the quantity and the rest is the
                                                // name. Example: a long row ending "2" and "18,000"
                                                // gives amount 18000, quantity 2 and price 9000.
                                                if (length2 > mMenuNameColumnMax && matchPatternMainMenu != null &&
                                                    matchPatternMainMenu.Success && matchPatterNumber != null &&
                                                    matchPatterNumber.Success)
                                                {
                                                    // Commas and currency marks are removed before the
                                                    // amount is parsed. If parsing fails, the row falls
                                                    // through to the option check below.
                                                    var patternNumberStr = filterPriceString(matchPatterNumber.Value);
                                                    var number = 0;
                                                    string name;
                                                    var quantity = -1;
                                                    var amount1 = -1;
                                                    var price = -1;
                                                    if (int.TryParse(patternNumberStr, out number))
                                                    {
                                                        amount1 = number;
                                                        // Cut off the amount column so that the next
                                                        // mPatternNumber match finds the quantity column.
                                                        tempLine = tempLine.Substring(0, matchPatterNumber.Index).Trim();
                                                        var match5 = Regex.Match(tempLine, mPatternNumber);
                                                        if (int.TryParse(filterPriceString(match5.Value), out number))
                                                        {
                                                            quantity = number;
                                                            name = tempLine.Substring(0, match5.Index).Trim();
                                                        }
                                                        else
                                                        {
                                                            // There is no quantity column: match5 failed, its
                                                            // Value is empty, and TryParse rejected it. So the
                                                            // row counts as one item and the whole remainder is
                                                            // the name.
                                                            quantity = 1;
                                                            name = tempLine.Trim();
                                                        }

                                                        // Integer division gives the unit price, rounded
                                                        // down: 10000 over quantity 3 gives 3333. A quantity
                                                        // of 0 makes the division throw, and the outer catch
                                                        // then returns null for the whole page.
                                                        price = amount1 / quantity;
                                                        var deliveryAppMenu = new DeliveryAppMenu()
                                                        {
                                                            name = name,
                                                            quantity = quantity,
                                                            amount = amount1,
                                                            price = price,
                                                            subMenu = null
                                                        };
                                                        menu.Add(deliveryAppMenu);
                                                        // Later option rows and wrapped lines attach to this
                                                        // item. Clearing orderMenuSub sends wrapped text to
                                                        // the item name until an option appears.
                                                        orderMenuItem = deliveryAppMenu;
                                                        orderMenuSub = null;
                                                        continue;
                                                    }
                                                }

                                                // An option row needs a current main item. An option
                                                // row that comes before the first item falls through
                                                // both branches and is dropped.
                                                var matchPattenSubMenu1 = Regex.Match(line, mPatternSubMenu1);
                                                var matchPattenSubMenu2 = Regex.Match(line, mPatternSubMenu2);
                                                if (matchPattenSubMenu1 != null && matchPattenSubMenu1.Success && orderMenuItem != null)
                                                {
                                                    if (orderMenuItem.subMenu == null)
                                                    {
                                                        orderMenuItem.subMenu = new List<DeliveryAppSubMenu>();
                                                    }

                                                    var line4 = tempLine.TrimStart();
                                                    var quantity = 0;
                                                    var price = -1;
                                                    // A wide option row that ends in a number gets that
                                                    // number as its price and a quantity of 1, and its
                                                    // name is the text before the number. Otherwise the
                                                    // option keeps quantity 0 and price -1, and its name
                                                    // is the whole row.
                                                    if (length2 > mMenuNameColumnMax &&
                                                        matchPattenSubMenu2 != null &&
                                                        matchPattenSubMenu2.Success)
                                                    {
                                                        var match7 = Regex.Match(line, mPatternNumber);
                                                        if (match7 != null && match7.Success)
                                                        {
                                                            int number;
                                                            if (int.TryParse(filterPriceString(match7.Value),
                                                                    out number))
                                                            {
                                                                price = number;
                                                                quantity = 1;
                                                                line4 = line.Substring(0, match7.Index).Trim();
                                                            }
                                                        }
                                                    }

                                                    var deliveryAppSubMenu = new DeliveryAppSubMenu()
                                                    {
                                                        name = Regex.Replace(line4, mPatternSubPrefix, string.Empty),
                                                        quantity = quantity,
                                                        price = price
                                                    };
                                                    orderMenuItem.subMenu.Add(deliveryAppSubMenu);
                                                    orderMenuSub = deliveryAppSubMenu;
                                                }
                                                else if (orderMenuItem != null)
                                                {
                                                    // Any other row inside the block is treated as
                                                    // wrapped text. It is appended without a space to
                                                    // the latest option if there is one, otherwise to
                                                    // the item name. Rows that come before the first
                                                    // item are dropped.
                                                    if (orderMenuSub == null)
                                                    {
                                                        orderMenuItem.name += tempLine;
                                                    }
                                                    else
                                                    {
                                                        orderMenuSub.name += tempLine.TrimStart();
                                                    }
                                                }
                                            }
                                        }

                                        continue;
                                    }

                                    // Total line: the value after the label is parsed. If it is
                                    // not a plain int, amount is -1.
                                    var matchAmount = Regex.Match(line, mPatternAmount);
                                    if (matchAmount != null && matchAmount.Success)
                                    {
                                        var amountStr = Regex.Replace(line, mPatternAmount, string.Empty);
                                        amount = parseNumber(filterPriceString(amountStr), -1);
                                        continue;
                                    }

                                    // Until a payment phrase has been found, every line that
                                    // reaches this point is tested as a whole against the payment
                                    // patterns. The first recognised line is consumed here, and
                                    // later lines skip this check.
                                    if (payment == DeliveryAppOrderPaper.Payment.Unknown)
                                    {
                                        payment = parsePayment(line);
                                        if (payment != DeliveryAppOrderPaper.Payment.Unknown)
                                        {
                                            continue;
                                        }
                                    }

                                    // Origin text is the remainder after the label plus every line
                                    // up to the next separator, joined without spaces. There is no
                                    // continue, so the line then goes on to the request checks
                                    // below with i left at that separator.
                                    var matchPatternFoodOrigin = Regex.Match(line, mPatternFoodOrigin);
                                    if (matchPatternFoodOrigin != null && matchPatternFoodOrigin.Success)
                                    {
                                        var lineNex = findNextLineSeprate(orderLines, i);
                                        if (lineNex > 0)
                                        {
                                            foodOrigin = Regex.Replace(line, mPatternFoodOrigin, string.Empty).Trim();
                                            i++;
                                            for (; i < lineNex; i++)
                                            {
                                                foodOrigin += orderLines.ElementAt(i);
                                            }

                                            if (!string.IsNullOrEmpty(foodOrigin))
                                            {
                                                foodOrigin = foodOrigin.Trim();
                                            }
                                        }
                                    }

                                    // The free-text request is collected only after a phone number
                                    // or address has been read, and only once per page.
                                    if (string.IsNullOrEmpty(phone) && string.IsNullOrEmpty(landLotBasedAddress))
                                    {
                                        continue;
                                    }

                                    if (!string.IsNullOrEmpty(request))
                                    {
                                        continue;
                                    }

                                    // The request starts at the current line and runs up to the
                                    // next separator, with lines joined without spaces. i ends on
                                    // that separator, which the loop's i++ then skips. If no
                                    // separator follows, nothing is stored.
                                    var lineNext2 = findNextLineSeprate(orderLines, i);
                                    if (lineNext2 > 0)
                                    {
                                        for (; i < lineNext2; i++)
                                        {
                                            request += orderLines.ElementAt(i);
                                        }

                                        if (!string.IsNullOrEmpty(request))
                                        {
                                            request = request.Trim();
                                        }
                                    }
                                }
                            }
                            // Order sub-type: an express marker comes first. Otherwise an exchange
                            // code or takeout text makes the order a takeout order, and if neither
                            // is present the sub-type stays null.
                            if (!string.IsNullOrEmpty(expressType))
                            {
                                orderTypeSub=DeliveryAppOrderPaper.OrderTypeSub.YogiyoExpress;
                            }
                            else if (!string.IsNullOrEmpty(exchangeCode) ||
                                     !string.IsNullOrEmpty(togoVisitTime))
                            {
                                orderTypeSub=DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                                
                                // For takeout orders the parsed address is replaced by the
                                // exchange-code line and the takeout text joined with ", ". With
                                // both present the result is "E, V"; with only one present it is
                                // that one alone.
                                landLotBasedAddress = string.IsNullOrEmpty(exchangeCode) ? "" : exchangeCode;
                                landLotBasedAddress = landLotBasedAddress +
                                                    (string.IsNullOrEmpty(landLotBasedAddress) ? "" : ", ") +
                                                    (string.IsNullOrEmpty(togoVisitTime) ? "" : togoVisitTime);
                                landLotBasedAddress = landLotBasedAddress.Trim();
                            }
                            // orderTogoNumber and orderNumberSub get the same value. rawData is
                            // the page array, including any header bytes zeroed above.
                            return new OrderPaper
                            {
                                rawData = receivedPage,
                                orderType = orderType,
                                orderTypeSub = orderTypeSub, 
                                orderPaperType = orderPaperType,
                                payment = payment,
                                request = request,
                                orderNumber = orderNumber,
                                orderNumberSub = orderNumberSub,
                                orderTogoNumber = orderNumberSub,
                                orderSerialNumber = orderSerialNumber,
                                orderDateTime = orderDateTime,
                                orderStore = orderStore,
                                landLotBasedAddress = landLotBasedAddress,
                                roadNameAddress = roadNameAddress,
                                phone = phone,
                                listMenu = menu,
                                amount = amount
                            };
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                
            }
            // Reached when there were no text blocks, when every block was blank, or after a
            // swallowed exception.
            return null;
        }

        /// <summary>
        /// Parses pages that carry a copy marker. Unlike parser, it clears no header bytes and
        /// checks only the short test-print phrase. Most fields are read from their own line alone;
        /// the address and the request are the only fields that join following lines up to a
        /// separator. Payment comes only from a labelled line, and there is no catch-all request
        /// step.
        /// </summary>
        public static OrderPaper parserNew(byte[] receivedPage, out bool testPrint)
        {
            testPrint = false;
            try
            {
                // Same decoding as parser. When parser calls this method, it passes the array it
                // has already modified.
                var lines = SerialPrintParser.getText(SerialPrintParser.convertUTF8toAnsi(receivedPage));
                if (lines != null)
                {
                    foreach (var text in lines)
                    {
                        if (text.IndexOf("Test print") == 0 && text.Length < 20)
                        {
                            testPrint = true;
                            return null;
                        }

                        // Same line-ending normalisation and block trimming as in parser.
                        var textFilter = text.Replace("\r\n", "\n").Replace("\r", string.Empty).Trim();
                        if (!string.IsNullOrEmpty(textFilter))
                        {
                            var orderLines = textFilter.Split(new char[]
                            {
                                '\n',
                            });
                            // orderPaperType is set by the copy marker lines, and orderTypeSub may
                            // already be set by a takeout marker line before the final step runs.
                            var orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Unknown;
                            var orderType = DeliveryAppOrderPaper.OrderType.Delivery;
                            DeliveryAppOrderPaper.OrderTypeSub? orderTypeSub = null;
                            var payment = DeliveryAppOrderPaper.Payment.Unknown;
                            var request = string.Empty;
                            var orderNumber = string.Empty;
                            var orderNumberSub = string.Empty;
                            var orderDateTime = string.Empty;
                            var orderStore = string.Empty;
                            var landLotBasedAddress = string.Empty;
                            var roadNameAddress = string.Empty;
                            var phone = string.Empty;
                            var foodOrigin = string.Empty;
                            var exchangeCode = string.Empty;
                            var togoVisitTime = string.Empty;
                            var expressType = string.Empty;
                            var orderSerialNumber = string.Empty;

                            var menu = new List<DeliveryAppMenu>();
                            var amount = -1;
                            if (orderLines != null && orderLines.Length != 0)
                            {
                                for (var i = 0; i < orderLines.Length; i++)
                                {
                                    var line = orderLines.ElementAt(i);
                                    if (string.IsNullOrEmpty(line))
                                    {
                                        continue;
                                    }

                                    // Same separator handling as parser: the next non-empty line
                                    // is handled in this iteration.
                                    var match = Regex.Match(line, mPatternLine);
                                    if (match != null && match.Success)
                                    {
                                        var lineValidIndex = Array.FindIndex(orderLines, i + 1, o => !string.IsNullOrEmpty(o));
                                        if (lineValidIndex < 0)
                                        {
                                            continue;
                                        }

                                        i = lineValidIndex;
                                        line = orderLines.ElementAt(i);
                                    }


                                    // Branch order matters below: each line is handled by the
                                    // first pattern it matches, and then continue moves on.
                                    var matchPatternCustomer = Regex.Match(line, mPatternCustomer);
                                    if (matchPatternCustomer != null && matchPatternCustomer.Success)
                                    {
                                        orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Customer;
                                        continue;
                                    }
                                    var matchPatternStore = Regex.Match(line, mPatternStore);
                                    if (matchPatternStore != null && matchPatternStore.Success)
                                    {
                                        orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Store;
                                        continue;
                                    }
                                    // The store name is read from this line only; wrapped lines
                                    // are not joined here.
                                    var matchOrderShop = Regex.Match(line, mPatternOrderShop);
                                    if (matchOrderShop != null && matchOrderShop.Success)
                                    {
                                        orderStore = Regex.Replace(line, mPatternOrderShop, string.Empty).Trim();
                                        orderStore = orderStore.Trim();
                                        continue;
                                    }
                                    // Express and takeout marker lines. The takeout marker sets
                                    // the sub-type at once; the final step replaces it with the
                                    // express sub-type if an express line was also seen.
                                    var matchPatternYogiyoExpress = Regex.Match(line, mPatternYogiyoExpress);
                                    if (matchPatternYogiyoExpress != null && matchPatternYogiyoExpress.Success)
                                    {
                                        expressType = line.Trim();
                                        continue;
                                    }
                                    var matchPatternYogiyoTogo = Regex.Match(line, mPatternYogiyoTogo);
                                    if (matchPatternYogiyoTogo != null && matchPatternYogiyoTogo.Success)
                                    {
                                        orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                                        continue;
                                    }
                                    // The exchange code may be on any line. The full line is kept
                                    // for the address substitution, and the bare value goes to
                                    // orderNumberSub.
                                    var matchExchangeCode = Regex.Match(line, mPatternExchangeCode);
                                    if (matchExchangeCode != null && matchExchangeCode.Success)
                                    {
                                        exchangeCode = line.Trim();
                                        orderNumberSub = Regex.Replace(line, mPatternExchangeCode, string.Empty).Trim();
                                        continue;
                                    }
                                    
                                    // The date is taken from this line alone.
                                    var matchOrderDate = Regex.Match(line, mPatternOrderDate);
                                    if (matchOrderDate != null && matchOrderDate.Success)
                                    {
                                        orderDateTime = Regex.Replace(line, mPatternOrderDate, string.Empty).Trim();
                                        orderDateTime = orderDateTime.Trim();

                                        continue;
                                    }

                                    // Only the value after the label is kept, while parser keeps
                                    // the whole takeout block.
                                    var matchTogoVisitTime =
                                        Regex.Match(line, mPatternTogoVisitTime);
                                    if (matchTogoVisitTime != null && matchTogoVisitTime.Success)
                                    {
                                        togoVisitTime = Regex.Replace(line, mPatternTogoVisitTime, string.Empty).Trim();
                                        continue;
                                    }

                                    // An order number written as '#' plus digits goes to
                                    // orderSerialNumber, '#' included; any other value goes to
                                    // orderNumber.
                                    var matchOrderNumber = Regex.Match(line, mPatternOrderNumber);
                                    if (matchOrderNumber != null && matchOrderNumber.Success)
                                    {
                                        var matchOrderNumberType2 = Regex.Match(line, mPatternOrderNumber2);
                                        if (matchOrderNumberType2 != null && matchOrderNumberType2.Success)
                                        {
                                            orderSerialNumber = Regex.Replace(line, mPatternOrderNumber, string.Empty)
                                                .Trim();
                                            orderSerialNumber = orderSerialNumber.Trim();
                                        }
                                        else
                                        {
                                            orderNumber = Regex.Replace(line, mPatternOrderNumber, string.Empty)
                                                .Trim();
                                            orderNumber = orderNumber.Trim();
                                        }

                                        continue;
                                    }
                                   
                                    var matchPayment = Regex.Match(line, mPatternPayment);
                                    if (matchPayment != null && matchPayment.Success)
                                    {
                                        // The value after the payment label is classified.
                                        // Unrecognised text sets Payment.Unknown and replaces any
                                        // earlier result.
                                        payment = parsePayment(Regex.Replace(line, mPatternPayment, string.Empty).Trim());
                                        continue;
                                    }
                                    // Address: the text after the label plus the following lines
                                    // up to the next separator, joined without spaces.
                                    var matchDeliveryAddress = Regex.Match(line, mPatternDeliveryAddress);
                                    if (matchDeliveryAddress != null && matchDeliveryAddress.Success)
                                    {
                                        var subStr = String.Empty;
                                        try
                                        {
                                            subStr = line.Substring(matchDeliveryAddress.Index +
                                                                    matchDeliveryAddress.Length);
                                        }
                                        catch (Exception exception)
                                        {
                                            
                                        }
                                        for (int j = i+1; j < orderLines.Length; j++)
                                        {
                                            var lineSub = orderLines[j];
                                            var match12 = Regex.Match(lineSub, mPatternLine);
                                            if (match12 != null && match12.Success)
                                            {
                                                // Move i onto the separator so that the outer i++
                                                // continues after it.
                                                i = j;
                                                break;
                                            }

                                            subStr += lineSub;
                                        }
                                        subStr = subStr.Trim();
                                        // The joined text is split on the two literal markers.
                                        // Example: "(도로명)R 1 (지번)L 2" gives roadNameAddress "R 1"
                                        // and landLotBasedAddress "L 2", and the reverse order
                                        // splits the same way. If the leading marker is not
                                        // followed later by the other one, the whole text, marker
                                        // included, goes to the leading marker's field. With no
                                        // marker at the start, everything goes to roadNameAddress.
                                        var roadNameAddressIndex= subStr.IndexOf(mRoadNameAddress);
                                        var landLotBasedAdddressIndex = subStr.IndexOf(mLandLotBasedAddress);
                                       
                                        if (roadNameAddressIndex==0)
                                        {
                                            // IndexOf returns -1 when the other marker is absent,
                                            // which fails this test and keeps the whole text.
                                            if (landLotBasedAdddressIndex > mRoadNameAddress.Length)
                                            {
                                                // The road part is the text between the end of the
                                                // leading marker and the start of the second marker;
                                                // the land-lot part is everything after the second
                                                // marker.
                                                roadNameAddress = subStr.Substring(mRoadNameAddress.Length,
                                                    landLotBasedAdddressIndex -
                                                    mRoadNameAddress.Length).Trim();
                                                landLotBasedAddress = subStr.Substring(landLotBasedAdddressIndex+mLandLotBasedAddress.Length).Trim();
                                            }
                                            else
                                            {
                                                roadNameAddress = subStr;
                                            }
                                        }
                                        else if (landLotBasedAdddressIndex == 0)
                                        {
                                            if (roadNameAddressIndex > mLandLotBasedAddress.Length)
                                            {
                                                landLotBasedAddress = subStr.Substring(mLandLotBasedAddress.Length,
                                                    roadNameAddressIndex -
                                                    mLandLotBasedAddress.Length).Trim();
                                                roadNameAddress = subStr
                                                    .Substring(roadNameAddressIndex + mRoadNameAddress.Length).Trim();
                                            }
                                            else
                                            {
                                                
                                                landLotBasedAddress = subStr;
                                            }
                                        }
                                        else
                                        {
                                            roadNameAddress = subStr;
                                        }
                                        continue;
                                    }

                                    // Request: the text after the label plus the following lines
                                    // up to the next separator, joined without spaces. A later
                                    // request label replaces an earlier request.
                                    var matchParttenRequest = Regex.Match(line, mParttenRequest);
                                    if (matchParttenRequest != null && matchParttenRequest.Success)
                                    {
                                        request = string.Empty;
                                        try
                                        {
                                            request = line.Substring(matchParttenRequest.Index +
                                                                     matchParttenRequest.Length);
                                        }
                                        catch (Exception e)
                                        {
                                            
                                        }
                                        for (int j = i+1; j < orderLines.Length; j++)
                                        {
                                            var lineSub = orderLines[j];
                                            var match12 = Regex.Match(lineSub, mPatternLine);
                                            if (match12 != null && match12.Success)
                                            {
                                                // As with the address, i moves onto the separator so
                                                // that the loop's i++ skips it.
                                                i = j;
                                                break;
                                            }

                                            request += lineSub;
                                        }

                                        request = request.Trim();
                                        continue;
                                    }
                                    // The phone number is read from this line only, and its dashes
                                    // are removed.
                                    var matchPhone = Regex.Match(line, mPatternPhone);
                                    if (matchPhone != null && matchPhone.Success)
                                    {
                                        phone = Regex.Replace(line, mPatternPhone, string.Empty)
                                            .Trim();
                                        phone = phone.Replace("-", string.Empty).Trim();
                                        continue;
                                    }

                                    // The menu block has the same bounds as in parser.
                                    var matchPatternMenuHeader = Regex.Match(line, mPatternMenuHeader);
                                    if (matchPatternMenuHeader != null && matchPatternMenuHeader.Success)
                                    {
                                        var itemHeaderNext = findNextLineSeprate(orderLines, i);
                                        var itemTailNext = findNextLineSeprate(orderLines, itemHeaderNext + 1);
                                        if (itemHeaderNext >= 0 && itemTailNext >= 0)
                                        {
                                            i = itemHeaderNext + 1;
                                            DeliveryAppMenu orderMenuItem = null;
                                            DeliveryAppSubMenu orderMenuSub = null;
                                            for (; i < itemTailNext; i++)
                                            {
                                                var line2 = orderLines[i];
                                                line = line2.TrimEnd();
                                                var tempLine = line;
                                                var length = mEncodingEucKr.GetBytes(line2)
                                                    .Length;
                                                var length2 = mEncodingEucKr.GetBytes(line).Length;
                                                var matchLine = Regex.Match(tempLine, mPatternLine);
                                                if (matchLine != null && matchLine.Success)
                                                {
                                                    break;
                                                }

                                                var matchPatternMainMenu = Regex.Match(tempLine, mPatternMainMenu);
                                                var matchPatterNumber = Regex.Match(tempLine, mPatternNumber);
                                                var matchPattenSubMenu1 = Regex.Match(line, mPatternSubMenu1);
                                                var matchPattenSubMenu2 = Regex.Match(line, mPatternSubMenu2);
                                                var matchPattenSubMenu3 = Regex.Match(line, mPatternSubMenu3);
                                                // Unlike parser, option rows are checked before main
                                                // rows. A dash row that matches mPatternSubMenu1 is
                                                // read as an option whenever an item is current.
                                                if (matchPattenSubMenu1 != null && matchPattenSubMenu1.Success && orderMenuItem != null)
                                                {
                                                    if (orderMenuItem.subMenu == null)
                                                    {
                                                        orderMenuItem.subMenu = new List<DeliveryAppSubMenu>();
                                                    }

                                                    var line3 = line;
                                                    var line4 = tempLine.TrimStart();
                                                    var quantity = 0;
                                                    var price = -1;
                                                    // Wide row with two trailing numbers: the last one
                                                    // is the total price, the one before it is the
                                                    // quantity, and the stored price is their quotient.
                                                    // Example: an option ending "2" and "1,000" gives
                                                    // quantity 2 and price 500.
                                                    if (length2 > mMenuNameColumnMax &&
                                                        matchPattenSubMenu3 != null &&
                                                        matchPattenSubMenu3.Success)
                                                    {

                                                        var match7 = Regex.Match(line3, mPatternNumber);
                                                        if (match7 != null && match7.Success)
                                                        {
                                                            int number;
                                                            if (int.TryParse(filterPriceString(match7.Value),
                                                                    out number))
                                                            {
                                                                price = number;
                                                            }

                                                            // Cut off the price column so that match8 finds the
                                                            // quantity column.
                                                            line3 = line3.Substring(0, match7.Index).Trim();
                                                        }

                                                        var match8 = Regex.Match(line3, mPatternNumber);
                                                        if (match8 != null && match8.Success)
                                                        {
                                                            int number;
                                                            if (int.TryParse(filterPriceString(match8.Value),
                                                                    out number))
                                                            {
                                                                quantity = number;
                                                            }

                                                            // A total of 0 stays 0. If the quantity failed to
                                                            // parse it is still 0, the division throws, and the
                                                            // outer catch turns the page into null.
                                                            price = price == 0 ? 0 : price / quantity;
                                                            line4 = line3.Substring(0, match8.Index).Trim();
                                                        }
                                                    }
                                                    else if (length2 >= mMenuNameColumnMax &&
                                                             matchPattenSubMenu2 != null && matchPattenSubMenu2.Success)
                                                    {
                                                      
                                                        // A row of at least 31 bytes with one trailing
                                                        // number: that number is read as the quantity, and
                                                        // the price is 0.
                                                        var match9 = Regex.Match(tempLine, mPatternNumber);
                                                        if (match9 != null && match9.Success)
                                                        {
                                                            int number;
                                                            if (int.TryParse(filterPriceString(match9.Value),
                                                                    out number))
                                                            {
                                                                
                                                                price = 0;
                                                                quantity = number;
                                                                line4 = tempLine.Substring(0, match9.Index).Trim();
                                                            }
                                                        }
                                                        
                                                    }

                                                    // An option that matched neither wide rule keeps
                                                    // quantity 0 and price -1, and its name is the whole
                                                    // trimmed row without the dash prefix.
                                                    var deliveryAppSubMenu = new DeliveryAppSubMenu()
                                                    {
                                                        name = Regex.Replace(line4, mPatternSubPrefix, string.Empty),
                                                        quantity = quantity,
                                                        price = price
                                                    };
                                                    orderMenuItem.subMenu.Add(deliveryAppSubMenu);
                                                    orderMenuSub = deliveryAppSubMenu;

                                                }
                                                else
                                                {
                                                    // A main row longer than 31 bytes is read the same
                                                    // way as in parser: amount, then quantity, then
                                                    // name, and price as amount divided by quantity.
                                                    if (length2 > mMenuNameColumnMax &&
                                                        matchPatternMainMenu != null && matchPatternMainMenu.Success &&
                                                        matchPatterNumber != null &&
                                                        matchPatterNumber.Success)
                                                    {
                                                        var patternNumberStr =
                                                            filterPriceString(matchPatterNumber.Value);
                                                        var number = 0;
                                                        string name;
                                                        var quantity = -1;
                                                        var amount1 = -1;
                                                        var price = -1;
                                                        if (int.TryParse(patternNumberStr, out number))
                                                        {
                                                            amount1 = number;
                                                            tempLine = tempLine.Substring(0, matchPatterNumber.Index)
                                                                .Trim();
                                                            var match5 = Regex.Match(tempLine, mPatternNumber);
                                                            if (int.TryParse(filterPriceString(match5.Value),
                                                                    out number))
                                                            {
                                                                quantity = number;
                                                                name = tempLine.Substring(0, match5.Index).Trim();
                                                            }
                                                            else
                                                            {
                                                                quantity = 1;
                                                                name = tempLine.Trim();
                                                            }

                                                            // Integer division, as in parser; a quantity of 0
                                                            // throws and the page becomes null.
                                                            price = amount1 / quantity;
                                                            var deliveryAppMenu = new DeliveryAppMenu()
                                                            {
                                                                name = name,
                                                                quantity = quantity,
                                                                amount = amount1,
                                                                price = price,
                                                                subMenu = null
                                                            };
                                                            menu.Add(deliveryAppMenu);
                                                            orderMenuItem = deliveryAppMenu;
                                                            orderMenuSub = null;
                                                            continue;
                                                        }
                                                    }
                                                    else if (length2==mMenuNameColumnMax &&
                                                             matchPatternMainMenu != null && matchPatternMainMenu.Success &&
                                                             matchPatterNumber != null &&
                                                             matchPatterNumber.Success)
                                                    {
                                                        // A main row of exactly 31 bytes that ends in a
                                                        // number is read as quantity-only. The number is the
                                                        // quantity, the rest is the name, and amount and
                                                        // price are 0.
                                                        var patternNumberStr =
                                                            filterPriceString(matchPatterNumber.Value);
                                                        var number = 0;
                                                        string name;
                                                        var quantity = -1;
                                                        var amount1 = 0;
                                                        var price = 0;
                                                        // If the number does not parse, the row is skipped
                                                        // entirely instead of being appended as wrapped
                                                        // text.
                                                        if (!int.TryParse(patternNumberStr, out number))
                                                        {
                                                            continue;
                                                        }

                                                        quantity = number;
                                                        tempLine = tempLine.Substring(0, matchPatterNumber.Index)
                                                            .Trim();
                                                        name = tempLine.Trim();
                                                        price = amount1/quantity;
                                                        var deliveryAppMenu = new DeliveryAppMenu()
                                                        {
                                                            name = name,
                                                            quantity = quantity,
                                                            amount = amount1,
                                                            price = price,
                                                            subMenu = null
                                                        };
                                                        menu.Add(deliveryAppMenu);
                                                        orderMenuItem = deliveryAppMenu;
                                                        orderMenuSub = null;
                                                        continue;
                                                    }

                                                    // Any other row is wrapped text for the latest
                                                    // option or item, as in parser. Rows that come
                                                    // before the first item are dropped.
                                                    if (orderMenuItem != null)
                                                    {
                                                        if (orderMenuSub == null)
                                                        {
                                                            orderMenuItem.name += tempLine;
                                                        }
                                                        else
                                                        {
                                                            orderMenuSub.name += tempLine.TrimStart();
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        continue;
                                    }

                                    // Total line, read the same way as in parser.
                                    var matchAmount = Regex.Match(line, mPatternAmount);
                                    if (matchAmount != null && matchAmount.Success)
                                    {
                                        var amountStr = Regex.Replace(line, mPatternAmount, string.Empty);
                                        amount = parseNumber(filterPriceString(amountStr), -1);
                                        continue;
                                    }
                                    // Origin text is collected as in parser. Here i ends on the
                                    // separator, and the loop's i++ skips it.
                                    var matchPatternFoodOrigin = Regex.Match(line, mPatternFoodOrigin);
                                    if (matchPatternFoodOrigin != null && matchPatternFoodOrigin.Success)
                                    {
                                        var lineNex = findNextLineSeprate(orderLines, i);
                                        if (lineNex > 0)
                                        {
                                            foodOrigin = Regex.Replace(line, mPatternFoodOrigin, string.Empty).Trim();
                                            i++;
                                            for (; i < lineNex; i++)
                                            {
                                                foodOrigin += orderLines.ElementAt(i);
                                            }

                                            if (!string.IsNullOrEmpty(foodOrigin))
                                            {
                                                foodOrigin = foodOrigin.Trim();
                                            }
                                        }
                                    }
                                }
                            }
                            // Same sub-type rules as parser. If none applies, a sub-type already
                            // set by the takeout marker line stays.
                            if (!string.IsNullOrEmpty(expressType))
                            {
                                orderTypeSub=DeliveryAppOrderPaper.OrderTypeSub.YogiyoExpress;
                            }
                            else if (!string.IsNullOrEmpty(exchangeCode) ||
                                     !string.IsNullOrEmpty(togoVisitTime))
                            {
                                orderTypeSub=DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                                
                                // For takeout orders the address becomes the exchange-code line
                                // and the visit time, joined with ", ".
                                landLotBasedAddress = string.IsNullOrEmpty(exchangeCode) ? "" : exchangeCode;
                                landLotBasedAddress = landLotBasedAddress +
                                                    (string.IsNullOrEmpty(landLotBasedAddress) ? "" : ", ") +
                                                    (string.IsNullOrEmpty(togoVisitTime) ? "" : togoVisitTime);
                                landLotBasedAddress = landLotBasedAddress.Trim();
                            }
                            return new OrderPaper
                            {
                                rawData = receivedPage,
                                orderType = orderType,
                                orderTypeSub = orderTypeSub,
                                orderPaperType = orderPaperType,
                                payment = payment,
                                request = request,
                                orderNumber = orderNumber,
                                orderNumberSub = orderNumberSub,
                                orderTogoNumber = orderNumberSub,
                                orderSerialNumber = orderSerialNumber,
                                orderDateTime = orderDateTime,
                                orderStore = orderStore,
                                landLotBasedAddress = landLotBasedAddress,
                                roadNameAddress = roadNameAddress,
                                phone = phone,
                                listMenu = menu,
                                amount = amount
                            };
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                
            }
            // Reached when there were no text blocks, when every block was blank, or after a
            // swallowed exception.
            return null;
        }
    }
}
