/*
 * Pairs one header text with the font type it is printed in, as an entry in a CPrintLanvatiaHeader
 * column.
 */
namespace IXLEVEX.Class.Printing
{
    public class CPrintLanvatiaHeaderValue
    {
        public CPrintController.eFontType FontType
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        public CPrintLanvatiaHeaderValue(CPrintController.eFontType objFontType, string sValue)
        {
            FontType = objFontType;
            Value = sValue;
        }
        
    }
}
