/*
 * Request and response shapes that OpenApi serializes as JSON. Every request carries a Header with
 * ShopId, TelexId and MsgCd. OpenApi reads the response Header to decide success, comparing MsgCd
 * with "0000". Prices travel as strings in both directions.
 */
using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.POS.Astems.Model
{
    /// <summary>
    /// 전문 머리 : TelexId 는 전문 종류, MsgCd 는 결과 코드("0000" 정상)
    /// </summary>
    public class Header
    {
        public string TelexId { get; set; }
        public string MsgCd { get; set; }
        public string Message { get; set; }
        public string ShopId { get; set; }
    }

    public class GoodsInformationRequest
    {
        public Header header { get; set; }
    }

    public class GoodsInformationDetail
    {
        public string goodsCd { get; set; }
        public string goodsNm { get; set; }
        /// <summary>
        /// A string, exactly as it appears in the response. Callers must parse it before doing
        /// arithmetic.
        /// </summary>
        public string salePrice { get; set; }
    }

    public class GoodsInformationResponse
    {
        public Header header { get; set; }
        public List<GoodsInformationDetail> details { get; set; }
    }

    public class InquiryPrinterPerGoodsRequest
    {
        public Header header { get; set; }
    }

    public class InquiryPrinterPerGoodsDetail
    {
        public string goodsCd { get; set; }
        public string goodsNm { get; set; }
        public string printNo { get; set; }
    }

    public class InquiryPrinterPerGoodsResponse
    {
        public Header header { get; set; }
        public List<InquiryPrinterPerGoodsDetail> details { get; set; }
    }

    public class GoodsRegisterRequestDetail
    {
        /// <summary>
        /// A registration sends only the name and price. The goodsCd appears only in the response
        /// detail.
        /// </summary>
        public string goodsNm { get; set; }
        public string salePrice { get; set; }
    }

    public class GoodsRegisterRequest
    {
        public Header header { get; set; }
        public GoodsRegisterRequestDetail detail { get; set; }
    }

    public class GoodsRegisterResponseDetail
    {
        public string goodsCd { get; set; }
        public string goodsNm { get; set; }
        public string salePrice { get; set; }
    }

    public class GoodsRegisterResponse
    {
        public Header header { get; set; }
        /// <summary>
        /// The returned detail echoes the name and price alongside the goodsCd; OpenApi does not
        /// compare them with what was sent.
        /// </summary>
        public GoodsRegisterResponseDetail detail { get; set; }
    }
}
