/*
 * Carries one progress report from Factory's resize loop to FactoryProcessChanged handlers:
 * percentage, 1-based image number, total, skipped count, output file name and the resized bitmap.
 * As a struct it is copied on each hand-off and boxed when it travels as the worker's UserState.
 */
using System;
using System.Drawing;

namespace ZalneTra.Resize
{
    /// <summary>
    /// Struct for reporting the progress of a resize operation
    /// </summary>
    public struct ImageResizeProgress
    {
        #region Variables

        private Bitmap m_bmpOutput;
        private string m_strFileName;
        private int m_iProgress;
        private int m_iTotal;
        private int m_iCurrent;
        private int m_iSkipped;
        #endregion

        #region Properties

        public int Skipped
        {
            set { m_iSkipped = value; }
            get { return m_iSkipped; }
        }

        /// <summary>
        /// Whole percent from 0 to 100, floored by integer division.
        /// </summary>
        public int Progress
        {
            set { m_iProgress = value; }
            get { return m_iProgress; }
        }

        public string FileName
        {
            set { m_strFileName = value; }
            get { return m_strFileName; }
        }
        public Bitmap BitmapOut
        {
            set { m_bmpOutput = value; }
            get { return m_bmpOutput; }
        }

        public int TotalImages
        {
            set { m_iTotal = value; }
            get { return m_iTotal; }
        }
        public int CurrentImage
        {
            set { m_iCurrent = value; }
            get { return m_iCurrent; }
        }
        #endregion 
    }
}
