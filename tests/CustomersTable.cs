using System;
using System.Collections.Generic;
using System.Data.Common;
using LocReport.Properties;

namespace LocReport.Tests {
    /// <summary>
    /// The CUSTOMERS table of the program's database: tests write their own rows, and the rows
    /// that were there are written back at the end.
    /// </summary>
    public class CustomersTable : IDisposable {
        private readonly List<string[]> saved = new List<string[]>();

        public CustomersTable() {
            using (DbConnection cnn = Open())
            using (DbCommand cmd = cnn.CreateCommand()) {
                cmd.CommandText = "SELECT CUSTOMERID, COMPANYNAME, COUNTRY FROM CUSTOMERS";
                using (DbDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        saved.Add(new[] { dr.GetString(0), dr.GetString(1), dr.IsDBNull(2) ? null : dr.GetString(2) });
            }
        }

        public void Write(params string[][] rows) {
            using (DbConnection cnn = Open())
            using (DbCommand cmd = cnn.CreateCommand()) {
                cmd.CommandText = "DELETE FROM CUSTOMERS";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO CUSTOMERS (CUSTOMERID, COMPANYNAME, COUNTRY) VALUES (@id, @name, @country)";
                foreach (string[] row in rows) {
                    cmd.Parameters.Clear();
                    string[] names = { "id", "name", "country" };
                    for (int i = 0; i < 3; i++) {
                        DbParameter p = cmd.CreateParameter();
                        p.ParameterName = names[i];
                        p.Value = (object)row[i] ?? DBNull.Value;
                        cmd.Parameters.Add(p);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Ends the program's connections to the database from the server's side, as a restart does.
        /// </summary>
        public void DropConnections() {
            using (DbConnection cnn = Open())
            using (DbCommand cmd = cnn.CreateCommand()) {
                cmd.CommandText = "SELECT pg_terminate_backend(pid) FROM pg_stat_activity WHERE datname = current_database() AND pid <> pg_backend_pid()";
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose() {
            Write(saved.ToArray());
        }

        private static DbConnection Open() {
            DbConnection cnn = DbProviderFactories.GetFactory(Settings.Default.Provider).CreateConnection();
            // Unpooled, so that no connection of the tests' own is left for DropConnections to end.
            cnn.ConnectionString = Settings.Default.ConnectionString + ";Pooling=false";
            cnn.Open();
            return cnn;
        }
    }
}
