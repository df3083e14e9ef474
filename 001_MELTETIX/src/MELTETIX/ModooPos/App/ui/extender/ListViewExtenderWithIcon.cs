/*
 * Owner-draws ListView cells, either as a centred icon in column 0 or as text with a configurable
 * StringFormat. Columns that have a registered ListViewColumn are drawn by that column object
 * instead. In both cases, an optional grid pen adds a line along each cell's bottom edge. The
 * image list, the selection colours and the wrap flags are set through the constructor or the
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.extender;

namespace MELTETIX.ModooPos.App.ui.extender
{
	public class ListViewExtenderWithIcon : ListViewExtender
	{
		/// <summary>
		/// The stringFormatFlags value defaults to NoWrap, so text stays on one line unless the
		/// caller passes other flags. gridPen may be null, in which case no bottom lines are drawn.
		/// </summary>
		public ListViewExtenderWithIcon(ListView listView, bool drawDefault = false, List<System.Drawing.Image> images = null, System.Drawing.StringFormatFlags stringFormatFlags = System.Drawing.StringFormatFlags.NoWrap, System.Drawing.Pen gridPen = null) : base(listView, drawDefault)
		{
			mImages = images;
			_stringFormatFlags = stringFormatFlags;
			_gridPen = gridPen;
		}

		private System.Drawing.StringAlignment getStringAlignment(HorizontalAlignment horizontalAlignment)
		{
			try
			{
				switch(horizontalAlignment)
				{
					case HorizontalAlignment.Left : return System.Drawing.StringAlignment.Near;
					case HorizontalAlignment.Center : return System.Drawing.StringAlignment.Center;
					case HorizontalAlignment.Right : return System.Drawing.StringAlignment.Far;
				}
			}
			catch(Exception){}

			return System.Drawing.StringAlignment.Center;
		}


		public void setImages(List<System.Drawing.Image> images)
		{
			mImages = images;
		}

		/// <summary>
		/// Appends to the image list and creates the list on first use. Returns 0 on success and
		/// -99 if an exception is thrown.
		/// </summary>
		public int addImage(System.Drawing.Image image)
		{
			try
			{
				if(null == mImages)
				{
					mImages = new List<System.Drawing.Image>();
				}
				
				mImages.Add(image);

				return 0;
			}
			catch(Exception){}
			return -99;
		}

		/// <summary>
		/// Returns -99 when the file cannot be loaded as an image.
		/// </summary>
		public int addImage(string imageFilePathName)
		{
			try
			{
				return addImage(System.Drawing.Image.FromFile(imageFilePathName));
			}
			catch(Exception){}
			return -99;
		}

		public void setSelectedBackColor(System.Drawing.Color color)
		{
			SelectedBackColor = color;
		}

		public void setSelectedForeColor(System.Drawing.Color color)
		{
			SelectedForeColor = color;
		}

		protected override void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			ListViewColumn listViewColumn = GetColumn(e.ColumnIndex);
			if(null == listViewColumn)
			{
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
				
				// Column 0 shows an image only when the item's ImageIndex points into mImages. Any
				// other column, or an index out of range, uses the text path.
				if(0 == e.ColumnIndex && null != mImages && 0 <= e.Item.ImageIndex && mImages.Count > e.Item.ImageIndex)
				{
					try
					{
						if(e.Item.Selected)
						{
							using(System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(SelectedBackColor))
							{
								e.Graphics.FillRectangle(brush, e.Bounds);
							}
						}
						else
						{
							using(System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.SubItem.BackColor))
							{
								e.Graphics.FillRectangle(brush, e.Bounds);
							}
						}

						System.Drawing.Image image = mImages.ElementAt(e.Item.ImageIndex);
						if(null != image)
						{
							// The image is drawn at its native size and centred, so an image
							// larger than the cell spills past its edges.
							int x = (e.Bounds.Width - image.Width) / 2;
							int y = (e.Bounds.Height - image.Height) / 2;
							
							e.Graphics.DrawImage(image, (e.Bounds.X + x), (e.Bounds.Y + y), image.Width, image.Height);
						}
					}
					catch(Exception){}
					// This return skips the grid line for image cells.
					return;
				}		
			
				System.Drawing.Rectangle bounds = e.Bounds;
				// Text is inset 2 px on each side and then shifted down 5 px. For example, a
				// 100x30 cell at (0,0) becomes (2,2,96,26) and then (2,7,96,21).
				bounds.Inflate(-2, -2);
				bounds.Y += 5;
				bounds.Height -= 5;

				System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
				stringFormat.Alignment = getStringAlignment(ListView.Columns[e.ColumnIndex].TextAlign);
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
				stringFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
				stringFormat.FormatFlags = _stringFormatFlags;
				
				if(e.Item.Selected)
				{
					using(System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(SelectedBackColor))
					{
						e.Graphics.FillRectangle(brush, e.Bounds);
					}

					using(System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(SelectedForeColor))
					{
						e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, stringFormat);
					}
				}
				else
				{
					using(System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.SubItem.BackColor))
					{
						e.Graphics.FillRectangle(brush, e.Bounds);
					}

					using(System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.SubItem.ForeColor))
					{
						e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, stringFormat);
					}
				}

				if(null != _gridPen)
				{
					// The grid line is drawn one pixel above the bottom so that it stays inside
					// the cell.
					e.Graphics.DrawLine(_gridPen, e.Bounds.X, e.Bounds.Bottom - 1, e.Bounds.Right, e.Bounds.Bottom - 1);
				}

				return;
			}

			listViewColumn.Draw(e);

			if(null != _gridPen)
			{
				e.Graphics.DrawLine(_gridPen, e.Bounds.X, e.Bounds.Bottom - 1, e.Bounds.Right, e.Bounds.Bottom - 1);
			}
		}

		private System.Drawing.StringFormatFlags _stringFormatFlags = System.Drawing.StringFormatFlags.NoWrap;
		private List<System.Drawing.Image> mImages;
		private System.Drawing.Pen _gridPen;
	}
}
