using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using RALNOZA.Utils;
using Xunit;

namespace RALNOZA.Base.Client.Tests
{
    /// <summary>
    /// One test a job, each through the platform stand-in and stubs/sample-data.json.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Card numbers that the sample data keys bank cards, contacts, events, blacklist entries
        /// and tags by. The tests rely on which card has what: Card1 alone has two bank cards and
        /// is the only one of the three not blacklisted.
        /// </summary>
        internal const string Card1 = "110101199003070011", Card2 = "31010419920815002X", Card3 = "440305198511200036";
        /// <summary>
        /// User ids of the sample data. User1 and User3 hold the admin role, User2 has no password
        /// hash, and User3 has no IM user.
        /// </summary>
        internal static readonly Guid User1 = Guid.Parse("a1000000-0000-0000-0000-000000000001"),
            User2 = Guid.Parse("a1000000-0000-0000-0000-000000000002"), User3 = Guid.Parse("a1000000-0000-0000-0000-000000000003");

        /// <summary>
        /// Builds the sample data's id of one kind, with kind as the first hex digit and n as the
        /// last. For example, Id(4, 2) is 40000000-0000-0000-0000-000000000002. Both must be single
        /// digits, or a group gets the wrong length and Guid.Parse throws. Kinds used below: 3
        /// organization units, 4 ID cards, 5 bank cards, 6 emergency contacts, 7 providers, 8
        /// events.
        /// </summary>
        private static Guid Id(int kind, int n) => Guid.Parse($"{kind}0000000-0000-0000-0000-00000000000{n}");

        /// <summary>
        /// This is a field initializer, so each test's fresh instance gets a fresh client; the
        /// request-recording handler is not needed here and is discarded.
        /// </summary>
        private readonly AlPlateformClient client = TestHost.Create(out _);

        [Fact]
        public async Task RegistersAndResolvesTheClient()
        {
            Assert.Throws<ArgumentNullException>(() => new ServiceCollection().AddAlPlateformClient(null));
            // A second client whose handler is kept, so the test can inspect the requests it
            // sends.
            var resolved = TestHost.Create(out var handler);
            Assert.NotNull(resolved);
            // getProviderIds answers with every provider's id, so 2 is the number of providers in
            // the sample data.
            Assert.Equal(2, (await resolved.GetProviderIds()).Length);
            // Single also proves that the call sent exactly one request.
            Assert.Equal("/platform/api/internal/Legion/getProviderIds", handler.Requests.Single().Path);
        }

        [Fact]
        public async Task ReadsAndFillsChangeLogs()
        {
            // GET dataLogs filters by DataId: two sample logs belong to order-1 and, by the next
            // count, one to order-2.
            Assert.Equal(2, (await client.GetByDataIdAsync("order-1")).Count);
            Assert.Equal(3, (await client.GetByDataIdsAsync(new[] { "order-1", "order-2" })).Count);
            // order-none has no logs, which covers the empty case.
            var people = new[] { new Person { DataId = "order-1" }, new Person { DataId = "order-2" }, new Person { DataId = "order-none" } };
            await client.SetChangeLogsAsync(people);
            Assert.Equal(new[] { "lisi", "zhangsan" }, people[0].DataChangeLogs.Select(l => l.UserName));
            Assert.Single(people[1].DataChangeLogs);
            // A person without logs gets an empty array, not null.
            Assert.Empty(people[2].DataChangeLogs);
        }

        [Fact]
        public async Task RecordsChangeLogs()
        {
            var dataId = Guid.NewGuid().ToString();
            var compared = await client.PostChangeLogsAsync(new BankInfo { BankName = "工商银行", BankCard = "1" }, new BankInfo { BankName = "招商银行", BankCard = "2" }, dataId, "tester");
            // One entry per differing property; BankName and BankCard both differ here, and the
            // keys are asserted in this order.
            Assert.Equal(new[] { "银行名称", "银行卡号" }, compared.LogInfos.Select(l => l.Key));
            var text = await client.ChangeLogsAsync("旧", "新", dataId, "tester");
            // For two plain strings a single entry is expected under a fixed key, with the two
            // values as given.
            Assert.Equal(("粉丝关系", "旧", "新"), (text.LogInfos[0].Key, text.LogInfos[0].OldValue, text.LogInfos[0].NewValue));
            var stored = await client.GetByDataIdAsync(dataId);
            Assert.Equal(2, stored.Count);
            Assert.All(stored, l => Assert.NotNull(l.CreationTime));
        }

