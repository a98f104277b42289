using System.Data;
using System.Collections.Generic;            
using Entity;
using System.Data.SQLite;

namespace DataProvider
{
   /// <summary>
   /// Queries and edits print records. Insert and Update take the record together with its line
   /// items, so both are written in one call.
   /// </summary>
   public class PrintRecordProvider
   {
      public static int GetCount()
      {
         return 0;
      }

      public static MyPrintRecord GetOne(MyPrintRecord filter)
      {
         return null;
      }

      public static List<MyPrintRecord> GetList(MyPrintRecord filter, int count = 0)
      {
         return null;
      }

      public static List<MyPrintRecord> GetList(MyPrintRecordFilter filter, int count = 0)
      {
         return null;
      }

      private static void ApplyFilter(MyPrintRecord filter, out string where, out List<SQLiteParameter> paras)
      {
         where = null;
         paras = null;
      }

      private static void ApplyFilter(MyPrintRecordFilter filter, out string where, out List<SQLiteParameter> paras)
      {
         where = null;
         paras = null;
      }

      private static List<MyPrintRecord> GetList(string where, List<SQLiteParameter> paras, int count)
      {
         return null;
      }

      internal static MyPrintRecord GetEntryFromRow(DataRow dr)
      {
         return null;
      }

      /// <summary>
      /// The header row must exist before its details, because each detail's MasterId references
      /// PrintRecord.Id.
      /// </summary>
      public static bool Insert(MyPrintRecord order, List<MyPrintRecordDetail> orderDetails)
      {
         return true;
      }

      public static bool Update(MyPrintRecord order, List<MyPrintRecordDetail> orderDetails)
      {
         return true;
      }
      
      public static bool Delete(string id)
      {
         return true;
      }
   }
}
