/*
 * Pairs a Company with a Shop in one object, sent as the body of version 1 company registration
 * and update.
 */
using System.Runtime.Serialization;

namespace grepapi.Models
{
    [DataContract]
    public class CompanyInfo
    {
        public CompanyInfo() { }

        [DataMember(Name = "company")]
        public Company Company { get; set; }

        [DataMember(Name = "shop")]
        public Shop Shop { get; set; }

    }
}
