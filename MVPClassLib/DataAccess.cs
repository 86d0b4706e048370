/*
 * Builds a PostgreSQL connection string by joining two appSettings values with a semicolon, then
 * runs parameterized queries. One query fills and returns a DataTable through a data adapter, and
 * the other opens its own connection and returns the affected row count.
 */
using System.Configuration;
using System.Data;
using Npgsql;

namespace MVPClassLib.DataAccess
{
    // The two names are appSettings keys: the connection string's server and credential parts.
    public class DataAccess
    {
        string ConnectionString;

        public DataAccess(string ServerKey, string CredentialKey)
        {
            ConnectionString = ConfigurationManager.AppSettings[ServerKey] + ";" + ConfigurationManager.AppSettings[CredentialKey];
        }

        public DataTable GetDataTable(string Query, params NpgsqlParameter[] Parameters)
        {
            DataTable dt = new DataTable();
            // Fill opens and closes the adapter's connection itself, so no explicit Open is
            // needed.
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(Query, ConnectionString);
            da.SelectCommand.Parameters.AddRange(Parameters);
            da.Fill(dt);
            return dt;
        }

        public int ExecuteNonQuery(string Query, params NpgsqlParameter[] Parameters)
        {
            using (NpgsqlConnection con = new NpgsqlConnection(ConnectionString))
            {
                con.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(Query, con);
                cmd.Parameters.AddRange(Parameters);
                // The using block closes the connection once the count is returned.
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
