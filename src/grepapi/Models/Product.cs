/*
 * Product exchanged as JSON with the marketplace API; ProductId is a Guid that the caller
 * generates before creation, and update and delete find the stored product by it, while CatalogId
 * places it in one of the company's catalogs.
 */
using System;
using System.Runtime.Serialization;

namespace grepapi.Models
{
    [DataContract]
    public class Product
    {
        public Product() { }

        [DataMember(Name = "productId")]
        public Guid ProductId { get; set; }

        [DataMember(Name = "shopId")]
        public long ShopId { get; set; }

        [DataMember(Name = "marketId")]
        public long MarketId { get; set; }

        [DataMember(Name = "catalogId")]
        public long CatalogId { get; set; }

        [DataMember(Name = "shopName")]
        public string ShopName { get; set; }

        /// <summary>
        /// Nullable; an id missing from Program.ProductCategories leaves the edit form's category
        /// box with no selection.
        /// </summary>
        [DataMember(Name = "categoryId")]
        public long? CategoryId { get; set; }

        [DataMember(Name = "brand")]
        public string Brand { get; set; }

        [DataMember(Name = "productName")]
        public string ProductName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Whole units; the edit form saves price text that is not a whole number, such as 12.50,
        /// as 0.
        /// </summary>
        [DataMember(Name = "price")]
        public long Price { get; set; }

        [DataMember(Name = "serialNo")]
        public string SerialNo { get; set; }

        [DataMember(Name = "manufacturerUrl")]
        public string ManufacturerUrl { get; set; }

        /// <summary>
        /// The name that ApiClient.UploadFile returns; the edit form's clear button sets it and
        /// HighResPicture to null.
        /// </summary>
        [DataMember(Name = "picture")]
        public string Picture { get; set; }

        [DataMember(Name = "pictureExt")]
        public string PictureExt { get; set; }

        [DataMember(Name = "pictureWidth")]
        public int PictureWidth { get; set; }

        [DataMember(Name = "pictureHeight")]
        public int PictureHeight { get; set; }

        [DataMember(Name = "highResPicture")]
        public string HighResPicture { get; set; }

        [DataMember(Name = "highResPictureExt")]
        public string HighResPictureExt { get; set; }

        [DataMember(Name = "highResWidth")]
        public int HighResWidth { get; set; }

        [DataMember(Name = "highResHeight")]
        public int HighResHeight { get; set; }

        [DataMember(Name = "available")]
        public int Available { get; set; }
    }
}
