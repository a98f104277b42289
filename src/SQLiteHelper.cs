/*
 * Wraps one SQLite connection with methods that run parameterized commands. Each command runs
 * while holding a per-instance lock, so callers on several threads take turns on the shared
 * connection. The constructor builds the connection string, and Open opens the connection and sets
 * how DATETIME columns are typed. ExecuteTransaction reuses one command and one parameter set
 * across a list of statements.
 */
using System.Data;
using System.Data.SQLite;

namespace DataProvider
{
   public class SQLiteHelper
   { 
      /// <summary>
      /// Serializes every command on conn, including whole transactions.
      /// </summary>
      private object locker = new object();

      private SQLiteConnection conn;
      
      public SQLiteHelper(string dbPath, string dbPwd)
      {
         SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
         builder.DataSource = dbPath;
         // Turns on foreign key enforcement, which the ON DELETE CASCADE from PrintRecordDetail to
         // PrintRecord needs.
         builder.ForeignKeys = true;
         // The password is set only when one is given, so an empty string opens the file without
         // one.
         if (!string.IsNullOrEmpty(dbPwd))
            builder.Password = dbPwd;
         conn = new SQLiteConnection(builder.ToString());
      }

      /// <summary>
      /// Opens the connection. DATETIME columns are read as text, since PrintTime may hold
      /// '0000-00-00'.
      /// </summary>
      public void Open()
      {
         conn.Open();
         // UseConnectionTypes makes the connection apply the type mapping added on the next line.
         conn.Flags |= SQLiteConnectionFlags.UseConnectionTypes;
         conn.AddTypeMapping("DATETIME", DbType.String, false);
      }

      public void Close()
      {
         conn.Close();
      }

      private SQLiteCommand CreateCommand(string cmdText, SQLiteParameter[] prms)
      {
         SQLiteCommand cmd = new SQLiteCommand(cmdText, conn);
         // A params argument given no values arrives as an empty array, so AddRange adds nothing.
         cmd.Parameters.AddRange(prms);
         return cmd;
      }

      public DataTable ExecuteDataTable(string cmdText, params SQLiteParameter[] prms)
      {
         lock (locker)
         {
            using (SQLiteCommand cmd = CreateCommand(cmdText, prms))
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
               DataTable table = new DataTable();
               // Load reads every row before the reader and command are disposed, so the table
               // stays usable afterwards.
               table.Load(reader);
               return table;
            }
         }
      }

      public int ExecuteNonQuery(string cmdText, params SQLiteParameter[] prms)
      {
         lock (locker)
         {
            using (SQLiteCommand cmd = CreateCommand(cmdText, prms))
               return cmd.ExecuteNonQuery();
         }
      }

      public object ExecuteScalar(string cmdText, params SQLiteParameter[] prms)
      {
         lock (locker)
         {
            using (SQLiteCommand cmd = CreateCommand(cmdText, prms))
               return cmd.ExecuteScalar();
         }
      }

      /// <summary>
      /// Runs a list of statements as one transaction, with the same parameters passed to each
      /// statement.
      /// Returns the rows changed; on an error it rolls back and rethrows.
      /// </summary>
      public int ExecuteTransaction(System.Collections.Generic.List<string> cmdTextList, params SQLiteParameter[] prms)
      {
         lock (locker)
         {
            // Holds the lock for the whole transaction, so no other command on this instance runs
            // in between.
            using (SQLiteTransaction tran = conn.BeginTransaction())
            using (SQLiteCommand cmd = CreateCommand(null, prms))
            {
               cmd.Transaction = tran;
               try
               {
                  int rows = 0;
                  foreach (string cmdText in cmdTextList)
                  {
                     cmd.CommandText = cmdText;
                     // Each statement sees the full parameter set, because the one command keeps
                     // its parameters while its text changes. DDL statements add 0 to the count.
                     rows += cmd.ExecuteNonQuery();
                  }
                  tran.Commit();
                  return rows;
               }
               catch
               {
                  // Rolling back discards every statement already run in this batch before the
                  // exception is rethrown.
                  tran.Rollback();
                  throw;
               }
            }
         }
      }
   }
}
