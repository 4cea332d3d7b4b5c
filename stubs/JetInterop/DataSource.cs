// Stand-in (stub) for the ADOX and JRO COM libraries, which these machines lack: reads the file
// path that a Jet connection string names.
using System.Data.Common;

namespace JetInterop
{
    internal static class DataSource
    {
        /// <summary> The "Data Source" of a Jet connection string, such as "...;Data Source=C:\a.mdb". </summary>
        public static string Of(string connectString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectString };
            return builder["Data Source"].ToString().Trim();
        }
    }
}
