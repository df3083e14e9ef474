/*
 * Hosts the KFTC_AsyncforPOS ActiveX control on a form and hands the designer-created instance to
 * callers through GetOCX.
 */
namespace QUADARIO.CydeNia.App
{
    using System.Windows.Forms;

    public partial class Form_KFTCOCX : Form
    {
        public Form_KFTCOCX()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Callers use this control instance while the form owns its lifetime.
        /// </summary>
        public AxKFTC_ASYNCFORPOSLib.AxKFTC_AsyncforPOS GetOCX()
        {
            return this.axKFTC_AsyncforPOS1;
        }
    }
}
