/*
 * One market of the reference list that Program.MarketList holds; the tests expect ProfileType
 * values 1, 2 and 3 across the list.
 */
using System.Runtime.Serialization;

namespace grepapi.Models
{
    [DataContract]
    public class MarketBrief
    {
        public MarketBrief() { }

        [DataMember(Name = "marketId")]
        public long MarketId { get; set; }

        [DataMember(Name = "marketName")]
        public string MarketName { get; set; }

        [DataMember(Name = "profileType")]
        public long ProfileType { get; set; }
    }
}
