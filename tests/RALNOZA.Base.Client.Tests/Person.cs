/*
 * A test object carrying the keys the JobTests calls read (IdCardNo, IdCardNoId, EventId, DataId,
 * CityName) and the properties those calls are expected to fill, such as BankInfo, Events, Tags or
 * CityId.
 */
using System;
using RALNOZA.Utils;

namespace RALNOZA.Base.Client.Tests
{
    /// <summary>
    /// A caller's object keyed by ID card number, to be filled by the client.
    /// </summary>
    public class Person : IIdCard, IIdCardNoId, IBankCard, IEmergencyContact, IEvent, IEventId, IBlackUserInfo, ITagByIdCardNo, IDataChangeLogs, ICity
    {
        public string IdCardNo { get; set; }
        public IdCard Card { get; set; }
        public string IdCardNoId { get; set; }
        public BankInfo[] BankInfo { get; set; }
        public EmergencyContactInfo[] EmergencyContactInfo { get; set; }
        /// <summary>
        /// A non-nullable Guid, so a Person made without one holds Guid.Empty.
        /// </summary>
        public Guid EventId { get; set; }
        public EmployeeEvent[] Events { get; set; }
        public BlackUserInfo BlackUserInfo { get; set; }
        public TagInfo[] Tags { get; set; }
        public string DataId { get; set; }
        public DataChangeLogsEntity[] DataChangeLogs { get; set; }
        public string CityName { get; set; }
        public int? CityId { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }
}
