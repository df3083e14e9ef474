/*
 * Checks YogiyoOrderParser2: parser, and parserNew for copies opening with [고객용]. Label lines fill
 * the header. An unlabeled line wraps its text onto the previous field. The menu table between
 * rules builds items, with indented '-' lines as options. parsePayment maps only whole payment
 * phrasings. A takeout block turns the exchange code into the to-go number and the address text.
 * Leading status bytes are zeroed in the caller's buffer before parsing.
 */
using System.Linq;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using Xunit;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Tests
{
    public class YogiyoOrderParser2Tests
    {
        private const string Rule = "------------------------";
        /// <summary>
        /// Name, quantity and amount are separated by runs of spaces.
        /// </summary>
        private const string MenuRow = "후라이드치킨                 1  18,000";

        [Fact]
        public void ParsesOldLayoutWithWrappedValues()
        {
            // '1-1' has no label, so it is appended to the address with no space. The phone loses
            // its dashes, and the block after the payment line is read as the request. With no
            // copy marker the paper type is Unknown, and the date stays as printed, without
            // seconds.
            var order = YogiyoOrderParser2.parser(Paper.Utf8(
                "주문매장: 요기요치킨 강남점",
                "주문일시: 2024-01-01 12:00",
                "주문번호: 1234567890",
                Rule,
                "배달주소: 서울시 강남구 역삼동",
                "1-1",
                "전화: 050-1234-5678",
                Rule,
                "메뉴명 수량 금액",
                Rule,
                MenuRow,
                "  - 양념소스 추가                   500",
                Rule,
                "합계: 18,500",
                "요기요 결제 완료",
                Rule,
                "문 앞에 놔주세요",
                Rule), out bool testPrint);

            Assert.False(testPrint);
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Unknown, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.Payment.AdvancePayment, order.payment);
            Assert.Null(order.orderTypeSub);
            Assert.Equal("요기요치킨 강남점", order.orderStore);
            Assert.Equal("2024-01-01 12:00", order.orderDateTime);
            Assert.Equal("1234567890", order.orderNumber);
            Assert.Equal("서울시 강남구 역삼동1-1", order.landLotBasedAddress);
            Assert.Equal("05012345678", order.phone);
            Assert.Equal("문 앞에 놔주세요", order.request);
            var menu = Assert.Single(order.listMenu);
            Assert.Equal(("후라이드치킨", 1, 18000, 18000), (menu.name, menu.quantity, menu.amount, menu.price));
            var option = Assert.Single(menu.subMenu);
            // The option keeps the inner space of '양념소스 추가' in its name. With no quantity given,
            // the quantity is 1.
            Assert.Equal(("양념소스 추가", 1, 500), (option.name, option.quantity, option.price));
            Assert.Equal(18500, order.amount);
        }

        /// <summary>
        /// Only the listed phrasings map to a payment. '현장 결제' with neither card nor cash gives
        /// Unknown, and so does null.
        /// </summary>
        [Theory]
        [InlineData("요기요 결제 완료", DeliveryAppOrderPaper.Payment.AdvancePayment)]
        [InlineData("현장(신용카드)결제", DeliveryAppOrderPaper.Payment.CreditCard)]
        [InlineData("현장 카드 결제", DeliveryAppOrderPaper.Payment.CreditCard)]
        [InlineData("현장 현금 결제", DeliveryAppOrderPaper.Payment.Cash)]
        [InlineData("현장 결제", DeliveryAppOrderPaper.Payment.Unknown)]
        [InlineData(null, DeliveryAppOrderPaper.Payment.Unknown)]
        public void ParsePaymentMatchesWholeLabel(string text, DeliveryAppOrderPaper.Payment expected)
        {
            Assert.Equal(expected, YogiyoOrderParser2.parsePayment(text));
        }

        [Fact]
        public void TakeoutBlockMakesToGoWithExchangeCodeAsAddress()
        {
            // '테이크아웃(방문)' and the time under it make the order ToGo. The exchange code fills
            // orderNumberSub and orderTogoNumber, and the address becomes '교환코드: code, 테이크아웃(방문)
            // time'.
            var order = YogiyoOrderParser2.parser(Paper.Utf8(
                "주문번호: 1234567890",
                "교환코드: AB12",
                "테이크아웃(방문)",
                "12:30",
                Rule), out _);

            Assert.Equal(DeliveryAppOrderPaper.OrderTypeSub.ToGo, order.orderTypeSub);
            Assert.Equal("AB12", order.orderNumberSub);
            Assert.Equal("AB12", order.orderTogoNumber);
            Assert.Equal("교환코드: AB12, 테이크아웃(방문) 12:30", order.landLotBasedAddress);
        }

        [Fact]
        public void OptionBeforeAnyMenuRowIsSkipped()
        {
            // An option before any menu row has no item to attach to and is dropped. The indented
            // total written with ' : ' still parses.
            var order = YogiyoOrderParser2.parser(Paper.Utf8(
                "메뉴명 수량 금액",
                Rule,
                "  - 양념소스 1",
                MenuRow,
                Rule,
                "  합계 : 18,000"), out bool testPrint);

            Assert.False(testPrint);
            var menu = Assert.Single(order.listMenu);
            Assert.Equal(("후라이드치킨", 1, 18000, 18000), (menu.name, menu.quantity, menu.amount, menu.price));
            Assert.Null(menu.subMenu);
            Assert.Equal(18000, order.amount);
        }

        [Fact]
        public void CopyWithOptionBeforeAnyMenuRowKeepsTheOrder()
        {
            // parserNew also tolerates the stray option and still reads the order number and the
            // menu row.
            var order = YogiyoOrderParser2.parserNew(Paper.Utf8(
                "[고객용]",
                "주문번호: 1234567890",
                "메뉴명 수량 금액",
                Rule,
                "  - 양념소스 1",
                MenuRow,
                Rule), out _);

            Assert.Equal("1234567890", order.orderNumber);
            Assert.Equal("후라이드치킨", Assert.Single(order.listMenu).name);
        }

        [Fact]
        public void LeadingStatusBytesAreCleared()
        {
            // A status prefix of 0x02 and five bytes directly before the "[" of the first line.
            var page = Paper.Concat(new byte[] { 0x02, 0x31, 0x32, 0x33, 0x34, 0x35 },
                System.Text.Encoding.UTF8.GetBytes("[고객용]\n주문번호: 1234567890\n"));

            // The parser overwrites the six prefix bytes with zeros in the array it was given,
            // then reads the [고객용] marker behind them.
            var order = YogiyoOrderParser2.parser(page, out _);

            Assert.Equal(new byte[6], page.Take(6));
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Customer, order.orderPaperType);
            Assert.Equal("1234567890", order.orderNumber);
        }

        [Fact]
        public void FixedTestOrderIsATestPrint()
        {
            // This fixed four-line test order is recognized as a test print and gives null.
            Assert.Null(YogiyoOrderParser2.parser(Paper.Utf8("요기요", "테스트 주문", "2023년 01월 01일", "요기요시 요기요구"), out bool testPrint));
            Assert.True(testPrint);
        }
    }
}
