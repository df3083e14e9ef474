/*
 * Hosts the KisPosAgent ActiveX control on a form and hands the designer-created instance out
 * through GetOCX, so callers drive the control while the form owns it.
 */
using System;

namespace QUADARIO.CydeNia.App
{
    public partial class Form_KIS_POS_AGENT : System.Windows.Forms.Form
    {
        public Form_KIS_POS_AGENT()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The instance belongs to this form, so it should not be used after the form is disposed.
        /// </summary>
        public AxKisPosAgentLib.AxKisPosAgent GetOCX()
        {
            return this.axKisPosAgent1;
        }

        private void axKisPosAgent1_OnApprovalChanged(object sender, EventArgs e)
        {
        }

        private void axKisPosAgent1_OnApprovalEnd(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
