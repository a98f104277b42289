using System.Data;
using System.Collections.Generic;      
using Entity;
using System.Data.SQLite;

namespace DataProvider
{
   /// <summary>
   /// Queries and edits customers. Every GetList overload takes count, which is 0 by default.
   /// </summary>
   public class CustomerProvider
   {
      public static int GetCount()
      {
         return 0;
      }

      public static MyCustomer GetOne(MyCustomer filter)
      {
         return null;
      }

      public static List<MyCustomer> GetList(string keyword, int count = 0)
      {
         return null;
      }

      public static List<MyCustomer> GetList(MyCustomer filter, int count = 0)
      {
         return null;
      }

      public static List<MyCustomer> GetList(MyCustomerFilter filter, int count = 0)
      {
         return null;
      }

      /// <summary>
      /// Builds a WHERE fragment and its matching parameters, so filter values are never put into
      /// the SQL text itself.
      /// </summary>
      private static void ApplyFilter(MyCustomer filter, out string where, out List<SQLiteParameter> paras)
      {
         where = null;
         paras = null;
      }

      private static void ApplyFilter(MyCustomerFilter filter, out string where, out List<SQLiteParameter> paras)
      {
         where = null;
         paras = null;
      }

      /// <summary>
      /// Shared query path for the public GetList overloads.
      /// </summary>
      private static List<MyCustomer> GetList(string where, List<SQLiteParameter> paras, int count)
      {
         return null;
      }

      /// <summary>
      /// Maps one result row to a customer entity.
      /// </summary>
      internal static MyCustomer GetEntryFromRow(DataRow dr)
      {
         return null;
      }

      public static bool Insert(MyCustomer entry)
      {
         return true;
      }

      public static bool Update(MyCustomer entry)
      {
         return true;
      }
      
      public static bool Delete(string id)
      {
         return true;
      }
   }
}
