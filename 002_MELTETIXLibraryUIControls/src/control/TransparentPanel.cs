using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
	public class TransparentPanel : System.Windows.Forms.Panel
	{
        private System.ComponentModel.IContainer components;
        public TransparentPanel() { }
		/// <param name="container"></param>
		public TransparentPanel(System.ComponentModel.IContainer container)
		{
			///
			/// This call is required for the Windows.Forms Designer support.
			///
			container.Add(this);		
		}

		protected override CreateParams CreateParams
        {
			get
			{
				// Add the WS_EX_TRANSPARENT extended style.

				// To get a true 100% transparent style, you have to remove the WS_CLIPCHILDREN style.
				// But with WS_CLIPCHILDREN set, the label controls are redrawn if the forms is activated or
				// the panel redrawn.
				CreateParams createParams = base.CreateParams;
				// This extended style lets sibling windows below paint first so they show through.
				// With OnPaintBackground left empty, nothing covers them.
				createParams.ExStyle |= (int)Win32.NativeMethods.WS_EX_TRANSPARENT;
				return createParams;
			}
		}
		
		/// <param name="e"></param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Do not paint background so that the forms background shows.
		}



		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
