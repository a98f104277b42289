namespace Entity
{
   /// <summary>
   /// Goods search: each member that is set must be contained in its column.
   /// </summary>
   public class MyGoodsFilter
   {
      public string Name { get; set; }
      public string No { get; set; }
   }
}
