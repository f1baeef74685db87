/*
 * Flattens a Shop into a row of its ID, name, path link and market name, the name found by
 * MarketId in Program.MarketList.
 */
using System.Linq;

namespace grepapi.Models
{
    public class ShopLink
    {
        public ShopLink() { }

        public ShopLink(Shop shop)
        {
            this.Id = shop.Id;
            this.ShopName = shop.ShopName;
            // With no matching market mb is null and MarketName stays empty; Program.MarketList
            // must already be loaded, as FirstOrDefault throws on a null source.
            var mb = VelraZo.Program.MarketList.FirstOrDefault(m => m.MarketId == shop.MarketId);
            MarketName = "";

            if (mb is not null)
            {
                this.MarketName = mb.MarketName;
            }

            this.PathLink = shop.PathLink;
        }

        public long Id { get; set; }
        public string ShopName { get; set; }
        public string MarketName { get; set; }
        public string PathLink { get; set; }
    }
}
