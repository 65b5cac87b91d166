/*
 * Exercises HomeController against a live Account table: Index must offer four labelled columns
 * and six operators, Search must return only rows meeting every condition, and a null list must
 * give an error object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Dapper;
using SearchDemo.Controllers;
using SearchDemo.Models;
using Xunit;

public class HomeControllerTests
{
    [Fact]
    public void IndexOffersMarkedColumnsAndSixOperators()
    {
        var view = (ViewResult)new HomeController().Index();
        var columns = (List<SelectListItem>)view.ViewData["columnItems"];
        // Each item is compared as label, space, value, so both the label and the column name are
        // fixed.
        Assert.Equal(new[] { "账户ID AccountId", "姓名 RealName", "年龄 Age", "创建时间 CreateTime" }, columns.Select(i => i.Text + " " + i.Value));
        var operators = (List<SelectListItem>)view.ViewData["operatorItems"];
        Assert.Equal(new[] { "Eq", "Gt", "Ge", "Lt", "Le", "Like" }, operators.Select(i => i.Value));
    }

    [Fact]
    public void SearchReturnsAccountsMeetingEveryCondition()
    {
        // A fresh tag keeps the inserted rows apart from other data and lets cleanup find them.
        var tag = Guid.NewGuid().ToString("N");
        using (var conn = SqlHelper.GetConnection())
        {
            conn.Execute("INSERT INTO Account (RealName, Age, CreateTime) VALUES (@RealName, @Age, NOW())",
                new[] { new { RealName = tag + "a", Age = 30 }, new { RealName = tag + "b", Age = 29 }, new { RealName = "x" + tag, Age = 31 } });
            try
            {
                // Age 29 fails Ge 30 and the x-prefixed name fails the tag prefix pattern, leaving
                // only tag plus a.
                var result = (JsonResult)new HomeController().Search(new List<Predicate>
                {
                    new Predicate { ColumnItem = "Age", OperatorItem = "Ge", Value = 30 },
                    new Predicate { ColumnItem = "RealName", OperatorItem = "Like", Value = tag + "%" }
                });
                Assert.Equal(new[] { tag + "a" }, ((IEnumerable<Account>)result.Data).Select(a => a.RealName));
            }
            finally
            {
                // Runs even when the assertion fails; the pattern matches the tag anywhere, so the
                // x-prefixed row goes too.
                conn.Execute("DELETE FROM Account WHERE RealName LIKE @Pattern", new { Pattern = "%" + tag + "%" });
            }
        }
    }

    [Fact]
    public void SearchWithoutConditionsAsksForOne()
    {
        var result = (JsonResult)new HomeController().Search(null);
        // Compares the anonymous object's ToString text, so property name and message must match
        // exactly.
        Assert.Equal("{ error = 请增加搜索条件 }", result.Data.ToString());
    }
}
