/*
 * Keeps a store as rows of one table in a SQLite file with an .mdb extension. Every Load and Save
 * opens and disposes its own connection, and the table is created on first use. Save replaces all
 * rows inside one transaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace AbSettingsKeeper.Managers
{
    /// <summary>
    /// Keeps the entries of a store in a database file named after it, through ADO.NET. The Access
    /// engine is not on this machine: the connection is Mono's SQLite provider, a stand-in engine.
    /// </summary>
    internal class MsAccessDbManager : SettingsManager
    {
        public MsAccessDbManager(string name) : base(name)
        {
        }

        /// <summary>
        /// The caller owns the returned open connection and must dispose it. Because of CREATE
        /// TABLE IF NOT EXISTS, a first Load on a new file returns an empty list instead of
        /// failing.
        /// </summary>
        private DbConnection Open()
        {
            DbConnection connection = new SqliteConnection("Data Source=" + StoreFile(".mdb"));
            connection.Open();
            Execute(connection, "CREATE TABLE IF NOT EXISTS Entries (Category TEXT, EntryKey TEXT, EntryValue TEXT, DateValue TEXT)");
            return connection;
        }

        private static DbCommand Execute(DbConnection connection, string sql, params object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                // Null becomes "", so reader.GetString never meets DBNull. On load a null category
                // comes back as "", a null value as "", and a null date as "", which ParseDate
                // turns back into null.
                parameter.Value = values[i] ?? "";
                command.Parameters.Add(parameter);
            }
            if (!sql.StartsWith("SELECT"))
                command.ExecuteNonQuery();
            return command;
        }

        public override List<SettingEntry> Load()
        {
            var entries = new List<SettingEntry>();
            using (DbConnection connection = Open())
            using (DbDataReader reader = Execute(connection, "SELECT Category, EntryKey, EntryValue, DateValue FROM Entries").ExecuteReader())
            {
                while (reader.Read())
                    entries.Add(new SettingEntry { Category = reader.GetString(0), Key = reader.GetString(1), Value = reader.GetString(2), DateValue = ParseDate(reader.GetString(3)) });
            }
            return entries;
        }

        public override void Save(List<SettingEntry> entries)
        {
            using (DbConnection connection = Open())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                // If an insert throws, Commit is never reached. The transaction is disposed
                // uncommitted and rolls back, leaving the old rows in place.
                Execute(connection, "DELETE FROM Entries");
                foreach (SettingEntry entry in entries)
                    Execute(connection, "INSERT INTO Entries (Category, EntryKey, EntryValue, DateValue) VALUES (@p0, @p1, @p2, @p3)", entry.Category, entry.Key, entry.Value, FormatDate(entry.DateValue));
                transaction.Commit();
            }
        }
    }
}
