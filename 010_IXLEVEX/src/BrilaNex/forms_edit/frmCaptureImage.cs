/*
 * Grabs one still frame from a camera through an external ffmpeg process and hands it to whoever
 * shows this dialog. Capture writes the frame to a temporary JPEG, loads a copy into MyImage,
 * displays it and enables Use. The temporary file is removed whether the capture succeeds or
 * fails. Use and Cancel both close the form, and the caller reads Valid and MyImage only after it
 * has closed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BrilaNex.forms_edit
{
    /// <summary>
    /// Takes a portrait with the camera. Capture grabs one frame from the first video device
    /// (ffmpeg's video4linux input, /dev/video0); Use closes the form with the frame in MyImage
    /// and Valid set. With no camera or no ffmpeg, Capture says so and Valid stays false.
    /// </summary>
    public class frmCaptureImage : Form
    {
        /// <summary>
        /// This path is checked before ffmpeg runs, so a machine without this device node gets a
        /// message instead of a failed process.
        /// </summary>
        private const string CAMERA_DEVICE = "/dev/video0";

        private IContainer components;
        private PictureBox pbImage;
        private Panel panel1;
        private Button btnCapture;
        private Button btnUse;
        private Button btnCancel;

        public frmCaptureImage()
        {
            InitializeComponent();
            Valid = false;
        }

        public Image MyImage { get; private set; }

        public bool Valid { get; private set; }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            // A new GUID for each click keeps repeated captures, or two open dialogs, from writing
            // to the same temporary file.
            string sFile = Path.Combine(Path.GetTempPath(), "capture_" + Guid.NewGuid().ToString("N") + ".jpg");
            try
            {
                if (!File.Exists(CAMERA_DEVICE))
                {
                    MessageBox.Show("No camera was found on this computer.", "Capture Image");
                    return;
                }

                // -y lets ffmpeg overwrite without prompting, because no console is attached to
                // answer, and -frames:v 1 stops it after a single frame. The output path is quoted
                // because the temp directory may contain spaces.
                ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-loglevel error -y -f video4linux2 -i " + CAMERA_DEVICE + " -frames:v 1 \"" + sFile + "\"");
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                using (Process p = Process.Start(psi))
                {
                    // Waits at most 15 seconds. Whether or not ffmpeg has finished, success is
                    // then judged only by whether the output file exists.
                    p.WaitForExit(15000);
                }

                if (!File.Exists(sFile))
                {
                    MessageBox.Show("The camera did not return an image.", "Capture Image");
                    return;
                }

                // The frame is copied so that the temporary file can be deleted.
                using (Image objFrame = Image.FromFile(sFile))
                {
                    MyImage = new Bitmap(objFrame);
                }
                pbImage.Image = MyImage;
                btnUse.Enabled = true;
            }
            catch (Exception ex)
            {
                // A missing ffmpeg executable makes Process.Start throw, so that case lands here,
                // along with file and image-decoding errors.
                MessageBox.Show("The camera could not be used: " + ex.Message, "Capture Image");
            }
            finally
            {
                if (File.Exists(sFile))
                {
                    File.Delete(sFile);
                }
            }
        }

        private void btnUse_Click(object sender, EventArgs e)
        {
            // Use is enabled only after a successful capture, and the null check also keeps Valid
            // false when no frame is held.
            Valid = MyImage != null;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Valid = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbImage = new PictureBox();
            this.panel1 = new Panel();
            this.btnCapture = new Button();
            this.btnUse = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.pbImage)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.BackColor = Color.Black;
            this.pbImage.Dock = DockStyle.Fill;
            this.pbImage.Name = "pbImage";
            this.pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImage.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCapture);
            this.panel1.Controls.Add(this.btnUse);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(384, 40);
            // 
            // btnCapture
            // 
            this.btnCapture.Location = new Point(12, 8);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new Size(100, 25);
            this.btnCapture.TabIndex = 0;
            this.btnCapture.Text = "Capture";
            this.btnCapture.Click += new EventHandler(this.btnCapture_Click);
            // 
            // btnUse
            // 
            this.btnUse.Enabled = false;
            this.btnUse.Location = new Point(166, 8);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new Size(100, 25);
            this.btnUse.TabIndex = 1;
            this.btnUse.Text = "Use Image";
            this.btnUse.Click += new EventHandler(this.btnUse_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(272, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmCaptureImage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 360);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCaptureImage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Capture Image";
            ((ISupportInitialize)(this.pbImage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
