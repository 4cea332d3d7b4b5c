/*
 * Checks the SQL text that DBContent builds. Column fragments are chained: each call takes the
 * previous result as its first argument and appends one column in the form that the current Type
 * picks. Wrapper methods then turn a fragment into a whole select, order, update, delete, create
 * or insert statement. Other overloads build parameter placeholders, alone or paired with
 * SqlParameter values. Each test starts from a new DBContent, so Type is SELECT at first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using SOLRINIX.Database;
using Xunit;

namespace SOLRINIX.Tests.Database
{
    public class DBContentTests
    {
        readonly DBContent db = new DBContent();

        [Fact]
        public void StrContentFollowsTheStatementType()
        {
            Assert.Equal(DBCType.SELECT, db.Type);
            // Under SELECT, StrContent adds nothing and returns the empty text.
            Assert.Equal("", db.StrContent("", "Name", "x"));
            db.Type = DBCType.CREATE;
            // A string column with no length is created as nvarchar(50).
            Assert.Equal("Name nvarchar(50)", db.StrContent("", "Name", "x"));
            // Passing 8 sets the length, and the new column follows a comma.
            Assert.Equal("Name nvarchar(50),Code nvarchar(8)", db.StrContent("Name nvarchar(50)", "Code", "x", 8));
            // The value's type picks the SQL type: int, DateTime, float, bool and Image give int,
            // datetime, float, bit and image. The cast to Image chooses that overload for a null.
            Assert.Equal("Id int,At datetime,Rate float,On bit,Photo image",
                db.StrContent(db.StrContent(db.StrContent(db.StrContent(db.StrContent("", "Id", 1), "At", DateTime.Now), "Rate", 1.5f), "On", true), "Photo", (Image)null));
            db.Type = DBCType.INSERT;
            // INSERT builds a column list and a value list. Strings become N'...' with each single
            // quote doubled, so O'Brien is N'O''Brien'; the int stays bare and the bool is quoted
            // as 'True'.
            Assert.Equal("(Id,Name,On) Values (7,N'O''Brien','True')",
                db.StrContent(db.StrContent(db.StrContent("", "Id", 7), "Name", "O'Brien"), "On", true));
            // A null image under INSERT adds neither a column nor a value.
            Assert.Equal("", db.StrContent("", "Photo", (Image)null));
            db.Type = DBCType.UPDATE;
            // UPDATE writes "name =value" pairs; the length 20 does not appear in the text, and
            // the float 2.5 is written bare.
            Assert.Equal("Id =7,Name =N'O''Brien',Rate =2.5",
                db.StrContent(db.StrContent(db.StrContent("", "Id", 7), "Name", "O'Brien", 20), "Rate", 2.5f));
            DateTime at = new DateTime(2026, 1, 2, 3, 4, 5);
            // The expected text is built with DateTime.ToString(), so the test follows whatever
            // culture it runs under.
            Assert.Equal("At ='" + at + "'", db.StrContent("", "At", at));
            db.Type = DBCType.DELETE;
            // DELETE adds no column text.
            Assert.Equal("", db.StrContent("", "Id", 7));
        }

        [Fact]
        public void InsertValuesKeepTheirFormsWhenChained()
        {
            DateTime at = new DateTime(2026, 1, 2, 3, 4, 5);
            string insert = db.StrInsertContent(db.StrInsertContent("", "At", at), "Rate", 1.5f);
            // StrInsertContent quotes both the date and the float. The second call has to put its
            // column and value into the existing "(At) Values (...)" even though the date text
            // holds spaces and colons.
            Assert.Equal("(At,Rate) Values ('" + at + "','" + 1.5f + "')", insert);
            // The table name is followed directly by the content, with no space, so the content
            // must begin with its parenthesis.
            Assert.Equal("Insert Into T(A) Values (1)", db.StrInsert("(A) Values (1)", "T"));
        }

        [Fact]
        public void SelectOrderUpdateDeleteAndCreateStatements()
        {
            Assert.Equal("select * from T", db.StrSelect("T"));
            Assert.Equal("select A,B from T", db.StrSelect(db.StrSelectContent(db.StrSelectContent("", "A"), "B"), "T"));
            // An empty where leaves out the where clause entirely.
            Assert.Equal("select A from T", db.StrSelect("A", "T", ""));
            Assert.Equal("select A from T where A > 1", db.StrSelect("A", "T", "A > 1"));
            Assert.Equal("select * from T order by A", db.StrOrder("T", "A"));
            // With no direction given, no ASC or DESC is written.
            Assert.Equal("select * from T order by A DESC", db.StrOrder("T", "A", Direction.DESC));
            Assert.Equal("select B from T order by A", db.StrOrder("B", "T", "A"));
            Assert.Equal("select B from T order by A ASC", db.StrOrder("B", "T", "A", Direction.ASC));
            // A null where is treated like an empty one.
            Assert.Equal("select B from T order by A", db.StrOrder("B", "T", null, "A"));
            Assert.Equal("select B from T where B > 1 order by A", db.StrOrder("B", "T", "B > 1", "A"));
            Assert.Equal("select B from T order by A DESC", db.StrOrder("B", "T", "", "A", Direction.DESC));
            Assert.Equal("select B from T where B > 1 order by A DESC", db.StrOrder("B", "T", "B > 1", "A", Direction.DESC));
            // Update and Delete write "Where" with a capital W, while the select forms use lower
            // case.
            Assert.Equal("Update T Set A =1 Where B = 2", db.StrUpdate("A =1", "T", "B = 2"));
            Assert.Equal("Delete from T", db.StrDelete("T", ""));
            Assert.Equal("Delete from T Where A = 1", db.StrDelete("T", "A = 1"));
            // The column definitions go inside parentheses padded with single spaces.
            Assert.Equal("CREATE TABLE T ( A int )", db.StrCreate("A int", "T"));
        }

        [Fact]
        public void ParameterNamesAreBuiltForInsertAndUpdate()
        {
            string insert, update;
            string[] names;
            // The out overload fills in the text and the "@"-prefixed names in the order the
            // columns were given.
            db.StrInsertContent(out insert, out names, new[] { "A", "B" });
            Assert.Equal("(A,B) Values (@A,@B)", insert);
            Assert.Equal(new[] { "@A", "@B" }, names);
            db.StrUpdateContent(out update, out names, new[] { "A", "B" });
            // This form puts spaces on both sides of '=', unlike the ref overload below.
            Assert.Equal("A = @A,B = @B", update);
            Assert.Equal(new[] { "@A", "@B" }, names);
        }

        [Fact]
        public void SqlParameterOverloadsPairNamesWithValues()
        {
            List<SqlParameter> parameters;
            Assert.Equal("(A,B) Values (@A,@B)", db.StrInsertContent(out parameters, new[] { "A", "B" }, new object[] { 1, "x" }));
            // Parameters pair each name with the value at the same index.
            Assert.Equal(new object[] { "@A", 1, "@B", "x" }, new object[] { parameters[0].ParameterName, parameters[0].Value, parameters[1].ParameterName, parameters[1].Value });
            Assert.Equal("A = @A,B = @B", db.StrUpdateContent(out parameters, new[] { "A", "B" }, new object[] { 1, "x" }));
            Assert.Equal(2, parameters.Count);

            List<SqlParameter> chained = new List<SqlParameter>();
            // One list, passed by ref to all four calls, collects the parameters in call order
            // across the insert and update.
            string insert = db.StrInsertContent(db.StrInsertContent("", ref chained, "A", 1), ref chained, "B", "x");
            Assert.Equal("(A,B) Values (@A,@B)", insert);
            string update = db.StrUpdateContent(db.StrUpdateContent("", ref chained, "C", 2), ref chained, "D", 3);
            // The ref form writes "C =@C", with no space after '='.
            Assert.Equal("C =@C,D =@D", update);
            Assert.Equal(new[] { "@A", "@B", "@C", "@D" }, chained.ConvertAll(p => p.ParameterName).ToArray());
        }
    }
}
