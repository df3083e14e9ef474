/*
 * Plain data types for a delivery agency's board posts, calls, deposits, bank account, payments,
 * rates, rate checks, sales, shop and agency status, with no logic of their own. Every type comes
 * in a pair. Where the first type of a pair uses int or double, the V2 type uses int? or double?,
 * so an absent value stays null instead of reading as 0. Some V2 types also add members.
 */
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.model.deliveryAgency
{
    public class DeliveryAgencyBoardArticle
    {
        public string id { get; set; }
        public string title { get; set; }
        public string contents { get; set; }
        public string time { get; set; }
    }
    /// <summary>
    /// Identical to DeliveryAgencyBoardArticle; with only string members, there is nothing to make
    /// nullable.
    /// </summary>
    public class DeliveryAgencyBoardArticleV2
    {
        public string id { get; set; }
        public string title { get; set; }
        public string contents { get; set; }
        public string time { get; set; }
    }
    /// <summary>
    /// Holds one call's order, addresses, coordinates, stage times, rider and payments. amount,
    /// charge, extraCharge, latitude and longitude are non-nullable, so an absent value reads as 0,
    /// which cannot be told apart from a real zero.
    /// </summary>
    public class DeliveryAgencyCallInformation
    {
        public string orderNumber { get; set; }
        public string callNumber { get; set; }
        public string status { get; set; }
        public string landLotBasedAddress { get; set; }
        public string loadNameAddress { get; set; }
        public string memo { get; set; }
        /// <summary>
        /// cookingTime is a string here, while the rate-check types hold baseCookingTime as a
        /// number.
        /// </summary>
        public string cookingTime { get; set; }
        public string paymentMethod { get; set; }
        public int amount { get; set; }
        public string phone { get; set; }
        public int charge { get; set; }
        public int extraCharge { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
        public string timeRegister { get; set; }
        public string timeAssign { get; set; }
        public string timePickup { get; set; }
        public string timeComplete { get; set; }
        public string timeCancel { get; set; }
        public string deliveryManID { get; set; }
        public string deliveryManName { get; set; }
        public string deliveryManPhone { get; set; }
        public List<DeliveryAgencyPaymentInformation> payments { get; set; }
    }
    /// <summary>
    /// Has the same members as DeliveryAgencyCallInformation, but with nullable amounts and
    /// coordinates and with payments of the V2 payment type.
    /// </summary>
    public class DeliveryAgencyCallInformationV2
    {
        public string orderNumber { get; set; }
        public string callNumber { get; set; }
        public string status { get; set; }
        public string landLotBasedAddress { get; set; }
        public string loadNameAddress { get; set; }
        public string memo { get; set; }
        public string cookingTime { get; set; }
        public string paymentMethod { get; set; }
        public int? amount { get; set; }
        public string phone { get; set; }
        public int? charge { get; set; }
        public int? extraCharge { get; set; }
        public double? latitude { get; set; }
        public double? longitude { get; set; }
        public string timeRegister { get; set; }
        public string timeAssign { get; set; }
        public string timePickup { get; set; }
        public string timeComplete { get; set; }
        public string timeCancel { get; set; }
        public string deliveryManID { get; set; }
        public string deliveryManName { get; set; }
        public string deliveryManPhone { get; set; }
        public List<DeliveryAgencyPaymentInformationV2> payments { get; set; }
    }
    public class DeliveryAgencyDepositInformation
    {
        public string time { get; set; }
        public string status { get; set; }
        public int amount { get; set; }
        public string description { get; set; }
    }
    public class DeliveryAgencyDepositInformationV2
    {
        public string time { get; set; }
        public string status { get; set; }
        public int? amount { get; set; }
        public string description { get; set; }
    }
    public class DeliveryAgencyFinance
    {
        public string bankName { get; set; }
        public string bankAccount { get; set; }
        public string bankAccountHolder { get; set; }
    }
    /// <summary>
    /// Identical to DeliveryAgencyFinance; the same three bank fields also appear on
    /// DeliveryAgencyRateCheckV2.
    /// </summary>
    public class DeliveryAgencyFinanceV2
    {
        public string bankName { get; set; }
        public string bankAccount { get; set; }
        public string bankAccountHolder { get; set; }
    }
    /// <summary>
    /// Has the same members as PaymentInformation in the parent model namespace but is a separate
    /// type, so values have to be copied member by member to pass between them.
    /// </summary>
    public class DeliveryAgencyPaymentInformation
    {
        public string type { get; set; }
        public string approvalNumber { get; set; }
        public int amount { get; set; }
        public string time { get; set; }
        public string issuer { get; set; }
        public string acquirer { get; set; }
        public string status { get; set; }
    }
    public class DeliveryAgencyPaymentInformationV2
    {
        public string type { get; set; }
        public string approvalNumber { get; set; }
        public int? amount { get; set; }
        public string time { get; set; }
        public string issuer { get; set; }
        public string acquirer { get; set; }
        public string status { get; set; }
    }
    /// <summary>
    /// distance and both charges are plain ints, so an absent distance reads as 0.
    /// </summary>
    public class DeliveryAgencyRate
    {
        public int distance { get; set; }
        public int charge { get; set; }
        public int extraCharge { get; set; }
        public string description { get; set; }
    }
    public class DeliveryAgencyRateV2
    {
        public int? distance { get; set; }
        public int? charge { get; set; }
        public int? extraCharge { get; set; }
        public string description { get; set; }
    }
    public class DeliveryAgencyRateCheck
    {
        /// <summary>
        /// A public field, not an auto-property like every other member of these types.
        /// </summary>
        public StatusDelivery statusDelivery;
        public string status { get; set; }
        public int charge { get; set; }
        public int extraCharge { get; set; }
        public int baseCookingTime { get; set; }
        public int distance { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }
    /// <summary>
    /// Adds to the rate-check members a list of allowed cooking times, a rider status, a notice, a
    /// deposit and bank account fields.
    /// </summary>
    public class DeliveryAgencyRateCheckV2
    {
        public StatusDelivery? statusDelivery;
        public string status { get; set; }
        public int? charge { get; set; }
        public int? extraCharge { get; set; }
        public int? baseCookingTime { get; set; }
        public int? distance { get; set; }
        public double? latitude { get; set; }
        public double? longitude { get; set; }
        /// <summary>
        /// A list of ints here, while DeliveryAgencyCallV2.AVAILABLE_COOKING_TIMES is a single
        /// string.
        /// </summary>
        public List<int> availableCookingTimes { get; set; }
        public string deliveryRriderStatus { get; set; }
        public string deliveryNotice { get; set; }
        public int? deposit { get; set; }
        public string bankName { get; set; }
        public string bankAccount { get; set; }
        public string bankAccountHolder { get; set; }
    }
    /// <summary>
    /// Holds sales for one date, split into cash, card and prepay, plus a total; nothing here
    /// checks that total equals the sum of the three.
    /// </summary>
    public class DeliveryAgencySalesInformation
    {
        public string date { get; set; }
        public int cash { get; set; }
        public int card { get; set; }
        public int prepay { get; set; }
        public int total { get; set; }
    }
    public class DeliveryAgencySalesInformationV2
    {
        public string date { get; set; }
        public int? cash { get; set; }
        public int? card { get; set; }
        public int? prepay { get; set; }
        public int? total { get; set; }
    }
    public class DeliveryAgencyShopInformation
    {
        public string id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string addressLandLotBased { get; set; }
        public string addressRoad { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
        public int deposit { get; set; }
    }
    /// <summary>
    /// Adds agencyId, branchOffice, phoneMobile, businessRegistrationNumber and minimumWaitTime to
    /// the shop members. minimumWaitTime is a string, not a number.
    /// </summary>
    public class DeliveryAgencyShopInformationV2
    {
        public string id { get; set; }
        public string agencyId { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string addressLandLotBased { get; set; }
        public string addressRoad { get; set; }
        public double? latitude { get; set; }
        public double? longitude { get; set; }
        public int? deposit { get; set; }
        public string branchOffice { get; set; }
        public string phoneMobile { get; set; }
        public string businessRegistrationNumber { get; set; }
        public string minimumWaitTime { get; set; }
    }
    /// <summary>
    /// Holds the agency's open and close times as strings, and nothing here parses them.
    /// </summary>
    public class DeliveryAgencyStatus
    {
        public string name { get; set; }
        public string phone { get; set; }
        public string status { get; set; }
        public string openTime { get; set; }
        public string closeTime { get; set; }
        public int extraCharge { get; set; }
        public string deliveryManStatus { get; set; }
    }
    /// <summary>
    /// Differs from DeliveryAgencyStatus only in extraCharge, which becomes int?.
    /// </summary>
    public class DeliveryAgencyStatusV2
    {
        public string name { get; set; }
        public string phone { get; set; }
        public string status { get; set; }
        public string openTime { get; set; }
        public string closeTime { get; set; }
        public int? extraCharge { get; set; }
        public string deliveryManStatus { get; set; }
    }
}
