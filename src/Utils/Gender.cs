namespace RALNOZA.Utils
{
    /// <summary>
    /// 性别
    /// </summary>
    public enum Gender
    {
        男,
        女,
    }
}
