// Part of the platform stand-in: one area of the area tree, with the adcode of its parent.
using RALNOZA.Base.Client;

namespace PlatformStub
{
    public class Area : AreaModelCsDistrict
    {
        public string Parent { get; set; }
    }
}
