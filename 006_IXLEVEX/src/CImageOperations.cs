using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

public static class CImageOperations
{

  /// <summary>
  /// With blnFitAll, the result is scaled to fit inside sMaxSize. Otherwise it is scaled and then
  /// cut to the rectangle from NewCropArea.
  /// </summary>
  public static Bitmap ResizeImage(Size sMaxSize, Bitmap objOriginal, bool blnFitAll)
  {
    Size sNew = NewDimensions(sMaxSize, objOriginal.Size, blnFitAll);
    Bitmap objNewImage;
    if (blnFitAll == true)
    {
      objNewImage = new Bitmap((Image)objOriginal, sNew);
    }
    else
    {
      Bitmap objNewImageUnSized = new Bitmap((Image)objOriginal, sNew);
      Rectangle rec = NewCropArea(sMaxSize, sNew);
      objNewImage = objNewImageUnSized.Clone(rec, objNewImageUnSized.PixelFormat);
    }
    return objNewImage;
  }

  /// <summary>
  /// With blnFitAll, uses the smaller of the two ratios (otherwise the larger, so both sides cover the maximum), so both sides stay within the maximum while keeping the
  /// aspect ratio. For example, 800x600 into 200x200 gives ratios 0.25 and 0.333, so the result is
  /// 200x150.
  /// </summary>
  public static Size NewDimensions(Size sMaxSize, Size sOriginal, bool blnFitAll)
  {
    int intOldWidth = sOriginal.Width;
    int intOldHeight = sOriginal.Height;
    int intMaxWidth = sMaxSize.Width;
    int intMaxHeight = sMaxSize.Height;
    float fltResize = 0;
    float fltXResize = 0;
    float fltYResize = 0;

    fltXResize = (float)intMaxWidth / (float)intOldWidth;
    fltYResize = (float)intMaxHeight / (float)intOldHeight;

    if (blnFitAll ? fltYResize < fltXResize : fltYResize > fltXResize)
    {
      fltResize = fltYResize;
    }
    else
    {
      fltResize = fltXResize;
    }

    // With blnFitAll the cast truncates, so a side can end up one pixel short of the maximum.
    int intNewWidth = blnFitAll ? (int)(intOldWidth * fltResize) : (int)Math.Round(intOldWidth * fltResize);
    int intNewHeight = blnFitAll ? (int)(intOldHeight * fltResize) : (int)Math.Round(intOldHeight * fltResize);
    return new Size(intNewWidth, intNewHeight);
  }

  /// <summary>
  /// Centres the crop on the axis that overshoots the most. Half the overshoot is cut from each
  /// side.
  /// </summary>
  public static Rectangle NewCropArea(Size sMaxSize, Size sNewSize)
  {
    int intXDis = sNewSize.Width - sMaxSize.Width;
    int intYDis = sNewSize.Height - sMaxSize.Height;

    int intX;
    int intWidth;
    int intY;
    int intHeight;

    // For example, new 200x150 against max 200x200 gives XDis 0 and YDis -50. That takes the next
    // branch with X 0, width 200, Y 0 and height 150.
    if (intXDis < intYDis)
    {
      intX = 0;
      intWidth = sNewSize.Width;
      intY = intYDis / 2;
      intHeight = sMaxSize.Height;
    }
    else if (intXDis > intYDis)
    {
      intX = intXDis / 2;
      intWidth = sMaxSize.Width;
      intY = 0;
      intHeight = sNewSize.Height;
    }
    else
    {
      intX = 0;
      intWidth = sMaxSize.Width;
      intY = 0;
      intHeight = sMaxSize.Height;
    }

    return new Rectangle(intX, intY, intWidth, intHeight);
  }

  /// <summary> 
  /// Save an image as a jpeg image, with the given quality 
  /// </summary> 
  /// <param name="strFullName">Path to which the image would be saved.</param> 
  /// <param name="intCompression">An integer from 0 to 100, with 100 being the 
  /// highest quality</param>
  public static void SaveJpegImage(Image objImage, string strFullName, long intCompression)
  {
    EncoderParameters codecParameter = new EncoderParameters(1);
    EncoderParameter parameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, intCompression);
    codecParameter.Param[0] = parameter;


    // Throws if no JPEG encoder is found, since GetImageCodecInfo then returns null.
    objImage.Save(strFullName, GetImageCodecInfo(System.Drawing.Imaging.ImageFormat.Jpeg), codecParameter);
  }

  /// <summary> 
  /// Returns the image encoder for the given image format 
  /// </summary> 
  public static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
  {
    // Returns the first installed encoder whose format GUID matches, or null when none does.
    ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

    foreach (ImageCodecInfo encoder in encoders)
    {
      if (encoder.FormatID == format.Guid)
      {
        return encoder;
      }
    }
    return null;
  }
}
