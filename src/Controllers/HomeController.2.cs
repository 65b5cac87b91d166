using SearchDemo.Models;
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using SearchDemo.Attributes;
using System.Dynamic;
using System.Data;
using DapperExtensions;
using DapperExtensions.Sql;

namespace SearchDemo.Controllers
{
    /// <summary>
    /// One filter condition. Value is an object, so its type depends on the column chosen.
    /// </summary>
    public class Predicate
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnItem { get; set; }
        /// <summary>
        /// 运算符
        /// </summary>
        public string OperatorItem { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }
    }
    public class SqlHelper
    {
        private static readonly string connectionString =
            "server=localhost;User Id=root;password=YOUR_PASSWORD;Database=test;charset=utf8;";

        public static IDbConnection GetConnection()
        {
           var conn = new MySql.Data.MySqlClient.MySqlConnection(connectionString);
            // The dialect is a static setting shared by every DapperExtensions call, so it is set
            // before any query runs on the returned connection, and again on each call.
            DapperExtensions.DapperExtensions.SqlDialect = new MySqlDialect();
            // The connection is returned already open, and the caller owns it and must dispose it.
            conn.Open();
            return conn;
        }
    }

}
