/*
 * Maps a delivery-agency call's status text to a Status value, a back color, a fore color and a
 * display label, and holds the call's fields as plain properties. Each mapping has a Status
 * overload that does the real switch, a string overload that matches the text against the
 * lowercase constants and forwards to it, and a call overload that reads STATUS. The instance
 * methods pass this to the call overloads. Every static overload catches exceptions and falls back
 * to a fixed default, so a null call or a null STATUS gives a default instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MELTETIX.ModooPos.App.model
{
    public class DeliveryAgencyCallV2
    {
        /// <summary>
        /// Members after Sms take the next values, so Register is 1, Assign 2, Pickup 3 and
        /// Complete 4. Inserting a member among them shifts those numbers, while Cancel, Unknown
        /// and Request keep their explicit values.
        /// </summary>
        public enum Status
        {
            Unknown = -99,
            Cancel = -1,
            Sms = 0,
            Register,
            Assign,
            Pickup,
            Complete,
            Request = 10
        }

        /// <summary>
        /// These are the status codes expected in STATUS. string.Compare is case-sensitive here, so
        /// "Pickup" with a capital P matches none of them.
        /// </summary>
        public  const string REQUEST = "request";
        public  const string REGISTER = "register";
        public  const string ASSIGN = "assign";
        public  const string PICKUP = "pickup";
        public  const string COMPLETE = "complete";
        public  const string CANCEL = "cancel";
        public  const string SMS = "sms";

        /// <summary>
        /// Tests STATUS against each constant in turn and returns the first match; the order of the
        /// tests does not change the result because the constants are distinct. A null STATUS
        /// matches none and gives Unknown. A null argument throws on the property read, which is
        /// caught and also gives Unknown.
        /// </summary>
        public static Status getDeliveryAgencyCallStatus(DeliveryAgencyCallV2 deliveryAgencyCallV2)
        {
            try
            {
                if (string.Compare(deliveryAgencyCallV2.STATUS, SMS) == 0) return Status.Sms;
                if (string.Compare(deliveryAgencyCallV2.STATUS, CANCEL) == 0) return Status.Cancel;
                if (string.Compare(deliveryAgencyCallV2.STATUS, COMPLETE) == 0) return Status.Complete;
                if (string.Compare(deliveryAgencyCallV2.STATUS, PICKUP) == 0) return Status.Pickup;
                if (string.Compare(deliveryAgencyCallV2.STATUS, ASSIGN) == 0) return Status.Assign;
                if (string.Compare(deliveryAgencyCallV2.STATUS, REGISTER) == 0) return Status.Register;
                if (string.Compare(deliveryAgencyCallV2.STATUS, REQUEST) == 0) return Status.Request;
            }
            catch (Exception ex) { }
            return Status.Unknown;
        }

        public static Color getDeliveryAgencyCallStatusBackColor(Status status)
        {
            try
            {
                // Request and Unknown have no case here, so they fall through to the shared
                // default color below, the same one the string and call overloads return.
                switch (status)
                {
                    // 255,255,255 is white, and getDeliveryAgencyCallStatusForeColor gives
                    // Register its one non-white text color to match.
                    case Status.Register: return Color.FromArgb(255, 255, 255);
                    case Status.Assign: return Color.FromArgb(150, 177, 67);
                    case Status.Pickup: return Color.FromArgb(235, 171, 17);
                    case Status.Complete: return Color.FromArgb(148, 124, 201);
                    case Status.Cancel: return Color.FromArgb(212, 55, 47);
                    case Status.Sms: return Color.FromArgb(77, 113, 168);
                }
            }
            catch (Exception ex) { }
            return Color.FromArgb(79, 165, 197);
        }

        /// <summary>
        /// Tests the same constants as getDeliveryAgencyCallStatus except "request". The result is
        /// unchanged, since both Status.Request and an unmatched string end on the default color.
        /// </summary>
        public static Color getDeliveryAgencyCallStatusBackColor(string status)
        {
            try
            {
                if (string.Compare(status, SMS) == 0) return getDeliveryAgencyCallStatusBackColor(Status.Sms);
                if (string.Compare(status, CANCEL) == 0) return getDeliveryAgencyCallStatusBackColor(Status.Cancel);
                if (string.Compare(status, COMPLETE) == 0) return getDeliveryAgencyCallStatusBackColor(Status.Complete);
                if (string.Compare(status, PICKUP) == 0) return getDeliveryAgencyCallStatusBackColor(Status.Pickup);
                if (string.Compare(status, ASSIGN) == 0) return getDeliveryAgencyCallStatusBackColor(Status.Assign);
                if (string.Compare(status, REGISTER) == 0) return getDeliveryAgencyCallStatusBackColor(Status.Register);
            }
            catch (Exception ex) { }
            return Color.FromArgb(79, 165, 197);
        }

        public static Color getDeliveryAgencyCallStatusBackColor(DeliveryAgencyCallV2 deliveryAgencyCallV2)
        {
            try
            {
                // A null call throws here and is caught, returning the default color.
                return getDeliveryAgencyCallStatusBackColor(deliveryAgencyCallV2.STATUS);
            }
            catch (Exception ex) { }
            return Color.FromArgb(79, 165, 197);
        }
        /// <summary>
        /// Only "register" gets a non-white text color, matching the one white background. Every
        /// other status, an unknown status and a null call all get white.
        /// </summary>
        public static Color getDeliveryAgencyCallStatusForeColor(DeliveryAgencyCallV2 deliveryAgencyCallV2)
        {
            try
            {
                if (string.Compare(deliveryAgencyCallV2.STATUS, REGISTER) == 0) return Color.FromArgb(58, 128, 167);
            }
            catch (Exception ex) { }
            return Color.White;
        }

        /// <summary>
        /// Unknown has no case, so it returns the "등록하기" label instead of a state name.
        /// </summary>
        public static string getDeliveryAgencyCallStatusString(Status status)
        {
            try
            {
                switch (status)
                {
                    case Status.Register: return "접수완료";
                    case Status.Assign: return "배정완료";
                    case Status.Pickup: return "픽업완료";
                    case Status.Complete: return "배달완료";
                    case Status.Cancel: return "취소됨";
                    // The label contains a line break, so it renders on two lines.
                    case Status.Sms: return "배달원\r\n문자호출";
                    case Status.Request: return "요청함";
                }
            }
            catch (Exception ex) { }
            return "등록하기";
        }
        /// <summary>
        /// Unlike the Status overload, an unmatched or null string gives string.Empty, not "등록하기".
        /// For example, with STATUS "foo" this returns an empty string, while
        /// getDeliveryAgencyCallStatus() of the same call gives Unknown, and that Unknown turns
        /// into "등록하기".
        /// </summary>
        public static string getDeliveryAgencyCallStatusString(string status)
        {
            try
            {
                if (string.Compare(status, SMS) == 0) return getDeliveryAgencyCallStatusString(Status.Sms);
                if (string.Compare(status, CANCEL) == 0) return getDeliveryAgencyCallStatusString(Status.Cancel);
                if (string.Compare(status, COMPLETE) == 0) return getDeliveryAgencyCallStatusString(Status.Complete);
                if (string.Compare(status, PICKUP) == 0) return getDeliveryAgencyCallStatusString(Status.Pickup);
                if (string.Compare(status, ASSIGN) == 0) return getDeliveryAgencyCallStatusString(Status.Assign);
                if (string.Compare(status, REGISTER) == 0) return getDeliveryAgencyCallStatusString(Status.Register);
                if (string.Compare(status, REQUEST) == 0) return getDeliveryAgencyCallStatusString(Status.Request);
            }
            catch (Exception ex) { }
            return string.Empty;
        }
        public static string getDeliveryAgencyCallStatusString(DeliveryAgencyCallV2 deliveryAgencyCallV2)
        {
            try
            {
                return getDeliveryAgencyCallStatusString(deliveryAgencyCallV2.STATUS);
            }
            catch (Exception ex) { }
            return string.Empty;
        }

        public string ORDER_NO { get; set; }
        public string AGENCY { get; set; }
        public string CALL_NO { get; set; }
        public string CALL_NO_SUB { get; set; }
        public string PHONE { get; set; }
        /// <summary>
        /// The charge fields are nullable, so an absent amount stays null instead of becoming 0.
        /// Nothing here computes TOTAL_CHARGE from the other two.
        /// </summary>
        public int? CHARGE { get; set; }
        public int? EXTRA_CHARGE { get; set; }
        public int? TOTAL_CHARGE { get; set; }
        public int? COOKING_TIME { get; set; }
        public string MEMO { get; set; }
        public string STATUS { get; set; }
        public string AVAILABLE_COOKING_TIMES { get; set; }
        public string DELIVERY_RIDER_STATUS { get; set; }
        public string DELIVERY_NOTICE { get; set; }
        public string DELIVERY_MAN_ID { get; set; }
        public string DELIVERY_MAN_NAME { get; set; }
        public string DELIVERY_MAN_PHONE { get; set; }
        public string REGISTER_TIME { get; set; }
        public string ASSIGN_TIME { get; set; }
        public string PICKUP_TIME { get; set; }
        public string COMPLETE_TIME { get; set; }
        public string CREATE_DATE { get; set; }
        public string UPDATE_DATE { get; set; }
        /// <summary>
        /// Holds PaymentInformationV2 entries, whose amount is nullable as well.
        /// </summary>
        public List<PaymentInformationV2> payments { get; set; }
        /// <summary>
        /// Each of these shortcuts passes this to the matching static call overload, so they share
        /// its null handling and defaults.
        /// </summary>
        public Status getDeliveryAgencyCallStatus()
        {
            return getDeliveryAgencyCallStatus(this);
        }
        public Color getDeliveryAgencyCallStatusBackColor()
        {
            return getDeliveryAgencyCallStatusBackColor(this);
        }
        public Color getDeliveryAgencyCallStatusForeColor()
        {
            return getDeliveryAgencyCallStatusForeColor(this);
        }
        public string getDeliveryAgencyCallStatusString()
        {
            return getDeliveryAgencyCallStatusString(this);
        }
    }
}
