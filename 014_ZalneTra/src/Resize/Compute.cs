/*
 * Computes target sizes and rectangles for scaling, cropping and aligning images, using plain
 * static arithmetic on System.Drawing sizes. ResizeDimensions turns a source size, a target box
 * and a ResizeOptions mode into a new size plus the scale ratio it used, and ResizeRegion applies
 * a ratio to a rectangle. The CropRegion overloads default to MiddleCenter and size clamping.
 * AlignImage reuses CropRegion without clamping. MergeRegions gives the size needed to hold two
 * rectangles measured from the origin.
 */
using System;
using System.Drawing;
namespace ZalneTra.Resize
{
    public static class Compute
    {
        public static Size ResizeDimensions(System.Drawing.Size sNormalDimensions, System.Drawing.Size sResizeDimensions, ZalneTra.Resize.ResizeOptions eResizeOption)
        {
            double ResizeDimensions = 0;
            // Discards the ratio from the full overload and returns only the size.
            return ZalneTra.Resize.Compute.ResizeDimensions(sNormalDimensions, sResizeDimensions, eResizeOption, out ResizeDimensions);
        }
        /// <summary>
        /// Scales both sides by one ratio so the aspect stays fixed; for a source of 800x600 and a
        /// box of 400x400, dblW is 0.5 and dblH about 0.667, so WidthAndHeight gives 400x300 and
        /// WidthOrHeight gives 533x400.
        /// </summary>
        public static Size ResizeDimensions(System.Drawing.Size sNormalDimensions, System.Drawing.Size sResizeDimensions, ZalneTra.Resize.ResizeOptions eResizeOption, out double dblResizeRatio)
        {
            int iNewWidth = 0;
            int iNewHeight = 0;
            // The ratio stays 1 on every early return, including the zero-area ones below.
            dblResizeRatio = 1;
            // A zero side in either the source or the box yields 0x0 instead of computing a ratio.
            if ((sNormalDimensions.Width * sNormalDimensions.Height) == 0)
            {
                return new System.Drawing.Size(0, 0);
            }
            if ((sResizeDimensions.Width * sResizeDimensions.Height) == 0)
            {
                return new System.Drawing.Size(0, 0);
            }
            if (eResizeOption == ZalneTra.Resize.ResizeOptions.None)
            {
                return sNormalDimensions;
            }
            double dblW = System.Convert.ToDouble((sResizeDimensions.Width / (double)sNormalDimensions.Width));
            double dblH = System.Convert.ToDouble((sResizeDimensions.Height / (double)sNormalDimensions.Height));
            switch (eResizeOption)
            {
                case ZalneTra.Resize.ResizeOptions.None:
                    dblResizeRatio = 1;
                    break;
                case ZalneTra.Resize.ResizeOptions.WidthOnly:
                    dblResizeRatio = dblW;
                    break;
                case ZalneTra.Resize.ResizeOptions.HeightOnly:
                    dblResizeRatio = dblH;
                    break;
                case ZalneTra.Resize.ResizeOptions.WidthAndHeight:
                    // The smaller ratio keeps both sides within the box.
                    dblResizeRatio = System.Math.Min(dblW, dblH);
                    break;
                case ZalneTra.Resize.ResizeOptions.WidthOrHeight:
                    // The larger ratio makes the result cover the box, so one side may exceed it.
                    dblResizeRatio = System.Math.Max(dblW, dblH);
                    break;
                default:
                    dblResizeRatio = 1;
                    break;
            }
            // Math.Round rounds midpoints to even here, so 2.5 becomes 2.
            iNewWidth = System.Convert.ToInt32(System.Math.Round(sNormalDimensions.Width * dblResizeRatio));
            iNewHeight = System.Convert.ToInt32(System.Math.Round(sNormalDimensions.Height * dblResizeRatio));
            return new System.Drawing.Size(iNewWidth, iNewHeight);
        }
        /// <summary>
        /// Multiplies position and size by the same ratio and rounds each separately, so the scaled
        /// right or bottom edge can be a pixel off from rounding that edge directly.
        /// </summary>
        public static Rectangle ResizeRegion(System.Drawing.Rectangle rNormalRegion, double dblRatio)
        {
            Rectangle resizeRegionRet = new Rectangle();
            resizeRegionRet.X = System.Convert.ToInt32(System.Math.Round(rNormalRegion.X * dblRatio));
            resizeRegionRet.Y = System.Convert.ToInt32(System.Math.Round(rNormalRegion.Y * dblRatio));
            resizeRegionRet.Width = System.Convert.ToInt32(System.Math.Round(rNormalRegion.Width * dblRatio));
            resizeRegionRet.Height = System.Convert.ToInt32(System.Math.Round(rNormalRegion.Height * dblRatio));
            return resizeRegionRet;
        }
        public static Rectangle CropRegion(System.Drawing.Size sNormalDimensions, System.Drawing.Size sCroppedDimensions)
        {
            return ZalneTra.Resize.Compute.CropRegion(sNormalDimensions, sCroppedDimensions, ContentAlignment.MiddleCenter);
        }
        public static Rectangle CropRegion(System.Drawing.Size sNormalDimensions, System.Drawing.Size sCroppedDimensions, ContentAlignment eAlignCropArea)
        {
            return ZalneTra.Resize.Compute.CropRegion(sNormalDimensions, sCroppedDimensions, eAlignCropArea, true);
        }
        /// <summary>
        /// Builds a rectangle of the cropped size, placed inside the source according to the
        /// alignment; an alignment outside the nine named values leaves both offsets at 0.
        /// </summary>
        public static Rectangle CropRegion(System.Drawing.Size sNormalDimensions, System.Drawing.Size sCroppedDimensions, ContentAlignment eAlignCropArea, bool blnAdjustSize)
        {
            bool blnLeft = (eAlignCropArea == ContentAlignment.TopLeft | eAlignCropArea == ContentAlignment.MiddleLeft | eAlignCropArea == ContentAlignment.BottomLeft);
            bool blnCenter = (eAlignCropArea == ContentAlignment.TopCenter | eAlignCropArea == ContentAlignment.MiddleCenter | eAlignCropArea == ContentAlignment.BottomCenter);
            bool blnRight = (eAlignCropArea == ContentAlignment.TopRight | eAlignCropArea == ContentAlignment.MiddleRight | eAlignCropArea == ContentAlignment.BottomRight);
            bool blnTop = (eAlignCropArea == ContentAlignment.TopLeft | eAlignCropArea == ContentAlignment.TopCenter | eAlignCropArea == ContentAlignment.TopRight);
            bool blnMiddle = (eAlignCropArea == ContentAlignment.MiddleLeft | eAlignCropArea == ContentAlignment.MiddleCenter | eAlignCropArea == ContentAlignment.MiddleRight);
            bool blnBottom = (eAlignCropArea == ContentAlignment.BottomLeft | eAlignCropArea == ContentAlignment.BottomCenter | eAlignCropArea == ContentAlignment.BottomRight);
            int iX = 0;
            int iWidth = sCroppedDimensions.Width;
            int iY = 0;
            int iHeight = sCroppedDimensions.Height;
            // Clamping keeps the rectangle within the source; without it a larger crop gets
            // negative offsets, e.g. a 150-wide crop centred in 100 starts at X -25.
            if (blnAdjustSize)
            {
                iWidth = System.Math.Min(sCroppedDimensions.Width, sNormalDimensions.Width);
                iHeight = System.Math.Min(sCroppedDimensions.Height, sNormalDimensions.Height);
            }
            if (blnLeft)
            {
                iX = 0;
            }
            else if (blnCenter)
            {
                // Integer division drops the odd pixel, so a 401-pixel gap gives X 200.
                iX = (sNormalDimensions.Width - iWidth) / 2;
            }
            else if (blnRight)
            {
                iX = sNormalDimensions.Width - iWidth;
            }
            if (blnTop)
            {
                iY = 0;
            }
            if (blnMiddle)
            {
                iY = (sNormalDimensions.Height - iHeight) / 2;
            }
            else if (blnBottom)
            {
                iY = sNormalDimensions.Height - iHeight;
            }
            return new Rectangle(iX, iY, iWidth, iHeight);
        }
        /// <summary>
        /// Places the image the same way as CropRegion but never shrinks it, so the result can
        /// extend past the area.
        /// </summary>
        public static Rectangle AlignImage(System.Drawing.Size sAreaSize, System.Drawing.Size sImageSize, ContentAlignment eAlignImage)
        {
            return ZalneTra.Resize.Compute.CropRegion(sAreaSize, sImageSize, eAlignImage, false);
        }
        /// <summary>
        /// Returns the width and height from the origin to the farthest right and bottom edges; for
        /// (10,0,50,20) and (0,5,30,40) that is 60x45.
        /// </summary>
        public static Size MergeRegions(Rectangle rRegion1, Rectangle rRegion2)
        {
            Size mergeRegionsRet = new Size();
            mergeRegionsRet.Width = System.Math.Max(rRegion1.Width + rRegion1.X, rRegion2.Width + rRegion2.X);
            mergeRegionsRet.Height = System.Math.Max(rRegion1.Height + rRegion1.Y, rRegion2.Height + rRegion2.Y);
            return mergeRegionsRet;
        }
    }
}
