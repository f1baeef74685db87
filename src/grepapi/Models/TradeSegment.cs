/*
 * Trade segment model with an ID and a name, filled from the version 2 trade-segment list; the
 * name starts empty.
 */
using System.Runtime.Serialization;

namespace grepapi.Models
{
    [DataContract]
    public class TradeSegment
     {
        [DataMember(Name = "segmentName")]
        public string SegmentName { get; set; } = "";
         
        public TradeSegment() { }

        [DataMember(Name = "segmentId")]
        public long SegmentId { get; set; }
     }
}
