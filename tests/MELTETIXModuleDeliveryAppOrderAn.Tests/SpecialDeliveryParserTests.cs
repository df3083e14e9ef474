/*
 * Checks SpecialDeliveryParser on 배달특급 slips. Besides the order, it reports test prints, cancel
 * slips through isReturn, and an email string listing the fields it could not read. It parses the
 * first page whose title is '[배달특급] kind (copy)'. Test, cancel and other apps' slips give null.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery;
using Xunit;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Tests
{
    public class SpecialDeliveryParserTests
    {
        private const string Rule = "------------------------";

        [Fact]
        public void ParsesStoreSlip()
        {
            // Labels use ' : '. The unlabeled line after 요청사항 continues the request and is joined
            // with CRLF.
            var order = SpecialDeliveryParser.parser(Paper.Ansi(
                "[배달특급] 배달 (매장용)",
                "주문매장 : 특급치킨",
                "주문번호 : B2024010100001",
                "주문일시 : 2024-01-01 12:00",
                Rule,
                "주소 : 경기도 수원시 팔달구 인계동 1-1",
                "도로명 : 경기도 수원시 팔달구 효원로 1",
                "전화번호 : 050-1234-5678",
                "요청사항 : 문 앞에 놔주세요",
                "벨 누르지 마세요",
                Rule,
                "메뉴 수량 금액",
                Rule,
                "후라이드치킨 2 36,000",
                "+ 양념소스 500",
                "배달비 3,000",
                Rule,
                "합계 : 39,500",
                "결제 : 결제완료"), out bool testPrint, out bool isReturn, out string email);

            Assert.False(testPrint);
            Assert.False(isReturn);
            // Every field was read, so the missing-fields text is empty.
            Assert.Equal(string.Empty, email);
            Assert.Equal(SpecialDeliveryParser.NAME, order.deliveryApp);
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Store, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.OrderType.Delivery, order.orderType);
            Assert.Null(order.orderTypeSub);
            Assert.Equal(DeliveryAppOrderPaper.Payment.AdvancePayment, order.payment);
            Assert.Equal("특급치킨", order.orderStore);
            Assert.Equal("B2024010100001", order.orderNumber);
            Assert.Equal("2024-01-01 12:00:00", order.orderDateTime);
            Assert.Equal("경기도 수원시 팔달구 인계동 1-1", order.landLotBasedAddress);
            Assert.Equal("경기도 수원시 팔달구 효원로 1", order.roadNameAddress);
            Assert.Equal("050-1234-5678", order.phone);
            Assert.Equal("문 앞에 놔주세요\r\n벨 누르지 마세요", order.request);
            Assert.Equal(2, order.listMenu.Count);
            var menu = order.listMenu[0];
            // Price is amount divided by quantity: 36,000 / 2 = 18,000.
            Assert.Equal(("후라이드치킨", 2, 36000, 18000), (menu.name, menu.quantity, menu.amount, menu.price));
            var option = Assert.Single(menu.subMenu);
            Assert.Equal(("양념소스", 1, 500), (option.name, option.quantity, option.price));
            var fee = order.listMenu[1];
            Assert.Equal(("배달비", 1, 3000, 3000), (fee.name, fee.quantity, fee.amount, fee.price));
            Assert.Equal(39500, order.amount);
        }

        [Fact]
        public void FirstTitledPageIsParsedAndToGoTitleKeepsTheNumber()
        {
            // A page without the app's title is skipped; the customer copy after it is read.
            var order = SpecialDeliveryParser.parser(Paper.Concat(
                Paper.Utf8("광고 문구"),
                Paper.Utf8(
                    "[배달특급] 포장 (고객용)",
                    "주문번호 : B2024010100002",
                    "포장번호 : 15",
                    Rule,
                    "결제 : 만나서 카드")), out _, out _, out string email);

            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Customer, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.OrderTypeSub.ToGo, order.orderTypeSub);
            Assert.Equal("15", order.orderTogoNumber);
            Assert.Equal(DeliveryAppOrderPaper.Payment.CreditCard, order.payment);
            // There is no 합계 line, so the amount stays -1.
            Assert.Equal(-1, order.amount);
            // The message names the app and then lists, comma-separated, each field the slip
            // lacked.
            Assert.Equal("배달특급 주문서에서 읽지 못한 항목 : 주문일시, 주소, 전화번호, 메뉴, 합계", email);
        }

        [Theory]
        [InlineData("[배달특급] 주문 (테스트)", true, false)]
        [InlineData("[배달특급] 주문취소 (매장용)", false, true)]
        [InlineData("[배달의 민족] 배달 (매장용)", false, false)]
        public void TestCancelAndForeignSlipsGiveNull(string title, bool expectedTest, bool expectedReturn)
        {
            // (테스트) sets testPrint, and 주문취소 sets isReturn. A 배달의 민족 title sets neither. All three
            // give null.
            var order = SpecialDeliveryParser.parser(Paper.Utf8(title, "주문번호 : B2024010100003"),
                out bool testPrint, out bool isReturn, out _);

            Assert.Null(order);
            Assert.Equal(expectedTest, testPrint);
            Assert.Equal(expectedReturn, isReturn);
        }
    }
}
