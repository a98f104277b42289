/*
 * Gives static list, lookup and write access to the Customer table through the shared
 * ProviderFactory.baseProvider. Searches pass through one private GetList, which hands a WHERE
 * clause, its parameters and a count to EntityMapper.Select, with GetEntryFromRow turning each row
 * into a MyCustomer. A WHERE clause comes either from a fixed keyword clause or from
 * EntityMapper.Where. Where gets false for a MyCustomer filter and true for a MyCustomerFilter.
 * Writes go through EntityMapper, and Delete runs a single parameterized statement.
 */
using System.Data;
using System.Collections.Generic;      
using Entity;
using System.Data.SQLite;

namespace DataProvider
{
   public class CustomerProvider
   {
      public static int GetCount()
      {
         // COUNT(*) comes back as a 64-bit integer and is narrowed to int here.
         return System.Convert.ToInt32(ProviderFactory.baseProvider.ExecuteScalar("SELECT COUNT(*) FROM Customer"));
      }

      public static MyCustomer GetOne(MyCustomer filter)
      {
         List<MyCustomer> list = GetList(filter, 1);
         // GetOne asks for a count of 1 and takes the first row. With no match it returns null.
         return list.Count == 0 ? null : list[0];
      }

      public static List<MyCustomer> GetList(string keyword, int count = 0)
      {
         // The keyword is bound and wrapped in % with ||, so it matches any substring of Name,
         // Tell or Address. A % or _ in the keyword still acts as a LIKE wildcard. A null keyword
         // makes every pattern NULL, so no row matches.
         return GetList(" WHERE Name LIKE '%' || @Keyword || '%' OR Tell LIKE '%' || @Keyword || '%' OR Address LIKE '%' || @Keyword || '%'",
            new List<SQLiteParameter> { new SQLiteParameter("@Keyword", keyword) }, count);
      }

      public static List<MyCustomer> GetList(MyCustomer filter, int count = 0)
      {
         string where;
         List<SQLiteParameter> paras;
         ApplyFilter(filter, out where, out paras);
         return GetList(where, paras, count);
      }

      public static List<MyCustomer> GetList(MyCustomerFilter filter, int count = 0)
      {
         string where;
         List<SQLiteParameter> paras;
         ApplyFilter(filter, out where, out paras);
         return GetList(where, paras, count);
      }

      private static void ApplyFilter(MyCustomer filter, out string where, out List<SQLiteParameter> paras)
      {
         EntityMapper.Where(filter, false, out where, out paras);
      }

      private static void ApplyFilter(MyCustomerFilter filter, out string where, out List<SQLiteParameter> paras)
      {
         EntityMapper.Where(filter, true, out where, out paras);
      }

      private static List<MyCustomer> GetList(string where, List<SQLiteParameter> paras, int count)
      {
         return EntityMapper.Select("Customer", where, paras, count, GetEntryFromRow);
      }

      internal static MyCustomer GetEntryFromRow(DataRow dr)
      {
         return EntityMapper.FromRow<MyCustomer>(dr);
      }

      /// <summary>
      /// An entry with an empty Id gets a new one.
      /// </summary>
      public static bool Insert(MyCustomer entry)
      {
         // Id is assigned on the caller's object, so after the call the caller can read the Id
         // that was stored.
         if (string.IsNullOrEmpty(entry.Id))
            entry.Id = EntityMapper.NewId();
         return EntityMapper.InsertRow("Customer", entry);
      }

      public static bool Update(MyCustomer entry)
      {
         return EntityMapper.UpdateRow("Customer", entry);
      }
      
      public static bool Delete(string id)
      {
         // Id is the primary key, so at most one row is removed. The result is true only when a
         // row existed.
         return ProviderFactory.baseProvider.ExecuteNonQuery("DELETE FROM Customer WHERE Id = @Id", new SQLiteParameter("@Id", id)) > 0;
      }
   }
}
