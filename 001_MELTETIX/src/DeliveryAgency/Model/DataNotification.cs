/*
 * Defines notification records in two parallel shapes: DataNotification points to the plain store,
 * driver, payment and notice types, and DataNotificationV2 points to the V2 copy of each. The V2
 * types repeat the V1 fields but make numbers and coordinates nullable, so a missing value stays
 * null instead of becoming 0. None of the classes holds logic; they are only settable properties,
 * and the untyped data members leave any further payload to whoever reads them.
 */
namespace DeliveryAgency.Model
{
    /// <summary>
    /// V1 notice with five string fields, the same as DataNotificationNoticeV2;
    /// DataNotification.notice uses this type.
    /// </summary>
    public class DataNotificationNotice
    {
        /// <summary>
        /// 식별번호
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 유형
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 제목
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 내용
        /// </summary>
        public string contents { get; set; }

        /// <summary>
        /// 시간
        /// </summary>
        public string time { get; set; }
    }

    /// <summary>
    /// Same five string fields as DataNotificationNotice, but DataNotificationV2.notice accepts
    /// only this type, so the two are not interchangeable.
    /// </summary>
    public class DataNotificationNoticeV2
    {
        /// <summary>
        /// 식별번호
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 유형
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 제목
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 내용
        /// </summary>
        public string contents { get; set; }

        /// <summary>
        /// 시간
        /// </summary>
        public string time { get; set; }
    }

    /// <summary>
    /// Stand-alone pair of a status string and an integer extra charge; no other class in this file
    /// refers to it.
    /// </summary>
    public class DeliveryStatusInformation
    {
        public string deliveryManStatus { get; set; }
        public int extraCharge { get; set; }
    }

    /// <summary>
    /// V1 notification: its numeric fields are non-nullable, so an absent latitude, longitude or
    /// valueInt reads as 0 and cannot be told apart from a real zero.
    /// </summary>
    public class DataNotification
    {
        /// <summary>
        /// 식별번호
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 대리점
        /// </summary>
        public string agency { get; set; }

        /// <summary>
        /// 유형
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 상태
        /// </summary>
        public string status { get; set; }

        public string orderNumber { get; set; }

        public string callNumber { get; set; }

        /// <summary>
        /// 날짜
        /// </summary>
        public string dateTime { get; set; }

        /// <summary>
        /// 주소
        /// </summary>
        public string address { get; set; }
        
        /// <summary>
        /// 위도
        /// </summary>
        public double latitude { get; set; }

        /// <summary>
        /// 경도
        /// </summary>
        public double longitude { get; set; }

        /// <summary>
        /// Generic integer and string values with no meaning fixed by this class; valueInt defaults
        /// to 0 when unset.
        /// </summary>
        public int valueInt { get; set; }
        public string valueString { get; set; }

        public DataNotificationStore store { get; set; }

        public DataNotificationDriver driver { get; set; }

        public DataNotificationPayment payment { get; set; }

        public DataNotificationNotice notice { get; set; }

        /// <summary>
        /// Untyped payload; a reader must know or test its runtime type before casting it.
        /// </summary>
        public object data { get; set; }
    }

    /// <summary>
    /// V2 notification: every number is nullable, the single address of V1 becomes two address
    /// strings, and an amount plus three charge fields are added.
    /// </summary>
    public class DataNotificationV2
    {
        /// <summary>
        /// 식별번호
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 대리점
        /// </summary>
        public string agency { get; set; }

        /// <summary>
        /// 유형
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 상태
        /// </summary>
        public string status { get; set; }

        public string orderNumber { get; set; }

        public string callNumber { get; set; }

        /// <summary>
        /// Nullable here, unlike DataNotification.valueInt, so an unset value is null rather than
        /// 0.
        /// </summary>
        public int? valueInt { get; set; }

        public string valueString { get; set; }

        /// <summary>
        /// 날짜
        /// </summary>
        public string dateTime { get; set; }

        /// <summary>
        /// 주소
        /// </summary>
        public string landLotBasedAddress { get; set; }

        /// <summary>
        /// Second address string beside landLotBasedAddress; either may be null on its own.
        /// </summary>
        public string loadNameAddress { get; set; }

        public int? amount { get; set; }

        /// <summary>
        /// 위도
        /// </summary>
        public double? latitude { get; set; }

        /// <summary>
        /// 경도
        /// </summary>
        public double? longitude { get; set; }

        /// <summary>
        /// Three separate nullable charges; nothing here derives totalCharge from charge and
        /// extraCharge, so each must be set by itself.
        /// </summary>
        public int? charge { get; set; }

        public int? extraCharge { get; set; }

        public int? totalCharge { get; set; }

        /// <summary>
        /// All nested objects are the V2 types; V1 store, driver, payment or notice objects cannot
        /// be assigned here.
        /// </summary>
        public DataNotificationStoreV2 store { get; set; }

        public DataNotificationDriverV2 driver { get; set; }

        public DataNotificationPaymentV2 payment { get; set; }

        public DataNotificationNoticeV2 notice { get; set; }

        public object data { get; set; }
    }

    /// <summary>
    /// Driver as three strings; same members as DataNotificationDriverV2, but the two types are
    /// distinct.
    /// </summary>
    public class DataNotificationDriver
    {
        public string name { get; set; }
        public string id { get; set; }
        public string phone { get; set; }

    }

    public class DataNotificationDriverV2
    {
        public string id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
    }

    /// <summary>
    /// amount is a plain int, so a payment without an amount reads as 0.
    /// </summary>
    public class DataNotificationPayment
    {
        public string type { get; set; }
        public string approvalNumber { get; set; }
        public int amount { get; set; }
        public string time { get; set; }
        public string issuer { get; set; }
        public string acquirer { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Identical to DataNotificationPayment except that amount is nullable.
    /// </summary>
    public class DataNotificationPaymentV2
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
    /// Store with both address forms; coordinates are non-nullable and default to 0.
    /// </summary>
    public class DataNotificationStore
    {
        public string id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string addressLandLotBased { get; set; }
        public string addressRoad { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }

    /// <summary>
    /// Same as DataNotificationStore, but coordinates are nullable and a nullable deposit is added.
    /// </summary>
    public class DataNotificationStoreV2
    {
        public string id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string addressLandLotBased { get; set; }
        public string addressRoad { get; set; }
        public double? latitude { get; set; }
        public double? longitude { get; set; }
        public int? deposit { get; set; }
    }
}