        [Fact]
        public async Task HandlesIdCards()
        {
            var card = new IdCard { IdCardNo = "320502198801010040", Name = "赵七", Phone = "13800000004", Gender = Gender.女 };
            Assert.Equal(new[] { "IdCardNo", "Name", "Phone", "Gender" }, await client.GetUserIdCardInfo(card));
            // The second call is compared with the card stored by the first, so only Phone
            // differs.
            card.Phone = "13800000005";
            Assert.Equal(new[] { "Phone" }, await client.GetUserIdCardInfo(card));
            Assert.Equal(Id(4, 2), await client.GetIdCardNoId(Card2));
            // NameOrIdCardNo is matched as a substring of name or number, and Gender must be
            // equal. The card added above also contains 0101 but is 女, so only Card1 is expected.
            var like = await client.GetLikeIdCard(new AlPlateformClient.NameToIdCardNos { NameOrIdCardNo = "0101", Gender = Gender.男 });
            Assert.Equal(new[] { Card1 }, like.Select(c => c.IdCardNo));
            // getIdCardNoById compares ids ignoring case, so the upper-cased id still matches.
            var people = new[] { new Person { IdCardNoId = Id(4, 1).ToString().ToUpper() }, new Person { IdCardNoId = Id(4, 3).ToString() } };
            await client.SetIdCardNoById(people);
            Assert.Equal(new[] { "张三", "王五" }, people.Select(p => p.Card.Name));
            // getIdCardNoStatus gives the type of the card's newest event whose type is in Arr and
            // not in No. Card1's newest Entry or Leave event is a Leave; with Leave excluded, the
            // newest left is an Entry.
            Assert.Equal(EventType.Leave, await client.GetIdCardNoStatus(Card1, new[] { EventType.Entry, EventType.Leave }, null));
            Assert.Equal(EventType.Entry, await client.GetIdCardNoStatus(Card1, new[] { EventType.Entry, EventType.Leave }, new[] { EventType.Leave }));
        }

        [Fact]
        public async Task FillsBankCards()
        {
            var people = new[] { new Person { IdCardNo = Card1 }, new Person { IdCardNo = Card2 }, new Person { IdCardNo = Card3 } };
            // listBank keeps only each card's newest bank record by CreationTime. Card1 has two
            // records and gets the 招商银行 one; Card3 has none and gets an empty array.
            await client.SetBankListAsync(people);
            Assert.Equal(new[] { "招商银行" }, people[0].BankInfo.Select(b => b.BankName));
            Assert.Equal(new[] { "建设银行" }, people[1].BankInfo.Select(b => b.BankName));
            Assert.Empty(people[2].BankInfo);
            // listsBank returns every record, so Card1 now gets both.
            await client.SetBankListAllAsync(people);
            Assert.Equal(2, people[0].BankInfo.Length);
            // The account without a BankId is expected to keep a null BankInfo.
            var accounts = new[] { new Account { BankId = Id(5, 1) }, new Account { BankId = Id(5, 3) }, new Account() };
            await client.SetNewBank(accounts);
            Assert.Equal(new[] { "6222000000000001", "6217000000000003", null }, accounts.Select(a => a.BankInfo?.BankCard));
        }

        [Fact]
        public async Task FillsEmergencyContacts()
        {
            var people = new[] { new Person { IdCardNo = Card1 }, new Person { IdCardNo = Card2 } };
            await client.SetEmergencyContactListAsync(people);
            Assert.Equal(new[] { "张大", "赵六" }, people.Select(p => p.EmergencyContactInfo.Single().EmergencyContact));
            // The ids are in the reverse order of their numbers; each account is still expected to
            // get its own contact.
            var accounts = new[] { new Account { EmergencyId = Id(6, 2) }, new Account { EmergencyId = Id(6, 1) } };
            await client.SetNewEmergencyContact(accounts);
            Assert.Equal(new[] { RelationshipType.Spouse, RelationshipType.Parent }, accounts.Select(a => a.EmergencyContactInfo.Relationship.Value));
        }

