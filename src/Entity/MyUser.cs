namespace Entity
{
   /// <summary>
   /// A row of User.
   /// </summary>
   public class MyUser
   {
      public string Id { get; set; }
      public string Name { get; set; }
   }
}
