/*
 * Holds two publicly writable string fields, both empty until assigned, with no setup logic.
 */
using System.Reflection.Emit;
using System.Windows.Forms;
namespace QUADARIO.CydeNia.App.Payment
{
    class KIS_RES
    {
        public KIS_RES()
        {

        }

        /// <summary>
        /// Both fields start as empty strings, not null.
        /// </summary>
        public string m_ResStrData = "";
        public string m_ResHexStrData = "";
    }
}
