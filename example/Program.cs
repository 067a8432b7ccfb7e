// The one short example of a host: it registers AlPlateformClient as an application does, fills
// objects of its own from the platform and Redis, and prints them.
// Usage: dotnet run --project example -- <platform url> <MongoDB connection string> <Redis address>
using System;
using Example;
using FreeRedis;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using MongoDB.Driver;
using RALNOZA.Base.Client;
using RALNOZA.Utils;

var services = new ServiceCollection();
services.AddLogging(logging => logging.AddConsole().SetMinimumLevel(LogLevel.Warning));
services.AddHttpContextAccessor();
services.AddSingleton(new MongoClient(args[1]).GetDatabase("example"));
services.AddSingleton(new RedisClient(args[2]));
services.AddAlPlateformClient(o => o.Url = args[0]);
var client = services.BuildServiceProvider().GetRequiredService<AlPlateformClient>();

var employees = new[]
{
    new Employee { IdCardNo = "110101199003070011", CityName = "深圳市" },
    new Employee { IdCardNo = "31010419920815002X", CityName = "天津市" },
};
await client.SetBankListAsync(employees);
await client.SetCityInfo(employees);
await client.SetUserIdCardInfo(employees);
Console.WriteLine(employees.ToJson(true));
