// Stand-in for DapperExtensions (not served here): only the members SearchDemo calls; Dapper runs the query.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using Dapper;
using DapperExtensions.Sql;

namespace DapperExtensions
{
    /// <summary>
    /// GetList turns a predicate tree into a Dapper query on the table named after the type: each
    /// field comparison adds a parameter p0, p1 and so on, and groups join with AND; GroupOperator
    /// lacks Or, unlike DapperExtensions.
    /// </summary>
    public enum GroupOperator { And }

    public enum Operator { Eq, Gt, Ge, Lt, Le, Like }

    public interface IPredicate
    {
        string GetSql(DynamicParameters parameters);
    }

    public class PredicateGroup : IPredicate
    {
        public GroupOperator Operator { get; set; }
        public IList<IPredicate> Predicates { get; set; }

        public string GetSql(DynamicParameters parameters)
        {
            return "(" + string.Join(" " + Operator.ToString().ToUpper() + " ", Predicates.Select(p => p.GetSql(parameters))) + ")";
        }
    }

    public static class Predicates
    {
        private static readonly string[] sqlOperators = { "=", ">", ">=", "<", "<=", "LIKE" };

        private class FieldPredicate : IPredicate
        {
            public string Column;
            public Operator Operator;
            public object Value;

            public string GetSql(DynamicParameters parameters)
            {
                var name = "p" + parameters.ParameterNames.Count();
                parameters.Add(name, Value);
                return DapperExtensions.SqlDialect.Quote(Column) + " " + sqlOperators[(int)Operator] + " @" + name;
            }
        }

        public static IPredicate Field<T>(Expression<Func<T, object>> expression, Operator op, object value)
        {
            var body = expression.Body is UnaryExpression convert ? convert.Operand : expression.Body;
            return new FieldPredicate { Column = ((MemberExpression)body).Member.Name, Operator = op, Value = value };
        }
    }

    public static class DapperExtensions
    {
        public static MySqlDialect SqlDialect { get; set; }

        public static IEnumerable<T> GetList<T>(this IDbConnection connection, IPredicate predicate)
        {
            var parameters = new DynamicParameters();
            var where = predicate.GetSql(parameters);
            return connection.Query<T>("SELECT * FROM " + SqlDialect.Quote(typeof(T).Name) + " WHERE " + where, parameters);
        }
    }
}

namespace DapperExtensions.Sql
{
    public class MySqlDialect
    {
        public string Quote(string name)
        {
            return "`" + name + "`";
        }
    }
}
