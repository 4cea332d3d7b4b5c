/*
 * Builds SQL statement text by joining strings: whole SELECT, ORDER BY, INSERT, UPDATE, DELETE and
 * CREATE TABLE statements, plus fragment builders that grow a column list, an insert values list
 * or an update SET list one field at a time. Callers start a fragment from an empty string and
 * feed each call's return value back in as result, then wrap the finished fragment with StrInsert,
 * StrUpdate or StrCreate. The public Type field picks which builder family the StrContent
 * overloads send each call to. Parameterized builders fill a List of SqlParameter or
 * OleDbParameter whose names match the "@field" placeholders they write into the text. Literal
 * builders put the value into the text directly, doubling single quotes in strings through
 * EscapeText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Data.OleDb;

namespace SOLRINIX.Database
{
    /// <summary>
    /// Besides the Type mode field, which starts as SELECT, the class holds no state. The same
    /// instance can build several statements if Type is set before each StrContent sequence.
    /// EscapeText is the only static member.
    /// </summary>
    public class DBContent
    {
        #region ADO.NET内容字符串

        /**************显示**************/
        /// <summary>
        /// 输出字符型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrContent(string result, string filedName, string content)
        {
            // Dispatch on Type. CREATE adds a column definition, INSERT grows "(cols) Values
            // (vals)", and UPDATE grows "col =val" pairs. Any other mode, including the default
            // SELECT, returns an empty string and does not carry the incoming result through.
            switch (Type)
            {
                case DBCType.CREATE:
                    return StrCreateContent(result, filedName, content);
                case DBCType.INSERT:
                    return StrInsertContent(result, filedName, content);
                case DBCType.UPDATE:
                    return StrUpdateContent(result, filedName, content);
                default:
                    return "";
            }
        }

        /// <summary>
        /// count is used only in CREATE mode, where it becomes the nvarchar length. INSERT and
        /// UPDATE go to the same string builders as the three-argument overload and ignore count.
        /// </summary>
        public string StrContent(string result, string filedName, string content,int count)
        {
            switch (Type)
            {
                case DBCType.CREATE:
                    return StrCreateContent(result, filedName, content,count);
                case DBCType.INSERT:
                    return StrInsertContent(result, filedName, content);
                case DBCType.UPDATE:
                    return StrUpdateContent(result, filedName, content);
                default:
                    return "";
            }
        }

        /// <summary>
        /// 输出时间型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrContent(string result, string filedName, DateTime content)
        {
            // In CREATE mode this gives a datetime column. In INSERT and UPDATE modes the value is
            // quoted in the form DateTime.ToString() produces, which follows the current culture.
            switch (Type)
            {
                case DBCType.CREATE:
                    return StrCreateContent(result, filedName, content);
                case DBCType.INSERT:
                    return StrInsertContent(result, filedName, content);
                case DBCType.UPDATE:
                    return StrUpdateContent(result, filedName, content);
                default:
                    return "";
            }
        }

        /// <summary>
        /// 输出数字型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrContent(string result, string filedName, int content)
        {
            // In CREATE mode this gives an int column. INSERT and UPDATE write the number without
            // quotes, for example "qty =5".
            switch (Type)
            {
                case DBCType.CREATE:
                    return StrCreateContent(result, filedName, content);
                case DBCType.INSERT:
                    return StrInsertContent(result, filedName, content);
                case DBCType.UPDATE:
                    return StrUpdateContent(result, filedName, content);
                default:
                    return "";
            }
        }

        /// <summary>
        /// 输出布尔型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrContent(string result, string filedName, bool content)
        {
            // In CREATE mode this gives a bit column. INSERT and UPDATE write the bool as quoted
            // text, 'True' or 'False', from bool.ToString().
            switch (Type)
            {
                case DBCType.CREATE:
                    return StrCreateContent(result, filedName, content);
                case DBCType.INSERT:
                    return StrInsertContent(result, filedName, content);
                case DBCType.UPDATE:
                    return StrUpdateContent(result, filedName, content);
                default:
                    return "";
            }
        }

        public string StrContent(string result, string filedName, Image content)
        {
            // Images are handled only in CREATE mode, which adds an image column. Every other
            // mode, DELETE included, breaks out of the switch to the empty-string return below.
            switch (Type)
            {
                case DBCType.CREATE:
                    return StrCreateContent(result, filedName, content);
                case DBCType.INSERT:
                    break;
                case DBCType.UPDATE:
                    break;
                case DBCType.DELETE:
                    break;
                default:
                    break;
            }
            return "";
        }
        /// <summary>
        /// 输出小数的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrContent(string result, string filedName, float content)
        {
            // In CREATE mode this gives a float column. The INSERT builder quotes the value, while
            // the UPDATE builder writes it bare. Both use float.ToString(), so the decimal
            // separator depends on the current culture.
            switch (Type)
            {
                case DBCType.CREATE:
                    return StrCreateContent(result, filedName, content);
                case DBCType.INSERT:
                    return StrInsertContent(result, filedName, content);
                case DBCType.UPDATE:
                    return StrUpdateContent(result, filedName, content);
                default:
                    return "";
            }
        }

        /// <summary>
        /// 生成T-SQL排序语句(asc升序)
        /// </summary>
        /// <param name="sheet">表名</param>
        /// <param name="order">排序字段名</param>
        /// <returns></returns>
        public string StrOrder(string sheet, string order)
        {
            // No direction keyword is added, so the database's default ascending order applies.
            return "select * from " + sheet + " order by " + order;
        }

        /// <summary>
        /// 生成T-SQL排序语句
        /// </summary>
        /// <param name="sheet">表名</param>
        /// <param name="order">排序字段名</param>
        /// <param name="Direction">排序类型</param>
        /// <returns></returns>
        public string StrOrder(string sheet, string order, Direction Direction)
        {
            // Direction.ToString() writes the enum member's name, so that name itself is the sort
            // keyword placed after the ORDER BY column.
            return "select * from " + sheet + " order by " + order + " " + Direction.ToString();
        }

        /// <summary>
        /// 生成T-SQL排序语句(asc升序)
        /// </summary>
        /// <param name="content">显示内容</param>
        /// <param name="sheet">表名</param>
        /// <param name="order">排序字段名</param>
        /// <returns></returns>
        public string StrOrder(string content, string sheet, string order)
        {
            // content is the select list written between "select" and "from", for example
            // "id,name". StrSelectContent can build it.
            return "select " + content + " from " + sheet + " order by " + order;
        }

        /// <summary>
        /// 生成T-SQL排序语句
        /// </summary>
        /// <param name="content">显示内容</param>
        /// <param name="sheet">表名</param>
        /// <param name="order">排序字段名</param>
        /// <param name="Direction">排序类型</param>
        /// <returns></returns>
        public string StrOrder(string content, string sheet, string order, Direction Direction)
        {
            return "select " + content + " from " + sheet + " order by " + order + " " + Direction.ToString();
        }

        /// <summary>
        /// 生成T-SQL排序语句(asc升序)
        /// </summary>
        /// <param name="content">显示内容</param>
        /// <param name="sheet">表名</param>
        /// <param name="order">排序字段名</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public string StrOrder(string content, string sheet, string condition, string order)
        {
            // The condition parameter comes before order, unlike the order of the XML param tags.
            // A null or empty condition drops the WHERE clause. Example:
            // ("id","users","age>3","id") gives "select id from users where age>3 order by id".
            if (string.IsNullOrEmpty(condition))
            {
                return "select " + content + " from " + sheet + " order by " + order;
            }
            else
            {
                return "select " + content + " from " + sheet + " where " + condition + " order by " + order;
            }
        }

        /// <summary>
        /// 生成T-SQL排序语句
        /// </summary>
        /// <param name="content">显示内容</param>
        /// <param name="sheet">表名</param>
        /// <param name="order">排序字段名</param>
        /// <param name="Direction">排序类型</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public string StrOrder(string content, string sheet, string condition, string order, Direction Direction)
        {
            // This is the same as the four-argument overload, with the Direction name added after
            // the ORDER BY column in both branches.
            if (string.IsNullOrEmpty(condition))
            {
                return "select " + content + " from " + sheet + " order by " + order + " " + Direction.ToString();
            }
            else
            {
                return "select " + content + " from " + sheet + " where " + condition + " order by " + order + " " + Direction.ToString();
            }
        }

        /// <summary>
        /// 生成输出T-SQL的select内容语句
        /// </summary>
        /// <param name="sheet">表名</param>
        /// <returns></returns>
        public string StrSelect(string sheet)
        {
            return "select * from " + sheet;
        }

        /// <summary>
        /// 生成输出T-SQL的select内容语句
        /// </summary>
        /// <param name="content">显示内容</param>
        /// <param name="sheet">表名</param>
        /// <returns></returns>
        public string StrSelect(string content, string sheet)
        {
            // content is placed between "select" and "from" as it is given. An empty content
            // yields "select  from sheet".
            return "select " + content + " from " + sheet;
        }


        /// <summary>
        /// 生成输出T-SQL的select内容语句
        /// </summary>
        /// <param name="content">显示内容</param>
        /// <param name="sheet">表名</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public string StrSelect(string content, string sheet, string condition)
        {
            // A null or empty condition produces an unfiltered select rather than a dangling "
            // where ".
            if (string.IsNullOrEmpty(condition))
            {
                return "select " + content + " from " + sheet;
            }
            else
            {
                return "select " + content + " from " + sheet + " where " + condition;
            }
        }

        /// <summary>
        /// 生成输出T-SQL的select字段语句
        /// </summary>
        /// <param name="result">原文本</param>
        /// <param name="filedName">字段名</param>
        /// <returns></returns>
        public string StrSelectContent(string result, string filedName)
        {
            // This grows a comma-separated column list. Starting from "", adding "id" then "name"
            // gives "id" then "id,name". result must not be null, because its Length is read.
            if (result.Length == 0)
            {
                result = filedName;
            }
            else
            {
                result = result + "," + filedName;
            }

            return result;
        }

        /// <summary>
        /// 生成输出T-SQL的insert内容语句
        /// </summary>
        /// <param name="content">显示内容</param>
        /// <param name="sheet">表名</param>
        /// <returns></returns>
        public string StrInsert(string content, string sheet)
        {
            // No space is added between the table name and content, because content is expected to
            // start with "(" as the StrInsertContent builders produce. Example: "Insert Into
            // users(id,name) Values (@id,@name)".
            return "Insert Into " + sheet + content;
        }


        /// <summary>
        ///  插入数据生成参数语句
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="parameters">参数数组</param>
        /// <param name="filedNames">参数名称数组</param>
        public void StrInsertContent(out string result, out String[] parameters, string[] filedNames)
        {
            // Cloning lets the loops below overwrite slots with "@"-prefixed names without
            // changing the caller's filedNames array.
            parameters = (string[])filedNames.Clone();
            // filedNames must hold at least one name. An empty array throws
            // IndexOutOfRangeException here.
            result = "(" + parameters[0];
            parameters[0] = "@" + parameters[0];
            // Each raw name is appended to the column list before its slot gets the "@" prefix.
            // Reversing these two steps would put "@a" into the column list.
            for (int i = 1; i < parameters.Length; i++)
            {
                result = result + "," + parameters[i];
                parameters[i] = "@" + parameters[i];
            }
            // For ["a","b"] the first loop leaves "(a,b" and parameters ["@a","@b"]. This step and
            // the loop after it finish the text as "(a,b) Values (@a,@b)".
            result = result + ") Values (" + parameters[0];
            for (int i = 1; i < parameters.Length; i++)
            {
                result = result + "," + parameters[i];
            }
            result = result + ")";
        }

        /// <summary>
        ///  插入数据生成参数语句
        /// </summary>
        /// <param name="parameters">参数数组</param>
        /// <param name="filedNames">SQL参数名称数组</param>
        /// <param name="values">参数值数组</param>
        /// <returns></returns>
        public string StrInsertContent(out List<SqlParameter> parameters, string[] filedNames, object[] values)
        {
            // Each name is paired with the value at the same index. values must be at least as
            // long as filedNames; extra values are ignored, and fewer values throw
            // IndexOutOfRangeException. filedNames must not be empty.
            string result = "";
            parameters = new List<SqlParameter>();
            // The parameter name is "@" plus the field name, matching the placeholder written into
            // the Values list below.
            parameters.Add(new SqlParameter("@" + filedNames[0], values[0]));
            result = "(" + filedNames[0];
            for (int i = 1; i < filedNames.Length; i++)
            {
                parameters.Add(new SqlParameter("@" + filedNames[i], values[i]));
                result = result + "," + filedNames[i];
            }
            // The second pass writes the placeholders in the same order as the columns, so column
            // i lines up with parameter i.
            result = result + ") Values (@" + filedNames[0];
            for (int i = 1; i < filedNames.Length; i++)
            {
                result = result + ",@" + filedNames[i];
            }
            result += ")";
            return result;
        }

        /// <summary>
        /// 插入数据生成参数语句
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="parameters">参数数组</param>
        /// <param name="filedName">参数名称数组</param>
        /// <param name="content">数据泛型</param>
        /// <returns></returns>
        public string StrInsertContent(string result, ref List<SqlParameter> parameters, string filedName, Object content)
        {
            // The parameter is added before the text is rebuilt. parameters must already exist,
            // because it is only added to. Passing the same filedName twice adds two parameters
            // with the same name.
            parameters.Add(new SqlParameter("@" + filedName, content));
            // An empty result starts a new fragment. A non-empty one must have come from an
            // earlier call, because it is parsed below.
            if (result.Length == 0)
            {
                result = "(" + filedName + ") Values (@" + filedName + ")";
            }
            else
            {
                // Substring(1, Length-2) strips the outer "(" and ")", and splitting on ") Values
                // (" gives the column list and the value list. Example: "(a) Values (@a)" becomes
                // "a) Values (@a", which splits into ["a","@a"]. Adding b then gives "(a,b) Values
                // (@a,@b)".
                string[] temp2 = result.Substring(1, result.Length - 2).Split(new string[] { ") Values (" }, StringSplitOptions.None);
                result = "(" + temp2[0] + "," + filedName + ") Values (" + temp2[1] + ",@" + filedName + ")";
            }
            return result;
        }

        /// <summary>
        ///  插入数据生成参数语句
        /// </summary>
        /// <param name="parameters">参数数组</param>
        /// <param name="filedNames">名称数组</param>
        /// <param name="values">参数值数组</param>
        /// <returns></returns>
        public string StrInsertContent(out List<OleDbParameter> parameters, string[] filedNames, object[] values)
        {
            // This mirrors the SqlParameter version. The list is filled in the same order as the
            // placeholders appear, which matters for OleDb, where parameters are matched by
            // position rather than by name.
            string result = "";
            parameters = new List<OleDbParameter>();
            parameters.Add(new OleDbParameter("@" + filedNames[0], values[0]));
            result = "(" + filedNames[0];
            for (int i = 1; i < filedNames.Length; i++)
            {
                parameters.Add(new OleDbParameter("@" + filedNames[i], values[i]));
                result = result + "," + filedNames[i];
            }
            result = result + ") Values (@" + filedNames[0];
            for (int i = 1; i < filedNames.Length; i++)
            {
                result = result + ",@" + filedNames[i];
            }
            result += ")";
            return result;
        }

        /// <summary>
        /// 插入数据生成参数语句
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="parameters">参数数组</param>
        /// <param name="filedName">sql参数名称数组</param>
        /// <param name="content">数据泛型</param>
        /// <returns></returns>
        public string StrInsertContent(string result, ref List<OleDbParameter> parameters, string filedName, Object content)
        {
            // Adding to the list in call order keeps it in step with the placeholder order added
            // to the text, which OleDb's positional binding relies on.
            parameters.Add(new OleDbParameter("@" + filedName, content));
            if (result.Length == 0)
            {
                result = "(" + filedName + ") Values (@" + filedName + ")";
            }
            else
            {
                // The previous fragment is split back into columns and values the same way as in
                // the SqlParameter overload. It therefore needs the exact "(cols) Values (vals)"
                // shape.
                string[] temp2 = result.Substring(1, result.Length - 2).Split(new string[] { ") Values (" }, StringSplitOptions.None);
                result = "(" + temp2[0] + "," + filedName + ") Values (" + temp2[1] + ",@" + filedName + ")";
            }
            return result;
        }

        /// <summary>
        ///   插入数据生成参数语句  N'content'
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称数组</param>
        /// <param name="content">数据泛型</param>
        /// <returns></returns>
        public string StrInsertContent(string result, string filedName, string content)
        {
            // The value is written as an N'...' Unicode literal after EscapeText doubles its
            // single quotes, so "O'Neil" becomes N'O''Neil'. A null content makes EscapeText
            // return null, which joins as nothing and gives N''.
            if (result.Length == 0)
            {
                result = "(" + filedName + ") Values (N'" + EscapeText(content) + "')";
            }
            else
            {
                // The same split as the parameter builders rebuilds the fragment. Literal and
                // parameter builders can therefore be mixed on one fragment, provided the strings
                // in the values list do not contain ") Values (".
                string[] temp2 = result.Substring(1, result.Length - 2).Split(new string[] { ") Values (" }, StringSplitOptions.None);
                result = "(" + temp2[0] + "," + filedName + ") Values (" + temp2[1] + ",N'" + EscapeText(content) + "')";
            }
            return result;
        }

        /// <summary>
        ///  插入数据生成参数语句  content
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称数组</param>
        /// <param name="content">数据泛型</param>
        /// <returns></returns>
        public string StrInsertContent(string result, string filedName, int content)
        {
            // The int is joined without quotes, so 5 gives "(qty) Values (5)" and -5 gives "(qty)
            // Values (-5)".
            if (result.Length == 0)
            {
                result = "(" + filedName + ") Values (" + content + ")";
            }
            else
            {
                string[] temp2 = result.Substring(1, result.Length - 2).Split(new string[] { ") Values (" }, StringSplitOptions.None);
                result = "(" + temp2[0] + "," + filedName + ") Values (" + temp2[1] + "," + content + ")";
            }
            return result;
        }

        /// <summary>
        /// 插入数据生成参数语句  'content'
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称数组</param>
        /// <param name="content">数据泛型</param>
        /// <returns></returns>
        public string StrInsertContent(string result, string filedName, bool content)
        {
            // The bool is written as quoted text, 'True' or 'False', not as 1 or 0.
            if (result.Length == 0)
            {
                result = "(" + filedName + ") Values ('" + content.ToString() + "')";
            }
            else
            {
                string[] temp2 = result.Substring(1, result.Length - 2).Split(new string[] { ") Values (" }, StringSplitOptions.None);
                result = "(" + temp2[0] + "," + filedName + ") Values (" + temp2[1] + ",'" + content.ToString() + "')";
            }
            return result;
        }

        /// <summary>
        /// 插入数据生成参数语句  'content'
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称数组</param>
        /// <param name="content">数据泛型</param>
        /// <returns></returns>
        public string StrInsertContent(string result, string filedName, DateTime content)
        {
            // The DateTime is quoted in the current culture's default ToString format. Whether the
            // database reads it correctly depends on that format.
            if (result.Length == 0)
            {
                result = "(" + filedName + ") Values ('" + content.ToString() + "')";
            }
            else
            {
                string[] temp2 = result.Substring(1, result.Length - 2).Split(new string[] { ") Values (" }, StringSplitOptions.None);
                result = "(" + temp2[0] + "," + filedName + ") Values (" + temp2[1] + ",'" + content.ToString() + "')";
            }
            return result;
        }

        /// <summary>
        /// 插入数据生成参数语句  'content'
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称数组</param>
        /// <param name="content">数据泛型</param>
        /// <returns></returns>
        public string StrInsertContent(string result, string filedName, float content)
        {
            // The float is quoted. Its text comes from ToString() under the current culture, for
            // example '1.5' or '1,5' depending on the decimal separator.
            if (result.Length == 0)
            {
                result = "(" + filedName + ") Values ('" + content.ToString() + "')";
            }
            else
            {
                string[] temp2 = result.Substring(1, result.Length - 2).Split(new string[] { ") Values (" }, StringSplitOptions.None);
                result = "(" + temp2[0] + "," + filedName + ") Values (" + temp2[1] + ",'" + content.ToString() + "')";
            }
            return result;
        }

        /// <summary>
        /// 生成T-SQL修改语句
        /// </summary>
        /// <param name="content">修改内容</param>
        /// <param name="sheet">表名</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public string StrUpdate(string content, string sheet, string condition)
        {
            // Unlike StrSelect and StrDelete, this always emits " Where " followed by condition,
            // even when condition is empty. content is the SET list from a StrUpdateContent
            // builder, for example "a = @a,b = @b".
            return "Update " + sheet + " Set " + content + " Where " + condition;
        }

        /// <summary>
        /// 生成sql参数类型 修改参数语句
        /// </summary>
        /// <param name="parameters">参数列表</param>
        /// <param name="filedNames">参数名称数组</param>
        /// <param name="values">值数组</param>
        /// <returns></returns>
        public string StrUpdateContent(out List<SqlParameter> parameters, string[] filedNames, object[] values)
        {
            // For ["a","b"] with values [1,2] this returns "a = @a,b = @b" and parameters @a=1,
            // @b=2. The same length rules as the insert version apply: filedNames must not be
            // empty, and values needs at least as many entries.
            string result = "";
            parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@" + filedNames[0], values[0]));
            result = result + filedNames[0] + " = @" + filedNames[0];
            for (int i = 1; i < filedNames.Length; i++)
            {
                parameters.Add(new SqlParameter("@" + filedNames[i], values[i]));
                result = result + "," + filedNames[i] + " = @" + filedNames[i];
            }
            return result;
        }

        /// <summary>
        /// 生成sql参数类型 修改参数语句
        /// </summary>
        /// <param name="parameters">参数列表</param>
        /// <param name="filedNames">参数名称数组</param>
        /// <param name="values">值数组</param>
        /// <returns></returns>
        public string StrUpdateContent(out List<OleDbParameter> parameters, string[] filedNames, object[] values)
        {
            // The OleDb form has the same shape and order as the SqlParameter version. The
            // parameter list follows placeholder order for positional binding.
            string result = "";
            parameters = new List<OleDbParameter>();
            parameters.Add(new OleDbParameter("@" + filedNames[0], values[0]));
            result = result + filedNames[0] + " = @" + filedNames[0];
            for (int i = 1; i < filedNames.Length; i++)
            {
                parameters.Add(new OleDbParameter("@" + filedNames[i], values[i]));
                result = result + "," + filedNames[i] + " = @" + filedNames[i];
            }
            return result;
        }

        /// <summary>
        /// 生成sql参数类型 修改参数语句
        /// </summary>
        /// <param name="result"></param>
        /// <param name="parameters">参数列表</param>
        /// <param name="filedNames">参数名称数组</param>
        public void StrUpdateContent(out string result, out String[] parameters, string[] filedNames)
        {
            // Clone first, so that prefixing "@" below leaves the caller's array untouched. An
            // empty filedNames throws at index 0.
            parameters = (string[])filedNames.Clone();
            // The raw name is read for both sides of the pair before the slot gets its "@" prefix.
            // Doing it the other way round would produce "@a = @@a".
            result = parameters[0] + " = @" + parameters[0];
            parameters[0] = "@" + parameters[0];
            for (int i = 1; i < parameters.Length; i++)
            {
                result = result + "," + parameters[i] + " = @" + parameters[i];
                parameters[i] = "@" + parameters[i];
            }

        }

        /// <summary>
        /// 生成sql参数类型 修改参数语句
        /// </summary>
        /// <param name="result"></param>
        /// <param name="parameters">参数列表</param>
        /// <param name="filedName">参数名称</param>
        /// <param name="content">值</param>
        /// <returns></returns>
        public string StrUpdateContent(string result, ref List<SqlParameter> parameters, string filedName, Object content)
        {
            // This appends "col =@col" to the SET list, with no space after "=" unlike the array
            // builders; both forms are valid SQL. The parameter is added after the text, and
            // parameters must already exist.
            if (result.Length == 0)
            {
                result = filedName + " =@" + filedName;
            }
            else
            {
                result = result + "," + filedName + " =@" + filedName;
            }
            parameters.Add(new SqlParameter("@" + filedName, content));
            return result;
        }

        /// <summary>
        /// 生成sql参数类型 修改参数语句
        /// </summary>
        /// <param name="result"></param>
        /// <param name="parameters">参数列表</param>
        /// <param name="filedName">参数名称</param>
        /// <param name="content">值</param>
        /// <returns></returns>
        public string StrUpdateContent(string result, ref List<OleDbParameter> parameters, string filedName, Object content)
        {
            // The OleDb parameter goes into the list in call order, matching the order of
            // placeholders in the SET list.
            if (result.Length == 0)
            {
                result = filedName + " =@" + filedName;
            }
            else
            {
                result = result + "," + filedName + " =@" + filedName;
            }
            parameters.Add(new OleDbParameter("@" + filedName, content));
            return result;
        }

        /// <summary>
        /// 生成T-SQL修改数据语句  N'content'
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称</param>
        /// <param name="content">数据</param>
        /// <returns></returns>
        public string StrUpdateContent(string result, string filedName, string content)
        {
            if (result.Length == 0)
            {
                // The string is written as an N'...' literal with single quotes doubled, for
                // example name =N'O''Neil'. A null content gives name =N''.
                result = filedName + " =N'" + EscapeText(content) + "'";
            }
            else
            {
                result = result + "," + filedName + " =N'" + EscapeText(content) + "'";
            }
            return result;
        }

        /// <summary>
        /// 生成T-SQL修改数据语句 'content'
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称</param>
        /// <param name="content">数据</param>
        /// <returns></returns>
        public string StrUpdateContent(string result, string filedName, DateTime content)
        {
            if (result.Length == 0)
            {
                // The DateTime is quoted in the current culture's ToString format, the same as in
                // the INSERT builder.
                result = filedName + " ='" + content.ToString() + "'";
            }
            else
            {
                result = result + "," + filedName + " ='" + content.ToString() + "'";
            }
            return result;
        }

        /// <summary>
        /// 生成T-SQL修改数据语句
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称</param>
        /// <param name="content">数据</param>
        /// <returns></returns>
        public string StrUpdateContent(string result, string filedName, int content)
        {
            if (result.Length == 0)
            {
                // The int is joined bare, so 5 gives "qty =5".
                result = filedName + " =" + content;
            }
            else
            {
                result = result + "," + filedName + " =" + content;
            }
            return result;
        }

        /// <summary>
        /// 生成T-SQL修改数据语句  'content'
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称</param>
        /// <param name="content">数据</param>
        /// <returns></returns>
        public string StrUpdateContent(string result, string filedName, bool content)
        {
            if (result.Length == 0)
            {
                // The bool is written as the quoted text 'True' or 'False'.
                result = filedName + " ='" + content.ToString() + "'";
            }
            else
            {
                result = result + "," + filedName + " ='" + content.ToString() + "'";
            }
            return result;
        }

        /// <summary>
        /// 生成T-SQL修改数据语句 'content'
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="filedName">参数名称</param>
        /// <param name="content">数据</param>
        /// <returns></returns>
        public string StrUpdateContent(string result, string filedName, float content)
        {
            if (result.Length == 0)
            {
                // Unlike the INSERT float builder, the value here is written bare. A culture that
                // uses a comma as decimal separator would put a comma inside the SET list.
                result = filedName + " =" + content.ToString();
            }
            else
            {
                result = result + "," + filedName + " =" + content.ToString();
            }
            return result;
        }

        /// <summary>
        /// 生成T-SQL删除数据语句
        /// </summary>
        /// <param name="sheet">表名</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public string StrDelete(string sheet, string condition)
        {
            // A null or empty condition gives an unfiltered DELETE, which removes every row of the
            // table.
            if (string.IsNullOrEmpty(condition))
            {
                return "Delete from " + sheet;
            }
            else
            {
                return "Delete from " + sheet + " Where " + condition;
            }
        }

        /// <summary>
        /// 生成T-SQL创建数据表语句
        /// </summary>
        /// <param name="content">字段内容</param>
        /// <param name="sheet">表名</param>
        /// <returns></returns>
        public string StrCreate(string content, string sheet)
        {
            // This wraps the column definitions built by the StrCreateContent overloads. Example:
            // "CREATE TABLE users ( id int,name nvarchar(50) )".
            return "CREATE TABLE " + sheet + " ( " + content + " )";
        }

        /// <summary>
        /// 创建字符型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrCreateContent(string result, string filedName, string content)
        {
            // The value of content is never read; only its static type chooses this overload. The
            // column always gets a fixed nvarchar(50).
            if (result.Length == 0)
            {
                result = filedName + " nvarchar(50)";
            }
            else
            {
                result = result + "," + filedName + " nvarchar(50)";
            }
            return result;
        }

        /// <summary>
        /// 创建字符型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        /// <param name="count">字段长度</param>
        public string StrCreateContent(string result, string filedName, string content, int count)
        {
            // count becomes the nvarchar length as given, so 200 gives "name nvarchar(200)". It is
            // not range-checked.
            if (result.Length == 0)
            {
                result = filedName + " nvarchar(" + count + ")";
            }
            else
            {
                result = result + "," + filedName + " nvarchar(" + count + ")";
            }
            return result;
        }

        /// <summary>
        /// 输出时间型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrCreateContent(string result, string filedName, DateTime content)
        {
            // The value of content is not read here. Its DateTime type alone maps the column to
            // SQL datetime.
            if (result.Length == 0)
            {
                result = filedName + " datetime";
            }
            else
            {
                result = result + "," + filedName + " datetime";
            }
            return result;
        }

        /// <summary>
        /// 输出数字型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrCreateContent(string result, string filedName, int content)
        {
            // The value of content is not read here. Its int type alone maps the column to SQL
            // int.
            if (result.Length == 0)
            {
                result = filedName + " int";
            }
            else
            {
                result = result + "," + filedName + " int";
            }
            return result;
        }

        /// <summary>
        /// 输出布尔型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrCreateContent(string result, string filedName, bool content)
        {
            // The value of content is not read here. Its bool type alone maps the column to SQL
            // bit.
            if (result.Length == 0)
            {
                result = filedName + " bit";
            }
            else
            {
                result = result + "," + filedName + " bit";
            }
            return result;
        }

        /// <summary>
        /// 输出图片型的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrCreateContent(string result, string filedName, Image content)
        {
            // The value of content is not read, so a null Image still yields an image column.
            if (result.Length == 0)
            {
                result = filedName + " image";
            }
            else
            {
                result = result + "," + filedName + " image";
            }
            return result;
        }

        /// <summary>
        /// 输出小数的语句
        /// </summary>
        ///<param name="result">原字符串</param>
        ///<param name="filedName">字段名</param>
        ///<param name="content">增加的内容</param>
        public string StrCreateContent(string result, string filedName, float content)
        {
            // The value of content is not read here. Its float type alone maps the column to SQL
            // float.
            if (result.Length == 0)
            {
                result = filedName + " float";
            }
            else
            {
                result = result + "," + filedName + " float";
            }
            return result;
        }

        /// <summary>
        /// 转义文本中的单引号
        /// </summary>
        /// <param name="content">文本</param>
        /// <returns></returns>
        private static string EscapeText(string content)
        {
            // Each single quote is replaced with two, so a value inside a '...' literal cannot end
            // the literal early. Example: it's becomes it''s. A null input is returned as null.
            return content == null ? null : content.Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// 内容方法类型
        /// </summary>
        public DBCType Type = DBCType.SELECT;
    }
}
