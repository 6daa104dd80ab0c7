/*
 * Writes one or more DataTables into a single CSV file chosen through a save dialog. Each
 * ExportFile overload stores its tables in static state and shows the dialog; the FileOk handler
 * then builds the text and writes it. The header line uses the first table's column names, and
 * rows from every table follow in dictionary enumeration order. Commas inside names and values are
 * replaced by spaces, and each field ends with a comma.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using IXLEVEX.Class.Printing;
using System.Collections.Generic;

namespace IXLEVEX.Class.Reporting
{
    public static class ExportDataTable
    {
        /// <summary>
        /// Static state shared between ExportFile and the FileOk handler; each call overwrites it.
        /// </summary>
        private static SaveFileDialog sfd;
        private static Dictionary<int, DataTable> m_dictUserDataTables;
        public static void ExportFile(DataTable dt)
        {
            m_dictUserDataTables = new Dictionary<int, DataTable>();
            m_dictUserDataTables.Add(0, dt);
            sfd = new SaveFileDialog();
            sfd.FileOk += new System.ComponentModel.CancelEventHandler(sfd_FileOk);
            sfd.Filter = "CSV|*.csv";
            sfd.ShowDialog();
        }

        public static void ExportFile(Dictionary<int, DataTable> dictUserDataTables)
        {
            m_dictUserDataTables = dictUserDataTables;
            // An empty dictionary shows no dialog and writes nothing.
            if (dictUserDataTables.Count > 0)
            {

                sfd = new SaveFileDialog();
                sfd.FileOk += new System.ComponentModel.CancelEventHandler(sfd_FileOk);
                sfd.Filter = "CSV|*.csv";
                sfd.ShowDialog();
            }
        }

        static void sfd_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string sText = "";

            // Only the first table's column names form the header. Rows of later tables are
            // written under it whatever their columns are.
            DataTable dt = m_dictUserDataTables.Values.FirstOrDefault();

            if (dt != null)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    sText = sText + dt.Columns[i].ColumnName.Replace(",", " ") + ",";
                }
            }

            foreach (var item in m_dictUserDataTables)
            {
                dt = m_dictUserDataTables[item.Key];

                if (dt != null)
                {
                    // Each table begins with a line break, which also ends the header line.
                    sText = sText + "\r\n";

                    for (int iRowCount = 1; iRowCount <= dt.Rows.Count; iRowCount++)
                    {
                        for (int iColCount = 0; iColCount < dt.Columns.Count; iColCount++)
                        {
                            sText = sText + dt.Rows[iRowCount - 1][iColCount].ToString().Replace(",", " ") + ",";
                        }
                        sText = sText + "\r\n";
                    }
                }
            }

            // Runs only after the user confirms a name, and replaces any existing file at that
            // path.
            System.IO.File.WriteAllText(sfd.FileName, sText);

        }

    }
}
