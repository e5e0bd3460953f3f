/*
 * Opens a new MariaDB connection for each call and builds a command whose parameters are named
 * @p0, @p1, ... by argument position. The result is then filled into a DataTable, mapped from the
 * first row onto a new object, or returned as an affected-row count. No connection or transaction
 * spans two calls, so each call stands alone.
 */
#region Using Statments
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using MySqlConnector;
#endregion

namespace SelraVel.Site.Infra
{
    /// <summary>
    /// Runs SQL against the site's MariaDB database (connection string SelraVelConnection);
    /// the arguments fill the parameters @p0, @p1, ... in order
    /// </summary>
    internal static class DataAccess
    {
        public static DataTable Select(string sql, params object[] args)
        {
            DataTable table = new DataTable();
            // The connection is disposed when the fill ends; the returned table holds its rows and
            // is used after that.
            using (MySqlConnection connection = Open())
                new MySqlDataAdapter(Command(connection, sql, args)).Fill(table);
            return table;
        }

        /// <summary>
        /// The first row as an entity whose properties are named as the columns, or null
        /// </summary>
        public static T SelectOne<T>(string sql, params object[] args) where T : new()
        {
            DataTable table = Select(sql, args);
            // No rows gives default(T), which is null for the entity classes.
            if (table.Rows.Count == 0)
                return default(T);
            T entity = new T();
            // Every public property of T must have a column of the same name in the result, or the
            // row indexer throws; extra columns are ignored.
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                object value = table.Rows[0][property.Name];
                // A NULL column leaves the property at its default. Nullable properties are
                // converted to their underlying type, since Convert.ChangeType cannot target
                // Nullable<T>.
                if (value != DBNull.Value)
                    property.SetValue(entity, Convert.ChangeType(value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType), null);
            }
            return entity;
        }

        public static int Execute(string sql, params object[] args)
        {
            // Returns the affected-row count, which callers such as AddNewAdvertisment compare
            // with 1.
            using (MySqlConnection connection = Open())
                return Command(connection, sql, args).ExecuteNonQuery();
        }

        private static MySqlConnection Open()
        {
            // If no connection string has this name, the indexer gives null and this line throws.
            MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["SelraVelConnection"].ConnectionString);
            connection.Open();
            return connection;
        }

        private static MySqlCommand Command(MySqlConnection connection, string sql, object[] args)
        {
            MySqlCommand command = new MySqlCommand(sql, connection);
            for (int i = 0; i < args.Length; i++)
                command.Parameters.AddWithValue("@p" + i, args[i]);
            return command;
        }
    }
}
