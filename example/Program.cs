/*
 * Exercises the data layer once. It opens the database file given in args[0] and inserts a
 * customer and a goods item. It then inserts a print record with two detail lines copied from
 * them, prints the row counts and what it reads back, and closes. The order matters: the customer
 * and goods Ids are filled in by their inserts, and the record and its details copy them.
 */
using System;
using System.Collections.Generic;
using DataProvider;
using Entity;

/// <summary>
/// Opens or creates the database file named on the command line, adds a customer, a goods item and
/// a print record with two details for them, and prints what it reads back.
/// </summary>
class Program
{
   static void Main(string[] args)
   {
      // Needs at least one command-line argument; with none, args[0] throws
      // IndexOutOfRangeException.
      ProviderFactory.DatabaseSet(args[0], "");
      MyCustomer customer = new MyCustomer { Name = "Ann Lee", Tell = "555-0101", Address = "North Road 1" };
      MyGoods goods = new MyGoods { Name = "Bolt M8", No = "B-08", Unit = "pc", Price = 12.5m };
      CustomerProvider.Insert(customer);
      GoodsProvider.Insert(goods);

      string today = DateTime.Today.ToString("yyyy-MM-dd");
      // Text members get "" rather than null: a null member is left out of the INSERT, and a
      // missing required value makes the insert throw. Total 37.5 is 12.5 × 1 + 12.5 × 2 from the
      // two lines below.
      MyPrintRecord order = new MyPrintRecord
      {
         Type = 1, CreateLabel = "example", PrintUser = "admin", PrintMachine = Environment.MachineName,
         CustomerId = customer.Id, CustomerName = customer.Name, CustomerTell = customer.Tell, CustomerNeed = "",
         CustomerEvaluater = "", CustomerAddress = customer.Address, CustomerCredit = customer.Credit, Total = 37.5m,
         CommissionType = "none", CommissionEvaluator = "", DeliveryDate = today, OrderDate = today,
         SettledStatus = "open", PayableDate = today, OwnCompanyAccount = "", OwnCompanyAddr = "",
         OwnCompanyName = "Own Co.", OwnCompanyTell = "", OwnCompanyLegalMan = "", OwnCompanyTellFax = "",
         OwnCompanyRegisterMoney = "", OwnCompanyBank = "", OwnCompanyBankAccount = "", Remark = ""
      };
      PrintRecordProvider.Insert(order, new List<MyPrintRecordDetail> { Detail(goods, 1), Detail(goods, 2) });

      Console.WriteLine("customers: " + CustomerProvider.GetCount() + ", goods: " + GoodsProvider.GetCount()
         + ", print records: " + PrintRecordProvider.GetCount());
      MyPrintRecord read = PrintRecordProvider.GetOne(new MyPrintRecord { Id = order.Id });
      Console.WriteLine("record for " + read.CustomerName + ", total " + read.Total + ", printed: " + read.IsPrinted);
      foreach (MyPrintRecordDetail detail in PrintRecordDetailProvider.Search(new MyPrintRecordDetail { MasterId = order.Id }))
         Console.WriteLine("  " + detail.GoodsName + " x " + detail.GoodsQty + " = " + detail.Total);
      ProviderFactory.DatabaseClose();
   }

   /// <summary>
   /// Line Total is price times quantity, e.g. 12.5 × 2 = 25. The goods must already be inserted so
   /// that GoodsId is set.
   /// </summary>
   static MyPrintRecordDetail Detail(MyGoods goods, int qty)
   {
      return new MyPrintRecordDetail
      {
         GoodsId = goods.Id, GoodsName = goods.Name, GoodsNo = goods.No, GoodsUnit = goods.Unit,
         GoodsPrice = goods.Price, GoodsQty = qty, Total = goods.Price * qty, InvoiceType = "", InvoiceDate = "",
         Remark = "", Documents = "", Sender = "", SettleStatus = "open", UserId = "", UserName = "admin",
         SettleDate = "", ReceiptCategory = "", ReceiptNo = "", ReceiptRemark = "", ReceiptDate = ""
      };
   }
}
