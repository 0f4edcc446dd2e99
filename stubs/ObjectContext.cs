// Stand-in for Entity Framework 4's System.Data.Objects.ObjectContext, which has no PostgreSQL
// store provider that a registry serves. Only the members the toolkit calls: store queries run
// through Npgsql, with the parameters named p0, p1... as Entity Framework names them.
using System.Collections.Generic;
using Npgsql;

namespace System.Data.Objects
{
    public class ObjectContext
    {
        private readonly string _connectionString;

        public ObjectContext(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Runs the SQL and gives column 0 of each row as T (default(T) for NULL).
        /// </summary>
        public IEnumerable<T> ExecuteStoreQuery<T>(string commandText, params object[] parameters)
        {
            List<T> rows = new List<T>();
            using (NpgsqlConnection connection = new NpgsqlConnection(_connectionString))
            using (NpgsqlCommand command = new NpgsqlCommand(commandText, connection))
            {
                for (int i = 0; i < parameters.Length; i++)
                    command.Parameters.AddWithValue("p" + i, parameters[i]);
                connection.Open();
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        rows.Add(reader.IsDBNull(0) ? default(T) : reader.GetFieldValue<T>(0));
                }
            }
            return rows;
        }
    }
}
