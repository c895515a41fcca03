// Stand-in for PVConnectorLib.PVDBSQLConnector of the maker's connector library (SQL Server): runs
// the add-in's T-SQL on PostgreSQL through Npgsql. Each SQL Server database is a schema of one
// PostgreSQL database; see schema.sql.
namespace PVConnectorLib
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Npgsql;

    public class PVDBSQLConnector
    {
        /// <summary>
        /// A quoted literal passes unchanged; outside literals "db..table" becomes "db.table" and
        /// char(n) becomes chr(n).
        /// </summary>
        private static readonly Regex TSql = new Regex(@"'[^']*'|\.\.(?=\w)|\bchar(?=\s*\(\s*\d+\s*\))", RegexOptions.IgnoreCase);

        private string connectionString;

        public bool IsConnect { get; private set; }

        /// <summary>
        /// The agenda's schema; every command runs with search_path "Database, public".
        /// </summary>
        public string Database { get; set; }

        public int UzivatelID { get; private set; }

        public string DatabaseAttachments
        {
            get { return this.DatabaseDoc(this.Database); }
        }

        /// <summary>
        /// The server's connection setting: KELSQL_CONNECTION, else the local socket as the user.
        /// </summary>
        internal static string DefaultConnection
        {
            get
            {
                string setting = Environment.GetEnvironmentVariable("KELSQL_CONNECTION");
                return string.IsNullOrEmpty(setting)
                    ? "Host=/var/run/postgresql;Database=evneliasql;Username=" + Environment.UserName : setting;
            }
        }

        public bool Connect(string connectionString, string database, string login)
        {
            this.connectionString = string.IsNullOrEmpty(connectionString) ? DefaultConnection : connectionString;
            this.Database = database;
            this.IsConnect = this.Run("select 1", cmd => true, false);
            this.UzivatelID = Convert.ToInt32(this.Scalar(
                "select iuzivatelid from kelsys.uzivatel where lower(clogin) = lower(@p0)", login ?? ""));
            return this.IsConnect;
        }

        /// <summary>
        /// Runs the SQL with values as @p0, @p1 ...; null when it fails.
        /// </summary>
        public DataTable GetTablebySQLCommand(string tablename, string sql, params object[] values)
        {
            return this.Run(sql, cmd =>
            {
                DataTable dt = new DataTable(tablename);
                new NpgsqlDataAdapter(cmd).Fill(dt);
                return dt;
            }, null, values);
        }

        public DataTable GetTableRowByID(string tablename, string table, int id, string fields)
        {
            return this.GetTablebySQLCommand(tablename,
                "select " + fields + " from " + table + " where i" + table + "key = @p0", id);
        }

        public int GetKeyForTableName(string table)
        {
            return Convert.ToInt32(this.Scalar("select coalesce(max(i" + table + "key), 0) + 1 from " + table));
        }

        public int InsertRow(string table, string columns, string values)
        {
            return this.Execute("insert into " + table + " (" + columns + ") values (" + values + ")");
        }

        public int InsertRow(string table, DataRow row, TypeofArchive archive)
        {
            List<DataColumn> columns = row.Table.Columns.Cast<DataColumn>().Where(c => row[c] != DBNull.Value).ToList();
            return this.Execute("insert into " + table + " (" + string.Join(", ", columns.Select(c => c.ColumnName)) +
                ") values (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")",
                columns.Select(c => row[c]).ToArray());
        }

        public int UpdateRows(string table, string set, string where)
        {
            return this.Execute("update " + table + " set " + set + (string.IsNullOrEmpty(where) ? "" : " where " + where));
        }

        /// <summary>
        /// Stores the file as the next attachment of calias/ialiaskey: its row in database.table and
        /// its content in database.gtable, in one statement.
        /// </summary>
        public bool AddNewAttachmenttoSql(int ialiaskey, string calias, string path, int iuzivatelid,
            string table, string database, string gtable, ref int iattachmentkey)
        {
            string t = database + "." + table;
            int key = this.Run("with a as (insert into " + t + " (iattachmentkey, calias, ialiaskey, nporadi, cnazev, iuzivatelid)" +
                " select coalesce(max(iattachmentkey), 0) + 1, @p0, @p1, (select count(*) + 1 from " + t +
                " where calias = @p0 and ialiaskey = @p1), @p2, @p3 from " + t + " returning iattachmentkey)" +
                " insert into " + database + "." + gtable + " (iattachmentkey, gdata) select iattachmentkey, @p4 from a returning iattachmentkey",
                cmd =>
                {
                    cmd.Parameters.AddWithValue("p4", File.ReadAllBytes(path));
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }, 0, calias, ialiaskey, Path.GetFileName(path), iuzivatelid);
            if (key > 0)
            {
                iattachmentkey = key;
            }
            return key > 0;
        }

        public string TableNamewithDatabase(WhatDatabaseandTableName what, string database, string table)
        {
            return database + ".." + table;
        }

        /// <summary>
        /// kelsys.firmy.cdatabasedoc of the firm whose cdatabase is database, "" when none.
        /// </summary>
        internal string DatabaseDoc(string database)
        {
            return Convert.ToString(this.Scalar(
                "select cdatabasedoc from kelsys.firmy where lower(cdatabase) = lower(@p0) limit 1", database ?? "")).Trim();
        }

        /// <summary>
        /// The first column of the first row; null when there is none, it is null or the SQL fails.
        /// </summary>
        internal object Scalar(string sql, params object[] values)
        {
            object value = this.Run(sql, cmd => cmd.ExecuteScalar(), null, values);
            return value == DBNull.Value ? null : value;
        }

        private int Execute(string sql, params object[] values)
        {
            return this.Run(sql, cmd => cmd.ExecuteNonQuery(), 0, values);
        }

        private T Run<T>(string sql, Func<NpgsqlCommand, T> action, T failed, params object[] values)
        {
            try
            {
                NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(this.connectionString);
                builder.SearchPath = string.IsNullOrEmpty(this.Database) ? "public" : this.Database + ", public";
                using (NpgsqlConnection connection = new NpgsqlConnection(builder.ConnectionString))
                using (NpgsqlCommand cmd = new NpgsqlCommand(TSql.Replace(sql,
                    m => m.Value[0] == '\'' ? m.Value : m.Value == ".." ? "." : "chr"), connection))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    }
                    connection.Open();
                    return action(cmd);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("PVDBSQLConnector: " + ex.Message + " in: " + sql);
                return failed;
            }
        }
    }
}
