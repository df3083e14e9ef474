/*
 * A ListView whose constructor turns on double buffering, which reduces flicker when it repaints.
 */
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
	public class DoubleBuferedListView : ListView
	{
		#region [methode] - constructor
		public DoubleBuferedListView()
		{
			DoubleBuffered = true;
		}
		#endregion
	}
}
