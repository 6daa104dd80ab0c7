/*
 * Runs a batch of image resizes: each entry's image is loaded, resized to its target dimensions,
 * optionally cropped, and written as JPEG into OutputPath. Work is given either as paths plus
 * DefaultSettings, expanded into per-image settings when a run starts, or as a ready array of
 * settings. StartResize runs the loop on the caller's thread, while StartResizeAsync runs the same
 * loop on a BackgroundWorker; either way progress reaches FactoryProcessChanged, through the
 * worker's ProgressChanged in the async case. Property setters ignore writes while the worker is
 * busy, so a running batch keeps its inputs.
 */
using System;
using System.IO;
using System.Drawing;

namespace ZalneTra.Resize
{
    public class Factory
    {
        #region Events

        public delegate void FactoryProcessChangedHandler(Object sender, ImageResizeProgress e);
        public event FactoryProcessChangedHandler FactoryProcessChanged;

        /// <summary>
        /// Raised only for runs started with StartResizeAsync; the completion args carry an
        /// exception thrown by the loop in Error and a cancelled stop in Cancelled.
        /// </summary>
        public event System.ComponentModel.RunWorkerCompletedEventHandler FactoryWorkComplete;
        #endregion

        #region Properties

        private string[] m_arrImagePaths;
        public string[] ImagePaths
        {
            // New paths discard any settings array, so the next run rebuilds per-image settings
            // from DefaultSettings.
            set { if (m_workerResize == null || !m_workerResize.IsBusy)
                    {
                        m_arrImagePaths = value;
                        m_arrImageResizers = null;
                    }
            }
            get { return m_arrImagePaths; }
        }

        private ImageResizeSettings[] m_arrImageResizers;
        public ImageResizeSettings[] ImageToResize
        {
            set { if (m_workerResize == null || !m_workerResize.IsBusy)
                    {        
                        m_arrImageResizers = value;
                        // Clears the path list so InitializeResizers uses the supplied resizers
                        // as they are.
                        m_arrImagePaths = null;
                    }
            }
            get { return m_arrImageResizers; }
        }

        /// <summary>
        /// Read only by InitializeResizers when paths are given; being a struct it is never null,
        /// and the array constructor leaves it at its default with zero size and quality.
        /// </summary>
        private ImageResizeSettings m_objDefaultSettings;
        public ImageResizeSettings DefaultSettings
        {
            set { if (m_workerResize == null || !m_workerResize.IsBusy) m_objDefaultSettings = value; }
            get { return m_objDefaultSettings; }
        }

        private string m_sOutputPath;
        public string OutputPath
        {
            set { if (m_workerResize == null || !m_workerResize.IsBusy) m_sOutputPath = value; }
            get { return m_sOutputPath; }
        }

        private bool m_blnOverride;
        public bool OverrideFiles
        {
            set { if (m_workerResize == null || !m_workerResize.IsBusy) m_blnOverride = value; }
            get { return m_blnOverride; }
        }
        #endregion

        #region Constructors

        public Factory(string[] arrImagePaths, ImageResizeSettings objSettings)
        {
            m_arrImagePaths = arrImagePaths;

            m_objDefaultSettings = objSettings;
        }

        public Factory(ImageResizeSettings[] arrImageResizers)
        {
            m_arrImageResizers = arrImageResizers;
        }
        #endregion

        #region Background Worker

        /// <summary>
        /// Null until the first StartResizeAsync; each call to that method replaces it with a new
        /// worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_workerResize;

