/*
 * Describes one item to print: a text value, a line or a DataTable, placed by X, Y and offsets,
 * with an optional bottom margin. Each kind has constructors that forward to a single initialiser.
 * That initialiser sets only the fields its kind uses and leaves the rest at their defaults. Fonts
 * are stored as CPrintController.eFontType values, and CPrintFonts turns them into Font objects on
 * every read of Font or HeadingFont.
 */
using System.Data;
using System.Drawing;

namespace IXLEVEX.Class.Printing
{
    public class CPrintRecord
    {
        public string Value { get; set; }
        public DataTable DataTable { get; set; }

        public int X { get; set; }
        public int Y { get; set; }
        public int XOffset { get; set; }
        public int YOffset { get; set; }

        public int LineThickness { get; set; }
        public int BottomMargin { get; set; }

        public CPrintController.eFontType HeadingFontType { get; set; }
        /// <summary>
        /// The font is looked up again on each read, so a change to HeadingFontType takes effect at
        /// once.
        /// </summary>
        public Font HeadingFont { get { return CPrintFonts.GetFont(HeadingFontType); } }

        public CPrintController.eFontType FontType { get; set; }
        public Font Font { get { return CPrintFonts.GetFont(FontType); } }

        public CPrintController.eRecordType RecordType { get; set; }

        /// <summary>
        /// No constructor sets this, so it stays false unless assigned.
        /// </summary>
        public bool IsBreakLine { get; set; }

        /// <summary>
        /// Creates an empty text record at 0,0 with font type p and no bottom margin.
        /// </summary>
        public CPrintRecord(CPrintController.eRecordType eRecordType)
        {
            StringRecord(eRecordType, "", 0, 0, 0, 0, CPrintController.eFontType.p, 0);
        }

        public CPrintRecord(CPrintController.eRecordType eRecordType, string sValue, int iX, int iY, int iXOffset, int iYOffset, CPrintController.eFontType fFonttype)
        {
            StringRecord(eRecordType, sValue, iX, iY, iXOffset, iYOffset, fFonttype, 0);
        }

        public CPrintRecord(CPrintController.eRecordType eRecordType, string sValue, int iX, int iY, int iXOffset, int iYOffset, CPrintController.eFontType fFonttype, int iBottomMargin)
        {
            StringRecord(eRecordType, sValue, iX, iY, iXOffset, iYOffset, fFonttype, iBottomMargin);
        }

        /// <summary>
        /// This is public, so it can be called on an existing record. LineThickness, DataTable and
        /// HeadingFontType keep whatever values they already had.
        /// </summary>
        public void StringRecord(CPrintController.eRecordType eRecordType, string sValue, int iX, int iY, int iXOffset, int iYOffset, CPrintController.eFontType fFonttype, int iBottomMargin)
        {
            this.Value = sValue;
            this.X = iX;
            this.Y = iY;
            this.XOffset = iXOffset;
            this.YOffset = iYOffset;
            this.FontType = fFonttype;
            this.BottomMargin = iBottomMargin;
            this.RecordType = eRecordType;
        }

        public CPrintRecord(CPrintController.eRecordType eRecordType, int iX, int iY, int iXOffset, int iYOffset, int iLineThickness)
        {
            LineRecord(eRecordType, iX, iY, iXOffset, iYOffset, iLineThickness, 0);
        }

        public CPrintRecord(CPrintController.eRecordType eRecordType, int iX, int iY, int iXOffset, int iYOffset, int iLineThickness, int iBottomMargin)
        {
            LineRecord(eRecordType, iX, iY, iXOffset, iYOffset, iLineThickness, iBottomMargin);
        }

        /// <summary>
        /// Leaves Value, FontType and DataTable untouched, so a newly built line record has a null
        /// Value and the default font type.
        /// </summary>
        public void LineRecord(CPrintController.eRecordType eRecordType, int iX, int iY, int iXOffset, int iYOffset, int iLineThickness, int iBottomMargin)
        {
            this.X = iX;
            this.Y = iY;
            this.XOffset = iXOffset;
            this.YOffset = iYOffset;
            this.LineThickness = iLineThickness;
            this.RecordType = eRecordType;
            this.BottomMargin = iBottomMargin;
        }

        /// <summary>
        /// Takes the heading font before the table, unlike the overload below, and always uses a
        /// bottom margin of 0.
        /// </summary>
        public CPrintRecord(CPrintController.eRecordType eRecordType, CPrintController.eFontType HeadingFont, CPrintController.eFontType BodyFont, DataTable dt, int iX, int iY, int iXOffset, int iYOffset)
        {
            AddDataTable(eRecordType, dt, HeadingFont, BodyFont, iX, iY, iXOffset, iYOffset, 0);
        }

        public CPrintRecord(CPrintController.eRecordType eRecordType, DataTable dt, CPrintController.eFontType HeadingFont, CPrintController.eFontType BodyFont, int iX, int iY, int iXOffset, int iYOffset, int iMarginBottom)
        {
            AddDataTable(eRecordType, dt, HeadingFont, BodyFont, iX, iY, iXOffset, iYOffset, iMarginBottom);
        }

        /// <summary>
        /// BodyFont is stored in FontType, the same field that text records use.
        /// </summary>
        private void AddDataTable(CPrintController.eRecordType eRecordType, DataTable dt, CPrintController.eFontType HeadingFont, CPrintController.eFontType BodyFont, int iX, int iY, int iXOffset, int iYOffset, int iMarginBottom)
        {
            this.X = iX;
            this.Y = iY;
            this.XOffset = iXOffset;
            this.YOffset = iYOffset;
            this.DataTable = dt;
            this.RecordType = eRecordType;
            this.BottomMargin = iMarginBottom;
            this.HeadingFontType = HeadingFont;
            this.FontType = BodyFont;
        }
    }
}
