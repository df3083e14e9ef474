// The card company's side of the card-terminal stand-ins (AxKFTC_ASYNCFORPOSLib, AxKisPosAgentLib, and
// the stand-in server's KICC daemon, which compiles this file too): no VAN is reached, so approvals are made here with approval numbers of its own, and a cancel is
// checked against the approvals it made (one made elsewhere, e.g. before a restart, is cancelled as
// sent). The card read is always the test card CARD_NO.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Vendor.StandIn
{
    public static class CardApprovals
    {
        public const string CARD_NO = "9410011234567890";
        public const string ISSUER_CODE = "026";
        public const string ISSUER_NAME = "테스트카드";

        class Approval
        {
            public bool Card;
            public int Amount;
            public bool Cancelled;
        }

        // Refusals: a code (the KICC daemon answers it as it is) and its message (the other terminals show it)
        static readonly Dictionary<string, string> _refusals = new Dictionary<string, string>
        {
            ["8001"] = "거래 금액 오류",
            ["8003"] = "원거래 승인번호가 없습니다.",
            ["8004"] = "이미 취소된 거래입니다.",
            ["8005"] = "원거래와 금액 또는 거래 종류가 다릅니다.",
        };

        static readonly Dictionary<string, Approval> _approvals = new Dictionary<string, Approval>();
        // Approval numbers go on from the seconds of the day, so a restarted program makes new ones.
        static int _sequence = (int)DateTime.Now.TimeOfDay.TotalSeconds * 100;

        /// <summary>
        /// Approves a card (card) or cash-receipt payment of amount (VAT included).
        /// </summary>
        /// <returns>null when approved (approvalNo set), else the refusal code (Message tells why)</returns>
        public static string Approve(bool card, string amount, out string approvalNo)
        {
            approvalNo = string.Empty;
            int value;
            if (!int.TryParse(amount, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) || value <= 0)
            {
                return "8001";
            }
            lock (_approvals)
            {
                approvalNo = (++_sequence % 100000000).ToString("D8", CultureInfo.InvariantCulture);
                _approvals[approvalNo] = new Approval { Card = card, Amount = value };
            }
            return null;
        }

        /// <returns>null when the approval approvalNo of amount is cancelled, else the refusal code</returns>
        public static string Cancel(bool card, string amount, string approvalNo)
        {
            int value;
            if (!int.TryParse(amount, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) || value <= 0)
            {
                return "8001";
            }
            if (string.IsNullOrEmpty(approvalNo))
            {
                return "8003";
            }
            lock (_approvals)
            {
                Approval approval;
                if (_approvals.TryGetValue(approvalNo, out approval))
                {
                    if (approval.Cancelled)
                    {
                        return "8004";
                    }
                    if (approval.Amount != value || approval.Card != card)
                    {
                        return "8005";
                    }
                    approval.Cancelled = true;
                }
            }
            return null;
        }

        /// <summary>
        /// Why a refusal code was given (null for null).
        /// </summary>
        public static string Message(string code)
        {
            return code == null ? null : _refusals[code];
        }

        public static string MaskedCardNo(int shown)
        {
            return CARD_NO.Substring(0, shown) + new string('*', CARD_NO.Length - shown);
        }
    }
}
