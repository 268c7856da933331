/*
 * Opens a Visual FoxPro data source through the VFP OLE DB provider and prints the column names
 * and data types of any table named "wo" (case-insensitive). The first command-line argument is
 * the data source, with a fixed DBF path used otherwise.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace vfpTypeFinder
{
    class Program
    {
        static void Main(string[] args)
        {
            using (OleDbConnection conn = new OleDbConnection("Provider=VFPOLEDB.1;Data Source=" + (args.Length > 0 ? args[0] : "C:\\Users\\Administrator\\Desktop\\vision\\WO.DBF")))
            {
                conn.Open();

                var tables = conn.GetSchema(OleDbMetaDataCollectionNames.Tables);

                foreach(DataRow r in tables.Rows)
                {
                    if (r["table_name"].ToString().ToLower() == "wo")
                    {
                        Console.WriteLine(r["table_name"].ToString());
                    }

                    // The restriction slots are catalog, schema, table and column, so only the
                    // current table's columns are fetched.
                    var cols = conn.GetSchema(OleDbMetaDataCollectionNames.Columns, new string[] { null, null, r["table_name"].ToString(), null });
                    foreach (DataRow c in cols.Rows)
                    {
                        // Columns are queried for every table, but printed only for "wo".
                        if (c["table_name"].ToString().ToLower() == "wo" )
                        {
                            // The data_type value is the OLE DB type code, not a type name.
                            Console.WriteLine(r["table_name"].ToString() + "." + c["column_name"].ToString() + " = " + c["data_type"].ToString());
                        }
                    }
                }
            }

            // Waits for Enter so the console output stays visible.
            Console.ReadLine();
        }
    }
}
