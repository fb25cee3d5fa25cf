using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace Helpdesk.Models
{
    /// <summary>
    /// The site's SQLite database, App_Data/helpdesk.db, made from App_Data/helpdesk.sql when it is missing.
    /// Parameters are given as pairs of name and value: Query(sql, "@id", 1).
    /// </summary>
    public static class Db
    {
        /// <summary>A ticket as the dashboard's script reads it; a WHERE condition on t follows.</summary>
        public const string Tickets = "SELECT t.id AS ticket_id, t.subject, r.user_name AS Requester, a.user_name AS Assignee,"
            + " t.requested AS Requested, g.name AS \"Group\","
            + " CAST(julianday('now') - julianday(t.requested) AS INTEGER) || ' days' AS Aging, s.short AS Status, t.status_id AS last_status"
            + " FROM tickets t JOIN users r ON r.id = t.requester_id JOIN users a ON a.id = t.assignee_id"
            + " JOIN user_groups g ON g.id = t.group_id JOIN statuses s ON s.id = t.status_id WHERE ";

        /// <summary>The status counts of the tickets that the condition {0} on t selects.</summary>
        public const string StatusCounts = "SELECT s.id AS status_id, s.name AS type, COUNT(*) AS count"
            + " FROM tickets t JOIN statuses s ON s.id = t.status_id WHERE {0} GROUP BY s.id, s.name ORDER BY s.id;";

        private static string connectionString;

        public static void CreateIfMissing(string folder)
        {
            var file = Path.Combine(folder, "helpdesk.db");
            var exists = File.Exists(file);
            connectionString = "Data Source=" + file;
            if (!exists)
                Execute(File.ReadAllText(Path.Combine(folder, "helpdesk.sql")));
        }

        /// <summary>Each result set of the SQL, as rows of column name and value.</summary>
        public static List<List<Dictionary<string, object>>> Query(string sql, params object[] parameters)
        {
            var results = new List<List<Dictionary<string, object>>>();
            using (var connection = new SqliteConnection(connectionString))
            using (var command = Command(connection, sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                do
                {
                    var rows = new List<Dictionary<string, object>>();
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        for (var i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
                    results.Add(rows);
                } while (reader.NextResult());
            }
            return results;
        }

        /// <summary>Runs the SQL; gives the number of rows that it changed.</summary>
        public static int Execute(string sql, params object[] parameters)
        {
            using (var connection = new SqliteConnection(connectionString))
            using (var command = Command(connection, sql, parameters))
                return command.ExecuteNonQuery();
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, object[] parameters)
        {
            connection.Open();
            var command = new SqliteCommand(sql, connection);
            for (var i = 0; i < parameters.Length; i += 2)
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
            return command;
        }
    }
}
