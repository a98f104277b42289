using System;
using Common; 

namespace DataProvider
{  
   /// <summary>
   /// Static entry point for opening, closing, versioning and upgrading the database. baseProvider
   /// is shared by every caller in the process.
   /// </summary>
   public class ProviderFactory
   { 
      internal static BaseProvider baseProvider = null; 

      public static Version DatabaseVersion
      {
         get { 
            return null;
         }
      } 

      public static void DatabaseSet(String dbPath, String dbPassword)
      {
      }

      public static void DatabaseClose()
      { 
      }

      /// <summary>
      /// Returns the SQL that upgrades a database from the given version.
      /// </summary>
      public static string DatabaseUpdate(Version current)
      {
         return null;
      }
   }
}
