using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PictureButton
{
	/// <summary>
	/// Hosts a single PictureButton that fills the control and relays its presses through
	/// MousePressed.
	/// </summary>
	public class PictureButtonDemo : UserControl
	{
		private int clickCount = 0;
		
		public event Action MousePressed;

		private Bitmap MakeBitmap( Color color, int width, int height )
		{
			Bitmap bmp = new Bitmap( width, height );
			Graphics g = Graphics.FromImage( bmp );
			g.FillRectangle(new SolidBrush( color ), 0, 0, bmp.Width, bmp.Height );
			g.DrawEllipse(new Pen( System.Drawing.Color.DarkGray ), 3, 3, width-6, height-6 );
			g.Dispose();
			return bmp;
		}

		public PictureButtonDemo(int iWidth, int iHeight, int iImageWidth, System.Drawing.Bitmap bmpOver)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			BorderStyle = BorderStyle.Fixed3D;

			PictureButton button = new PictureButton();
			// add to parent and make visible
			button.Parent = this;

			// size, position and style our button - done here to make it easier to modify for demo purposes
			button.Bounds = new Rectangle( 0, 0, iWidth, iHeight );
			button.ForeColor = Color.Black;

			// The same bitmap serves as both normal and pressed image, so pressing does not change
			// the picture, only repaints it.
			button.BackgroundImage = bmpOver;
			button.PressedImage = bmpOver;

			button.BackgroundImageLayout = ImageLayout.Stretch;

			button.Text = "Export CSV";

			// ControlClicked alone raises MousePressed, once for each press.
			button.ControlClicked += button_ControlClicked;
		}

		void button_ControlClicked()
		{
			if (MousePressed != null)
				MousePressed();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Text = "Picture Button Demo";
		}
		#endregion
	}

	/// <summary>
	/// A PictureButton that better portray our user intent with dark backgrounds
	/// </summary>
	public class PictureButton : Control
	{
		public event Action ControlClicked;

		private Image backgroundImage;
		private Image pressedImage;
		private bool pressed = false;
		
		public PictureButton()
		{
		}

		// Notice the new keyword. Needed as we hid the Control.BackgroundImage property
		new public Image BackgroundImage
		{
			get
			{
				return this.backgroundImage;
			}
			set
			{
				this.backgroundImage = value;
			}
		}

		//
		// publish PressedImage for user control
		//
		public Image PressedImage
		{
			get
			{
				return this.pressedImage;
			}
			set
			{
				this.pressedImage = value;
			}
		}

		// overridden to handle MouseDown / MouseUp events of our own

		protected override void OnMouseDown( MouseEventArgs e )
		{
			// record this to draw pressed image
			this.pressed = true;
			// make ourselves repaint
			this.Invalidate();
			// allow anyone interested to respond to base call
			base.OnMouseDown( e ); 
			// Fires on mouse down, before any release, so subscribers react even if the pointer
			// leaves the control before release.
			if (ControlClicked != null) ControlClicked();
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			// record this to stop drawing pressed image
			this.pressed = false;	
			// make ourselves repaint
			this.Invalidate();
			base.OnMouseUp( e ); 
		}

		// overridden to draw our images
		protected override void OnPaint( PaintEventArgs e )
		{
			// make sure we're pressed and there's a pressed image to draw
			if (this.pressed == true && this.pressedImage != null)
			{
				int iBandHeight = this.pressedImage.Height;
				// Centres the image vertically, shifted one pixel relative to the unpressed
				// drawing. For example, height 30 and image 10 gives 15 - 1 - 4 = 10.
				e.Graphics.DrawImage( this.pressedImage, 4, base.Height / 2 - 1 - (iBandHeight / 2 - 1));
			}
				// we're not in pressed mode, go back to default image
			else if (this.backgroundImage != null) // this.pressed == false or this.pressedImage == null
			{
				int iBandHeight = this.backgroundImage.Height;
				// Centres the image vertically, e.g. height 30 and image 10 gives 15 - 5 = 10; x
				// stays fixed at 4.
				e.Graphics.DrawImage( this.backgroundImage, 4, base.Height / 2 - iBandHeight / 2 ); 
			}

			// make sure we have a 'background' text to draw
			if (this.Text.Length > 0)
			{
				// Text is centred over the whole client area, independent of the image offset.
				SizeF stringSize = e.Graphics.MeasureString( this.Text, this.Font );
				// calculate top left point for text
				e.Graphics.DrawString(
					this.Text, 
					this.Font, 
					new SolidBrush( this.ForeColor ), 
					(base.ClientSize.Width - stringSize.Width ) / 2, 
					(base.ClientSize.Height - stringSize.Height) / 2 ); 
			}

			Color borderColor = Color.LightGray;
			// The outer rectangle's right and bottom edges fall one pixel outside the client area.
			e.Graphics.DrawRectangle( new Pen( borderColor ), 0, 0, ClientSize.Width, ClientSize.Height );
			// Two black rectangles starting at -1 leave only their right and bottom edges visible,
			// giving a darker inner edge.
			e.Graphics.DrawRectangle( new Pen( Color.Black ), -1, -1, ClientSize.Width - 2, ClientSize.Height - 2 );
			e.Graphics.DrawRectangle( new Pen( Color.Black ), -1, -1, ClientSize.Width - 3, ClientSize.Height - 3 );

			base.OnPaint( e );
		}
	}
}
