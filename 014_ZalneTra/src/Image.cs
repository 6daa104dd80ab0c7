using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZalneTra
{
    /// <summary>
    /// Wraps one bitmap; instance methods replace it with the static result and return this for
    /// chaining.
    /// </summary>
    public class Image
    {
        #region Properties

        private System.Drawing.Bitmap m_bmpSource;
        public System.Drawing.Bitmap BitmapSource
        {
            set { m_bmpSource = value; }
            get { return m_bmpSource; }
        }
        #endregion

        #region Constructors

        public Image(System.Drawing.Bitmap bmpSource)
        {
            m_bmpSource = bmpSource;
        }
        #endregion

        #region Instance Methods Resize
        public Image Resize(System.Drawing.Size sDimensions)
        {
            m_bmpSource = Resize(m_bmpSource, sDimensions);

            return this;
        }
        public Image Resize(System.Drawing.Size sDimensions, Resize.ResizeOptions eResizeOption)
        {
            m_bmpSource = Resize(m_bmpSource, sDimensions, eResizeOption);

            return this;
        }
        public Image Resize(System.Drawing.Size sDimensions, Resize.ResizeOptions eResizeOption,
                            System.Drawing.Drawing2D.InterpolationMode eResizeFilter )
        {
            m_bmpSource = Resize(m_bmpSource, sDimensions, eResizeOption, eResizeFilter);

            return this;
        }

        public static Bitmap Resize(Bitmap bmpSource, Size sDimensions)
        {
            return Resize( bmpSource, sDimensions, ZalneTra.Resize.ResizeOptions.WidthAndHeight);
        }
        public static Bitmap Resize(Bitmap bmpSource, Size sDimensions, Resize.ResizeOptions eResizeOption)
        {
            return Resize(bmpSource, sDimensions, eResizeOption,
                            System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
        }
        public static Bitmap Resize(Bitmap bmpSource, Size sDimensions, Resize.ResizeOptions eResizeOption,
                                    System.Drawing.Drawing2D.InterpolationMode eResizeFilter)
        {
            if (bmpSource == null) return null;

            // A zero width or height gives null instead of an empty bitmap; callers chaining on
            // the result must handle that.
            if (sDimensions.Width * sDimensions.Height == 0) return null;

            // No Resize needed since it does not change the image at all
            if (eResizeOption == ZalneTra.Resize.ResizeOptions.None) return bmpSource;

            // Compute the new dimensions to resize the image to
            Size sNewDimensions = ZalneTra.Resize.Compute.
                                    ResizeDimensions(bmpSource.Size, sDimensions, eResizeOption);

            // Create a new Bitmap to draw the resized image onto
            Bitmap bmpOutput = new Bitmap(sNewDimensions.Width, sNewDimensions.Height);

            // Create the Graphics control to draw the desired image
            Graphics gOutput = Graphics.FromImage(bmpOutput);

            // Set the type interpolation to use for the image drawing
            gOutput.InterpolationMode = eResizeFilter;

            // Draw the resized image onto the empty canvas
            gOutput.DrawImage(bmpSource, new Rectangle(new Point(0,0),sNewDimensions));
            gOutput.Dispose();

            return bmpOutput;
        }
        #endregion
        #region Instance Methods Crop
        public Image Crop(System.Drawing.Size sCropDimensions, System.Drawing.ContentAlignment eCropAlignment)
        {
            m_bmpSource = Crop(m_bmpSource, sCropDimensions, eCropAlignment);

            return this; 
        }
        public Image Crop(Rectangle rCropRegion)
        {
            m_bmpSource = Crop(m_bmpSource, rCropRegion);

            return this;
        }

        public static Bitmap Crop(Bitmap bmpSource, Size sCropDimensions,
                                    System.Drawing.ContentAlignment eCropAlignment)
        {
            if (bmpSource == null) return null;
            if (sCropDimensions.Width * sCropDimensions.Height == 0) return null;

            var sRegion = ZalneTra.Resize.Compute.CropRegion(bmpSource.Size, sCropDimensions, eCropAlignment);
            return Crop(bmpSource, sRegion);
        }
        public static Bitmap Crop(Bitmap bmpSource, Rectangle rCropRegion)
        {
            if (bmpSource == null) return null;
            if ( rCropRegion.Width * rCropRegion.Height == 0) return null;

            // A region reaching past the right or bottom edge gives null rather than a clipped
            // crop.
            if (rCropRegion.X + rCropRegion.Width > bmpSource.Width) return null;
            if (rCropRegion.Y + rCropRegion.Height > bmpSource.Height) return null;

            // Clone keeps the source pixel format and returns a new bitmap; the source is left
            // unchanged.
            return bmpSource.Clone( rCropRegion, bmpSource.PixelFormat);
        }
        #endregion

        #region Instance Methods Output
        public bool SaveToJpeg(string strFullName)
        {
            return SaveToJpeg(m_bmpSource, strFullName, true, 90);
        }
        public bool SaveToJpeg(string strFullName, bool blnOverride)
        {
            return SaveToJpeg(m_bmpSource, strFullName, blnOverride, 90);
        }
        public bool SaveToJpeg(string strFullName, bool blnOverride, long intQuality)
        {
            return SaveToJpeg(m_bmpSource, strFullName, blnOverride, intQuality);
        }

        public static bool SaveToJpeg(System.Drawing.Image objSource, string strFullName)
        {
            return SaveToJpeg(objSource, strFullName, true, 90);
        }
        public static bool SaveToJpeg(System.Drawing.Image objSource, string strFullName, bool blnOverride)
        {
            return SaveToJpeg(objSource, strFullName, blnOverride, 90);
        }
        /// <summary>
        /// Save the Source image to the specified full file name in JPEG format.
        /// </summary>
        /// <param name="objSource"> The Source Image to save to the file system.</param>
        /// <param name="strFullName"> The Full file name of the JPEG saved</param>
        /// <param name="blnOverride"> If this is true, and the file already exists, it will be overwriten</param>
        /// <param name="intQuality"> The Quality of the JPEG to save from 0-100 , 100 being highest </param>
        public static bool SaveToJpeg(System.Drawing.Image objSource, string strFullName, bool blnOverride, long intQuality)
        {
            // Input Testing -----------------------------------------------------
            if (objSource == null)
            {
                throw new ArgumentNullException("The Source bitmat cannot be null");
            }
            if (strFullName == "")
            {
                throw new ArgumentException("The File name to save to cannot be emtpy");
            }
            // Only zero is rejected; other values are passed to the encoder unchecked.
            if (intQuality == 0)
            {
                throw new ArgumentException("The quality argument cannot be zero, must ge greater than 0");
            }
            // Test if we can override the files, otherwise throw a file already exist error
            if (!blnOverride)
            {
                if( System.IO.File.Exists(strFullName ) )
                {
                    throw new Exception("The file already exists, set blnOverride to true to allow override: " + strFullName );
                }
            }

            // ENCODE PARAMETERS --------------------------------------------------
            var encodeParams = new EncoderParameters(1);

            //  Create a parameter to set the encoder function 
            //  We are trying to set the Quality of the image,
            //  so we set the Encoder to Quality, so valid values are between 0-100
            var param = new EncoderParameter(
                System.Drawing.Imaging.Encoder.Quality, intQuality);

            // Set the parameter to the Encoder
            encodeParams.Param[0] = param;

            // GET THE CODEC TO USE ----------------------------------------------
            objSource.Save(strFullName, GetImageCodecInfo(ImageFormat.Jpeg ), encodeParams);

            // Returns true on every normal path; failures surface as exceptions.
            return true;
        }

        public bool SaveToPng(string strFullName, bool blnOverride)
        {
            return SaveToPng(m_bmpSource, strFullName, blnOverride);
        }
        public static bool SaveToPng(System.Drawing.Image objSource, string strFullName, bool blnOverride)
        {
            // Input Testing -----------------------------------------------------
            if (objSource == null)
            {
                throw new ArgumentNullException("The Source bitmat cannot be null");
            }
            if (strFullName == "")
            {
                throw new ArgumentException("The File name to save to cannot be emtpy");
            }
            // Test if we can override the files, otherwise throw a file already exist error
            if (!blnOverride)
            {
                if (System.IO.File.Exists(strFullName))
                {
                    throw new Exception("The file already exists, set blnOverride to true to allow override: " + strFullName);
                }
            }

            // SAVE TO FILE SYSTEM -----------------------------------------------
            objSource.Save(strFullName, System.Drawing.Imaging.ImageFormat.Png);

            return true;
        }
        private static ImageCodecInfo GetImageCodecInfo(System.Drawing.Imaging.ImageFormat format)
        {
            // first get all the available coded info
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

            // search the list based on the format specified.
            foreach ( ImageCodecInfo codec in codecs)
            {
                // Matches the encoder by format GUID, since a format cannot be used directly as
                // codec info.
                if( codec.FormatID == format.Guid)
                {
                    // return the first codec that matches
                    return codec;
                }
            }

            // no alternatives, terminate - should not happen
            throw new Exception( "The provided Image Format does not exist on the current system" );
        }

        #endregion
    }
}
