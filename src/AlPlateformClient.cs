/*
 * Fills in related data on caller-supplied objects and forwards queries to a remote platform
 * service whose base address comes from AlPlateformServiceSettings.Url. Most Set* methods follow
 * one pattern: drop null items, collect a key from each item (card number, user id, data id or
 * record id), make one batched call, then match the results back onto each item by that key. The
 * batched call goes through the generated ApiClient, through the private GetAsync and PostAsync
 * helpers on the shared HttpClient, or through a Redis pipeline. GetAsync, PostAsync and the two
 * real-name methods call ALPrepare.PrepareRequest before each request they send. Field permissions
 * are read from the UserPropPermission and KVConfig collections in MongoDB, and the fields a user
 * lacks are cleared on objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using MongoDB.Driver;
using Microsoft.AspNetCore.Http;
using System.Net;
using System.Net.Http;
using Microsoft.Extensions.Options;
using RALNOZA.Utils;
using FreeRedis;
using RALNOZA.Api.Core;
using RALNOZA.Mongo;
using Microsoft.Extensions.Logging;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// One HttpClient instance serves both the direct calls below and the ApiClient, so both paths
    /// share the base address and whatever PrepareRequest sets on that client.
    /// </summary>
    public class AlPlateformClient
    {
        private readonly AlPlateformServiceSettings alPlateformServiceSettings;

        /// <summary>
        /// Built over the same HttpClient that _httpClient holds, but given the absolute Url itself
        /// rather than relying on BaseAddress.
        /// </summary>
        private readonly ApiClient apiClient;
        /// <summary>
        /// Used with relative paths such as "/platform/api/internal/Legion/..." that resolve
        /// against the BaseAddress set in the constructor.
        /// </summary>
        private readonly HttpClient _httpClient;

        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IMongoDatabase mongoDatabase;
        /// <summary>
        /// Read only by SetUserIdCardInfo, which pipelines hash reads for many card numbers at
        /// once.
        /// </summary>
        private readonly RedisClient redisClient;
        private readonly ILogger _logger;

        /// <summary>
        /// Configures the injected HttpClient as a side effect. HttpClient allows BaseAddress to be
        /// set only before it sends its first request, so the instance passed in must not have been
        /// used yet. new Uri throws if Url is null or not absolute.
        /// </summary>
        public AlPlateformClient(HttpClient httpClient, IOptions<AlPlateformServiceSettings> options, IHttpContextAccessor httpContextAccessor, IMongoDatabase mongoDatabase, RedisClient redisClient,
            ILogger<AlPlateformClient> logger)
        {
            this.mongoDatabase = mongoDatabase;
            _httpContextAccessor = httpContextAccessor;
            alPlateformServiceSettings = options.Value;
            apiClient = new ApiClient(alPlateformServiceSettings.Url, httpClient);
            _httpClient = httpClient;
            // Without this base address, the relative paths used by GetAsync, PostAsync and the
            // real-name queries could not be resolved.
            _httpClient.BaseAddress = new Uri(alPlateformServiceSettings.Url);
            // The context accessor is handed to ApiClient after construction, so ApiClient calls
            // have it available from here on.
            apiClient.Init(httpContextAccessor);
            this.redisClient = redisClient;
            _logger = logger;
        }

        #region private

        private string GetUrl(string path)
        {
            return alPlateformServiceSettings.Url + path;
        }

        #endregion

        #region 数据修改记录

        /// <summary>
        /// 根据数据id获取数据变更记录
        /// </summary>
        /// <param name="dataId">数据id</param>
        /// <returns>非空</returns>
        public Task<ICollection<DataChangeLogsEntity>> GetByDataIdAsync(string dataId)
        {
            return apiClient.DataLogsAllAsync(dataId);
        }

        /// <summary>
        /// 根据数据id获取数据变更记录
        /// </summary>
        public Task<ICollection<DataChangeLogsEntity>> GetByDataIdsAsync(string[] dataIds)
        {
            return apiClient.GetListByDataIdsAsync(dataIds);
        }

        /// <summary>
        /// 赋值数据变更记录
        /// </summary>
        public async Task SetChangeLogsAsync<T>(IEnumerable<T> array) where T : IDataChangeLogs
        {
            // Nulls are removed and the sequence is materialized, so the later Select and foreach
            // work on one fixed array and do not enumerate the caller's source again.
            array = array?.Where(a => a != null).ToArray();
            if (ArrayUtils.IsNullOrEmpty(array)) return;
            var dataids = array.Select(a => a.DataId).ToArray();
            // One request covers every object. Repeated DataIds are sent as they are.
            var items = await GetByDataIdsAsync(dataids);
            // When no logs come back at all, every object keeps its existing DataChangeLogs
            // instead of getting an empty array.
            if (ArrayUtils.IsNullOrEmpty(items)) return;
            foreach (var obj in array)
            {
                // Each object gets the logs whose DataId equals its own, newest CreationTime
                // first. An object with no matching log gets an empty array here.
                obj.DataChangeLogs =
                    items.Where(l => l.DataId == obj.DataId)
                    .OrderByDescending(o => o.CreationTime)
                    .ToArray();
            }
        }

        #endregion

        #region 身份证基础信息

        /// <summary>
        /// 赋值最新的身份证基础信息
        /// </summary>
        public async Task SetUserIdCardInfo<T>(IEnumerable<T> array) where T : IIdCard
        {
            array = array?.Where(a => !string.IsNullOrWhiteSpace(a?.IdCardNo)).Distinct().ToArray();
            if (ArrayUtils.IsNullOrEmpty(array))
            {
                return;
            }
            var idCardNos = array.Select(a => a.IdCardNo).Distinct().ToArray();
            // Card numbers are grouped by Split(5000), and each group is sent as one Redis
            // pipeline, so a single round trip serves many keys.
            var items = idCardNos.Split(5000);
            Dictionary<string, IdCard> pairs = new Dictionary<string, IdCard>();
            foreach (var item in items)
            {
                // A fresh pipeline per group. The using declaration disposes it at the end of each
                // loop pass, after EndPipe has run.
                using var pipe = this.redisClient.StartPipe();
                foreach (var id in item)
                {
                    // The key is "IdCard:" followed by the number. The field order here fixes the
                    // indexes d[0] to d[10] read below, so adding or moving a field means changing
                    // both places.
                    pipe.HMGet<string>("IdCard:" + id, new string[] { "IdCardNo", "Name", "Phone", "Gender", "NationName", "Birthday", "Address", "Signdate", "ValidtermOfStart", "ValidtermOfEnd", "IdCardImages" });
                }
                // EndPipe yields one result per queued HMGet, in queue order. Each result is
                // treated as a string[] that follows the field list above.
                object[] datas = pipe.EndPipe();
                foreach (string[] d in datas)
                {
                    // Redis returns nil for every field of a missing hash, so an unknown number
                    // shows up here as a blank d[0]. Such a number is logged and skipped, and its
                    // objects keep their current Card.
                    if (string.IsNullOrWhiteSpace(d[0]))
                    {
                        _logger.LogError("身份证参数错误：" + d?.ToJson());
                        continue;
                    }
                    // TryAdd keeps the first entry for a number. Gender "1" maps to 男, and any
                    // other value, including null, maps to 女. Non-blank dates go through
                    // DateTime.Parse with the current culture; an unparsable value throws and
                    // aborts the whole method.
                    pairs.TryAdd(d[0], new IdCard()
                    {
                        IdCardNo = d[0],
                        Name = d[1],
                        Phone = d[2],
                        Gender = d[3] == "1" ? Utils.Gender.男 : Utils.Gender.女,
                        NationName = d[4],
                        Birthday = string.IsNullOrWhiteSpace(d[5]) ? null : DateTime.Parse(d[5]),
                        Address = d[6],
                        Signdate = d[7],
                        ValidtermOfStart = string.IsNullOrWhiteSpace(d[8]) ? null : DateTime.Parse(d[8]),
                        ValidtermOfEnd = string.IsNullOrWhiteSpace(d[9]) ? null : DateTime.Parse(d[9]),
                        IdCardImages = d[10],
                    });
                }
            }
            // Every object with a known number gets the same IdCard instance as every other object
            // with that number.
            foreach (var obj in array)
            {
                if (pairs.TryGetValue(obj.IdCardNo, out var idCard))
                {
                    obj.Card = idCard;
                }
            }
        }

        /// <summary>
        /// 线上修改身份证基础信息
        /// </summary>
        public Task<ICollection<string>> GetUserIdCardInfo(IdCard idCard)
        {
            return apiClient.GetUserIdCardAsync(idCard);
        }

        #endregion

        #region 银行卡

        /// <summary>
        /// 获取最新的银行卡信息
        /// </summary>
        public async Task SetBankListAsync<T>(IEnumerable<T> array) where T : IBankCard
        {
            // Bank records are fetched in one call for the distinct card numbers. Each object then
            // gets all records with its own number, or an empty array when there are none.
            array = array?.Where(a => a is not null).ToArray();
            if (ArrayUtils.IsNullOrEmpty(array)) return;
            var items = await apiClient.ListBankAsync(array.Select(a => a.IdCardNo).Distinct().ToArray());
            foreach (var item in array)
            {
                item.BankInfo = items.Where(t => t.IdCardNo == item.IdCardNo).ToArray();
            }
        }

        public async Task SetNewBank<T>(IEnumerable<T> array) where T : IBankInfoById
        {
            // This is a lazy query, and the emptiness check and the request both enumerate it.
            // Repeated BankIds are not removed.
            var ids = array.Where(p => p.BankId is not null).Select(p => p.BankId.Value);
            if (ArrayUtils.IsNullOrEmpty(ids)) return;
            // The body is a JSON object {"id": [...]} that holds the ids. PostAsync throws on a
            // non-success status, so no BankInfo is touched in that case.
            var response = await PostAsync<BankInfo[]>("/platform/api/internal/Legion/getBankById", new { id = ids });
            foreach (var item in array)
            {
                // This loop covers every object, including those with a null BankId. Any object
                // without a matching record has its BankInfo set to null, overwriting an earlier
                // value.
                item.BankInfo = response.FirstOrDefault(c => c.Id == item.BankId);
            }
        }

        #endregion

        #region  紧急联系人

        public async Task SetNewEmergencyContact<T>(IEnumerable<T> array) where T : IEmergencyContactById
        {
            // Same pattern as SetNewBank, applied to EmergencyId against the getEmployeeById
            // endpoint. Objects without a match get a null EmergencyContactInfo.
            var ids = array.Where(p => p.EmergencyId is not null).Select(p => p.EmergencyId.Value);
            if (ArrayUtils.IsNullOrEmpty(ids)) return;
            var response = await PostAsync<EmergencyContactInfo[]>("/platform/api/internal/Legion/getEmployeeById", new { id = ids });
            foreach (var item in array)
            {
                item.EmergencyContactInfo = response.FirstOrDefault(c => c.Id == item.EmergencyId);
            }
        }

        public async Task SetEmergencyContactListAsync<T>(IEnumerable<T> array) where T : IEmergencyContact
        {
            array = array?.Where(a => a is not null).ToArray();
            if (ArrayUtils.IsNullOrEmpty(array))
            {
                return;
            }
            // One call covers the distinct card numbers. Each object receives every contact with
            // its number, or an empty array when none match.
            var items = await apiClient.ListEmergencyContactAsync(array.Select(a => a.IdCardNo).Distinct().ToArray());
            foreach (var item in array)
            {
                item.EmergencyContactInfo = items.Where(t => t.IdCardNo == item.IdCardNo).ToArray();
            }
        }

        /// <summary>
        /// 获取所有的银行卡信息（包括历史的）
        /// </summary>
        public async Task SetBankListAllAsync<T>(IEnumerable<T> array) where T : IBankCard
        {
            array = array?.Where(a => a is not null).ToArray();
            if (ArrayUtils.IsNullOrEmpty(array)) return;
            // Same matching as SetBankListAsync, but through ListsBankAsync, so the returned set
            // can hold more records per card number.
            var items = await apiClient.ListsBankAsync(array.Select(a => a.IdCardNo).Distinct().ToArray());
            foreach (var item in array)
            {
                item.BankInfo = items.Where(t => t.IdCardNo == item.IdCardNo).ToArray();
            }
        }

        #endregion

        #region 登录账户信息

        /// <summary>
        /// 赋值用户登录账户基本信息
        /// </summary>
        public async Task SetUsetInfo<T>(IEnumerable<T> array) where T : IUsers
        {
            array = array?.Where(a => a is not null).ToArray();
            if (ArrayUtils.IsNullOrEmpty(array))
            {
                return;
            }
            // Distinct works on the objects, not on the ids, so two objects with the same UserId
            // send that id twice. Objects without a UserId take no part in the request.
            var users = await apiClient.GetUserAsync(array.Where(a => a.UserId.HasValue).Distinct().Select(a => a.UserId.Value).ToArray());
            foreach (var item in array)
            {
                var user = users.FirstOrDefault(u => u.Id == item.UserId);
                // Only matched objects are changed, and they get a UsersDto mapped from the
                // returned user. Unmatched objects keep their previous User.
                if (user != null) item.User = user.Map<UsersDto>();
            }
        }

        /// <summary>
        /// 获取用户实时登录状态
        /// </summary>
        public async Task SetUserStatus<T>(IEnumerable<T> array) where T : IUserStatus
        {
            array = array?.Where(a => a is not null).ToArray();
            if (ArrayUtils.IsNullOrEmpty(array))
            {
                return;
            }
            // The body is a bare JSON array of user ids, not a wrapping object, which differs from
            // the getBankById-style calls.
            var statuses = await PostAsync<UserStatusDto[]>("/platform/api/internal/Legion/getUserStatus", array.Where(a => a.UserId.HasValue).Distinct().Select(a => a.UserId.Value).ToArray());
            foreach (var item in array)
            {
                var user = statuses.FirstOrDefault(u => u.UserId == item.UserId);
                // Only PasswordStatus is copied from the status record. Objects without a match
                // keep their current value.
                if (user != null) item.PasswordStatus = user.PasswordStatus;
            }
        }

        /// <summary>
        /// 获取用户UserId
        /// </summary>
        public Task<ICollection<Guid>> GetUserIdAsync(UsersDto user)
        {
            return apiClient.GetUserIdAsync(user);
        }

        #endregion

        /// <summary>
        /// 根据身份证号获取身份证Id
        /// </summary>
        public async Task<Guid> GetIdCardNoId(string idCardNo)
        {
            // A number that fails IsIDCard returns Guid.Empty without any request, so callers
            // cannot tell an invalid number from one the service maps to Guid.Empty.
            if (!idCardNo.IsIDCard()) return Guid.Empty;
            // The card number is part of the path, and the null param makes PostAsync send no
            // body.
            return await PostAsync<Guid>("/platform/api/internal/Legion/getIdCardId/" + idCardNo, null);
        }

        /// <summary>
        /// Role names are posted as a bare JSON array, and the matching users come back.
        /// </summary>
        public async Task<UsersDto[]> GetUserInfo(string[] roles)
        {
            return await PostAsync<UsersDto[]>("/platform/api/internal/Legion/getRoleUser", roles);
        }

        public async Task<UsersDto[]> GetGroupUserInfo(Guid[] ids)
        {
            return await PostAsync<UsersDto[]>("/platform/api/internal/Legion/getGroupUser", ids);
        }

        /// <summary>
        /// The response is read as a map from group id to a string value per group.
        /// </summary>
        public async Task<Dictionary<Guid, string>> GetGroupInfo(Guid[] ids)
        {
            return await PostAsync<Dictionary<Guid, string>>("/platform/api/internal/Legion/groupList", ids);
        }

        /// <summary>
        /// Request body for getLikeIdCardNo, serialized with ToJson together with its nullable
        /// Gender.
        /// </summary>
        public class NameToIdCardNos
        {
            public string Name { get; set; }
            public Gender? Gender { get; set; }
            public string NameOrIdCardNo { get; set; }
        }

        public async Task<IdCard[]> GetLikeIdCard(NameToIdCardNos param)
        {
            return await PostAsync<IdCard[]>("/platform/api/internal/Legion/getLikeIdCardNo", param);
        }

        public async Task SetCityInfo<T>(IEnumerable<T> array) where T : ICity
        {
            array = array?.Where(a => a is not null).ToArray();
            if (ArrayUtils.IsNullOrEmpty(array))
            {
                return;
            }
            // Area data is fetched once per call, no matter how many objects are given.
            var items = await apiClient.GetAllAsync("100000", "2");
            foreach (var item in array)
            {
                // The flattened list and the appended entries are rebuilt on every loop pass.
                // Matching is against Districts of the returned items plus these six fixed
                // province-level entries.
                var cities = items.SelectMany(s => s.Districts).ToList();
                cities.Add(new AreaModelCsDistrict()
                {
                    Adcode = "110000",
                    Name = "北京市",
                    Center = "116.407387,39.904179",
                    Level = "province"
                });
                cities.Add(new AreaModelCsDistrict()
                {
                    Adcode = "310000",
                    Name = "上海市",
                    Center = "121.473667,31.230525",
                    Level = "province"
                });
                cities.Add(new AreaModelCsDistrict()
                {
                    Adcode = "500000",
                    Name = "重庆市",
                    Center = "106.550483,29.563707",
                    Level = "province"
                });
                cities.Add(new AreaModelCsDistrict()
                {
                    Adcode = "120000",
                    Name = "天津市",
                    Center = "117.190182,39.125596",
                    Level = "province"
                });
                cities.Add(new AreaModelCsDistrict()
                {
                    Adcode = "810000",
                    Name = "香港特别行政区",
                    Center = "114.173355,22.320048",
                    Level = "province"
                });
                cities.Add(new AreaModelCsDistrict()
                {
                    Adcode = "820000",
                    Name = "澳门特别行政区",
                    Center = "113.54909,22.198951",
                    Level = "province"
                });
                // Match is by exact Name equality with CityName, and the first match wins. Objects
                // whose name matches nothing keep their CityId and coordinates.
                var city = cities.FirstOrDefault(x => x.Name == item.CityName);
                if (city is not null)
                {
                    // Adcode is parsed as an integer, so "110000" becomes 110000. A non-numeric
                    // Adcode throws.
                    item.CityId = Convert.ToInt32(city.Adcode);
                    var center = city.Center.Split(',');
                    item.Longitude = Convert.ToDouble(center[0]);
                    item.Latitude = Convert.ToDouble(center[1]);
                }
            }
        }

        /// <summary>
        /// 赋值用户事件
        /// </summary>
        public async Task SetEvents<T>(IEnumerable<T> array, EventType[] eventTypes, DateTime? startTime, DateTime? endTime) where T : IEvent
        {
            // Unlike most Set* methods, null objects are not filtered and card numbers are not
            // de-duplicated before the request.
            if (ArrayUtils.IsNullOrEmpty(array)) return;
            var param = new EventParams()
            {
                Events = eventTypes,
                IdCard = array.Select(a => a.IdCardNo).ToArray(),
                StartTime = startTime,
                EndTime = endTime,
            };
            var result = await apiClient.EventListAsync(param);
            foreach (var item in array)
            {
                // Events are assigned in ascending CreationTime order, oldest first, which is the
                // reverse of the change-log order above.
                item.Events = result.Where(e => e.IdCardNo == item.IdCardNo)
                    .OrderBy(o => o.CreationTime)
                    .ToArray();
            }
        }

        public async Task SetEventsIds<T>(IEnumerable<T> array) where T : IEventId
        {
            if (ArrayUtils.IsNullOrEmpty(array)) return;
            var param = new EventParams()
            {
                EventIds = array.Select(a => a.EventId.ToString()).ToArray(),
            };
            var result = await apiClient.EventListAsync(param);
            foreach (var item in array)
            {
                // The comparison ignores letter case, so a returned id that differs from
                // EventId.ToString() only in case still matches.
                item.Events = result.Where(e => e.EventId.Equals(item.EventId.ToString(), StringComparison.OrdinalIgnoreCase))
                    .OrderBy(o => o.CreationTime)
                    .ToArray();
            }
        }

        /// <summary>
        /// 获取员工事件
        /// </summary>
        public async Task<EmployeeEvent[]> GetUserEvent(Guid[] userIds, DateTime? strTime = null, DateTime? endTime = null)
        {
            // A null or empty id list returns an empty array without calling the service.
            if (ArrayUtils.IsNullOrEmpty(userIds)) return Array.Empty<EmployeeEvent>();
            var param = new EventParams()
            {
                UserIds = userIds,
                EndTime = endTime,
                StartTime = strTime,
            };
            var result = await apiClient.EventListAsync(param);
            return result.ToArray();
        }

        /// <summary>
        /// 比较对象（和数据对比）
        /// </summary>
        /// <param name="dataId">比较的数据的id</param>
        /// <param name="userName">操作账户</param>
        public async Task<DataChangeLogsDto> PostChangeLogsAsync<T>(T oldObj, T newObj, string dataId, string userName)
        {
            if (string.IsNullOrEmpty(dataId))
            {
                throw new ArgumentNullException("参数：dataId不能为空");
            }
            // GetPropertyLogs produces one entry per property that differs between oldObj and
            // newObj. With no differences, nothing is sent and null is returned.
            var logs = oldObj.GetPropertyLogs(newObj);
            if (logs.IsNullOrEmpty()) return null;
            // Each difference becomes one LogInfo keyed by the property's DisplayName.
            var dataLogs = new DataChangeLogsEntity()
            {
                DataId = dataId,
                UserName = userName,
                LogInfos = logs.Select(l => new LogInfo()
                {
                    Key = l.DisplayName,
                    NewValue = l.NewValue,
                    OldValue = l.OldValue,
                })
                .ToArray()
            };
            await apiClient.DataLogsAsync(dataLogs);
            // The returned DTO is mapped from the locally built entity after the save call, not
            // from any server response.
            return dataLogs.Map<DataChangeLogsDto>();
        }

        /// <summary>
        /// 比较变更
        /// </summary>
        public async Task<DataChangeLogsDto> ChangeLogsAsync(string oldStr, string newStr, string dataId, string userName)
        {
            // Always records exactly one entry with a fixed key, even when oldStr equals newStr.
            // Unlike PostChangeLogsAsync, dataId is not checked.
            var dataLogs = new DataChangeLogsEntity()
            {
                DataId = dataId,
                UserName = userName,
                LogInfos = new LogInfo[] {
                    new LogInfo()
                    {
                        Key="粉丝关系",
                        NewValue=newStr,
                        OldValue=oldStr,
                    } }
            };
            await apiClient.DataLogsAsync(dataLogs);
            return dataLogs.Map<DataChangeLogsDto>();
        }

        /// <summary>
        /// Returns the configured restricted fields minus the fields granted to the user. For
        /// example, configured A, B, C with granted B gives A and C.
        /// </summary>
        private async Task<string[]> GetClearPermissionFiledsAsync(Guid userId)
        {
            var collection = mongoDatabase.GetCollection<RALNOZA.Mongo.UserPropPermission>("UserPropPermission");
            var propCollection = mongoDatabase.GetCollection<KVConfig>("KVConfig");
            var userPermission = await collection.Find(u => u.UserId == userId).FirstOrDefaultAsync();
            var cfgs = await propCollection.Find(q => q.Type == KeyMapType.DataPropertyPermissionConfigKey).ToListAsync();
            var allFileds = cfgs?.Select(s => s.Value).ToArray();
            // With no configured fields, nothing is cleared, whatever the user's permissions are.
            if (allFileds.IsNullOrEmpty())
                return Array.Empty<string>();
            // A user with no permission document, or with an empty Properties list, has every
            // configured field cleared.
            if ((userPermission?.Properties).IsNullOrEmpty())
                return allFileds;
            // Except removes repeated names and compares them case-sensitively with the default
            // string comparer.
            return allFileds.Except(userPermission.Properties).ToArray();
        }

        /// <summary>
        /// 需要清除没有权限的字段
        /// </summary>
        public async Task ClearPermissionFileds<T>(T obj, Guid userId) where T : class
        {
            // Only the named properties of obj are cleared, and only when at least one is
            // restricted.
            var removeFileds = await GetClearPermissionFiledsAsync(userId);
            if (!removeFileds.IsNullOrEmpty())
                obj.ClearProperties(removeFileds);
        }
        public async Task ClearPermissionFileds<T>(IEnumerable<T> objs, Guid userId) where T : class
        {
            // The database lookup runs before objs is checked, so a null or empty objs still costs
            // the two queries.
            var removeFileds = await GetClearPermissionFiledsAsync(userId);
            if (!removeFileds.IsNullOrEmpty() && !objs.IsNullOrEmpty())
                foreach (var obj in objs)
                {
                    obj.ClearProperties(removeFileds);
                }
        }
        /// <summary>
        /// 清除没有权限的字段
        /// </summary>
        [Obsolete("使用通过用户ID验证授权接口")]
        public async Task ClearPermissionFileds<T>(T obj, params string[] roles) where T : class
        {
            // This overload asks the service for the field list by role names, and the returned
            // names are the ones cleared.
            var fileds = await apiClient.GetPermissionAsync(roles);
            if (!fileds.IsNullOrEmpty())
                obj.ClearProperties(fileds.ToArray());
        }

        /// <summary>
        /// 获取黑名单
        /// </summary>
        public async Task SetBlackListInfoAsync<T>(IEnumerable<T> array) where T : IBlackUserInfo
        {
            array = array?.Where(a => a is not null).ToArray();
            if (ArrayUtils.IsNullOrEmpty(array))
            {
                return;
            }
            // Card numbers are sent without de-duplication.
            var items = await apiClient.BlackListAsync(array.Select(a => a.IdCardNo).ToArray());
            // When nothing comes back, every object keeps its current BlackUserInfo. Otherwise any
            // unmatched object is set to null.
            if (ArrayUtils.IsNullOrEmpty(items))
            {
                return;
            }
            foreach (var item in array)
            {
                item.BlackUserInfo = items.FirstOrDefault(f => f.IdCardNo == item.IdCardNo);
            }
        }

        /// <summary>
        /// 批量获取数据字典
        /// </summary>
        public Task<IDictionary<string, ICollection<DataDictionaryDto>>> GetOptionsGroupAsync(DataType[] dataTypes)
        {
            // The result maps a string key to its dictionary entries, fetched in one call for all
            // requested types.
            return PostAsync<IDictionary<string, ICollection<DataDictionaryDto>>>("/platform/api/internal/Legion/GetOptionsGroup", dataTypes);
        }

        /// <summary>
        /// 获取通讯用户账户
        /// </summary>
        public async Task SetImUserAsync<T>(IEnumerable<T> array) where T : IImUser
        {
            // Nulls are not filtered. A null array leads to a null id list and an early return.
            var userIds = array?.Select(a => a.UserId).ToArray();
            if (ArrayUtils.IsNullOrEmpty(userIds))
            {
                return;
            }
            var items = await apiClient.GetImUserAsync(userIds);
            foreach (var item in array)
            {
                // Unmatched objects get a null IMUser.
                item.IMUser = items.FirstOrDefault(u => item.UserId == u.Id);
            }
        }

        public async Task<EventType?> GetIdCardNoStatus(string idCardNo, EventType[] inArray, EventType[] noArray)
        {
            // An empty card number returns null without a request.
            if (idCardNo.IsEmpty()) return null;
            // Sent as a JSON object whose properties hold the card number and the two EventType
            // lists.
            var param = new { idCard = idCardNo, arr = inArray, no = noArray };
            // A JSON null body deserializes to a null EventType?.
            return await PostAsync<EventType?>("/platform/api/internal/Legion/getIdCardNoStatus", param);
        }

        /// <summary>
        /// 获取身份证号
        /// </summary>
        public async Task SetIdCardNoById<T>(IEnumerable<T> array) where T : IIdCardNoId
        {
            Console.WriteLine("根据身份证Id获取身份证信息");
            // Only distinct non-empty ids are requested, in groups from Split(500), each posted
            // one after another.
            var ids = array.Where(p => !string.IsNullOrEmpty(p.IdCardNoId)).Select(p => p.IdCardNoId).Distinct().ToArray();
            if (ArrayUtils.IsNullOrEmpty(ids)) return;
            var items = ids.Split(500);
            List<IdCardNoDto> idCards = new List<IdCardNoDto>();
            foreach (var item in items)
            {
                Console.WriteLine("1.开始请求," + item.ToJson());
                var response = await PostAsync<IdCardNoDto[]>("/platform/api/internal/Legion/getIdCardNoById", new { id = item });
                Console.WriteLine("2.返回结果,Result:" + response.ToJson());
                // Results from all groups are collected before matching, and an empty or null
                // group response is skipped.
                if (!response.IsNullOrEmpty())
                {
                    Console.WriteLine("3.返回结果,Result:" + response[0].IdCard.IdCardNo);
                    idCards.AddRange(response);
                }
            }
            foreach (var item in array)
            {
                // Objects with an empty IdCardNoId keep their Card. The others get the matched
                // IdCard, or null when no returned Id matches.
                if (!string.IsNullOrEmpty(item.IdCardNoId))
                {
                    Console.WriteLine("4.返回结果,Result:" + item.IdCardNoId);
                    // The returned Id is formatted with ToString and compared with IdCardNoId
                    // ignoring case.
                    item.Card = idCards.FirstOrDefault(p => p.Id.ToString().Equals(item.IdCardNoId, StringComparison.OrdinalIgnoreCase))?.IdCard;
                }
            }
        }

        /// <summary>
        /// 获取在平台上设置的服务商信息
        /// </summary>
        public async Task SetProvidersAsync<T>(IEnumerable<T> array) where T : IProviders
        {
            // Provider ids are neither filtered nor de-duplicated. Each object gets the
            // ProvidersInfo of the first matching entry, or null.
            var ids = array?.Select(a => a.ProviderId).ToArray();
            if (ArrayUtils.IsNullOrEmpty(ids)) return;
            var items = await apiClient.GetProvidersAsync(ids);
            foreach (var item in array)
            {
                item.ProvidersInfo = items.FirstOrDefault(u => u.Id == item.ProviderId)?.ProvidersInfo;
            }
        }

        /// <summary>
        /// 获取用户
        /// </summary>
        public async Task SetUserTagsAsync<T>(IEnumerable<T> array, TagType[] tagTypes) where T : ITag
        {
            // Every user id is sent, including nulls and repeats. The result is a dictionary that
            // is read by key below.
            var ids = array?.Select(a => a.TheUserId).ToArray();
            if (ArrayUtils.IsNullOrEmpty(ids)) return;
            var items = await apiClient.GetUserTagsAsync(new UserTagsParam()
            {
                Ids = ids,
                TagTypes = tagTypes,
            });
            foreach (var item in array)
            {
                // Dictionary keys are matched against the upper-cased user id. Objects without a
                // user id or a matching key keep their Tags.
                if (item.TheUserId != null && items.TryGetValue(item.TheUserId.ToUpper(), out var tags))
                    item.Tags = tags;
            }
        }

        public async Task SetUserTagsByIdCardNo<T>(IEnumerable<T> array, TagType[] tagTypes) where T : ITagByIdCardNo
        {
            // Card numbers are sent as given, including nulls and repeats.
            var ids = array?.Select(a => a.IdCardNo).ToArray();
            if (ArrayUtils.IsNullOrEmpty(ids)) return;
            var items = await apiClient.GetUserTagsByIdCardNo(new UserTagsParam()
            {
                Ids = ids,
                TagTypes = tagTypes,
            });
            foreach (var item in array)
            {
                // Keys are matched on the card number exactly as given. Objects without a card
                // number or a match keep their Tags.
                if (item.IdCardNo != null && items.TryGetValue(item.IdCardNo, out var tags))
                    item.Tags = tags;
            }
        }

        #region 实名查询API

        public async Task<RealNameInfo> IdCardNameAsycn(string name, string idCardNo)
        {
            // Prepares the shared client, then builds a relative GET URL with both values
            // URL-encoded, so a space in the name becomes "+".
            ALPrepare.PrepareRequest(_httpClient, _httpContextAccessor);
            var url = $"/platform/api/internal/Legion/idCardName?name={WebUtility.UrlEncode(name)}&idCardNo={WebUtility.UrlEncode(idCardNo)}";
            // GetStringAsync throws HttpRequestException on a non-success status, so no
            // RealNameInfo is returned in that case.
            string str = await _httpClient.GetStringAsync(url);
            return str.ToObject<RealNameInfo>();
        }

        public async Task<RealNameInfo> BankCardAsync(string name, string idCardNo, string bankCard)
        {
            ALPrepare.PrepareRequest(_httpClient, _httpContextAccessor);
            // Same flow as IdCardNameAsycn, with the bank card number added as a third encoded
            // query value.
            var url = $"/platform/api/internal/Legion/bankCard?name={WebUtility.UrlEncode(name)}&idCardNo={WebUtility.UrlEncode(idCardNo)}&bankCard={WebUtility.UrlEncode(bankCard)}";
            string str = await _httpClient.GetStringAsync(url);
            return str.ToObject<RealNameInfo>();
        }

        #endregion



        public Task<Guid[]> GetProviderIds()
        {
            // If the response body is blank, GetAsync returns null rather than an empty array.
            return GetAsync<Guid[]>("/platform/api/internal/Legion/getProviderIds");
        }

        #region request

        /// <summary>
        /// A non-success status makes GetStringAsync throw. A blank body returns default(T), which
        /// is null for reference types.
        /// </summary>
        private async Task<T> GetAsync<T>(string path)
        {
            ALPrepare.PrepareRequest(_httpClient, _httpContextAccessor);
            var result = await _httpClient.GetStringAsync(path);
            if (!string.IsNullOrWhiteSpace(result))
            {
                return result.ToObject<T>();
            }
            return default;
        }

        /// <summary>
        /// A null param posts with no body at all, and any other param is sent as UTF-8 JSON via
        /// ToJson.
        /// </summary>
        private async Task<R> PostAsync<R>(string path, object param)
        {
            ALPrepare.PrepareRequest(_httpClient, _httpContextAccessor);
            HttpContent content = null;
            if (param is not null)
            {
                content = new StringContent(param.ToJson(), Encoding.UTF8, "application/json");
            }
            var result = await _httpClient.PostAsync(path, content);
            // The body is read before the status check, so it is available for the exception
            // message.
            var str = await result.Content.ReadAsStringAsync();
            if (result.IsSuccessStatusCode)
            {
                return str.ToObject<R>();
            }
            // The exception message is the status reason phrase. The body is used only when
            // ReasonPhrase is null.
            throw new Exception(result.ReasonPhrase ?? str);
        }
        #endregion
    }
}
