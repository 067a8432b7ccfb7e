// Part of the platform stand-in: the body of getIdCardNoStatus.
using RALNOZA.Utils;

namespace PlatformStub
{
    public record StatusQuery(string IdCard, EventType[] Arr, EventType[] No);
}
