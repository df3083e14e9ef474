/*
 * Reward-point settings: a master switch, flags choosing which orders and payment types earn, and
 * the earning rules.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class RewardData
    {
        public bool UseReward { get; set; }

        // 적립 대상
        public bool UseTable { get; set; }

        public bool UseDelivery { get; set; } = true;

        public bool UsePaymentCash { get; set; } = true;

        public bool UsePaymentCard { get; set; } = true;

        public bool UsePaymenPrepay { get; set; }
        // 적립 대상

        public int RwardRatio { get; set; } = 1;

        /// <summary>
        /// Minimum payment needed to earn, 100 by default; expiry defaults to 12 months.
        /// </summary>
        public int RewardMinPayment { get; set; } = 100;

        public int RewardExpirationMonth { get; set; } = 12;
    }
}
