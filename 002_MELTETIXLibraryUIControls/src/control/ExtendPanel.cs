/*
 * A Panel whose constructor enables double buffering, which reduces flicker when it paints.
 */
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
	public class ExtendPanel : Panel
	{
		#region [method] - constructor
		/// <summary>
		/// 생성자
		/// </summary>
		public ExtendPanel()
		{
			DoubleBuffered = true;
		}
		#endregion
	}
}
