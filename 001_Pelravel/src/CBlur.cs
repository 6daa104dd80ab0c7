/*
 * Renders text with a soft halo or an offset shadow using GDI+. The three image methods measure
 * the string on a screen Graphics and draw it once, in a faint version of backColour, into a
 * buffer bitmap. They stamp that buffer many times at small offsets into a larger bitmap, so the
 * faint copies pile up into a halo, then write the string in foreColour on top. ShadowedText and
 * VerticalShadowedText instead draw straight onto the caller's Graphics, stacking offset copies
 * beneath the final text. Each image method returns a new Bitmap that the caller then holds.
 */
using System;
using System.Drawing;

namespace Pelravel
{
	/// <summary>
	/// Summary description for CBlur.
	/// </summary>
	public class CBlur
	{
		public Image blurText(string str,Font ft,Color foreColour,Color backColour,int blurAmount)
		{
			Bitmap		bmpResult	= null;

			// This Graphics is used only to measure the string before any bitmap exists to draw
			// on.
			using (Graphics gfx			= Graphics.FromHwnd(IntPtr.Zero))
			{
				SizeF imageSize			= gfx.MeasureString(str,ft);
				Bitmap buffer			= new Bitmap((int)imageSize.Width, (int)imageSize.Height);
				Graphics gfx2			= Graphics.FromImage(buffer);
				gfx2.SmoothingMode		= System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				gfx2.InterpolationMode	= System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
   				gfx2.TextRenderingHint	= System.Drawing.Text.TextRenderingHint.AntiAliasGridFit ;
				gfx2.DrawString(str,ft,new SolidBrush(Color.FromArgb(20,backColour.R,backColour.G,backColour.B)),new PointF(0,0));
				// The output grows by blurAmount in each direction so the shifted stamps fit. With
				// blurAmount 4 there are 25 stamps at offsets 0..4 on both axes, and the final
				// text at (2,2) sits in the middle of that spread; integer division also puts it
				// at (2,2) for 5.
				bmpResult				= new Bitmap(buffer.Width + blurAmount,buffer.Height + blurAmount);
				using (Graphics gfx3	= Graphics.FromImage(bmpResult))
				{
					for (int x=0;x<=blurAmount;x++)
					{
						for (int y=0;y<=blurAmount;y++)
						{
							gfx3.DrawImageUnscaled(buffer,x,y);
						}
					}
					gfx3.DrawString(str,ft,new SolidBrush(foreColour),new PointF(blurAmount/2,blurAmount/2));
				}
			}
			return bmpResult;
		}
		public Image blurVerticalText(string str,Font ft,Color foreColour,Color backColour,int blurAmount)
		{
			Bitmap		bmpResult	= null;

			using (Graphics gfx			= Graphics.FromHwnd(IntPtr.Zero))
			{
				SizeF			imageSize			= gfx.MeasureString(str,ft);
				// Width and height are swapped because MeasureString measured the horizontal
				// layout, while the text here is drawn with DirectionVertical.
				Bitmap			buffer				= new Bitmap((int)imageSize.Height, (int)imageSize.Width);
				Graphics		gfx2				= Graphics.FromImage(buffer);
				gfx2.SmoothingMode					= System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				gfx2.InterpolationMode				= System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
				gfx2.TextRenderingHint				= System.Drawing.Text.TextRenderingHint.AntiAliasGridFit ;
				StringFormat 	stringFormat		= new StringFormat(StringFormatFlags.DirectionVertical);

				gfx2.DrawString(str,ft,new SolidBrush(Color.FromArgb(20,backColour.R,backColour.G,backColour.B)),new PointF(0,0),stringFormat);
				bmpResult							= new Bitmap(buffer.Width + blurAmount,buffer.Height + blurAmount);

				using (Graphics gfx3	= Graphics.FromImage(bmpResult))
				{
					for (int x=0;x<=blurAmount;x++)
					{
						for (int y=0;y<=blurAmount;y++)
						{
							gfx3.DrawImageUnscaled(buffer,x,y);
						}
					}
					gfx3.DrawString(str,ft,new SolidBrush(foreColour),new PointF(blurAmount/2,blurAmount/2),stringFormat);
				}
			}
			return bmpResult;
		}
		public Image sideBlurText(string str,Font ft,Color foreColour,Color backColour,int blurAmount)
		{
			Bitmap		bmpResult	= null;

			using (Graphics gfx			= Graphics.FromHwnd(IntPtr.Zero))
			{
				SizeF imageSize			= gfx.MeasureString(str,ft);
				Bitmap buffer			= new Bitmap((int)imageSize.Width, (int)imageSize.Height);
				Graphics gfx2			= Graphics.FromImage(buffer);
				gfx2.SmoothingMode		= System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				gfx2.InterpolationMode	= System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
   				gfx2.TextRenderingHint	= System.Drawing.Text.TextRenderingHint.AntiAliasGridFit ;
				gfx2.DrawString(str,ft,new SolidBrush(Color.FromArgb(16,backColour.R,backColour.G,backColour.B)),new PointF(0,0));
				bmpResult				= new Bitmap(buffer.Width + blurAmount,buffer.Height + blurAmount);
				using (Graphics gfx3	= Graphics.FromImage(bmpResult))
				{
					// Stamps spread horizontally only, at x from 0 to blurAmount+5 and a fixed y
					// of blurAmount/2. The inner loop repeats each stamp four times at the same
					// spot to deepen it. Stamps beyond x = blurAmount are partly cut off at the
					// right edge of the output.
					for (int x=0;x<=blurAmount+5;x++)
					{
						for (int y=0;y<=3;y++)
						{
							gfx3.DrawImageUnscaled(buffer,x,blurAmount / 2);
						}
					}
					gfx3.DrawString(str,ft,new SolidBrush(foreColour),new PointF(blurAmount/2,blurAmount/2));
				}
			}
			return bmpResult;
		}
		public void ShadowedText(Point pt,Font ft,string str,Color colorA,Color colorB,Graphics gr)
		{
			SizeF			sizeText	= gr.MeasureString(str,ft);
			SolidBrush		rightbrush	= new SolidBrush(colorB);

			// Draws colorA at offsets 0, 1 and 2 on both axes, then colorB at pt on top. The
			// colorA copies therefore show as a two-pixel diagonal shadow to the lower right.
			for(int i = 0;i < 3;i++)
			{
				gr.DrawString(str,ft,new SolidBrush(colorA),new Point(pt.X + i,pt.Y + i));
			}
			gr.DrawString(str,ft,rightbrush,new Point(pt.X,pt.Y));
		}
		public void	VerticalShadowedText(Point pt,Font ft,string str,Color colorA,Color colorB,Graphics gr)
		{
			SizeF			sizeText			= gr.MeasureString(str,ft);
			SolidBrush		rightbrush			= new SolidBrush(colorB);
			StringFormat 	stringFormat		= new StringFormat(StringFormatFlags.DirectionVertical);

			// Same three diagonal colorA copies as ShadowedText, laid out with DirectionVertical.
			for(int i = 0;i < 3;i++)
			{
				gr.DrawString(str,ft,new SolidBrush(colorA),new Point(pt.X + i,pt.Y + i),stringFormat);
			}
			gr.DrawString(str,ft,rightbrush,new Point(pt.X,pt.Y),stringFormat);
		}
	}
}
