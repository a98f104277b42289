using System.Collections.Generic;

namespace DataProvider
{
   /// <summary>
   /// Settings stored as key and value rows in CONFIG, read and written through GetValue and
   /// SetValue.
   /// </summary>
   public class ConfigProvider
   {
      public static string DbVersion{get{return null;}}

      public static string NextNo
      {
         get
         {
            return null;
         }
         set
         {
         } 
      }

      /// <summary>
      /// Backing lists for the name properties, kept in static fields and so shared across the
      /// process.
      /// </summary>
      private static List<string> customerNames;

      public static List<string> CustomerNames
      {
         get
         {
            return null;
         }
         set
         {
         }
      }

      private static List<string> peopleNames;

      public static List<string> PeopleNames
      {
         get
         {
            return null;
         }
         set
         {
         }
      }

      private static string GetValue(string key)
      {
         return null;
      }

      private static bool SetValue(string key, string value)
      {
         return true;
      }
   }
}
