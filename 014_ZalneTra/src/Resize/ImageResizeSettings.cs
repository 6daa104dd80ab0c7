/*
 * Describes one resize job for Factory: the image source, target size, how to fit it, whether and
 * where to crop the overlap, and JPEG quality. Constructors come in pairs, one taking a file path
 * and one an in-memory bitmap; each fills options it is not given with WidthAndHeight, no crop,
 * MiddleCenter and quality 90. A path constructor sets Image to null and a bitmap constructor sets
 * ImagePath to "", which is how GetBitmap picks its source. The parameterless default, which
 * Factory uses before setting each property, leaves quality at 0 and size at 0x0.
 */
namespace ZalneTra.Resize
{
    /// <summary>
    /// Struct for determining how to resize an image
    /// </summary>
    public struct ImageResizeSettings
    {
        #region Variables

        /// <summary>
        /// An empty string marks a bitmap-sourced entry; Factory's loop throws when it meets one.
        /// </summary>
        private string m_sImagePath;
        /// <summary>
        /// Used only when ImagePath is "", and then returned by GetBitmap as the same object.
        /// </summary>
        private System.Drawing.Bitmap m_bmpImage;
        /// <summary>
        /// Target box passed to Compute.ResizeDimensions and, when cropping, to Compute.CropRegion;
        /// a width or height of 0 makes Image.Resize return null.
        /// </summary>
        private System.Drawing.Size m_sResizeDimensions;
        private ResizeOptions m_eResizeOption;
        private bool m_blnCropOverlap;
        private System.Drawing.ContentAlignment m_eCropAlignment;
        /// <summary>
        /// Handed to the JPEG encoder's Quality parameter, where 0-100 applies; SaveToJpeg rejects
        /// 0, so a default-constructed entry must have this set before saving.
        /// </summary>
        private long m_lQuality;

        #endregion

        #region Properties

