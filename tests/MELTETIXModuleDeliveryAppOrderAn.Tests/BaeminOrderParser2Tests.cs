/*
 * Feeds BaeminOrderParser2.parser slips built line by line with Paper.Ansi and checks the
 * DeliveryAppOrderPaper it returns. The title gives paper type and sub-type, the 결제방식 line gives
 * payment, blocks between Rule lines hold address, contact, request and menu, and the 합계 line
 * gives the total. parsePayment is also tested alone, and a printer test page gives null with
 * testPrint set.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using Xunit;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Tests
{
    public class BaeminOrderParser2Tests
    {
        private const string Rule = "------------------------";
        // 36 bytes in CP949: wider than the 30-byte name column, so it is a menu row.
        private const string MenuRow = "후라이드치킨              1   18,000";

        [Fact]
        public void ParsesCustomerSlip()
        {
            var order = BaeminOrderParser2.parser(Paper.Ansi(
                "배달 주문 전표",
                "접수번호 A12",
                "결제방식 결제완료",
                Rule,
                "배달주소:",
                "서울시 강남구 역삼동 1-1",
                "서울시 강남구 테헤란로 1",
                "연락처:",
                "010-1234-5678",
                "요청사항:",
                "가게: 맵게 해주세요",
                "배달: 문 앞",
                Rule,
                "메뉴명  수량  금액",
                Rule,
                MenuRow,
                "+ 양념소스 추가                          500",
                Rule,
                "합계  18,500",
                "2024. 01. 01 12:00",
                "주문번호: B1XYZ0012345"), out bool testPrint);

            Assert.False(testPrint);
            // "주문 전표" in the title marks a customer slip; "주문서" in the title theory below marks a
            // store slip.
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Customer, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.Payment.AdvancePayment, order.payment);
            // Null because the title names no sub-type and the slip has a phone; compare
            // NoSubTypeAndNoPhoneMeansBaemin1.
            Assert.Null(order.orderTypeSub);
            Assert.Equal("A12", order.orderNumberSub);
            // 접수번호 goes to orderNumberSub; orderTogoNumber stays empty because this is not a ToGo
            // slip.
            Assert.Equal(string.Empty, order.orderTogoNumber);
            Assert.Equal("B1XYZ0012345", order.orderNumber);
            Assert.Equal("2024. 01. 01 12:00", order.orderDateTime);
            Assert.Equal("서울시 강남구 역삼동 1-1", order.landLotBasedAddress);
            Assert.Equal("서울시 강남구 테헤란로 1", order.roadNameAddress);
            // Hyphens are dropped from the phone, while BaeminOrderParser keeps them.
            Assert.Equal("01012345678", order.phone);
            // request keeps both lines joined by CRLF, while requestShop and requestDelivery each
            // take one line with its "가게: " or "배달: " label removed.
            Assert.Equal("가게: 맵게 해주세요\r\n배달: 문 앞", order.request);
            Assert.Equal("맵게 해주세요", order.requestShop);
            Assert.Equal("문 앞", order.requestDelivery);
            var menu = Assert.Single(order.listMenu);
            Assert.Equal(("후라이드치킨", 1, 18000, 18000), (menu.name, menu.quantity, menu.amount, menu.price));
            var option = Assert.Single(menu.subMenu);
            // The "+ " prefix marks an option of the menu row above; its trailing 500 is the price
            // and the quantity defaults to 1.
            Assert.Equal(("양념소스 추가", 1, 500), (option.name, option.quantity, option.price));
            Assert.Equal(18500, order.amount);
        }

        /// <summary>
        /// Only an exact line is recognized: the colon after 결제방식 is optional, but any text after
        /// the kind, such as "(단말기)", gives Unknown, as does null.
        /// </summary>
        [Theory]
        [InlineData("결제방식 결제완료", DeliveryAppOrderPaper.Payment.AdvancePayment)]
        [InlineData("결제방식: 후불 카드", DeliveryAppOrderPaper.Payment.CreditCard)]
        [InlineData("결제방식 후불현금", DeliveryAppOrderPaper.Payment.Cash)]
        [InlineData("결제방식 후불 카드 (단말기)", DeliveryAppOrderPaper.Payment.Unknown)]
        [InlineData(null, DeliveryAppOrderPaper.Payment.Unknown)]
        public void ParsePaymentNeedsTheWholeLine(string line, DeliveryAppOrderPaper.Payment expected)
        {
            Assert.Equal(expected, BaeminOrderParser2.parsePayment(line));
        }

        [Theory]
        [InlineData("배민1 주문서", DeliveryAppOrderPaper.OrderPaperType.Store, DeliveryAppOrderPaper.OrderTypeSub.Baemin1)]
        [InlineData("알뜰배달 주문 전표", DeliveryAppOrderPaper.OrderPaperType.Customer, DeliveryAppOrderPaper.OrderTypeSub.Baemin1)]
        [InlineData("포장 주문서", DeliveryAppOrderPaper.OrderPaperType.Store, DeliveryAppOrderPaper.OrderTypeSub.ToGo)]
        public void TitleGivesPaperTypeAndSubType(string title, DeliveryAppOrderPaper.OrderPaperType paperType, DeliveryAppOrderPaper.OrderTypeSub sub)
        {
            var order = BaeminOrderParser2.parser(Paper.Ansi(
                title,
                "접수번호 T7",
                "결제방식 후불 카드",
                Rule,
                "연락처:",
                "010-1234-5678"), out _);

            Assert.Equal(paperType, order.orderPaperType);
            Assert.Equal(sub, order.orderTypeSub);
            Assert.Equal(DeliveryAppOrderPaper.Payment.CreditCard, order.payment);
            // The 접수번호 value becomes the ToGo number only on a 포장 slip; the other sub-types leave
            // it empty.
            Assert.Equal(sub == DeliveryAppOrderPaper.OrderTypeSub.ToGo ? "T7" : string.Empty, order.orderTogoNumber);
        }

        [Fact]
        public void HeaderPaymentWithTrailingTextFallsBackToItsKind()
        {
            // parsePayment alone gives Unknown for this line, but parser falls back to the kind
            // the line names, here CreditCard.
            var order = BaeminOrderParser2.parser(Paper.Ansi("배달 주문 전표", "결제방식 후불 카드 (단말기)", Rule), out _);

            Assert.Equal(DeliveryAppOrderPaper.Payment.CreditCard, order.payment);
        }

        [Fact]
        public void AddressWithoutContactOrRequestEndsAtTheSeparator()
        {
            var order = BaeminOrderParser2.parser(Paper.Ansi(
                "배달 주문 전표",
                "결제방식 결제완료",
                Rule,
                "배달주소:",
                "서울시 강남구 역삼동 1-1",
                "서울시 강남구 테헤란로 1",
                Rule,
                "합계  18,500"), out _);

            // With no 연락처 or 요청사항 label after the address, the Rule ends the address block, so the
            // 합계 line is not read as address.
            Assert.Equal("서울시 강남구 역삼동 1-1", order.landLotBasedAddress);
            Assert.Equal("서울시 강남구 테헤란로 1", order.roadNameAddress);
        }

        [Fact]
        public void NoSubTypeAndNoPhoneMeansBaemin1()
        {
            var order = BaeminOrderParser2.parser(Paper.Ansi("배달 주문서", "결제방식 결제완료", Rule), out _);

            // With no sub-type in the title and no 연락처 block, the sub-type defaults to Baemin1 and
            // phone takes BaeminOrderParser.NAME.
            Assert.Equal(DeliveryAppOrderPaper.OrderTypeSub.Baemin1, order.orderTypeSub);
            Assert.Equal(BaeminOrderParser.NAME, order.phone);
        }

        [Fact]
        public void TotalLabelFillsUnsetPayment()
        {
            // With no 결제방식 line, the kind in parentheses on the 합계 line fills the payment, and
            // 20,000 gives 20000.
            var order = BaeminOrderParser2.parser(Paper.Ansi("배달 주문서", Rule, "합계(후불 카드)  20,000"), out _);

            Assert.Equal(DeliveryAppOrderPaper.Payment.CreditCard, order.payment);
            Assert.Equal(20000, order.amount);
        }

        [Fact]
        public void MenuBlockReadsDiscountAndLateOptionPrice()
        {
            var order = BaeminOrderParser2.parser(Paper.Ansi(
                "배달 주문 전표",
                "결제방식 결제완료",
                Rule,
                "연락처:",
                "010-1234-5678",
                "메뉴명  수량  금액",
                Rule,
                MenuRow,
                "+ 치즈추가",
                "1,000원",
                "쿠폰 할인  -2,000",
                Rule), out _);

            // Two entries: the chicken with its option, and the coupon line as a menu item of its
            // own.
            Assert.Equal(2, order.listMenu.Count);
            var option = Assert.Single(order.listMenu[0].subMenu);
            // "+ 치즈추가" carries no number, so the option takes its price from the "1,000원" line
            // after it.
            Assert.Equal(("치즈추가", 1, 1000), (option.name, option.quantity, option.price));
            var discount = order.listMenu[1];
            // The discount keeps its sign: quantity 1, amount and price -2000.
            Assert.Equal(("쿠폰 할인", 1, -2000, -2000), (discount.name, discount.quantity, discount.amount, discount.price));
        }

        [Fact]
        public void TestPageGivesNull()
        {
            // Lines such as "PRINTER" and "Bold Text Test" mark a printer test page: no order, and
            // testPrint is true.
            Assert.Null(BaeminOrderParser2.parser(Paper.Ansi("PRINTER", "Bold Text Test", "Plain Text"), out bool testPrint));
            Assert.True(testPrint);
        }
    }
}
