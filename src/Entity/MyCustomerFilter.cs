namespace Entity
{
   /// <summary>
   /// Customer search: each member that is set must be contained in its column.
   /// </summary>
   public class MyCustomerFilter
   {
      public string Name { get; set; }
      public string Address { get; set; }
   }
}
