// Stand-in for SQL Server Compact's Entity Framework 6 provider: turns EF command trees into SQL
// that SQLite runs. Every relational node becomes a sub-select whose columns are the leaf
// properties of its element type, named by their dotted paths ("Extent1.ID").
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace System.Data.SqlServerCe
{
    internal sealed class SqlCeSqlGenerator
    {
        private readonly Dictionary<string, string> scope = new Dictionary<string, string>();
        private int aliasCount;
        internal readonly List<SqlCeParameter> Values = new List<SqlCeParameter>();

        internal static DbType DbTypeOf(TypeUsage type)
        {
            if (!(type.EdmType is PrimitiveType p)) return DbType.Object;
            switch (p.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Byte: return DbType.Byte;
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Single: return DbType.Single;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.Guid: return DbType.Guid;
                case PrimitiveTypeKind.String: return DbType.String;
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                default: return DbType.Object;
            }
        }

        /// <summary>
        /// Names are quoted with double quotes, which SQLite reads as identifiers, where the SQL
        /// Server Compact provider uses square brackets; an embedded quote is doubled, so a"b
        /// becomes "a""b".
        /// </summary>
        private static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
        private string NewAlias() => "t" + (aliasCount++);

        internal string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree q: return Query(q.Query);
                case DbInsertCommandTree i: return Insert(i);
                case DbUpdateCommandTree u: return Update(u);
                case DbDeleteCommandTree d: return Delete(d);
                default: throw new NotSupportedException(tree.GetType().Name);
            }
        }

        // ---------- DML ----------
        private static string TableOf(DbExpressionBinding target)
        {
            var set = ((DbScanExpression)target.Expression).Target;
            var table = set.MetadataProperties.FirstOrDefault(m => m.Name == "Table")?.Value as string;
            return Q(string.IsNullOrEmpty(table) ? set.Name : table);
        }

        private string Insert(DbInsertCommandTree tree)
        {
            string table = TableOf(tree.Target);
            var sets = tree.SetClauses.Cast<DbSetClause>().ToList();
            string sql = sets.Count == 0 ? "INSERT INTO " + table + " DEFAULT VALUES" :
                "INSERT INTO " + table + " (" + string.Join(", ", sets.Select(s => Q(((DbPropertyExpression)s.Property).Property.Name))) +
                ") VALUES (" + string.Join(", ", sets.Select(s => Scalar(s.Value))) + ")";
            if (tree.Returning != null)
            {
                scope[tree.Target.VariableName] = table;
                // Generated values are read back through SQLite's last_insert_rowid in the same
                // command text, whereas SQL Server Compact has @@IDENTITY and runs only one
                // statement per command.
                sql += ";\nSELECT " + Returning(tree.Returning) + " FROM " + table + " WHERE rowid = last_insert_rowid()";
            }
            return sql;
        }

        private string Update(DbUpdateCommandTree tree)
        {
            string table = TableOf(tree.Target);
            scope[tree.Target.VariableName] = table;
            var sets = tree.SetClauses.Cast<DbSetClause>().ToList();
            // With nothing to set (a concurrency or relationship touch) the first column is set to itself.
            string assign = sets.Count == 0
                ? Q(((EntityType)tree.Target.VariableType.EdmType).Properties[0].Name) + " = " + Q(((EntityType)tree.Target.VariableType.EdmType).Properties[0].Name)
                : string.Join(", ", sets.Select(s => Q(((DbPropertyExpression)s.Property).Property.Name) + " = " + Scalar(s.Value)));
            string where = Scalar(tree.Predicate);
            string sql = "UPDATE " + table + " SET " + assign + " WHERE " + where;
            // changes() counts the rows touched by the UPDATE just before it, so the SELECT
            // returns nothing when no row matched; like the INSERT, this relies on SQLite running
            // both statements of one command text, which SQL Server Compact does not allow.
            if (tree.Returning != null)
                sql += ";\nSELECT " + Returning(tree.Returning) + " FROM " + table + " WHERE changes() > 0 AND " + where;
            return sql;
        }

        private string Delete(DbDeleteCommandTree tree)
        {
            string table = TableOf(tree.Target);
            scope[tree.Target.VariableName] = table;
            return "DELETE FROM " + table + " WHERE " + Scalar(tree.Predicate);
        }

        private string Returning(DbExpression returning)
        {
            var row = (DbNewInstanceExpression)returning;
            var props = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Q(props[i].Name)));
        }

        // ---------- relational ----------
        private string Bind(DbExpressionBinding binding)
        {
            string alias = NewAlias();
            scope[binding.VariableName] = alias;
            return From(binding.Expression) + " AS " + alias;
        }

        private string From(DbExpression e)
            => e is DbScanExpression scan ? TableOf(scan) : "(" + Query(e) + ")";

        private static string TableOf(DbScanExpression scan)
        {
            var table = scan.Target.MetadataProperties.FirstOrDefault(m => m.Name == "Table")?.Value as string;
            return Q(string.IsNullOrEmpty(table) ? scan.Target.Name : table);
        }

        private string OrderBy(IList<DbSortClause> keys)
            => " ORDER BY " + string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC")));

        private string Query(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression scan:
                    return "SELECT * FROM " + TableOf(scan);
                case DbFilterExpression f:
                    {
                        string from = Bind(f.Input);
                        return "SELECT * FROM " + from + " WHERE " + Scalar(f.Predicate);
                    }
                case DbProjectExpression p:
                    {
                        string from, order = "";
                        if (p.Input.Expression is DbSortExpression sort)
                        {
                            from = Bind(sort.Input);
                            scope[p.Input.VariableName] = scope[sort.Input.VariableName];
                            order = OrderBy(sort.SortOrder);
                        }
                        else from = Bind(p.Input);
                        return "SELECT " + Columns(p.Projection) + " FROM " + from + order;
                    }
                case DbSortExpression s:
                    {
                        string from = Bind(s.Input);
                        return "SELECT * FROM " + from + OrderBy(s.SortOrder);
                    }
                case DbSkipExpression sk:
                    {
                        string from = Bind(sk.Input);
                        // LIMIT -1 OFFSET n is SQLite's way of skipping rows with no upper bound;
                        // SQL Server Compact writes OFFSET n ROWS with FETCH NEXT for this.
                        return "SELECT * FROM " + from + OrderBy(sk.SortOrder) + " LIMIT -1 OFFSET " + Scalar(sk.Count);
                    }
                case DbLimitExpression l:
                    {
                        if (l.Argument is DbSkipExpression sk2)
                        {
                            string from = Bind(sk2.Input);
                            return "SELECT * FROM " + from + OrderBy(sk2.SortOrder) + " LIMIT " + Scalar(l.Limit) + " OFFSET " + Scalar(sk2.Count);
                        }
                        if (l.Argument is DbSortExpression s2)
                        {
                            string from = Bind(s2.Input);
                            return "SELECT * FROM " + from + OrderBy(s2.SortOrder) + " LIMIT " + Scalar(l.Limit);
                        }
                        return "SELECT * FROM " + From(l.Argument) + " AS " + NewAlias() + " LIMIT " + Scalar(l.Limit);
                    }
                case DbDistinctExpression d:
                    return "SELECT DISTINCT * FROM " + From(d.Argument) + " AS " + NewAlias();
                case DbJoinExpression j:
                    {
                        string left = Bind(j.Left), right = Bind(j.Right);
                        string kind = j.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " :
                            j.ExpressionKind == DbExpressionKind.FullOuterJoin ? " FULL OUTER JOIN " : " INNER JOIN ";
                        return "SELECT " + BindingColumns(new[] { j.Left, j.Right }) + " FROM " + left + kind + right + " ON " + Scalar(j.JoinCondition);
                    }
                case DbCrossJoinExpression cj:
                    {
                        var froms = cj.Inputs.Select(Bind).ToList();
                        return "SELECT " + BindingColumns(cj.Inputs) + " FROM " + string.Join(" CROSS JOIN ", froms);
                    }
                case DbGroupByExpression g:
                    {
                        string alias = NewAlias();
                        string from = From(g.Input.Expression) + " AS " + alias;
                        scope[g.Input.VariableName] = alias;
                        scope[g.Input.GroupVariableName] = alias;
                        var props = ((RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType).Properties;
                        var cols = new List<string>();
                        int i = 0;
                        foreach (var k in g.Keys) cols.Add(Scalar(k) + " AS " + Q(props[i++].Name));
                        foreach (var a in g.Aggregates) cols.Add(Aggregate(a) + " AS " + Q(props[i++].Name));
                        return "SELECT " + string.Join(", ", cols) + " FROM " + from +
                            (g.Keys.Count > 0 ? " GROUP BY " + string.Join(", ", g.Keys.Select(Scalar)) : "");
                    }
                case DbUnionAllExpression u:
                    return "SELECT * FROM " + From(u.Left) + " AS " + NewAlias() + " UNION ALL SELECT * FROM " + From(u.Right) + " AS " + NewAlias();
                case DbIntersectExpression ix:
                    return "SELECT * FROM " + From(ix.Left) + " AS " + NewAlias() + " INTERSECT SELECT * FROM " + From(ix.Right) + " AS " + NewAlias();
                case DbExceptExpression ex:
                    return "SELECT * FROM " + From(ex.Left) + " AS " + NewAlias() + " EXCEPT SELECT * FROM " + From(ex.Right) + " AS " + NewAlias();
                case DbNewInstanceExpression n when n.ResultType.EdmType is CollectionType:
                    // A literal collection: one SELECT per element.
                    return n.Arguments.Count == 0 ? "SELECT NULL AS " + Q("value") + " WHERE 0"
                        : string.Join(" UNION ALL ", n.Arguments.Select(a => "SELECT " + Columns(a)));
                default:
                    throw new NotSupportedException("SQL CE stand-in: no SQL for " + e.ExpressionKind);
            }
        }

        private string BindingColumns(IEnumerable<DbExpressionBinding> bindings)
        {
            var cols = new List<string>();
            foreach (var b in bindings)
                foreach (var leaf in Leaves(b.VariableType, ""))
                    cols.Add(scope[b.VariableName] + "." + Q(leaf == "" ? "value" : leaf) + " AS " + Q(leaf == "" ? b.VariableName : b.VariableName + "." + leaf));
            return string.Join(", ", cols);
        }

        /// <summary>Dotted paths of the primitive leaves of a type ("" for a primitive itself).</summary>
        private static IEnumerable<string> Leaves(TypeUsage type, string prefix)
        {
            if (!(type.EdmType is StructuralType st))
            {
                yield return prefix;
                yield break;
            }
            foreach (EdmMember m in st.Members)
            {
                if (m is NavigationProperty) continue;
                foreach (var leaf in Leaves(m.TypeUsage, prefix == "" ? m.Name : prefix + "." + m.Name)) yield return leaf;
            }
        }

        private string Columns(DbExpression projection)
        {
            var cols = new List<string>();
            AddColumns(projection, "", cols);
            return string.Join(", ", cols);
        }

        private void AddColumns(DbExpression e, string prefix, List<string> cols)
        {
            if (e is DbNewInstanceExpression n && n.ResultType.EdmType is RowType row)
            {
                for (int i = 0; i < n.Arguments.Count; i++)
                    AddColumns(n.Arguments[i], prefix == "" ? row.Properties[i].Name : prefix + "." + row.Properties[i].Name, cols);
                return;
            }
            if (e.ResultType.EdmType is StructuralType)
            {
                string basePath = Path(e, out string alias);
                foreach (var leaf in Leaves(e.ResultType, ""))
                {
                    string src = basePath == "" ? leaf : basePath + "." + leaf;
                    cols.Add(alias + "." + Q(src == "" ? "value" : src) + " AS " + Q(prefix == "" ? leaf : prefix + "." + leaf));
                }
                return;
            }
            cols.Add(Scalar(e) + " AS " + Q(prefix == "" ? "value" : prefix));
        }

        /// <summary>Resolves a chain of property accesses on a variable to its alias and dotted path.</summary>
        private string Path(DbExpression e, out string alias)
        {
            switch (e)
            {
                case DbVariableReferenceExpression v:
                    alias = scope[v.VariableName];
                    return "";
                case DbPropertyExpression p:
                    string inner = Path(p.Instance, out alias);
                    return inner == "" ? p.Property.Name : inner + "." + p.Property.Name;
                default:
                    throw new NotSupportedException("SQL CE stand-in: no column for " + e.ExpressionKind);
            }
        }

        private string Aggregate(DbAggregate a)
        {
            var f = (DbFunctionAggregate)a;
            string arg = Scalar(f.Arguments[0]);
            string distinct = f.Distinct ? "DISTINCT " : "";
            switch (f.Function.Name)
            {
                case "Count":
                case "BigCount": return "COUNT(" + distinct + arg + ")";
                case "Sum": return "SUM(" + distinct + arg + ")";
                case "Avg": return "AVG(" + distinct + arg + ")";
                case "Min": return "MIN(" + distinct + arg + ")";
                case "Max": return "MAX(" + distinct + arg + ")";
                default: throw new NotSupportedException("SQL CE stand-in: aggregate " + f.Function.Name);
            }
        }

        // ---------- scalar ----------
        private string Scalar(DbExpression e)
        {
            switch (e)
            {
                case DbConstantExpression c: return Constant(c.Value);
                case DbParameterReferenceExpression p: return "@" + p.ParameterName;
                case DbNullExpression _: return "NULL";
                case DbPropertyExpression p when p.Instance is DbNewInstanceExpression n:
                    return Scalar(n.Arguments[((RowType)n.ResultType.EdmType).Properties.IndexOf((EdmProperty)p.Property)]);
                case DbPropertyExpression p when p.Instance is DbElementExpression el:
                    return "(SELECT " + Q(p.Property.Name) + " FROM " + From(el.Argument) + " AS " + NewAlias() + " LIMIT 1)";
                case DbPropertyExpression _:
                case DbVariableReferenceExpression _:
                    {
                        string path = Path(e, out string alias);
                        return alias + "." + Q(path == "" ? "value" : path);
                    }
                case DbComparisonExpression cmp:
                    {
                        string op = cmp.ExpressionKind == DbExpressionKind.Equals ? " = " : cmp.ExpressionKind == DbExpressionKind.NotEquals ? " <> " :
                            cmp.ExpressionKind == DbExpressionKind.LessThan ? " < " : cmp.ExpressionKind == DbExpressionKind.LessThanOrEquals ? " <= " :
                            cmp.ExpressionKind == DbExpressionKind.GreaterThan ? " > " : " >= ";
                        return "(" + Scalar(cmp.Left) + op + Scalar(cmp.Right) + ")";
                    }
                case DbAndExpression and: return "(" + Scalar(and.Left) + " AND " + Scalar(and.Right) + ")";
                case DbOrExpression or: return "(" + Scalar(or.Left) + " OR " + Scalar(or.Right) + ")";
                case DbNotExpression not: return "(NOT " + Scalar(not.Argument) + ")";
                case DbIsNullExpression isNull: return "(" + Scalar(isNull.Argument) + " IS NULL)";
                case DbIsEmptyExpression empty: return "(NOT EXISTS (" + Query(empty.Argument) + "))";
                case DbElementExpression el: return "(SELECT * FROM (" + Query(el.Argument) + ") LIMIT 1)";
                case DbLikeExpression like:
                    return "(" + Scalar(like.Argument) + " LIKE " + Scalar(like.Pattern) +
                        (like.Escape is DbNullExpression ? "" : " ESCAPE " + Scalar(like.Escape)) + ")";
                case DbInExpression inx:
                    return "(" + Scalar(inx.Item) + " IN (" + string.Join(", ", inx.List.Select(Scalar)) + "))";
                case DbArithmeticExpression ar:
                    {
                        if (ar.ExpressionKind == DbExpressionKind.UnaryMinus) return "(-" + Scalar(ar.Arguments[0]) + ")";
                        string op = ar.ExpressionKind == DbExpressionKind.Plus ? " + " : ar.ExpressionKind == DbExpressionKind.Minus ? " - " :
                            ar.ExpressionKind == DbExpressionKind.Multiply ? " * " : ar.ExpressionKind == DbExpressionKind.Divide ? " / " : " % ";
                        return "(" + Scalar(ar.Arguments[0]) + op + Scalar(ar.Arguments[1]) + ")";
                    }
                case DbCaseExpression cs:
                    {
                        string sql = "CASE";
                        for (int i = 0; i < cs.When.Count; i++) sql += " WHEN " + Scalar(cs.When[i]) + " THEN " + Scalar(cs.Then[i]);
                        return sql + " ELSE " + Scalar(cs.Else) + " END";
                    }
                case DbCastExpression cast: return Cast(Scalar(cast.Argument), cast.ResultType);
                case DbFunctionExpression fn: return Function(fn);
                default:
                    throw new NotSupportedException("SQL CE stand-in: no SQL for " + e.ExpressionKind);
            }
        }

        private static string Cast(string sql, TypeUsage type)
        {
            if (!(type.EdmType is PrimitiveType p)) return sql;
            switch (p.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int16: case PrimitiveTypeKind.Int32: case PrimitiveTypeKind.Int64:
                case PrimitiveTypeKind.Byte: case PrimitiveTypeKind.SByte: case PrimitiveTypeKind.Boolean:
                    return "CAST(" + sql + " AS INTEGER)";
                case PrimitiveTypeKind.Double: case PrimitiveTypeKind.Single: case PrimitiveTypeKind.Decimal:
                    return "CAST(" + sql + " AS REAL)";
                case PrimitiveTypeKind.String: return "CAST(" + sql + " AS TEXT)";
                default: return sql;
            }
        }

        /// <summary>Every value goes in as a parameter.</summary>
        private string Constant(object value)
        {
            string name = "@c" + Values.Count;
            Values.Add(new SqlCeParameter(name, value));
            return name;
        }

        private string Function(DbFunctionExpression fn)
        {
            var a = fn.Arguments.Select(Scalar).ToList();
            if (fn.Function.NamespaceName != "Edm")
                return fn.Function.Name + "(" + string.Join(", ", a) + ")";
            // strftime reads SQLite's text date formats and gives NULL for a value it cannot
            // parse, where SQL Server Compact's DATEPART works on datetime values.
            string Part(string fmt) => "CAST(strftime('" + fmt + "', " + a[0] + ") AS INTEGER)";
            switch (fn.Function.Name)
            {
                case "Concat": return "(IFNULL(" + a[0] + ", '') || IFNULL(" + a[1] + ", ''))";
                // Lowering both sides makes the match ignore case, in the way SQL Server Compact's
                // case-insensitive default collation does.
                case "Contains": return "(instr(lower(" + a[0] + "), lower(" + a[1] + ")) > 0)";
                case "StartsWith": return "(lower(substr(" + a[0] + ", 1, length(" + a[1] + "))) = lower(" + a[1] + "))";
                case "EndsWith": return "(length(" + a[1] + ") = 0 OR lower(substr(" + a[0] + ", -length(" + a[1] + "))) = lower(" + a[1] + "))";
                // Edm IndexOf takes the text to find first, so the arguments swap for instr; both
                // give 1-based positions and 0 when absent, like SQL Server Compact's CHARINDEX.
                case "IndexOf": return "instr(lower(" + a[1] + "), lower(" + a[0] + "))";
                case "Length": return "length(" + a[0] + ")";
                case "Substring": return "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Left": return "substr(" + a[0] + ", 1, " + a[1] + ")";
                case "Right": return "substr(" + a[0] + ", -" + a[1] + ")";
                case "ToUpper": return "upper(" + a[0] + ")";
                case "ToLower": return "lower(" + a[0] + ")";
                case "Trim": return "trim(" + a[0] + ")";
                case "LTrim": return "ltrim(" + a[0] + ")";
                case "RTrim": return "rtrim(" + a[0] + ")";
                case "Replace": return "replace(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Abs": return "abs(" + a[0] + ")";
                case "Round": return a.Count == 1 ? "round(" + a[0] + ")" : "round(" + a[0] + ", " + a[1] + ")";
                case "Floor": return "floor(" + a[0] + ")";
                case "Ceiling": return "ceiling(" + a[0] + ")";
                case "Truncate": return "trunc(" + a[0] + ")";
                case "Power": return "power(" + a[0] + ", " + a[1] + ")";
                case "BitwiseAnd": return "(" + a[0] + " & " + a[1] + ")";
                case "BitwiseOr": return "(" + a[0] + " | " + a[1] + ")";
                case "BitwiseNot": return "(~" + a[0] + ")";
                case "Year": return Part("%Y");
                case "Month": return Part("%m");
                case "Day": return Part("%d");
                case "Hour": return Part("%H");
                case "Minute": return Part("%M");
                case "Second": return Part("%S");
                // Gives text with whole seconds, where SQL Server Compact's GETDATE returns a
                // datetime value with fractions of a second.
                case "CurrentDateTime": return "datetime('now', 'localtime')";
                case "CurrentUtcDateTime": return "datetime('now')";
                // Sixteen random bytes, not a version 4 GUID such as SQL Server Compact's NEWID
                // returns.
                case "NewGuid": return "randomblob(16)";
                default: throw new NotSupportedException("SQL CE stand-in: function " + fn.Function.Name);
            }
        }
    }
}
