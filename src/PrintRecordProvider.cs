/*
 * Reads and writes PrintRecord headers together with their PrintRecordDetail lines through the
 * shared ProviderFactory.baseProvider. Reads go through EntityMapper.Where and Select. Where gets
 * false for an entity filter and true for a MyPrintRecordFilter. Insert and Update build one list
 * of SQL statements and one shared parameter list: the header statement comes first, then the
 * lines from InsertDetails. Both lists go to ExecuteTransaction, so the header and its lines are
 * written together.
 */
using System.Data;
using System.Collections.Generic;            
using Entity;
using System.Data.SQLite;

namespace DataProvider
{
   public class PrintRecordProvider
   {
      public static int GetCount()
      {
         // The row count is converted from SQLite's 64-bit integer to int.
         return System.Convert.ToInt32(ProviderFactory.baseProvider.ExecuteScalar("SELECT COUNT(*) FROM PrintRecord"));
      }

      public static MyPrintRecord GetOne(MyPrintRecord filter)
      {
         List<MyPrintRecord> list = GetList(filter, 1);
         // Returns the first match for a count of 1, or null when nothing matches.
         return list.Count == 0 ? null : list[0];
      }

      public static List<MyPrintRecord> GetList(MyPrintRecord filter, int count = 0)
      {
         string where;
         List<SQLiteParameter> paras;
         ApplyFilter(filter, out where, out paras);
         return GetList(where, paras, count);
      }

      public static List<MyPrintRecord> GetList(MyPrintRecordFilter filter, int count = 0)
      {
         string where;
         List<SQLiteParameter> paras;
         ApplyFilter(filter, out where, out paras);
         return GetList(where, paras, count);
      }

      private static void ApplyFilter(MyPrintRecord filter, out string where, out List<SQLiteParameter> paras)
      {
         EntityMapper.Where(filter, false, out where, out paras);
      }

      private static void ApplyFilter(MyPrintRecordFilter filter, out string where, out List<SQLiteParameter> paras)
      {
         EntityMapper.Where(filter, true, out where, out paras);
      }

      private static List<MyPrintRecord> GetList(string where, List<SQLiteParameter> paras, int count)
      {
         return EntityMapper.Select("PrintRecord", where, paras, count, GetEntryFromRow);
      }

      internal static MyPrintRecord GetEntryFromRow(DataRow dr)
      {
         return EntityMapper.FromRow<MyPrintRecord>(dr);
      }

      /// <summary>
      /// The header row must exist before its details, because each detail's MasterId references
      /// PrintRecord.Id.
      /// An order or detail with an empty Id gets a new one.
      /// </summary>
      public static bool Insert(MyPrintRecord order, List<MyPrintRecordDetail> orderDetails)
      {
         // The Id must be set before InsertDetails runs, because each detail copies it into
         // MasterId.
         if (string.IsNullOrEmpty(order.Id))
            order.Id = EntityMapper.NewId();
         List<SQLiteParameter> paras = new List<SQLiteParameter>();
         List<string> sqls = new List<string> { EntityMapper.Insert("PrintRecord", order, paras) };
         // The result is the total of rows changed, so it is true once any statement wrote a row.
         // Example: a header with two details gives 1 + 2 = 3.
         return ProviderFactory.baseProvider.ExecuteTransaction(InsertDetails(order, orderDetails, sqls, paras), paras.ToArray()) > 0;
      }

      /// <summary>
      /// Updates the order and replaces its details with the given ones.
      /// </summary>
      public static bool Update(MyPrintRecord order, List<MyPrintRecordDetail> orderDetails)
      {
         List<SQLiteParameter> paras = new List<SQLiteParameter>();
         // No code in this method adds @Id for the DELETE, so it must come from the parameters
         // that EntityMapper.Update puts into paras. The old lines are deleted after the header
         // update and before the new lines are inserted.
         List<string> sqls = new List<string> { EntityMapper.Update("PrintRecord", order, paras), "DELETE FROM PrintRecordDetail WHERE MasterId = @Id" };
         return ProviderFactory.baseProvider.ExecuteTransaction(InsertDetails(order, orderDetails, sqls, paras), paras.ToArray()) > 0;
      }

      private static List<string> InsertDetails(MyPrintRecord order, List<MyPrintRecordDetail> orderDetails, List<string> sqls, List<SQLiteParameter> paras)
      {
         // Every statement in the transaction gets the whole parameter list, so each detail's
         // parameters take a suffix of "_" plus its index to keep their names apart. Example: two
         // details use "_0" and "_1", while the header's parameters have no suffix.
         for (int i = 0; i < orderDetails.Count; i++)
         {
            // Overwrites any MasterId the caller set, so every detail belongs to this order.
            orderDetails[i].MasterId = order.Id;
            if (string.IsNullOrEmpty(orderDetails[i].Id))
               orderDetails[i].Id = EntityMapper.NewId();
            sqls.Add(EntityMapper.Insert("PrintRecordDetail", orderDetails[i], paras, "_" + i));
         }
         return sqls;
      }
      
      /// <summary>
      /// Removes the record; the foreign key removes its details.
      /// </summary>
      public static bool Delete(string id)
      {
         // Details are removed by the cascade only when foreign keys are enforced on the
         // connection, which SQLiteHelper enables.
         return ProviderFactory.baseProvider.ExecuteNonQuery("DELETE FROM PrintRecord WHERE Id = @Id", new SQLiteParameter("@Id", id)) > 0;
      }
   }
}
