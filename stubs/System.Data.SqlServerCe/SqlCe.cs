// Placeholder: filled by the product database issue.
namespace System.Data.SqlServerCe
{
	public class SqlCeCommand { }
	public class SqlCeConnection { }
	public class SqlCeDataAdapter { }
}
