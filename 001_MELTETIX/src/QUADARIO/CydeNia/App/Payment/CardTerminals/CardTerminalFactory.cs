/*
 * Picks and creates the card-terminal wrapper for the payment device configured in the application
 * settings. GetCardTerminal casts the settings' device-company index to EPAYMENT_DEVICE_COMPANY to
 * choose the company. For most companies it then narrows the choice to one model by comparing the
 * current device record's strExtCode, and for JT_NET it also checks the multiVan flag. Every call
 * constructs a fresh wrapper, and callers run all payment operations through the returned
 * ICardTerminal.
 */
namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    class CardTerminalFactory
    {
		public static ICardTerminal GetCardTerminal()
		{
            // The device record is fetched up front for every company, although NICE, KFTC,
            // SMARTRO and the default case never read it.
            SPAYMENT_DEVICE_COMPANY SDevice = CPaymentMgr.GetCurrentSPAYMENT_DEVICE_COMPANY();

			ICardTerminal ICardTerminal = null;

			// An index that matches none of the listed companies drops to the default case.
			switch ((EPAYMENT_DEVICE_COMPANY)MELTETIX.ModooPos.App.common.Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX)
			{
				case EPAYMENT_DEVICE_COMPANY.DAOU_DATA:
					// The comparison is an exact, case-sensitive string match, so any other code,
					// or a differently cased one, selects the second model.
					if (SDevice.strExtCode == "DAOU_DK9300")
					{
						ICardTerminal = new IDaou_DK9300();
					}
					else
					{
						ICardTerminal = new IDaou_Sv7500();
					}
					break;
				case EPAYMENT_DEVICE_COMPANY.KOCES:
					if (SDevice.strExtCode == "KOCES_D500")
					{
						ICardTerminal = new IKoces_KtcD500();
					}
					else
					{
						ICardTerminal = new IKoces_Ktc5700();
					}
					break;
				case EPAYMENT_DEVICE_COMPANY.NICE:
					ICardTerminal = new INice_K1000();
					break;
				case EPAYMENT_DEVICE_COMPANY.KFTC:
					ICardTerminal = new IKftc_Jtec310();
					break;
				case EPAYMENT_DEVICE_COMPANY.KSNET:
					// KSNET has three outcomes: two named daemon codes, with Ks9050 for anything
					// else.
					if (SDevice.strExtCode == "KSNET_DEAMON_DREADER")
					{
						ICardTerminal = new IKSNet_KsCat();
					}
					else if (SDevice.strExtCode == "KSNET_DEAMON_CAT")
					{
						ICardTerminal = new IKSNet_Device_KSCat();
					}
					else
					{
						ICardTerminal = new IKsnet_Ks9050();
					}
					break;
				case EPAYMENT_DEVICE_COMPANY.KOVAN:
					if (SDevice.strExtCode == "KOVAN_DEAMON")
					{
						ICardTerminal = new IKovan_VPOS();
					}
					else
					{
						ICardTerminal = new IKovan_Lc7401S();
					}
					break;
				case EPAYMENT_DEVICE_COMPANY.KICC:
					if (SDevice.strExtCode == "KICC_CAT")
					{
						ICardTerminal = new IKicc_TS167N();
					}
					else
					{
						ICardTerminal = new IKICC_Deamon();
					}
					break;
				case EPAYMENT_DEVICE_COMPANY.KIS:
					if (SDevice.strExtCode == "KIS_CAT")
					{
						ICardTerminal = new IKIS_3410();
					}
					else
					{
						ICardTerminal = new IKIS_Pos_Agent();
					}
					break;
				case EPAYMENT_DEVICE_COMPANY.KCP:
					if (SDevice.strExtCode == "KCP_CAT")
					{
						ICardTerminal = new IKCP_C3100();
					}
					else
					{
						ICardTerminal = new IKCP_Deamon();
					}
					break;
				case EPAYMENT_DEVICE_COMPANY.SMARTRO:
					ICardTerminal = new ISMARTRO_SMT_T263();
					break;
				case EPAYMENT_DEVICE_COMPANY.JT_NET:
					// The CAT code is tested before multiVan, so a JTNET_CAT device gets the CAT
					// wrapper even when multiVan is true.
					if (SDevice.strExtCode == "JTNET_CAT")
					{
						ICardTerminal = new IJTNet_Cat_Device();
					}
					else if (SDevice.multiVan)
					{
						ICardTerminal = new IJTNet_DeamonMultiVan();
					}
					else
					{
						ICardTerminal = new IJTNet_Deamon();
					}
					break;
				// Because unknown companies get IDefault, the method never returns null.
				default:
					ICardTerminal = new IDefault();
					break;
			}


			return ICardTerminal;
		}
    }
}
