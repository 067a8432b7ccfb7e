/*
 * Client for the platform's internal Legion endpoints, where each public method names one endpoint
 * and its reply type and then hands off to SendAsync. SendAsync uses ALPrepare to copy the current
 * request's Authorization header onto the shared HttpClient. It sends a GET with a query string or
 * a POST with the body as JSON, and parses the reply text into the requested type. Call Init with
 * the accessor first, because until then the header is cleared and none is sent.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using RALNOZA.Api.Core;
using RALNOZA.Utils;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 平台内部接口（/platform/api/internal/Legion/）
    /// </summary>
    public class ApiClient
    {
        private const string BasePath = "/platform/api/internal/Legion/";

        private readonly string _baseUrl;
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Null until Init runs, and requests then go out without Authorization.
        /// </summary>
        private IHttpContextAccessor _httpContextAccessor;

        public ApiClient(string baseUrl, HttpClient httpClient)
        {
            // Trimming the trailing slash avoids a double slash before BasePath; a null URL stays
            // null and the request path then starts at BasePath.
            _baseUrl = baseUrl?.TrimEnd('/');
            _httpClient = httpClient;
        }

        /// <summary>
        /// 设置当前请求上下文，每次请求前由 ALPrepare 带上它的 Authorization
        /// </summary>
        public void Init(IHttpContextAccessor httpContextAccessor)
        {
            _httpContextAccessor = httpContextAccessor;
        }

        /// <summary>
        /// The id is percent-encoded; null encodes to null, which leaves "dataId=" empty.
        /// </summary>
        public Task<ICollection<DataChangeLogsEntity>> DataLogsAllAsync(string dataId)
            => SendAsync<ICollection<DataChangeLogsEntity>>(HttpMethod.Get, "dataLogs?dataId=" + WebUtility.UrlEncode(dataId), null);

        /// <summary>
        /// The ids go out as a JSON array in the POST body.
        /// </summary>
        public Task<ICollection<DataChangeLogsEntity>> GetListByDataIdsAsync(IEnumerable<string> dataIds)
            => SendAsync<ICollection<DataChangeLogsEntity>>(HttpMethod.Post, "getListByDataIds", dataIds);

        /// <summary>
        /// The reply is read as object and dropped, so only a failed status matters here.
        /// </summary>
        public Task DataLogsAsync(DataChangeLogsEntity body)
            => SendAsync<object>(HttpMethod.Post, "dataLogs", body);

        public Task<ICollection<string>> GetUserIdCardAsync(IdCard body)
            => SendAsync<ICollection<string>>(HttpMethod.Post, "getUserIdCard", body);

        public Task<ICollection<BankInfo>> ListBankAsync(IEnumerable<string> idCardNos)
            => SendAsync<ICollection<BankInfo>>(HttpMethod.Post, "listBank", idCardNos);

        public Task<ICollection<BankInfo>> ListsBankAsync(IEnumerable<string> idCardNos)
            => SendAsync<ICollection<BankInfo>>(HttpMethod.Post, "listsBank", idCardNos);

        public Task<ICollection<EmergencyContactInfo>> ListEmergencyContactAsync(IEnumerable<string> idCardNos)
            => SendAsync<ICollection<EmergencyContactInfo>>(HttpMethod.Post, "listEmergencyContact", idCardNos);

        public Task<ICollection<Users>> GetUserAsync(IEnumerable<Guid> ids)
            => SendAsync<ICollection<Users>>(HttpMethod.Post, "getUser", ids);

        public Task<ICollection<Guid>> GetUserIdAsync(UsersDto body)
            => SendAsync<ICollection<Guid>>(HttpMethod.Post, "getUserId", body);

        /// <summary>
        /// Both values are encoded, so non-ASCII keywords such as city names travel as
        /// percent-encoded UTF-8.
        /// </summary>
        public Task<ICollection<AreaModelCs>> GetAllAsync(string keywords, string subdistrict)
            => SendAsync<ICollection<AreaModelCs>>(HttpMethod.Get, $"area?keywords={WebUtility.UrlEncode(keywords)}&subdistrict={WebUtility.UrlEncode(subdistrict)}", null);

        public Task<ICollection<EmployeeEvent>> EventListAsync(EventParams body)
            => SendAsync<ICollection<EmployeeEvent>>(HttpMethod.Post, "eventList", body);

        public Task<ICollection<string>> GetPermissionAsync(IEnumerable<string> roles)
            => SendAsync<ICollection<string>>(HttpMethod.Post, "getPermission", roles);

        public Task<ICollection<BlackUserInfo>> BlackListAsync(IEnumerable<string> idCardNos)
            => SendAsync<ICollection<BlackUserInfo>>(HttpMethod.Post, "blackList", idCardNos);

        public Task<ICollection<ImUser>> GetImUserAsync(IEnumerable<Guid?> ids)
            => SendAsync<ICollection<ImUser>>(HttpMethod.Post, "getImUser", ids);

        public Task<ICollection<Providers>> GetProvidersAsync(IEnumerable<Guid> ids)
            => SendAsync<ICollection<Providers>>(HttpMethod.Post, "getProviders", ids);

        public Task<IDictionary<string, TagInfo[]>> GetUserTagsAsync(UserTagsParam body)
            => SendAsync<IDictionary<string, TagInfo[]>>(HttpMethod.Post, "getUserTags", body);

        public Task<IDictionary<string, TagInfo[]>> GetUserTagsByIdCardNo(UserTagsParam body)
            => SendAsync<IDictionary<string, TagInfo[]>>(HttpMethod.Post, "getUserTagsByIdCardNo", body);

        private async Task<T> SendAsync<T>(HttpMethod method, string path, object body)
        {
            // Must run before sending because the header lives on the client's default headers,
            // not on this request.
            ALPrepare.PrepareRequest(_httpClient, _httpContextAccessor);
            using var request = new HttpRequestMessage(method, _baseUrl + BasePath + path);
            // GET calls pass null, so they carry no content.
            if (body is not null)
            {
                request.Content = new StringContent(body.ToJson(), Encoding.UTF8, "application/json");
            }
            using var response = await _httpClient.SendAsync(request);
            // Read before the status check so the text can serve as the error message.
            var str = await response.Content.ReadAsStringAsync();
            // 与 AlPlateformClient.PostAsync 一样：非成功状态抛出，消息为 ReasonPhrase，没有时为响应内容
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(response.ReasonPhrase ?? str);
            }
            // Empty or whitespace replies give default, which is null for these collection and
            // dictionary types.
            return string.IsNullOrWhiteSpace(str) ? default : str.ToObject<T>();
        }
    }
}
