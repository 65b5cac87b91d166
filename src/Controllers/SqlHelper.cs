/*
 * Creates MySQL connections from one fixed connection string and makes DapperExtensions generate
 * MySQL syntax.
 */
using System.Data;
using DapperExtensions.Sql;

namespace SearchDemo.Controllers
{
    public class SqlHelper
    {
        private static readonly string connectionString =
            "server=localhost;User Id=root;password=YOUR_PASSWORD;Database=test;charset=utf8;";

        public static IDbConnection GetConnection()
        {
           var conn = new MySql.Data.MySqlClient.MySqlConnection(connectionString);
            // This sets a static, process-wide dialect again on every call, before any query runs.
            DapperExtensions.DapperExtensions.SqlDialect = new MySqlDialect();
            // The caller receives an open connection and must dispose it.
            conn.Open();
            return conn;
        }
    }

}
