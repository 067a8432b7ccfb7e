/*
 * Tests SetUserIdCardInfo against a real Redis server, where each IdCard:{number} hash holds one
 * card's fields. Through IClassFixture, all tests in this class share one RedisServer. Each test
 * builds its own RedisClient to write hashes and its own AlPlateformClient pointed at the same
 * address. Nothing is flushed, so hashes written by one test remain for the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FreeRedis;
using RALNOZA.Utils;
using Xunit;

namespace RALNOZA.Base.Client.Tests
{
    /// <summary>
    /// SetUserIdCardInfo against a real redis-server holding hashes IdCard:{number}.
    /// </summary>
    public class RedisTests : IClassFixture<RedisServer>
    {
        private readonly RedisClient redis;
        private readonly AlPlateformClient client;

        public RedisTests(RedisServer server)
        {
            redis = new RedisClient(server.Address);
            client = TestHost.Create(out _, redis: server.Address);
        }

        /// <summary>
        /// Writes every field of one card hash; ValidtermOfEnd is left empty so tests can check how
        /// an empty date is read.
        /// </summary>
        private void WriteCard(string number, string gender, string birthday, string name = "张三")
        {
            redis.HSet("IdCard:" + number, new Dictionary<string, string>
            {
                ["IdCardNo"] = number, ["Name"] = name, ["Phone"] = "13800000001", ["Gender"] = gender, ["NationName"] = "汉族",
                ["Birthday"] = birthday, ["Address"] = "北京", ["Signdate"] = "东城分局", ["ValidtermOfStart"] = "2015-01-01",
                ["ValidtermOfEnd"] = "", ["IdCardImages"] = "a.jpg",
            });
        }

        /// <summary>
        /// Covers four people. Gender "1" maps to 男 and "2" to 女, a blank Birthday and an empty
        /// ValidtermOfEnd become null, a number without a hash keeps its existing Card, and a
        /// repeated number gets the same IdCard instance.
        /// </summary>
        [Fact]
        public async Task FillsIdCardsFromRedis()
        {
            WriteCard("110101199003070011", "1", "1990-03-07");
            WriteCard("31010419920815002X", "2", " ", "李四");
            var kept = new IdCard();
            var people = new[]
            {
                new Person { IdCardNo = "110101199003070011" }, new Person { IdCardNo = "31010419920815002X" },
                new Person { IdCardNo = "440305198511200099", Card = kept }, new Person { IdCardNo = "110101199003070011" },
            };
            await client.SetUserIdCardInfo(people);
            var first = people[0].Card;
            Assert.Equal(("张三", Gender.男, new DateTime(1990, 3, 7), new DateTime(2015, 1, 1), null, "a.jpg"),
                (first.Name, first.Gender, first.Birthday, first.ValidtermOfStart, first.ValidtermOfEnd, first.IdCardImages));
            Assert.Equal(("李四", Gender.女, null), (people[1].Card.Name, people[1].Card.Gender, people[1].Card.Birthday));
            Assert.Same(kept, people[2].Card);
            Assert.Same(first, people[3].Card);
        }

        /// <summary>
        /// The 5003 people include 5001 numbers with no hash, one hash that has only Name, and one
        /// full card at the very end. With batches of 5000, the last card lies in the second batch,
        /// so its name is filled only if every batch is read. The hash without IdCardNo leaves its
        /// person's Card null.
        /// </summary>
        [Fact]
        public async Task ReadsEveryBatchOf5000AndSkipsHashesWithoutNumber()
        {
            WriteCard("440305198511200036", "1", "1985-11-20", "王五");
            redis.HSet("IdCard:320502198801010040", "Name", "赵七");
            var people = Enumerable.Range(0, 5001).Select(i => new Person { IdCardNo = "9" + i.ToString("D17") })
                .Append(new Person { IdCardNo = "320502198801010040" }).Append(new Person { IdCardNo = "440305198511200036" }).ToArray();
            await client.SetUserIdCardInfo(people);
            Assert.Equal("王五", people.Last().Card.Name);
            Assert.All(people.SkipLast(1), p => Assert.Null(p.Card));
        }
    }
}
