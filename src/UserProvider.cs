using System.Data;
using System.Collections.Generic; 
using Entity;

namespace DataProvider
{
   /// <summary>
   /// Queries and edits users. Unlike the other providers, Delete takes the entity rather than an
   /// id.
   /// </summary>
   public class UserProvider
   {
      public static List<MyUser> Search(MyUser filter = null, int limit = 0)
      {
         return null;
      }

      public static MyUser SearchOne(MyUser filter)
      {
         return null;
      }

      /// <summary>
      /// endSql is SQL text appended to the query.
      /// </summary>
      private static List<MyUser> GetList(string endSql, int count)
      {
         return null;
      }

      internal static MyUser GetEntry(DataRow dr)
      {
         return null;
      }

      public static bool Insert(MyUser entry)
      {
         return true;
      }

      public static bool Update(MyUser entry)
      {
         return true;
      }

      public static bool Delete(MyUser entry)
      {
         return true;
      }
   }
}
