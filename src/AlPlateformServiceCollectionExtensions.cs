/*
 * Registers the platform client by binding a caller-supplied callback to
 * AlPlateformServiceSettings through the options system and adding AlPlateformClient as a typed
 * HTTP client, then returns the same collection so calls can chain.
 */
using Microsoft.Extensions.DependencyInjection;
using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 导入服务依赖项
    /// </summary>
    public static class AlPlateformServiceCollectionExtensions
    {
        /// <summary>
        /// 注入平台服务
        /// </summary>
        /// <param name="services">依赖项</param>
        /// <param name="options">配置平台服务对象</param>
        public static IServiceCollection AddAlPlateformClient(this IServiceCollection services, Action<AlPlateformServiceSettings> options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }
            // The callback is not run here; the options system invokes it when the settings are
            // first resolved.
            services.Configure<AlPlateformServiceSettings>(option =>
            {
                options(option);
            });
            // Each resolved AlPlateformClient receives an HttpClient from the HTTP client factory.
            services.AddHttpClient<AlPlateformClient>();
            return services;
        }
    }
}
