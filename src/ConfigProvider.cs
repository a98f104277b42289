/*
 * Reads and writes string settings as key/value rows of the CONFIG table through the shared
 * ProviderFactory.baseProvider. Each property maps to one fixed key: GetValue reads it with a
 * parameterized SELECT, and SetValue writes it with INSERT OR REPLACE, so writing a key twice
 * still leaves one row. The two name lists are stored as one comma-joined value and cached in
 * static fields after their first read.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace DataProvider
{
   public class ConfigProvider
   {
      /// <summary>
      /// The setter is internal, so only code in this assembly, such as ProviderFactory after an
      /// upgrade, can write the stored version.
      /// </summary>
      public static string DbVersion{get{return GetValue("DATABASEVERSION");} internal set{SetValue("DATABASEVERSION", value);}}

      public static string NextNo
      {
         get
         {
            return GetValue("NEXTNO");
         }
         set
         {
            SetValue("NEXTNO", value);
         } 
      }

      private static List<string> customerNames;

      public static List<string> CustomerNames
      {
         get
         {
            // The cache is filled once. A later change to the CONFIG row made outside this setter
            // is not seen, and callers get the cached instance itself.
            if (customerNames == null)
               customerNames = GetList("CUSTOMERNAMES");
            return customerNames;
         }
         set
         {
            // The row is written before the cache is replaced. A null value makes string.Join
            // throw first, so neither the row nor the cache changes.
            SetValue("CUSTOMERNAMES", string.Join(",", value));
            customerNames = value;
         }
      }

      private static List<string> peopleNames;

      public static List<string> PeopleNames
      {
         get
         {
            if (peopleNames == null)
               peopleNames = GetList("PEOPLENAMES");
            return peopleNames;
         }
         set
         {
            SetValue("PEOPLENAMES", string.Join(",", value));
            peopleNames = value;
         }
      }

      /// <summary>
      /// Reads a list stored joined with ','; a missing or empty value reads as an empty list.
      /// </summary>
      private static List<string> GetList(string key)
      {
         string value = GetValue(key);
         // Example: 'Ann,Bob' reads as [Ann, Bob], while a single name that contains ',' reads
         // back as two entries.
         return string.IsNullOrEmpty(value) ? new List<string>() : new List<string>(value.Split(','));
      }

      private static string GetValue(string key)
      {
         // The as cast turns a null scalar, such as when no row has this key, into null.
         return ProviderFactory.baseProvider.ExecuteScalar("SELECT [Value] FROM CONFIG WHERE [Key] = @Key",
            new SQLiteParameter("@Key", key)) as string;
      }

      private static bool SetValue(string key, string value)
      {
         // Key is the primary key of CONFIG, so REPLACE overwrites an existing row instead of
         // failing on the duplicate.
         ProviderFactory.baseProvider.ExecuteNonQuery("INSERT OR REPLACE INTO CONFIG ([Key], [Value]) VALUES (@Key, @Value)",
            new SQLiteParameter("@Key", key), new SQLiteParameter("@Value", value));
         return true;
      }
   }
}
