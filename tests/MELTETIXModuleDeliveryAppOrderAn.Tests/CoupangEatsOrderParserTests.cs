/*
 * Runs Coupang Eats slip text through CoupangEatsOrderParser.parser and checks the parsed
 * DeliveryAppOrderPaper fields. The title line sets the paper type and the order subtype. Dashed
 * rules separate the header, payment and menu blocks. Option lines and a dotted line decide what
 * is attached to a menu item. A test slip gives a null order and sets the out flag.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using Xunit;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Tests
{
    public class CoupangEatsOrderParserTests
    {
        private const string Rule = "------------------------";

        [Fact]
        public void ParsesStoreSlip()
        {
            // Expected: the order number comes from the third line, since the second line is only
            // a label and is empty in later tests. The fourth line becomes the request. The phone
            // field holds the parser's NAME constant, as the slip prints no number.
            var order = CoupangEatsOrderParser.parser(Paper.Utf8(
                "coupang eats [매장용]",
                "주문번호",
                "1A2B3C",
                "문 앞에 놔주세요",
                Rule,
                "주문매장: 쿠팡치킨",
                "거래일시: 2024-01-01 12:00:00",
                "결제방식: 쿠페이 선결제 완료",
                Rule,
                "메뉴 수량 금액",
                "후라이드치킨 1 18,000",
                "+ 양념소스 500",
                Rule,
                "주문금액 18,500"), out bool testPrint);

            Assert.False(testPrint);
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Store, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.Payment.AdvancePayment, order.payment);
            Assert.Null(order.orderTypeSub);
            Assert.Equal("1A2B3C", order.orderNumber);
            Assert.Equal("문 앞에 놔주세요", order.request);
            Assert.Equal("쿠팡치킨", order.orderStore);
            Assert.Equal("2024-01-01 12:00:00", order.orderDateTime);
            Assert.Equal(CoupangEatsOrderParser.NAME, order.phone);
            var menu = Assert.Single(order.listMenu);
            // Price is amount divided by quantity: 18,000 / 1 = 18,000. The '+ 양념소스 500' line
            // becomes a submenu with quantity 1 and price 500.
            Assert.Equal(("후라이드치킨", 1, 18000, 18000), (menu.name, menu.quantity, menu.amount, menu.price));
            var option = Assert.Single(menu.subMenu);
            Assert.Equal(("양념소스", 1, 500), (option.name, option.quantity, option.price));
            // The total is read from the 주문금액 line with its comma removed: 18,500.
            Assert.Equal(18500, order.amount);
        }

        [Fact]
        public void ToGoNumberLineSplitsPickupAndOrderNumber()
        {
            // The 포장 in the title gives ToGo. '쿠팡이츠 12 (ABC123)' splits into pickup number 12,
            // stored as both orderNumberSub and orderTogoNumber, and order number ABC123 taken
            // from the parentheses.
            var order = CoupangEatsOrderParser.parser(Paper.Utf8(
                "coupang eats 포장 [고객용]",
                "",
                "쿠팡이츠 12 (ABC123)",
                Rule,
                "결제방식: 현장 결제"), out _);

            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Customer, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.OrderTypeSub.ToGo, order.orderTypeSub);
            Assert.Equal("ABC123", order.orderNumber);
            Assert.Equal("12", order.orderNumberSub);
            Assert.Equal("12", order.orderTogoNumber);
            // Only the prepaid wording is known; other payment text gives Unknown.
            Assert.Equal(DeliveryAppOrderPaper.Payment.Unknown, order.payment);
        }

        [Fact]
        public void DottedLineEndsTheItemSoFreeTextIsDropped()
        {
            // '(순살)' is appended to the item name with no space. The dotted line then closes the
            // item, so '일회용품 필요 없음' is not appended.
            var order = CoupangEatsOrderParser.parser(Paper.Utf8(
                "coupang eats [매장용]",
                "",
                "1A2B3C",
                Rule,
                "메뉴 수량 금액",
                "후라이드치킨 1 18,000",
                "(순살)",
                "....",
                "일회용품 필요 없음",
                Rule), out _);

            Assert.Equal("후라이드치킨(순살)", Assert.Single(order.listMenu).name);
        }

        [Fact]
        public void OptionAfterTheDottedLineKeepsTheOrder()
        {
            // An option after the dotted line is not attached, so subMenu stays null. It also
            // leaves the order number read earlier untouched.
            var order = CoupangEatsOrderParser.parser(Paper.Utf8(
                "coupang eats [매장용]",
                "",
                "1A2B3C",
                Rule,
                "메뉴 수량 금액",
                "후라이드치킨 1 18,000",
                "....",
                "+ 양념소스 500",
                Rule), out _);

            Assert.Equal("1A2B3C", order.orderNumber);
            Assert.Null(Assert.Single(order.listMenu).subMenu);
        }

        [Fact]
        public void TestSlipGivesNull()
        {
            // A title marked 테스트 gives a null order with testPrint true.
            Assert.Null(CoupangEatsOrderParser.parser(Paper.Utf8("coupang eats [테스트]", "테스트 출력"), out bool testPrint));
            Assert.True(testPrint);
        }
    }
}
