/*
 * Builds Baemin printer slips as CP949 ESC/POS bytes with Paper.Ansi, passes them to
 * BaeminOrderParser.parser, and checks the fields of the order it returns. parsePayment,
 * parserPrice and isEncryptedPhoneNumber are also called directly on single strings. Each test
 * builds its own slip, so the tests share no state. The only shared value is MenuRow, and the
 * expected name for that row shows that the menu name is still read when the row overruns its
 * column.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using Xunit;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Tests
{
    public class BaeminOrderParserTests
    {
        // "후라이드치킨" is 12 bytes in CP949, so this row is 36 bytes wide: wider than the 30-byte name column.
        private const string MenuRow = "후라이드치킨              1   18,000";

        [Fact]
        public void ParsesStoreSlip()
        {
            var page = Paper.Ansi(
                "사전결제 여부: O [매장용]",
                "주문가게 : 치킨집",
                "주문일시 : 2024-01-01 12:00",
                "주문번호 : B1AB00CDEF12",
                "배달주소: 서울시 강남구 역삼동 1-1",
                "(도로명) 테헤란로 1",
                "연락처: 050-1234-5678 (안심번호)",
                "----------",
                "요청사항",
                "문 앞에 놔주세요",
                "----------",
                "메뉴 수량 금액",
                MenuRow,
                "+ 양념소스 500",
                "합계 : 18,500");

            // The out flag is kept separately from the result so that a printer test page can be
            // told apart from text that is not an order slip.
            var order = BaeminOrderParser.parser(page, out bool testPrint);

            Assert.False(testPrint);
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Store, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.Payment.AdvancePayment, order.payment);
            Assert.Equal(DeliveryAppOrderPaper.OrderType.Delivery, order.orderType);
            Assert.Null(order.orderTypeSub);
            Assert.Equal("치킨집", order.orderStore);
            Assert.Equal("2024-01-01 12:00", order.orderDateTime);
            Assert.Equal("B1AB00CDEF12", order.orderNumber);
            Assert.Equal("서울시 강남구 역삼동 1-1", order.landLotBasedAddress);
            Assert.Equal("테헤란로 1", order.roadNameAddress);
            Assert.Equal("050-1234-5678", order.phone);
            Assert.Equal("문 앞에 놔주세요", order.request);
            var menu = Assert.Single(order.listMenu);
            // With a quantity of 1, both amount and price are expected to be 18,000, and the name
            // comes back without the padding spaces that pad the row to 36 bytes.
            Assert.Equal(("후라이드치킨", 1, 18000, 18000), (menu.name, menu.quantity, menu.amount, menu.price));
            var option = Assert.Single(menu.subMenu);
            Assert.Equal(("양념소스", 1, 500), (option.name, option.quantity, option.price));
            // 18,500 is the menu's 18,000 plus the 500 option, taken from the 합계 line.
            Assert.Equal(18500, order.amount);
            // The order keeps the very array it was given, not a copy.
            Assert.Same(page, order.rawData);
        }

        /// <summary>
        /// An option line that comes before any menu row has no menu to attach to, so it is dropped
        /// rather than failing the parse.
        /// </summary>
        [Fact]
        public void OptionBeforeAnyMenuRowIsSkipped()
        {
            var order = BaeminOrderParser.parser(Paper.Ansi(
                "사전결제 여부: O [매장용]",
                "주문번호 : B1AB00CDEF12",
                "메뉴 수량 금액",
                "+ 양념소스 500",
                MenuRow,
                "합계 : 18,000"), out _);

            Assert.Equal("B1AB00CDEF12", order.orderNumber);
            var menu = Assert.Single(order.listMenu);
            Assert.Equal(("후라이드치킨", 1, 18000, 18000), (menu.name, menu.quantity, menu.amount, menu.price));
            // subMenu stays null, not an empty list, when the menu has no option.
            Assert.Null(menu.subMenu);
            Assert.Equal(18000, order.amount);
        }

        /// <summary>
        /// A payment the parser cannot map still lets the rest of the slip be read.
        /// </summary>
        [Fact]
        public void SlipWithUnknownPaymentIsStillRead()
        {
            var order = BaeminOrderParser.parser(Paper.Ansi(
                "사전결제 여부: X 쿠폰 [고객용]",
                "주문번호 : B1AB00CDEF12",
                "메뉴 수량 금액",
                MenuRow,
                "합계 : 18,000"), out _);

            Assert.Equal(DeliveryAppOrderPaper.Payment.Unknown, order.payment);
            Assert.Equal("B1AB00CDEF12", order.orderNumber);
            Assert.Equal("후라이드치킨", Assert.Single(order.listMenu).name);
            Assert.Equal(18000, order.amount);
        }

        /// <summary>
        /// In these cases "O" maps to AdvancePayment whatever the paper type, and 만나서 결제 is
        /// recognised with or without a space before the method. A null line maps to Unknown.
        /// </summary>
        [Theory]
        [InlineData("사전결제 여부: O [고객용]", DeliveryAppOrderPaper.Payment.AdvancePayment)]
        [InlineData("사전결제 여부: X 만나서 결제 카드 [매장용]", DeliveryAppOrderPaper.Payment.CreditCard)]
        [InlineData("사전결제 여부: X 만나서결제 현금 [고객용]", DeliveryAppOrderPaper.Payment.Cash)]
        [InlineData("사전결제 여부: X 쿠폰 [고객용]", DeliveryAppOrderPaper.Payment.Unknown)]
        [InlineData(null, DeliveryAppOrderPaper.Payment.Unknown)]
        public void ParsePaymentReadsTheHeaderLine(string line, DeliveryAppOrderPaper.Payment expected)
        {
            Assert.Equal(expected, BaeminOrderParser.parsePayment(line));
        }

        /// <summary>
        /// A [고객용] slip becomes Customer. "포장 접수 번호 12" sets ToGo with the number "12". The total
        /// is taken from a "만나서 결제(현금)" line, because this slip has no 합계 line.
        /// </summary>
        [Fact]
        public void ToGoSlipTakesNumberAndStandalonePhone()
        {
            var order = BaeminOrderParser.parser(Paper.Ansi(
                "사전결제 여부: X 만나서 결제 현금 [고객용]",
                "포장 접수 번호 12",
                "연락처: 010-1111-2222",
                "메뉴 수량 금액",
                MenuRow,
                "만나서 결제(현금)    18,000"), out _);

            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Customer, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.Payment.Cash, order.payment);
            Assert.Equal(DeliveryAppOrderPaper.OrderTypeSub.ToGo, order.orderTypeSub);
            Assert.Equal("12", order.orderTogoNumber);
            Assert.Equal("010-1111-2222", order.phone);
            Assert.Equal(18000, order.amount);
        }

        /// <summary>
        /// The slip's "XY1234" code ends in 1234. An order number with the same tail is read as
        /// Take, and any other tail as Delivery.
        /// </summary>
        [Theory]
        [InlineData("ABCDEFGH1234", DeliveryAppOrderPaper.OrderTypeSub.Baemin1Take)]
        [InlineData("ABCDEFGH9999", DeliveryAppOrderPaper.OrderTypeSub.Baemin1Delivery)]
        public void Baemin1SlipIsTakeWhenOrderNumberTailMatches(string orderNumber, DeliveryAppOrderPaper.OrderTypeSub expected)
        {
            var order = BaeminOrderParser.parser(Paper.Ansi(
                "사전결제 여부: O [매장용]",
                "배민1 한집배달 XY1234",
                "주문번호 : " + orderNumber), out _);

            Assert.Equal(expected, order.orderTypeSub);
            // No phone on the slip: the platform name stands in for it.
            Assert.Equal(BaeminOrderParser.NAME, order.phone);
            // With no total line on the slip, the amount stays at -1.
            Assert.Equal(-1, order.amount);
        }

        /// <summary>
        /// Lines before the 사전결제 header are ignored, so the order number keeps its empty-string
        /// default rather than null.
        /// </summary>
        [Fact]
        public void FieldsAboveThePaperTypeHeaderAreNotRead()
        {
            var order = BaeminOrderParser.parser(Paper.Ansi(
                "주문번호 : B1AB00CDEF12",
                "사전결제 여부: O [매장용]"), out _);

            Assert.Equal(string.Empty, order.orderNumber);
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Store, order.orderPaperType);
        }

        /// <summary>
        /// The three test-page lines set testPrint and give null. Blank lines and null input also
        /// give null, but with testPrint false.
        /// </summary>
        [Fact]
        public void TestPageAndEmptyInputGiveNull()
        {
            Assert.Null(BaeminOrderParser.parser(Paper.Ansi("AD-1000", "Bold Text Test", "Normal Size Text"), out bool testPrint));
            Assert.True(testPrint);

            Assert.Null(BaeminOrderParser.parser(Paper.Ansi("   ", ""), out testPrint));
            Assert.False(testPrint);
            Assert.Null(BaeminOrderParser.parser(null, out testPrint));
            Assert.False(testPrint);
        }

        /// <summary>
        /// The 원 suffix and commas are stripped and the minus sign is kept. In these cases a
        /// decimal or null input gives -1.
        /// </summary>
        [Theory]
        [InlineData("12,000원", 12000)]
        [InlineData("-1,500", -1500)]
        [InlineData("1.5", -1)]
        [InlineData(null, -1)]
        public void ParserPriceDropsWonAndCommas(string text, int expected)
        {
            Assert.Equal(expected, BaeminOrderParser.parserPrice(text));
        }

        /// <summary>
        /// Only the 050 prefix marks a safe number; an ordinary mobile number and null both give
        /// false.
        /// </summary>
        [Theory]
        [InlineData("0504-123-4567", true)]
        [InlineData("010-1234-5678", false)]
        [InlineData(null, false)]
        public void EncryptedPhoneStartsWith050(string phone, bool expected)
        {
            Assert.Equal(expected, BaeminOrderParser.isEncryptedPhoneNumber(phone));
        }
    }
}
