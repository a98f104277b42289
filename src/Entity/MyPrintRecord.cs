/*
 * Holds one PrintRecord row: print state, customer fields copied from a MyCustomer, money totals,
 * commission figures and own-company text. Dates and times are kept as text. The int, bool and
 * decimal members can never be null, so EntityMapper's Columns never skips them.
 */
namespace Entity
{
   /// <summary>
   /// A row of PrintRecord: one printed delivery or invoice document.
   /// </summary>
   public class MyPrintRecord
   {
      /// <summary>
      /// Left null before insert, it comes back as a 32-character id.
      /// </summary>
      public string Id { get; set; }
      /// <summary>
      /// Matched exactly by MyPrintRecordFilter.Type; the tests use 1 and 2.
      /// </summary>
      public int Type { get; set; }
      /// <summary>
      /// False unless set; a filter with IsPrinted = false finds only unprinted rows.
      /// </summary>
      public bool IsPrinted { get; set; }
      public bool IsPrinting { get; set; }
      public string CreateLabel { get; set; }
      public string CreateTime { get; set; }
      public int PrintCount { get; set; }
      /// <summary>
      /// Read back as "0000-00-00" when it was not written.
      /// </summary>
      public string PrintTime { get; set; }
      public string PrintUser { get; set; }
      public string PrintUserId { get; set; }
      public string PrintMachine { get; set; }
      public string CustomerId { get; set; }
      /// <summary>
      /// Searched by containment, so "Lee" finds "Ann Lee".
      /// </summary>
      public string CustomerName { get; set; }
      public string CustomerTell { get; set; }
      public string CustomerNeed { get; set; }
      public string CustomerEvaluater { get; set; }
      public string CustomerAddress { get; set; }
      public decimal CustomerCredit { get; set; }
      /// <summary>
      /// Decimals come back exactly as written, e.g. 12.5 and 3.25 in the tests.
      /// </summary>
      public decimal Total { get; set; }
      public decimal DefaultTax { get; set; }
      public decimal Freight { get; set; }
      public decimal TaxTotal { get; set; }
      public decimal DiscountTotal { get; set; }
      public decimal DeliveryPayment { get; set; }
      public decimal SettledTotal { get; set; }
      public decimal TotalDishonorAmt { get; set; }
      public decimal TotalReceiptAmt { get; set; }
      public decimal TurnOverTotal { get; set; }
      public decimal TotalInsuranceRate { get; set; }
      public decimal TotalInsurance { get; set; }
      public string CommissionType { get; set; }
      public decimal CommissionRate { get; set; }
      public decimal CommissionCheckout { get; set; }
      public decimal CommissionPayment { get; set; }
      public decimal CommissionPlus { get; set; }
      public decimal CommissionMinus { get; set; }
      public decimal CommissionBadDebtees { get; set; }
      public decimal CommissionDebts { get; set; }
      public decimal CommissionTotal { get; set; }
      public string CommissionEvaluator { get; set; }
      /// <summary>
      /// Program writes the dates here as yyyy-MM-dd text.
      /// </summary>
      public string DeliveryDate { get; set; }
      public string OrderDate { get; set; }
      public string SettledStatus { get; set; }
      public int PayableDeferredDays { get; set; }
      public string PayableDate { get; set; }
      public string OwnCompanyAccount { get; set; }
      public string OwnCompanyAddr { get; set; }
      public string OwnCompanyName { get; set; }
      public string OwnCompanyTell { get; set; }
      public string OwnCompanyLegalMan { get; set; }
      public string OwnCompanyTellFax { get; set; }
      public string OwnCompanyRegisterMoney { get; set; }
      public string OwnCompanyBank { get; set; }
      public string OwnCompanyBankAccount { get; set; }
      public string Remark { get; set; }
      public string Stat { get; set; }
      /// <summary>
      /// Like the members ending in Time, left unset by the tests' Filled helper.
      /// </summary>
      public string LastUpdate { get; set; }
   }
}
