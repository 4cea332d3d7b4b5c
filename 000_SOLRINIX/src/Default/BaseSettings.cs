using System.Windows.Forms;

namespace SOLRINIX.Default
{
    /// <summary>
    /// 程序共用的设置: 语言、Access数据库和SQL Server数据库
    /// </summary>
    public static class BaseSettings
    {
        /// <summary>
        /// 语言类型
        /// </summary>
        public enum LngType
        {
            Chinese,
            English,
        }

        /// <summary> 程序语言 </summary>
        public static LngType AppsLanguage { get; set; } = LngType.Chinese;

        /// <summary> Access数据库名称(不含扩展名.mdb) </summary>
        public static string AccessDBName { get; set; } = "DataBase";
        /// <summary> Access数据库密码 </summary>
        public static string AccessPassword { get; set; } = "";
        /// <summary> Access数据库所在文件夹 </summary>
        public static string AccessServerFiles { get; set; } = Application.StartupPath + @"\Data";
        /// <summary> 数据库文件路径前的连接字符串头 </summary>
        public static string AccessConnectString { get; set; } = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        /// <summary> SQL Server服务器名称 </summary>
        public static string SqlServerName { get; set; } = "";
        /// <summary> SQL Server登录名 </summary>
        public static string SqlID { get; set; } = "sa";
        /// <summary> SQL Server密码 </summary>
        public static string SqlPassword { get; set; } = "";
        /// <summary> SQL Server数据库名称 </summary>
        public static string SqlDBName { get; set; } = "";
        /// <summary> true: SQL Server身份验证; false: Windows身份验证 </summary>
        public static bool SqlAuthentication { get; set; } = true;
        /// <summary> 数据库的连接字符串 </summary>
        public static string SqlConnectString { get; set; } = "";
        /// <summary> 服务器的连接字符串(不指定数据库) </summary>
        public static string SqlConnectInit { get; set; } = "";
    }
}
