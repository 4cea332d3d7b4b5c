using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace SOLRINIX.Database.SQL
{
    /// <summary>
    /// SQL Server operations for the SQL controls. Each method opens its own short-lived
    /// connection and returns false when SQL Server refuses the work.
    /// </summary>
    public class SqlBase
    {
        #region Attribute
        /// <summary>
        /// The database's connection string, kept in the shared Default.BaseSettings.
        /// </summary>
        public string ConnectString
        {
            get { return Default.BaseSettings.SqlConnectString; }
            set { Default.BaseSettings.SqlConnectString = value; }
        }
        /// <summary>
        /// The server's connection string, with no database, kept in the shared settings.
        /// </summary>
        public string ConnectInit
        {
            get { return Default.BaseSettings.SqlConnectInit; }
            set { Default.BaseSettings.SqlConnectInit = value; }
        }
        #endregion

        #region Handle
        /// <summary>
        /// 判断服务器是否连接成功
        /// </summary>
        public bool ExistsSql()
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectInit))
                {
                    connection.Open();
                }
                return true;
            }
            catch (Exception)
            {
                // A bad connection string, a refused login and an unreachable server all mean no.
                return false;
            }
        }

        /// <summary>
        /// 判断数据库是否存在
        /// </summary>
        public bool ExistsDB(string name)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectInit))
                using (SqlCommand cmd = new SqlCommand("select count(*) from master.dbo.sysdatabases where name = @name", connection))
                {
                    cmd.Parameters.AddWithValue("@name", name);
                    connection.Open();
                    return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// 创建数据库(已存在则先删除), 数据和日志文件放在 path 中
        /// </summary>
        public bool CreateDataBase(string name, string path)
        {
            // T-SQL takes no parameter for these names, so they are quoted instead.
            string file = path.TrimEnd('\\') + "\\" + name;
            string sql = "create database " + QuoteName(name) +
                " on primary (name = " + QuoteText(name + "_data") + ", filename = " + QuoteText(file + ".mdf") + ")" +
                " log on (name = " + QuoteText(name + "_log") + ", filename = " + QuoteText(file + "_log.ldf") + ")";
            try
            {
                bool exists = ExistsDB(name);
                using (SqlConnection connection = new SqlConnection(ConnectInit))
                {
                    connection.Open();
                    if (exists) Execute(connection, "drop database " + QuoteName(name));
                    Execute(connection, sql);
                }
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// 备份数据库到文件
        /// </summary>
        public bool BackupDataBase(string db, string file, string server, string id, string pwd, bool auth)
        {
            return RunOnServer("backup database @db to disk = @file with init", db, file, server, id, pwd, auth);
        }

        /// <summary>
        /// 从备份文件还原数据库
        /// </summary>
        public bool RestoreDataBase(string db, string file, string server, string id, string pwd, bool auth)
        {
            // Pooled connections may still hold the database open, which would stop the restore.
            SqlConnection.ClearAllPools();
            return RunOnServer("restore database @db from disk = @file with replace", db, file, server, id, pwd, auth);
        }

        /// <summary>
        /// 在数据库 db 中执行脚本, 以只含 GO 的行分批
        /// </summary>
        public bool CreateDataTable(string db, string script)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectInit))
                {
                    connection.Open();
                    Execute(connection, "use " + QuoteName(db));
                    foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length > 0) Execute(connection, batch);
                    }
                }
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }
        #endregion

        #region Private Method
        private static void Execute(SqlConnection connection, string sql)
        {
            using (SqlCommand cmd = new SqlCommand(sql, connection))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private static bool RunOnServer(string sql, string db, string file, string server, string id, string pwd, bool auth)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder { DataSource = server };
            if (auth)
            {
                builder.UserID = id;
                builder.Password = pwd;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }
            try
            {
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {
                    cmd.Parameters.Add("@db", SqlDbType.NVarChar, 128).Value = db;
                    cmd.Parameters.Add("@file", SqlDbType.NVarChar, 260).Value = file;
                    connection.Open();
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary> [name], with ']' doubled. </summary>
        private static string QuoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary> N'text', with '\'' doubled. </summary>
        private static string QuoteText(string text)
        {
            return "N'" + text.Replace("'", "''") + "'";
        }
        #endregion
    }
}
