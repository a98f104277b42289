/*
 * Gives static list, lookup and write access to the Goods table through the shared
 * ProviderFactory.baseProvider, in the same shape as the customer provider. Every query funnels
 * into the private GetList, which passes a WHERE clause, its parameters and a count to
 * EntityMapper.Select, with GetEntryFromRow building each MyGoods. A MyGoods filter calls
 * EntityMapper.Where with false, and a MyGoodsFilter calls it with true. Inserts give an entry an
 * Id when it has none.
 */
using System.Collections.Generic;      
using Entity;
using System.Data.SQLite;
using System.Data;

namespace DataProvider
{
   public class GoodsProvider
   {
      public static int GetCount()
      {
         // The Goods row count is narrowed from SQLite's 64-bit COUNT(*) to int.
         return System.Convert.ToInt32(ProviderFactory.baseProvider.ExecuteScalar("SELECT COUNT(*) FROM Goods"));
      }

      public static MyGoods GetOne(MyGoods filter)
      {
         List<MyGoods> list = GetList(filter, 1);
         return list.Count == 0 ? null : list[0];
      }

      public static List<MyGoods> GetList(string keyword, int count = 0)
      {
         // The bound keyword is wrapped in %, so a search for 'ab' matches any Name or No that
         // contains 'ab'. A NULL keyword matches nothing.
         return GetList(" WHERE Name LIKE '%' || @Keyword || '%' OR No LIKE '%' || @Keyword || '%'",
            new List<SQLiteParameter> { new SQLiteParameter("@Keyword", keyword) }, count);
      }

      public static List<MyGoods> GetList(MyGoods filter, int count = 0)
      {
         string where;
         List<SQLiteParameter> paras;
         ApplyFilter(filter, out where, out paras);
         return GetList(where, paras, count);
      }

      public static List<MyGoods> GetList(MyGoodsFilter filter, int count = 0)
      {
         string where;
         List<SQLiteParameter> paras;
         ApplyFilter(filter, out where, out paras);
         return GetList(where, paras, count);
      }

      private static void ApplyFilter(MyGoods filter, out string where, out List<SQLiteParameter> paras)
      {
         EntityMapper.Where(filter, false, out where, out paras);
      }

      private static void ApplyFilter(MyGoodsFilter filter, out string where, out List<SQLiteParameter> paras)
      {
         EntityMapper.Where(filter, true, out where, out paras);
      }

      private static List<MyGoods> GetList(string where, List<SQLiteParameter> paras, int count)
      {
         return EntityMapper.Select("Goods", where, paras, count, GetEntryFromRow);
      }

      internal static MyGoods GetEntryFromRow(DataRow dr)
      {
         return EntityMapper.FromRow<MyGoods>(dr);
      }

      /// <summary>
      /// An entry with an empty Id gets a new one.
      /// </summary>
      public static bool Insert(MyGoods entry)
      {
         // The generated Id is written onto the caller's entry before the row is inserted.
         if (string.IsNullOrEmpty(entry.Id))
            entry.Id = EntityMapper.NewId();
         return EntityMapper.InsertRow("Goods", entry);
      }

      public static bool Update(MyGoods entry)
      {
         return EntityMapper.UpdateRow("Goods", entry);
      }
      
      public static bool Delete(string id)
      {
         // The result is true only when a row with this primary key existed and was removed.
         return ProviderFactory.baseProvider.ExecuteNonQuery("DELETE FROM Goods WHERE Id = @Id", new SQLiteParameter("@Id", id)) > 0;
      }
   }
}
