/*
 * Each test writes through the cache's own add, update and delete calls, then checks both the
 * in-memory dictionaries and the UpdateShops messages the fake server received. Sent is the only
 * reader of the server's inbox, and it first runs the game forward so that pending sends have
 * arrived. Tests run in the shared "game" collection, so cache contents from earlier tests may
 * already be present.
 */
using System.Linq;
using proto.UserMaterials;
using Xunit;

namespace Game.Tests
{
    /// <summary>The save-data cache the jobs rest on: each change lands in the cache once and goes to the server.</summary>
    [Collection("game")]
    public class CacheTests
    {
        readonly GameFixture fx;
        public CacheTests(GameFixture fx) { this.fx = fx; }

        /// <summary>
        /// Waits half a second of game time, then, holding the inbox's lock, returns every
        /// UpdateShops message for one decoration in arrival order.
        /// </summary>
        UpdateShops[] Sent(string decorateID)
        {
            fx.Game.Wait(0.5f);
            lock (fx.Server.Inbox)
                return fx.Server.Inbox.OfType<UpdateShops>().Where(m => m.decorateID == decorateID).ToArray();
        }

        [Fact]
        public void AFloorAddedThenUpdatedIsOneEntryWithTheNewValue()
        {
            var db = SqliteMethodImplementation.GetInstance();
            // Takes one past the largest floor ID already cached, or 1 when there are none, so the
            // test never collides with an existing floor.
            int id = MyData.sqliteDIC.dic_shop_floor.Keys.DefaultIfEmpty(0).Max() + 1;
            db.AddFloor(id, "floor_test_a");
            db.UpdateFloor(id, "floor_test_b");
            Assert.Equal("floor_test_b", MyData.sqliteDIC.dic_shop_floor[id].decorateID);
            Assert.Single(MyData.sqliteDIC.dic_shop_floor.Values, f => f.id == id);
            // Exactly one floor message is filed under the new decoration name, so the update does
            // not send a second floor entry.
            Assert.Equal(new[] { UpdateShopType.UPDATESHOP_floor }, Sent("floor_test_b").Select(m => m.updateShopType));
        }

        [Fact]
        public void AWarehouseShelfAddedTwiceCountsTwiceAndIsGoneWhenDeleted()
        {
            var db = SqliteMethodImplementation.GetInstance();
            db.AddWareHouse_AnimalShelf("shelf_test", 1);
            db.AddWareHouse_AnimalShelf("shelf_test", 1);
            Assert.Equal(2, db.GetWareHouse_AnimalShelfNum("shelf_test"));
            db.DelWareHouse_AnimalShelf("shelf_test");
            Assert.Equal(0, db.GetWareHouse_AnimalShelfNum("shelf_test"));
            // The counts 1, 2, 0 show that each message carries the total after its change, not
            // the amount added or removed.
            Assert.Equal(new[] { 1, 2, 0 }, Sent("shelf_test").Select(m => m.count));
        }
    }
}