        public string ImagePath
        {
            set { m_sImagePath = value; }
            get { return m_sImagePath; }
        }
        public System.Drawing.Bitmap Image
        {
            set { m_bmpImage = value; }
            get { return m_bmpImage; }
        }
        public System.Drawing.Size ResizeDimensions
        {
            set { m_sResizeDimensions = value; }
            get { return m_sResizeDimensions; }
        }
        public ResizeOptions ResizeOption
        {
            set { m_eResizeOption = value; }
            get { return m_eResizeOption; }
        }
        public bool CropOverlap
        {
            set { m_blnCropOverlap = value; }
            get { return m_blnCropOverlap; }
        }
        public System.Drawing.ContentAlignment CropAlignment
        {
            set { m_eCropAlignment = value; }
            get { return m_eCropAlignment; }
        }
        public long Quality
        {
            set { m_lQuality = value; }
            get { return m_lQuality; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Smallest path form: only source and target size are given and every other option takes
        /// its default.
        /// </summary>
        public ImageResizeSettings(string sImagePath,
                                    System.Drawing.Size sResizeDimensions)
        {
            m_sImagePath = sImagePath;
            m_bmpImage = null;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = ResizeOptions.WidthAndHeight;
            m_blnCropOverlap = false;
            m_eCropAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            m_lQuality = 90;
        }
        /// <summary>
        /// Bitmap counterpart of the constructor above; ImagePath becomes "" so GetBitmap returns
        /// bmpImage.
        /// </summary>
        public ImageResizeSettings(System.Drawing.Bitmap bmpImage,
                                    System.Drawing.Size sResizeDimensions)
        {
            m_sImagePath = "";
            m_bmpImage = bmpImage;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = ResizeOptions.WidthAndHeight;
            m_blnCropOverlap = false;
            m_eCropAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            m_lQuality = 90;
        }

        /// <summary>
        /// Adds the resize option; cropping stays off.
        /// </summary>
        public ImageResizeSettings(string sImagePath,
                                    System.Drawing.Size sResizeDimensions,
                                    ResizeOptions eResizeOption)
        {
            m_sImagePath = sImagePath;
            m_bmpImage = null;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = eResizeOption;
            m_blnCropOverlap = false;
            m_eCropAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            m_lQuality = 90;
        }
        public ImageResizeSettings(System.Drawing.Bitmap bmpImage,
                                    System.Drawing.Size sResizeDimensions,
                                    ResizeOptions eResizeOption)
        {
            m_sImagePath = "";
            m_bmpImage = bmpImage;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = eResizeOption;
            m_blnCropOverlap = false;
            m_eCropAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            m_lQuality = 90;
        }

        /// <summary>
        /// Adds the crop flag; alignment stays MiddleCenter.
        /// </summary>
        public ImageResizeSettings(string sImagePath,
                                    System.Drawing.Size sResizeDimensions,
                                    ResizeOptions eResizeOption,
                                    bool blnCropOverlap)
        {
            m_sImagePath = sImagePath;
            m_bmpImage = null;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = eResizeOption;
            m_blnCropOverlap = blnCropOverlap;
            m_eCropAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            m_lQuality = 90;
        }
        public ImageResizeSettings(System.Drawing.Bitmap bmpImage,
                                    System.Drawing.Size sResizeDimensions,
                                    ResizeOptions eResizeOption,
                                    bool blnCropOverlap)
        {
            m_sImagePath = "";
            m_bmpImage = bmpImage;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = eResizeOption;
            m_blnCropOverlap = blnCropOverlap;
            m_eCropAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            m_lQuality = 90;
        }

        /// <summary>
        /// Adds crop alignment; quality stays 90.
        /// </summary>
        public ImageResizeSettings(string sImagePath,
                                    System.Drawing.Size sResizeDimensions,
                                    ResizeOptions eResizeOption,
                                    bool blnCropOverlap,
                                    System.Drawing.ContentAlignment eCropAlignment)
        {
            m_sImagePath = sImagePath;
            m_bmpImage = null;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = eResizeOption;
            m_blnCropOverlap = blnCropOverlap;
            m_eCropAlignment = eCropAlignment;
            m_lQuality = 90;
        }
        public ImageResizeSettings(System.Drawing.Bitmap bmpImage,
                                    System.Drawing.Size sResizeDimensions,
                                    ResizeOptions eResizeOption,
                                    bool blnCropOverlap,
                                    System.Drawing.ContentAlignment eCropAlignment)
        {
            m_sImagePath = "";
            m_bmpImage = bmpImage;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = eResizeOption;
            m_blnCropOverlap = blnCropOverlap;
            m_eCropAlignment = eCropAlignment;
            m_lQuality = 90;
        }
        /// <summary>
        /// Fullest form, with quality explicit as well.
        /// </summary>
        public ImageResizeSettings(string sImagePath,
                                    System.Drawing.Size sResizeDimensions,
                                    ResizeOptions eResizeOption,
                                    bool blnCropOverlap,
                                    System.Drawing.ContentAlignment eCropAlignment,
                                    long lQuality)
        {
            m_sImagePath = sImagePath;
            m_bmpImage = null;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = eResizeOption;
            m_blnCropOverlap = blnCropOverlap;
            m_eCropAlignment = eCropAlignment;
            m_lQuality = lQuality;
        }
        public ImageResizeSettings(System.Drawing.Bitmap bmpImage,
                                    System.Drawing.Size sResizeDimensions,
                                    ResizeOptions eResizeOption,
                                    bool blnCropOverlap,
                                    System.Drawing.ContentAlignment eCropAlignment,
                                    long lQuality)
        {
            m_sImagePath = "";
            m_bmpImage = bmpImage;
            m_sResizeDimensions = sResizeDimensions;
            m_eResizeOption = eResizeOption;
            m_blnCropOverlap = blnCropOverlap;
            m_eCropAlignment = eCropAlignment;
            m_lQuality = lQuality;
        }

        #endregion

        public System.Drawing.Bitmap GetBitmap()
        {
            // Any path other than "" takes the file branch, a null path included; each call loads
            // a new Bitmap, so two calls give two separate objects, and GDI+ keeps the file open
            // until that bitmap is disposed.
            if (ImagePath != "") return new System.Drawing.Bitmap(ImagePath);
            else return this.Image;
        }
    }
}
