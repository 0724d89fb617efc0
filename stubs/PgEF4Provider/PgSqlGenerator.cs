// Stand-in (see PgProviderFactory): turns the command trees that this project's LINQ and
// SaveChanges produce into PostgreSQL SQL. Every value goes in as a parameter; EF's own
// parameter names are kept, since EF sets their values by name.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;

namespace PgEF4Provider
{
    sealed class PgSqlGenerator
    {
        static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.And, "AND" }, { DbExpressionKind.Or, "OR" },
            { DbExpressionKind.Equals, "=" }, { DbExpressionKind.NotEquals, "<>" },
            { DbExpressionKind.GreaterThan, ">" }, { DbExpressionKind.GreaterThanOrEquals, ">=" },
            { DbExpressionKind.LessThan, "<" }, { DbExpressionKind.LessThanOrEquals, "<=" },
        };

        readonly DbCommand command;
        int aliasCount;

        public PgSqlGenerator(DbCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            foreach (KeyValuePair<string, TypeUsage> parameter in tree.Parameters)
            {
                AddParameter(parameter.Key, null);
            }
            var query = tree as DbQueryCommandTree;
            if (query != null)
            {
                return Build(query.Query).ToString();
            }
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                return "INSERT INTO " + Table(insert.Target.Expression) + " (" + string.Join(", ", clauses.Select(c => Sql(c.Property)))
                    + ") VALUES (" + string.Join(", ", clauses.Select(c => Sql(c.Value))) + ")" + Returning(insert.Returning);
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
            {
                return "UPDATE " + Table(update.Target.Expression) + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Property) + " = " + Sql(c.Value)))
                    + " WHERE " + Sql(update.Predicate) + Returning(update.Returning);
            }
            // Any tree that is not a query, insert or update is cast as a delete, so a function
            // command tree throws InvalidCastException, whereas EF's SqlClient provider supports
            // such trees.
            var delete = (DbDeleteCommandTree)tree;
            return "DELETE FROM " + Table(delete.Target.Expression) + " WHERE " + Sql(delete.Predicate);
        }

        // One SELECT; a node whose clause can't join its input's becomes a subquery over it.
        // Every query has a single FROM item, so columns are named without their variable.
        sealed class Select
        {
            public string Columns = "*", From, Where, OrderBy, Limit;

            public override string ToString()
            {
                return "SELECT " + Columns + " FROM " + From + (Where == null ? "" : " WHERE " + Where)
                    + (OrderBy == null ? "" : " ORDER BY " + OrderBy) + (Limit == null ? "" : " LIMIT " + Limit);
            }
        }

        Select Build(DbExpression e)
        {
            Select select;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return new Select { From = Table(e) };
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    select = Into(filter.Input.Expression, s => s.Columns != "*" || s.Where != null || s.OrderBy != null || s.Limit != null);
                    select.Where = Sql(filter.Predicate);
                    return select;
                case DbExpressionKind.Sort:
                    var sort = (DbSortExpression)e;
                    select = Into(sort.Input.Expression, s => s.Columns != "*" || s.OrderBy != null || s.Limit != null);
                    select.OrderBy = string.Join(", ", sort.SortOrder.Select(k => Sql(k.Expression) + (k.Ascending ? "" : " DESC")));
                    return select;
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    select = Into(limit.Argument, s => s.Limit != null);
                    select.Limit = Sql(limit.Limit);
                    return select;
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    select = Into(project.Input.Expression, s => s.Columns != "*");
                    select.Columns = Columns((DbNewInstanceExpression)project.Projection);
                    return select;
            }
            // Only scans, filters, sorts, limits and projections become SQL. Joins, Skip, grouping
            // and aggregates throw here, whereas EF's SqlClient provider translates them.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        Select Into(DbExpression input, Func<Select, bool> mustNest)
        {
            Select select = Build(input);
            return mustNest(select) ? new Select { From = "(" + select + ") AS " + Quote("t" + aliasCount++) } : select;
        }

        string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Property:
                    return Quote(((DbPropertyExpression)e).Property.Name);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    return AddParameter("c" + command.Parameters.Count, ((DbConstantExpression)e).Value);
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Not:
                    return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
            }
            string op;
            if (!Operators.TryGetValue(e.ExpressionKind, out op))
            {
                // Only properties, parameters, constants, NULL, NOT and the listed comparison and
                // logical operators are translated. Arithmetic, LIKE, IS NULL, casts and function
                // calls throw here, whereas EF's SqlClient provider handles them.
                throw new NotSupportedException(e.ExpressionKind.ToString());
            }
            var binary = (DbBinaryExpression)e;
            return "(" + Sql(binary.Left) + " " + op + " " + Sql(binary.Right) + ")";
        }

        string Columns(DbNewInstanceExpression row)
        {
            var properties = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((a, i) => Sql(a) + " AS " + Quote(properties[i].Name)));
        }

        string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns((DbNewInstanceExpression)returning);
        }

        string AddParameter(string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
            return "@" + name;
        }

        static string Table(DbExpression scan)
        {
            return Quote(((DbScanExpression)scan).Target.Name);
        }

        static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