        public void StartResizeAsync(string strOutputPath, bool blnOverrideFiles)
        {
            m_sOutputPath = strOutputPath;
            m_blnOverride = blnOverrideFiles;

            StartResizeAsync();
        }
        public void StartResizeAsync()
        {
            m_workerResize = new System.ComponentModel.BackgroundWorker();

            m_workerResize.WorkerReportsProgress = true;
            m_workerResize.WorkerSupportsCancellation = true;
            m_workerResize.DoWork += new System.ComponentModel.DoWorkEventHandler( m_workerResize_DoWork );
            m_workerResize.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( m_workerResize_ProgressChanged );
            m_workerResize.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( m_workerResize_RunWorkerCompleted );

            // RunWorkerAsync returns at once, so exceptions from the loop never reach the caller
            // of StartResizeAsync; they surface only through FactoryWorkComplete.
            m_workerResize.RunWorkerAsync();
            
        }
        private void m_workerResize_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            StartResize( e );
        }
        /// <summary>
        /// Only requests cancellation; the loop notices it in TestCancel before the next image, so
        /// the current image still finishes.
        /// </summary>
        public void StopResizeAsync()
        {
            if (m_workerResize != null)
                m_workerResize.CancelAsync();
        }
        #endregion

        #region Instance
        public void StartResize(string strOutputPath, bool blnOverrideFiles)
        {
            m_sOutputPath = strOutputPath;
            m_blnOverride = blnOverrideFiles;

            StartResize();
        }
        public void StartResize()
        {
            // The throwaway DoWorkEventArgs gives TestCancel somewhere to write; with no busy
            // worker it never does, so a synchronous run cannot be cancelled.
            StartResize( new System.ComponentModel.DoWorkEventArgs( null ) );
        }
        public bool IsBusy
        {
            // Reports false if no worker has been created yet.
            get { return m_workerResize != null && m_workerResize.IsBusy; }
        }

        /// <summary>
        /// The output directory is checked before any image is touched, and any exception here
        /// (missing directory, empty path array, empty ImagePath, existing file with overrides off)
        /// ends the whole batch at that image.
        /// </summary>
        private void StartResize(System.ComponentModel.DoWorkEventArgs e)
        {
            if (!Directory.Exists(m_sOutputPath))
            {
                throw new DirectoryNotFoundException("The output directory does not exist. Directory:\"" + m_sOutputPath + "\"" );
            }

            int iSkipped = 0;
            InitializeResizers();

            for (int i = 0; i < m_arrImageResizers.Length; i++)
            {
                var objCurrent = m_arrImageResizers[i];

                // This tests if the cancel button was clicked, exit if true.
                if (TestCancel(e)) return;

                // An entry whose ImagePath is "" stops the batch here, before GetBitmap is
                // reached.
                if (objCurrent.ImagePath == "")
                {
                    throw new FileNotFoundException("The Image FilePath is missing, file cannot be saved." );
                }

                string strOutputPath = GenerateNewPath(objCurrent.ImagePath);
                Bitmap bmpImage = objCurrent.GetBitmap();

                // Wrapping the bitmap in Image lets Resize and then Crop each replace its
                // BitmapSource, so the crop works on the resized bitmap.
                Image imgCurrent = new Image(bmpImage);

                // This resizes the image the optimum size and maintains its ascpect ratio
                imgCurrent.Resize(objCurrent.ResizeDimensions, objCurrent.ResizeOption);

                // Crop the image if the user wants to remove the overlapt space
                if (objCurrent.CropOverlap)
                {
                    Rectangle rCropRegion = Compute.CropRegion(imgCurrent.BitmapSource.Size,
                                                                objCurrent.ResizeDimensions,
                                                                objCurrent.CropAlignment,
                                                                true);
                    imgCurrent.Crop(rCropRegion);
                }

                // A quality of 0, or an existing file while overrides are off, makes this save
                // throw.
                bool blnSaved = imgCurrent.SaveToJpeg(strOutputPath, m_blnOverride, objCurrent.Quality);

                // Sets the Skipped Images , this is basically to reports on how many images
                // could not be generated, also is a indicator of errors
                if (!blnSaved) iSkipped++;

                // A bit complex, but what this does is test if any progress has been made
                // there must be at least a 2% difference in the progress, the 2 at the end is to
                // allow faster progress operations to be displayed.
                int iPrevProgress = m_iProgress;
                // Progress is raised only when the percentage moves into a new pair of points.
                // Example: with 150 images, image 2 gives 1% (1/2 = 0, same as 0/2, no event) and
                // image 3 gives 2% (2/2 = 1, reported). m_iProgress must be read before
                // CalculateProgress, which overwrites it.
                var prg = CalculateProgress(imgCurrent.BitmapSource, strOutputPath, 
                                            m_arrImageResizers.Length, i+1, iSkipped);
                if (prg.Progress / 2 != iPrevProgress / 2)
                {
                    // On a busy worker the struct goes through ProgressChanged, which
                    // BackgroundWorker raises on the thread owning the synchronization context;
                    // otherwise the event is raised directly on the running thread.
                    if (m_workerResize != null && m_workerResize.IsBusy) m_workerResize.ReportProgress(prg.Progress, prg);
                    else ReportProgress(prg);
                }
            }
        }

