/*
 * Reads every row of DESC_PAYPOINT over ODBC into a DataTable of string columns and shows it in a
 * modal frmShowDataTable dialog. The columns are named from the reader, the first row repeats
 * those names, and each record follows with every value turned into text.
 */
using System.Data.Odbc;
using System.Data;
using System.Collections.Generic;

namespace TorroRo
{
    public class mySync
    {
        public void Retrieve()
        {


            using (OdbcConnection odbcCon = new OdbcConnection("DSN=VIP_Company001;GR_UID=dba;GR_PWD=PASSWORD_PLACEHOLDER"))
            {

            odbcCon.Open();
            if (odbcCon.State == ConnectionState.Open)
            {
                using (OdbcCommand cmd = new OdbcCommand(@"
SELECT * from DESC_PAYPOINT"
                    , odbcCon))
                using (OdbcDataReader reader = cmd.ExecuteReader())
                {
                List<string> str = new List<string>();

                DataTable dt = new DataTable();
                // Learns the column names once, then leaves the loop.
                while (true)
                {

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        dt.Columns.Add(reader.GetName(i));
                    }

                    break;
                }


                // Runs once, adding a row whose cells hold their own column names ahead of the
                // records.
                while (true)
                {
                    DataRow datarow = dt.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {

                        datarow[reader.GetName(i)] = reader.GetName(i).ToString();
                    }

                    dt.Rows.Add(datarow);
                    break;
                }

                while (reader.Read())
                {
                    DataRow datarow = dt.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {


                        // ToString turns a DBNull cell into an empty string, so nulls show as
                        // blanks.
                        datarow[reader.GetName(i)] = reader[i].ToString();
                    }

                    dt.Rows.Add(datarow);
                }
                frmShowDataTable frmSDT = new frmShowDataTable(dt);
                // The dialog runs while the reader and connection are still open. Both close only
                // after it returns.
                frmSDT.ShowDialog();
                }

            }
            }



        }
    }
}
