/*
 * Provides read-only searches over PrintRecordDetail rows through the shared
 * ProviderFactory.baseProvider. Search turns a MyPrintRecordDetail filter into a WHERE clause and
 * parameters with EntityMapper.Where, passing false as the flag. It then hands them to
 * EntityMapper.Select with GetEntry, which builds each row. SearchOne runs Search with a count of
 * 1.
 */
using System.Data;
using System.Collections.Generic;           
using Entity;
using System.Data.SQLite; 

namespace DataProvider
{
   public class PrintRecordDetailProvider
   {
      public static MyPrintRecordDetail SearchOne(MyPrintRecordDetail filter)
      {
         List<MyPrintRecordDetail> list = Search(filter, 1);
         // Returns null when no detail matches, and otherwise the first one.
         return list.Count == 0 ? null : list[0];
      }

      public static List<MyPrintRecordDetail> Search(MyPrintRecordDetail filter, int count = 0)
      {
         string where;
         List<SQLiteParameter> paras;
         ApplyFilter(filter, out where, out paras);
         return GetList(where, paras, count);
      }

      private static List<MyPrintRecordDetail> GetList(string whereSql, List<SQLiteParameter> paras, int count)
      {
         return EntityMapper.Select("PrintRecordDetail", whereSql, paras, count, GetEntry);
      }

      /// <summary>
      /// GetEntry is public, unlike the row builders of the other providers, so other code can map
      /// PrintRecordDetail rows directly.
      /// </summary>
      public static MyPrintRecordDetail GetEntry(DataRow dr)
      {
         return EntityMapper.FromRow<MyPrintRecordDetail>(dr);
      }

      private static void ApplyFilter(MyPrintRecordDetail filter, out string where, out List<SQLiteParameter> paras)
      {
         EntityMapper.Where(filter, false, out where, out paras);
      }
   }
}