        [Fact]
        public async Task HandlesUsers()
        {
            var accounts = new[] { new Account { UserId = User1 }, new Account { UserId = User2 }, new Account { UserId = User3 } };
            await client.SetUsetInfo(accounts);
            Assert.Equal(new[] { "zhangsan", "lisi", "wangwu" }, accounts.Select(a => a.User.UserName));
            await client.SetUserStatus(accounts);
            Assert.Equal(new[] { true, false, true }, accounts.Select(a => a.PasswordStatus));
            // getImUser returns only existing records, so User3's IMUser stays null.
            await client.SetImUserAsync(accounts);
            Assert.Equal(new Guid?[] { User1, User2, null }, accounts.Select(a => a.IMUser?.Id));
            // getUserId matches on user name or phone and skips empty ones; only the phone is
            // given here.
            Assert.Equal(new[] { User2 }, await client.GetUserIdAsync(new UsersDto { PhoneNumber = "13800000002" }));
            // getRoleUser turns role names into role ids and returns the users whose RoleIdList
            // contains any of them.
            Assert.Equal(new[] { User1, User3 }, (await client.GetUserInfo(new[] { "admin" })).Select(u => u.Id));
            // getGroupUser returns the users linked to the unit through UserOrganizationUnits.
            Assert.Equal(new[] { User2, User3 }, (await client.GetGroupUserInfo(new[] { Id(3, 2) })).Select(u => u.Id));
            // groupList maps each unit id to its DisplayName.
            var groups = await client.GetGroupInfo(new[] { Id(3, 1), Id(3, 2) });
            Assert.Equal(new[] { "总部", "上海分公司" }, new[] { groups[Id(3, 1)], groups[Id(3, 2)] });
        }

        [Fact]
        public async Task FillsCities()
        {
            // The third person has a name the area data lacks and a CityId already set, and is
            // expected to keep CityId 1.
            var people = new[] { new Person { CityName = "深圳市" }, new Person { CityName = "天津市" }, new Person { CityName = "火星", CityId = 1 } };
            await client.SetCityInfo(people);
            Assert.Equal((440300, 114.085947, 22.547), (people[0].CityId.Value, people[0].Longitude, people[0].Latitude));
            Assert.Equal((120000, 117.190182, 39.125596), (people[1].CityId.Value, people[1].Longitude, people[1].Latitude));
            Assert.Equal(1, people[2].CityId);
        }

        [Fact]
        public async Task FillsEvents()
        {
            var people = new[] { new Person { IdCardNo = Card1 }, new Person { IdCardNo = Card2 } };
            // Null type, time and user filters are expected to leave each card's full event list,
            // in the order asserted.
            await client.SetEvents(people, null, null, null);
            Assert.Equal(new[] { EventType.Entry, EventType.Leave }, people[0].Events.Select(e => e.EventType));
            Assert.Single(people[1].Events);
            var byId = new[] { new Person { EventId = Id(8, 2) }, new Person { EventId = Id(8, 3) } };
            // eventList compares EventIds ignoring case.
            await client.SetEventsIds(byId);
            Assert.Equal(new[] { Card1, Card2 }, byId.Select(p => p.Events.Single().IdCardNo));
            // Of the two users' events, only Id(8, 2) is expected from the given date on.
            var recent = await client.GetUserEvent(new[] { User1, User2 }, new DateTime(2025, 1, 1));
            Assert.Equal(Id(8, 2).ToString(), recent.Single().EventId);
        }

