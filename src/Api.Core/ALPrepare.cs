/*
 * ApiClient.SendAsync calls this before each send, so the shared HttpClient carries the header of
 * the request being served.
 */
using System.Net.Http;
using Microsoft.AspNetCore.Http;

namespace RALNOZA.Api.Core
{
    /// <summary>
    /// 请求平台前的准备
    /// </summary>
    public static class ALPrepare
    {
        /// <summary>
        /// 把当前请求的 Authorization 头带到 HttpClient 上，替换上一次留下的；
        /// 没有当前请求时不带
        /// </summary>
        public static void PrepareRequest(HttpClient httpClient, IHttpContextAccessor httpContextAccessor)
        {
            // Removing first keeps an earlier call's header out of a call made without a current
            // request.
            httpClient.DefaultRequestHeaders.Remove("Authorization");
            var authorization = httpContextAccessor?.HttpContext?.Request.Headers.Authorization.ToString();
            if (!string.IsNullOrEmpty(authorization))
            {
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", authorization);
            }
        }
    }
}
