/*
 * Tests ClearPermissionFileds by user id. Each test seeds a fresh database with its configured
 * field names as KVConfig rows and two UserPropPermission records: granted may see Phone, and
 * another user may see Address. The client is built on that database, and fields that are
 * configured but missing from the user's record are expected to be cleared.
 */
using System;
using System.Threading.Tasks;
using MongoDB.Driver;
using RALNOZA.Mongo;
using RALNOZA.Utils;
using Xunit;

namespace RALNOZA.Base.Client.Tests
{
    /// <summary>
    /// ClearPermissionFileds by user id, against the MongoDB stand-in started in the test process.
    /// </summary>
    public class MongoTests
    {
        private static readonly Lazy<MongoClient> Server = new(() => new MongoClient($"mongodb://127.0.0.1:{MongoStub.Program.Start(0)}"));

        /// <summary>
        /// A newly named database per test keeps each test's rows apart.
        /// </summary>
        private readonly IMongoDatabase database = Server.Value.GetDatabase("test" + Guid.NewGuid().ToString("N"));
        private readonly Guid granted = Guid.NewGuid();

        private AlPlateformClient Client(params string[] configured)
        {
            if (configured.Length > 0)
            {
                // Skipped when nothing is configured, because the driver's InsertMany rejects an
                // empty batch.
                database.GetCollection<KVConfig>("KVConfig").InsertMany(Array.ConvertAll(configured, f => new KVConfig { Type = KeyMapType.DataPropertyPermissionConfigKey, Value = f }));
            }
            database.GetCollection<UserPropPermission>("UserPropPermission").InsertMany(new[]
            {
                new UserPropPermission { UserId = Guid.NewGuid(), Properties = new[] { "Address" } },
                new UserPropPermission { UserId = granted, Properties = new[] { "Phone" } },
            });
            return TestHost.Create(out _, mongo: database);
        }

        private static IdCard Card() => new IdCard { Name = "张三", Phone = "13800000001", Address = "北京" };

        [Fact]
        public async Task ClearsFieldsTheUserMayNotSee()
        {
            var client = Client("Phone", "Address", "Name");
            var card = Card();
            await client.ClearPermissionFileds(card, granted);
            // granted may see Phone only, so the other configured fields are cleared.
            Assert.Equal((null, "13800000001", null), (card.Name, card.Phone, card.Address));
            var cards = new[] { Card(), Card() };
            // With an array, T = IdCard[] would pick the single-object overload; the type argument picks the sequence one.
            await client.ClearPermissionFileds<IdCard>(cards, granted);
            Assert.All(cards, c => Assert.Equal((null, "13800000001", null), (c.Name, c.Phone, c.Address)));
        }

        [Fact]
        public async Task ClearsEveryConfiguredFieldWithoutPermissionRecord()
        {
            var card = Card();
            // A random user has no record, so both configured fields are cleared; Name is not
            // configured and stays.
            await Client("Phone", "Address").ClearPermissionFileds(card, Guid.NewGuid());
            Assert.Equal(("张三", null, null), (card.Name, card.Phone, card.Address));
        }

        [Fact]
        public async Task ClearsNothingWithoutConfiguration()
        {
            var cards = new[] { Card(), Card() };
            // With no configured fields, nothing is cleared.
            await Client().ClearPermissionFileds<IdCard>(cards, Guid.NewGuid());
            Assert.All(cards, c => Assert.Equal(("张三", "13800000001", "北京"), (c.Name, c.Phone, c.Address)));
        }
    }
}
