/*
 * Shop exchanged as JSON with the marketplace API; Id comes from the server on creation and an
 * update finds the shop by it, and CatalogId links one of the company's catalogs.
 */
using System.Runtime.Serialization;

namespace grepapi.Models
{
    [DataContract]
    public class Shop
    {
        public Shop() { }

        [DataMember(Name = "id")]
        public long Id { get; set; }

        [DataMember(Name = "shopName")]
        public string ShopName { get; set; }

        [DataMember(Name = "customerMobile")]
        public string CustomerMobile { get; set; }

        [DataMember(Name = "shopWeb")]
        public string ShopWeb { get; set; }

        [DataMember(Name = "pathComments")]
        public string PathComments { get; set; }

        [DataMember(Name = "telegram")]
        public string Telegram { get; set; }

        [DataMember(Name = "pathLink")]
        public string PathLink { get; set; }

        /// <summary>
        /// The shop form saves its profile choice here; picking the second profile gives 2 in
        /// ShopTests.
        /// </summary>
        [DataMember(Name = "shopType")]
        public int ShopType { get; set; }

        [DataMember(Name = "marketId")]
        public long? MarketId { get; set; }

        [DataMember(Name = "catalogId")]
        public long CatalogId { get; set; }

        [DataMember(Name = "tradeSegmentId")]
        public long TradeSegmentId { get; set; }

        /// <summary>
        /// Name that the file upload returns for the location picture, with its extension in
        /// LocationPicExt.
        /// </summary>
        [DataMember(Name = "locationPic")]
        public string LocationPic { get; set; }

        [DataMember(Name = "locationPicExt")]
        public string LocationPicExt { get; set; }
    }
}
