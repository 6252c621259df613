// Stand-in for SQL Server: one database's catalog, read from a tab-separated file, and the
// answer to DbEngine's query of sys.objects and sys.columns computed from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
	/// <summary>
	/// The columns of one database's user tables.
	/// </summary>
	public class Catalog
	{
		/// <summary>
		/// The result columns, named as the query's aliases; ColumnOrder is the INT one.
		/// </summary>
		public static readonly string[] ColumnNames = { "SchemaName", "TableName", "ColumnName",
			"DataType", "IsNullable", "IsIdentity", "IsPkey", "ColumnOrder", "DefaultValue", "ColumnDesc" };
		public const int OrderColumn = 7;

		private static readonly string[] Sized = { "char", "nchar", "ntext", "nvarchar", "text", "varchar" };
		private static readonly string[] Scaled = { "decimal", "float", "numeric", "real" };
		// Types of sys.types that share one system_type_id.
		private static readonly string[][] SharedIds = { new[] { "nvarchar", "sysname" },
			new[] { "geography", "geometry", "hierarchyid" } };
		private readonly List<string[]> _columns = new List<string[]>();

		/// <summary>
		/// The catalog of database in folder (FOLDER/database.tsv, the name without regard to
		/// case), or null when there is none.
		/// </summary>
		public static Catalog Open(string folder, string database)
		{
			string file = Directory.GetFiles(folder, "*.tsv").FirstOrDefault(f =>
				string.Equals(Path.GetFileNameWithoutExtension(f), database, StringComparison.OrdinalIgnoreCase));
			if (file == null)
				return null;

			// Schema, Table, Column, Type, MaxLength, Precision, Scale, Nullable, Identity,
			// PrimaryKey, Default, Description, after a header line; a column's order is its line
			// order within its table.
			Catalog catalog = new Catalog();
			Dictionary<string, int> order = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			foreach (string line in File.ReadAllLines(file).Skip(1).Where(l => l.Trim().Length > 0))
			{
				string[] f = line.Split('\t').Concat(Enumerable.Repeat("", 12)).Take(12).ToArray();
				string table = f[0] + "." + f[1];
				order[table] = order.ContainsKey(table) ? order[table] + 1 : 1;
				catalog._columns.Add(f.Concat(new[] { order[table].ToString() }).ToArray());
			}
			return catalog;
		}

		/// <summary>
		/// Whether statement reads sys.objects and sys.columns.
		/// </summary>
		public static bool Reads(string statement)
		{
			return Has(statement, "sys.objects") && Has(statement, "sys.columns");
		}

		/// <summary>
		/// The rows DbEngine's query asks for: its fixed rules, the join of sys.types, the
		/// length form and the filter lines found in statement with their parameters, ordered by
		/// TableName, SchemaName, ColumnOrder.
		/// </summary>
		public List<object[]> Query(string statement, IDictionary<string, string> parameters)
		{
			string text = Regex.Replace(statement, @"\s+", " ");
			// A join on system_type_id pairs a column with each type that shares its id.
			bool bySystemId = Has(text, "t.system_type_id = c.system_type_id");
			IEnumerable<string[]> rows = _columns.SelectMany(c => (bySystemId ?
					SharedIds.FirstOrDefault(s => s.Contains(c[3])) : null) ?? new[] { c[3] },
				(c, type) => c.Take(3).Concat(new[] { type }).Concat(c.Skip(4)).ToArray())
				.Where(c => !Same(c[3], "sysname") && !Same(c[1], "dtproperties"));
			rows = Filter(rows, text, parameters, "o.name", "@tableMatch", 1);
			rows = Filter(rows, text, parameters, "c.name", "@columnMatch", 2);
			if (Has(text, "and t.name = @dataType"))
			{
				string type = Value(parameters, "@dataType");
				rows = rows.Where(c => Same(c[3], type));
			}
			return rows.OrderBy(c => c[1], StringComparer.OrdinalIgnoreCase)
				.ThenBy(c => c[0], StringComparer.OrdinalIgnoreCase)
				.ThenBy(c => int.Parse(c[12]))
				.Select(c => new object[] { c[0], c[1], c[2], DataType(c, text),
					c[7] == "1" ? "NULL" : "", c[8] == "1" ? "ID" : "", c[9] == "1" ? "PK" : "",
					int.Parse(c[12]), c[10], c[11] })
				.ToList();
		}

		/// <summary>
		/// Applies "and NAME = PARAMETER" or "and NAME like '%' + PARAMETER + '%'" where
		/// statement has that line.
		/// </summary>
		private static IEnumerable<string[]> Filter(IEnumerable<string[]> rows, string text,
			IDictionary<string, string> parameters, string name, string parameter, int field)
		{
			if (Has(text, "and " + name + " = " + parameter))
			{
				string match = Value(parameters, parameter);
				rows = rows.Where(c => Same(c[field], match));
			}
			if (Has(text, "and " + name + " like '%' + " + parameter + " + '%'"))
			{
				// '%' + NULL + '%' is NULL, which nothing is like.
				string match = Value(parameters, parameter);
				Regex like = Like("%" + match + "%");
				rows = rows.Where(c => match != null && like.IsMatch(c[field]));
			}
			return rows;
		}

		/// <summary>
		/// Whether text holds part, without regard to case.
		/// </summary>
		private static bool Has(string text, string part)
		{
			return text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		private static string Value(IDictionary<string, string> parameters, string name)
		{
			string value;
			if (!parameters.TryGetValue(name, out value))
				throw new ArgumentException("Must declare the scalar variable \"" + name + "\".");
			return value;
		}

		/// <summary>
		/// Equality as the default collation has it: without regard to case or trailing spaces;
		/// NULL equals nothing.
		/// </summary>
		private static bool Same(string a, string b)
		{
			return b != null && string.Equals(a.TrimEnd(), b.TrimEnd(), StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// A LIKE pattern (%, _ and [...]) as a regular expression, without regard to case.
		/// </summary>
		private static Regex Like(string pattern)
		{
			StringBuilder re = new StringBuilder("^");
			for (int i = 0; i < pattern.Length; i++)
			{
				int end = pattern[i] == '[' ? pattern.IndexOf(']', i + 1) : -1;
				if (pattern[i] == '%')
					re.Append(".*");
				else if (pattern[i] == '_')
					re.Append('.');
				else if (end > i)
				{
					string set = pattern.Substring(i + 1, end - i - 1);
					re.Append(set.StartsWith("^") ? "[^" + Regex.Escape(set.Substring(1)) : "[" + Regex.Escape(set)).Append(']');
					i = end;
				}
				else
					re.Append(Regex.Escape(pattern[i].ToString()));
			}
			return new Regex(re.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}

		/// <summary>
		/// The type as the query shows it: max_length as it is, or, where text has that form, -1
		/// as max and nchar and nvarchar in characters.
		/// </summary>
		private static string DataType(string[] c, string text)
		{
			if (Sized.Contains(c[3]) && c[4] == "-1" && Has(text, "when c.max_length = -1 then 'max'"))
				return c[3] + "(max)";
			if ((c[3] == "nchar" || c[3] == "nvarchar") &&
				Has(text, "when t.name in ('nchar','nvarchar') then convert(varchar,c.max_length / 2)"))
				return c[3] + "(" + int.Parse(c[4]) / 2 + ")";
			if (Sized.Contains(c[3]))
				return c[3] + "(" + c[4] + ")";
			if (Scaled.Contains(c[3]))
				return c[3] + "(" + c[5] + "," + c[6] + ")";
			return c[3];
		}
	}
}
