/*
 * Checks DdangyoOrderParser on 땡겨요 slips. Parsing starts at the '[땡겨요] kind (copy)' title, which
 * sets the order subtype and paper type; lines before it are ignored. Labeled header lines,
 * bracketed blocks for address, contact and request, the menu block and the 합계 line fill the
 * order. Payment comes from keywords inside the 합계 parentheses through parsePayment. A thank-you
 * page counts as a test print.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using Xunit;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Tests
{
    public class DdangyoOrderParserTests
    {
        private const string Rule = "------------------------";

        [Fact]
        public void ParsesStoreSlip()
        {
            // The date '2024.01.01 12:00' is expected as '2024-01-01 12:00:00'. The (지번) line
            // becomes the land-lot address. The (도로명) line is joined by a space with the following
            // '101호' to form the road address.
            var order = DdangyoOrderParser.parser(Paper.Utf8(
                "[땡겨요] 배달 (매장용)",
                "가게명 땡겨요치킨",
                "주문번호 D2024010100001",
                "주문일자 2024.01.01 12:00",
                Rule,
                "[배달주소]",
                "(지번) 역삼동 1-1",
                "(도로명) 테헤란로 1",
                "101호",
                Rule,
                "[고객 연락처]",
                "050-1234-5678",
                "[요청사항]",
                "문 앞에 놔주세요",
                Rule,
                "메뉴명 수량 금액",
                Rule,
                "후라이드치킨 1 18,000",
                "└ 양념소스",
                "배달비 3,000",
                Rule,
                "합계(결제완료) 21,000"), out bool testPrint);

            Assert.False(testPrint);
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Store, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.Payment.AdvancePayment, order.payment);
            Assert.Null(order.orderTypeSub);
            Assert.Equal("땡겨요치킨", order.orderStore);
            Assert.Equal("D2024010100001", order.orderNumber);
            Assert.Equal("2024-01-01 12:00:00", order.orderDateTime);
            Assert.Equal("역삼동 1-1", order.landLotBasedAddress);
            Assert.Equal("테헤란로 1 101호", order.roadNameAddress);
            Assert.Equal("050-1234-5678", order.phone);
            Assert.Equal("문 앞에 놔주세요", order.request);
            // The 배달비 line is read as a second menu item, so listMenu has two entries. '└ 양념소스'
            // carries no price and becomes an option priced 0.
            Assert.Equal(2, order.listMenu.Count);
            var menu = order.listMenu[0];
            Assert.Equal(("후라이드치킨", 1, 18000, 18000), (menu.name, menu.quantity, menu.amount, menu.price));
            var option = Assert.Single(menu.subMenu);
            Assert.Equal(("양념소스", 1, 0), (option.name, option.quantity, option.price));
            var fee = order.listMenu[1];
            Assert.Equal(("배달비", 1, 3000, 3000), (fee.name, fee.quantity, fee.amount, fee.price));
            // The total 21,000 (18,000 + 3,000) is read from the 합계 line, and (결제완료) gives
            // AdvancePayment.
            Assert.Equal(21000, order.amount);
        }

        [Fact]
        public void ToGoTitleAndWaitingNumber()
        {
            // 번호표 gives the to-go number. A 합계 line with a trailing 원 still parses to 9,000, and
            // (카드) gives CreditCard.
            var order = DdangyoOrderParser.parser(Paper.Utf8(
                "[땡겨요] 포장 (고객용)",
                "주문번호 D2024010100002",
                Rule,
                "번호표 15",
                Rule,
                "합계(카드) 9,000원",
                Rule), out _);

            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Customer, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.OrderTypeSub.ToGo, order.orderTypeSub);
            Assert.Equal("15", order.orderTogoNumber);
            Assert.Equal(DeliveryAppOrderPaper.Payment.CreditCard, order.payment);
            Assert.Equal(9000, order.amount);
        }

        /// <summary>
        /// The payment follows keywords in the text: 결제완료 gives prepaid, 카드 gives card, 현금 gives
        /// cash, and anything else gives Unknown.
        /// </summary>
        [Theory]
        [InlineData("합계(결제완료) 1,000", DeliveryAppOrderPaper.Payment.AdvancePayment)]
        [InlineData("합계(만나서 카드) 1,000", DeliveryAppOrderPaper.Payment.CreditCard)]
        [InlineData("합계(만나서 현금) 1,000", DeliveryAppOrderPaper.Payment.Cash)]
        [InlineData("합계(기타) 1,000", DeliveryAppOrderPaper.Payment.Unknown)]
        public void ParsePaymentLooksForKeywords(string text, DeliveryAppOrderPaper.Payment expected)
        {
            Assert.Equal(expected, DdangyoOrderParser.parsePayment(text));
        }

        [Fact]
        public void LinesBeforeTheTitleAreIgnored()
        {
            // The order number line comes before the title, so it is skipped and orderNumber stays
            // empty. The title still sets the paper type.
            var order = DdangyoOrderParser.parser(Paper.Utf8("주문번호 D2024010100003", "[땡겨요] 배달 (매장용)"), out _);

            Assert.Equal(string.Empty, order.orderNumber);
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Store, order.orderPaperType);
        }

        [Fact]
        public void ThankYouPageIsATestPrint()
        {
            // The thank-you closing page gives a null order with testPrint true.
            Assert.Null(DdangyoOrderParser.parser(Paper.Utf8("땡겨요를", "이용해 주셔서 감사합니다."), out bool testPrint));
            Assert.True(testPrint);
        }
    }
}
