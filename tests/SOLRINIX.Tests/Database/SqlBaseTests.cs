/*
 * Runs SqlBase and the SQL controls against a server process that StandIn starts from sqlserver.py
 * on a free loopback port, storing its data in a temporary folder. The constructor sets the shared
 * BaseSettings login and SqlBase.ConnectInit to match that server; Dispose kills the process and
 * then deletes the folder. Tests cover the existence checks, the create, backup and restore cycle,
 * name quoting, and three controls. The controls run on Ui's single UI thread, sit in a form from
 * Host and are driven by button clicks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOLRINIX.Database.SQL;
using SOLRINIX.Database.SQL.Controls;
using SOLRINIX.Default;
using SOLRINIX.Tests.Passive;
using Xunit;

namespace SOLRINIX.Tests.Database
{
    /// <summary>
    /// SqlBase and the SQL controls against the SQL Server stand-in. They share BaseSettings, so
    /// they run one after another.
    /// </summary>
    [Collection("SqlServer")]
    public class SqlBaseTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "sql-" + Guid.NewGuid().ToString("N"));
        readonly StandIn server;
        readonly SqlBase sql = new SqlBase();
        /// <summary>
        /// script.sql makes a table, so CreateDataTable with it succeeds once per database and then
        /// returns false; the tests use that false result to show the table is already there.
        /// </summary>
        readonly string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "script.sql"));

        public SqlBaseTests()
        {
            Directory.CreateDirectory(folder);
            // The user, password and data folder given to the script must match the login below;
            // the quotes keep a folder path with spaces as one argument.
            server = new StandIn("sqlserver.py", "--user sa --password secret --data \"" + folder + "\"");
            // "host,port" is the SQL Server address form for a TCP port other than the default.
            BaseSettings.SqlServerName = "127.0.0.1," + server.Port;
            BaseSettings.SqlID = "sa";
            BaseSettings.SqlPassword = "secret";
            BaseSettings.SqlAuthentication = true;
            // This string names no database, so it connects to the server itself.
            sql.ConnectInit = "server=" + BaseSettings.SqlServerName + ";uid=sa;pwd=secret;persist security info=false;packet size=4096";
        }

        public void Dispose()
        {
            // The server is stopped first, so no process is still using the folder when it is
            // deleted.
            server.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Uses the same server and login as the constructor for every backup.
        /// </summary>
        bool Backup(string db, string file)
        {
            return sql.BackupDataBase(db, file, BaseSettings.SqlServerName, "sa", "secret", true);
        }

        [Fact]
        public void ExistsSqlNeedsTheRightLogin()
        {
            Assert.True(sql.ExistsSql());
            // A successful check is expected to copy ConnectInit into BaseSettings.SqlConnectInit.
            Assert.Equal("server=" + BaseSettings.SqlServerName + ";uid=sa;pwd=secret;persist security info=false;packet size=4096", BaseSettings.SqlConnectInit);
            sql.ConnectInit = "server=" + BaseSettings.SqlServerName + ";uid=sa;pwd=wrong";
            Assert.False(sql.ExistsSql());
            // FreePort returns a port that has just been released, so nothing is listening there;
            // Connect Timeout=2 keeps the failed attempt short.
            sql.ConnectInit = "server=127.0.0.1," + StandIn.FreePort() + ";uid=sa;pwd=secret;Connect Timeout=2";
            Assert.False(sql.ExistsSql());
        }

        [Fact]
        public void DatabaseLifecycleThroughBackupAndRestore()
        {
            Assert.True(sql.ExistsDB("master"));
            Assert.False(sql.ExistsDB("Readers"));
            Assert.True(sql.CreateDataBase("Readers", folder));
            Assert.True(sql.ExistsDB("Readers"));
            // The data file is named after the database and placed in the folder given.
            Assert.True(File.Exists(Path.Combine(folder, "Readers.mdf")));
            // Over an existing one: it is dropped and made anew.
            Assert.True(sql.CreateDataBase("Readers", folder));
            Assert.True(sql.CreateDataTable("Readers", script));
            Assert.False(sql.CreateDataTable("Readers", script));

            string backup = Path.Combine(folder, "Readers.bak");
            // The "2" name is never written, because the backup of "Missing" fails; the restore
            // from it below must therefore fail too.
            Assert.True(Backup("Readers", backup));
            Assert.False(Backup("Missing", backup + "2"));
            // Making the database again leaves it empty, which the table succeeding again
            // confirms; it is then made empty once more before the restore.
            Assert.True(sql.CreateDataBase("Readers", folder));
            Assert.True(sql.CreateDataTable("Readers", script));
            Assert.True(sql.CreateDataBase("Readers", folder));

            Assert.False(sql.RestoreDataBase("Readers", backup + "2", BaseSettings.SqlServerName, "sa", "secret", true));
            Assert.True(sql.RestoreDataBase("Readers", backup, BaseSettings.SqlServerName, "sa", "secret", true));
            // The restored database has its UHFReader table back.
            Assert.False(sql.CreateDataTable("Readers", script));
            // A database that doesn't exist gives false as well.
            Assert.False(sql.CreateDataTable("Missing", script));
        }

        [Fact]
        public void NamesWithQuotesAndBracketsAreQuoted()
        {
            // "]" and "'" break bracketed names and string literals unless they are escaped, yet
            // the database and its file must keep the exact name.
            Assert.True(sql.CreateDataBase("Odd]Name'", folder));
            Assert.True(sql.ExistsDB("Odd]Name'"));
            Assert.True(File.Exists(Path.Combine(folder, "Odd]Name'.mdf")));
        }

        static Form Host(UserControl control)
        {
            // A host narrower than the control lays its buttons out at negative sizes, which
            // Mono cannot paint: the host takes the control's size, as the example's dialogs do.
            Form form = new Form { ClientSize = control.Size };
            form.Controls.Add(control);
            // Showing the form and then pumping messages creates and lays out the controls before
            // anything is clicked.
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ServerCreateControlCreatesTheDatabaseAndItsTableThenCloses()
        {
            // The control keeps its data files in the program's Data folder, so each run names
            // its own database.
            string name = "Created" + Guid.NewGuid().ToString("N");
            // Ui.Run executes the block on the STA thread and throws any failed assertion again on
            // the test thread.
            Ui.Run(() =>
            {
                BaseSettings.SqlDBName = name;
                ServerCreateControl control = new ServerCreateControl();
                Form form = Host(control);
                // The control fills its fields from BaseSettings.
                Assert.Equal(BaseSettings.SqlServerName, Ui.Get<TextBox>(control, "txtSqlName").Text);
                Assert.Equal(name, Ui.Get<TextBox>(control, "txtDataname").Text);
                Ui.Click(control, "btnOK");
                // An OK result on the host form shows that the control closed its form after
                // succeeding.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                form.Dispose();
            });
            Assert.True(sql.ExistsDB(name));
            // The shared connect string now names the new database, and the table already existing
            // shows the control created it.
            Assert.Contains("database=" + name, BaseSettings.SqlConnectString);
            Assert.False(sql.CreateDataTable(name, script));

            // Creating it again asks to replace it; with the backup name already taken the
            // backup fails, so the old database and its data stay.
            Assert.True(sql.CreateDataTable(name, "CREATE TABLE [Kept] ([Id] int)"));
            // The timer's handler counts each modal form it answers.
            int boxes = 0;
            Ui.Run(() =>
            {
                ServerCreateControl control = new ServerCreateControl();
                Form form = Host(control);
                string backupFolder = Ui.Get<TextBox>(control, "txtDataBackup").Text;
                // The backup folder comes from the control's own field and uses "\\" as the
                // control's paths do.
                File.WriteAllText(backupFolder + "\\taken.bak", "");
                Ui.Get<TextBox>(control, "txtName").Text = "taken.bak";
                // Answers the replace question, then closes the failure message.
                Timer answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    // The list copy is needed because closing a box changes OpenForms while it is
                    // being read; only modal forms other than the host are answered.
                    foreach (Form box in new List<Form>(Application.OpenForms.Cast<Form>()))
                        if (box != form && box.Modal) { boxes++; box.DialogResult = DialogResult.Yes; }
                };
                answer.Start();
                Ui.Click(control, "btnOK");
                // The timer is disposed once the click returns, so no later tick touches other
                // forms.
                answer.Dispose();
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                form.Dispose();
                File.Delete(backupFolder + "\\taken.bak");
            });
            // Two boxes: the question about replacing, then the failure message.
            Assert.Equal(2, boxes);
            Assert.False(sql.CreateDataTable(name, "CREATE TABLE [Kept] ([Id] int)"));
            // Dispose does not clean the program's Data folder, so the file the control wrote
            // there is removed here.
            File.Delete(Path.Combine(Application.StartupPath, "Data", name + ".mdf"));
        }

        [Fact]
        public void ControlsLoadTheSharedSettingsAndCancelClosesTheirForm()
        {
            Ui.Run(() =>
            {
                BaseSettings.AppsLanguage = BaseSettings.LngType.Chinese;
                // An empty database name makes the control show the "[DBName]" placeholder.
                BaseSettings.SqlDBName = "";
                ServerConfigControl config = new ServerConfigControl();
                // ControlLoad is called directly because this control is never placed in a form or
                // shown.
                config.ControlLoad(config, EventArgs.Empty);
                Assert.Equal("SQL数据库配置", config.Text);
                Assert.Equal("[DBName]", Ui.Get<TextBox>(config, "txtDataname").Text);
                Assert.Equal("sa", Ui.Get<TextBox>(config, "txtUserName").Text);
                Ui.Get<ComboBox>(config, "cmbAuthentication").SelectedIndex = 0;
                // Choosing index 0 turns the password field off.
                Assert.False(Ui.Get<TextBox>(config, "txtPassword").Enabled);
                config.Dispose();

                DataBackupControl backup = new DataBackupControl();
                backup.ControlLoad(backup, EventArgs.Empty);
                Assert.Equal("数据库备份", backup.Text);
                // The default backup file sits in the program's Backup folder and is named with
                // today's date in the same format string.
                Assert.Equal(Application.StartupPath + "\\Backup\\" + DateTime.Now.ToString("DB[yyMMdd].bak"), Ui.Get<TextBox>(backup, "txtPath").Text);
                backup.Dispose();

                // The language is switched before the control is built, so its title comes out in
                // English.
                BaseSettings.AppsLanguage = BaseSettings.LngType.English;
                DataRestoreControl restore = new DataRestoreControl();
                Form form = Host(restore);
                Assert.Equal("Database Restore", restore.Text);
                Ui.Click(restore, "btnCancel");
                // Cancel is expected to close the host form with a Cancel result.
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                form.Dispose();
            });
        }
    }
}
