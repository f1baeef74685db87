/*
 * Catalog model holding its ID, name and owning company ID; the camelCase DataMember names apply
 * to DataContract serializers.
 */
using System.Runtime.Serialization;

namespace grepapi.Models
{
    [DataContract]
    public class Catalog
    {
        [DataMember(Name = "catalogId")]
        public long CatalogId { get; set; }

        [DataMember(Name = "catalogName")]
        public string CatalogName { get; set; }

        [DataMember(Name = "companyId")]
        public long CompanyId { get; set; }
    }


}
