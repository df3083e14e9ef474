/*
 * Owner-draws the rows of a ListView as kiosk order cards, reading each row's data from an
 * OrderListViewItem kept in the item's Tag. OnDrawSubItem runs for every cell: it calls
 * drawSubItem and then draws divider lines along the cell's top and bottom edges. drawSubItem
 * hands the cell to a registered ListViewColumn when one exists. Otherwise it picks a layout by
 * column index, using the source-image list, the print icon loaded at construction and two scaled
 * fonts that are rebuilt whenever the font changes. Exceptions are caught and dropped, so a cell
 * that fails to draw does not stop the rest of the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.extender;

namespace MELTETIX.ModooPos.App.ui.extender
{
	public class ListViewExtenderMainKiosk : ListViewExtender
	{
		/// <summary>
		/// Sets the selection colours, stores the image list that column 0 indexes by
		/// displayOrderFrom, and loads the print icon from the images folder under the startup
		/// path.
		/// </summary>
		public ListViewExtenderMainKiosk(ListView listView, bool drawDefault = false, List<System.Drawing.Image> images = null) : base(listView, drawDefault)
		{
			SelectedBackColor = System.Drawing.Color.FromArgb(247, 246, 225);
			SelectedForeColor = System.Drawing.Color.FromArgb(37, 43, 48);

			mImages = images;

			// If the icon file is missing or unreadable, _imagePrint stays null and column 5 draws
			// nothing.
			try
			{
				_imagePrint = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "images/v3.0/bu_print.png"));
			}
			catch (Exception)
			{
			}

			// The fonts are built once here, before any paint can use them, and are rebuilt on
			// every later font change of the list.
			onFontChanged(null, null);
			ListView.FontChanged += onFontChanged;
		}

		/// <summary>
		/// Derives the 90% and 80% fonts from the list font. For example, a 20pt font gives 18pt
		/// and 16pt.
		/// </summary>
		protected virtual void onFontChanged(object sender, EventArgs e)
		{
			mFont90 = new System.Drawing.Font(ListView.Font.FontFamily, (float)(ListView.Font.Size * 0.9));
			mFont80 = new System.Drawing.Font(ListView.Font.FontFamily, (float)(ListView.Font.Size * 0.8));
		}

		/// <summary>
		/// Maps a column's TextAlign to a StringFormat alignment. Any value not matched falls
		/// through to Center.
		/// </summary>
		private System.Drawing.StringAlignment getStringAlignment(HorizontalAlignment horizontalAlignment)
		{
			try
			{
				switch (horizontalAlignment)
				{
					case HorizontalAlignment.Left: return System.Drawing.StringAlignment.Near;
					case HorizontalAlignment.Center: return System.Drawing.StringAlignment.Center;
					case HorizontalAlignment.Right: return System.Drawing.StringAlignment.Far;
				}
			}
			catch (Exception)
			{
			}

			return System.Drawing.StringAlignment.Center;
		}

		/// <summary>
		/// Returns the elapsed-time text for column 1 and sets its colour through the out
		/// parameter. Status "C" gets no text. Status "F" measures from ORDER_DATE to DELIVERY_END.
		/// Every other status measures from ORDER_DATE to now. Either span is blank if it would be
		/// negative. The colour starts as mElapsedTimeColor1 and only the longer bands change it.
		/// </summary>
		private string getDisplayElapsedTime(model.db.OrderListViewItem orderListViewItem, out System.Drawing.Color color)
		{
			color = mElapsedTimeColor1;

			try
			{
				if (orderListViewItem.ORDER_STATUS == "C")
				{
					return string.Empty;
				}
				else if (orderListViewItem.ORDER_STATUS == "F")
				{
					if (orderListViewItem.ORDER_DATE > orderListViewItem.DELIVERY_END)
					{
						return string.Empty;
					}

					TimeSpan ts;
					ts = orderListViewItem.DELIVERY_END - orderListViewItem.ORDER_DATE;
					// Bands are chosen by whole units. For 1h45m, TotalHours is 1.75, which
					// truncates to 1, so it is not above 1. It falls to the next band and gets
					// colour 2. For 2h10m, the truncated value is 2, which gives colour 3.
					if (0 < (int)ts.TotalDays)
					{
						color = mElapsedTimeColor3;
						return string.Format("{0:#,###}일 소요", ts.TotalDays);
					}
					else if (1 < (int)ts.TotalHours)
					{
						color = mElapsedTimeColor3;
						return string.Format("{0,2}시간 {1,2}분 소요", ts.Hours, ts.Minutes, ts.Seconds);
					}
					else if (0 < (int)ts.TotalHours)
					{
						color = mElapsedTimeColor2;
						return string.Format("{0,2}시간 {1,2}분 소요", ts.Hours, ts.Minutes, ts.Seconds);
					}
					else if (30 < ts.Minutes)
					{
						color = mElapsedTimeColor2;
						return string.Format("{0,2}분 소요", ts.Minutes);
					}
					else if (0 < ts.Minutes)
					{
						return string.Format("{0,2}분 소요", ts.Minutes);
					}
					else
					{
						return string.Format("{0,2}초 소요", ts.Seconds);
					}
				}
				else
				{
					if (orderListViewItem.ORDER_DATE > DateTime.Now)
					{
						return string.Empty;
					}

					TimeSpan ts;
					// The span is measured against the current clock, so the text only moves on
					// when the cell is repainted.
					ts = DateTime.Now - orderListViewItem.ORDER_DATE;
					if (0 < (int)ts.TotalDays)
					{
						color = mElapsedTimeColor3;
						return string.Format("{0:#,###}일 경과", ts.TotalDays);
					}
					else if (1 < (int)ts.TotalHours)
					{
						color = mElapsedTimeColor3;
						return string.Format("{0,2}시간 {1,2}분 경과", ts.Hours, ts.Minutes, ts.Seconds);
					}
					else if (0 < (int)ts.TotalHours)
					{
						color = mElapsedTimeColor2;
						return string.Format("{0,2}시간 {1,2}분 경과", ts.Hours, ts.Minutes, ts.Seconds);
					}
					else if (30 < ts.Minutes)
					{
						color = mElapsedTimeColor2;
						return string.Format("{0,2}분 경과", ts.Minutes);
					}
					else if (0 < ts.Minutes)
					{
						return string.Format("{0,2}분 경과", ts.Minutes);
					}
					else
					{
						// Under one minute, this branch returns a fixed message, where the "F"
						// branch shows seconds instead.
						return "방금 주문됨";
					}
				}
			}
			catch (Exception)
			{
			}

			return string.Empty;
		}

		/// <summary>
		/// Picks the colour for the status caption in column 0. "S" gets colour 1, "D" gets colour
		/// 2, and "F" or anything else gets colour 3.
		/// </summary>
		private System.Drawing.Color getOrderStatusColor(model.db.OrderListViewItem orderListViewItem)
		{
			System.Drawing.Color color = mOrderStatusColor3;

			try
			{
				switch (orderListViewItem.ORDER_STATUS)
				{
					case "S":
						color = mOrderStatusColor1;
						break;
					case "D":
						color = mOrderStatusColor2;
						break;
					case "F":
						color = mOrderStatusColor3;
						break;
					default:
						color = mOrderStatusColor3;
						break;
				}
			}
			catch (Exception)
			{
			}

			return color;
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
				if (null == mImages)
				{
					mImages = new List<System.Drawing.Image>();
				}

				mImages.Add(image);

				return 0;
			}
			catch (Exception)
			{
			}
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
			catch (Exception)
			{
			}
			return -99;
		}
		
		/// <summary>
		/// Draws one cell. Column 0 holds the source image and status caption, column 1 holds text,
		/// waiting numbers and elapsed time, and column 2 holds the details grid and address.
		/// Column 3 holds the menu summary, column 4 holds centred text, and column 5 holds the
		/// print icon. Other columns get plain text.
		/// </summary>
		protected virtual void drawSubItem(DrawListViewSubItemEventArgs e)
		{
			try
			{
				ListViewColumn listViewColumn = GetColumn(e.ColumnIndex);
				// A column with no registered ListViewColumn is drawn by the custom layouts below.
				// Otherwise the column object draws the cell itself at the end.
				if(null == listViewColumn)
				{
					model.db.OrderListViewItem orderListViewItem = e.Item.Tag as model.db.OrderListViewItem;

					System.Drawing.Rectangle bounds = e.Bounds;
					// Column 2 splits the cell into a top half and a bottom half, and a 5% gap
					// nudges text down. For example, a 100 px row gives a 50 px top half and a 5
					// px spacing.
					int bottomHeight = (int)((bounds.Height * 0.5f));
					int spacingHeight = (int)((bounds.Height * 0.05f));

					using (var stringFormat = new System.Drawing.StringFormat
					{
						Alignment = getStringAlignment(ListView.Columns[e.ColumnIndex].TextAlign),
						LineAlignment = System.Drawing.StringAlignment.Center,
						Trimming = System.Drawing.StringTrimming.EllipsisCharacter,
						FormatFlags = System.Drawing.StringFormatFlags.NoWrap
					})
					{
						e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

						// Column 7 gets no background fill, so whatever is already painted under
						// it stays visible.
						if (e.ColumnIndex != 7)
						{
							using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
							{
								e.Graphics.FillRectangle(brush, e.Bounds);
							}
						}

						using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor))
						{
							switch (e.ColumnIndex)
							{
								case 0:
									// The image is drawn only if displayOrderFrom indexes into
									// mImages. Otherwise the cell breaks out with just the general
									// background and outline.
									if (0 <= orderListViewItem.displayOrderFrom && mImages.Count > orderListViewItem.displayOrderFrom)
									{
										try
										{
											using (System.Drawing.SolidBrush brushx = new System.Drawing.SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
											{
												e.Graphics.FillRectangle(brushx, e.Bounds);
											}

											float mergin = 0;

											System.Drawing.Image image = mImages.ElementAt(orderListViewItem.displayOrderFrom);
											if (null != image)
											{
												float ratio = (float)image.Width / (float)image.Height;
												float scale = 0.625f;

												// The image is scaled to 62.5% of the cell width and
												// keeps its aspect ratio. For example, in a 200x100
												// cell a 100x50 image becomes 125 wide and 63 high
												// (62.5 + 0.5 truncated), with x = (200 - 125) / 2 =
												// 37.
												int imageWidth = (int)(e.Bounds.Width * scale + 0.5f);
												int imageHeight = (int)((imageWidth / ratio) + 0.5f);

												int x = (e.Bounds.Width - imageWidth) / 2;
												int y = (e.Bounds.Height - imageHeight) / 2;

												// The free vertical space is halved to move the
												// image up, which leaves room for the caption below.
												// With y = 18, mergin becomes 9 and the image is
												// drawn 9 px from the top.
												mergin = (int)(y / 2);
												y = (int)(mergin);

												System.Drawing.Drawing2D.InterpolationMode previous = e.Graphics.InterpolationMode;
												e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
												e.Graphics.DrawImage(image, (e.Bounds.X + x), (e.Bounds.Y + y), imageWidth, imageHeight);
												e.Graphics.InterpolationMode = previous;
											}

											using (System.Drawing.SolidBrush brushy = new System.Drawing.SolidBrush(getOrderStatusColor(orderListViewItem)))
											{
												System.Drawing.Rectangle r = bounds;
												stringFormat.Alignment = System.Drawing.StringAlignment.Center;
												stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
												// The status caption sits at the bottom of the cell
												// and is raised by half the margin. A margin of 9
												// lifts it by 4 px.
												r.Y -= (int)(mergin / 2);
												e.Graphics.DrawString(orderListViewItem.displayStatus, mFont90, brushy, r, stringFormat);
											}

											e.Graphics.DrawRectangle(mOutlinePen, e.Bounds);
										}
										catch (Exception)
										{
										}
										// Column 0 returns early and skips the shared outline at
										// the end, because it has already drawn its own.
										return;
									}
									break;
								case 1:
									{
										System.Drawing.Color elapsedTimeColor;
										string displayElapsedTime = getDisplayElapsedTime(orderListViewItem, out elapsedTimeColor);

										// Column 1 is laid out in twentieths of the cell height.
										// The subitem text is bottom-aligned in the first 7 units,
										// the waiting numbers are bottom-aligned in a 13-unit band
										// shifted down by the spacing, and the elapsed time starts
										// at unit 14.
										float heightUnit = bounds.Height / 20.0f;

										System.Drawing.StringAlignment oldAlignment = stringFormat.Alignment;

										System.Drawing.Rectangle r = bounds;
										stringFormat.Alignment = System.Drawing.StringAlignment.Center;
										stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
										r.Height = (int)((heightUnit * 7) + 0.5f);
										e.Graphics.DrawString(e.SubItem.Text, mFont90, brush, r, stringFormat);

										stringFormat.Alignment = System.Drawing.StringAlignment.Center;
										stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
										r.Y += spacingHeight;
										r.Height = (int)((heightUnit * 13) + 0.5f);
										e.Graphics.DrawString(App.common.OrderUtils.getOrderListWaitingNumberDisplay(ref orderListViewItem, ", "), mFont90, brush, r, stringFormat);

										using (System.Drawing.SolidBrush brushx = new System.Drawing.SolidBrush(elapsedTimeColor))
										{
											stringFormat.Alignment = System.Drawing.StringAlignment.Far;
											stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
											r = bounds;
											// Trims 3% off the right side so the right-aligned
											// elapsed time does not touch the border.
											r.Width -= (int)(r.Width * 0.03f);
											r.Y += (int)((heightUnit * 14) + 0.5f);
											e.Graphics.DrawString(displayElapsedTime, mFont90, brushx, r, stringFormat);
										}

										stringFormat.Alignment = oldAlignment;
									}
									break;
								case 2:
									if (null != orderListViewItem)
									{
										int restoreMaxWidth = 0;

										float fMaxWidth = bounds.Width;

										System.Drawing.Rectangle rectangle = bounds;
										// The four top-half cells use width fractions that add up
										// to about the full width. For example, a width of 394
										// gives cells of 136, 100, 100 and 58 px.
										rectangle.Width = (int)((fMaxWidth * 0.345177665) + 0.5);
										rectangle.Height = bottomHeight;

										restoreMaxWidth += rectangle.Width;

										System.Drawing.Rectangle r = rectangle;
										r.Y += spacingHeight;
										// When displayOrderNumber is set, the orderer text uses
										// the smaller 80% font and is left-aligned with a 10 px
										// indent.
										if (orderListViewItem.displayOrderNumber)
										{
											System.Drawing.StringAlignment oldAlignment = stringFormat.Alignment;

											r.X += 10;
											stringFormat.Alignment = System.Drawing.StringAlignment.Near;
											e.Graphics.DrawString(orderListViewItem.displayOrderer, mFont80, brush, r, stringFormat);

											stringFormat.Alignment = oldAlignment;
										}
										else
										{
											e.Graphics.DrawString(orderListViewItem.displayOrderer, e.SubItem.Font, brush, r, stringFormat);
										}
										e.Graphics.DrawRectangle(mOutlinePen, rectangle);

										rectangle.X += rectangle.Width;
										rectangle.Width = (int)((fMaxWidth * 0.253807107) + 0.5);

										restoreMaxWidth += rectangle.Width;
										
										r = rectangle;
										r.Y += 2;
										e.Graphics.DrawString(orderListViewItem.displayOrderTime, e.SubItem.Font, brush, r, stringFormat);
										e.Graphics.DrawRectangle(mOutlinePen, rectangle);

										rectangle.X += rectangle.Width;
										rectangle.Width = (int)((fMaxWidth * 0.253807107) + 0.5);

										restoreMaxWidth += rectangle.Width;

										System.Drawing.StringAlignment oldAlignment1 = stringFormat.Alignment;
										stringFormat.Alignment = System.Drawing.StringAlignment.Far;
										r = rectangle;
										r.Y += 2;
										r.Width -= 5;
										e.Graphics.DrawString(orderListViewItem.displayAmount, e.SubItem.Font, brush, r, stringFormat);
										e.Graphics.DrawRectangle(mOutlinePen, rectangle);
										stringFormat.Alignment = oldAlignment1;

										rectangle.X += rectangle.Width;
										rectangle.Width = (int)((fMaxWidth * 0.147208122) + 0.5);
										
										restoreMaxWidth += rectangle.Width;
										
										r = rectangle;
										r.Y += 2;
										e.Graphics.DrawString(orderListViewItem.displayPayment, e.SubItem.Font, brush, r, stringFormat);
										e.Graphics.DrawRectangle(mOutlinePen, rectangle);


										// The bottom half, one pixel narrower than the cell, holds
										// the address, left-aligned and inset 10 px horizontally
										// and 2 px vertically.
										rectangle = bounds;
										rectangle.Width -= 1;
										rectangle.Height -= bottomHeight;
										rectangle.Y += bottomHeight;

										stringFormat.Alignment = System.Drawing.StringAlignment.Near;
										r = rectangle;
										r.Y += spacingHeight;
										r.Inflate(-10, -2);
										e.Graphics.DrawString(orderListViewItem.displayAddress, e.SubItem.Font, brush, r, stringFormat);							
									}
									break;
								case 3:
									try
									{
										System.Drawing.Rectangle r = bounds;
										// Insets the menu summary by 5 px on each side and anchors
										// it at the top left, so long text is cut off with an
										// ellipsis.
										r.Inflate(new System.Drawing.Size(-5, -5));

										System.Drawing.StringAlignment oldAlignment = stringFormat.Alignment;
										stringFormat.Alignment = System.Drawing.StringAlignment.Near;
										stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
										stringFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

										e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary, e.SubItem.Font, brush, r, stringFormat);

										stringFormat.Alignment = oldAlignment;
									}
									catch(Exception)
									{ }
									break;
								case 4:
									{
										System.Drawing.Color foreColor = e.SubItem.ForeColor;
										System.Drawing.Color backColor = e.SubItem.BackColor;

										string text = e.SubItem.Text;

										stringFormat.Alignment = System.Drawing.StringAlignment.Center;
										
										using (System.Drawing.SolidBrush brushx = new System.Drawing.SolidBrush(e.Item.Selected ? SelectedBackColor : backColor))
										{
											e.Graphics.FillRectangle(brushx, e.Bounds);

											// When the row is selected, the text colour here is
											// fixed instead of SelectedForeColor.
											using (System.Drawing.SolidBrush brushy = new System.Drawing.SolidBrush(e.Item.Selected ? System.Drawing.Color.FromArgb(44, 60, 80) : foreColor))
											{
												e.Graphics.DrawString(text, e.SubItem.Font, brushy, bounds, stringFormat);
											}
										}
									}
									break;
								case 5:
									try
									{
										if(null != _imagePrint)
										{
											// The print icon is scaled to 60% of the cell width,
											// keeps its aspect ratio and is centred both ways.
											float ratio = (float)_imagePrint.Width / (float)_imagePrint.Height;
											float scale = 0.6f;

											int imageWidth = (int)(e.Bounds.Width * scale + 0.5f);
											int imageHeight = (int)((imageWidth / ratio) + 0.5f);

											int x = (e.Bounds.Width - imageWidth) / 2;
											int y = (e.Bounds.Height - imageHeight) / 2;

											InterpolationMode previous = e.Graphics.InterpolationMode;
											e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
											e.Graphics.DrawImage(_imagePrint, (e.Bounds.X + x), (e.Bounds.Y + y), imageWidth, imageHeight);
											e.Graphics.InterpolationMode = previous;
										}
									}
									catch (Exception)
									{
									}
									break;
								default:
									e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, stringFormat);
									break;
							}
						}
					}

					// Column 4 gets the darker delivery outline, and every other custom-drawn
					// column gets the light outline.
					e.Graphics.DrawRectangle((4 == e.ColumnIndex) ? mOutlineDeliveryPen : mOutlinePen, e.Bounds);

					return;
				}

				listViewColumn.Draw(e);
			}
			catch(Exception){}
		}
		
		/// <summary>
		/// The divider lines are drawn after the cell content so that nothing in the cell covers
		/// them. They are also drawn for cells a ListViewColumn has drawn.
		/// </summary>
		protected override void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			try
			{
				drawSubItem(e);

				e.Graphics.DrawLine(mDividingLinePen
					, e.Bounds.Left, e.Bounds.Top
					, e.Bounds.Right, e.Bounds.Top);

				e.Graphics.DrawLine(mDividingLinePen
					, e.Bounds.Left, e.Bounds.Bottom
					, e.Bounds.Right, e.Bounds.Bottom);
			}
			catch(Exception){}
		}

		/// <summary>
		/// The pens and colours are static, so every instance of this class shares them.
		/// </summary>
		private static System.Drawing.Pen mOutlinePen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(207, 214, 218), 1);
		private static System.Drawing.Pen mOutlineDeliveryPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(70, 80, 93), 1);
		private static System.Drawing.Pen mDividingLinePen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(125, 135, 147), 1);

		private static System.Drawing.Color mOrderStatusColor1 = System.Drawing.Color.FromArgb(0, 183, 7);
		private static System.Drawing.Color mOrderStatusColor2 = System.Drawing.Color.FromArgb(0, 62, 235);
		private static System.Drawing.Color mOrderStatusColor3 = System.Drawing.Color.FromArgb(119, 119, 119);

		private static System.Drawing.Color mElapsedTimeColor1 = System.Drawing.Color.FromArgb(0, 183, 7);
		private static System.Drawing.Color mElapsedTimeColor2 = System.Drawing.Color.FromArgb(255, 98, 0);
		private static System.Drawing.Color mElapsedTimeColor3 = System.Drawing.Color.FromArgb(232, 0, 0);
		/// <summary>
		/// The source images that column 0 indexes through OrderListViewItem.displayOrderFrom. This
		/// list may be null until it is set or added to.
		/// </summary>
		private List<System.Drawing.Image> mImages;

		private System.Drawing.Image _imagePrint;

		private System.Drawing.Font mFont90;
		private System.Drawing.Font mFont80;
	}
}
