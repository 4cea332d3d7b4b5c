// Stand-in (stub) for the ADOX COM library (Microsoft ADO Ext. for DDL and Security), which these
// machines lack: only the members AccessBase calls. Create makes the new, empty database file.
using System.IO;

namespace ADOX
{
    /// <summary> A database catalog. </summary>
    public interface Catalog
    {
        object ActiveConnection { get; set; }
        object Create(string connectString);
    }

    /// <summary> The catalog class that AccessBase creates. </summary>
    public class CatalogClass : Catalog
    {
        public object ActiveConnection { get; set; }

        /// <summary> Makes the empty database file at the string's Data Source; fails if it exists. </summary>
        public object Create(string connectString)
        {
            string path = JetInterop.DataSource.Of(connectString);
            if (File.Exists(path)) throw new IOException("Database already exists: " + path);
            File.Create(path).Close();
            ActiveConnection = connectString;
            return ActiveConnection;
        }
    }
}
