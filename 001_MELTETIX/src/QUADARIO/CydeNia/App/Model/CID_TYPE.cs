/*
 * Numbers the cable and internet set-top kinds, with NONE as zero, the default value.
 */
namespace QUADARIO.CydeNia.App.Model
{
    public enum CID_TYPE
    {
        NONE = 0, /* NONE*/
        CABLE_KT = 1, /* STB_CATV_KT */
        INTRENET_KT = 2, /* STB_INTERCATV_KT */
        INTRENET_LGUPLUS = 3, /* STB_INTERCATV_LGU */
    }
}
