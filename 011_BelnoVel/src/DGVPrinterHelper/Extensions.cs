/*
 * Adds an extension that draws each element of a sequence that is a DGVPrinter.ImbeddedImage onto
 * a print page and skips every other element. Each image is drawn unscaled, placed at the
 * upper-left point that the image computes from the page width, page height and margins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    public static class Extensions
    {
        public static void DrawImbeddedImage<T>(this IEnumerable<T> list, 
                                          Graphics g, 
                                          int pagewidth, 
                                          int pageheight, 
                                          Margins margins)
        {
            foreach (T t in list)
                if (t is DGVPrinter.ImbeddedImage)
                {
                    DGVPrinter.ImbeddedImage item = (DGVPrinter.ImbeddedImage)Convert.ChangeType(t, typeof(DGVPrinter.ImbeddedImage));
                    g.DrawImageUnscaled(item.theImage, item.upperleft(pagewidth, pageheight, margins));
                }
        }
    }
}
