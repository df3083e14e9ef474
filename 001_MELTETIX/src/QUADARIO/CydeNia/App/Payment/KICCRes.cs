/*
 * Plain data holder made of one SUC string and two numbered groups of string properties: 17 named
 * RQ01 to RQ17 and 34 named RS01 to RS34. It has no methods or checks, and every property stays
 * null until something sets it.
 */
namespace QUADARIO.CydeNia.App.Payment
{

    public class KICCRes
    {
        /// <summary>
        /// Settable independently of the RQ and RS groups; nothing in this class ties its value to
        /// them.
        /// </summary>
        public string SUC { get; set; }

        /// <summary>
        /// RQ01 to RQ17 are numbered without gaps; the blank line before RQ10 only groups them
        /// visually.
        /// </summary>
        public string RQ01 { get; set; }
        public string RQ02 { get; set; }
        public string RQ03 { get; set; }
        public string RQ04 { get; set; }
        public string RQ05 { get; set; }
        public string RQ06 { get; set; }
        public string RQ07 { get; set; }
        public string RQ08 { get; set; }
        public string RQ09 { get; set; }

        public string RQ10 { get; set; }
        public string RQ11 { get; set; }
        public string RQ12 { get; set; }
        public string RQ13 { get; set; }
        public string RQ14 { get; set; }
        public string RQ15 { get; set; }
        public string RQ16 { get; set; }
        public string RQ17 { get; set; }

        /// <summary>
        /// RS01 to RS34 follow the same pattern, and the blank line after RS20 is likewise only
        /// visual grouping.
        /// </summary>
        public string RS01 { get; set; }
        public string RS02 { get; set; }
        public string RS03 { get; set; }
        public string RS04 { get; set; }
        public string RS05 { get; set; }
        public string RS06 { get; set; }
        public string RS07 { get; set; }
        public string RS08 { get; set; }
        public string RS09 { get; set; }
        public string RS10 { get; set; }
        public string RS11 { get; set; }
        public string RS12 { get; set; }
        public string RS13 { get; set; }
        public string RS14 { get; set; }
        public string RS15 { get; set; }
        public string RS16 { get; set; }
        public string RS17 { get; set; }
        public string RS18 { get; set; }
        public string RS19 { get; set; }
        public string RS20 { get; set; }

        public string RS21 { get; set; }
        public string RS22 { get; set; }
        public string RS23 { get; set; }
        public string RS24 { get; set; }
        public string RS25 { get; set; }
        public string RS26 { get; set; }
        public string RS27 { get; set; }
        public string RS28 { get; set; }
        public string RS29 { get; set; }
        public string RS30 { get; set; }
        public string RS31 { get; set; }
        public string RS32 { get; set; }
        public string RS33 { get; set; }
        public string RS34 { get; set; }
    }
}
