/*
 * Checks YogiyoOrderParser.parser and YogiyoOrderParser2.parserNew against one store-copy template
 * whose order-number line varies. parser rejects a copy whose number is a '#' serial, while
 * parserNew keeps it as the serial number. The new layout splits a single 배달주소 line on its (도로명)
 * and (지번) markers. It reads 포장 and 익스프레스 lines as order subtypes.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using Xunit;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Tests
{
    /// <summary>
    /// The Yogiyo program prints UTF-8, which the parsers convert to CP949 before reading.
    /// </summary>
    public class YogiyoOrderParserTests
    {
        private const string Rule = "------------------------";
        // 38 bytes in CP949 (wider than the 31-byte name column), first column not blank.
        private const string MenuRow = "후라이드치킨                 1  18,000";

        /// <summary>
        /// Builds a new array on each call, so a test can change an entry, as
        /// SerialNumberKeepsItsHash does with the copy marker.
        /// </summary>
        private static string[] StoreCopy(string orderNumberLine) => new[]
        {
            "[매장용]",
            "주문매장: 요기요치킨",
            "주문일시: 2024-01-01 12:00",
            orderNumberLine,
            "결제방법: 현장 카드 결제",
            Rule,
            "배달주소: (도로명) 테헤란로 1 (지번) 역삼동 1-1",
            Rule,
            "전화: 010-1234-5678",
            "요청사항: 문 앞에 놔주세요",
            Rule,
            "메뉴명 수량 금액",
            Rule,
            MenuRow,
            "  - 양념소스                2   1,000",
            Rule,
            "합계: 19,000",
        };

        [Fact]
        public void ParsesStoreCopy()
        {
            // The option '2 1,000' gives quantity 2 and unit price 500 (1,000 / 2). The phone
            // loses its dashes, and '현장 카드 결제' gives CreditCard.
            var order = YogiyoOrderParser.parser(Paper.Utf8(StoreCopy("주문번호: 1234567890")), out bool testPrint);

            Assert.False(testPrint);
            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Store, order.orderPaperType);
            Assert.Equal(DeliveryAppOrderPaper.Payment.CreditCard, order.payment);
            Assert.Equal("요기요치킨", order.orderStore);
            Assert.Equal("2024-01-01 12:00", order.orderDateTime);
            Assert.Equal("1234567890", order.orderNumber);
            Assert.Equal("테헤란로 1", order.roadNameAddress);
            Assert.Equal("역삼동 1-1", order.landLotBasedAddress);
            Assert.Equal("01012345678", order.phone);
            Assert.Equal("문 앞에 놔주세요", order.request);
            var menu = Assert.Single(order.listMenu);
            Assert.Equal(("후라이드치킨", 1, 18000, 18000), (menu.name, menu.quantity, menu.amount, menu.price));
            var option = Assert.Single(menu.subMenu);
            Assert.Equal(("양념소스", 2, 500), (option.name, option.quantity, option.price));
            Assert.Equal(19000, order.amount);
        }

        [Fact]
        public void StoreCopyWithoutOrderNumberIsRejected()
        {
            // '#12' is not an order number, so the store copy gives null. testPrint stays false,
            // as this is not a test slip.
            Assert.Null(YogiyoOrderParser.parser(Paper.Utf8(StoreCopy("주문번호: #12")), out bool testPrint));
            Assert.False(testPrint);
        }

        [Fact]
        public void SerialNumberKeepsItsHash()
        {
            var lines = StoreCopy("주문번호: #12");
            lines[0] = "[고객용]";
            var order = YogiyoOrderParser2.parserNew(Paper.Utf8(lines), out _);

            Assert.Equal(DeliveryAppOrderPaper.OrderPaperType.Customer, order.orderPaperType);
            Assert.Equal("#12", order.orderSerialNumber);
            Assert.Equal(string.Empty, order.orderNumber);
        }

        /// <summary>
        /// The order of the markers on the line does not matter. Text with no marker is the road
        /// address. A lone (지번) part keeps its marker and goes to the land-lot address.
        /// </summary>
        [Theory]
        [InlineData("배달주소: (지번) 역삼동 1-1 (도로명) 테헤란로 1", "역삼동 1-1", "테헤란로 1")]
        [InlineData("배달주소: 테헤란로 1", "", "테헤란로 1")]
        [InlineData("배달주소: (지번) 역삼동 1-1", "(지번) 역삼동 1-1", "")]
        public void NewLayoutSplitsAddressOnMarkers(string addressLine, string landLot, string road)
        {
            var order = YogiyoOrderParser2.parserNew(Paper.Utf8("[고객용]", addressLine, Rule), out _);

            Assert.Equal(landLot, order.landLotBasedAddress);
            Assert.Equal(road, order.roadNameAddress);
        }

        [Fact]
        public void ToGoAndExpressMarkersSetSubType()
        {
            // 포장 gives ToGo, and the 방문시간 value is appended after the exchange code in the
            // address.
            var togo = YogiyoOrderParser2.parserNew(Paper.Utf8("[고객용]", "요기요 포장", "교환코드: AB12", "방문시간: 12:30"), out _);
            Assert.Equal(DeliveryAppOrderPaper.OrderTypeSub.ToGo, togo.orderTypeSub);
            Assert.Equal("AB12", togo.orderTogoNumber);
            Assert.Equal("교환코드: AB12, 12:30", togo.landLotBasedAddress);

            var express = YogiyoOrderParser2.parserNew(Paper.Utf8("[고객용]", "요기요 익스프레스", "교환코드: AB12"), out _);
            Assert.Equal(DeliveryAppOrderPaper.OrderTypeSub.YogiyoExpress, express.orderTypeSub);
        }

        [Fact]
        public void TestPrintGivesNull()
        {
            // A 'Test print' page gives null with testPrint true.
            Assert.Null(YogiyoOrderParser.parser(Paper.Utf8("Test print"), out bool testPrint));
            Assert.True(testPrint);
        }
    }
}
