/*
 * Holds an in-memory grid. GridData keeps a list of GridRecord rows, each tied to an employee ID
 * with a row index, colour and lock flag. Each row keeps a list of GridColumn cells carrying a
 * batch column ID, position, text value and numeric total. Rows are made through
 * GridData.AddRecord and cells through GridRecord.AddColumn; each call appends in call order and
 * returns the new item so the caller can keep filling it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace IXLEVEX.forms_export
{
    public class GridData
    {
        public List<GridRecord> GridRecords { get; set; }

        public GridData()
        {
            // Created here so AddRecord can append straight away; if the setter later assigns
            // null, AddRecord throws.
            GridRecords = new List<GridRecord>();
        }

        public GridRecord AddRecord(CLanvatiaEmployee objLanvatiaEmployee, int iIndex, Color cColour, bool isLocked)
        {
            // Only the employee's LanvatiaEmployeeID is kept on the record, so the employee object
            // itself is not held by the grid; a null employee throws here before anything is
            // added.
            GridRecord gr = new GridRecord(objLanvatiaEmployee.LanvatiaEmployeeID, iIndex, cColour, isLocked);
            this.GridRecords.Add(gr);
            return gr;
        }
    }

    public class GridRecord
    {
        /// <summary>
        /// Stored as given, with no check against the row's position in GridRecords or against
        /// duplicates.
        /// </summary>
        public int RowIndex {set; get;}
        public List<GridColumn> GridColumns { get; set; }
        public int LanvatiaEmployeeID {set; get;}
        public Color MyColour { set; get; }
        public bool IsLocked { set; get; }


        // =======================================
        // constructor
        // =======================================
        public GridRecord(int iLanvatiaEmployeeID, int iIndex, Color cColour, bool isLocked)
        {
            // Created first so AddColumn works on a freshly built row.
            this.GridColumns = new List <GridColumn> ();
            MyColour = cColour;
            LanvatiaEmployeeID = iLanvatiaEmployeeID;
            RowIndex = iIndex;
            IsLocked = isLocked;
        }


        // =======================================
        // AddColumn
        // =======================================
        public GridColumn AddColumn(int iExportBatchColumnID, int iIndex, string sValue, double dTotal)
        {
            GridColumn gc = new GridColumn(iExportBatchColumnID, iIndex, sValue, dTotal);
            this.GridColumns.Add(gc);
            return gc;
        }

       
    }


    public class GridColumn
    {
        public int ExportBatchColumnID {set; get;}
        /// <summary>
        /// The caller's index is kept apart from the cell's position in GridColumns, and Value and
        /// Total are set separately, neither derived from the other.
        /// </summary>
        public int Index { set; get; }
        public string Value { set; get; }
        public double Total { set; get;}

         // =======================================
        // Constructor
        // =======================================
        public GridColumn (int iExportBatchColumnID, int iIndex, string sValue, double dTotal)
        {
            ExportBatchColumnID = iExportBatchColumnID;
            Index = iIndex;
            Value = sValue;
            Total = dTotal;
        }


    }
}
