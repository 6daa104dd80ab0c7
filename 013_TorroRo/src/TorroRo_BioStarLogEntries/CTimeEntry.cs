namespace IXLEVEX
{
    /// <summary>
    /// Time-entry constants. EnumLogEntryEventID holds the tblLogEntryEvent ids that the seed in
    /// vs1231.InsertStatements.cs gives: 1 Clock In, 2 Clock Out, 3 Invalid Entries (a 255 event that could not be
    /// set to in or out).
    /// </summary>
    public class CTimeEntry
    {
        public enum EnumLogEntryEventID
        {
            On = 1,
            Off = 2,
            Toggle = 3
        }
    }
}
