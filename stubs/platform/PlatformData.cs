// Stand-in for the platform's data: what the platform stand-in (Program.cs) answers from. It is
// read from the JSON file given at its start; change logs and ID cards sent to it are kept in
// memory only.
using System;
using System.Collections.Generic;
using RALNOZA.Base.Client;
using RALNOZA.Utils;

namespace PlatformStub
{
    public class PlatformData
    {
        public List<Users> Users { get; set; } = new();
        public List<Roles> Roles { get; set; } = new();
        public List<OrganizationUnits> OrganizationUnits { get; set; } = new();
        public List<UserOrganizationUnits> UserOrganizationUnits { get; set; } = new();
        public List<IdCardNoDto> IdCards { get; set; } = new();
        public List<BankInfo> Banks { get; set; } = new();
        public List<EmergencyContactInfo> EmergencyContacts { get; set; } = new();
        public List<EmployeeEvent> Events { get; set; } = new();
        public List<BlackUserInfo> BlackList { get; set; } = new();
        public List<ImUser> ImUsers { get; set; } = new();
        public List<Providers> Providers { get; set; } = new();
        /// <summary>User id → tags.</summary>
        public Dictionary<string, TagInfo[]> UserTags { get; set; } = new();
        /// <summary>ID card number → tags.</summary>
        public Dictionary<string, TagInfo[]> IdCardTags { get; set; } = new();
        public List<Area> Areas { get; set; } = new();
        public List<DataDictionaryDto> Dictionaries { get; set; } = new();
        /// <summary>Field names under permission control.</summary>
        public List<string> PermissionFields { get; set; } = new();
        /// <summary>Fields granted to roles: RoleName and Property.</summary>
        public List<SysPermissionEntity> RolePermissions { get; set; } = new();
        public List<DataChangeLogsEntity> ChangeLogs { get; set; } = new();
    }
}
