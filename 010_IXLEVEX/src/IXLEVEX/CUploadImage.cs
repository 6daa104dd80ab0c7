/*
 * Scales an image down to fit a bounding box and saves it as JPEG, as a larger copy or as a
 * thumbnail, both through SaveScaled. Callers pass full source and destination paths. The
 * constructor's directory is only created and is never joined to those paths. After each save the
 * bare destination file name is kept, so a later upload step can read LastResizedFileName and
 * LastThumbFileName.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace IXLEVEX
{
    /// <summary>
    /// Prepares an image for upload: a resized copy and a thumbnail, each scaled to fit its
    /// bounds with the aspect ratio kept, written as JPEG. The names of the files last written
    /// (without the directory) are kept for the upload that follows.
    /// </summary>
    public class CUploadImage
    {
        private readonly string m_sDirectory;

        public CUploadImage(string sDirectory)
        {
            m_sDirectory = sDirectory;
            // The thumbnail defaults are half the resized ones (260 x 330 against 130 x 165). All
            // four can be changed before saving.
            MaxResizedWidth = 260;
            MaxResizedHeight = 330;
            ThumbWidth = 130;
            ThumbHeight = 165;
        }

        public int MaxResizedWidth { get; set; }
        public int MaxResizedHeight { get; set; }
        public int ThumbWidth { get; set; }
        public int ThumbHeight { get; set; }

        public string LastResizedFileName { get; private set; }
        public string LastThumbFileName { get; private set; }

        public void SaveResized(string sSourceFile, string sDestinationFile)
        {
            SaveScaled(sSourceFile, sDestinationFile, MaxResizedWidth, MaxResizedHeight);
            // This is set only after SaveScaled returns, so a save that throws keeps the previous
            // name. Backslashes become the platform separator first, so a Windows-style path still
            // yields only its last segment where backslash is an ordinary character.
            LastResizedFileName = Path.GetFileName(sDestinationFile.Replace('\\', Path.DirectorySeparatorChar));
        }

        public void SaveThumbnail(string sSourceFile, string sDestinationFile)
        {
            SaveScaled(sSourceFile, sDestinationFile, ThumbWidth, ThumbHeight);
            LastThumbFileName = Path.GetFileName(sDestinationFile.Replace('\\', Path.DirectorySeparatorChar));
        }

        private void SaveScaled(string sSourceFile, string sDestinationFile, int iMaxWidth, int iMaxHeight)
        {
            if (!string.IsNullOrEmpty(m_sDirectory))
            {
                Directory.CreateDirectory(m_sDirectory);
            }

            using (Image objSource = Image.FromFile(sSourceFile))
            {
                // The smaller ratio makes the whole image fit. For example, 520 x 500 into 260 x
                // 330 gives min(0.5, 0.66) = 0.5, which produces 260 x 250.
                double dblScale = Math.Min((double)iMaxWidth / objSource.Width, (double)iMaxHeight / objSource.Height);
                // Images that already fit are never enlarged.
                if (dblScale > 1)
                {
                    dblScale = 1;
                }
                // Rounding gives 0 for a very thin image, for example 1000 x 1 scaled by 0.26. The
                // floor of 1 keeps the Bitmap size valid.
                int iWidth = Math.Max(1, (int)Math.Round(objSource.Width * dblScale));
                int iHeight = Math.Max(1, (int)Math.Round(objSource.Height * dblScale));

                using (Bitmap objTarget = new Bitmap(iWidth, iHeight))
                {
                    using (Graphics g = Graphics.FromImage(objTarget))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        // The white fill shows wherever the source is transparent, since JPEG has
                        // no alpha channel.
                        g.Clear(Color.White);
                        g.DrawImage(objSource, 0, 0, iWidth, iHeight);
                    }
                    objTarget.Save(sDestinationFile, ImageFormat.Jpeg);
                }
            }
        }
    }
}
