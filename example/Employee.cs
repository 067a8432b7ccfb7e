/*
 * Implements the client's IIdCard, IBankCard and ICity so AlPlateformClient's Set calls in
 * Program.cs can write card, bank and city data into these properties.
 */
using RALNOZA.Base.Client;
using RALNOZA.Utils;

namespace Example
{
    /// <summary>
    /// The host's own object, filled by AlPlateformClient.
    /// </summary>
    public class Employee : IIdCard, IBankCard, ICity
    {
        public string IdCardNo { get; set; }
        public IdCard Card { get; set; }
        public BankInfo[] BankInfo { get; set; }
        public string CityName { get; set; }
        public int? CityId { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }
}
