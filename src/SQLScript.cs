/*
 * Holds the target schema version and the SQL used to create or upgrade a database.
 * ConfigDatabaseCreate creates CONFIG and stores DBVERSION in it. BaseTablesCreate creates the
 * customer, goods and user tables. GetUpdateSql takes the scripts registered for versions above a
 * given one from a lazily built map, sorts them by version and joins them.
 */
using System;
using System.Collections.Generic;

namespace DataProvider
{
   public class SQLScript 
   {
      /// <summary>
      /// This field must stay declared above ConfigDatabaseCreate. Static fields initialize in
      /// textual order, and that script calls DBVERSION.ToString().
      /// </summary>
      public static Version DBVERSION = new Version("2.0.9");
      /// <summary>
      /// Value is NOT NULL and Key is the primary key, so the seeded DATABASEVERSION row can later
      /// be replaced by ConfigProvider's INSERT OR REPLACE.
      /// </summary>
      internal static string ConfigDatabaseCreate = @"
-- Table: ConfigDatabaseVersion

-- DROP TABLE ConfigDatabaseVersion;

CREATE TABLE CONFIG (
    [Key]   CHAR(50)  PRIMARY KEY ASC
                      UNIQUE
                      NOT NULL,
    [Value] CHAR (50) NOT NULL,
    [Stat]  CHAR      DEFAULT ('INIT') 
                      NOT NULL
);

INSERT INTO [CONFIG] VALUES ('DATABASEVERSION', '" + SQLScript.DBVERSION.ToString() + @"', 'INIT')
";

      /// <summary>
      /// Creates the tables of customers, goods and users, for a new database and as the upgrade to
      /// 2.0.9.
      /// </summary>
      internal static string BaseTablesCreate = @"
CREATE TABLE IF NOT EXISTS Customer (
    Id        CHAR(32) PRIMARY KEY NOT NULL,
    Name      CHAR(50) NOT NULL,
    Tell      CHAR(50),
    Need      CHAR(50),
    Evaluater CHAR(50),
    Address   CHAR(50),
    Credit    DECIMAL  DEFAULT (0) NOT NULL
);

CREATE TABLE IF NOT EXISTS Goods (
    Id    CHAR(32) PRIMARY KEY NOT NULL,
    Name  CHAR(50) NOT NULL,
    No    CHAR(50),
    Unit  CHAR(20),
    Price DECIMAL  DEFAULT (0) NOT NULL
);

CREATE TABLE IF NOT EXISTS [User] (
    Id   CHAR(32) PRIMARY KEY NOT NULL,
    Name CHAR(50) NOT NULL
);";

      /// <summary>
      /// Built on the first call to GetUpdateSqlList and reused afterwards.
      /// </summary>
      private static Dictionary<Version, string> dicSql = null;

      /// <summary>
      /// Joins the scripts of the versions above current (all of them for null), in version order;
      /// null when there are none.
      /// </summary>
      public static string GetUpdateSql(Version current)
      {
         List<Version> versions = new List<Version>(GetUpdateSqlList().Keys);
         // The map's key order is not relied on. Sorting makes older scripts run first.
         versions.Sort();
         List<string> scripts = new List<string>();
         foreach (Version version in versions)
         {
            if (current == null || version > current)
               scripts.Add(dicSql[version]);
         }
         // Scripts are joined with ';' so they run as one batch. Example: a current version of
         // 2.0.8 yields only the 2.0.9 script, and 2.0.9 yields null.
         return scripts.Count == 0 ? null : string.Join(";", scripts);
      }

      private static Dictionary<Version, string> GetUpdateSqlList()
      {
         if (dicSql == null)
         {
            dicSql = new Dictionary<Version, string>();
            dicSql.Add(new Version("2.0.9"), BaseTablesCreate);
         }
         return dicSql;
      }
   }
}
