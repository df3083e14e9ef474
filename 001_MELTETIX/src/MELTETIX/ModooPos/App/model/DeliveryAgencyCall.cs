/*
 * Holds one delivery-agency dispatch record and turns its STATUS text into a Status value, a
 * background color, a foreground color and a Korean label for display. The string constants are
 * the only STATUS texts recognized, and each converter checks them in the same order and falls
 * back to a default when none match. The instance methods pass this to the static overloads. The
 * record overloads read STATUS and hand it to the string overloads, which map it to a Status and
 * reuse the Status overloads. Every converter swallows exceptions, so a null record yields the
 * fallback.
 */
namespace MELTETIX.ModooPos.App.model
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class DeliveryAgencyCall
    {
        /// <summary>
        /// These are exact, case-sensitive STATUS values, so a field holding "Pickup" or " pickup"
        /// matches none of them.
        /// </summary>
        public const string REQUEST = "request";
        public const string REGISTER = "register";
        public const string ASSIGN = "assign";
        public const string PICKUP = "pickup";
        public const string COMPLETE = "complete";
        public const string CANCEL = "cancel";
        public const string SMS = "sms";

        /// <summary>
        /// Reserve has no string constant, so string lookups never produce it; Unknown is what they
        /// return when nothing matches.
        /// </summary>
        public enum Status
        {
            Unknown = -99,
            Cancel = -1,
            Sms = 0,
            Register = 1,
            Assign = 2,
            Pickup = 3,
            Complete = 4,
            Reserve = 5,
            Request = 10,
        }

        public string ORDER_NO { get; set; }

        public string AGENCY { get; set; }

        public string CALL_NO { get; set; }

        public string PHONE { get; set; }

        /// <summary>
        /// The charge fields are separate, and nothing here checks that TOTAL_CHARGE equals CHARGE
        /// plus EXTRA_CHARGE.
        /// </summary>
        public int CHARGE { get; set; }

        public int EXTRA_CHARGE { get; set; }

        public int TOTAL_CHARGE { get; set; }

        public int COOKING_TIME { get; set; }

        public string MEMO { get; set; }

        public string STATUS { get; set; }

        public string AVAILABLE_COOKING_TIMES { get; set; }

        public string DELIVERY_RIDER_STATUS { get; set; }

        public string DELIVERY_NOTICE { get; set; }

        public string DELIVERY_MAN_ID { get; set; }

        public string DELIVERY_MAN_NAME { get; set; }

        public string DELIVERY_MAN_PHONE { get; set; }

        /// <summary>
        /// Times are kept as raw strings and are not parsed anywhere in this class.
        /// </summary>
        public string REGISTER_TIME { get; set; }

        public string ASSIGN_TIME { get; set; }

        public string PICKUP_TIME { get; set; }

        public string COMPLETE_TIME { get; set; }

        public string CALL_NO_SUB { get; set; }

        /// <summary>
        /// No initializer, so this is null until assigned.
        /// </summary>
        public List<PaymentInformation> payments { get; set; }

        /// <summary>
        /// string.Compare with two arguments is culture-sensitive and case-sensitive. A null status
        /// compares unequal to every constant rather than throwing, so it falls through to Unknown.
        /// Example: "assign" gives Status.Assign, while "ASSIGN" gives Unknown.
        /// </summary>
        public static Status getDeliveryAgencyCallStatus(string status)
        {
            try
            {
                if (string.Compare(status, DeliveryAgencyCall.SMS) == 0)
                {
                    return Status.Sms;
                }
                else if (string.Compare(status, DeliveryAgencyCall.CANCEL) == 0)
                {
                    return Status.Cancel;
                }
                else if (string.Compare(status, DeliveryAgencyCall.COMPLETE) == 0)
                {
                    return Status.Complete;
                }
                else if (string.Compare(status, DeliveryAgencyCall.PICKUP) == 0)
                {
                    return Status.Pickup;
                }
                else if (string.Compare(status, DeliveryAgencyCall.ASSIGN) == 0)
                {
                    return Status.Assign;
                }
                else if (string.Compare(status, DeliveryAgencyCall.REGISTER) == 0)
                {
                    return Status.Register;
                }
                else if (string.Compare(status, DeliveryAgencyCall.REQUEST) == 0)
                {
                    return Status.Request;
                }
            }
            catch (Exception)
            {
            }

            return Status.Unknown;
        }

        /// <summary>
        /// A null record throws when STATUS is read, and the catch turns that into Unknown.
        /// </summary>
        public static Status getDeliveryAgencyCallStatus(DeliveryAgencyCall deliveryAgencyCall)
        {
            try
            {
                return getDeliveryAgencyCallStatus(deliveryAgencyCall.STATUS);
            }
            catch (Exception)
            {
            }

            return Status.Unknown;
        }

        /// <summary>
        /// Same lookup for the V2 record type, reading only its STATUS.
        /// </summary>
        public static Status getDeliveryAgencyCallStatus(DeliveryAgencyCallV2 deliveryAgencyCallV2)
        {
            try
            {
                return getDeliveryAgencyCallStatus(deliveryAgencyCallV2.STATUS);
            }
            catch (Exception)
            {
            }

            return Status.Unknown;
        }

        /// <summary>
        /// Request, Reserve and Unknown have no case here and share the default color (79,165,197).
        /// Register's background is white, so its text relies on the colored foreground from
        /// getDeliveryAgencyCallStatusForeColor.
        /// </summary>
        public static Color getDeliveryAgencyCallStatusBackColor(Status status)
        {
            try
            {
                switch (status)
                {
                    case Status.Register:
                        return Color.FromArgb(255, 255, 255);
                    case Status.Assign:
                        return Color.FromArgb(150, 177, 67);
                    case Status.Pickup:
                        return Color.FromArgb(235, 171, 17);
                    case Status.Complete:
                        return Color.FromArgb(148, 124, 201);
                    case Status.Cancel:
                        return Color.FromArgb(212, 55, 47);
                    case Status.Sms:
                        return Color.FromArgb(77, 113, 168);
                }
            }
            catch (Exception)
            {
            }

            return Color.FromArgb(79, 165, 197);
        }

        /// <summary>
        /// Maps the text through the same comparisons to a Status and reuses the Status overload.
        /// So "request" still ends on the default color, the same as an unmatched or null string.
        /// </summary>
        public static Color getDeliveryAgencyCallStatusBackColor(string status)
        {
            try
            {
                if (string.Compare(status, SMS) == 0)
                {
                    return getDeliveryAgencyCallStatusBackColor(Status.Sms);
                }
                else if (string.Compare(status, CANCEL) == 0)
                {
                    return getDeliveryAgencyCallStatusBackColor(Status.Cancel);
                }
                else if (string.Compare(status, COMPLETE) == 0)
                {
                    return getDeliveryAgencyCallStatusBackColor(Status.Complete);
                }
                else if (string.Compare(status, PICKUP) == 0)
                {
                    return getDeliveryAgencyCallStatusBackColor(Status.Pickup);
                }
                else if (string.Compare(status, ASSIGN) == 0)
                {
                    return getDeliveryAgencyCallStatusBackColor(Status.Assign);
                }
                else if (string.Compare(status, REGISTER) == 0)
                {
                    return getDeliveryAgencyCallStatusBackColor(Status.Register);
                }
                else if (string.Compare(status, REQUEST) == 0)
                {
                    return getDeliveryAgencyCallStatusBackColor(Status.Request);
                }
            }
            catch (Exception)
            {
            }

            return Color.FromArgb(79, 165, 197);
        }

        /// <summary>
        /// A null record reaches the default color through the catch.
        /// </summary>
        public static Color getDeliveryAgencyCallStatusBackColor(DeliveryAgencyCall deliveryAgencyCall)
        {
            try
            {
                return getDeliveryAgencyCallStatusBackColor(deliveryAgencyCall.STATUS);
            }
            catch (Exception)
            {
            }

            return Color.FromArgb(79, 165, 197);
        }

        /// <summary>
        /// Only REGISTER gets a non-white foreground, matching its white background. Every other
        /// status, a null STATUS or a null record gives white text.
        /// </summary>
        public static Color getDeliveryAgencyCallStatusForeColor(DeliveryAgencyCall deliveryAgencyCall)
        {
            try
            {
                if (string.Compare(deliveryAgencyCall.STATUS, DeliveryAgencyCall.REGISTER) == 0)
                {
                    return Color.FromArgb(58, 128, 167);
                }
            }
            catch (Exception)
            {
            }

            return Color.White;
        }

        /// <summary>
        /// The Sms label contains \r\n so it wraps onto two lines. Unknown and Reserve fall to the
        /// default label "등록하기" (register).
        /// </summary>
        public static string getDeliveryAgencyCallStatusString(Status status)
        {
            try
            {
                switch (status)
                {
                    case Status.Register:
                        return "접수완료";
                    case Status.Assign:
                        return "배정완료";
                    case Status.Pickup:
                        return "픽업완료";
                    case Status.Complete:
                        return "배달완료";
                    case Status.Cancel:
                        return "취소됨";
                    case Status.Sms:
                        return "배달원\r\n문자호출";
                    case Status.Request:
                        return "요청함";
                }
            }
            catch (Exception)
            {
            }

            return "등록하기";
        }

        /// <summary>
        /// Unlike the Status overload, an unmatched or null string returns string.Empty rather than
        /// the default label. For example, "foo" gives "", while Status.Unknown gives "등록하기". A
        /// caller that wants the register prompt must convert to a Status first.
        /// </summary>
        public static string getDeliveryAgencyCallStatusString(string status)
        {
            try
            {
                if (string.Compare(status, DeliveryAgencyCall.SMS) == 0)
                {
                    return getDeliveryAgencyCallStatusString(Status.Sms);
                }
                else if (string.Compare(status, DeliveryAgencyCall.CANCEL) == 0)
                {
                    return getDeliveryAgencyCallStatusString(Status.Cancel);
                }
                else if (string.Compare(status, DeliveryAgencyCall.COMPLETE) == 0)
                {
                    return getDeliveryAgencyCallStatusString(Status.Complete);
                }
                else if (string.Compare(status, DeliveryAgencyCall.PICKUP) == 0)
                {
                    return getDeliveryAgencyCallStatusString(Status.Pickup);
                }
                else if (string.Compare(status, DeliveryAgencyCall.ASSIGN) == 0)
                {
                    return getDeliveryAgencyCallStatusString(Status.Assign);
                }
                else if (string.Compare(status, DeliveryAgencyCall.REGISTER) == 0)
                {
                    return getDeliveryAgencyCallStatusString(Status.Register);
                }
                else if (string.Compare(status, DeliveryAgencyCall.REQUEST) == 0)
                {
                    return getDeliveryAgencyCallStatusString(Status.Request);
                }
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// A null record yields string.Empty through the catch.
        /// </summary>
        public static string getDeliveryAgencyCallStatusString(DeliveryAgencyCall deliveryAgencyCall)
        {
            try
            {
                return getDeliveryAgencyCallStatusString(deliveryAgencyCall.STATUS);
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// The instance shortcuts below pass this to the static overloads, so they follow the same
        /// fallbacks.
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
