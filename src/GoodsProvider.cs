using System.Collections.Generic;      
using Entity;
using System.Data.SQLite;
using System.Data;

namespace DataProvider
{
   /// <summary>
   /// Queries and edits goods, following the same pattern as CustomerProvider: public overloads
   /// build a filter and pass it to one private query.
   /// </summary>
   public class GoodsProvider
   {
      public static int GetCount()
      {
         return 0;
      }

      public static MyGoods GetOne(MyGoods filter)
      {
         return null;
      }

      public static List<MyGoods> GetList(string keyword, int count = 0)
      {
         return null;
      }

      public static List<MyGoods> GetList(MyGoods filter, int count = 0)
      {
         return null;
      }

      public static List<MyGoods> GetList(MyGoodsFilter filter, int count = 0)
      {
         return null;
      }

      /// <summary>
      /// Builds a WHERE fragment and its matching parameters from the filter object.
      /// </summary>
      private static void ApplyFilter(MyGoods filter, out string where, out List<SQLiteParameter> paras)
      {
         where = null;
         paras = null;
      }

      private static void ApplyFilter(MyGoodsFilter filter, out string where, out List<SQLiteParameter> paras)
      {
         where = null;
         paras = null;
      }

      private static List<MyGoods> GetList(string where, List<SQLiteParameter> paras, int count)
      {
         return null;
      }

      /// <summary>
      /// Maps one result row to a goods entity. It is internal, so other providers can reuse it.
      /// </summary>
      internal static MyGoods GetEntryFromRow(DataRow dr)
      {
         return null;
      }

      public static bool Insert(MyGoods entry)
      {
         return true;
      }

      public static bool Update(MyGoods entry)
      {
         return true;
      }
      
      public static bool Delete(string id)
      {
         return true;
      }
   }
}
