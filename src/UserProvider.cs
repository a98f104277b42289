/*
 * Offers static search, insert, update and delete for the [User] table through the shared
 * ProviderFactory.baseProvider. Search builds a WHERE clause with EntityMapper.Where, passing
 * false, and maps rows with GetEntry through EntityMapper.Select. The table name is always written
 * bracketed, as in the script that creates it.
 */
using System.Data;
using System.Collections.Generic; 
using Entity;
using System.Data.SQLite;

namespace DataProvider
{
   public class UserProvider
   {
      /// <summary>
      /// filter defaults to null and is passed to EntityMapper.Where unchanged.
      /// </summary>
      public static List<MyUser> Search(MyUser filter = null, int limit = 0)
      {
         string endSql;
         List<SQLiteParameter> paras;
         EntityMapper.Where(filter, false, out endSql, out paras);
         return GetList(endSql, paras, limit);
      }

      public static MyUser SearchOne(MyUser filter)
      {
         List<MyUser> list = Search(filter, 1);
         // Searches with a limit of 1 and returns null when no user matches.
         return list.Count == 0 ? null : list[0];
      }

      private static List<MyUser> GetList(string endSql, List<SQLiteParameter> paras, int count)
      {
         return EntityMapper.Select("[User]", endSql, paras, count, GetEntry);
      }

      internal static MyUser GetEntry(DataRow dr)
      {
         return EntityMapper.FromRow<MyUser>(dr);
      }

      public static bool Insert(MyUser entry)
      {
         // Unlike the customer and goods inserts, this one generates no Id. The entry is stored
         // with whatever Id it carries.
         return EntityMapper.InsertRow("[User]", entry);
      }

      public static bool Update(MyUser entry)
      {
         return EntityMapper.UpdateRow("[User]", entry);
      }

      public static bool Delete(MyUser entry)
      {
         // Only entry.Id is read, so a null entry throws before any SQL runs. The result is true
         // when a row was deleted.
         return ProviderFactory.baseProvider.ExecuteNonQuery("DELETE FROM [User] WHERE Id = @Id", new SQLiteParameter("@Id", entry.Id)) > 0;
      }
   }
}
