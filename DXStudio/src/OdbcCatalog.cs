/*
 * Lists the tables or stored procedures of an ODBC data source by calling the driver manager
 * directly and returns them as a DataTable of strings. GetSchema allocates the environment,
 * connection and statement handles in that order, each from the one before it. It then connects,
 * runs the catalog function, names the columns from SQLDescribeCol and fetches each row as
 * character data. Check turns a failing return code into a DataException that carries the first
 * diagnostic message. The finally block frees the handles in reverse order whether the method
 * returns or throws.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;

namespace DXStudio
{
	/// <summary>
	/// The ODBC catalog calls (SQLTables, SQLProcedures) that OdbcConnection.GetSchema makes, called
	/// straight on the driver manager, because Mono's OdbcConnection.GetSchema throws for every
	/// collection. The result has the columns the driver returns, so TABLE_NAME and PROCEDURE_NAME
	/// are column 2 as in the OLE DB schema rowsets.
	/// </summary>
	public static class OdbcCatalog
	{
		/// <summary>
		/// Handle types for SQLAllocHandle, SQLFreeHandle and SQLGetDiagRec; the type must match
		/// the handle passed alongside it.
		/// </summary>
		const short SQL_HANDLE_ENV = 1, SQL_HANDLE_DBC = 2, SQL_HANDLE_STMT = 3;
		/// <summary>
		/// SQL_C_CHAR asks SQLGetData for text, SQL_NULL_DATA is the indicator a NULL column
		/// returns, and SQL_NTS marks the connection string as null-terminated, so no length is
		/// passed.
		/// </summary>
		const short SQL_C_CHAR = 1, SQL_NULL_DATA = -1, SQL_NTS = -3;

		[DllImport("odbc32.dll")] static extern short SQLAllocHandle(short type, IntPtr input, out IntPtr output);
		[DllImport("odbc32.dll")] static extern short SQLSetEnvAttr(IntPtr env, int attribute, IntPtr value, int length);
		[DllImport("odbc32.dll")] static extern short SQLDriverConnect(IntPtr dbc, IntPtr window, string inconn, short inlength, StringBuilder outconn, short outmax, out short outlength, ushort completion);
		[DllImport("odbc32.dll")] static extern short SQLTables(IntPtr stmt, string catalog, short catlength, string schema, short schemalength, string name, short namelength, string type, short typelength);
		[DllImport("odbc32.dll")] static extern short SQLProcedures(IntPtr stmt, string catalog, short catlength, string schema, short schemalength, string name, short namelength);
		[DllImport("odbc32.dll")] static extern short SQLNumResultCols(IntPtr stmt, out short count);
		[DllImport("odbc32.dll")] static extern short SQLDescribeCol(IntPtr stmt, ushort column, StringBuilder name, short namemax, out short namelength, out short type, out IntPtr size, out short digits, out short nullable);
		[DllImport("odbc32.dll")] static extern short SQLFetch(IntPtr stmt);
		[DllImport("odbc32.dll")] static extern short SQLGetData(IntPtr stmt, ushort column, short ctype, StringBuilder value, IntPtr valuemax, out IntPtr indicator);
		[DllImport("odbc32.dll")] static extern short SQLGetDiagRec(short type, IntPtr handle, short record, StringBuilder state, out int native, StringBuilder message, short messagemax, out short messagelength);
		[DllImport("odbc32.dll")] static extern short SQLDisconnect(IntPtr dbc);
		[DllImport("odbc32.dll")] static extern short SQLFreeHandle(short type, IntPtr handle);

		/// <summary>
		/// Connects with the ODBC connection string and returns the "Tables" or "Procedures"
		/// collection, every value as a string.
		/// </summary>
		public static DataTable GetSchema(string connectionstring, string collection)
		{
			// dbc and stmt start at zero so the finally block frees only the handles that were
			// actually allocated before any failure.
			IntPtr env, dbc = IntPtr.Zero, stmt = IntPtr.Zero;
			short n;
			SQLAllocHandle(SQL_HANDLE_ENV, IntPtr.Zero, out env);
			try
			{
				// SQL_ATTR_ODBC_VERSION = SQL_OV_ODBC3
				SQLSetEnvAttr(env, 200, (IntPtr)3, 0);
				SQLAllocHandle(SQL_HANDLE_DBC, env, out dbc);
				// With no window handle, no output buffer and completion 0, the driver connects
				// from the string alone and shows no dialog; n is only a scratch out value here
				// and later.
				Check(SQLDriverConnect(dbc, IntPtr.Zero, connectionstring, SQL_NTS, null, 0, out n, 0), SQL_HANDLE_DBC, dbc);
				SQLAllocHandle(SQL_HANDLE_STMT, dbc, out stmt);
				// Any collection name other than "Procedures" yields the tables list; null pattern
				// arguments put no restriction on catalog, schema, name or type.
				if (collection == "Procedures")
					Check(SQLProcedures(stmt, null, 0, null, 0, null, 0), SQL_HANDLE_STMT, stmt);
				else
					Check(SQLTables(stmt, null, 0, null, 0, null, 0, null, 0), SQL_HANDLE_STMT, stmt);

				DataTable table = new DataTable(collection);
				short count, type, digits, nullable;
				IntPtr size;
				// ODBC numbers columns from 1, so both loops run 1..count and store into values[i
				// - 1].
				SQLNumResultCols(stmt, out count);
				for (ushort i = 1; i <= count; i++)
				{
					StringBuilder name = new StringBuilder(128);
					// Only the name is kept; type, size, digits and nullable are discarded, so
					// every DataTable column holds strings.
					SQLDescribeCol(stmt, i, name, 128, out n, out type, out size, out digits, out nullable);
					table.Columns.Add(name.ToString());
				}
				short r;
				// Rows are read while SQLFetch returns SQL_SUCCESS (0) or SQL_SUCCESS_WITH_INFO
				// (1); any other code, such as the end of the result set, stops the loop.
				while ((r = SQLFetch(stmt)) == 0 || r == 1)
				{
					object[] values = new object[count];
					for (ushort i = 1; i <= count; i++)
					{
						StringBuilder value = new StringBuilder(1024);
						IntPtr indicator;
						SQLGetData(stmt, i, SQL_C_CHAR, value, (IntPtr)1024, out indicator);
						// A NULL column becomes DBNull, so callers can tell a missing value from
						// an empty string.
						values[i - 1] = indicator.ToInt64() == SQL_NULL_DATA ? (object)DBNull.Value : value.ToString();
					}
					table.Rows.Add(values);
				}
				return table;
			}
			finally
			{
				// The order is statement, then disconnect and free the connection, then the
				// environment, because each handle belongs to the one freed after it.
				if (stmt != IntPtr.Zero) SQLFreeHandle(SQL_HANDLE_STMT, stmt);
				if (dbc != IntPtr.Zero) { SQLDisconnect(dbc); SQLFreeHandle(SQL_HANDLE_DBC, dbc); }
				SQLFreeHandle(SQL_HANDLE_ENV, env);
			}
		}

		// SQL_SUCCESS is 0 and SQL_SUCCESS_WITH_INFO 1; anything else throws the driver's message.
		static void Check(short result, short type, IntPtr handle)
		{
			if (result == 0 || result == 1)
				return;
			StringBuilder state = new StringBuilder(6), message = new StringBuilder(512);
			int native;
			short length;
			// Only the first diagnostic record is read; the SQLSTATE and native code are fetched
			// but only the message reaches the exception.
			SQLGetDiagRec(type, handle, 1, state, out native, message, 512, out length);
			throw new DataException(message.ToString());
		}
	}
}
