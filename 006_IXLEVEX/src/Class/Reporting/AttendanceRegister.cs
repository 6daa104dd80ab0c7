/*
 * Collects hours per user: AddHours creates one AttendanceRegisterEntry for a user ID on first
 * use, then passes each date and hour count to that entry's AddTime.
 */
using System;
using System.Collections.Generic;


namespace IXLEVEX.Class.Reporting
{
    public class AttendanceRegister
    {
        Dictionary<int, AttendanceRegisterEntry> dictEntries = new Dictionary<int, AttendanceRegisterEntry>();
        List<AttendanceRegisterEntry> lstEntries = new List<AttendanceRegisterEntry>();



        public AttendanceRegister()
        {

        }

        public void AddHours(int userID, DateTime dtSelected, double hours)
        {
            // A repeated user ID reuses the existing entry, so all of that user's hours go into
            // one entry.
            if (!dictEntries.ContainsKey(userID))
            {
                dictEntries.Add(userID, new AttendanceRegisterEntry(userID));
            }
            dictEntries[userID].AddTime(dtSelected, hours);
        }

    }
}
