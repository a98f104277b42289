/*
 * Holds one Customer row; Credit is the only decimal member, and inserting one whose Name is null
 * throws.
 */
namespace Entity
{
   /// <summary>
   /// A row of Customer.
   /// </summary>
   public class MyCustomer
   {
      public string Id { get; set; }
      public string Name { get; set; }
      public string Tell { get; set; }
      public string Need { get; set; }
      public string Evaluater { get; set; }
      public string Address { get; set; }
      public decimal Credit { get; set; }
   }
}
