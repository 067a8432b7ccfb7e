namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 城市接口
    /// </summary>
    public interface ICity
    {

        /// <summary>
        /// 城市名
        /// </summary>
        public string CityName { get; set; }
        /// <summary>
        /// 城市Id
        /// </summary>
        public int? CityId { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
    }
}
