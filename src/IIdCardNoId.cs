using RALNOZA.Utils;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// IIdCardNoId
    /// </summary>
    public interface IIdCardNoId
    {
        /// <summary>
        /// IdCardNoId
        /// </summary>
        public string IdCardNoId { get; set; }

        /// <summary>
        /// Card
        /// </summary>
        IdCard Card { get; set; }
    }
}
