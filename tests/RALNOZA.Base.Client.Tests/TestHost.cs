/*
 * Builds an AlPlateformClient through dependency injection, the same way a host would, with
 * RecordingHandler as the primary HTTP handler. The PlatformStub app is started only on the first
 * call and serves every client made afterwards. The Mongo database and Redis address default to
 * port 1 on loopback, where these tests start no server.
 */
using System;
using System.IO;
using System.Linq;
using FreeRedis;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using MongoDB.Driver;

namespace RALNOZA.Base.Client.Tests
{
    /// <summary>
    /// Builds AlPlateformClient as a host does, against the platform stand-in started once with
    /// stubs/sample-data.json.
    /// </summary>
    public static class TestHost
    {
        /// <summary>
        /// Lazy starts the app once even when tests run in parallel. Binding to port 0 means the
        /// real address can only be read from app.Urls after Start.
        /// </summary>
        private static readonly Lazy<string> PlatformUrl = new(() =>
        {
            var app = PlatformStub.Program.Create("http://127.0.0.1:0", Path.Combine(AppContext.BaseDirectory, "sample-data.json"));
            app.Start();
            return app.Urls.First();
        });

        public static AlPlateformClient Create(out RecordingHandler handler, IHttpContextAccessor accessor = null,
            IMongoDatabase mongo = null, string redis = "127.0.0.1:1")
        {
            // C# does not allow an out parameter inside a lambda, so the local copy is what the
            // handler factory captures.
            var recording = handler = new RecordingHandler();
            var services = new ServiceCollection();
            services.AddLogging();
            services.AddSingleton(accessor ?? new HttpContextAccessor());
            services.AddSingleton(mongo ?? new MongoClient("mongodb://127.0.0.1:1").GetDatabase("test"));
            services.AddSingleton(new RedisClient(redis));
            services.AddAlPlateformClient(o => o.Url = PlatformUrl.Value);
            // Registering the typed client again replaces its primary handler with this recording
            // instance, so every request made by the returned client is recorded in the handler
            // given to the caller.
            services.AddHttpClient<AlPlateformClient>().ConfigurePrimaryHttpMessageHandler(() => recording);
            return services.BuildServiceProvider().GetRequiredService<AlPlateformClient>();
        }
    }
}
