using System;
using System.Collections.Generic;

namespace DataProvider
{
   public class SQLScript 
   {
      /// <summary>
      /// Schema version written into a new database. Raise it together with adding an upgrade
      /// script for the new version.
      /// </summary>
      public static Version DBVERSION = new Version("2.0.9");
      /// <summary>
      /// DBVERSION is read once, when this string is built, so the CONFIG row records the version
      /// this build creates.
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
      /// Cache of upgrade scripts keyed by the version each script brings the database to.
      /// </summary>
      private static Dictionary<Version, string> dicSql = null;

      public static string GetUpdateSql(Version current)
      {
         return null;
      }

      private static Dictionary<Version, string> GetUpdateSqlList()
      {
         return null;
      }
   }
}
