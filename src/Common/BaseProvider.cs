using DataProvider;

namespace Common
{
   /// <summary>
   /// The database helper under the name ProviderFactory uses.
   /// </summary>
   public class BaseProvider : SQLiteHelper
   {
      public BaseProvider(string dbPath, string dbPwd) : base(dbPath, dbPwd)
      {
      }
   }
}
