/*
 * Turns the raw bytes of a delivery-app order slip into a Baemin.Model.OrderPaper by reading its
 * text line by line and matching each line against the regular-expression patterns held in the
 * static fields. parser splits the bytes into pages with SerialPrintParser.getText and reads only
 * the first page whose text is non-empty. It takes the payment method and the store or customer
 * copy from the prepayment header line, then reads the takeout number, delivery address, phone,
 * request text, menu block, store, date-time and order number into locals. Once the lines are
 * read, it derives a sub order type from the order number and the first line, and copies
 * everything into the result. The public helpers filterPriceString, parserPrice and parsePayment
 * are also used inside parser, and every method swallows exceptions and falls back to a default
 * value.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin
{
    /// <summary>
    /// Keeps no instance state: all fields are static read-only patterns and constants, and each
    /// call to parser holds its partial results in local variables, so concurrent calls share
    /// nothing that changes.
    /// </summary>
    public class BaeminOrderParser
    {
        /// <summary>
        /// Used as the phone value of the result when no contact line was found on the slip.
        /// </summary>
        public static readonly string NAME = "배달의 민족";
        private const int _subMenuNameColumnMax = 22; // SUB_MENU NAME 의  LENGTH 가 해당 LENGTH(22)를 초과하는 경우  수량과 이름에 space 가 추가되어, 분리 처리가 되도록 하기 위한 값설정
        /// <summary>
        /// Marker inside the delivery address text: text before it becomes the land-lot address and
        /// text after it the road-name address.
        /// </summary>
        private static readonly string mRoadNameAddress = "(도로명)";
        /// <summary>
        /// Removed from the phone text after the contact label is stripped, so only the number and
        /// any other text remain.
        /// </summary>
        private static readonly string mSafePhone = "(안심번호)";
        /// <summary>
        /// Matches the prepayment line of the customer copy; the line must end with the bracketed
        /// customer tag, and anything can sit between the colon and the tag.
        /// </summary>
        private static readonly string mParttenPaperTypeCustomer = "^\\s{0,}사전결제\\s{0,}여부\\s{0,}:.*\\[고객용\\]$";
        private static readonly string mParttenPaperTypeStore = "^\\s{0,}사전결제\\s{0,}여부\\s{0,}:.*\\[매장용\\]$";
        /// <summary>
        /// Matches an O right after the colon; nothing after it is checked, so the line is read as
        /// prepaid whatever follows.
        /// </summary>
        private static readonly string mParttenPaymentO = "^\\s{0,}사전결제\\s{0,}여부\\s{0,}:\\s{0,}O\\s{0,}";
        /// <summary>
        /// Matches an X after the colon; the text that follows it up to the bracketed tag names the
        /// on-delivery payment method.
        /// </summary>
        private static readonly string mParttenPaymentX = "^\\s{0,}사전결제\\s{0,}여부\\s{0,}:\\s{0,}X\\s{0,}";
        /// <summary>
        /// Bracketed tag at the end of the line; parsePayment cuts it off to leave only the payment
        /// wording.
        /// </summary>
        private static readonly string mParttenPaymentPaperType = @"\[.*\]$";
        /// <summary>
        /// Matches the leading label, a 1, one of three optional words and at least one space;
        /// whatever is left on the line with spaces removed is kept in beamin1 for the later order
        /// number check.
        /// </summary>
        private static readonly string mParttenBeamin1 = "^\\s{0,}배민\\s{0,}1\\s{0,}(주문|한집배달|알뜰배달)?\\s{1,}";
        /// <summary>
        /// A whole line holding the takeout receipt label and only digits; mParttenTogoNumber
        /// removes the label so the digits remain.
        /// </summary>
        private static readonly string mParttenTogo = "^\\s{0,}포장\\s{0,}접수\\s{0,}번호\\s{0,}\\d{1,}\\s{0,}$";
        private static readonly string mParttenTogoNumber = "^\\s{0,}포장\\s{0,}접수\\s{0,}번호\\s{0,}";
        private static readonly string mParttenDeliveryAddress = "^배달주소\\s{0,}:";
        private static readonly string mParttenPhone = "^연락처\\s{0,}:\\s{0,}";
        /// <summary>
        /// Header line of the request block; it must end after the optional colon, so the request
        /// text itself is read from the lines below it.
        /// </summary>
        private static readonly string mParttenRequest = "^(가게|배달)?\\s{0,}요청\\s{0,}사항\\s{0,}:?\\s{0,}$";
        /// <summary>
        /// Header of the menu table; the items follow on the next lines until a separator or a
        /// total line.
        /// </summary>
        private static readonly string mParttenMenu = "^메뉴\\s{0,}수량\\s{0,}금액$";
        private static readonly string mParttenAmount = "^합계\\s{0,}:\\s{0,}";
        private static readonly string mParttenOrderStore = "^주문(업소|가게)\\s{0,}:\\s{0,}";
        private static readonly string mParttenOrderDateTime = "^주문일시\\s{0,}:\\s{0,}";
        private static readonly string mParttenOrderNumber = "^주문번호\\s{0,}:\\s{0,}";
        /// <summary>
        /// Separator line of two or more dashes at the start; such lines end the address, request
        /// and menu blocks and are otherwise skipped.
        /// </summary>
        private static readonly string mParttenLine = "^--+-?";
        /// <summary>
        /// Trailing number preceded by at least one space; used to peel the amount and then the
        /// quantity off the right end of a menu line.
        /// </summary>
        private static readonly string mParttenNumber = "\\s{1,}[+-]?[\\d,]*(\\.?\\d*)$";
        private static readonly string mParttenSubMenu1 = "^\\+";
        private static readonly string mParttenSubMenu2 = "^\\└";
        /// <summary>
        /// Total payment line with an amount; in the menu block it sets the total and, if the
        /// payment is still unknown, marks it as advance payment.
        /// </summary>
        private static readonly string mPartternTotoalAmount1 = "^총\\s{0,}결제\\s{0,}금액\\s{1,}[+-]?[\\d,]*(\\.?\\d*)\\s{0,}";
        /// <summary>
        /// Pay-on-delivery by card line with an amount; the card and cash variants differ only in
        /// the word inside the optional parentheses.
        /// </summary>
        private static readonly string mPartternTotoalAmount2 = "^만나서\\s{0,}결제\\s{0,}\\(?\\s{0,}카드\\s{0,}\\)?\\s{1,}[+-]?[\\d,]*(\\.?\\d*)\\s{0,}";
        private static readonly string mPartternTotoalAmount3 = "^만나서\\s{0,}결제\\s{0,}\\(?\\s{0,}현금\\s{0,}\\)?\\s{1,}[+-]?[\\d,]*(\\.?\\d*)\\s{0,}";
        /// <summary>
        /// Like mParttenNumber but the space before the number is optional; on a line such as "총 결제
        /// 금액   25,000" the earliest match that reaches the end is "   25,000", which parserPrice
        /// turns into 25000.
        /// </summary>
        private static readonly string mPartternNumberEnd = "\\s{0,}[+-]?[\\d,]*(\\.?\\d*)$";

        /// <summary>
        /// Code page 949 counts two bytes for each Hangul syllable and one for each ASCII
        /// character, so byte lengths from it measure the printed column width of a line rather
        /// than its character count.
        /// </summary>
        private static readonly Encoding mEncodingEucKr = Encoding.GetEncoding(949);
        /// <summary>
        /// A non-sub menu line becomes a new main item only when its untrimmed byte length in code
        /// page 949 is above this value and it ends in a number.
        /// </summary>
        private static readonly int mMenuNameColumnMax = 30;

        /// <summary>
        /// Removes the won sign and thousands commas, then trims: "12,000원" becomes "12000". On
        /// null input the Replace call throws, the exception is swallowed, and null is returned
        /// unchanged.
        /// </summary>
        public static string filterPriceString(string text)
        {
            try
            {
                return text.Replace("원", string.Empty).Replace(",", string.Empty).Trim();
            }
            catch (Exception e)
            {
            }
            return text;
        }

        /// <summary>
        /// Reads the payment method from the prepayment header line. Example: "사전결제 여부 : X 만나서 결제
        /// 카드 [매장용]" fails the O pattern, the X match leaves "만나서 결제 카드 [매장용]", the tag is cut off
        /// and spaces removed to give "만나서결제카드", and CreditCard is returned.
        /// </summary>
        public static DeliveryAppOrderPaper.Payment parsePayment(string text)
        {
            try
            {
                string replaceTarget = text;

                Match match = Regex.Match(replaceTarget, mParttenPaymentO);
                // The O pattern is tested first, so a line that matches it returns AdvancePayment
                // without looking at any later text.
                if (match != null && match.Success)
                {
                    return DeliveryAppOrderPaper.Payment.AdvancePayment;
                }
                else
                {
                    match = Regex.Match(replaceTarget, mParttenPaymentX);
                    if (match != null && match.Success)
                    {
                        // Keeps only the text after the matched X label, so the tag search and the
                        // comparison below see only the payment wording.
                        replaceTarget = replaceTarget.Substring(match.Index + match.Length);
                        match = Regex.Match(replaceTarget, mParttenPaymentPaperType);
                        if (match != null && match.Success)
                        {
                            // Spaces are removed as well as trimmed, so the comparison holds
                            // however the slip spaces the words.
                            replaceTarget = replaceTarget.Substring(0, match.Index).Trim().Replace(" ", string.Empty);
                            if (string.Compare(replaceTarget, "만나서결제카드") == 0)
                            {
                                return DeliveryAppOrderPaper.Payment.CreditCard;
                            }
                            else if (string.Compare(replaceTarget, "만나서결제현금") == 0)
                            {
                                return DeliveryAppOrderPaper.Payment.Cash;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
            }
            // Reached for an X line without a bracketed tag, for wording other than the two known
            // phrases, for lines matching neither pattern, and for null input, where Regex.Match
            // throws and the exception is swallowed.
            return DeliveryAppOrderPaper.Payment.Unknown;

        }

        /// <summary>
        /// Parses a price after filterPriceString: " 36,000" gives 36000. Text that does not parse
        /// as an int, including null, empty or values beyond int range, yields defaultValue, which
        /// is -1 unless given.
        /// </summary>
        public static int parserPrice(string text, int defaultValue = -1)
        {
            try
            {
                int num;
                if (int.TryParse(filterPriceString(text), out num))
                {
                    return num;
                }
            }
            catch (Exception e)
            {
            }
            return defaultValue;
        }

        /// <summary>
        /// True when the number, with dashes and spaces removed, starts with 050; null input throws
        /// inside the try and gives false.
        /// </summary>
        public static bool isEncryptedPhoneNumber(string phone)
        {
            try
            {
                return phone.Replace("-", string.Empty).Replace(" ", string.Empty).Trim().IndexOf("050") == 0;
            }
            catch (Exception e)
            {
            }
            return false;
        }


        /// <summary>
        /// Returns the parsed order of the first page with non-empty text, or null when there are
        /// no pages, all pages are empty, a test print is found, or any exception is thrown.
        /// testPrint is true only on the test-print path.
        /// </summary>
        public static Baemin.Model.OrderPaper parser(byte[] receivedPage, out bool testPrint)
        {

            testPrint = false; //print 기능 테스트

            try
            {
                // Each string in the list is handled as one page; the loop below returns on the
                // first page that yields text, so any later pages are not parsed.
                List<string> pages = SerialPrintParser.getText(receivedPage);
                if (pages != null)
                {
                    foreach (string orderPage in pages)
                    {

                        // A short page containing both test phrases is treated as a test print,
                        // and the method returns at once without parsing any page.
                        if (orderPage.IndexOf("Bold Text Test") > 0 && orderPage.IndexOf("Normal Size Text") > 0 && orderPage.Length < 300)
                        {
                            //AD-1000 print 기능 TEST
                            testPrint = true;
                            return null;
                        }

                        // Line endings are normalised to \n and stray \r removed so Split gives
                        // one entry per printed line; the outer trim drops leading and trailing
                        // blank lines.
                        string tempOrder = orderPage.Replace("\r\n", "\n").Replace("\r", string.Empty).Trim();
                        if (!string.IsNullOrEmpty(tempOrder))
                        {
                            string[] lines = tempOrder.Split('\n');

                            DeliveryAppOrderPaper.OrderPaperType orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Unknown;
                            // Never changed below, so every result has OrderType.Delivery; takeout
                            // is shown only through orderTypeSub.
                            DeliveryAppOrderPaper.OrderType orderType = DeliveryAppOrderPaper.OrderType.Delivery;
                            // Stays null unless a takeout or label line is found or the first-line
                            // check at the end succeeds.
                            DeliveryAppOrderPaper.OrderTypeSub? orderTypeSub = default(DeliveryAppOrderPaper.OrderTypeSub?);
                            DeliveryAppOrderPaper.Payment payment = DeliveryAppOrderPaper.Payment.Unknown;
                            string request = string.Empty;
                            string orderNumber = string.Empty;
                            string orderDateTime = string.Empty;
                            string orderStore = string.Empty;
                            string landLotBasedAddress = string.Empty;
                            string roadNameAddress = string.Empty;
                            string orderTogoNumber = string.Empty;
                            string phone = string.Empty;
                            List<DeliveryAppMenu> listMenu = new List<DeliveryAppMenu>();
                            // -1 marks that no total line was read; it is also what parserPrice
                            // returns when a total's amount does not parse.
                            int totalAmount = -1;

                            if (lines != null && lines.Length > 0)
                            {

                                // The first line with all spaces removed is kept for the check
                                // after the loop that compares it with the order number.
                                var cleanedLine_lineFirst = lines.First().Replace(" ", "").Trim();
                                // Holds the text after the label on the line matched by
                                // mParttenBeamin1, spaces removed; it stays null when no such line
                                // exists.
                                string beamin1 = null;

                                // The block readers below move i forward to the line that ended
                                // their block, so the loop's own increment resumes just after it
                                // instead of reading those lines again.
                                for (int i = 0; i < lines.Length; i++)
                                {
                                    string line = lines[i];

                                    // Only truly empty lines are skipped here; lines of spaces go
                                    // on to the pattern tests and usually match nothing.
                                    if (string.IsNullOrEmpty(line))
                                    {
                                        continue;
                                    }

                                    Match match = Regex.Match(line, mParttenLine);
                                    if (match == null || !match.Success)
                                    {
                                        // Until the paper type is known, every
                                        // non-separator line is tested only against the two
                                        // paper-type patterns, so fields printed above that header
                                        // are not read. Once it is set, paper-type lines are no
                                        // longer checked.
                                        if (orderPaperType == DeliveryAppOrderPaper.OrderPaperType.Unknown)
                                        {
                                            match = Regex.Match(line, mParttenPaperTypeStore);
                                            if (match != null && match.Success)
                                            {
                                                orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Store;
                                                payment = parsePayment(line);
                                                continue;
                                            }
                                            else
                                            {
                                                match = Regex.Match(line, mParttenPaperTypeCustomer);
                                                if (match != null && match.Success)
                                                {
                                                    orderPaperType = DeliveryAppOrderPaper.OrderPaperType.Customer;
                                                    payment = parsePayment(line);
                                                    continue;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Tested before the other fields, so a takeout line is
                                            // never read as anything else; it sets the sub type to
                                            // ToGo and keeps only the digits.
                                            match = Regex.Match(line, mParttenTogo);
                                            if (match != null && match.Success)
                                            {
                                                orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.ToGo;
                                                orderTogoNumber = Regex.Replace(line.Trim(), mParttenTogoNumber, string.Empty).Trim();
                                                continue;
                                            }
                                            else
                                            {
                                                // When the label line matches, the sub type becomes
                                                // Baemin1 for now; after the loop it is refined into
                                                // Baemin1Take or Baemin1Delivery.
                                                match = Regex.Match(line, mParttenBeamin1);
                                                if (match != null && match.Success)
                                                {
                                                    orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.Baemin1;
                                                    beamin1 = Regex.Replace(line.Trim(), mParttenBeamin1, string.Empty).Replace(" ", "").Trim();
                                                    continue;
                                                }
                                                else
                                                {
                                                    // A contact line is read here only for takeout
                                                    // orders; for other orders the phone comes from the
                                                    // lines after the delivery address.
                                                    if (orderTypeSub != null && orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.ToGo)//포장
                                                    {
                                                        match = Regex.Match(line, mParttenPhone);
                                                        if (match != null && match.Success)
                                                        {
                                                            phone = Regex.Replace(line, mParttenPhone, string.Empty).Trim().Replace(mSafePhone, string.Empty).Trim();
                                                            continue;
                                                        }
                                                    }

                                                    // The address starts after the label and continues
                                                    // over the following lines, joined without spaces,
                                                    // until a contact or separator line.
                                                    Match matchDeliveryAddress = Regex.Match(line, mParttenDeliveryAddress);
                                                    if (matchDeliveryAddress != null && matchDeliveryAddress.Success)
                                                    {
                                                        //add address Text
                                                        string AddressText = string.Empty;
                                                        try
                                                        {
                                                            AddressText = line.Substring(matchDeliveryAddress.Index + matchDeliveryAddress.Length);
                                                        }
                                                        catch (Exception e)
                                                        {
                                                        }

                                                        // If neither a contact line nor a separator follows,
                                                        // this loop runs to the last line and i is left
                                                        // unchanged, so the outer loop also visits those
                                                        // address lines.
                                                        for (int i2 = i + 1; i2 < lines.Length; i2++)
                                                        {
                                                            string addressNextLine = lines[i2];

                                                            Match matchPhone = Regex.Match(addressNextLine, mParttenPhone);
                                                            if (matchPhone != null && matchPhone.Success)
                                                            {
                                                                phone = Regex.Replace(addressNextLine, mParttenPhone, string.Empty).Trim().Replace(mSafePhone, string.Empty).Trim();
                                                                // The contact line ends the address; its number is
                                                                // taken here with the label and safe-number marker
                                                                // removed, and i moves past it.
                                                                i = i2; // goto
                                                                break;
                                                            }

                                                            Match matchNextLine = Regex.Match(addressNextLine, mParttenLine);
                                                            if (matchNextLine != null && matchNextLine.Success)
                                                            {
                                                                i = i2; // goto
                                                                break;
                                                            }

                                                            AddressText += addressNextLine;
                                                        }

                                                        // Example: "Lot 12 (도로명) Main-ro 3" gives "Lot 12"
                                                        // as the land-lot address and "Main-ro 3" as the
                                                        // road-name address; without the marker the whole
                                                        // text is the land-lot address and the road-name
                                                        // address stays empty.
                                                        int addressIndex = AddressText.IndexOf(mRoadNameAddress);
                                                        if (addressIndex < 0)
                                                        {
                                                            landLotBasedAddress = AddressText;
                                                        }
                                                        else
                                                        {
                                                            try
                                                            {
                                                                landLotBasedAddress = AddressText.Substring(0, addressIndex).Trim();
                                                                roadNameAddress = AddressText.Substring(addressIndex + mRoadNameAddress.Length).Trim();
                                                            }
                                                            catch (Exception e)
                                                            {
                                                            }
                                                        }

                                                        continue;

                                                    }
                                                    else
                                                    {
                                                        // Each line after the request header is trimmed and
                                                        // appended without a separator until a separator
                                                        // line, so a request spread over several printed
                                                        // lines becomes one string.
                                                        Match matchRequest = Regex.Match(line, mParttenRequest);
                                                        if (matchRequest != null && matchRequest.Success)
                                                        {
                                                            for (int i2 = i + 1; i2 < lines.Length; i2++)
                                                            {
                                                                string requestLines = lines[i2].Trim();

                                                                Match matchNextLineinRequest = Regex.Match(requestLines, mParttenLine);
                                                                if (matchNextLineinRequest != null && matchNextLineinRequest.Success)
                                                                {
                                                                    i = i2; // goto
                                                                    break;
                                                                }

                                                                request += requestLines;
                                                            }
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            // Declared outside the menu loop so they carry the
                                                            // current item and sub-item from one line to the
                                                            // next; wrapped lines and sub-menu lines attach to
                                                            // them.
                                                            DeliveryAppMenu menu = null;
                                                            DeliveryAppSubMenu submenu = null;
                                                            Match matchMenu = Regex.Match(line, mParttenMenu);
                                                            if (matchMenu != null && matchMenu.Success)
                                                            {
                                                                // Reads the menu table until a separator or a total
                                                                // line ends it, and in either case i moves to that
                                                                // line; blank lines reset the current sub-item.
                                                                for (int i2 = i + 1; i2 < lines.Length; i2++)
                                                                {
                                                                    string rawMenuLines = lines[i2];
                                                                    string menuLines = rawMenuLines.Trim();
                                                                    string cleanedMenuLines = menuLines;

                                                                    // Length is taken on the untrimmed line, so padding
                                                                    // spaces count toward the column width compared with
                                                                    // mMenuNameColumnMax.
                                                                    int menuLines_lengthInEuckr = mEncodingEucKr.GetBytes(rawMenuLines).Length;

                                                                    Match matchNextLineinMenu = Regex.Match(cleanedMenuLines, mParttenLine);
                                                                    if (matchNextLineinMenu != null && matchNextLineinMenu.Success)
                                                                    {
                                                                        i = i2; // goto
                                                                        break;
                                                                    }

                                                                    if (string.IsNullOrEmpty(menuLines))
                                                                    {
                                                                        // After a blank line, a following wrapped line is
                                                                        // appended to the main item's name rather than to
                                                                        // the last sub-item.
                                                                        submenu = null;
                                                                        continue;
                                                                    }

                                                                    //합계 Parsing process
                                                                    matchNextLineinMenu = Regex.Match(cleanedMenuLines, mParttenAmount);
                                                                    if (matchNextLineinMenu != null && matchNextLineinMenu.Success)
                                                                    {
                                                                        int num;
                                                                        // The total line's label is removed and the rest
                                                                        // parsed; if that fails, totalAmount keeps its
                                                                        // earlier value, but the block still ends.
                                                                        if (int.TryParse(filterPriceString(Regex.Replace(cleanedMenuLines, mParttenAmount, string.Empty)), out num))
                                                                        {
                                                                            totalAmount = num;
                                                                        }
                                                                        i = i2; // goto
                                                                        break;
                                                                    }


                                                                    //결제 Parsing process(가게)
                                                                    Match matchNextLineinMenu1 = Regex.Match(cleanedMenuLines, mPartternTotoalAmount1);
                                                                    if (matchNextLineinMenu1 != null && matchNextLineinMenu1.Success)
                                                                    {
                                                                        Match matchNumberEnd = Regex.Match(cleanedMenuLines, mPartternNumberEnd);
                                                                        if (matchNumberEnd != null && matchNextLineinMenu1.Success)
                                                                        {
                                                                            totalAmount = parserPrice(matchNumberEnd.Value);
                                                                            // The payment from the header line takes precedence;
                                                                            // a total line sets the method only when the header
                                                                            // gave none.
                                                                            if (payment == DeliveryAppOrderPaper.Payment.Unknown)
                                                                            {
                                                                                payment = DeliveryAppOrderPaper.Payment.AdvancePayment;
                                                                            }
                                                                        }
                                                                        i = i2; // goto
                                                                        break;
                                                                    }

                                                                    //결제 Parsing process(카드)
                                                                    Match matchNextLineinMenu2 = Regex.Match(cleanedMenuLines, mPartternTotoalAmount2);
                                                                    if (matchNextLineinMenu2 != null && matchNextLineinMenu2.Success)
                                                                    {
                                                                        Match matchNumberEnd = Regex.Match(cleanedMenuLines, mPartternNumberEnd);
                                                                        if (matchNumberEnd != null && matchNextLineinMenu2.Success)
                                                                        {
                                                                            totalAmount = parserPrice(matchNumberEnd.Value);
                                                                            if (payment == DeliveryAppOrderPaper.Payment.Unknown)
                                                                            {
                                                                                payment = DeliveryAppOrderPaper.Payment.CreditCard;
                                                                            }
                                                                        }
                                                                        i = i2; // goto
                                                                        break;
                                                                    }

                                                                    //결제 Parsing process(현금)
                                                                    Match matchNextLineinMenu3 = Regex.Match(cleanedMenuLines, mPartternTotoalAmount3);
                                                                    if (matchNextLineinMenu3 != null && matchNextLineinMenu3.Success)
                                                                    {
                                                                        Match matchNumberEnd = Regex.Match(cleanedMenuLines, mPartternNumberEnd);
                                                                        if (matchNumberEnd != null && matchNextLineinMenu3.Success)
                                                                        {
                                                                            totalAmount = parserPrice(matchNumberEnd.Value);
                                                                            if (payment == DeliveryAppOrderPaper.Payment.Unknown)
                                                                            {
                                                                                payment = DeliveryAppOrderPaper.Payment.Cash;
                                                                            }
                                                                        }
                                                                        i = i2; // goto
                                                                        break;
                                                                    }

                                                                    //sub 메뉴 체크
                                                                    Match matchSubMenu1 = Regex.Match(menuLines, mParttenSubMenu1);
                                                                    Match matchSubMenu2 = Regex.Match(menuLines, mParttenSubMenu2);
                                                                    // A line starting with + is preferred; otherwise the
                                                                    // └ match is used, which may be a failed match.
                                                                    Match matchSubMenu = matchSubMenu1 != null && matchSubMenu1.Success ? matchSubMenu1 : matchSubMenu2;
                                                                    Match m_temp;
                                                                    // True when the trimmed line starts with + or └.
                                                                    var isSubMenu = matchSubMenu?.Success == true && string.IsNullOrEmpty(matchSubMenu?.Value) == false;

                                                                    m_temp = Regex.Match(cleanedMenuLines, mParttenNumber);
                                                                    // A main item needs a non-sub line above the column
                                                                    // width that ends in a number; shorter non-sub lines
                                                                    // fall through and are treated as wrapped text of
                                                                    // the current item or sub-item.
                                                                    if (!isSubMenu && menuLines_lengthInEuckr > mMenuNameColumnMax && m_temp != null && m_temp.Success)     //Main menu 가  menu 영역 넘어가 수량과 이름에 공백이 추가되는 현상 처리
                                                                    {
                                                                        int num;
                                                                        var text_menu = "";                                             //처리 된 name text
                                                                        int quantity = -1, price = -1, total = -1;                      //처리 된 결과에 따른 가격, 수량 관련 변수
                                                                        // Example: "Chicken set          2   36,000" gives
                                                                        // total 36000, the rest "Chicken set          2"
                                                                        // gives quantity 2 and name "Chicken set", and the
                                                                        // unit price is 36000 / 2 = 18000. Without a second
                                                                        // number the quantity is 1 and the whole rest is the
                                                                        // name.
                                                                        if (int.TryParse(filterPriceString(m_temp.Value), out num))
                                                                        {
                                                                            total = num;
                                                                            cleanedMenuLines = cleanedMenuLines.Substring(0, m_temp.Index).Trim();

                                                                            Match m_quantity_temp = Regex.Match(cleanedMenuLines, mParttenNumber);
                                                                            if (int.TryParse(filterPriceString(m_quantity_temp.Value), out num))
                                                                            {
                                                                                quantity = num;
                                                                                text_menu = cleanedMenuLines.Substring(0, m_quantity_temp.Index).Trim();
                                                                            }
                                                                            else
                                                                            {
                                                                                quantity = 1;
                                                                                text_menu = cleanedMenuLines.Trim();
                                                                            }

                                                                            price = total / quantity; //총 수량에 대한 단가

                                                                            menu = new DeliveryAppMenu()
                                                                            {
                                                                                name = text_menu,
                                                                                quantity = quantity,
                                                                                amount = total,
                                                                                price = price,
                                                                                subMenu = null
                                                                            };
                                                                            listMenu.Add(menu);
                                                                            // A new main item clears the current sub-item, so
                                                                            // the next wrapped line extends this item's name.
                                                                            submenu = null;
                                                                            continue;
                                                                        }
                                                                    }

                                                                    // Sub-menu lines that appear before any main item
                                                                    // are ignored, because menu is still null.
                                                                    if (matchSubMenu != null && matchSubMenu.Success && menu != null)
                                                                    {
                                                                        if (menu.subMenu == null)
                                                                        {
                                                                            menu.subMenu = new List<DeliveryAppSubMenu>();
                                                                        }
                                                                        // Removes the + or └ marker and following spaces
                                                                        // before the numbers are read.
                                                                        cleanedMenuLines = cleanedMenuLines.Substring(matchSubMenu.Index + matchSubMenu.Length).Trim();

                                                                        //2019.06.03 :: SUB_MENU  가 길어질 경우 , 수량과 이름사이에 SPACE 가 추가되는 현상 보정
                                                                        Match m = Regex.Match(cleanedMenuLines, mParttenNumber);
                                                                        if (m?.Success == true && string.IsNullOrEmpty(m.Value) == false)
                                                                        {
                                                                            int num2;
                                                                            var submenu_value = filterPriceString(m.Value);
                                                                            var text_menu2 = "";
                                                                            int quantity = -1, price = -1;
                                                                            if (int.TryParse(submenu_value, out num2))
                                                                            {
                                                                                var total2 = num2;
                                                                                cleanedMenuLines = cleanedMenuLines.Substring(0, m.Index).Trim();
                                                                                // Byte width of the sub-item text after its amount
                                                                                // is removed; only when it exceeds
                                                                                // _subMenuNameColumnMax is a trailing number split
                                                                                // off as the quantity.
                                                                                var menuLines_sub_length_EuckrByte = mEncodingEucKr.GetBytes(cleanedMenuLines).Length;

                                                                                m = Regex.Match(cleanedMenuLines, mParttenNumber);
                                                                                submenu_value = filterPriceString(m.Value);

                                                                                // Example: "Extra large cheese topping   2" is 30
                                                                                // bytes, above 22, so the quantity is 2 and with
                                                                                // amount 2,000 the price is 1000; "Extra cheese 2"
                                                                                // is 14 bytes, so it stays the whole name with
                                                                                // quantity 1.
                                                                                if (menuLines_sub_length_EuckrByte > _subMenuNameColumnMax && int.TryParse(submenu_value, out num2))
                                                                                {
                                                                                    quantity = num2;

                                                                                    text_menu2 = cleanedMenuLines.Substring(0, m.Index).Trim();
                                                                                }
                                                                                else
                                                                                {
                                                                                    quantity = 1;
                                                                                    text_menu2 = cleanedMenuLines.Trim();
                                                                                }
                                                                                // The sub-item stores the per-unit price only;
                                                                                // unlike the main item it keeps no separate total
                                                                                // amount.
                                                                                price = total2 / quantity;

                                                                                var submenu23 = new DeliveryAppSubMenu()
                                                                                {
                                                                                    name = text_menu2.Trim(),
                                                                                    quantity = quantity,
                                                                                    price = price
                                                                                };
                                                                                menu.subMenu.Add(submenu23);
                                                                                submenu = submenu23;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // A sub-menu line without a trailing number keeps
                                                                            // the whole text after the marker as its name, with
                                                                            // -1 for quantity and price.
                                                                            DeliveryAppSubMenu subMenu3 = new DeliveryAppSubMenu()
                                                                            {
                                                                                name = menuLines.Substring(matchSubMenu.Value.Length).Trim(),
                                                                                quantity = -1,
                                                                                price = -1
                                                                            };
                                                                            menu.subMenu.Add(subMenu3);
                                                                            submenu = subMenu3;
                                                                        }
                                                                    }
                                                                    else if (menu != null)
                                                                    {
                                                                        // A line that matches no other rule is wrapped text:
                                                                        // it is appended with no space to the current
                                                                        // sub-item if there is one, otherwise to the current
                                                                        // main item.
                                                                        if (submenu == null)
                                                                        {
                                                                            menu.name += cleanedMenuLines;
                                                                        }
                                                                        else
                                                                        {
                                                                            submenu.name += cleanedMenuLines;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Store, date-time and order number are read only
                                                                // when no earlier pattern matched; the label and the
                                                                // spaces around it are removed and the rest trimmed.
                                                                Match matchOrderStore = Regex.Match(line, mParttenOrderStore);
                                                                if (matchOrderStore != null && matchOrderStore.Success)
                                                                {
                                                                    orderStore = Regex.Replace(line, mParttenOrderStore, string.Empty).Trim();
                                                                    continue;
                                                                }
                                                                else
                                                                {
                                                                    Match matchOrderDateTime = Regex.Match(line, mParttenOrderDateTime);
                                                                    if (matchOrderDateTime != null && matchOrderDateTime.Success)
                                                                    {
                                                                        orderDateTime = Regex.Replace(line, mParttenOrderDateTime, string.Empty).Trim();
                                                                        continue;
                                                                    }
                                                                    else
                                                                    {
                                                                        Match matchOrderNumber = Regex.Match(line, mParttenOrderNumber);
                                                                        if (matchOrderNumber != null && matchOrderNumber.Success)
                                                                        {
                                                                            orderNumber = Regex.Replace(line, mParttenOrderNumber, string.Empty).Trim();
                                                                            continue;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                if (orderTypeSub != null)
                                {
                                    if (orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Baemin1)
                                    {
                                        // Example: order number "AB12CDEF1234" is longer than 10,
                                        // its Substring(8) is "1234", and with beamin1 "XY1234"
                                        // the last four characters are "1234", so the sub type
                                        // becomes Baemin1Take; any other case gives
                                        // Baemin1Delivery. The comparison can succeed only when
                                        // the order number has exactly 12 characters.
                                        orderTypeSub = (!string.IsNullOrEmpty(orderNumber) && orderNumber.Length > 10 && !string.IsNullOrEmpty(beamin1) && beamin1.Length >= 4 && orderNumber.Substring(8).CompareTo(beamin1.Substring(beamin1.Length - 4)) == 0 ? DeliveryAppOrderPaper.OrderTypeSub.Baemin1Take : DeliveryAppOrderPaper.OrderTypeSub.Baemin1Delivery);
                                    }
                                }

                                // Runs only when no takeout or label line set a sub type; both
                                // strings must be longer than 10 characters before the
                                // Substring(8) comparison.
                                if (orderTypeSub == null || orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Unknown)
                                {
                                    if (!string.IsNullOrEmpty(cleanedLine_lineFirst) && !string.IsNullOrEmpty(orderNumber) && cleanedLine_lineFirst.Length > 10 && orderNumber.Length > 10 && cleanedLine_lineFirst.Substring(8).CompareTo(orderNumber.Substring(8)) == 0)
                                    {
                                        orderTypeSub = DeliveryAppOrderPaper.OrderTypeSub.Baemin1; //배민1의 주문건은 주문서 첫번째 줄의 주문일자 및 시간부터, 주문번호 앞의 날짜까지 총17자리가 일치함.
                                    }

                                }

                                var parse_Order = new Baemin.Model.OrderPaper()
                                {
                                    rawData = receivedPage,
                                    orderType = orderType,
                                    orderTypeSub = orderTypeSub,
                                    orderPaperType = orderPaperType,
                                    payment = payment,
                                    request = request,
                                    orderNumber = orderNumber,
                                    orderTogoNumber = orderTogoNumber,
                                    orderDateTime = orderDateTime,
                                    orderStore = orderStore,
                                    landLotBasedAddress = landLotBasedAddress,
                                    roadNameAddress = roadNameAddress
                                };
                                // Falls back to the NAME constant when no contact line was read.
                                parse_Order.phone = string.IsNullOrEmpty(phone) ? NAME : phone;  //배달의민족 가상 전호번호 Default 지정
                                parse_Order.listMenu = listMenu;
                                // -1 when no total or payment line was read or the last one failed
                                // to parse.
                                parse_Order.amount = totalAmount;
                                // Blocks the calling thread for 100 ms on every successful parse
                                // before the result is returned.
                                System.Threading.Thread.Sleep(100);

                                return parse_Order;
                            }
                        }

                    }

                }
            }

            catch (Exception er)
            {
            }

            // Reached when there were no pages, all pages were empty after trimming, or an
            // exception was swallowed; testPrint is false in each case.
            return null;


        }
    }
}
