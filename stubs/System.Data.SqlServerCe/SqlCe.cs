// Stand-in for SQL Server Compact 4.0's System.Data.SqlServerCe, which does not run on this platform.
// It holds only the members that TORLALIADatabase calls and hands the work to Mono.Data.Sqlite:
// TORLALIA.sdf beside the program is a SQLite file, built from src/TORLALIA.sql at build time.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// The provider that DbProviderFactories returns for the invariant name System.Data.SqlServerCe.4.0
	/// (registered in the program's App.config); DbProviderFactories reads its Instance field.
	/// </summary>
	public sealed class SqlCeProviderFactory : DbProviderFactory
	{
		public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();
	}

	public sealed class SqlCeConnection
	{
		internal readonly SqliteConnection Connection;

		/// <summary>
		/// Takes a SQL Server Compact connection string: Data Source is the file, written with
		/// Windows separators, and Password is the encryption password of a .sdf file. The SQLite
		/// file is not encrypted, so the password is not used. A missing file fails at Open, as it
		/// does for SQL Server Compact, rather than creating an empty database.
		/// </summary>
		public SqlCeConnection(string connectionString)
		{
			DbConnectionStringBuilder ce = new DbConnectionStringBuilder();
			ce.ConnectionString = connectionString;
			SqliteConnectionStringBuilder sb = new SqliteConnectionStringBuilder();
			sb.DataSource = ((string)ce["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
			sb.FailIfMissing = true;
			Connection = new SqliteConnection(sb.ConnectionString);
		}

		public ConnectionState State
		{
			get { return Connection.State; }
		}

		public void Open()
		{
			Connection.Open();
		}

		public void Close()
		{
			Connection.Close();
		}
	}

	public sealed class SqlCeCommand
	{
		internal readonly SqliteCommand Command;

		public SqlCeCommand(string commandText, SqlCeConnection connection)
		{
			Command = new SqliteCommand(commandText, connection.Connection);
		}
	}

	public sealed class SqlCeDataAdapter
	{
		readonly SqliteDataAdapter adapter;

		public SqlCeDataAdapter(SqlCeCommand selectCommand)
		{
			adapter = new SqliteDataAdapter(selectCommand.Command);
		}

		/// <summary>
		/// Opens a closed connection for the query and closes it again afterwards.
		/// </summary>
		public int Fill(DataTable dataTable)
		{
			return adapter.Fill(dataTable);
		}
	}
}
