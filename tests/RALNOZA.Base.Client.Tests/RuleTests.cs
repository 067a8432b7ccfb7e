/*
 * Checks the client's rules, branching and error handling against the PlatformStub app, using the
 * requests recorded by RecordingHandler. xUnit builds a new class instance for every test, so each
 * test starts with an empty handler.Requests list. Many assertions count those requests to show
 * which calls reach the network at all. Card1 and Card2 come from JobTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using RALNOZA.Utils;
using Xunit;
using static RALNOZA.Base.Client.Tests.JobTests;

namespace RALNOZA.Base.Client.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        private readonly AlPlateformClient client;
        private readonly RecordingHandler handler;

        public RuleTests()
        {
            client = TestHost.Create(out handler);
        }

        /// <summary>
        /// None of the first three numbers sends a request and each returns Guid.Empty; the
        /// 15-character number and Card2 send one request each.
        /// </summary>
        [Fact]
        public async Task GetIdCardNoIdAsksOnlyForValidNumbers()
        {
            Assert.Equal(Guid.Empty, await client.GetIdCardNoId("110101199003070012"));
            Assert.Equal(Guid.Empty, await client.GetIdCardNoId("11010119900307001A"));
            Assert.Equal(Guid.Empty, await client.GetIdCardNoId("1101011990030700"));
            Assert.Empty(handler.Requests);
            await client.GetIdCardNoId("110101900307001");
            await client.GetIdCardNoId(Card2);
            Assert.Equal(2, handler.Requests.Count);
        }

        [Fact]
        public async Task PostChangeLogsPostsOnlyTrackedDifferences()
        {
            // The two objects differ in Id, UserName, SalaryCard and Status. Only UserName and
            // Status appear in the posted log, under the keys 持卡人 and 银行卡状态, and Status is written
            // by its enum name.
            var old = new BankInfo { Id = Guid.NewGuid(), UserName = "张三", SalaryCard = false, Status = BankStatusType.Valid };
            var changed = new BankInfo { Id = Guid.NewGuid(), UserName = "张叁", SalaryCard = true, Status = BankStatusType.Invalid };
            var dto = await client.PostChangeLogsAsync(old, changed, "bank-1", "tester");
            var posted = handler.Requests.Single().Body.ToObject<DataChangeLogsEntity>();
            Assert.Equal(new[] { ("持卡人", "张三", "张叁"), ("银行卡状态", "Valid", "Invalid") }, posted.LogInfos.Select(l => (l.Key, l.OldValue, l.NewValue)));
            Assert.Equal(("bank-1", "tester", 2), (dto.DataId, dto.UserName, dto.LogInfos.Length));

            // When only SalaryCard differs, nothing is posted and the result is null. An empty
            // dataId throws ArgumentNullException before any send, so only the first call's
            // request is recorded.
            Assert.Null(await client.PostChangeLogsAsync(old, new BankInfo { UserName = "张三", SalaryCard = true, Status = BankStatusType.Valid }, "bank-1", "tester"));
            await Assert.ThrowsAsync<ArgumentNullException>(() => client.PostChangeLogsAsync(old, changed, "", "tester"));
            Assert.Single(handler.Requests);
        }

        [Fact]
        public async Task SetIdCardNoByIdSendsBatchesOf500()
        {
            // The 1200 ids are split into request bodies with 500, 500 and 200 entries under "id".
            // Only the final, fixed id is known to the sample data and yields Card2, while random
            // ids leave Card null.
            var people = Enumerable.Range(0, 1199).Select(_ => new Person { IdCardNoId = Guid.NewGuid().ToString() })
                .Append(new Person { IdCardNoId = "40000000-0000-0000-0000-000000000002" }).ToArray();
            await client.SetIdCardNoById(people);
            Assert.Equal(new[] { 500, 500, 200 }, handler.Requests.Select(r => r.Body.ToObject<Dictionary<string, string[]>>()["id"].Length));
            Assert.Equal(Card2, people.Last().Card.IdCardNo);
            Assert.Null(people[0].Card);
        }

        [Fact]
        public async Task NonSuccessStatusThrows()
        {
            // With every response set to 500, GetUserInfo and GetByDataIdAsync throw exactly
            // Exception with the reason phrase as its message, while GetProviderIds and
            // IdCardNameAsycn throw HttpRequestException.
            handler.FailWith = HttpStatusCode.InternalServerError;
            Assert.Equal("platform down", (await Assert.ThrowsAsync<Exception>(() => client.GetUserInfo(new[] { "admin" }))).Message);
            Assert.Equal("platform down", (await Assert.ThrowsAsync<Exception>(() => client.GetByDataIdAsync("order-1"))).Message);
            await Assert.ThrowsAsync<HttpRequestException>(() => client.GetProviderIds());
            await Assert.ThrowsAsync<HttpRequestException>(() => client.IdCardNameAsycn("张三", Card1));
        }

        /// <summary>
        /// The Authorization header is read from the accessor's current HttpContext on every send,
        /// so a changed header is picked up. A null context sends no header.
        /// </summary>
        [Fact]
        public async Task CarriesTheIncomingAuthorizationHeader()
        {
            var accessor = new HttpContextAccessor();
            var client = TestHost.Create(out var handler, accessor);
            var context = new DefaultHttpContext();
            context.Request.Headers.Authorization = "Bearer first";
            accessor.HttpContext = context;
            await client.GetProviderIds();
            context.Request.Headers.Authorization = "Bearer second";
            await client.SetBankListAsync(new[] { new Person { IdCardNo = Card1 } });
            accessor.HttpContext = null;
            await client.IdCardNameAsycn("张三", Card1);
            Assert.Equal(new[] { "Bearer first", "Bearer second", null }, handler.Requests.Select(r => r.Authorization));
        }

        [Fact]
        public async Task SendsNothingForEmptyInput()
        {
            // A null person, a null list, an empty Account, an empty id array and an empty number
            // each return early without sending anything.
            await client.SetBankListAsync(new Person[] { null });
            await client.SetChangeLogsAsync<Person>(null);
            await client.SetNewBank(new[] { new Account() });
            Assert.Empty(await client.GetUserEvent(Array.Empty<Guid>()));
            Assert.Null(await client.GetIdCardNoStatus("", new[] { EventType.Entry }, null));
            Assert.Empty(handler.Requests);
        }

        /// <summary>
        /// When the stub data has nothing for these people and accounts, the existing values stay
        /// in place rather than being replaced with null or empty ones.
        /// </summary>
        [Fact]
        public async Task KeepsValuesWhenThePlatformReturnsNothing()
        {
            var logs = new DataChangeLogsEntity[0];
            var person = new Person { DataId = "order-none", IdCardNo = Card1, DataChangeLogs = logs, BlackUserInfo = new BlackUserInfo() };
            await client.SetChangeLogsAsync(new[] { person });
            await client.SetBlackListInfoAsync(new[] { person });
            Assert.Same(logs, person.DataChangeLogs);
            Assert.NotNull(person.BlackUserInfo);
            var user = new UsersDto();
            var account = new Account { UserId = Guid.NewGuid(), User = user, PasswordStatus = true };
            await client.SetUsetInfo(new[] { account });
            await client.SetUserStatus(new[] { account });
            Assert.Same(user, account.User);
            Assert.True(account.PasswordStatus);
        }
    }
}
