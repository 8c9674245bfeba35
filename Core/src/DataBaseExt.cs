using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace MyLibrary
{
    public static class DataBaseExt
    {
        /// <summary>
        /// Set by the program at its start.
        /// </summary>
        public static string ConnectionString { get; set; }
        public static string ProviderName { get; set; }

        /// <summary>
        /// Runs the query on the configured database, or on pConnectionString where it is given.
        /// Each SqlParameter's name and value go into a parameter of the provider's own kind.
        /// </summary>
        public static DataTable SelectQueryData(string strSQL, SqlParameter[] paras, string pConnectionString = null)
        {
            using (DbConnection connection = DbProviderFactories.GetFactory(ProviderName).CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.ConnectionString = pConnectionString ?? ConnectionString;
                command.CommandText = strSQL;
                foreach (SqlParameter para in paras)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = para.ParameterName;
                    parameter.Value = para.Value;
                    command.Parameters.Add(parameter);
                }
                connection.Open();

                DataTable table = new DataTable();
                using (DbDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }
    }
}
