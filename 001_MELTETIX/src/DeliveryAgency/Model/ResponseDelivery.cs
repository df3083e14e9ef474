/*
 * Declares response envelopes for delivery agency requests: every class inherits error and message
 * from ResponseBase and adds its own payload, usually one item or a page of items. Each response
 * comes in a V1 and a V2 form; the V2 form refers to the V2 item types from the imported namespace
 * and makes counts and paging numbers nullable. Paged lists carry count, countPerPage, page and
 * totalPage beside the list, and the separate ListCount types return the count alone. The classes
 * hold no logic.
 */
using MELTETIX.ModooPos.App.model.deliveryAgency;
using System.Collections.Generic;

namespace DeliveryAgency.Model
{
    /// <summary>
    /// Fields shared by every response here; error stays a non-nullable int even in the V2 types,
    /// so an absent error reads as 0.
    /// </summary>
    public class ResponseBase
    {
        public int error { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// Single board article; the V2 form differs only in the article type.
    /// </summary>
    public class ResponseBoard : ResponseBase
    {
        public DeliveryAgencyBoardArticle article { get; set; }
    }

    public class ResponseBoardV2 : ResponseBase
    {
        public DeliveryAgencyBoardArticleV2 article { get; set; }
    }

    /// <summary>
    /// Page of board articles with paging numbers; the numbers default to 0 when unset, and
    /// articles may be null.
    /// </summary>
    public class ResponseBoardList : ResponseBase
    {
        public int count { get; set; }
        public int countPerPage { get; set; }
        public int page { get; set; }
        public int totalPage { get; set; }
        public List<DeliveryAgencyBoardArticle> articles { get; set; }
    }

    /// <summary>
    /// Same paging fields as ResponseBoardList but nullable, so a missing page number stays null.
    /// </summary>
    public class ResponseBoardListV2 : ResponseBase
    {
        public int? count { get; set; }
        public int? countPerPage { get; set; }
        public int? page { get; set; }
        public int? totalPage { get; set; }
        public List<DeliveryAgencyBoardArticleV2> articles { get; set; }
    }

    /// <summary>
    /// Count alone, without the article list.
    /// </summary>
    public class ResponseBoardListCount : ResponseBase
    {
        public int count { get; set; }
    }

    public class ResponseBoardListCountV2 : ResponseBase
    {
        public int? count { get; set; }
    }

    /// <summary>
    /// Adds nothing to ResponseBase, so a cancel reply is read from error and message only.
    /// </summary>
    public class ResponseCallCancel : ResponseBase
    {
        
    }

    public class ResponseCallCancelV2 : ResponseBase
    {

    }

    /// <summary>
    /// Returns a call together with a store record.
    /// </summary>
    public class ResponseCallGet : ResponseBase
    {
        public DataCall call { get; set; }
        public DeliveryAgencyShopInformation store { get; set; }
    }

    public class ResponseCallGetV2 : ResponseBase
    {
        public DataCallV2 call { get; set; }
        public DeliveryAgencyShopInformationV2 store { get; set; }
    }

    public class ResponseCallList : ResponseBase
    {
        public int count { get; set; }
        public int countPerPage { get; set; }
        public int page { get; set; }
        public int totalPage { get; set; }
        public List<DeliveryAgencyCallInformation> calls { get; set; }
    }

    public class ResponseCallListV2 : ResponseBase
    {
        public int? count { get; set; }
        public int? countPerPage { get; set; }
        public int? page { get; set; }
        public int? totalPage { get; set; }
        public List<DeliveryAgencyCallInformationV2> calls { get; set; }
    }

    public class ResponseCallListCount : ResponseBase
    {
        public int count { get; set; }
    }

    public class ResponseCallListCountV2 : ResponseBase
    {
        public int? count { get; set; }
    }

    /// <summary>
    /// Unlike the get and new responses, the modify response also carries payment information.
    /// </summary>
    public class ResponseCallModify : ResponseBase
    {
        public DataCall call { get; set; }
        public DeliveryAgencyPaymentInformation payment { get; set; }
        public DeliveryAgencyShopInformation store { get; set; }
    }

    public class ResponseCallModifyV2 : ResponseBase
    {
        public DataCallV2 call { get; set; }
        public DeliveryAgencyPaymentInformationV2 payment { get; set; }
        public DeliveryAgencyShopInformationV2 store { get; set; }
    }

    /// <summary>
    /// Same members as ResponseCallGet, declared as a separate type.
    /// </summary>
    public class ResponseCallNew : ResponseBase
    {
        public DataCall call { get; set; }
        public DeliveryAgencyShopInformation store { get; set; }
    }

    public class ResponseCallNewV2 : ResponseBase
    {
        public DataCallV2 call { get; set; }
        public DeliveryAgencyShopInformationV2 store { get; set; }
    }

    /// <summary>
    /// Rate check result under data, together with a store record.
    /// </summary>
    public class ResponseCheckCharge : ResponseBase
    {
        public DeliveryAgencyRateCheck data { get; set; }
        public DeliveryAgencyShopInformation store { get; set; }
    }

    public class ResponseCheckChargeV2 : ResponseBase
    {
        public DeliveryAgencyRateCheckV2 data { get; set; }
        public DeliveryAgencyShopInformationV2 store { get; set; }
    }

    /// <summary>
    /// Paged list whose list property is named deposit, though it holds many items.
    /// </summary>
    public class ResponseDepositList : ResponseBase
    {
        public int count { get; set; }
        public int countPerPage { get; set; }
        public int page { get; set; }
        public int totalPage { get; set; }
        public List<DeliveryAgencyDepositInformation> deposit { get; set; }
    }

    public class ResponseDepositListV2 : ResponseBase
    {
        public int? count { get; set; }
        public int? countPerPage { get; set; }
        public int? page { get; set; }
        public int? totalPage { get; set; }
        public List<DeliveryAgencyDepositInformationV2> deposit { get; set; }
    }

    public class ResponseDepositListCount : ResponseBase
    {
        public int count { get; set; }
    }

    public class ResponseDepositListCountV2 : ResponseBase
    {
        public int? count { get; set; }
    }

    /// <summary>
    /// Finance payload under data; the V2 form uses the V2 finance type.
    /// </summary>
    public class ResponseFinance : ResponseBase
    {
        public DeliveryAgencyFinance data { get; set; }
    }

    public class ResponseFinanceV2 : ResponseBase
    {
        public DeliveryAgencyFinanceV2 data { get; set; }
    }

    /// <summary>
    /// The V1 mapping reply has only error and message, while ResponseMappingV2 adds a string id.
    /// </summary>
    public class ResponseMapping : ResponseBase
    {
    }

    public class ResponseMappingV2 : ResponseBase
    {
        public string id { get; set; }
    }

    /// <summary>
    /// Rate table as a list named datas, null if the property was never set.
    /// </summary>
    public class ResponseRateTable : ResponseBase
    {
        public List<DeliveryAgencyRate> datas { get; set; }
    }

    public class ResponseRateTableV2 : ResponseBase
    {
        public List<DeliveryAgencyRateV2> datas { get; set; }
    }

    /// <summary>
    /// Paged sales list with the same paging fields as the other list responses.
    /// </summary>
    public class ResponseSalesList : ResponseBase
    {
        public int count { get; set; }
        public int countPerPage { get; set; }
        public int page { get; set; }
        public int totalPage { get; set; }
        public List<DeliveryAgencySalesInformation> sales { get; set; }
    }

    public class ResponseSalesListV2 : ResponseBase
    {
        public int? count { get; set; }
        public int? countPerPage { get; set; }
        public int? page { get; set; }
        public int? totalPage { get; set; }
        public List<DeliveryAgencySalesInformationV2> sales { get; set; }
    }

    public class ResponseSalesListCount : ResponseBase
    {
        public int count { get; set; }
    }

    public class ResponseSalesListCountV2 : ResponseBase
    {
        public int? count { get; set; }
    }

    /// <summary>
    /// Store search returns a list of stores, while ResponseShop returns a single store.
    /// </summary>
    public class ResponseSearchShop : ResponseBase
    {
        public List<DeliveryAgencyShopInformation> stores { get; set; }
    }

    public class ResponseSearchShopV2 : ResponseBase
    {
        public List<DeliveryAgencyShopInformationV2> stores { get; set; }
    }

    public class ResponseShop : ResponseBase
    {
        public DeliveryAgencyShopInformation store { get; set; }
    }

    public class ResponseShopV2 : ResponseBase
    {
        public DeliveryAgencyShopInformationV2 store { get; set; }
    }

    /// <summary>
    /// Status payload under data; the V2 form uses the V2 status type.
    /// </summary>
    public class ResponseStatus : ResponseBase
    {
        public DeliveryAgencyStatus data { get; set; }
    }

    public class ResponseStatusV2 : ResponseBase
    {
        public DeliveryAgencyStatusV2 data { get; set; }
    }
}