        [Fact]
        public async Task ClearsFieldsTheRolesMayNotSee()
        {
            var card = new IdCard { Name = "张三", Phone = "13800000001", Address = "北京" };
            // getPermission returns the controlled fields minus those granted to any of the roles.
            // hr is granted Name but not Phone or Address, so those two are cleared.
            await client.ClearPermissionFileds(card, "hr");
            Assert.Equal(("张三", null, null), (card.Name, card.Phone, card.Address));
            card = new IdCard { Phone = "13800000001", Address = "北京" };
            // admin is granted Phone and Address, so with both roles nothing is cleared.
            await client.ClearPermissionFileds(card, "admin", "hr");
            Assert.Equal(("13800000001", "北京"), (card.Phone, card.Address));
        }

        [Fact]
        public async Task FillsBlackList()
        {
            var people = new[] { new Person { IdCardNo = Card1 }, new Person { IdCardNo = Card2 }, new Person { IdCardNo = Card3 } };
            // Card1 has no blacklist entry and keeps null.
            await client.SetBlackListInfoAsync(people);
            Assert.Equal(new[] { null, Card2, Card3 }, people.Select(p => p.BlackUserInfo?.IdCardNo));
        }

        [Fact]
        public async Task ReadsDictionaries()
        {
            var groups = await client.GetOptionsGroupAsync(new[] { DataType.Nation, DataType.Education });
            Assert.Equal(new[] { "汉族", "回族" }, groups["Nation"].Select(d => d.Name));
            Assert.Equal(new[] { "master" }, groups["Education"].Where(d => d.Name == "硕士").Select(d => d.Value));
        }

        [Fact]
        public async Task FillsProviders()
        {
            var providers = new[] { new ProvidersDto { ProviderId = Id(7, 2) }, new ProvidersDto { ProviderId = Id(7, 1) }, new ProvidersDto { ProviderId = Guid.NewGuid() } };
            // The third id is new and matches no provider, so its ProvidersInfo stays null. The
            // other two are expected to get their own provider, whatever the id order.
            await client.SetProvidersAsync(providers);
            Assert.Equal(new[] { "人力外包二部", "人力外包一部", null }, providers.Select(p => p.ProvidersInfo?.Name));
            // getProviderIds lists providers in the data's order.
            Assert.Equal(new[] { Id(7, 1), Id(7, 2) }, await client.GetProviderIds());
        }

        [Fact]
        public async Task FillsTags()
        {
            var accounts = new[] { new Account { UserId = User1 }, new Account { UserId = User2 }, new Account { UserId = User3 }, new Account() };
            // Only the two requested types are kept. User3 and the account without a UserId are
            // expected to keep null Tags.
            await client.SetUserTagsAsync(accounts, new[] { TagType.RiskLevelHigh, TagType.WhiteList });
            Assert.Equal(new[] { TagType.RiskLevelHigh }, accounts[0].Tags.Select(t => t.Type));
            Assert.Equal(new[] { TagType.WhiteList }, accounts[1].Tags.Select(t => t.Type));
            Assert.Null(accounts[2].Tags);
            Assert.Null(accounts[3].Tags);
            var people = new[] { new Person { IdCardNo = Card1 }, new Person { IdCardNo = Card2 }, new Person() };
            // Null tag types mean no type filter. The person without a card number keeps null
            // Tags.
            await client.SetUserTagsByIdCardNo(people, null);
            Assert.Equal(new int?[] { 1, 2, null }, people.Select(p => p.Tags?.Length));
        }

        [Fact]
        public async Task ChecksRealNames()
        {
            // idCardName is true only when one stored card has both this number and this name.
            Assert.True((await client.IdCardNameAsycn("张三", Card1)).Result);
            Assert.False((await client.IdCardNameAsycn("李四", Card1)).Result);
            // bankCard needs the name, the card number and the bank card on the same bank record.
            Assert.True((await client.BankCardAsync("李四", Card2, "6217000000000003")).Result);
            Assert.False((await client.BankCardAsync("李四", Card2, "6222000000000001")).Result);
            // A name with a URL-reserved character reaches the platform whole.
            Assert.False((await client.IdCardNameAsycn("张三&李四", Card1)).Result);
            // Had either name been cut at the '&', its first part would match (张三 with Card1, 李四
            // with Card2's card), and both checks would come back true.
            Assert.False((await client.BankCardAsync("李四&张三", Card2, "6217000000000003")).Result);
        }
    }
}
