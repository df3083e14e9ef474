/*
 * Turns one printed order slip, received as raw printer bytes, into an OrderPaper. The parser
 * method drives the work: it checks for a test slip, normalises line endings, then walks the lines
 * once with a switch on the paper type. First it reads the header section up to the first dashed
 * separator for the order number and request text, then it matches the menu table and summary
 * lines against the static regex patterns. The static helpers strip currency marks, parse numbers
 * with a fallback value and find the next dashed separator. Each of them catches exceptions and
 * returns a default instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats
{
    /// <summary>
    /// Every member is static, so all per-slip state of one parser call lives in its locals and
    /// calls do not share data.
    /// </summary>
    public class CoupangEatsOrderParser
    {
        /// <summary>
        /// NAME is also built into the to-go order number pattern, used as the preset phone value,
        /// and passed to the base constructors of Order and OrderPaper.
        /// </summary>
        public static readonly string NAME = "쿠팡이츠";

        /// <summary>
        /// Dashed separator: two or more hyphens at the start of a line. Only the start is
        /// anchored, so text after the dashes still counts. It both skips lines and bounds sections
        /// through findNextLineSeprator.
        /// </summary>
        private static readonly string mParttenLine = @"^--+-?";
        /// <summary>
        /// A line of only three or more dots, with optional surrounding spaces; inside the menu
        /// table it closes the current item.
        /// </summary>
        private static readonly string mParttenLine2 = @"^\s{0,}\.{3,}\s{0,}$";
        /// <summary>
        /// Money at the end of a line: optional ￦, optional sign, then digits and commas ending in
        /// a digit. Because only $ is anchored, Regex.Match finds the trailing amount, e.g. "치킨 2
        /// 24,000" gives "24,000", and Regex.Replace cuts off just that tail.
        /// </summary>
        private static readonly string mParttenMoney = @"￦?[+-]?[\d,]*[\d]$";
        /// <summary>
        /// These two header patterns fix the paper type: a line starting with the lowercase app
        /// label and ending in the [고객용] tag gives Customer, and one ending in [매장용] gives Store.
        /// Matching is case-sensitive.
        /// </summary>
        private static readonly string mParttenPaperTypeCustomer = @"^coupang eats\s{0,}.*\[고객용\]$";
        private static readonly string mParttenPaperTypeStore = @"^coupang eats\s{0,}.*\[매장용\]$";
        /// <summary>
        /// Test-slip marker. It ends in \r\n and is tried on the raw block before line endings are
        /// normalised, with ^ meaning start of string, so the marker must be on the block's first
        /// line and be followed by CRLF.
        /// </summary>
        private static readonly string mParttenPaperTypeTest = @"^coupang eats\s{0,}.*\[테스트\]\r\n";

        /// <summary>
        /// Plain order number: one token of six or more word characters alone on the line,
        /// surrounding whitespace allowed.
        /// </summary>
        private static readonly string mParttenOrderNumber = @"^\s{0,}\w{6,}\s{0,}$";
        /// <summary>
        /// To-go order number: NAME, digits, then the order number in parentheses. The filter part
        /// (label plus digits) is matched on its own so its length can be cut from the line, and
        /// the title part is removed from it to leave the digits; e.g. "NAME 12 (ABC123)" yields
        /// order number ABC123 and sub number 12.
        /// </summary>
        private static readonly string mParttenOrderNumberTogoFilterTitle = @"^\s{0,}" + NAME + @"\s{0,}";
        private static readonly string mParttenOrderNumberTogoFilter = mParttenOrderNumberTogoFilterTitle + @"\d{1,}\s{0,}";
        private static readonly string mParttenOrderNumberTogo = mParttenOrderNumberTogoFilter + @"\(\w{6,}\)\s{0,}$";
        /// <summary>
        /// The menu table header must consist of exactly these three words separated by whitespace,
        /// nothing else on the line.
        /// </summary>
        private static readonly string mParttenMenuHeader = @"^메뉴\s{1,}수량\s{1,}금액$";
        private static readonly string mParttenMenuSectionLine = @"^\s{0,}\.{6,}\s{0,}$";
        /// <summary>
        /// Item line: must not start with "+" followed by whitespace (those are options), then a
        /// name, a quantity, at least one space and a money tail.
        /// </summary>
        private static readonly string mParttenMenu = @"^(?!\+\s)(^.{1,}\s{0,}\d{1,}\s{1,}" + mParttenMoney + ")";
        private static readonly string mParttenMenuContinue = @"^\s{0,}.{1,}";
        private static readonly string mParttenMenuCount = @"\d{1,}\s{1,}$";
        private static readonly string mParttenMenuSubContinue = @"";
        /// <summary>
        /// Option line: optional spaces, then "+"; the matched prefix is removed before the rest is
        /// read.
        /// </summary>
        private static readonly string mParttenMenuSub = @"^\s{0,}\+\s{0,}";
        private static readonly string mParttenMenuDiscount = @"^할인\s{0,}금액\s{1,}" + mParttenMoney;
        private static readonly string mParttenMenuDeliveryCharge = @"^배달비\s{1,}" + mParttenMoney;
        /// <summary>
        /// Summary labels end in a colon plus at least one space; the parser replaces the matched
        /// label with nothing and keeps the rest as the value.
        /// </summary>
        private static readonly string mParttenOrderShop = @"^주문\s{0,}매장\s{0,}:\s{1,}";
        private static readonly string mParttenPaymentTypeFilter = @"^결제\s{0,}방식\s{0,}:\s{1,}";
        /// <summary>
        /// The whole payment value must be exactly this phrase; any other text makes parsePayment
        /// return Unknown.
        /// </summary>
        private static readonly string mParttenPaymentTypePrepaid = @"^쿠페이\s{0,}선결제\s{0,}완료$";
        private static readonly string mContryOfOrigin = @"^원산지\s{0,}정보\s{0,}:\s{1,}";

        private static readonly string mParttenAmountPaidFilter = @"^결제\s{0,}금액\s{1,}";
        private static readonly string mParttenAmountPaid = mParttenAmountPaidFilter + mParttenMoney;

        /// <summary>
        /// In each label pair the full pattern decides that a line is an amount line, while the
        /// Filter part, the label alone, is replaced away to leave the number.
        /// </summary>
        private static readonly string mParttenAmountFilter = @"^주문\s{0,}금액\s{1,}";
        private static readonly string mParttenAmount = mParttenAmountFilter + mParttenMoney;

        /// <summary>
        /// Date label; the colon and the spaces around it are optional, and the rest of the line is
        /// taken as the date text.
        /// </summary>
        private static readonly string mParttenOrderDateTimeFilter = @"^거래\s{0,}일시\s{0,}:\s{0,}";
        private static readonly string mParttenOrderDateTimeFormat = @"\d{4}\s{0,}-\s{0,}\d{1,2}\s{0,}-\s{0,}\d{1,2}\s{1,}\d{1,2}\s{0,}:\s{0,}\d{1,2}\s{0,}:\s{0,}\d{1,2}\s{0,}$";
        private static readonly string mParttenOrderDateTime = mParttenOrderDateTimeFilter + mParttenOrderDateTimeFormat;

        /// <summary>
        /// Index lookup that yields null instead of throwing when the index is outside the array or
        /// the array is null.
        /// </summary>
        public static string getSafeLine(string[] lines, int index)
        {
            try
            {
                return lines[index];
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// Strips the 원 suffix, the ￦ sign and thousands commas, then trims: "￦12,000원" becomes
        /// "12000". A null text makes Replace throw, which is caught, so null comes back.
        /// </summary>
        public static string filterPriceString(String text)
        {
            try
            {
                return text.Replace("원", string.Empty)
                    .Replace("￦", string.Empty).Replace(",", string.Empty).Trim();
            }
            catch (Exception e) { }
            return text;
        }

        /// <summary>
        /// Parses the filtered text with int.TryParse, so a sign and surrounding spaces are
        /// accepted: "1,500" gives 1500, "-500" gives -500. Null, non-numeric or out-of-int-range
        /// text gives defaultValue.
        /// </summary>
        public static int parseNumber(string text, int defaultValue) {
            try
            {
                int result = 0;
                if (int.TryParse(filterPriceString(text), out result))
                {
                    return result;
                }
            }
            catch (Exception e) { }
            return defaultValue;
        }

        /// <summary>
        /// Only the exact prepaid phrase maps to AdvancePayment. Every other text, and null
        /// (Regex.Match throws and the exception is caught), gives Unknown.
        /// </summary>
        public static DeliveryAppOrderPaper.Payment parsePayment(string text)
        {
            try
            {
                Match match = Regex.Match(text, mParttenPaymentTypePrepaid);
                if (match != null && match.Success) {
                    return DeliveryAppOrderPaper.Payment.AdvancePayment;
                }
            }
            catch (Exception ex) { }
            return DeliveryAppOrderPaper.Payment.Unknown;
        }

        /// <summary>
        /// Same filtering and parsing as parseNumber, but the fallback is -1 when the caller passes
        /// none.
        /// </summary>
        public static int parserPrice(string text, int defaultValue = -1) {
            try
            {
                int result = 0;
                if (int.TryParse(filterPriceString(text), out result))
                {
                    return result;
                }
            }
            catch (Exception e) {}
            return defaultValue;
        }

        /// <summary>
        /// True when the number, after removing dashes and spaces, begins with "050", e.g. "050
        /// 1234" gives true. Null gives false through the caught exception.
        /// </summary>
        public static bool isEncryptedPhoneNumber(string phone)
        {
            try
            {
                return phone.Replace("-", string.Empty).Replace(" ", string.Empty).Trim().IndexOf("050") == 0;
            }
            catch (Exception e) { }
            return false;
        }

        /// <summary>
        /// Array.FindIndex starts at index + 1, so the result is the first dashed line strictly
        /// after index, or -1 if there is none. -99 comes back when FindIndex throws, e.g. when
        /// index + 1 is past the array length. Callers treat any negative value as no separator.
        /// </summary>
        private static int findNextLineSeprator(string[] orderLines, int index)
        {
            try
            {
                int nextSeprator = Array.FindIndex(orderLines, index + 1, t => (new Regex(mParttenLine)).Match(t).Success);
                return nextSeprator;
            }
            catch (Exception ex) { }
            return -99;
        }

        /// <summary>
        /// Returns the OrderPaper of the first non-empty block. It returns null with testPrint true
        /// for a test slip, and null with testPrint false when getText yields null or only blank
        /// blocks, or when any step throws.
        /// </summary>
        public static OrderPaper parser(byte[] receivedPage, out bool testPrint)
        {
            testPrint = false;
            try
            {
                // The bytes go through SerialPrintParser's conversion and getText, which yields a
                // list of strings. Each string is handled as one block of slip lines.
                System.Collections.Generic.List<string> lines = SerialPrintParser.getText(SerialPrintParser.convertUTF8toAnsi(receivedPage, false));
                if (lines != null) {
                    foreach (string block in lines) {
                        Match testBlock = Regex.Match(block, mParttenPaperTypeTest);
                        if (testBlock != null && testBlock.Success) {
                            testPrint = true;
                            return null;
                        }

                        // Line endings are reduced to \n and stray \r removed because $ in these
                        // patterns does not match before a \r; trimming also drops blank lines at
                        // the block edges.
                        string blockParse = block.Replace("\r\n", "\n")
                                            .Replace("\r", string.Empty)
                                            .Trim();
                        if (string.IsNullOrEmpty(blockParse)) continue;
                        string[] orderLines = blockParse.Split('\n');
                        DeliveryAppOrderPaper.OrderPaperType orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Unknown;
                        // orderType is never reassigned, so every result is Delivery. paymentType
                        // keeps AdvancePayment unless a payment line is found.
                        DeliveryAppOrderPaper.OrderType orderType = DeliveryAppOrderPaper.OrderType.Delivery;
                        DeliveryAppOrderPaper.OrderTypeSub? orderTypeSub = null;
                        DeliveryAppOrderPaper.Payment paymentType = DeliveryAppOrderPaper.Payment.AdvancePayment;

                        string text = string.Empty;
                        string orderNumber = string.Empty;
                        string orderNumberSub = string.Empty;
                        string orderDateTime = string.Empty;
                        string orderStore = string.Empty;
                        string landLotBasedAddress = string.Empty;
                        string roadNameAddress = string.Empty;
                        // phone is preset to NAME and never reassigned, and no line sets the two
                        // address fields, so those stay empty in the result.
                        string phone = NAME;
                        string originalsOfInformation = string.Empty;

                        List<DeliveryAppMenu> listMenu = new List<DeliveryAppMenu>();
                        int amount = -1;

                        if (orderLines == null)
                        {
                            continue;
                        }
                        if (orderLines.Length == 0)
                        {
                            continue;
                        }

                        for (int i = 0; i < orderLines.Length; i++)
                        {
                            string line = orderLines.ElementAt(i);
                            if (string.IsNullOrEmpty(line)) continue;

                            // Until a header line is found, lines are only tried against the two
                            // header patterns, so anything printed above the header is ignored.
                            if (orderPaperType == DeliveryAppOrderPaper.OrderPaperType.Unknown)
                            {
                                Match headerMatch = Regex.Match(line, mParttenPaperTypeStore);
                                if (headerMatch != null && headerMatch.Success)
                                {
                                    orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Store;
                                }

                                Match header2Match = Regex.Match(line, mParttenPaperTypeCustomer);
                                if (header2Match != null && header2Match.Success)
                                {
                                    orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Customer;
                                }

                                if (orderPaperType != DeliveryAppOrderPaper.OrderPaperType.Unknown)
                                {
                                    // The separator search starts at i + 2. i += 2 then skips the
                                    // header and the line right after it, and the order number and
                                    // request are read from the remaining lines before the
                                    // separator.
                                    int nextLineSeprator = findNextLineSeprator(orderLines, i + 1);
                                    if (nextLineSeprator >= 0)
                                    {
                                        i += 2;
                                        // Blank lines are passed over. The first nonblank line
                                        // ends this loop and becomes the order number: a plain
                                        // token, the to-go form, or else the whole trimmed line.
                                        // The i++ before each break moves on to the next line.
                                        for (; i < nextLineSeprator; i++)
                                        {
                                            line = orderLines.ElementAt(i);

                                            Match orderMatch = Regex.Match(line, mParttenOrderNumber);
                                            if (orderMatch != null && orderMatch.Success)
                                            {
                                                orderNumber = orderMatch.Value.Trim();
                                                i++;
                                                break;
                                            }

                                            Match orderToGoMatch = Regex.Match(line, mParttenOrderNumberTogo);
                                            if (orderToGoMatch != null && orderToGoMatch.Success)
                                            {
                                                Match orderToGoTitle = Regex.Match(line, mParttenOrderNumberTogoFilter);
                                                if (orderToGoTitle != null && orderToGoTitle.Success)
                                                {
                                                    // Cutting off the matched "NAME 12 " prefix leaves
                                                    // "(ABC123)"; the parentheses are then removed. The
                                                    // sub number is the digits left after the title is
                                                    // stripped from the prefix.
                                                    orderNumber = line.Substring(orderToGoTitle.Value.Length).Trim();
                                                    orderNumber = orderNumber.Replace("(", string.Empty).Replace(")", string.Empty);
                                                    orderNumberSub = Regex.Replace(orderToGoTitle.Value, mParttenOrderNumberTogoFilterTitle, string.Empty).Trim();
                                                }
                                                else
                                                {
                                                    orderNumber = line.Trim();
                                                }
                                                orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                                                i++;
                                                break;
                                            }

                                            if (!string.IsNullOrEmpty(line.Trim()))
                                            {
                                                orderNumber = line.Trim();
                                                i++;
                                                break;
                                            }
                                        }

                                        // Every remaining line of the header section is trimmed
                                        // and joined with no separator into the request text. i
                                        // ends on the separator, which the outer loop's i++ steps
                                        // over.
                                        while (i < nextLineSeprator)
                                        {
                                            line = orderLines.ElementAt(i);
                                            text += line.Trim();
                                            i++;
                                        }
                                        text = text.Trim();
                                    }
                                }
                            }
                            else
                            {
                                // Once the paper type is known, dashed lines are skipped, and each
                                // other line is tried as the menu header first, otherwise as a
                                // summary line.
                                Match lineMatch = Regex.Match(line, mParttenLine);
                                if (lineMatch != null && lineMatch.Success)
                                {
                                    continue;
                                }

                                Match menuHeaderMatch = Regex.Match(line, mParttenMenuHeader);
                                // The menu table is read only while listMenu is empty, so a later
                                // menu header after items were added goes to the summary branch
                                // instead.
                                if (menuHeaderMatch != null && menuHeaderMatch.Success && listMenu.Count() < 1)
                                {
                                    int nextLineSeprator = findNextLineSeprator(orderLines, i + 1);
                                    if (nextLineSeprator >= 0)
                                    {
                                        DeliveryAppMenu prevMenu = null;
                                        DeliveryAppSubMenu prevSubMenu = null;
                                        // The range starts at the menu header itself, which
                                        // matches no item pattern and falls to the last branch
                                        // while prevMenu is still null. It stops before the next
                                        // separator, which the outer i++ then passes.
                                        for (; i < nextLineSeprator; i++)
                                        {
                                            line = orderLines.ElementAt(i);
                                            // The separator search began two lines below the menu
                                            // header, so a dashed line directly under it lies
                                            // inside the range and is skipped here.
                                            Match menuSection1Match = Regex.Match(line, mParttenLine);
                                            if (menuSection1Match != null && menuSection1Match.Success)
                                            {
                                                continue;
                                            }
                                            // A dotted line closes the current item, so the lines
                                            // after it are neither glued onto its name nor
                                            // attached to it as options.
                                            Match menuSection2Match = Regex.Match(line, mParttenLine2);
                                            if (menuSection2Match != null && menuSection2Match.Success)
                                            {
                                                prevMenu = null;
                                                prevSubMenu = null;
                                                continue;
                                            }
                                            Match menuSectionLineMatch = Regex.Match(line, mParttenMenuSectionLine);
                                            if (menuSectionLineMatch != null && menuSectionLineMatch.Success)
                                            {
                                                int nextSeprator = findNextLineSeprator(orderLines, i + 1);
                                                if (nextSeprator >= 0)
                                                {
                                                    i++;
                                                    for (; i < nextSeprator; i++)
                                                    {
                                                        string line2 = orderLines.ElementAt(i);

                                                        string name = string.Empty;
                                                        int quantity = 1;
                                                        int totalPrice = 0;
                                                        int price = 0;

                                                        Match amountSectionMatch = Regex.Match(line2, mParttenAmountFilter);
                                                        if (amountSectionMatch != null && amountSectionMatch.Success) {
                                                            amount = parseNumber(filterPriceString(Regex.Replace(line2, mParttenAmountFilter, string.Empty)), -1);
                                                        }
                                                        else {
                                                            Match moneyLine2Match = Regex.Match(line2, mParttenMoney);
                                                            if (moneyLine2Match != null && moneyLine2Match.Success)
                                                            {
                                                                totalPrice = parseNumber(moneyLine2Match.Value.Trim(), 0);
                                                                price = totalPrice / quantity;
                                                                line2 = Regex.Replace(line2, mParttenMoney, string.Empty);
                                                            }

                                                            name = line2.Trim();
                                                            DeliveryAppMenu menu = new DeliveryAppMenu
                                                            {
                                                                name = name.Trim(),
                                                                quantity = quantity,
                                                                amount = totalPrice,
                                                                price = price,
                                                                subMenu = null,
                                                            };
                                                            listMenu.Add(menu);
                                                        }
                                                    }
                                                    i--;
                                                }
                                                continue;
                                            }
                                            // Trace: "치킨 2 24,000" gives amount 24000. After the
                                            // money tail is removed, "치킨 2 " ends in the count, so
                                            // quantity is 2, price 24000 / 2 = 12000 and name
                                            // "치킨".
                                            Match menuMatch = Regex.Match(line, mParttenMenu);
                                            if (menuMatch != null && menuMatch.Success)
                                            {
                                                string name = string.Empty;
                                                int quantity = -1;
                                                int totalPrice = -1;
                                                int price = -1;

                                                Match moneyMatch = Regex.Match(line, mParttenMoney);
                                                if (moneyMatch != null && moneyMatch.Success)
                                                {
                                                    totalPrice = parseNumber(moneyMatch.Value.Trim(), 0);
                                                    line = Regex.Replace(line, mParttenMoney, string.Empty);
                                                }

                                                Match countMatch = Regex.Match(line, mParttenMenuCount);
                                                if (countMatch != null && countMatch.Success)
                                                {
                                                    quantity = parseNumber(countMatch.Value.Trim(), 0);
                                                    line = Regex.Replace(line, mParttenMenuCount, string.Empty);
                                                }

                                                price = totalPrice / quantity;
                                                name = line.Trim();

                                                DeliveryAppMenu menu = new DeliveryAppMenu
                                                {
                                                    name = name.Trim(),
                                                    quantity = quantity,
                                                    amount = totalPrice,
                                                    price = price,
                                                    subMenu = null,
                                                };
                                                listMenu.Add(menu);

                                                // Later option and wrap lines attach to this item;
                                                // clearing prevSubMenu lets unmatched lines extend
                                                // its name again.
                                                prevMenu = menu;
                                                prevSubMenu = null;
                                                continue;
                                            }
                                            // Options need a preceding item; before any item,
                                            // prevMenu is null and the line falls through and is
                                            // dropped. The option list is created on the first
                                            // option.
                                            Match set = Regex.Match(line, mParttenMenuSub);
                                            if (set != null && set.Success && prevMenu != null)
                                            {
                                                if (prevMenu.subMenu == null) {
                                                    prevMenu.subMenu = new List<DeliveryAppSubMenu>();
                                                }
                                                line = Regex.Replace(line, mParttenMenuSub, string.Empty);
                                                string name = string.Empty;
                                                int quantity = 1;
                                                int totalPrice = 0;
                                                int price = 0;


                                                // Trace: "+ 치즈 2 1,000" loses its prefix, money
                                                // gives 1000, and price is divided by the initial
                                                // quantity 1 before the count is read. The result is
                                                // price 1000, quantity 2, name "치즈".
                                                Match moneyMatch = Regex.Match(line, mParttenMoney);
                                                if (moneyMatch != null && moneyMatch.Success)
                                                {
                                                    totalPrice = parseNumber(moneyMatch.Value.Trim(), 0);
                                                    price = totalPrice / quantity;
                                                    line = Regex.Replace(line, mParttenMoney, string.Empty);
                                                }

                                                Match countMatch = Regex.Match(line, mParttenMenuCount);
                                                if (countMatch != null && countMatch.Success)
                                                {
                                                    quantity = parseNumber(countMatch.Value.Trim(), 0);
                                                    line = Regex.Replace(line, mParttenMenuCount, string.Empty);
                                                }

                                                name = line.Trim();

                                                DeliveryAppSubMenu subMenu = new DeliveryAppSubMenu
                                                {
                                                    name = name.Trim(),
                                                    quantity = quantity,
                                                    price = price,
                                                };

                                                prevMenu.subMenu.Add(subMenu);
                                                prevSubMenu = subMenu;
                                            }
                                            else {
                                                // A line matching no pattern is taken as the wrapped
                                                // rest of the item name only while no option has
                                                // followed that item. It is appended with no space,
                                                // its leading whitespace kept. After an option has
                                                // been read, such lines are dropped.
                                                if (prevMenu != null && prevSubMenu == null) {
                                                    prevMenu.name = prevMenu.name + line.TrimEnd();
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Each matched summary line sets one value, and continue skips
                                    // the remaining checks for it, so the first pattern that
                                    // matches wins. E.g. "주문 금액 32,000" sets amount to 32000.
                                    Match AmountMatch = Regex.Match(line, mParttenAmount);
                                    if (AmountMatch != null && AmountMatch.Success)
                                    {
                                        amount = parseNumber(filterPriceString(Regex.Replace(line, mParttenAmountFilter, string.Empty)), -1);
                                        continue;
                                    }
                                    var AmountPaidMatch = Regex.Match(line, mParttenAmountPaid);
                                    if (AmountPaidMatch != null && AmountPaidMatch.Success)
                                    {
                                        int temp = parseNumber(filterPriceString(Regex.Replace(line, mParttenAmountPaidFilter, string.Empty)), -1);
                                        continue;
                                    }

                                    // Only the label is required. If the rest parses exactly as
                                    // yyyy-MM-dd HH:mm:ss, it is rewritten from the parsed value.
                                    // Otherwise the trimmed text, such as one with a one-digit
                                    // hour, is kept as is.
                                    Match orderDateTimeMatch = Regex.Match(line, mParttenOrderDateTimeFilter);
                                    if (orderDateTimeMatch != null && orderDateTimeMatch.Success)
                                    {
                                        string time = Regex.Replace(line, mParttenOrderDateTimeFilter, string.Empty).Trim();
                                        orderDateTime = DateTime.TryParseExact(time, "yyyy-MM-dd HH:mm:ss",
                                            null, System.Globalization.DateTimeStyles.None, out var d) ? d.ToString("yyyy-MM-dd HH:mm:ss") : time;
                                        continue;
                                    }

                                    Match orderStoreMatch = Regex.Match(line, mParttenOrderShop);
                                    if (orderStoreMatch != null && orderStoreMatch.Success)
                                    {
                                        orderStore = Regex.Replace(line, mParttenOrderShop, string.Empty).Trim();
                                        continue;
                                    }

                                    Match payMatch = Regex.Match(line, mParttenPaymentTypeFilter);
                                    if (payMatch != null && payMatch.Success)
                                    {
                                        // Any value other than the exact prepaid phrase changes
                                        // paymentType from its AdvancePayment default to Unknown.
                                        paymentType = parsePayment(Regex.Replace(line, mParttenPaymentTypeFilter, string.Empty).Trim());
                                        continue;
                                    }

                                    // The origin entry takes the rest of this line plus every
                                    // following line up to the first empty line or the end. These
                                    // lines are joined with no separator and are tried against no
                                    // other pattern. i stops on the empty line, which the outer
                                    // i++ skips.
                                    Match originsMatch = Regex.Match(line, mContryOfOrigin);
                                    if (originsMatch != null && originsMatch.Success)
                                    {
                                        originalsOfInformation = Regex.Replace(line, mContryOfOrigin, string.Empty);
                                        i++;
                                        for (; i < orderLines.Length; i++)
                                        {
                                            line = orderLines.ElementAt(i);
                                            if (string.IsNullOrEmpty(line))
                                            {
                                                break;
                                            }
                                            originalsOfInformation += line;
                                        }
                                        originalsOfInformation = originalsOfInformation.Trim();
                                        continue;
                                    }
                                }
                            }
                        }

                        // orderTogoNumber repeats orderNumberSub only for to-go orders, and
                        // rawData keeps the bytes as received.
                        OrderPaper result = new OrderPaper
                        {
                            rawData = receivedPage,
                            orderType = orderType,
                            orderTypeSub = orderTypeSub,
                            orderPaperType = orderPaperType,
                            payment = paymentType,
                            request = text,
                            orderNumber = orderNumber,
                            orderNumberSub = orderNumberSub,
                            orderTogoNumber = orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.ToGo ? orderNumberSub : string.Empty,
                            orderDateTime = orderDateTime,
                            orderStore = orderStore,
                            landLotBasedAddress = landLotBasedAddress,
                            roadNameAddress = roadNameAddress,
                            phone = phone,
                            listMenu = listMenu,
                            amount = amount,
                        };

                        // Returning inside the foreach means only the first non-empty block is
                        // parsed; later blocks are never read.
                        return result;
                    }
                }
            }
            catch (Exception) { }
            // Any exception while converting or parsing ends here, giving null with testPrint
            // still false.
            return null;
        }
    }
}
