using Newtonsoft.Json;

namespace RALNOZA.Base.Client
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class UsersPagedResultDto 
    {
        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }
        
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
        
        [JsonProperty("totalPage")]
        public int TotalPage { get; set; }
        
        [JsonProperty("currPage")]
        public int CurrPage { get; set; }
        
        [JsonProperty("items")]
        public System.Collections.Generic.ICollection<Users> Items { get; set; }
    }
}
