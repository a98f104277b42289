using System.Data;
using System.Data.SQLite;

namespace DataProvider
{
   /// <summary>
   /// Holds one SQLite connection opened with a database path and password. The locker object is
   /// there for serializing use of that shared connection.
   /// </summary>
   public class SQLiteHelper
   { 
      private object locker = new object();

      private SQLiteConnection conn;
      
      public SQLiteHelper(string dbPath, string dbPwd)
      {}

      public void Open()
      {}

      public void Close()
      {}

      public DataTable ExecuteDataTable(string cmdText, params SQLiteParameter[] prms)
      {
         return null;
      }

      public int ExecuteNonQuery(string cmdText, params SQLiteParameter[] prms)
      {
         return 0;
      }

      public object ExecuteScalar(string cmdText, params SQLiteParameter[] prms)
      {
         return null;
      }

      /// <summary>
      /// Runs a list of statements as one transaction, with the same parameters passed to each
      /// statement.
      /// </summary>
      public int ExecuteTransaction(System.Collections.Generic.List<string> cmdTextList, params SQLiteParameter[] prms)
      {
         return 0;
      }
   }
}
