/*
 * Checks the customer, goods and user providers on a fresh file. They are tested on insert, count,
 * free-text search, filter and exact-entity lookup, update and delete. A customer without a name
 * is refused.
 */
using System.Data.SQLite;
using Entity;
using Xunit;

namespace DataProvider.Tests
{
   public class StoreTests : DatabaseTest
   {
      [Fact]
      public void CustomersAreFoundChangedAndRemoved()
      {
         // ann keeps the Id given here; bob, inserted without one, gets a 32-character Id.
         MyCustomer ann = new MyCustomer { Id = "c1", Name = "Ann Lee", Tell = "555-0101", Address = "North Road 1" };
         MyCustomer bob = new MyCustomer { Name = "Bob", Tell = "555-0202", Address = "South Road 2", Credit = 7.5m };
         Assert.True(CustomerProvider.Insert(ann) && CustomerProvider.Insert(bob));
         Assert.Equal(32, bob.Id.Length);
         Assert.Equal(2, CustomerProvider.GetCount());

         // The search text is matched inside Name, Tell and Address alike: "Lee", "0202" and
         // "South" each find one customer.
         Assert.Equal("c1", Assert.Single(CustomerProvider.GetList("Lee")).Id);
         Assert.Equal(bob.Id, Assert.Single(CustomerProvider.GetList("0202")).Id);
         Assert.Equal(bob.Id, Assert.Single(CustomerProvider.GetList("South")).Id);
         // "Road" is in both addresses; the second argument caps the result at one.
         Assert.Single(CustomerProvider.GetList("Road", 1));
         // An entity is matched exactly, so "Ann" does not find "Ann Lee"; the filter on the next
         // line matches by containment.
         Assert.Empty(CustomerProvider.GetList(new MyCustomer { Name = "Ann" }));
         Assert.Equal("c1", Assert.Single(CustomerProvider.GetList(new MyCustomerFilter { Address = "North" })).Id);
         Assert.Equal(7.5m, CustomerProvider.GetOne(new MyCustomer { Name = "Bob" }).Credit);
         // GetOne gives null when no row matches.
         Assert.Null(CustomerProvider.GetOne(new MyCustomer { Name = "Eve" }));

         ann.Tell = "555-0303";
         Assert.True(CustomerProvider.Update(ann));
         Assert.Equal("555-0303", CustomerProvider.GetOne(new MyCustomer { Id = "c1" }).Tell);
         // Update and Delete report false when no row has that Id, as the second delete of c1 also
         // shows.
         Assert.False(CustomerProvider.Update(new MyCustomer { Id = "none", Name = "X" }));
         Assert.True(CustomerProvider.Delete("c1"));
         Assert.False(CustomerProvider.Delete("c1"));
      }

      [Fact]
      public void CustomerWithoutNameIsRefused()
      {
         Assert.Throws<SQLiteException>(() => CustomerProvider.Insert(new MyCustomer { Tell = "1" }));
         Assert.Equal(0, CustomerProvider.GetCount());
      }

      [Fact]
      public void GoodsAreFoundChangedAndRemoved()
      {
         MyGoods bolt = new MyGoods { Name = "Bolt M8", No = "B-08", Price = 12.5m };
         Assert.True(GoodsProvider.Insert(bolt) && GoodsProvider.Insert(new MyGoods { Name = "Nut M8", No = "N-08" }));
         Assert.Equal(2, GoodsProvider.GetCount());
         Assert.Equal(bolt.Id, Assert.Single(GoodsProvider.GetList("B-0")).Id);
         Assert.Single(GoodsProvider.GetList("M8", 1));
         // Both members must match: "M8" is in both names, but only the bolt's No contains "B".
         Assert.Equal(bolt.Id, Assert.Single(GoodsProvider.GetList(new MyGoodsFilter { Name = "M8", No = "B" })).Id);
         Assert.Equal(12.5m, GoodsProvider.GetOne(new MyGoods { No = "B-08" }).Price);

         bolt.Price = 13m;
         Assert.True(GoodsProvider.Update(bolt));
         Assert.Equal(13m, GoodsProvider.GetOne(new MyGoods { Id = bolt.Id }).Price);
         Assert.True(GoodsProvider.Delete(bolt.Id));
         Assert.Null(GoodsProvider.GetOne(new MyGoods { Id = bolt.Id }));
      }

      [Fact]
      public void UsersAreFoundChangedAndRemoved()
      {
         // The quote in the name checks that such text is stored and found as written.
         MyUser user = new MyUser { Id = "u1", Name = "O'Brien" };
         Assert.True(UserProvider.Insert(user) && UserProvider.Insert(new MyUser { Id = "u2", Name = "Kim" }));
         Assert.Equal(2, UserProvider.Search().Count);
         Assert.Equal("u1", Assert.Single(UserProvider.Search(new MyUser { Name = "O'Brien" })).Id);

         user.Name = "Ann";
         Assert.True(UserProvider.Update(user));
         Assert.Equal("u1", UserProvider.SearchOne(new MyUser { Name = "Ann" }).Id);
         // Users are deleted by entity, not by an Id string.
         Assert.True(UserProvider.Delete(user));
         Assert.Null(UserProvider.SearchOne(new MyUser { Id = "u1" }));
      }
   }
}
