using System.Data;
using System.Collections.Generic;           
using Entity;
using System.Data.SQLite; 

namespace DataProvider
{
   /// <summary>
   /// Read-only access to print record line items. Inserts and updates go through
   /// PrintRecordProvider together with their master record.
   /// </summary>
   public class PrintRecordDetailProvider
   {
      public static MyPrintRecordDetail SearchOne(MyPrintRecordDetail filter)
      {
         return null;
      }

      public static List<MyPrintRecordDetail> Search(MyPrintRecordDetail filter, int count = 0)
      {
         return null;
      }

      private static List<MyPrintRecordDetail> GetList(string whereSql, List<SQLiteParameter> paras, int count)
      {
         return null;
      }

      public static MyPrintRecordDetail GetEntry(DataRow dr)
      {
         return null;
      }

      /// <summary>
      /// Builds a WHERE fragment and its matching parameters from the filter object.
      /// </summary>
      private static void ApplyFilter(MyPrintRecordDetail filter, out string where, out List<SQLiteParameter> paras)
      {
         where = null;
         paras = null;
      }
   }
}
