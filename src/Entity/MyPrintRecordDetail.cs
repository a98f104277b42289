/*
 * Holds one PrintRecordDetail row, a single goods line of a print record. It carries the goods
 * fields copied from a MyGoods, the quantity and totals, and invoice, settlement and receipt
 * fields.
 */
namespace Entity
{
   /// <summary>
   /// A row of PrintRecordDetail: one line item of a print record.
   /// </summary>
   public class MyPrintRecordDetail
   {
      public string Id { get; set; }
      public string CreateTime { get; set; }
      /// <summary>
      /// Holds the owning record's Id. Searching details by MasterId lists a record's lines, and
      /// updating or deleting the record replaces or removes them.
      /// </summary>
      public string MasterId { get; set; }
      public int Type { get; set; }
      public int InvoiceNo { get; set; }
      public string InvoiceType { get; set; }
      public string InvoiceDate { get; set; }
      public string GoodsId { get; set; }
      /// <summary>
      /// A null GoodsName in any line makes the whole record insert throw, and neither the record
      /// nor any line is written.
      /// </summary>
      public string GoodsName { get; set; }
      public string GoodsNo { get; set; }
      public string GoodsUnit { get; set; }
      public decimal GoodsPrice { get; set; }
      public decimal GoodsRealPrice { get; set; }
      public int GoodsQty { get; set; }
      /// <summary>
      /// Program sets it to GoodsPrice × GoodsQty, e.g. 12.5 × 2 = 25.
      /// </summary>
      public decimal Total { get; set; }
      public decimal RealTotal { get; set; }
      public decimal DefaultTax { get; set; }
      public decimal TaxTotal { get; set; }
      public decimal DiscountTotal { get; set; }
      public decimal DeliveryPayment { get; set; }
      public decimal TurnOverTotal { get; set; }
      public decimal InsuranceRate { get; set; }
      public decimal InsuranceTotal { get; set; }
      public decimal CommissionRate { get; set; }
      public decimal CommissionTotal { get; set; }
      public string Remark { get; set; }
      public string Documents { get; set; }
      public string Sender { get; set; }
      public string SendDate { get; set; }
      /// <summary>
      /// Program writes "open" here, as it does in the record's SettledStatus.
      /// </summary>
      public string SettleStatus { get; set; }
      public string UserId { get; set; }
      public string UserName { get; set; }
      public decimal SettleToTaxTotal { get; set; }
      public decimal SettledDiscountData { get; set; }
      public string SettleDate { get; set; }
      public int InvoiceHasRead { get; set; }
      public decimal TotalReceiptAmt { get; set; }
      public string ReceiptCategory { get; set; }
      public string ReceiptNo { get; set; }
      public string ReceiptRemark { get; set; }
      public string ReceiptDate { get; set; }
      public string Stat { get; set; }
      public string LastUpdate { get; set; }
   }
}
