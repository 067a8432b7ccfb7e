// Stand-in for the platform, a server of its own that cannot be had here. A small ASP.NET Core
// app on 127.0.0.1 that serves the internal endpoints (/platform/api/internal/Legion/...) that
// AlPlateformClient and ApiClient call, each answer computed from the JSON data file given at its
// start (see ../sample-data.json); change logs and ID cards sent to it are kept in memory.
// Usage: dotnet run --project stubs/platform -- http://127.0.0.1:5080 "$PWD/stubs/sample-data.json"
// (dotnet run starts it in stubs/platform, so give the data file an absolute path)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using RALNOZA.Base.Client;
using RALNOZA.Utils;

namespace PlatformStub
{
    public static class Program
    {
        public static void Main(string[] args) => Create(args[0], args[1]).Run();

        /// <summary>
        /// Builds the stand-in listening on url (port 0 picks a free one) with the data of dataFile.
        /// </summary>
        public static WebApplication Create(string url, string dataFile)
        {
            var json = new JsonSerializerOptions(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };
            var data = JsonSerializer.Deserialize<PlatformData>(File.ReadAllText(dataFile), json);
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls(url);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
            var app = builder.Build();
            var api = app.MapGroup("/platform/api/internal/Legion");

            // Change logs and ID cards change while the stand-in runs, so they are read under a lock.
            api.MapGet("dataLogs", (string dataId) => { lock (data) return data.ChangeLogs.Where(l => l.DataId == dataId).ToList(); });
            api.MapPost("getListByDataIds", ([FromBody] string[] ids) => { lock (data) return data.ChangeLogs.Where(l => ids.Contains(l.DataId)).ToList(); });
            api.MapPost("dataLogs", (DataChangeLogsEntity log) =>
            {
                if (log.Id == Guid.Empty) log.Id = Guid.NewGuid();
                log.CreationTime ??= DateTime.Now;
                lock (data) data.ChangeLogs.Add(log);
                return log;
            });
            api.MapPost("getUserIdCard", (IdCard card) =>
            {
                lock (data)
                {
                    var stored = data.IdCards.FirstOrDefault(c => c.IdCard.IdCardNo == card.IdCardNo);
                    if (stored == null) data.IdCards.Add(stored = new IdCardNoDto() { Id = Guid.NewGuid(), IdCard = new IdCard() });
                    var changed = typeof(IdCard).GetProperties().Where(p => !Equals(p.GetValue(stored.IdCard), p.GetValue(card))).Select(p => p.Name).ToList();
                    stored.IdCard = card;
                    return changed;
                }
            });
            api.MapPost("getIdCardId/{no}", (string no) => { lock (data) return data.IdCards.FirstOrDefault(c => c.IdCard.IdCardNo == no)?.Id ?? Guid.Empty; });
            api.MapPost("getIdCardNoById", (Dictionary<string, string[]> body) =>
            {
                lock (data) return data.IdCards.Where(c => body["id"].Contains(c.Id.ToString(), StringComparer.OrdinalIgnoreCase)).ToList();
            });
            api.MapPost("getLikeIdCardNo", (AlPlateformClient.NameToIdCardNos q) =>
            {
                lock (data)
                {
                    return data.IdCards.Select(c => c.IdCard).Where(c =>
                        (string.IsNullOrEmpty(q.Name) || c.Name?.Contains(q.Name) == true)
                        && (q.Gender == null || c.Gender == q.Gender)
                        && (string.IsNullOrEmpty(q.NameOrIdCardNo) || c.Name?.Contains(q.NameOrIdCardNo) == true || c.IdCardNo?.Contains(q.NameOrIdCardNo) == true))
                        .ToList();
                }
            });
            api.MapGet("idCardName", (string name, string idCardNo) =>
            {
                lock (data) return new RealNameInfo() { Result = data.IdCards.Any(c => c.IdCard.IdCardNo == idCardNo && c.IdCard.Name == name) };
            });

            api.MapPost("listBank", ([FromBody] string[] nos) => data.Banks.Where(b => nos.Contains(b.IdCardNo)).GroupBy(b => b.IdCardNo).Select(g => g.OrderByDescending(b => b.CreationTime).First()));
            api.MapPost("listsBank", ([FromBody] string[] nos) => data.Banks.Where(b => nos.Contains(b.IdCardNo)));
            api.MapPost("getBankById", (Dictionary<string, Guid[]> body) => data.Banks.Where(b => body["id"].Contains(b.Id)));
            api.MapGet("bankCard", (string name, string idCardNo, string bankCard) =>
                new RealNameInfo() { Result = data.Banks.Any(b => b.UserName == name && b.IdCardNo == idCardNo && b.BankCard == bankCard) });
            api.MapPost("listEmergencyContact", ([FromBody] string[] nos) => data.EmergencyContacts.Where(c => nos.Contains(c.IdCardNo)));
            api.MapPost("getEmployeeById", (Dictionary<string, Guid[]> body) => data.EmergencyContacts.Where(c => body["id"].Contains(c.Id)));

            api.MapPost("getUser", ([FromBody] Guid[] ids) => data.Users.Where(u => ids.Contains(u.Id)));
            api.MapPost("getUserId", (UsersDto user) => data.Users
                .Where(u => (!string.IsNullOrEmpty(user.UserName) && u.UserName == user.UserName) || (!string.IsNullOrEmpty(user.PhoneNumber) && u.PhoneNumber == user.PhoneNumber))
                .Select(u => u.Id));
            api.MapPost("getUserStatus", ([FromBody] Guid[] ids) => data.Users.Where(u => ids.Contains(u.Id))
                .Select(u => new UserStatusDto() { UserId = u.Id, PasswordStatus = !string.IsNullOrEmpty(u.PasswordHash) }));
            api.MapPost("getRoleUser", ([FromBody] string[] roles) =>
            {
                var roleIds = data.Roles.Where(r => roles.Contains(r.Name)).Select(r => r.Id).ToList();
                return data.Users.Where(u => u.RoleIdList?.Any(roleIds.Contains) == true);
            });
            api.MapPost("getGroupUser", ([FromBody] Guid[] ids) => data.Users.Where(u => data.UserOrganizationUnits.Any(o => o.UserId == u.Id && ids.Contains(o.OrganizationUnitId))));
            api.MapPost("groupList", ([FromBody] Guid[] ids) => data.OrganizationUnits.Where(o => ids.Contains(o.Id)).ToDictionary(o => o.Id, o => o.DisplayName));
            api.MapPost("getImUser", ([FromBody] Guid?[] ids) => data.ImUsers.Where(u => ids.Contains(u.Id)));
            api.MapPost("getPermission", ([FromBody] string[] roles) =>
                data.PermissionFields.Except(data.RolePermissions.Where(p => roles.Contains(p.RoleName)).Select(p => p.Property)));

            api.MapGet("area", (string keywords, int subdistrict) => data.Areas.Where(a => a.Parent == keywords).Select(a => new AreaModelCs()
            {
                Adcode = a.Adcode,
                Name = a.Name,
                Center = a.Center,
                Level = a.Level,
                Districts = subdistrict > 1 ? data.Areas.Where(d => d.Parent == a.Adcode).ToList<AreaModelCsDistrict>() : null,
            }));

            api.MapPost("eventList", (EventParams q) => data.Events.Where(e =>
                (q.IdCard.IsNullOrEmpty() || q.IdCard.Contains(e.IdCardNo))
                && (q.Events.IsNullOrEmpty() || q.Events.Contains(e.EventType))
                && (q.StartTime == null || e.CreationTime >= q.StartTime)
                && (q.EndTime == null || e.CreationTime <= q.EndTime)
                && (q.UserIds.IsNullOrEmpty() || (e.UserId.HasValue && q.UserIds.Contains(e.UserId.Value)))
                && (q.EventIds.IsNullOrEmpty() || q.EventIds.Contains(e.EventId, StringComparer.OrdinalIgnoreCase))));
            // The newest of the card's events whose type is in Arr (when given) and not in No.
            api.MapPost("getIdCardNoStatus", (StatusQuery q) => data.Events
                .Where(e => e.IdCardNo == q.IdCard && (q.Arr.IsNullOrEmpty() || q.Arr.Contains(e.EventType)) && !(q.No ?? []).Contains(e.EventType))
                .OrderByDescending(e => e.CreationTime)
                .Select(e => (EventType?)e.EventType)
                .FirstOrDefault());

            api.MapPost("blackList", ([FromBody] string[] nos) => data.BlackList.Where(b => nos.Contains(b.IdCardNo)));
            api.MapPost("getProviders", ([FromBody] Guid[] ids) => data.Providers.Where(p => ids.Contains(p.Id)));
            api.MapGet("getProviderIds", () => data.Providers.Select(p => p.Id));
            api.MapPost("GetOptionsGroup", ([FromBody] DataType[] types) =>
                types.Distinct().ToDictionary(t => t.ToString(), t => data.Dictionaries.Where(d => d.DataType == t).ToList()));
            // Tags by user id answer under the upper-cased id; tags by card number under the number.
            api.MapPost("getUserTags", (UserTagsParam q) => Tags(data.UserTags, q, StringComparer.OrdinalIgnoreCase, id => id.ToUpper()));
            api.MapPost("getUserTagsByIdCardNo", (UserTagsParam q) => Tags(data.IdCardTags, q, StringComparer.Ordinal, no => no));
            return app;
        }

        private static Dictionary<string, TagInfo[]> Tags(Dictionary<string, TagInfo[]> tags, UserTagsParam q, StringComparer comparer, Func<string, string> key)
        {
            return tags.Where(t => q.Ids?.Contains(t.Key, comparer) == true)
                .ToDictionary(t => key(t.Key), t => t.Value.Where(v => q.TagTypes.IsNullOrEmpty() || q.TagTypes.Contains(v.Type)).ToArray());
        }
    }
}
