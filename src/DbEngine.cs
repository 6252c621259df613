/*
 * Looks up the column definitions of user tables in a SQL Server database picked by environment
 * name, and supplies the data type names offered as a filter. Search builds optional and-clauses
 * from the table, column and type criteria and appends them to a fixed catalog query. It runs the
 * query through SqlDatabaseWeb and fills a MainDataSet.ColumnDefDataTable. GetDataTypes returns
 * the type names, whose first entry "(all)" is the value Search reads as no type filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using LibSolteria.Windows;

namespace DbTools.Common
{
	class DbEngine
	{
		/// <summary>
		/// Each filter is optional, so an empty match or "(all)" type leaves the query unfiltered
		/// on that field. User input only reaches the SQL as parameters, never as text in the
		/// query.
		/// </summary>
		public static MainDataSet.ColumnDefDataTable
			Search(string environment, string tableMatch, string tableOperator, 
				string columnMatch, string columnOperator, string dataType)
		{
			MainDataSet.ColumnDefDataTable r = null;
			try
			{
				// Each clause starts with "and" so it can follow the query's "where 1=1"; e.g.
				// table "Order" with "contains" gives "and o.name like '%' + @tableMatch + '%'".
				string where = "";

				// An operator other than "is" or "contains" adds no clause, so the table name is
				// then not filtered.
				if (tableMatch.Length > 0)
					switch (tableOperator)
					{
						case "is":
							where += "\nand o.name = @tableMatch";
							break;
						case "contains":
							where += "\nand o.name like '%' + @tableMatch + '%'";
							break;
					}

				if (columnMatch.Length > 0)
					switch (columnOperator)
					{
						case "is":
							where += "\nand c.name = @columnMatch";
							break;
						case "contains":
							where += "\nand c.name like '%' + @columnMatch + '%'";
							break;
					}

				// "(all)" matches the first entry of GetDataTypes and is the only value that skips
				// the type filter.
				if (dataType != "(all)") where += "\nand t.name = @dataType";

				// Type names are wrapped in '|' before patindex so only whole names match; e.g.
				// 'char' matches '|char|' but not inside 'varchar', which has its own entry. max_length
				// counts bytes, so nchar and nvarchar show half of it, and -1 shows as max. sys.types
				// is joined on user_type_id, since types such as nvarchar and sysname share a
				// system_type_id.
				string query = @"
	select distinct

		 SchemaName     = s.name
		,TableName      = o.name 
		,ColumnName     = c.name

		,DataType       = case 
							when patindex('%|' + t.name + '|%',
													'|char|nchar|ntext|nvarchar|text|varchar|') > 0

								then t.name + '(' + case when c.max_length = -1 then 'max'
									when t.name in ('nchar','nvarchar') then convert(varchar,c.max_length / 2)
									else convert(varchar,c.max_length) end + ')'

							when patindex('%|' + t.name + '|%',
													'|decimal|float|numeric|real|') > 0 

								then t.name + '(' + convert(varchar,c.precision) + ',' + 
													convert(varchar,c.scale) + ')'

							else
	 
								t.name 

							end

		,IsNullable     = case c.is_nullable when 1 then 'NULL' else '' end
		,IsIdentity     = case c.is_identity when 1 then 'ID' else '' end
	    
		,IsPkey         = case when c.column_id in 
							(select k.colid from 
								sysindexes i 
								inner join sysindexkeys k on i.indid = k.indid and i.id = k.id
								inner join sysobjects o2 on i.id = o2.id 
								inner join syscolumns c2 on k.id = c2.id and k.colid = c2.colid
							where (i.status & 0x800) = 0x800
								and o2.id = o.object_id) then 'PK' else '' end

		,ColumnOrder    = c.column_id

		,DefaultValue   = coalesce((select definition 
									from sys.default_constraints 
									where object_id = c.default_object_id), '')

		,ColumnDesc     = coalesce((
							select value 
							from fn_listextendedproperty(NULL, 'schema', s.name, 'table', o.name, 'column', c.name) 
							where name='MS_Description'
							), '')

	from 
		sys.objects o

		inner join sys.columns c 
			on o.object_id = c.object_id

		inner join sys.types t 
			on t.user_type_id = c.user_type_id

		inner join sys.schemas s
			on o.schema_id = s.schema_id

	where 1=1
		and o.type = 'u'
		and t.name not in ('sysname')
		and o.name not in ('dtproperties')
	" + where + @"

	order by 
		 TableName
		,SchemaName
		,ColumnOrder
	";

				// The environment name is resolved to a connection string before any connection is
				// opened.
				string conn = Environments.GetConn(Environments.GetEnvironment(environment));
				SqlConnection dbConn = null;
				SqlCommand dbCmd = null;

				try
				{
					dbConn = SqlDatabaseWeb.OpenConnection(conn);
					dbCmd = SqlDatabaseWeb.PrepCommand(dbConn, query, 30, CommandType.Text);
					// All three parameters are always added, even when the where text does not use
					// them. SQL Server accepts unused parameters.
					dbCmd.Parameters.AddWithValue("@tableMatch", tableMatch);
					dbCmd.Parameters.AddWithValue("@columnMatch", columnMatch);
					dbCmd.Parameters.AddWithValue("@dataType", dataType ?? "");
					r = SqlDatabaseWeb.FillTable<MainDataSet.ColumnDefDataTable>(dbCmd);
				}
				catch (Exception exc)
				{
					SqlDatabaseWeb.DebugTable(r);
					throw exc;
				}
				finally
				{
					// Runs on success and on failure, so the connection and command are released
					// before the exception moves on to the outer catch.
					SqlDatabaseWeb.CleanUp(ref dbConn, ref dbCmd);
				}
			}
			catch (Exception exc)
			{
				// Errors from building the query or from the database end up here. If the handler
				// returns instead of throwing, r is still null unless FillTable had already
				// returned.
				ExceptionHandler.Handle(exc);
			}

			return r;
		}

		public static List<string> GetDataTypes(string environment)
		{
			List<string> l = new List<string>();
			// The list is fixed and does not depend on the environment. "(all)" comes first, ahead
			// of the type names, which are in alphabetical order.
			l.AddRange(new string[] {
				"(all)",
				"bigint",
				"binary",
				"bit",
				"char",
				"date",
				"datetime",
				"datetime2",
				"datetimeoffset",
				"decimal",
				"float",
				"geography",
				"geometry",
				"hierarchyid",
				"image",
				"int",
				"money",
				"nchar",
				"ntext",
				"numeric",
				"nvarchar",
				"real",
				"smalldatetime",
				"smallint",
				"smallmoney",
				"sql_variant",
				"sysname",
				"text",
				"time",
				"timestamp",
				"tinyint",
				"uniqueidentifier",
				"varbinary",
				"varchar",
				"xml"
			});
			return l;
		}
	}
}
