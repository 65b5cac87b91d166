/*
 * Serves a search page over Account records and answers its posts. Index fills the view's column
 * and operator drop-downs, and Search turns each posted column, operator and value into a
 * DapperExtensions field predicate, joins them with AND and returns the matching accounts as JSON.
 * Column values are Account property names and operator values are Operator enum names, so both
 * lists must stay in step with what Search parses.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using DapperExtensions;
using SearchDemo.Attributes;
using SearchDemo.Models;

namespace SearchDemo.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            List<SelectListItem> columnItems = new List<SelectListItem>();

            // Reads Account's public properties by reflection, so every property becomes a
            // selectable column whose submitted value is the property name.
            Type accountType = Assembly.Load("SearchDemo").GetType("SearchDemo.Models.Account");
            PropertyInfo[] properties = accountType.GetProperties();
            foreach (PropertyInfo property in properties)
            {
                // Every Account property must carry a MarkAttribute; a property without one makes
                // the [0] index throw and the page fail.
                string filedName = (property.GetCustomAttributes(typeof(MarkAttribute), false)[0] as MarkAttribute).FiledName;
                columnItems.Add(new SelectListItem { Text = filedName, Value = property.Name });
            }
            ViewBag.columnItems = columnItems;

            // Each Value must match an Operator enum member name exactly, because Search passes it
            // to Enum.Parse.
            List<SelectListItem> operatorItems = new List<SelectListItem>
            {
                new SelectListItem { Text = "等于", Value = "Eq" },
                new SelectListItem { Text = "大于", Value = "Gt" },
                new SelectListItem { Text = "大于或等于", Value = "Ge" },
                new SelectListItem { Text = "小于", Value = "Lt" },
                new SelectListItem { Text = "小于或等于", Value = "Le" },
                new SelectListItem { Text = "模糊", Value = "Like" }
            };
            ViewBag.operatorItems = operatorItems;

            return View();
        }

        [HttpPost]
        public JsonResult Search(List<Predicate> predicates)
        {
            // Null when the post carried no conditions, in which case an error object is returned
            // and no query runs.
            if (predicates == null)
            {
                return Json(new { error = "请增加搜索条件" });
            }

            using (var conn = SqlHelper.GetConnection())
            {
                // A row must satisfy every posted condition to be returned.
                var queryPredicates = new PredicateGroup
                {
                    Operator = GroupOperator.And,
                    Predicates = new List<IPredicate>()
                };

                foreach (var predicate in predicates)
                {
                    // An operator name outside the enum makes Enum.Parse throw.
                    var field = Predicates.Field<Account>(GetExpression(predicate), (Operator)Enum.Parse(typeof(Operator), predicate.OperatorItem), predicate.Value);
                    queryPredicates.Predicates.Add(field);
                }

                var accounts = conn.GetList<Account>(queryPredicates);

                return Json(accounts);
            }
        }

        private static Expression<Func<Account, object>> GetExpression(Predicate p)
        {
            var parameter = Expression.Parameter(typeof(Account), "p");
            // Convert boxes value-type properties so the lambda fits Func<Account, object>; a
            // ColumnItem that is not an Account property makes Expression.Property throw.
            var property = Expression.Convert(Expression.Property(parameter, p.ColumnItem), typeof(object));
            return Expression.Lambda<Func<Account, object>>(property, parameter);
        }
    }
}
