namespace Entity
{
   /// <summary>
   /// A row of Goods.
   /// </summary>
   public class MyGoods
   {
      public string Id { get; set; }
      public string Name { get; set; }
      public string No { get; set; }
      public string Unit { get; set; }
      public decimal Price { get; set; }
   }
}
