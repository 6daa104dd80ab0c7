/*
 * A List<Image> subclass that adds only an empty parameterless constructor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CoolPrintPreview
{
	internal class PageImageList : List<Image>
	{
		public PageImageList()
		{
		}

	}
}
