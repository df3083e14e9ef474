/*
 * Owner-draws the cells of a WinForms ListView that lists orders, using one of two layouts chosen
 * by the mode passed to the constructor. The base ListViewExtender sends each sub-item paint to
 * OnDrawSubItem. That method calls drawSubItem to choose the delivery or shop painter, then draws
 * a divider line along the top and bottom of the cell. Each painter first lets a ListViewColumn
 * registered for that column index draw the cell; otherwise it lays out text and images by column
 * index, reading row data from the item's Tag. Scaled fonts are rebuilt whenever the list view's
 * font changes, and logo images added through setImages or addImage are looked up by the row's
 * displayOrderFrom value.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.PackageOrder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App.GUIControl
{
	class ListViewExtenderV2OrderInformation : ListViewExtender
	{
		/// <summary>
		/// Pens shared by all instances: the first outlines ordinary cells and boxes, the second
		/// outlines column 7 cells, and the third draws the horizontal dividers.
		/// </summary>
		private static Pen mOutlinePen = new Pen(Color.FromArgb(0x56, 0x6c, 0x87), 1);
		private static Pen mOutlineDeliveryPen = new Pen(Color.FromArgb(0x46, 0x50, 0x5d), 1);
		private static Pen mDividingLinePen = new Pen(Color.FromArgb(0x7d, 0x87, 0x93), 1);

		/// <summary>
		/// Layout selectors for the constructor's mode argument; any other value makes drawSubItem
		/// paint nothing, so only the dividers appear.
		/// </summary>
		public static readonly int MODE_DELIVERY = 1;
		public static readonly int MODE_SHOP = 2;

		private int _mode = MODE_DELIVERY;
		/// <summary>
		/// Row logo images, indexed by OrderListViewItem.displayOrderFrom in delivery column 0; the
		/// list may stay null until addImage is called.
		/// </summary>
		private List<Image> mImages;
		/// <summary>
		/// Icons drawn in delivery columns 4 and 5, loaded once in the constructor; they stay null
		/// if loading fails.
		/// </summary>
		private Image mImageMap;
		private Image mImageOrderCopy;

		/// <summary>
		/// Copies of the list view font at 90% and 80% of its size, rebuilt by onFontChanged.
		/// </summary>
		private Font mFont90;
		private Font mFont80;

		public ListViewExtenderV2OrderInformation( ListView listView, int mode, bool drawDefault = false, List<Image> images = null ) : base( listView, drawDefault )
		{
			// These colors replace each sub-item's own back and fore colors while its row is
			// selected.
			SelectedBackColor = Color.FromArgb( 247, 246, 225 );
			SelectedForeColor = Color.FromArgb( 37, 43, 48 );
			mImages = images;

			_mode = mode;

			// A missing or unreadable image file is ignored, so the icon field stays null and the
			// column that uses it is left blank.
			try
			{
				mImageMap = Image.FromFile( Path.Combine( Application.StartupPath, "images/v3.0/bu_map.png" ) );
				mImageOrderCopy = Image.FromFile( Path.Combine( Application.StartupPath, "images/v3.0/bu_adcopy.png" ) );
			}
			catch( Exception )
			{
			}

			// Called once directly so both scaled fonts exist before the first paint, then
			// subscribed so they follow later font changes. Example: a 10pt list font gives 9pt
			// and 8pt copies.
			onFontChanged( null, null );
			ListView.FontChanged += onFontChanged;
		}

		protected virtual void onFontChanged( object sender, EventArgs e )
		{
			mFont90 = new Font( ListView.Font.FontFamily, (float)(ListView.Font.Size * 0.9) );
			mFont80 = new Font( ListView.Font.FontFamily, (float)(ListView.Font.Size * 0.8) );
		}

		/// <summary>
		/// Maps a column's HorizontalAlignment to the StringFormat equivalent: Left to Near, Center
		/// to Center, Right to Far; any other value falls back to Center.
		/// </summary>
		private StringAlignment getStringAlignment( HorizontalAlignment horizontalAlignment )
		{
			try
			{
				switch( horizontalAlignment )
				{
				case HorizontalAlignment.Left:
					return StringAlignment.Near;
				case HorizontalAlignment.Center:
					return StringAlignment.Center;
				case HorizontalAlignment.Right:
					return StringAlignment.Far;
				}
			}
			catch( Exception )
			{}

            return StringAlignment.Center;
        }

        public void setImages( List<Image> images )
		{
			mImages = images;
		}

		/// <summary>
		/// Appends an image to the list used by delivery column 0, creating the list on first use;
		/// returns 0 on success and -99 if anything throws. The new image's index is the
		/// displayOrderFrom value that selects it.
		/// </summary>
		public int addImage( Image image )
		{
			try
			{
				if( mImages == null )
				{
					mImages = new List<Image>();
				}
				mImages.Add( image );

				return 0;
			}
			catch( Exception )
			{
			}

            return -99;
        }

        /// <summary>
        /// Loads the image from the given path and appends it through the Image overload; if
        /// loading fails, it returns -99 and adds nothing.
        /// </summary>
        public int addImage( string imageFilePathName )
		{
			try
			{
				return addImage( Image.FromFile( imageFilePathName ) );
			}
			catch( Exception )
			{
			}

            return -99;
        }

        /// <summary>
        /// Paints one cell in delivery mode, reading row data from the item's Tag as an
        /// OrderListViewItem. Any exception thrown while painting is swallowed, so the cell may be
        /// left partly drawn.
        /// </summary>
        private void drawSubItemDelivery( DrawListViewSubItemEventArgs e )
		{
			try
			{
				ListViewColumn column = GetColumn( e.ColumnIndex );
				if( column != null )
				{
					column.Draw( e );
				}
				else
				{
					// Rows whose Tag is not an OrderListViewItem get null here; only columns 2 and
					// 7 check for that.
					OrderListViewItem orderListViewItem = e.Item.Tag as OrderListViewItem;
					Rectangle rect = e.Bounds;
					// Column 2 splits the cell vertically: the top half holds the order boxes, and
					// 5% of the height moves the orderer and address text down. Example: a 60px
					// row gives heightAmount 30 and heightAddress 3.
					int heightAmount = (int)(rect.Height * 0.5f);
					int heightAddress = (int)(rect.Height * 0.05f);

					// A new StringFormat is built for each cell. It starts from the column
					// header's alignment, centered vertically, on a single line, with ellipsis
					// trimming; the cases below change it freely because it is disposed at the end
					// of this call.
					using( StringFormat sf = new StringFormat() { Alignment = getStringAlignment( ListView.Columns[e.ColumnIndex].TextAlign ), LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap } )
					{
						e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

						// Column 7 paints its own status-colored background, so it skips the
						// shared fill.
						if( e.ColumnIndex != 7 )
						{
							using( SolidBrush backgroundBrush = new SolidBrush( e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor ) )
							{
								e.Graphics.FillRectangle( backgroundBrush, e.Bounds );
							}
						}

						using( SolidBrush foreBrush = new SolidBrush( e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor ) )
						{
							switch( e.ColumnIndex )
							{
							case 0:
								// The logo is drawn only when displayOrderFrom is a valid index
								// into mImages; otherwise the cell keeps just the background and
								// outline.
								if( orderListViewItem.displayOrderFrom >= 0 && mImages.Count > orderListViewItem.displayOrderFrom )
								{
									try
									{
										using( SolidBrush backgroundBrush = new SolidBrush( e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor ) )
										{
											e.Graphics.FillRectangle( backgroundBrush, e.Bounds );
										}

										Image image = mImages.ElementAt( orderListViewItem.displayOrderFrom );
										if( image != null )
										{
											// The image width is 62.5% of the cell width, the
											// height follows the image's aspect ratio, and the
											// image is centered both ways. Example: a 200x100
											// image in an 80px-wide, 60px-high cell gives width
											// 50, height 25, and offsets 15 and 17.
											float aspect = (float)image.Width / (float)image.Height;
											float rate = 0.625f;
											int width = (int)(e.Bounds.Width * rate + 0.5f);
											int height = (int)((width / aspect) + 0.5f);
											int imageX = (e.Bounds.Width - width) / 2;
											int imageY = (e.Bounds.Height - height) / 2;

											// The graphics object is shared with the rest of the
											// paint, so the interpolation mode is restored after
											// the scaled draw.
											System.Drawing.Drawing2D.InterpolationMode interpolationMode = e.Graphics.InterpolationMode;
											e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
											e.Graphics.DrawImage( image, e.Bounds.X + imageX, e.Bounds.Y + imageY, width, height );
											e.Graphics.InterpolationMode = interpolationMode;
										}

										e.Graphics.DrawRectangle( mOutlinePen, e.Bounds );
									}
									catch( Exception )
									{
									}
									// Returns before the common outline at the end, because this
									// branch has already drawn its own.
									return;
								}
								break;
							case 1:
								{
									// The height is cut into 20 steps. The sub-item text sits
									// bottom-aligned in the top 9 steps, and displayStatus sits
									// top-aligned from step 11, leaving a 2-step gap. Example: a
									// 60px row gives d 3, a 27px top box, and the status starting
									// 33px down.
									float d = rect.Height / 20.0f;
									StringAlignment prev = sf.Alignment;
									Rectangle rect2 = rect;

									sf.Alignment = StringAlignment.Center;
									sf.LineAlignment = StringAlignment.Far;
									rect2.Height = (int)(d * 9.0f + 0.5f);
									e.Graphics.DrawString( e.SubItem.Text, mFont90, foreBrush, rect2, sf );

									sf.Alignment = StringAlignment.Center;
									sf.LineAlignment = StringAlignment.Near;
									rect2 = rect;
									rect2.Y += (int)(d * 11.0f + 0.5f);
									e.Graphics.DrawString( orderListViewItem.displayStatus, mFont90, foreBrush, rect2, sf );

									sf.Alignment = prev;
								}
								break;
							case 2:
								if( orderListViewItem != null )
								{
									int containsWidth = 0;

									float entireWidth = rect.Width;

									Rectangle containsRectangle = rect;
									// The four top-half boxes take fixed fractions of the cell
									// width that add up to the whole: about 34.5%, 25.4%, 25.4%
									// and 14.7%. Example: a 394px cell gives boxes of 136, 100,
									// 100 and 58px.
									containsRectangle.Width = (int)(entireWidth * 0.345177665 + 0.5);
									containsRectangle.Height = heightAmount;
									containsWidth += containsRectangle.Width;

									Rectangle ordererRectangle = containsRectangle;
									ordererRectangle.Y += heightAddress;

									// When displayOrderNumber is set, the orderer is drawn
									// left-aligned in the 80% font with a 10px inset; otherwise it
									// uses the sub-item font and the column's alignment.
									if( orderListViewItem.displayOrderNumber )
									{
										StringAlignment prev = sf.Alignment;
										ordererRectangle.X += 10;
										sf.Alignment = StringAlignment.Near;
										e.Graphics.DrawString( orderListViewItem.displayOrderer, mFont80, foreBrush, ordererRectangle, sf );
										sf.Alignment = prev;
									}
									else
									{
										e.Graphics.DrawString( orderListViewItem.displayOrderer, e.SubItem.Font, foreBrush, ordererRectangle, sf );
									}
									e.Graphics.DrawRectangle( mOutlinePen, containsRectangle );

									containsRectangle.X += containsRectangle.Width;
									containsRectangle.Width = (int)(entireWidth * 0.253807107 + 0.5);
									containsWidth += containsRectangle.Width;

									Rectangle orderTimeRectangle = containsRectangle;
									// The order time, amount and payment texts are moved down 2px
									// inside their boxes; the amount is right-aligned with a 5px
									// right margin.
									orderTimeRectangle.Y += 2;
									e.Graphics.DrawString( orderListViewItem.displayOrderTime, e.SubItem.Font, foreBrush, orderTimeRectangle, sf );
									e.Graphics.DrawRectangle( mOutlinePen, containsRectangle );

									containsRectangle.X += containsRectangle.Width;
									containsRectangle.Width = (int)(entireWidth * 0.253807107 + 0.5);
									containsWidth += containsRectangle.Width;

									StringAlignment prev2 = sf.Alignment;
									sf.Alignment = StringAlignment.Far;
									Rectangle amoutRectangle = containsRectangle;
									amoutRectangle.Y += 2;
									amoutRectangle.Width -= 5;
									e.Graphics.DrawString( orderListViewItem.displayAmount, e.SubItem.Font, foreBrush, amoutRectangle, sf );
									e.Graphics.DrawRectangle( mOutlinePen, containsRectangle );
									sf.Alignment = prev2;

									containsRectangle.X += containsRectangle.Width;
									containsRectangle.Width = (int)(entireWidth * 0.147208122 + 0.5);
									containsWidth += containsRectangle.Width;

									Rectangle paymentRectangle = containsRectangle;
									paymentRectangle.Y += 2;
									e.Graphics.DrawString( orderListViewItem.displayPayment, e.SubItem.Font, foreBrush, paymentRectangle, sf );
									e.Graphics.DrawRectangle( mOutlinePen, containsRectangle );

									// The address fills the bottom half across nearly the full
									// width, left-aligned. It is moved down by heightAddress and
									// then inset 10px horizontally and 2px vertically.
									containsRectangle = rect;
									containsRectangle.Width -= 1;
									containsRectangle.Height -= heightAmount;
									containsRectangle.Y += heightAmount;

									sf.Alignment = StringAlignment.Near;
									Rectangle relDisplayAddress = containsRectangle;
									relDisplayAddress.Y += heightAddress;
									relDisplayAddress.Inflate( -10, -2 );
									e.Graphics.DrawString( orderListViewItem.displayAddress, e.SubItem.Font, foreBrush, relDisplayAddress, sf );
								}
								break;
							case 3:
								try
								{
									Rectangle containsRectangle = rect;
									// The menu summary is drawn top-left in a box inset 5px on
									// each side, shortened with an ellipsis when it does not fit.
									containsRectangle.Inflate( new Size( -5, -5 ) );

									StringAlignment prev = sf.Alignment;
									sf.Alignment = StringAlignment.Near;
									sf.LineAlignment = StringAlignment.Near;
									sf.Trimming = StringTrimming.EllipsisCharacter;
									e.Graphics.DrawString( orderListViewItem.displayOrderMenuSummary, e.SubItem.Font, foreBrush, containsRectangle, sf );
									sf.Alignment = prev;
								}
								catch( Exception )
								{
								}
								break;
							case 4:
								try
								{
									if( mImageMap != null )
									{
										float aspect = (float)mImageMap.Width / (float)mImageMap.Height;
										// The map icon is scaled to about 31% of the cell width,
										// keeps its aspect ratio, and is centered like the column
										// 0 logo.
										float rate = 0.3114754f;
										int width = (int)(e.Bounds.Width * rate + 0.5f);
										int height = (int)((width / aspect) + 0.5f);
										int imageX = (e.Bounds.Width - width) / 2;
										int imageY = (e.Bounds.Height - height) / 2;

										System.Drawing.Drawing2D.InterpolationMode interpolationMode = e.Graphics.InterpolationMode;
										e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
										e.Graphics.DrawImage( mImageMap, e.Bounds.X + imageX, e.Bounds.Y + imageY, width, height );
										e.Graphics.InterpolationMode = interpolationMode;
									}
								}
								catch( Exception )
								{
								}
								break;
							case 5:
								try
								{
									if( mImageMap != null )
									{
										float aspect = (float)mImageOrderCopy.Width / (float)mImageOrderCopy.Height;
										// The copy icon is centered the same way, at about 35% of
										// the cell width.
										float rate = 0.3548387f;
										int width = (int)(e.Bounds.Width * rate + 0.5f);
										int height = (int)((width / aspect) + 0.5f);
										int imageX = (e.Bounds.Width - width) / 2;
										int imageY = (e.Bounds.Height - height) / 2;

										System.Drawing.Drawing2D.InterpolationMode interpolationMode = e.Graphics.InterpolationMode;
										e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
										e.Graphics.DrawImage( mImageOrderCopy, e.Bounds.X + imageX, e.Bounds.Y + imageY, width, height );
										e.Graphics.InterpolationMode = interpolationMode;
									}
								}
								catch( Exception )
								{
								}
								break;
							case 6:
								try
								{
									// Trimming is turned off here, so no ellipsis is added to this
									// column's text.
									sf.Trimming = StringTrimming.None;
									e.Graphics.DrawString( e.SubItem.Text, e.SubItem.Font, foreBrush, rect, sf );
								}
								catch( Exception )
								{
								}
								break;
							case 7:
								{
									// Starts from the sub-item's own text and colors. The checks
									// below override them in priority order, and only the first
									// match applies: the order type sub kind, then an assigned
									// DELIVERY_MAN, then a deliveryAgencyCall, then
									// displayOrderFrom 2 while the
									// DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY setting is
									// off.
									Color foreColor = e.SubItem.ForeColor;
									Color backColor = e.SubItem.BackColor;

									string text = e.SubItem.Text;
									if( orderListViewItem != null )
									{
										int orderFrom = OrderFrom.getFrom( orderListViewItem.ORDER_FROM );

										var orderTypeSub = DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType( orderListViewItem.ORDER_TYPE_SUB );

										if( orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.딜리버드 )
										{
											// A package flag of "P" replaces the label with the
											// package string on a fixed background color; other
											// orders of this kind keep the sub-item background
											// with white text.
											if( orderListViewItem.ORDER_PACKAGE_FLAG == "P" )
											{
												text = PackageOrderDefine.D_PACKAGE_P_STRING;
												foreColor = Color.FromArgb( 255, 255, 255 );
												backColor = Color.FromArgb( 0, 183, 183 );
											}
											else
											{
												text = DeliveryAppOrderPaper.getOrderTypeSubDisplayStringShort( orderTypeSub );
												foreColor = Color.FromArgb( 255, 255, 255 );
											}
										}
										else if( orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.TABLE오다좌 || orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.배달상점 )
										{
											text = DeliveryAppOrderPaper.getOrderTypeSubDisplayStringShort( orderTypeSub );
											foreColor = Color.FromArgb( 255, 255, 255 );
										}
										else if( string.IsNullOrEmpty( orderListViewItem.DELIVERY_MAN ) == false )
										{
											// An assigned delivery person shows the Sms status
											// label and background color from DeliveryAgencyCall,
											// keeping the sub-item fore color.
											backColor = DeliveryAgencyCall.getDeliveryAgencyCallStatusBackColor( DeliveryAgencyCall.Status.Sms );
											text = DeliveryAgencyCall.getDeliveryAgencyCallStatusString( DeliveryAgencyCall.Status.Sms );
										}
										else if( orderListViewItem.deliveryAgencyCall != null )
										{
											foreColor = orderListViewItem.deliveryAgencyCall.getDeliveryAgencyCallStatusForeColor();
											backColor = orderListViewItem.deliveryAgencyCall.getDeliveryAgencyCallStatusBackColor();
											text = orderListViewItem.deliveryAgencyCall.getDeliveryAgencyCallStatusString();
										}
										else if( orderListViewItem.displayOrderFrom == 2
											&& !MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY )
										{
											// This case shows a fixed label in red on a light red
											// background.
											backColor = Color.FromArgb( 255, 213, 213 );
											foreColor = Color.Red;
											text = "등록불가";
										}
									}

									sf.Alignment = StringAlignment.Center;

									// In a selected row, SelectedBackColor replaces the status
									// background and a fixed dark color replaces the text color,
									// so the status colors are hidden.
									using( SolidBrush orderTypeBrush = new SolidBrush( e.Item.Selected ? SelectedBackColor : backColor ) )
									{
										e.Graphics.FillRectangle( orderTypeBrush, e.Bounds );

										using( SolidBrush orderTypeTextBrush = new SolidBrush( e.Item.Selected ? Color.FromArgb( 0x2c, 0x3c, 0x50 ) : foreColor ) )
										{
											e.Graphics.DrawString( text, e.SubItem.Font, orderTypeTextBrush, rect, sf );
										}
									}
								}
								break;
							default:
								e.Graphics.DrawString( e.SubItem.Text, e.SubItem.Font, foreBrush, rect, sf );
								break;
							}
						}
					}

					// Column 7 gets the darker delivery pen; column 0 never reaches this line when
					// it draws a logo.
					e.Graphics.DrawRectangle( e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen, e.Bounds );
				}
			}
			catch( Exception )
			{
			}
		}
		/// <summary>
		/// Paints one cell in shop mode, with the same column-override check and StringFormat setup
		/// as the delivery painter. Every column gets the shared background fill and a simpler
		/// layout: column 0 right-aligned, column 1 left-aligned, columns 2 to 5 inset 5px, and
		/// column 6 showing the menu summary.
		/// </summary>
		private void drawSubItemShop( DrawListViewSubItemEventArgs e )
		{
			try
			{
				ListViewColumn column = GetColumn( e.ColumnIndex );
				if( column != null )
				{
					column.Draw( e );
				}
				else
				{
					V2OrderGoods orderGoods = e.Item.Tag as V2OrderGoods;
					// Only column 6 reads this item; if the Tag is not an OrderListViewItem, the
					// exception there is swallowed and the cell keeps only its background and
					// outline.
					OrderListViewItem orderListViewItem = e.Item.Tag as OrderListViewItem;

					Rectangle rect = e.Bounds;
					int heightAmount = (int)(rect.Height * 0.5f);
					int heightAddress = (int)(rect.Height * 0.05f);

					using( StringFormat sf = new StringFormat() { Alignment = getStringAlignment( ListView.Columns[e.ColumnIndex].TextAlign ), LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap } )
					{
						e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

						using( SolidBrush backgroundBrush = new SolidBrush( e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor ) )
						{
							e.Graphics.FillRectangle( backgroundBrush, e.Bounds );
						}

						using( SolidBrush foreBrush = new SolidBrush( e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor ) )
						{
							switch( e.ColumnIndex )
							{
							case 0:
								{
									StringAlignment prev = sf.Alignment;
									Rectangle rect2 = rect;

									sf.Alignment = StringAlignment.Far;
									sf.LineAlignment = StringAlignment.Center;
									e.Graphics.DrawString( e.SubItem.Text, e.SubItem.Font, foreBrush, rect2, sf );
									sf.Alignment = prev;
								}
								break;
							case 1:
								{
									StringAlignment prev = sf.Alignment;
									Rectangle rect2 = rect;

									sf.Alignment = StringAlignment.Near;
									sf.LineAlignment = StringAlignment.Center;
									e.Graphics.DrawString( e.SubItem.Text, e.SubItem.Font, foreBrush, rect2, sf );
									sf.Alignment = prev;
								}
								break;
							case 2:
								try
								{
									Rectangle containsRectangle = rect;
									containsRectangle.Inflate( new Size( -5, -5 ) );

									StringAlignment prev = sf.Alignment;
									sf.Alignment = StringAlignment.Far;
									sf.LineAlignment = StringAlignment.Center;
									// Clearing the format flags removes NoWrap, so this column's
									// text can wrap onto more lines and is trimmed at a character
									// boundary when it overflows.
									sf.Trimming = StringTrimming.Character;
									sf.FormatFlags = 0;
									e.Graphics.DrawString( e.SubItem.Text, e.SubItem.Font, foreBrush, containsRectangle, sf );
									sf.Alignment = prev;
								}
								catch( Exception )
								{
								}
								break;
							case 3:
								try
								{
									Rectangle containsRectangle = rect;
									containsRectangle.Inflate( new Size( -5, -5 ) );

									StringAlignment prev = sf.Alignment;
									sf.Alignment = StringAlignment.Far;
									sf.LineAlignment = StringAlignment.Center;
									e.Graphics.DrawString( e.SubItem.Text, e.SubItem.Font, foreBrush, containsRectangle, sf );
									sf.Alignment = prev;
								}
								catch( Exception )
								{
								}
								break;
							case 4:
								try
								{
									Rectangle containsRectangle = rect;
									containsRectangle.Inflate( new Size( -5, -5 ) );

									StringAlignment prev = sf.Alignment;
									sf.Alignment = StringAlignment.Far;
									sf.LineAlignment = StringAlignment.Center;
									e.Graphics.DrawString( e.SubItem.Text, e.SubItem.Font, foreBrush, containsRectangle, sf );
									sf.Alignment = prev;
								}
								catch( Exception )
								{
								}
								break;
							case 5:
								try
								{
									Rectangle containsRectangle = rect;
									containsRectangle.Inflate( new Size( -5, -5 ) );

									StringAlignment prev = sf.Alignment;
									sf.Alignment = StringAlignment.Center;
									sf.LineAlignment = StringAlignment.Center;
									e.Graphics.DrawString( e.SubItem.Text, e.SubItem.Font, foreBrush, containsRectangle, sf );
									sf.Alignment = prev;
								}
								catch( Exception )
								{
								}
								break;
							case 6:
								try
								{
									Rectangle containsRectangle = rect;
									containsRectangle.Inflate( new Size( -5, -5 ) );

									StringAlignment prev = sf.Alignment;
									sf.Alignment = StringAlignment.Near;
									sf.LineAlignment = StringAlignment.Near;
									sf.Trimming = StringTrimming.EllipsisCharacter;
									e.Graphics.DrawString( orderListViewItem.displayOrderMenuSummary, e.SubItem.Font, foreBrush, containsRectangle, sf );
									sf.Alignment = prev;
								}
								catch( Exception )
								{
								}
								break;
							default:
								e.Graphics.DrawString( e.SubItem.Text, e.SubItem.Font, foreBrush, rect, sf );
								break;
							}
						}
					}

					e.Graphics.DrawRectangle( e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen, e.Bounds );
				}
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// Dispatches on the mode fixed at construction; an unknown mode draws nothing.
		/// </summary>
		protected virtual void drawSubItem( DrawListViewSubItemEventArgs e )
		{
			try
			{
				if( _mode == MODE_DELIVERY )
				{
					drawSubItemDelivery( e );
				}
				else if( _mode == MODE_SHOP )
				{
					drawSubItemShop( e );
				}
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// Called by the base class for each sub-item. After the cell is painted, divider lines are
		/// drawn along its top and bottom edges in both modes, over any outline already there.
		/// </summary>
		protected override void OnDrawSubItem( object sender, DrawListViewSubItemEventArgs e )
		{
			try
			{
				drawSubItem( e );

				e.Graphics.DrawLine( mDividingLinePen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top );
				e.Graphics.DrawLine( mDividingLinePen, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom );
			}
			catch( Exception )
			{
			}
		}
	}
}
