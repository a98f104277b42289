/*
 * Checks how ProviderFactory sets up a database file. A new file gets every table and version
 * 2.0.9, and an existing file keeps its rows. An older file is upgraded, Init empties the print
 * tables and counters, and settings survive a reopen.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace DataProvider.Tests
{
   public class DatabaseTests : DatabaseTest
   {
      [Fact]
      public void NewFileGetsConfigAndEveryTable()
      {
         Assert.Equal("2.0.9", Sql("SELECT Value FROM CONFIG WHERE Key = 'DATABASEVERSION'"));
         foreach (string table in new[] { "CONFIG", "Customer", "Goods", "User", "PrintRecord", "PrintRecordDetail", "No" })
            Assert.Equal(1, TableCount(table));
         Assert.Equal(new Version("2.0.9"), ProviderFactory.DatabaseVersion);
      }

      [Fact]
      public void ExistingFileOpensAsItIsAfterCloseToo()
      {
         // Written through a connection of its own, so the row must survive the DatabaseSet calls
         // below, whether the file is open or closed.
         Sql("INSERT INTO No (Type) VALUES ('A')");
         ProviderFactory.DatabaseSet(path, "");
         Assert.Equal(1L, Sql("SELECT COUNT(*) FROM No"));
         ProviderFactory.DatabaseClose();
         ProviderFactory.DatabaseSet(path, "");
         Assert.Equal(1L, Sql("SELECT COUNT(*) FROM No"));
         Assert.Equal(new Version("2.0.9"), ProviderFactory.DatabaseVersion);
      }

      [Fact]
      public void OlderFileIsUpgraded()
      {
         ProviderFactory.DatabaseClose();
         // With the provider closed, the file is made to look older: Goods is gone and the stored
         // version is 2.0.8.
         Sql("DROP TABLE Goods; UPDATE CONFIG SET Value = '2.0.8' WHERE Key = 'DATABASEVERSION'");
         // DatabaseUpdate returns the upgrade SQL from a given version, and null from 2.0.9, the
         // current version.
         Assert.Contains("CREATE TABLE IF NOT EXISTS Goods", ProviderFactory.DatabaseUpdate(new Version("2.0.8")));
         Assert.Null(ProviderFactory.DatabaseUpdate(new Version("2.0.9")));

         ProviderFactory.DatabaseSet(path, "");
         Assert.Equal(1, TableCount("Goods"));
         Assert.Equal(new Version("2.0.9"), ProviderFactory.DatabaseVersion);
      }

      [Fact]
      public void InitClearsPrintTablesAndCounters()
      {
         Sql("INSERT INTO No (Type) VALUES ('A')");
         Assert.True(InitProvider.Init());
         foreach (string table in new[] { "No", "PrintRecord", "PrintRecordDetail" })
         {
            Assert.Equal(1, TableCount(table));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM " + table));
         }
      }

      [Fact]
      public void SettingsAreStoredInConfig()
      {
         ConfigProvider.NextNo = "A0001";
         ConfigProvider.CustomerNames = new List<string> { "Ann", "Bob" };
         ProviderFactory.DatabaseClose();
         ProviderFactory.DatabaseSet(path, "");

         Assert.Equal("A0001", ConfigProvider.NextNo);
         Assert.Equal(new[] { "Ann", "Bob" }, ConfigProvider.CustomerNames);
         // A list setting is stored as one comma-joined value; a list never set reads back empty.
         Assert.Equal("Ann,Bob", Sql("SELECT Value FROM CONFIG WHERE Key = 'CUSTOMERNAMES'"));
         Assert.Empty(ConfigProvider.PeopleNames);
         Assert.Equal("2.0.9", ConfigProvider.DbVersion);
      }
   }
}
