// Stand-in for System.Data.OleDb with the Visual FoxPro OLE DB provider, Windows-only: reads the Data Source's .dbf header.
using System.IO;
using System.Text;

namespace System.Data.OleDb
{
    static class OleDbMetaDataCollectionNames
    {
        public const string Tables = "Tables", Columns = "Columns";
    }

    class OleDbConnection : IDisposable
    {
        string path;
        byte[] file;

        public OleDbConnection(string connectionString)
        {
            path = connectionString.Split("Data Source=")[1];
        }

        public void Open()
        {
            file = File.ReadAllBytes(path);
        }

        /// <summary>
        /// Ignores restrictionValues, unlike the real provider, which filters the returned rows by
        /// them.
        /// </summary>
        public DataTable GetSchema(string collectionName, string[] restrictionValues = null)
        {
            var schema = new DataTable();
            schema.Columns.Add("table_name");
            schema.Columns.Add("column_name");
            schema.Columns.Add("data_type");
            string table = Path.GetFileNameWithoutExtension(path).ToLower();
            if (collectionName == OleDbMetaDataCollectionNames.Tables)
            {
                schema.Rows.Add(table);
                return schema;
            }
            int[] codes = { 129, 7, 135, 131, 131, 3, 5, 6, 11, 129, 128 };
            for (int i = 32; file[i] != 0x0D; i += 32)
            {
                schema.Rows.Add(table, Encoding.ASCII.GetString(file, i, 11).TrimEnd('\0').ToLower(), codes["CDTNFIBYLMG".IndexOf((char)file[i + 11])]);
            }
            return schema;
        }

        /// <summary>
        /// Does nothing here; the real Dispose closes the connection.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
