using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataProvider.Tests
{
   /// <summary>
   /// Each test opens a new database file through ProviderFactory and removes it afterwards.
   /// </summary>
   public abstract class DatabaseTest : IDisposable
   {
      protected readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");

      protected DatabaseTest()
      {
         ProviderFactory.DatabaseSet(path, "");
      }

      public void Dispose()
      {
         ProviderFactory.DatabaseClose();
         File.Delete(path);
      }

      /// <summary>
      /// Runs SQL on the file through a connection of its own and returns the first value.
      /// </summary>
      protected object Sql(string sql)
      {
         using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + path))
         {
            conn.Open();
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
               return cmd.ExecuteScalar();
         }
      }

      protected long TableCount(string table)
      {
         return (long)Sql("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = '" + table + "'");
      }
   }
}
