// Stand-in (stub) for the JRO COM library (Jet and Replication Objects), which these machines
// lack: only the member AccessBase calls. CompactDatabase writes the database to a new file.
using System.IO;

namespace JRO
{
    /// <summary> The Jet engine. </summary>
    public interface JetEngine
    {
        void CompactDatabase(string sourceConnection, string destConnection);
    }

    /// <summary> The engine class that AccessBase creates. </summary>
    public class JetEngineClass : JetEngine
    {
        /// <summary> Writes the source's Data Source file to the destination's; fails if that exists. </summary>
        public void CompactDatabase(string sourceConnection, string destConnection)
        {
            string destination = JetInterop.DataSource.Of(destConnection);
            if (File.Exists(destination)) throw new IOException("Database already exists: " + destination);
            File.Copy(JetInterop.DataSource.Of(sourceConnection), destination);
        }
    }
}
