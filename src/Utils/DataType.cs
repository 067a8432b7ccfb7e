namespace RALNOZA.Utils
{
    /// <summary>
    /// 数据字典类型
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 民族
        /// </summary>
        Nation,

        /// <summary>
        /// 学历
        /// </summary>
        Education,

        /// <summary>
        /// 银行
        /// </summary>
        Bank,
    }
}
