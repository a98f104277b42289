using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Reflection;

namespace DataProvider
{
   /// <summary>
   /// Maps rows to entities and entities to SQL by name: each property stands for the column of
   /// the same name. A property whose value is null is left out.
   /// </summary>
   internal static class EntityMapper
   {
      internal static T FromRow<T>(DataRow dr) where T : new()
      {
         T entry = new T();
         foreach (PropertyInfo p in typeof(T).GetProperties())
         {
            if (dr.Table.Columns.Contains(p.Name) && dr[p.Name] != DBNull.Value)
               p.SetValue(entry, Convert.ChangeType(dr[p.Name], p.PropertyType, CultureInfo.InvariantCulture));
         }
         return entry;
      }

      /// <summary>
      /// Reads the rows of table that match where (a " WHERE ..." fragment or ""), at most count
      /// of them when count is above 0.
      /// </summary>
      internal static List<T> Select<T>(string table, string where, List<SQLiteParameter> paras, int count, Func<DataRow, T> map)
      {
         List<SQLiteParameter> all = new List<SQLiteParameter>(paras);
         string sql = "SELECT * FROM " + table + where;
         if (count > 0)
         {
            sql += " LIMIT @Limit";
            all.Add(new SQLiteParameter("@Limit", count));
         }
         List<T> list = new List<T>();
         foreach (DataRow dr in ProviderFactory.baseProvider.ExecuteDataTable(sql, all.ToArray()).Rows)
            list.Add(map(dr));
         return list;
      }

      /// <summary>
      /// Each string property that is set must match its column exactly; with contains, it must be
      /// contained in it, and every other member that is set must match too.
      /// </summary>
      internal static void Where(object filter, bool contains, out string where, out List<SQLiteParameter> paras)
      {
         List<string> conditions = new List<string>();
         paras = new List<SQLiteParameter>();
         foreach (PropertyInfo p in filter == null ? new PropertyInfo[0] : filter.GetType().GetProperties())
         {
            object value = p.GetValue(filter);
            if (value == null || !(contains || value is string))
               continue;
            conditions.Add("[" + p.Name + "]" + (contains && value is string ? " LIKE '%' || @" + p.Name + " || '%'" : " = @" + p.Name));
            paras.Add(new SQLiteParameter("@" + p.Name, value));
         }
         where = conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
      }

      /// <summary>
      /// INSERT of the properties that are set; the parameter names end in suffix, so that several
      /// rows can go into one transaction.
      /// </summary>
      internal static string Insert(string table, object entry, List<SQLiteParameter> paras, string suffix = "")
      {
         List<string> columns = Columns(entry, suffix, paras);
         return "INSERT INTO " + table + " ([" + string.Join("], [", columns) + "]) VALUES (@"
            + string.Join(suffix + ", @", columns) + suffix + ")";
      }

      internal static string Update(string table, object entry, List<SQLiteParameter> paras)
      {
         List<string> sets = Columns(entry, "", paras).ConvertAll(c => "[" + c + "] = @" + c);
         return "UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE Id = @Id";
      }

      internal static bool InsertRow(string table, object entry)
      {
         List<SQLiteParameter> paras = new List<SQLiteParameter>();
         return ProviderFactory.baseProvider.ExecuteNonQuery(Insert(table, entry, paras), paras.ToArray()) > 0;
      }

      internal static bool UpdateRow(string table, object entry)
      {
         List<SQLiteParameter> paras = new List<SQLiteParameter>();
         return ProviderFactory.baseProvider.ExecuteNonQuery(Update(table, entry, paras), paras.ToArray()) > 0;
      }

      private static List<string> Columns(object entry, string suffix, List<SQLiteParameter> paras)
      {
         List<string> columns = new List<string>();
         foreach (PropertyInfo p in entry.GetType().GetProperties())
         {
            object value = p.GetValue(entry);
            if (value == null)
               continue;
            columns.Add(p.Name);
            paras.Add(new SQLiteParameter("@" + p.Name + suffix, value));
         }
         return columns;
      }

      internal static string NewId()
      {
         return Guid.NewGuid().ToString("N");
      }
   }
}
