/*
 * Doubles each single quote so text can sit inside a quoted SQL literal, and Decode turns each
 * &apos; back into a single quote.
 */
namespace IXLEVEX
{
    //------------------------------------
    // PURPOSE: Encodes SQL Safe Strings
    //------------------------------------
	public class CEncoder
    {
        public CEncoder()
        {
        }
        public string Encode(string EC)
        {
            {
                string ENC = EC.Replace("'", "''");
                return ENC;
            }
        }
        public string Decode(string DE)
        {
            {
                string d = DE.Replace("&apos;", "'");
                return d;
            }
        }
    }
}
