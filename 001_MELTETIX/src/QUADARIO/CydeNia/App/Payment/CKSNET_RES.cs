/*
 * Plain data holder with no logic: every string field starts empty, the byte at 1, the flag true.
 */
namespace QUADARIO.CydeNia.App.Payment
{
	internal class CKSNet_RES
	{
		public byte m_byResponseCode = 1;

		public string m_strWindowsSystemErr = "";

		public string m_strReqCode = "";

		public bool m_bAutoResCheck = true;

		public string m_strResString = "";

		public string m_strTax = "";
	}
}
