/*
 * Gives an application one place to query and manage a single Access .mdb database through the Jet
 * OLE DB provider. The file name, password and folder live in Default.BaseSettings, so setting
 * these properties changes a shared setting, and the connection string is rebuilt from them on
 * every use. The query methods below each open a connection of their own and never use the public
 * con field, which only Open, Close and Dispose manage. The ExecuteReader overloads hand their
 * connection to the returned reader instead of closing it. The file-level methods create, delete,
 * compact, back up and restore the .mdb file, and OutputLog writes their outcome to a daily log
 * file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SOLRINIX;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace SOLRINIX.Database.Access
{
    public class AccessBase
    {
        #region Field
        /// <summary>
        /// Public connection kept across calls. Only Open, Close and Dispose touch it, so opening
        /// it has no effect on the query methods, which open their own connections.
        /// </summary>
        public OleDbConnection con = null;
        #endregion

        #region Attribute
        /// <summary>
        /// The password is inserted as it stands, and Engine Type=5 asks Jet for the Jet 4 file
        /// format.
        /// </summary>
        public string ConnectString
        {
            // Rebuilt on every read, so a change to DataName, FilesPath or Password takes effect
            // on the next connection made. A connection that already exists, such as con, keeps
            // the string it was built with.
            get
            {
                return "Provider=Microsoft.Jet.Oledb.4.0;Jet OLEDB:Database Password=" + Password + ";Jet OLEDB:Engine Type=5;Data Source= "
                    + DataPath;
            }
        }
        /// <summary>
        /// The database file name without its extension; DataPath adds ".mdb". CheckDataBase also
        /// writes this setting when it finds the file.
        /// </summary>
        public string DataName
        {
            get
            {
                return Default.BaseSettings.AccessDBName;
            }
            set
            {
                Default.BaseSettings.AccessDBName = value;
            }
        }
        /// <summary>
        /// Put into ConnectString as it stands and sent with every connection, including the one
        /// CreateDataBase uses to make a new file.
        /// </summary>
        public string Password
        {
            get
            {
                return Default.BaseSettings.AccessPassword;
            }
            set
            {
                Default.BaseSettings.AccessPassword = value;
            }
        }
        /// <summary>
        /// Folder that holds the .mdb files. DataPath and CheckDataBase join it to the file name
        /// with a backslash, so a folder of C:\Data and a name of shop give C:\Data\shop.mdb.
        /// </summary>
        public string FilesPath
        {
            get
            {
                return Default.BaseSettings.AccessServerFiles;
            }
            set
            {
                Default.BaseSettings.AccessServerFiles = value;
            }
        }
        /// <summary>
        /// Maps to the setting named AccessConnectString. Only CompactDataBase reads it, as a
        /// prefix put before each file path it passes to JRO.
        /// </summary>
        public string HeadPath
        {
            get
            {
                return Default.BaseSettings.AccessConnectString;
            }
            set
            {
                Default.BaseSettings.AccessConnectString = value;
            }
        }
        /// <summary>
        /// Derived, not stored. For example, FilesPath "D:\App\db" and DataName "main" give
        /// "D:\App\db\main.mdb".
        /// </summary>
        public string DataPath
        {
            get
            {
                return FilesPath + @"\" + DataName + ".mdb";
            }
        }
        #endregion

        #region Handle
        public void Open()
        {
            // A connection is made when con is null, and a closed one is opened again, so Open
            // after Close reopens it; Dispose clears con so the next Open builds a new one.
            if (con == null)
            {
                con = new OleDbConnection(ConnectString);
            }
            // Only a Closed state triggers Open, so calling Open twice is harmless. A connection
            // that is already open is left as is.
            if (con.State == ConnectionState.Closed) con.Open();
        }

        /// <summary>
        /// Keeps the con object, so a later Open reopens it with the connection string it was first
        /// built with, even if the settings have changed since.
        /// </summary>
        public void Close()
        {
            if (con != null) con.Close();
        }

        /// <summary>
        /// Clearing con makes the next Open build a new connection from the current ConnectString.
        /// </summary>
        public void Dispose()
        {
            if (con != null)
            {
                con.Dispose();
                con = null;
            }
        }

        /// <summary>
        /// 判断数据库是否连接成功
        /// </summary>
        /// <returns></returns>
        public bool ExistsSql()
        {
            // Tests with a throwaway connection rather than con. Any exception from opening it is
            // logged and gives false, and the result is logged in either case.
            bool result = false;
            OleDbConnection oTest = new OleDbConnection(ConnectString);

            try
            {
                oTest.Open();
                result = true;
            }
            catch (Exception e)
            {
                OutputLog(e.ToString());
            }
            finally
            {
                // Runs whether or not Open succeeded; closing a connection that never opened does
                // nothing.
                oTest.Close();
            }

            OutputLog(String.Format("The Access database is {0}.",
                result ? "connect" : "not connect"));
            return result;
        }

        /// <summary>
        /// 判断列是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列明</param>
        /// <returns></returns>
        public bool ExistsColumn(string tableName, string columnName)
        {
            // Jet has no syscolumns or object_id, so the provider's column list is asked for the
            // table and column by name.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                connection.Open();
                // The restriction array holds catalog, schema, table and column, and a null
                // matches anything. The method is true as soon as at least one schema row matches.
                return connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, columnName }).Rows.Count > 0;
            }
        }

        /// <summary>
        /// 判断表是否存在
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns></returns>
        public bool ExistsTab(string tableName)
        {
            // Jet has no sysobjects or object_id, so the provider's table list is asked for a user
            // table of that name.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                connection.Open();
                // The fourth restriction, "TABLE", limits the match to user tables, so a view or
                // system table of the same name gives false.
                return connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, tableName, "TABLE" }).Rows.Count > 0;
            }
        }

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="columnName">要判断的列</param>
        /// <param name="fieldName">判断的列值</param>
        /// <returns></returns>
        public bool ExistsField(string tableName, string columnName, string fieldName)
        {
            // OLE DB binds parameters by position to the ? marker, so the parameter name here does
            // not matter. GetSingle returns null when no row matches, which gives false.
            string sql = "select " + columnName + " from " + tableName + " where " + columnName + " = ?";
            object obj = GetSingle(sql, new OleDbParameter("@FieldName", fieldName));
            if (obj == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="columnName">要判断的列</param>
        /// <param name="fieldName">判断的列值</param>
        /// <param name="con">修改像数类型对象</param>
        /// <param name="conName">修改像数行属性名称</param>
        /// <returns></returns>
        public bool ExistsField(string tableName, string columnName, string fieldName, string conName, int con)
        {
            // Counts matching rows except those whose conName column equals con. For example,
            // Users, Name, "a", ID and 7 give "select count(Name) from Users where Name = ? and ID
            // <> 7", which is true when some row other than ID 7 has Name "a".
            string sql = "select count(" + columnName + ") from " + tableName + " where " + columnName + " = ? and " + conName + " <> " + con;
            // A count is never null, so GetSingle always returns a number here; int.Parse reads
            // its text.
            int result = int.Parse(GetSingle(sql, new OleDbParameter("@FieldName", fieldName)).ToString());
            if (result == 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 取最大值
        /// </summary>
        /// <param name="fieldName">列</param>
        /// <param name="tableName">表</param>
        /// <returns></returns>
        public int GetMaxID(string fieldName, string tableName)
        {
            // One more than the largest value. IDs 1, 2 and 5 give 6. For an empty table max is
            // null and null+1 stays null, so GetSingle returns null and the method returns 1.
            string strsql = "select max(" + fieldName + ")+1 from " + tableName;
            object obj = GetSingle(strsql);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 取表中递增列是否连续
        /// </summary>
        /// <param name="fieldName">列</param>
        /// <param name="tableName">表</param>
        /// <returns></returns>
        public int GetHiatusID(string fieldName, string tableName)
        {
            // Finds the lowest existing value whose successor is missing. IDs 1, 2 and 5 give 3,
            // and 1, 2 and 3 give 4. Because only successors of existing values are tested, IDs 2
            // and 3 give 4, not 1. An empty table returns no row and gives 1.
            string strsql = "Select Top 1 " + fieldName + "+1 From " + tableName + " Where " + fieldName + "+1 not in(Select " + fieldName + " From " + tableName + ") Order By " + fieldName + " Asc";
            object obj = GetSingle(strsql);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 是否存在（支持带参数的ｓｑｌ）
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public bool Exists(string strSql)
        {
            // Expects a query whose first column is a number, such as a count. Null or DBNull
            // count as 0, and any nonzero value is true. int.Parse throws a FormatException if the
            // value's text is not an integer.
            object obj = GetSingle(strSql);
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 是否存在（支持带参数的ｓｑｌ）
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public bool Exists(string strSql, params OleDbParameter[] cmdParms)
        {
            // Same rule as the overload above. The parameters are bound in array order to the
            // query's ? markers.
            object obj = GetSingle(strSql, cmdParms);
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 执行一个查询，并返回查询结果
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>查询结果（object）</returns>
        private object GetSingle(string SQLString)
        {
            // Uses a fresh connection for each call. ExecuteScalar gives the first column of the
            // first row, and both "no row" and DBNull become null, so callers only test for null.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
                {
                    try
                    {
                        connection.Open();
                        object obj = cmd.ExecuteScalar();
                        if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                        {
                            return null;
                        }
                        else
                        {
                            return obj;
                        }
                    }
                    catch (OleDbException e)
                    {
                        // The OleDbException is passed on to the caller after the connection is
                        // closed.
                        connection.Close();
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// 执行一个查询，并返回查询结果
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>查询结果（object）</returns>
        private object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
        {
            // PrepareCommand opens the connection and attaches the parameters.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    try
                    {
                        PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                        object obj = cmd.ExecuteScalar();
                        // An OleDbParameter can belong to only one command's collection at a time.
                        // Clearing the collection lets the caller reuse the same parameter objects
                        // in another call.
                        cmd.Parameters.Clear();
                        if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                        {
                            return null;
                        }
                        else
                        {
                            return obj;
                        }
                    }
                    catch (OleDbException e)
                    {
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// 增, 删, 改
        /// </summary>
        public int ExecuteSql(string SQLString)
        {
            // Returns the provider's count of affected rows, and provider errors reach the caller.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
                {
                    try
                    {
                        connection.Open();
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (OleDbException e)
                    {
                        connection.Close();
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// 执行SQL语句，设置执行超时时间
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>影响记录数</returns>
        public int ExecuteSqlByTime(string SQLString, int Times)
        {
            // Times is in seconds and is set on the command before it runs. In ADO.NET a value of
            // 0 means no limit.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
                {
                    try
                    {
                        connection.Open();
                        cmd.CommandTimeout = Times;
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (OleDbException e)
                    {
                        connection.Close();
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务
        /// </summary>
        /// <param name="SQLStringList">多条SQL语句</param>		
        public int ExecuteSqlTran(List<String> SQLStringList)
        {
            // Runs every statement on one connection inside one transaction and sums the
            // affected-row counts.
            using (OleDbConnection conn = new OleDbConnection(ConnectString))
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                OleDbTransaction tx = conn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {
                    int count = 0;
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string strsql = SQLStringList[n];
                        // Strings that trim to zero or one character, such as "" or ";", are
                        // skipped rather than executed.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                    return count;
                }
                catch
                {
                    tx.Rollback();
                    return 0;
                }
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        /// <param name="SQLString"></param>
        /// <returns></returns>
        public int ExecuteSql(string SQLString, OleDbParameter[] cmdParms)
        {
            // Takes a plain array rather than params. A null array is allowed because
            // PrepareCommand adds parameters only when one is given.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    try
                    {
                        PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                        int rows = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        return rows;
                    }
                    catch (OleDbException e)
                    {
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// 更新一张表中的一个object字段
        /// </summary>
        /// <param name="image">数据</param>
        /// <param name="tablename">更新的表名</param>
        /// <param name="filedname">更新的列名</param>
        /// <param name="cdfiledname">条件列</param>
        /// <param name="cdfiledvalue">条件值</param>
        /// <returns></returns>
        public int UpdateImage(byte[] image, string tablename, string filedname, string cdfiledname, string cdfiledvalue)
        {
            // OLE DB binds parameters in the order they are added, not by the @Image and @Value
            // names written into the SQL. The binary parameter must therefore be added before the
            // condition parameter.
            string sql = "Update " + tablename + " set " + filedname + " = @Image where " + cdfiledname + " = @Value";
            using (OleDbConnection con = new OleDbConnection(ConnectString))
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    try
                    {
                        OleDbParameter parameter = new OleDbParameter();
                        parameter.ParameterName = "@Image";
                        parameter.Value = image;
                        parameter.OleDbType = OleDbType.VarBinary;
                        cmd.Parameters.Add(parameter);
                        // A null condition value is sent as DBNull. A comparison with Null matches
                        // no row, so the method returns 0.
                        cmd.Parameters.Add(new OleDbParameter("@Value", (object)cdfiledvalue ?? DBNull.Value));
                        con.Open();
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (OleDbException err)
                    {
                        // Only an OleDbException is caught here. It is written to the console, not
                        // to OutputLog, and the method falls through to return 0, the same result
                        // as when no row matched. Other exceptions reach the caller.
                        Console.WriteLine(err.ToString());
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 更新一张表中的一个object字段
        /// </summary>
        /// <param name="image">数据</param>
        /// <param name="tablename">更新的表名</param>
        /// <param name="filedname">更新的列名</param>
        /// <param name="cdfiledname">条件列</param>
        /// <param name="cdfiledvalue">条件值</param>
        /// <returns></returns>
        public int UpdateImage(byte[] image, string tablename, string filedname, string cdfiledname, int cdfiledvalue)
        {
            // The int condition is written into the SQL text as a number, so the binary value is
            // the only parameter.
            string sql = "Update " + tablename + " set " + filedname + " = @Image where " + cdfiledname + " = " + cdfiledvalue;
            using (OleDbConnection con = new OleDbConnection(ConnectString))
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    try
                    {
                        OleDbParameter parameter = new OleDbParameter();
                        parameter.ParameterName = "@Image";
                        parameter.Value = image;
                        parameter.OleDbType = OleDbType.VarBinary;
                        cmd.Parameters.Add(parameter);
                        con.Open();
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (OleDbException err)
                    {
                        Console.WriteLine(err.ToString());
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 更新一张表中的一个object字段
        /// </summary>
        /// <param name="file">数据</param>
        /// <param name="tablename">更新的表名</param>
        /// <param name="filedname">更新的列名</param>
        /// <param name="cdfiledname">条件列</param>
        /// <param name="cdfiledvalue">条件值</param>
        /// <returns></returns>
        public int UpdateFiles(byte[] file, string tablename, string filedname, string cdfiledname, string cdfiledvalue)
        {
            // Works like the string overload of UpdateImage, except the binary parameter is named
            // @Files. It too must be added before the condition parameter.
            string sql = "Update " + tablename + " set " + filedname + " = @Files where " + cdfiledname + " = @Value";
            using (OleDbConnection con = new OleDbConnection(ConnectString))
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    try
                    {
                        OleDbParameter parameter = new OleDbParameter();
                        parameter.ParameterName = "@Files";
                        parameter.Value = file;
                        parameter.OleDbType = OleDbType.VarBinary;
                        cmd.Parameters.Add(parameter);
                        cmd.Parameters.Add(new OleDbParameter("@Value", (object)cdfiledvalue ?? DBNull.Value));
                        con.Open();
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (OleDbException err)
                    {
                        Console.WriteLine(err.ToString());
                    }
                }
           }

            return 0;
        }

        /// <summary>
        /// 更新一张表中的一个object字段
        /// </summary>
        /// <param name="file">数据</param>
        /// <param name="tablename">更新的表名</param>
        /// <param name="filedname">更新的列名</param>
        /// <param name="cdfiledname">条件列</param>
        /// <param name="cdfiledvalue">条件值</param>
        /// <returns></returns>
        public int UpdateFiles(byte[] file, string tablename, string filedname, string cdfiledname, int cdfiledvalue)
        {
            // Works like the int overload of UpdateImage: the condition is a number in the SQL
            // text and the file bytes are the only parameter.
            string sql = "Update " + tablename + " set " + filedname + " = @Files where " + cdfiledname + " = " + cdfiledvalue;
            using (OleDbConnection con = new OleDbConnection(ConnectString))
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    try
                    {
                        OleDbParameter parameter = new OleDbParameter();
                        parameter.ParameterName = "@Files";
                        parameter.Value = file;
                        parameter.OleDbType = OleDbType.VarBinary;
                        cmd.Parameters.Add(parameter);
                        con.Open();
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (OleDbException err)
                    {
                        Console.WriteLine(err.ToString());
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// 执行查询语句，返回OleDbDataReader ( 注意：调用该方法后，一定要对OleDbDataReader进行Close )
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>OleDbDataReader</returns>
        public OleDbDataReader ExecuteReader(string SQLString)
        {
            // The connection is not disposed here. CloseConnection makes it close when the caller
            // closes the returned reader, so every reader must be closed; after an error it is
            // closed here.
            OleDbConnection connection = new OleDbConnection(ConnectString);
            OleDbCommand cmd = new OleDbCommand(SQLString, connection);
            try
            {
                connection.Open();
                OleDbDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return myReader;
            }
            catch (OleDbException e)
            {
                connection.Close();
                throw e;
            }
        }

        /// <summary>
        /// 执行查询语句，返回OleDbDataReader ( 注意：调用该方法后，一定要对OleDbDataReader进行Close )
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>OleDbDataReader</returns>
        public OleDbDataReader ExecuteReader(string SQLString, params OleDbParameter[] cmdParms)
        {
            // PrepareCommand opens the connection. On an OleDbException the catch below closes it,
            // because no reader exists yet to close it.
            OleDbConnection connection = new OleDbConnection(ConnectString);
            OleDbCommand cmd = new OleDbCommand();
            try
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                OleDbDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // The parameters are cleared once the reader exists so the caller can reuse them.
                // The connection itself closes only when the caller closes the reader.
                cmd.Parameters.Clear();
                return myReader;
            }
            catch (OleDbException e)
            {
                connection.Close();
                throw e;
            }

        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="SQLString"></param>
        /// <returns></returns>
        public DataTable ExecuteDt(string SQLString)
        {
            // An OleDbException is rethrown as a plain Exception carrying only its message. A
            // caller that catches OleDbException will not catch it.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                DataTable dt = new DataTable();
                try
                {
                    OleDbDataAdapter command = new OleDbDataAdapter(SQLString, connection);
                    connection.Open();
                    command.Fill(dt);
                    connection.Close();
                }
                catch (OleDbException ex)
                {
                    throw new Exception(ex.Message);
                }
                return dt;
            }
        }

        /// <summary>
        /// 执行简单SQL语句
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDs(string SQLString)
        {
            // The rows land in a DataTable named "ds", which callers reach as ds.Tables["ds"] or
            // ds.Tables[0].
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                DataSet ds = new DataSet();
                try
                {
                    connection.Open();
                    OleDbDataAdapter command = new OleDbDataAdapter(SQLString, connection);
                    command.Fill(ds, "ds");
                }
                catch (OleDbException ex)
                {
                    throw new Exception(ex.Message);
                }
                return ds;
            }
        }

        /// <summary>
        /// 执行简单SQL语句
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDs(string SQLString, string tableName)
        {
            // Same as the overload above, except the filled table takes the caller's tableName.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                DataSet ds = new DataSet();
                try
                {
                    connection.Open();
                    OleDbDataAdapter command = new OleDbDataAdapter(SQLString, connection);
                    command.Fill(ds, tableName);
                }
                catch (OleDbException ex)
                {
                    throw new Exception(ex.Message);
                }
                return ds;
            }
        }

        /// <summary>
        /// 执行简单SQL语句
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDs(string SQLString, int Times)
        {
            // The timeout, in seconds, is set on the adapter's SelectCommand because Fill runs
            // that command.
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                DataSet ds = new DataSet();
                try
                {
                    connection.Open();
                    OleDbDataAdapter command = new OleDbDataAdapter(SQLString, connection);
                    command.SelectCommand.CommandTimeout = Times;
                    command.Fill(ds, "ds");
                }
                catch (OleDbException ex)
                {
                    throw new Exception(ex.Message);
                }
                return ds;
            }
        }

        /// <summary>
        /// 执行简单SQL语句(带参数)
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDs(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectString))
            {
                OleDbCommand cmd = new OleDbCommand();
                // PrepareCommand runs outside the try, so a failure to open the connection reaches
                // the caller as an OleDbException, not wrapped like errors from Fill.
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                using (OleDbDataAdapter command = new OleDbDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        command.Fill(ds, "ds");
                        cmd.Parameters.Clear();
                    }
                    catch (OleDbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    return ds;
                }
            }
        }

        /// <summary>
        /// 准备Command对象，必要时打开连接
        /// </summary>
        private void PrepareCommand(OleDbCommand cmd, OleDbConnection conn, OleDbTransaction trans, string cmdText, OleDbParameter[] cmdParms)
        {
            // Opens the connection only when it is not already open, and leaves the command
            // without a transaction when trans is null.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (OleDbParameter parameter in cmdParms)
                {
                    // A parameter whose Value is null counts as having no value and would make the
                    // command fail. Input parameters are given DBNull instead, which changes the
                    // caller's parameter objects.
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }

        /// <summary>
        /// 检查DataBase是否存在
        /// </summary>
        public bool CheckDataBase(string databaseName)
        {
            // When the file exists, its name becomes DataName in the shared settings, so every
            // later connection targets it. When it does not exist, DataName is left unchanged.
            bool result = false;

            try
            {
                if (System.IO.File.Exists(FilesPath + @"\" + databaseName + ".mdb"))
                {
                    DataName = databaseName;
                    result = true;
                }
            }
            catch (Exception e)
            {
                OutputLog(e.ToString());
            }
            OutputLog(String.Format("The access database is {0}.",
                result ? "alive" : "not alive"));
            return result;
        }

        /// <summary>
        /// 创建DataBase
        /// </summary>
        public bool CreateDataBase()
        {
            // Deletes any existing file at DataPath first, so its data is lost. ADOX then creates
            // a new file from ConnectString, with the password and engine type in it.
            bool result = false;
            try
            {
                // A failed delete is only logged by DropDataBase. If the old file remains, the
                // Create call below fails, and that is logged and gives false.
                DropDataBase();

                ADOX.Catalog catalog = new ADOX.CatalogClass();
                catalog.Create(ConnectString);
                // Clearing ActiveConnection makes ADOX let go of its connection to the new file so
                // that later connections can open it.
                catalog.ActiveConnection = null;
                catalog = null;
                result = true;
            }
            catch (Exception e)
            {
                OutputLog(e.ToString());
            }
            OutputLog(String.Format("The access database is {0}.",
                result ? "create" : "not create"));
            return result;
        }

        /// <summary>
        /// 删除DataBase
        /// </summary>
        public bool DropDataBase()
        {
            // Returns false both when the file is absent and when deleting it throws; only the log
            // text shows which happened.
            bool result = false;
            try
            {
                if (File.Exists(DataPath))
                {
                    File.Delete(DataPath);
                    result = true;
                }
            }
            catch (Exception e)
            {
                OutputLog(e.ToString());
            }
            OutputLog(String.Format("The access database is {0}.",
                result ? "drop" : "not drop"));
            return result;
        }

        /// <summary>
        /// 压缩DataBase
        /// </summary>
        public bool CompactDataBase()
        {
            bool result = false;

            string path = DataPath;
            // A missing file gives false straight away, without any log entry.
            if (!File.Exists(path)) return result;
            try
            {
                //.mdb->.bak
                string fileName = DateTime.Now.Year.ToString();
                // The date and time parts are appended without zero padding. For example, month 1
                // with day 11 and month 11 with day 1 both give "111" after the year.
                fileName += DateTime.Now.Month.ToString();
                fileName += DateTime.Now.Day.ToString();
                fileName += DateTime.Now.Hour.ToString();
                fileName += DateTime.Now.Minute.ToString();
                fileName += DateTime.Now.Second.ToString() + ".bak";
                // The .bak name is placed in the same folder as the .mdb by keeping everything up
                // to and including its last backslash.
                fileName = path.Substring(0, path.LastIndexOf(@"\")+1) + fileName;
                // JRO's CompactDatabase takes a source and a destination connection string, so
                // HeadPath goes before each path here, while the File calls below use the bare
                // paths.
                string newPath = HeadPath + fileName;
                string oldPath = HeadPath + path;

                //压缩
                JRO.JetEngine jeg = new JRO.JetEngineClass();
                // Jet compacts into a new file and needs the source not to be open, so con and any
                // open reader should be closed first.
                jeg.CompactDatabase(oldPath, newPath);

                //复制
                File.Copy(fileName, path, true);

                //删除.bak
                File.Delete(fileName);
                result = true;
            }
            catch (Exception e)
            {
                OutputLog(e.ToString());
            }
            OutputLog(String.Format("The access database is {0}.",
                result ? "compact" : "not compact"));
            return result;
        }

        /// <summary>
        /// 备份DataBase
        /// </summary>
        public bool BackupDataBase(string aimPath)
        {
            bool result = false;
            if (!File.Exists(DataPath)) return result;
            try
            {
                // Overwrites any file already at aimPath. A missing source returns false before
                // this without any log entry.
                File.Copy(DataPath, aimPath, true);
                result = true;
            }
            catch (Exception e)
            {
                OutputLog(e.ToString());
            }
            OutputLog(String.Format("The access database is {0}.",
                result ? "backup" : "not backup"));
            return result;
        }

        /// <summary>
        /// 还原DataBase
        /// </summary>
        public bool RestoreDataBase(string bakPath)
        {
            bool result = false;
            // Requires that the current database file exists, not only the backup. A missing
            // bakPath makes File.Copy throw, which is logged and gives false.
            if (!File.Exists(DataPath)) return result;
            try
            {
                // Overwrites the live database file. If the file is held open, the copy throws,
                // and that is logged as a failed restore.
                File.Copy(bakPath, DataPath, true);
                result = true;
            }
            catch (Exception e)
            {
                OutputLog(e.ToString());
            }
            OutputLog(String.Format("The access database is {0}.",
                result ? "restore" : "not restore"));
            return result;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Appends one timestamped line to a log folder under the application's startup directory.
        /// Every error, including one from creating that folder, is swallowed, so logging never
        /// throws into the methods that call it.
        /// </summary>
        public void OutputLog(string log)
        {
            try
            {
                string pathName = System.Windows.Forms.Application.StartupPath + @"\Log";
                if (!Directory.Exists(pathName))
                {
                    Directory.CreateDirectory(pathName);
                }

                // One log file is kept per day, named by a date form without path separators.
                pathName += @"\Access" + DateTime.Now.ToString("yyyy-MM-dd") + ".ini";
                // Opening in Append mode creates the day's file when it is absent. The stream is
                // closed at once, before the writer below opens the same file.
                FileStream f = new FileStream(pathName, FileMode.Append, FileAccess.Write);
                f.Close();
                // Appends in the gb2312 encoding, so the log must be read with that encoding.
                StreamWriter sw = new StreamWriter(pathName, true, System.Text.Encoding.GetEncoding("gb2312"));
                sw.WriteLine("[" + DateTime.Now.ToLongTimeString() + "] " + log);
                sw.Close();
            }
            catch
            { }
        }
        #endregion
    }
}
