/*
 * Category model with an ID and a name; the name starts as an empty string, not null.
 */
using System.Runtime.Serialization;

namespace grepapi.Models
{
    [DataContract]
    public class ProductCategory
     {
        public ProductCategory() { }

        [DataMember(Name = "categoryId")]
        public long CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string CategoryName { get; set; } = "";
     }
}
