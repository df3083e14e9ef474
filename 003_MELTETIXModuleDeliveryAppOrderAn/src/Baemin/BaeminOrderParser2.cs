/*
 * Turns one received print job (raw bytes) for a delivery-app order into a structured OrderPaper
 * by matching each text line against a fixed set of regular expressions. parser gets the text
 * blocks from SerialPrintParser.getText, splits the first non-empty block into lines and walks
 * them once. Header, address, contact, request and menu blocks are each read up to the next dashed
 * separator line. The loop index is then moved so scanning resumes at the block's end. Menu
 * parsing measures line widths in EUC-KR bytes and uses helper lookaheads (getLongMenuName,
 * isNextIsEmptyMenuNameMainMenu) to stitch menu names that wrap across lines. All state is local
 * to one parser call, and the static helpers share only the read-only pattern strings and column
 * widths.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using System.Threading;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin
{
    /// <summary>
    /// Holds only static members and read-only patterns, so calls share no mutable state and each
    /// parser call starts from fresh locals.
    /// </summary>
    public class BaeminOrderParser2
    {
        /// <summary>
        /// Public name constants for other code to read; when no phone number is found, parser
        /// falls back to BaeminOrderParser.NAME from another class, not to this NAME.
        /// </summary>
        public static readonly string NAME = "배달의 민족";
        public static readonly string NAME_SUB = "주문접수";

        /// <summary>
        /// Optional leading whitespace, optional sign, digits and commas, and an optional decimal
        /// part; it is unanchored, so it can match inside or at the start of any text.
        /// </summary>
        private static readonly string mPartternNumber = @"\s{0,}[+-]?[\d,]*(\.?\d*)";
        /// <summary>
        /// Anchored at the line end, and every part is optional, so it always succeeds: for "짜장면 2
        /// 14,000" it matches " 14,000" at index 5, but for text with no trailing number it matches
        /// an empty string at the end, whose Value then fails int.TryParse.
        /// </summary>
        private static readonly string mPartternNumberEnd = @"\s{0,}[+-]?[\d,]*(\.?\d*)$";
        /// <summary>
        /// A dashed separator line starts with two or more hyphens; blocks (header, address,
        /// request, menu) are bounded by the next such line.
        /// </summary>
        private static readonly string mPartternLine = @"^--+-?";
        /// <summary>
        /// Title line of a customer-side slip (전표) for the delivery, take-out or two further order
        /// kinds; the narrower patterns below then pick the subtype.
        /// </summary>
        private static readonly string mPartternOrderSlip = @"^\s{0,}(배달|포장|배민\s{0,}1|알뜰\s{0,}배달)\s{0,}.{0,}주문\s{0,}전표\s{0,}$";
        private static readonly string mPartternOrderSlipBeamin = @"^\s{0,}배달\s{0,}주문\s{0,}전표\s{0,}$";
        /// <summary>
        /// Either of the two titles that parser maps to OrderTypeSub.Baemin1 on a customer slip;
        /// the optional whitespace lets spaced and unspaced prints both match.
        /// </summary>
        private static readonly string mPartternOrderSlipBeamin1 = @"^\s{0,}(배민\s{0,}1|알뜰\s{0,}배달)\s{0,}.{0,}주문\s{0,}전표\s{0,}$";
        /// <summary>
        /// Take-out (포장) slip title, mapped to OrderTypeSub.ToGo.
        /// </summary>
        private static readonly string mPartternOrderSlipTogo = @"^\s{0,}포장\s{0,}주문\s{0,}전표\s{0,}$";
        /// <summary>
        /// Title line of the store-side order sheet (주문서), with its Baemin1 and ToGo variants
        /// following.
        /// </summary>
        private static readonly string mPartternOrderSheet = @"^\s{0,}(배달|포장|배민\s{0,}1)\s{0,}주문서\s{0,}$";
        private static readonly string mPartternOrderSheetBeamin = @"^\s{0,}배달\s{0,}주문서\s{0,}$";
        private static readonly string mPartternOrderSheetBeamin1 = @"^\s{0,}배민\s{0,}1\s{0,}주문서\s{0,}$";
        private static readonly string mPartternOrderSheetTogo = @"^\s{0,}포장\s{0,}주문서\s{0,}$";
        /// <summary>
        /// Prefix stripped from an order-number line to leave just the number text.
        /// </summary>
        private static readonly string mPartternOrderNumberTitle = @"^\s{0,}주문\s{0,}번호\s{0,}:";
        private static readonly string mPartternOrderNumber = @"^\s{0,}주문\s{0,}번호\s{0,}:" + @"{0,}:\s{0,}.{8,}\s{0}$";
        /// <summary>
        /// Line prefix for the secondary number, with either the word order (주문) or receipt (접수)
        /// before 번호; the text after it becomes orderNumberSub.
        /// </summary>
        private static readonly string mPartternOrderNumberSub = @"^\s{0,}(주문|접수)\s{0,}번호\s{0,}";
        /// <summary>
        /// Payment-method line whose whole content is the label, then spaces or an optional colon,
        /// then "paid in advance" (결제 완료); the two following patterns do the same for card and cash
        /// paid on delivery.
        /// </summary>
        private static readonly string mPartternPaymentAdvancePayment = @"^\s{0,}결제\s{0,}방식(\s{1,}|\s{0,}(:){0,}\s{0,})결제\s{0,}완료\s{0,}$";
        private static readonly string mPartternPaymentCard = @"^\s{0,}결제\s{0,}방식(\s{1,}|\s{0,}(:){0,}\s{0,})후불\s{0,}카드\s{0,}$";
        private static readonly string mPartternPaymentCash = @"^\s{0,}결제\s{0,}방식(\s{1,}|\s{0,}(:){0,}\s{0,})후불\s{0,}현금\s{0,}$";
        /// <summary>
        /// Delivery-address label; the address itself is read from the lines after it, not from
        /// this line.
        /// </summary>
        private static readonly string mPartternDeliveryAddress = @"^배달주소\s{0,}:\s{0,}";
        private static readonly string mPartternContact = @"^연락처\s{0,}:\s{0,}";
        private static readonly string mPartternPhone = @"^\s{0,}[\d,]{2,}-?[\d,]{3,}-?[\d,]{3,}\s{0,}$";
        private static readonly string mPartternRequest = @"^\s{0,}요청\s{0,}사항\s{0,}:\s{0,}";
        private static readonly string mPartternRequestShop = @"^\s{0,}(가게|매장)\s{0,}:\s{0,}";
        private static readonly string mPartternRequestDelivery = @"^\s{0,}배달\s{0,}:\s{0,}";
        /// <summary>
        /// Menu table header with the three columns name, quantity and amount separated by
        /// whitespace.
        /// </summary>
        private static readonly string mPartternMenuHeader = @"^\s{0,}메뉴명\s{1,}수량\s{1,}금액\s{0,}";
        /// <summary>
        /// A line ending in "quantity amount", e.g. "짜장면 2 14,000" or a bare "   1  15,000"; the
        /// digits must be followed by whitespace, so "배달팁 3,000" alone does not match.
        /// </summary>
        private static readonly string mPartternMenu = @"\s{0,}[\d]{1,}\s{1,}[+-]?[\d,]{1,}$";
        /// <summary>
        /// Option lines under a menu item start with "+" or "└"; both prefixes are tried and the
        /// first success is used.
        /// </summary>
        private static readonly string mPartternMenuSub1 = @"^\+";
        private static readonly string mPartternMenuSub2 = @"^\└";
        /// <summary>
        /// Delivery-fee line (tip, fee or charge) ending in one amount with no quantity column;
        /// parser uses it in place of the menu pattern for such lines.
        /// </summary>
        private static readonly string mPartternMenuDeliveryFee = @"^\s{0,}배달(팁|료|비)\s{1,}[+-]?[\d,]{1,}$";
        /// <summary>
        /// Discount line: at least one character, then 할인, whitespace and an amount at the line
        /// end.
        /// </summary>
        private static readonly string mPartternMenuDiscount = @"\s{0,}.{1,}할인\s{1,}[+-]?[\d,]{1,}$";
        /// <summary>
        /// Total (합계) line, optionally with a parenthesised note of three or more characters,
        /// ending in one number.
        /// </summary>
        private static readonly string mPartternAmount = @"^합계(\s{1,}|\s{0,}\(.{3,}\)\s{1,})[+-]?[\d,]*(\.?\d*)\s{0,}$";
        private static readonly string mPartternAmountAdvancePayment = @"^\s{0,}합계\s{0,}\(\s{0,}결제\s{0,}완료\s{0,}\)\s{1,}";
        private static readonly string mPartternAmountPaymentCard = @"^\s{0,}합계\s{0,}\(\s{0,}후불\s{0,}카드\s{0,}\)\s{1,}";
        private static readonly string mPartternAmountPaymentCash = @"^\s{0,}합계\s{0,}\(\s{0,}후불\s{0,}현금\s{0,}\)\s{1,}";
        private static readonly string mPartternAmount2 = @"^합계(\s{1,}|\s{0,}\(.{3,}\)\s{1,})\s{1,}[\d,]{1,}\s{1,}[+-]?[\d,]*(\.?\d*)\s{0,}$";
        private static readonly string mPartternAmountAdvancePayment2 = @"^\s{0,}합계\s{0,}\(\s{0,}결제\s{0,}완료\s{0,}\)\s{1,}[\d,]{1,}\s{1,}";
        private static readonly string mPartternAmountPaymentCard2 = @"^\s{0,}합계\s{0,}\(\s{0,}후불\s{0,}카드\s{0,}\)\s{1,}[\d,]{1,}\s{1,}";
        private static readonly string mPartternAmountPaymentCash2 = @"^\s{0,}합계\s{0,}\(\s{0,}후불\s{0,}현금\s{0,}\)\s{1,}[\d,]{1,}\s{1,}";
        private static readonly string mPartternTotoalAmount1 = @"^총\s{0,}결제\s{0,}금액\s{1,}[+-]?[\d,]*(\.?\d*)\s{0,}";
        private static readonly string mPartternTotoalAmount2 = @"^만나서\s{0,}결제\s{0,}\(?\s{0,}카드\s{0,}\)?\s{1,}[+-]?[\d,]*(\.?\d*)\s{0,}";
        private static readonly string mPartternTotoalAmount3 = @"^만나서\s{0,}결제\s{0,}\(?\s{0,}현금\s{0,}\)?\s{1,}[+-]?[\d,]*(\.?\d*)\s{0,}";
        /// <summary>
        /// Looser payment-method patterns: the label followed by "completed", or any text ending in
        /// card or cash; only the customer-slip header scan falls back to them.
        /// </summary>
        private static readonly string mPartternPaymentType1 = @"^결제\s{0,}방식\s{0,}결제\s{0,}완료";
        private static readonly string mPartternPaymentType2 = @"^결제\s{0,}방식\s{0,}.{0,}카드";
        private static readonly string mPartternPaymentType3 = @"^결제\s{0,}방식\s{0,}.{0,}현금";
        /// <summary>
        /// Order timestamp of the form "yyyy. MM. dd HH:mm" as the whole line, spaces after the
        /// dots allowed.
        /// </summary>
        private static readonly string mPartternOrderDateTime = @"^\s{0,}[\d]{4}\.\s{0,}[\d]{2}\.\s{0,}[\d]{2}\s{1,}[\d]{2}:\s{0,}[\d]{2}\s{0,}$";
        /// <summary>
        /// Code page 949 (EUC-KR) is used only to measure printed width: Hangul syllables take two
        /// bytes, ASCII one, which matches the receipt's column layout.
        /// </summary>
        private static readonly Encoding mEncodingEucKr = Encoding.GetEncoding(949);
        /// <summary>
        /// Width in EUC-KR bytes beyond which a menu line reaches the quantity/amount columns;
        /// shorter lines are not treated as priced items.
        /// </summary>
        private static readonly int mMenuNameColumnMax = 30;
        /// <summary>
        /// Byte widths for option lines: the trimmed option line must exceed 29 to carry an amount
        /// column, and the text left after removing the amount must exceed 26 to also carry a
        /// quantity column.
        /// </summary>
        private const int _subMenuNameColumnMax = 26;
        private const int _subMenuQuantityColumnMax = 29;


        /// <summary>
        /// Strips the currency sign 원 and thousands separators and trims, e.g. "12,000원" becomes
        /// "12000"; a null text throws inside the try and null is returned unchanged.
        /// </summary>
        public static string filterPriceString(string text)
        {
            try
            {
                return text.Replace("원", string.Empty).Replace(",", string.Empty).Trim();
            }
            catch (Exception)
            {

            }

            return text;
        }

        /// <summary>
        /// (결제 완료 / 후불 카드 / 후불 현금)
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DeliveryAppOrderPaper.Payment parsePayment(string text)
        {
            // Classifies a whole payment-method line by trying advance payment, then card, then
            // cash, returning the first match; anything else, including null input, yields
            // Unknown.
            DeliveryAppOrderPaper.Payment type = DeliveryAppOrderPaper.Payment.Unknown;

            try
            {
                var textData = text;

                // The patterns are anchored on both ends, so at most one of them can match a given
                // line and the test order does not change the result.
                Match matchPaymentAdvancePayment = Regex.Match(textData, mPartternPaymentAdvancePayment);
                if (matchPaymentAdvancePayment != null && matchPaymentAdvancePayment.Success == true)
                {
                    type = DeliveryAppOrderPaper.Payment.AdvancePayment;
                    return type;
                }

                Match matchPaymentCard = Regex.Match(textData, mPartternPaymentCard);
                if (matchPaymentCard != null && matchPaymentCard.Success == true)
                {
                    type = DeliveryAppOrderPaper.Payment.CreditCard;
                    return type;
                }

                Match matchPaymentCash = Regex.Match(textData, mPartternPaymentCash);
                if (matchPaymentCash != null && matchPaymentCash.Success == true)
                {
                    type = DeliveryAppOrderPaper.Payment.Cash;
                    return type;
                }
            }
            catch (Exception)
            {

            }

            return type;
        }

        /// <summary>
        /// Converts printed money text to an int via filterPriceString, e.g. "-3,000원" gives -3000;
        /// empty, non-numeric or out-of-range text, or a null input, returns defaultValue (-1
        /// unless given).
        /// </summary>
        public static int parserPrice(string text, int defaultValue = -1)
        {
            try
            {
                var strPrice = filterPriceString(text);
                if (int.TryParse(strPrice, out var price))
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
        /// Treats a number as a relay (virtual) number when, after removing hyphens and spaces, it
        /// starts with "050", e.g. "0504-1234-5678" gives true; null input gives false.
        /// </summary>
        public static bool isEncryptedPhoneNumber(string phone)
        {
            try
            {
                return (phone.Replace("-", string.Empty).Replace(" ", string.Empty).Trim().IndexOf("050") == 0);
            }
            catch (Exception)
            {

            }

            return false;
        }

        /// <summary>
        /// Returns the index of the first line after index that matches parttern, -1 when none
        /// does, or -99 if the search throws (e.g. a start beyond the array). Callers test for a
        /// result above 0, so both negatives mean not found.
        /// </summary>
        private static int findNextLineParttern(string[] orderLines, int index, string parttern)
        {
            try
            {
                // Searching starts at index + 1, so the line at index itself is never tested;
                // index + 1 equal to the array length is allowed and just finds nothing.
                var lookind = Array.FindIndex(orderLines, index + 1, t =>
                {
                    var match = new Regex(parttern).Match(t);
                    return match.Success == true;
                });

                return lookind;
            }
            catch (Exception)
            {

            }

            return -99;
        }

        /// <summary>
        /// Shortcut for the next dashed separator line after index, with the same -1 / -99 results
        /// as findNextLineParttern.
        /// </summary>
        private static int findNextLineSeprate(string[] orderLines, int index)
        {
            try
            {
                var lookind = findNextLineParttern(orderLines, index, mPartternLine);
                return lookind;
            }
            catch (Exception)
            {

            }

            return -99;
        }

        /// <summary>
        /// Looks ahead from index, starting with that line, for the line that carries the quantity
        /// and amount of a wrapped menu name. The untrimmed lines before it are concatenated into
        /// menuName. Returns that line's index, -10 if an option line comes first, -1 if no line
        /// matches, or -99 on an exception.
        /// </summary>
        private static int getLongMenuName(string[] orderLines, int index, out string menuName)
        {
            menuName = string.Empty;

            try
            {
                // An empty array or an index at or past the end skips the scan and returns -1 with
                // an empty menuName.
                if(orderLines != null && orderLines.Length > 0 && orderLines.Length > index)
                {
                    for(var lookIndex = index; lookIndex < orderLines.Length; lookIndex++)
                    {
                        var line = orderLines[lookIndex];

                        // 히든 메뉴 확인
                        Match matchMenuSub1 = Regex.Match(line, mPartternMenuSub1);
                        Match matchMenuSub2 = Regex.Match(line, mPartternMenuSub2);
                        // An option line reached first means the text belongs to an option rather
                        // than a new item, so the lookahead gives up with -10 and the caller keeps
                        // the text on the current item.
                        Match matchMenuSub = (matchMenuSub1 != null && matchMenuSub1.Success == true) ? matchMenuSub1 : matchMenuSub2;
                        if(matchMenuSub != null && matchMenuSub.Success == true)
                        {
                            return -10;
                        }

                        // 메뉴명
                        Match matchMenu = Regex.Match(line, mPartternMenu);
                        // The index line itself is tested too; if it already ends with quantity
                        // and amount, that index is returned with an empty menuName.
                        if (matchMenu != null && matchMenu.Success == true)
                        {
                            return lookIndex;
                        }

                        // Lines are joined without a separator and untrimmed; parser later
                        // prefixes this text to the item name.
                        menuName += line;
                    }
               }
            }
            catch (Exception)
            {
                return -99;
            }

            return -1;
        }

        /// <summary>
        /// Reports whether the line at index is a bare "quantity amount" line, meaning the item
        /// name was printed on earlier lines. It requires a width over mMenuNameColumnMax and no
        /// text left once the trailing numbers are removed. Out-of-range index or an exception
        /// gives false.
        /// </summary>
        private static bool isNextIsEmptyMenuNameMainMenu(string[] orderLines, int index)
        {
            try
            {
                if (orderLines != null && orderLines.Length > 0 && orderLines.Length > index)
                {
                    var line = orderLines[index];
                    var trimLine = line.Trim();

                    // Width is measured on the untrimmed line, so the leading padding before the
                    // numbers counts toward the column limit.
                    var currentLineLength = mEncodingEucKr.GetBytes(line).Length;
                    var nextLineLength = mEncodingEucKr.GetBytes(trimLine).Length;

                    // 컬럼 길이를 넘고 메뉴명샹 숫자로 끝나 있는지 확인한다.
                    Match matchMenu = Regex.Match(trimLine, mPartternMenu);
                    if (currentLineLength > mMenuNameColumnMax && matchMenu != null && matchMenu.Success == true)
                    {
                        // Example: "                        2  14,000" is wide enough and matches,
                        // and removing " 2  14,000" leaves an empty string, so the method returns
                        // true.
                        var menuName = Regex.Replace(trimLine, mPartternMenu, string.Empty).Trim();
                        return string.IsNullOrEmpty(menuName);
                    }
                }
            }
            catch (Exception)
            {

            }

            return false;
        }

        /// <summary>
        /// Parses a raw print job into an OrderPaper, returning null for a test print, for input
        /// with no non-empty text, or when any step throws. testPrint is set only for a recognised
        /// printer test page.
        /// </summary>
        public static Model.OrderPaper parser(byte[] receivedPage, out bool testPrint)
        {
            // Must be assigned before any return path, including the null returns from the catch
            // and the test-print branch.
            testPrint = false;

            try
            {
                // Only the first non-empty text block is parsed: once its lines are split the
                // method always returns, so later blocks are never examined.
                List<string> textList = SerialPrintParser.getText(receivedPage);
                if (textList != null)
                {
                    foreach (string text in textList)
                    {
                        // not print
                        if (text.IndexOf("Bold Text Test") > 0 && text.IndexOf("Plain Text") > 0 && text.Length < 500)
                        {
                            // A printer test page is recognised when both sample phrases appear
                            // after the start of a block shorter than 500 characters; no
                            // OrderPaper is built for it.
                            testPrint = true;
                            return null;
                        }

                        // CRLF and lone CR are normalised to LF before splitting, so every line
                        // ending becomes one split point.
                        var textData = text.Replace("\r\n", "\n").Replace("\r", string.Empty).Trim();
                        if (string.IsNullOrEmpty(textData)) continue;
                        // Split on a non-empty string always yields at least one element, so the
                        // Length check below always passes and this block is always returned from.
                        string[] orderLines = textData.Split('\n');

                        // Defaults used when no line sets them: paper type and payment Unknown,
                        // order kind Delivery, subtype null, amount -1 and empty strings.
                        var orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Unknown;
                        // Nothing below changes orderType, so every result reports Delivery and
                        // the order kind is carried by orderTypeSub instead.
                        var orderType = DeliveryAppOrderPaper.OrderType.Delivery;
                        DeliveryAppOrderPaper.OrderTypeSub? orderTypeSub = null;
                        var payment = DeliveryAppOrderPaper.Payment.Unknown;

                        var request = string.Empty;
                        var requestShop = string.Empty;
                        var requestDelivery = string.Empty;
                        var orderNumber = string.Empty;
                        var orderNumberSub = string.Empty;
                        var orderDateTime = string.Empty;
                        var orderStore = string.Empty;
                        var landLotBasedAddress = string.Empty; // 지번주소
                        var roadNameAddress = string.Empty; // 도로명주소
                        var phone = string.Empty;

                        List<DeliveryAppMenu> listMenu = new List<DeliveryAppMenu>();
                        // Stays -1 unless a total line with a parsable amount is seen; a later
                        // total line overwrites an earlier one.
                        var amount = -1;

                        if (orderLines != null && orderLines.Length > 0)
                        {
                            // Block handlers below move i forward themselves (to a separator or
                            // boundary minus one) so the for-loop increment lands on the line that
                            // ends the block.
                            for (int i = 0; i < orderLines.Length; i++)
                            {
                                var line = orderLines[i];

                                // Empty lines and dashed separators carry no data at the top level
                                // and are skipped before any matching.
                                if (string.IsNullOrEmpty(line)) continue;

                                // skip line
                                Match mLine = Regex.Match(line, mPartternLine);
                                if (mLine != null && mLine.Success == true)
                                {
                                    continue;
                                }

                                // Title lines are looked for only while the paper type or payment
                                // is still unknown; once both are known, any later title line
                                // falls through to the other checks.
                                if (orderPaperType == DeliveryAppOrderPaper.OrderPaperType.Unknown || payment == DeliveryAppOrderPaper.Payment.Unknown)
                                {
                                    // 주문서 타입 확인 (고객용)
                                    Match mOrderSlip = Regex.Match(line, mPartternOrderSlip);
                                    if (mOrderSlip != null && mOrderSlip.Success == true)
                                    {
                                        // A slip title marks a customer-side paper; the subtype
                                        // tests below are independent, so a title matching both
                                        // would end as ToGo.
                                        orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Customer;
                                        Match mOrderSlipBeamin1 = Regex.Match(line, mPartternOrderSlipBeamin1);
                                        if (mOrderSlipBeamin1 != null && mOrderSlipBeamin1.Success == true)
                                        {
                                            orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.Baemin1;
                                        }

                                        Match mOrderSlipTogo = Regex.Match(line, mPartternOrderSlipTogo);
                                        if (mOrderSlipTogo != null && mOrderSlipTogo.Success == true)
                                        {
                                            orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                                        }

                                        // NO 찾기
                                        var nextLineLookSeprate = findNextLineSeprate(orderLines, i);
                                        // The header block runs from the line after the title up
                                        // to the next separator; without a separator only the
                                        // title line is consumed.
                                        if (nextLineLookSeprate > 0)
                                        {
                                            // Moves past the title line so it is not re-tested as
                                            // a number or payment line.
                                            i++;
                                            for (; i < nextLineLookSeprate; i++)
                                            {
                                                var lineNextLook = orderLines.ElementAt(i);
                                                Match mOrderNumberSub = Regex.Match(lineNextLook, mPartternOrderNumberSub);
                                                if (mOrderNumberSub != null && mOrderNumberSub.Success == true)
                                                {
                                                    // The text after the 주문/접수 번호 label becomes the
                                                    // secondary number; a later matching line in the
                                                    // same block overwrites it.
                                                    orderNumberSub = Regex.Replace(lineNextLook, mPartternOrderNumberSub, string.Empty).Trim();
                                                }
                                                else
                                                {
                                                    // Exact payment-method forms are tried first, then
                                                    // the looser forms, and each later match in the
                                                    // block overwrites payment.
                                                    Match mPaymentAdvancePayment = Regex.Match(lineNextLook, mPartternPaymentAdvancePayment);
                                                    if (mPaymentAdvancePayment != null && mPaymentAdvancePayment.Success == true)
                                                    {
                                                        payment = DeliveryAppOrderPaper.Payment.AdvancePayment;
                                                    }
                                                    else
                                                    {
                                                        Match mPaymentCard = Regex.Match(lineNextLook, mPartternPaymentCard);
                                                        if (mPaymentCard != null && mPaymentCard.Success == true)
                                                        {
                                                            payment = DeliveryAppOrderPaper.Payment.CreditCard;
                                                        }
                                                        else
                                                        {
                                                            Match mPaymentCash = Regex.Match(lineNextLook, mPartternPaymentCash);
                                                            if (mPaymentCash != null && mPaymentCash.Success == true)
                                                            {
                                                                payment = DeliveryAppOrderPaper.Payment.Cash;
                                                            }
                                                            else
                                                            {
                                                                // 주문서 결제 확인
                                                                Match mPaymentType1 = Regex.Match(lineNextLook, mPartternPaymentType1);
                                                                // Fallback for payment lines whose wording does not
                                                                // fit the exact forms, e.g. the label followed by
                                                                // any text ending in card.
                                                                if (mPaymentType1 != null && mPaymentType1.Success == true)
                                                                {
                                                                    payment = DeliveryAppOrderPaper.Payment.AdvancePayment;
                                                                }
                                                                else
                                                                {
                                                                    Match mPaymentType2 = Regex.Match(lineNextLook, mPartternPaymentType2);
                                                                    if (mPaymentType2 != null && mPaymentType2.Success == true)
                                                                    {
                                                                        payment = DeliveryAppOrderPaper.Payment.CreditCard;
                                                                    }
                                                                    else
                                                                    {
                                                                        Match mPaymentType3 = Regex.Match(lineNextLook, mPartternPaymentType3);
                                                                        if (mPaymentType3 != null && mPaymentType3.Success == true)
                                                                        {
                                                                            payment = DeliveryAppOrderPaper.Payment.Cash;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // The inner loop stopped on the separator; stepping
                                            // back one lets the outer increment return to it,
                                            // where it is skipped as a dashed line.
                                            i--;
                                            continue;
                                        }

                                        // A title with no following separator still counts: the
                                        // paper type and subtype stay set and scanning goes on
                                        // with the next line.
                                        continue;
                                    }

                                    // 주문서 타입 확인 (가게용)
                                    Match mOrderSheet = Regex.Match(line, mPartternOrderSheet);
                                    if (mOrderSheet != null && mOrderSheet.Success == true)
                                    {
                                        // A store-side sheet title sets the Store paper type, with
                                        // the same subtype rules as the customer slip.
                                        orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Store;
                                        Match mOrderSheetBeamin1 = Regex.Match(line, mPartternOrderSheetBeamin1);
                                        if (mOrderSheetBeamin1 != null && mOrderSheetBeamin1.Success == true)
                                        {
                                            orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.Baemin1;
                                        }

                                        Match mOrderSheetTogo = Regex.Match(line, mPartternOrderSheetTogo);
                                        if (mOrderSheetTogo != null && mOrderSheetTogo.Success == true)
                                        {
                                            orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                                        }

                                        // NO 찾기
                                        var nextLineLookSeprate = findNextLineSeprate(orderLines, i);
                                        if (nextLineLookSeprate > 0)
                                        {
                                            // Unlike the slip branch, this scan starts on the
                                            // title line itself, and it only checks the secondary
                                            // number and the three exact payment forms.
                                            for (; i < nextLineLookSeprate; i++)
                                            {
                                                var lineNextLook = orderLines.ElementAt(i);
                                                // The number-label test wins over the payment test
                                                // when a line matches both, because of the if/else
                                                // order below.
                                                Match mPaymentAdvancePayment = Regex.Match(lineNextLook, mPartternPaymentAdvancePayment);
                                                Match mOrderNumberSub = Regex.Match(lineNextLook, mPartternOrderNumberSub);
                                                if (mOrderNumberSub != null && mOrderNumberSub.Success == true)
                                                {
                                                    orderNumberSub = Regex.Replace(lineNextLook, mPartternOrderNumberSub, string.Empty).Trim();
                                                }
                                                else if (mPaymentAdvancePayment != null && mPaymentAdvancePayment.Success == true)
                                                {
                                                    payment = DeliveryAppOrderPaper.Payment.AdvancePayment;
                                                }
                                                else
                                                {
                                                    Match mPaymentCard = Regex.Match(lineNextLook, mPartternPaymentCard);
                                                    if (mPaymentCard != null && mPaymentCard.Success == true)
                                                    {
                                                        payment = DeliveryAppOrderPaper.Payment.CreditCard;
                                                    }
                                                    else
                                                    {
                                                        Match mPaymentCash = Regex.Match(lineNextLook, mPartternPaymentCash);
                                                        if (mPaymentCash != null && mPaymentCash.Success == true)
                                                        {
                                                            payment = DeliveryAppOrderPaper.Payment.Cash;
                                                        }
                                                    }
                                                }
                                            }
                                            // Same repositioning as in the slip branch: i ends
                                            // just before the separator.
                                            i--;
                                            continue;
                                        }

                                        continue;
                                    }
                                }

                                // 주소
                                Match matchDeliveryAddress = Regex.Match(line, mPartternDeliveryAddress);
                                if (matchDeliveryAddress != null && matchDeliveryAddress.Success == true)
                                {
                                    // The address block ends at the contact label; without one,
                                    // the nearer of the next request label or separator is used
                                    // instead.
                                    var nextLineLookContact = findNextLineParttern(orderLines, i, mPartternContact);
                                    if (nextLineLookContact < 0)
                                    {
                                        var nextLineLookSeprate = findNextLineSeprate(orderLines, i);
                                        var nextLineLookRequest = findNextLineParttern(orderLines, i, mPartternRequest);
                                        // Example: separator at 7 and request label at 9 gives 7;
                                        // separator at 12 and request at 9 gives 9; no request
                                        // label (-1) gives the separator.
                                        if (nextLineLookSeprate > 0 || nextLineLookRequest > 0)
                                            nextLineLookContact = (nextLineLookRequest > 0 && (nextLineLookSeprate <= 0 || nextLineLookSeprate > nextLineLookRequest)) ? nextLineLookRequest : nextLineLookSeprate;
                                    }

                                    // If no boundary is found at all, only the label line is
                                    // consumed and the address fields stay as they were.
                                    if (nextLineLookContact > 0)
                                    {
                                        // Text after the colon on the label line itself is not
                                        // read; only the lines between the label and the boundary
                                        // are.
                                        for (var lineLook = i + 1; lineLook < nextLineLookContact; lineLook++)
                                        {
                                            var nextLook = orderLines.ElementAt(lineLook).Trim();
                                            if (string.IsNullOrEmpty(nextLook)) continue;

                                            // The first non-empty line becomes the lot-number
                                            // address and the second the road-name address; any
                                            // further lines are ignored, and fields already filled
                                            // are never overwritten.
                                            if (string.IsNullOrEmpty(landLotBasedAddress))
                                            {
                                                landLotBasedAddress = nextLook;
                                            }
                                            else if (string.IsNullOrEmpty(roadNameAddress))
                                            {
                                                roadNameAddress = nextLook;
                                            }
                                        }

                                        // Resumes at the boundary line so a contact or request
                                        // label found here is handled by its own branch next.
                                        i = nextLineLookContact - 1;
                                    }
                                    continue;
                                }

                                // 연락처
                                Match matchContact = Regex.Match(line, mPartternContact);
                                if (matchContact != null && matchContact.Success == true)
                                {
                                    // The phone number is read from the line after the label,
                                    // trimmed and with hyphens removed, e.g. "010-1234-5678"
                                    // becomes "01012345678".
                                    phone = orderLines.ElementAt(i + 1).Trim().Replace("-","");
                                    continue;
                                }

                                // 요청사항
                                Match matchRequest = Regex.Match(line, mPartternRequest);
                                if (matchRequest != null && matchRequest.Success == true)
                                {
                                    // The request block ends at the next separator; with no
                                    // separator only the label line is consumed and nothing is
                                    // collected.
                                    var nextLineLookSeprate = findNextLineSeprate(orderLines, i);
                                    if (nextLineLookSeprate > 0)
                                    {
                                        for (var lineLook = i + 1; lineLook < nextLineLookSeprate; lineLook++)
                                        {
                                            var nextLook = orderLines.ElementAt(lineLook).Trim();
                                            if (string.IsNullOrEmpty(nextLook)) continue;

                                            // 요청사항
                                            request += ((string.IsNullOrEmpty(request) ? string.Empty : "\r\n") + nextLook);

                                            // 가게에 요청하실 내용
                                            Match matchRequestShop = Regex.Match(nextLook, mPartternRequestShop);
                                            // Each line goes into the full request text, and lines
                                            // prefixed for the shop or for delivery also go,
                                            // prefix removed, into their own fields; several such
                                            // lines are concatenated without separators.
                                            if (matchRequestShop != null && matchRequestShop.Success == true)
                                            {
                                                requestShop += Regex.Replace(nextLook, mPartternRequestShop, string.Empty).Trim();
                                            }
                                            else
                                            {
                                                // 배달기사에 요청하실 내용
                                                Match matchRequestDelivery = Regex.Match(nextLook, mPartternRequestDelivery);
                                                if (matchRequestDelivery != null && matchRequestDelivery.Success == true)
                                                {
                                                    requestDelivery += Regex.Replace(nextLook, mPartternRequestDelivery, string.Empty).Trim();
                                                }
                                            }
                                        }

                                        // Resumes at the separator that ends the request block.
                                        i = nextLineLookSeprate - 1;
                                    }
                                    continue;
                                }
                                
                                // 메뉴
                                Match matchMenuHeader = Regex.Match(line, mPartternMenuHeader);
                                if (matchMenuHeader != null && matchMenuHeader.Success == true)
                                {
                                    // Searching from i + 1 means the first separator is looked for
                                    // from i + 2, so a dashed rule right under the header does not
                                    // end the menu block; it is skipped inside the loop instead.
                                    var nextLineLookSeprate = findNextLineSeprate(orderLines, i + 1);
                                    if (nextLineLookSeprate > 0)
                                    {
                                        // current is the last main item (options attach to it),
                                        // and currentSub is the last option still open for a price
                                        // or name continuation.
                                        DeliveryAppMenu current = null;
                                        DeliveryAppSubMenu currentSub = null;

                                        // Holds the name text collected by getLongMenuName from
                                        // lines above a bare "quantity amount" line; it is
                                        // prefixed to the next item created and cleared
                                        // afterwards.
                                        var menuNameCache = string.Empty;
                                        // Only this inner loop moves past the menu lines: i stays
                                        // on the header, so after the final continue the outer
                                        // loop sees those lines again, and only lines matching a
                                        // later pattern (total, date, order number) change
                                        // anything there.
                                        for (var lineLook = i + 1; lineLook < nextLineLookSeprate; lineLook++)
                                        {
                                            var orgLook = orderLines[lineLook];
                                            var lineLook2 = orgLook.Trim();
                                            var lineLook2Org = lineLook2;

                                            // orgLength is the untrimmed byte width used against
                                            // the main-item column limit; orgLength2 is the
                                            // trimmed width used for options.
                                            var orgLength = mEncodingEucKr.GetBytes(orgLook).Length;
                                            var orgLength2 = mEncodingEucKr.GetBytes(lineLook2).Length;

                                            // skip line
                                            Match mMenuLine = Regex.Match(lineLook2Org, mPartternLine);
                                            if (mMenuLine != null && mMenuLine.Success == true)
                                            {
                                                continue;
                                            }

                                            // A blank line closes any open option and drops a
                                            // pending cached name, so text after it is not
                                            // appended to them.
                                            if (string.IsNullOrEmpty(lineLook2))
                                            {
                                                currentSub = null;
                                                menuNameCache = string.Empty;
                                                continue;
                                            }

                                            var matchMenuSub1 = Regex.Match(lineLook2, mPartternMenuSub1);
                                            var matchMenuSub2 = Regex.Match(lineLook2, mPartternMenuSub2);
                                            var matchMenuSub = (matchMenuSub1 != null && matchMenuSub1.Success == true) ? matchMenuSub1 : matchMenuSub2;

                                            // 메뉴-서브메뉴 찾기
                                            Match matchMenu = Regex.Match(lineLook2Org, mPartternMenu);

                                            // 라인 맨뒤 숫자가 있는 라인 (배달팁, 할인) -> 컬럼 길이를 무조건
                                            if (orgLength <= mMenuNameColumnMax || matchMenu == null || matchMenu.Success == false)
                                            {
                                                // For lines too narrow for the quantity column, or
                                                // without "quantity amount", only a delivery-fee
                                                // line can still count as a priced main item.
                                                matchMenu = Regex.Match(lineLook2Org, mPartternMenuDeliveryFee);
                                            }

                                            // 라인 맨누 숫자의 길이가 컬럼 길이를 넘었을 때
                                            if (matchMenuSub?.Success != true && orgLength > mMenuNameColumnMax && matchMenu != null && matchMenu.Success == true)
                                            {
                                                // Main item: the last number is the amount, the
                                                // number before it the quantity, and the rest the
                                                // name. Example: "짜장면 2 14,000" gives amount 14000,
                                                // quantity 2, name "짜장면" and price 7000.
                                                Match matchNumberEnd1 = Regex.Match(lineLook2Org, mPartternNumberEnd);
                                                var numberText1 = filterPriceString(matchNumberEnd1.Value);

                                                var menuName1 = string.Empty;
                                                var quantity1 = -1;
                                                var amount1 = -1;
                                                var price1 = -1;

                                                // If the trailing number does not parse, the line is
                                                // not taken as an item here and falls through to the
                                                // option and continuation handling below.
                                                if (int.TryParse(numberText1, out var amount1Look))
                                                {
                                                    amount1 = amount1Look;
                                                    // Cutting at the match index removes the amount so
                                                    // the next trailing-number match finds the quantity.
                                                    lineLook2 = lineLook2.Substring(0, matchNumberEnd1.Index).Trim();

                                                    Match matchNumberEnd2 = Regex.Match(lineLook2, mPartternNumberEnd);
                                                    // With no second number, e.g. "배달팁 3,000", the end
                                                    // match is empty, TryParse fails, and the item gets
                                                    // quantity 1 and the whole text as its name.
                                                    if (int.TryParse(filterPriceString(matchNumberEnd2.Value), out var quantity2Look))
                                                    {
                                                        quantity1 = quantity2Look;
                                                        // A printed quantity of 0 is treated as 1, which
                                                        // also keeps the division below from dividing by
                                                        // zero.
                                                        if (quantity1 == 0) quantity1 = 1;
                                                        menuName1 = lineLook2.Substring(0, matchNumberEnd2.Index).Trim();
                                                    }
                                                    else
                                                    {
                                                        quantity1 = 1;
                                                        menuName1 = lineLook2.Trim();
                                                    }

                                                    // Unit price is integer division, so 14,000 for
                                                    // quantity 3 gives 4666.
                                                    price1 = amount1 / quantity1;

                                                    // A new main item closes any open option and
                                                    // consumes the cached wrapped name.
                                                    var menu = new DeliveryAppMenu
                                                    {
                                                        name = menuNameCache + menuName1,
                                                        quantity = quantity1,
                                                        amount = amount1,
                                                        price = price1,
                                                        subMenu = null
                                                    };

                                                    listMenu.Add(menu);
                                                    current = menu;
                                                    currentSub = null;
                                                    menuNameCache = string.Empty;
                                                    continue;
                                                }
                                            }

                                            // 서브메뉴
                                            if (matchMenuSub != null && matchMenuSub.Success == true)
                                            {
                                                // The option list is created lazily on the first
                                                // option of an item.
                                                if (current != null && current.subMenu == null)
                                                    current.subMenu = new List<DeliveryAppSubMenu>();

                                                // Text after the "+" or "└" prefix is searched for
                                                // an amount and then a quantity, in the same order
                                                // as for main items.
                                                lineLook2 = lineLook2.Substring(matchMenuSub.Index + matchMenuSub.Length).Trim();
                                                Match matchNumberEnd1 = Regex.Match(lineLook2, mPartternNumberEnd);
                                                // An amount is read only when the trimmed option
                                                // line is wider than 29 bytes; narrower options are
                                                // stored with -1 quantity and price, to be filled by
                                                // a following price-only line.
                                                if (matchNumberEnd1?.Success == true && string.IsNullOrEmpty(matchNumberEnd1.Value) == false && orgLength2 > _subMenuQuantityColumnMax)
                                                {
                                                    var amountText1 = filterPriceString(matchNumberEnd1.Value);

                                                    var menuName1 = string.Empty;
                                                    var amount1 = -1;
                                                    var quantity1 = -1;
                                                    var price1 = -1;

                                                    // When the trailing number does not parse, no option
                                                    // is added for this line and it is skipped.
                                                    if (int.TryParse(amountText1, out var amount1Look))
                                                    {
                                                        amount1 = amount1Look;
                                                        lineLook2 = lineLook2.Substring(0, matchNumberEnd1.Index).Trim();

                                                        var lookOrgLength = mEncodingEucKr.GetBytes(lineLook2).Length;
                                                        var matchNumberEnd2 = Regex.Match(lineLook2, mPartternNumberEnd);
                                                        amountText1 = filterPriceString(matchNumberEnd2.Value);
                                                        // A quantity is taken only when the remaining text
                                                        // is wider than 26 bytes; otherwise the number is
                                                        // kept as part of the option name and the quantity
                                                        // is 1.
                                                        if (lookOrgLength > _subMenuNameColumnMax && int.TryParse(amountText1, out var quantity1Look))
                                                        {
                                                            quantity1 = quantity1Look;
                                                            menuName1 = lineLook2.Substring(0, matchNumberEnd2.Index).Trim();
                                                        }
                                                        else
                                                        {
                                                            quantity1 = 1;
                                                            menuName1 = lineLook2.Trim();
                                                        }

                                                        // Options keep only the unit price: the printed
                                                        // amount divided by the quantity, e.g. 3,000 for 2
                                                        // gives 1500.
                                                        price1 = amount1 / quantity1;

                                                        var menu = new DeliveryAppSubMenu
                                                        {
                                                            name = menuName1.Trim(),
                                                            quantity = quantity1,
                                                            price = price1
                                                        };

                                                        current.subMenu.Add(menu);
                                                        currentSub = menu;
                                                    }
                                                }
                                                else
                                                {
                                                    // Name-only option: the prefix is cut by its length
                                                    // because the prefix patterns are anchored at the
                                                    // line start.
                                                    var menu = new DeliveryAppSubMenu
                                                    {
                                                        name = lineLook2Org.Substring(matchMenuSub.Value.Length).Trim(),
                                                        quantity = -1,
                                                        price = -1
                                                    };

                                                    current.subMenu.Add(menu);
                                                    currentSub = menu;
                                                }
                                                continue;
                                            }

                                            Match matchQuantity = Regex.Match(orgLook, mPartternNumberEnd);
                                            var isThereBank = lineLook2.IndexOf(" ");
                                            // A single token with no space that parses as an
                                            // integer completes the open name-only option, e.g. "+
                                            // 곱빼기" followed by "1,000" gives quantity 1 and price
                                            // 1000, and closes it.
                                            if (matchQuantity != null && matchQuantity.Success == true
                                                 && isThereBank < 0
                                                 && currentSub != null
                                                 && currentSub.quantity < 0
                                                 && currentSub.price < 0
                                                 && int.TryParse(filterPriceString(lineLook2), out var amount2))
                                            {
                                                currentSub.quantity = 1;
                                                currentSub.price = amount2;
                                                currentSub = null;
                                                menuNameCache = string.Empty;
                                            }
                                            else
                                            {
                                                // A discount line with a negative amount is stored
                                                // as its own main item with quantity 1, e.g. a line
                                                // ending in 할인 -2,000 gives amount and price -2000.
                                                if (Regex.Match(orgLook, mPartternMenuDiscount)?.Success == true)
                                                {
                                                    // 큰할인
                                                    Match matchPriceEnd =  Regex.Match(orgLook, mPartternNumberEnd);
                                                    // Non-negative discount amounts are not stored here
                                                    // and fall through to the name-continuation
                                                    // handling.
                                                    if (matchPriceEnd?.Success == true && int.TryParse(filterPriceString(matchPriceEnd.Value), out var discountAmount) && discountAmount < 0)
                                                    {
                                                        lineLook2 = lineLook2.Substring(0, matchPriceEnd.Index).Trim();

                                                        var menu = new DeliveryAppMenu
                                                        {
                                                            name = lineLook2,
                                                            quantity = 1,
                                                            amount = discountAmount,
                                                            price = discountAmount,
                                                            subMenu = null
                                                        };

                                                        listMenu.Add(menu);
                                                        current = menu;
                                                        currentSub = null;
                                                        menuNameCache = string.Empty;
                                                        continue;
                                                    }
                                                }

                                                // For an open option, or for Baemin1 and ToGo
                                                // papers, a plain text line continues the current
                                                // name. This does not apply when the next line is a
                                                // bare "quantity amount" line, because then this
                                                // text starts the next item's name.
                                                if ((currentSub != null || orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Baemin1 || orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.ToGo)
                                                        && !isNextIsEmptyMenuNameMainMenu(orderLines, lineLook + 1))
                                                {
                                                    if (currentSub != null)
                                                    {
                                                        currentSub.name += lineLook2;
                                                        continue;
                                                    }

                                                    if (current != null)
                                                    {
                                                        current.name += lineLook2;
                                                        continue;
                                                    }
                                                }

                                                // Otherwise plain text after a main item (with no
                                                // open option) is appended to that item's name,
                                                // under the same next-line condition.
                                                if (currentSub == null && current != null && !isNextIsEmptyMenuNameMainMenu(orderLines, lineLook + 1))
                                                {
                                                    current.name += lineLook2;
                                                    currentSub = null;
                                                    menuNameCache = string.Empty;
                                                }
                                                else
                                                {
                                                    // The text starts a new item whose numbers come
                                                    // later: the lines up to the priced line are cached
                                                    // as its name.
                                                    var menuNameLong = getLongMenuName(orderLines, lineLook, out var longMenuName);
                                                    if (menuNameLong > 0)
                                                    {
                                                        menuNameCache = longMenuName;
                                                        // Jumping to one before the priced line makes the
                                                        // loop parse it next, where the cached name is
                                                        // prefixed to whatever name text it carries.
                                                        lineLook = menuNameLong - 1;
                                                    }
                                                    else
                                                    {
                                                        // When no priced line follows, the text is appended
                                                        // to the open option if there is one, else to the
                                                        // current main item.
                                                        if (currentSub == null)
                                                        {
                                                            current.name += lineLook2;
                                                        }
                                                        else
                                                        {
                                                            currentSub.name += lineLook2;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // The menu header is never tested against the total, date
                                        // or order-number patterns below.
                                        continue;
                                    }
                                }


                                // 금액
                                Match matchAmount = Regex.Match(line, mPartternAmount);
                                // A total line sets amount from its last number; the parenthesised
                                // note sets payment only if the header did not already set it.
                                if (matchAmount != null && matchAmount.Success == true)
                                {
                                    Match matchNumberEnd = Regex.Match(line, mPartternNumberEnd);
                                    if (matchNumberEnd != null && matchAmount.Success == true)
                                    {
                                        // parserPrice returns -1 when the number text does not
                                        // parse, which overwrites any earlier total.
                                        amount = parserPrice(matchNumberEnd.Value);
                                        if (payment == DeliveryAppOrderPaper.Payment.Unknown)
                                        {
                                            if (Regex.Match(line, mPartternAmountAdvancePayment).Success && matchAmount.Success == true)
                                            {
                                                payment = DeliveryAppOrderPaper.Payment.AdvancePayment;
                                            }
                                            else if (Regex.Match(line, mPartternAmountPaymentCard).Success && matchAmount.Success == true)
                                            {
                                                payment = DeliveryAppOrderPaper.Payment.CreditCard;
                                            }
                                            else if (Regex.Match(line, mPartternAmountPaymentCash).Success && matchAmount.Success == true)
                                            {
                                                payment = DeliveryAppOrderPaper.Payment.Cash;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Total line with a count column before the amount; the amount
                                    // is still the last number, e.g. "합계  3  25,000" gives 25000.
                                    Match matchAmount2 = Regex.Match(line, mPartternAmount2);
                                    if (matchAmount2 != null && matchAmount2.Success == true)
                                    {
                                        Match matchNumberEnd = Regex.Match(line, mPartternNumberEnd);
                                        if (matchNumberEnd != null && matchAmount2.Success == true)
                                        {
                                            amount = parserPrice(matchNumberEnd.Value);
                                            if (payment == DeliveryAppOrderPaper.Payment.Unknown)
                                            {
                                                if (Regex.Match(line, mPartternAmountAdvancePayment2).Success && matchAmount2.Success == true)
                                                {
                                                    payment = DeliveryAppOrderPaper.Payment.AdvancePayment;
                                                }
                                                else if (Regex.Match(line, mPartternAmountPaymentCard2).Success && matchAmount2.Success == true)
                                                {
                                                    payment = DeliveryAppOrderPaper.Payment.CreditCard;
                                                }
                                                else if (Regex.Match(line, mPartternAmountPaymentCash2).Success && matchAmount2.Success == true)
                                                {
                                                    payment = DeliveryAppOrderPaper.Payment.Cash;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Total-payment and pay-on-meeting lines are checked
                                        // independently, so a line matching more than one sets
                                        // amount from each in turn, while payment is only filled
                                        // if still Unknown.
                                        Match matchTotalAmount1 = Regex.Match(line, mPartternTotoalAmount1);
                                        if (matchTotalAmount1 != null && matchTotalAmount1.Success == true)
                                        {
                                            Match matchNumberEnd = Regex.Match(line, mPartternNumberEnd);
                                            if (matchNumberEnd == null || matchTotalAmount1.Success == false) continue;
                                            amount = parserPrice(matchNumberEnd.Value);
                                            if (payment == DeliveryAppOrderPaper.Payment.Unknown)
                                            {
                                                payment = DeliveryAppOrderPaper.Payment.AdvancePayment;
                                            }
                                        }

                                        Match matchTotalAmount2 = Regex.Match(line, mPartternTotoalAmount2);
                                        if (matchTotalAmount2 != null && matchTotalAmount2.Success == true)
                                        {
                                            Match matchNumberEnd = Regex.Match(line, mPartternNumberEnd);
                                            if (matchNumberEnd == null || matchTotalAmount2.Success == false) continue;
                                            amount = parserPrice(matchNumberEnd.Value);
                                            if (payment == DeliveryAppOrderPaper.Payment.Unknown)
                                            {
                                                payment = DeliveryAppOrderPaper.Payment.CreditCard;
                                            }
                                        }

                                        Match matchTotalAmount3 = Regex.Match(line, mPartternTotoalAmount3);
                                        if (matchTotalAmount3 != null && matchTotalAmount3.Success == true)
                                        {
                                            Match matchNumberEnd = Regex.Match(line, mPartternNumberEnd);
                                            if (matchNumberEnd == null || matchTotalAmount3.Success == false) continue;
                                            amount = parserPrice(matchNumberEnd.Value);
                                            if (payment == DeliveryAppOrderPaper.Payment.Unknown)
                                            {
                                                payment = DeliveryAppOrderPaper.Payment.Cash;
                                            }
                                        }

                                        // 주문 일시
                                        Match matchOrderDateTime = Regex.Match(line, mPartternOrderDateTime);
                                        // Date-time and order-number lines are recognised only
                                        // here, on lines that are not total lines; a later
                                        // matching line overwrites an earlier one.
                                        if (matchOrderDateTime != null && matchOrderDateTime.Success == true)
                                        {
                                            orderDateTime = line.Trim();
                                        }
                                        else
                                        {
                                            // 주문번호
                                            Match matchOrderNumber = Regex.Match(line, mPartternOrderNumber);
                                            // The order number is the line with its label prefix
                                            // removed and trimmed.
                                            if (matchOrderNumber != null && matchOrderNumber.Success == true)
                                            {
                                                orderNumber = Regex.Replace(line, mPartternOrderNumberTitle, string.Empty).Trim();
                                            }
                                        }
                                    }
                                }
                            }

                            // With no subtype from a title and no phone number found, the order is
                            // classed as Baemin1.
                            if (orderTypeSub == null || orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Unknown)
                            {
                                if (string.IsNullOrEmpty(phone))
                                {
                                    orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.Baemin1;
                                }
                            }

                            // requestShop falls back to the whole request text when no
                            // shop-prefixed line was found. The take-out number is the secondary
                            // number for ToGo orders only. An empty phone is replaced by
                            // BaeminOrderParser.NAME.
                            var data = new Model.OrderPaper
                            {
                                rawData = receivedPage,
                                orderType = orderType,
                                orderTypeSub = orderTypeSub,
                                orderPaperType = orderPaperType,
                                payment = payment,

                                request = request,
                                requestShop = string.IsNullOrEmpty(requestShop) ? request : requestShop,
                                requestDelivery = requestDelivery,

                                orderNumber = orderNumber,
                                orderNumberSub = orderNumberSub,
                                orderTogoNumber = (orderTypeSub != null && orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.ToGo ? orderNumberSub : string.Empty),
                                orderDateTime = orderDateTime,
                                orderStore = orderStore,

                                landLotBasedAddress = landLotBasedAddress,
                                roadNameAddress = roadNameAddress,
                                phone = (string.IsNullOrEmpty(phone) ? BaeminOrderParser.NAME : phone),

                                listMenu = listMenu,
                                amount = amount
                            };

                            // The calling thread pauses for 100 ms before the result is handed
                            // back.
                            Thread.Sleep(100);

                            return data;
                        }
                    }
                }
                
            }
            catch (Exception)
            {

            }

            // Reached when getText returns null, when every block is empty, or when any exception
            // was thrown during parsing.
            return null;
        }
    }
}
