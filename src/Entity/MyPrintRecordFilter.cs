namespace Entity
{
   /// <summary>
   /// Print record search: CustomerName must be contained in its column; Type and IsPrinted must
   /// match where they are set.
   /// </summary>
   public class MyPrintRecordFilter
   {
      public string CustomerName { get; set; }
      public int? Type { get; set; }
      public bool? IsPrinted { get; set; }
   }
}
