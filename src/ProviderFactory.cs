/*
 * Owns the single static baseProvider that every provider in this namespace uses for its SQL.
 * DatabaseSet closes any previous connection and opens the given file. A new file gets the CONFIG
 * and base tables and is then reset by InitProvider.Init. An existing file whose stored version is
 * below SQLScript.DBVERSION gets the update script, and then its version is written.
 * DatabaseVersion reads the stored version string from ConfigProvider each time it is called.
 */
using System;
using Common; 
using System.Collections.Generic;

namespace DataProvider
{  
   public class ProviderFactory
   { 
      /// <summary>
      /// Stays null until DatabaseSet runs and again after DatabaseClose, so provider calls made
      /// outside that window have no connection.
      /// </summary>
      internal static BaseProvider baseProvider = null; 

      public static Version DatabaseVersion
      {
         get { 
            string version = ConfigProvider.DbVersion;
            // Returns null when CONFIG has no version row. The Version constructor throws if the
            // stored text is not a valid version.
            return version == null ? null : new Version(version);
         }
      } 

      /// <summary>
      /// Opens the database file. A new file gets every table; an older one is upgraded to
      /// SQLScript.DBVERSION.
      /// </summary>
      public static void DatabaseSet(String dbPath, String dbPassword)
      {
         DatabaseClose();
         // The check must come before Open, because opening an SQLite file that does not exist
         // creates it.
         bool isNew = !System.IO.File.Exists(dbPath);
         baseProvider = new BaseProvider(dbPath, dbPassword);
         baseProvider.Open();
         if (isNew)
         {
            baseProvider.ExecuteTransaction(new List<string> { SQLScript.ConfigDatabaseCreate, SQLScript.BaseTablesCreate });
            InitProvider.Init();
         }
         else if (DatabaseVersion < SQLScript.DBVERSION)
         {
            // Example: a stored version of 2.0.8 runs BaseTablesCreate, whose IF NOT EXISTS keeps
            // existing tables. The version is then set to 2.0.9.
            baseProvider.ExecuteNonQuery(DatabaseUpdate(DatabaseVersion));
            ConfigProvider.DbVersion = SQLScript.DBVERSION.ToString();
         }
      }

      public static void DatabaseClose()
      { 
         // Safe to call repeatedly, because the field is cleared after the close.
         if (baseProvider != null)
            baseProvider.Close();
         baseProvider = null;
      }

      public static string DatabaseUpdate(Version current)
      {
         return SQLScript.GetUpdateSql(current);
      }
   }
}
