/*
 * Company record exchanged as JSON with the marketplace API; every DataMember name is its property
 * name in camelCase.
 */
using System.Runtime.Serialization;

namespace grepapi.Models
{
    [DataContract]
    public class Company
    {
        public Company() { }

        [DataMember(Name = "companyId")]
        public long CompanyId { get; set; }

        [DataMember(Name = "inn")]
        public string Inn { get; set; }

        [DataMember(Name = "companyName")]
        public string CompanyName { get; set; }

        [DataMember(Name = "businessMobile")]
        public string BusinessMobile { get; set; }

        [DataMember(Name = "companyType")]
        public int CompanyType { get; set; }

        [DataMember(Name = "businessEmail")]
        public string BusinessEmail { get; set; }

        [DataMember(Name = "businessAddress")]
        public string BusinessAddress { get; set; }

        [DataMember(Name = "friendInn")]
        public string FriendInn { get; set; }

        [DataMember(Name = "friendPhone")]
        public string FriendPhone { get; set; }

        /// <summary>
        /// Set by the server at registration along with CompanyId; the tests copy both into
        /// Program.Config, and a wrong value there makes ApiClient calls throw.
        /// </summary>
        [DataMember(Name = "companyPassword")]
        public string CompanyPassword { get; set; }
    }
}
