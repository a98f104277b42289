/*
 * Checks the print record and detail providers on a fresh file. A record and its lines are written
 * together and read back, and a failing line writes nothing. Lists are filtered, counted and
 * limited, and update and delete carry the lines along.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using Entity;
using Xunit;

namespace DataProvider.Tests
{
   public class PrintRecordTests : DatabaseTest
   {
      /// <summary>
      /// Sets every text member still unset, except Id and the times, so that the NOT NULL
      /// columns get a value.
      /// </summary>
      private static T Filled<T>(T entry)
      {
         // For a new detail, Remark and SendDate become "-" while a GoodsName of "Bolt" is kept.
         // Id stays null so the insert assigns one, and CreateTime and LastUpdate stay null.
         foreach (var p in typeof(T).GetProperties())
         {
            if (p.PropertyType == typeof(string) && p.GetValue(entry) == null && p.Name != "Id" && !p.Name.EndsWith("Time") && p.Name != "LastUpdate")
               p.SetValue(entry, "-");
         }
         return entry;
      }

      private static List<MyPrintRecordDetail> Details(params string[] goods)
      {
         // Each line has GoodsQty 2; with no names the list is empty and the record gets no lines.
         return new List<string>(goods).ConvertAll(g => Filled(new MyPrintRecordDetail { GoodsName = g, GoodsQty = 2 }));
      }

      private static List<string> GoodsOf(string id)
      {
         return PrintRecordDetailProvider.Search(new MyPrintRecordDetail { MasterId = id }).ConvertAll(d => d.GoodsName);
      }

      [Fact]
      public void RecordIsWrittenWithItsDetailsAndReadBack()
      {
         MyPrintRecord order = Filled(new MyPrintRecord { Total = 12.5m, SettledTotal = 3.25m });
         Assert.True(PrintRecordProvider.Insert(order, Details("Bolt", "Nut")));
         Assert.Equal(32, order.Id.Length);

         MyPrintRecord read = PrintRecordProvider.GetOne(new MyPrintRecord { Id = order.Id });
         // Filled never set PrintTime, so this is what an unwritten print time reads as.
         Assert.Equal("0000-00-00", read.PrintTime);
         Assert.False(read.IsPrinted);
         Assert.Equal(12.5m, read.Total);
         Assert.Equal(3.25m, read.SettledTotal);
         Assert.Equal(new[] { "Bolt", "Nut" }, GoodsOf(order.Id));
         Assert.Equal(order.Id, PrintRecordDetailProvider.SearchOne(new MyPrintRecordDetail { MasterId = order.Id }).MasterId);
         Assert.Null(PrintRecordDetailProvider.SearchOne(new MyPrintRecordDetail { MasterId = "none" }));
      }

      [Fact]
      public void DetailLackingAValueWritesNothing()
      {
         List<MyPrintRecordDetail> details = Details("Bolt", "Nut");
         details[1].GoodsName = null;
         // The second line lacks GoodsName, so the insert throws; the next two asserts show that
         // the record and the first line were not kept either.
         Assert.Throws<SQLiteException>(() => PrintRecordProvider.Insert(Filled(new MyPrintRecord()), details));
         Assert.Equal(0, PrintRecordProvider.GetCount());
         Assert.Null(PrintRecordDetailProvider.SearchOne(new MyPrintRecordDetail()));
      }

      [Fact]
      public void RecordsAreFilteredCountedAndLimited()
      {
         MyPrintRecord open = Filled(new MyPrintRecord { CustomerName = "Ann Lee", Type = 1 });
         PrintRecordProvider.Insert(open, Details());
         PrintRecordProvider.Insert(Filled(new MyPrintRecord { CustomerName = "Ann Lee", Type = 1, IsPrinted = true, PrintTime = "2026-12-01 10:00:00" }), Details());
         MyPrintRecord bob = Filled(new MyPrintRecord { CustomerName = "Bob", CustomerId = "c2", Type = 2, SettledTotal = 1m });
         PrintRecordProvider.Insert(bob, Details());

         Assert.Equal(3, PrintRecordProvider.GetCount());
         // Three conditions together: "Lee" is in both Ann Lee names, Type 1 narrows nothing
         // further, and IsPrinted = false drops the printed one, leaving open.
         Assert.Equal(open.Id, Assert.Single(PrintRecordProvider.GetList(new MyPrintRecordFilter { CustomerName = "Lee", Type = 1, IsPrinted = false })).Id);
         Assert.Equal(2, PrintRecordProvider.GetList(new MyPrintRecordFilter { Type = 1 }).Count);
         // Only CustomerId is set here as text, and only bob has "c2".
         Assert.Equal(bob.Id, Assert.Single(PrintRecordProvider.GetList(new MyPrintRecord { CustomerId = "c2" })).Id);
         // An empty filter matches all three rows; the limit of 1 keeps one.
         Assert.Single(PrintRecordProvider.GetList(new MyPrintRecordFilter(), 1));
      }

      [Fact]
      public void UpdateReplacesDetailsAndDeleteRemovesThem()
      {
         MyPrintRecord order = Filled(new MyPrintRecord());
         PrintRecordProvider.Insert(order, Details("Bolt", "Nut"));
         order.Remark = "paid";
         // Update swaps the lines: Bolt and Nut are replaced by Washer alone.
         Assert.True(PrintRecordProvider.Update(order, Details("Washer")));
         Assert.Equal("paid", PrintRecordProvider.GetOne(new MyPrintRecord { Id = order.Id }).Remark);
         Assert.Equal(new[] { "Washer" }, GoodsOf(order.Id));

         Assert.True(PrintRecordProvider.Delete(order.Id));
         Assert.Equal(0, PrintRecordProvider.GetCount());
         Assert.Empty(GoodsOf(order.Id));
      }
   }
}
