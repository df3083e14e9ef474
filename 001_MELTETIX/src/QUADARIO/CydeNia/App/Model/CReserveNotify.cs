/*
 * Reservation notification row keyed by SEQ_NO and ORDER_NO, with a reserve time, an int SHOW_FLAG
 * and timestamps; WAIT_ALARM is 0 and SHOWED_ALARM is 1.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class CReserveNotify
    {
        public const int WAIT_ALARM = 0;
        public const int SHOWED_ALARM = 1;

        public CReserveNotify()
        {
        }

        public int SEQ_NO { get; set; }
        public String ORDER_NO { get; set; }
        public DateTime RESERVE_TIME { get; set; }
        public int SHOW_FLAG { get; set; }
        public DateTime CREATE_DATE { get; set; }
        public DateTime UPDATE_DATE { get; set; }
    }
}