        /// <summary>
        /// Last computed percentage; it is not reset between runs and feeds the two-point
        /// comparison in the loop.
        /// </summary>
        private int m_iProgress;
        private ImageResizeProgress CalculateProgress(Bitmap bmpOutput, string sFullName,
                                    int iTotal, int iCurrent, int iSkipped)
        {
            // Integer division floors: image 2 of 3 gives 200/3 = 66.
            m_iProgress = (iCurrent * 100) / iTotal;

            return new ImageResizeProgress
            {
                BitmapOut   = bmpOutput,
                FileName    = Path.GetFileName(sFullName),
                Progress    = m_iProgress,
                CurrentImage= iCurrent,
                TotalImages = iTotal,
                Skipped     = iSkipped
            };
        }

        private void m_workerResize_ProgressChanged(Object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // UserState holds the boxed ImageResizeProgress handed to the worker's ReportProgress
            // by the loop.
            ReportProgress( ((ImageResizeProgress)e.UserState) );
        }
        private void ReportProgress( ImageResizeProgress prg )
        {
            if (FactoryProcessChanged != null)
            {
                FactoryProcessChanged(this, prg);
            }
        }

        private string GenerateNewPath(string sImagePath)
        {
            var strNewName = Path.GetFileNameWithoutExtension( sImagePath );
            var strExtension= Path.GetExtension(sImagePath);

            // Keeps the source extension and inserts "_r4" before it, e.g. "photo.png" becomes
            // "photo_r4.png" under OutputPath, though the content written is JPEG.
            return Path.Combine(m_sOutputPath, strNewName + "_r4" + strExtension);
        }

        private bool TestCancel(System.ComponentModel.DoWorkEventArgs e)
        {
            if (m_workerResize == null || !m_workerResize.IsBusy) return false;

            if (m_workerResize.CancellationPending)
            {
                // The assignment sets e.Cancel, which makes the completion args report Cancelled,
                // and yields true so the loop returns.
                return e.Cancel = true;
            }

            return false;
        }
        
        /// <summary>
        /// Null paths mean the settings array is used as supplied; otherwise one entry is rebuilt
        /// per path on every run, copying size, option, crop flag, alignment and quality from
        /// DefaultSettings while Image stays null. An empty path array throws.
        /// </summary>
        private void InitializeResizers()
        {
            if (m_arrImagePaths == null) return;
            if (m_arrImagePaths.Length == 0)
            {
                throw new Exception("The Path Array is empty." );
            }

            m_arrImageResizers = new ImageResizeSettings[m_arrImagePaths.Length];

            for (int i = 0; i < m_arrImagePaths.Length; i++)
            {
                m_arrImageResizers[i] = new ImageResizeSettings();
                m_arrImageResizers[i].ImagePath     = m_arrImagePaths[i];
                m_arrImageResizers[i].ResizeDimensions = m_objDefaultSettings.ResizeDimensions;
                m_arrImageResizers[i].ResizeOption  = m_objDefaultSettings.ResizeOption;
                m_arrImageResizers[i].CropOverlap   = m_objDefaultSettings.CropOverlap;
                m_arrImageResizers[i].CropAlignment = m_objDefaultSettings.CropAlignment;
                m_arrImageResizers[i].Quality       = m_objDefaultSettings.Quality;
            }
        }

        private void m_workerResize_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if( FactoryWorkComplete != null)
                FactoryWorkComplete(this, e);
        }
        #endregion
    }



}
