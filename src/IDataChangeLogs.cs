/*
 * Pairs a string data identifier with the array of change log entities recorded for it.
 */
namespace RALNOZA.Base.Client
{
    public interface IDataChangeLogs
    {
        public string DataId { get; set; }

        public DataChangeLogsEntity[] DataChangeLogs { get; set; }
    }
}
