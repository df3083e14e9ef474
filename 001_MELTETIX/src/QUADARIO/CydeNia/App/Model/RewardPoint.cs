/*
 * Reward point entry for an order and a customer phone: CHARG, USEING and REMAINING amounts, a
 * memo, a status, and dates kept both as DateTime and as strings.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class RewardPoint : ICloneable
    {
        public string ORDER_NO { get; set; }
        public string CUSTOMER_TEL_NUM { get; set; }

        public int CHARG { get; set; }
        public int USEING { get; set; }
        public int REMAINING { get; set; }
        public string MEMO { get; set; }
        public string STATUS { get; set; }

        public DateTime CREATE_DATE { get; set; }
        public DateTime EXPIRE_DATE { get; set; }
        public DateTime  USED_DATE { get; set; }

        /// <summary>
        /// These string dates are set independently of the DateTime fields above.
        /// </summary>
        public String SCREATE_DATE { get; set; }
        public String SEXPIRE_DATE { get; set; }
        public String SUSED_DATE { get; set; }

        public RewardPoint() { }

        ~RewardPoint()
        {
            Dispose();
        }

        /// <summary>
        /// Shallow copy through MemberwiseClone, serving as the ICloneable implementation.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public void Dispose()
        {
        }
    }
}
