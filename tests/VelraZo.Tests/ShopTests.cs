/*
 * Drives ShopForm against the server that StandIn starts, with a fresh company and catalog per
 * test: creating a shop after choosing catalog, profile, market and segment, updating it,
 * uploading a location picture, and refusing a new shop while a required choice is missing.
 */
using grepapi.Models;
using static VelraZo.Tests.StandIn;

namespace VelraZo.Tests;

[Collection("StandIn")]
public class ShopTests
{
    private readonly Catalog catalog;

    public ShopTests()
    {
        RegisterCompany();
        catalog = ApiClient.CreateCatalog(new Catalog { CatalogName = "Инструмент" });
    }

    private static ShopForm ShowNewShop()
    {
        var form = new ShopForm();
        form.Show();
        // RegisterShopBtn switches the form into entering a new shop.
        Find<Button>(form, "RegisterShopBtn").PerformClick();
        return form;
    }

    [Fact]
    public void NewShopIsCreatedUpdatedAndShowsItsMarket()
    {
        using var form = ShowNewShop();
        var markets = Find<ComboBox>(form, "MarketBox");
        Assert.True(markets.Visible);
        // The market box stays disabled until a profile is chosen, and then lists that profile's
        // markets.
        Assert.False(markets.Enabled);
        Find<ComboBox>(form, "ProfileTypeCombo").SelectedIndex = 1;
        Assert.True(markets.Enabled);
        Assert.Equal(new[] { "ТЦ «Центральный»", "ТЦ «Радуга»" }, markets.Items.Cast<string>());
        markets.SelectedIndex = 1;
        Find<ComboBox>(form, "catalogComboBox").SelectedIndex = 0;
        Find<ComboBox>(form, "shopSegmentComboBox").SelectedIndex = 0;
        Find<TextBox>(form, "ShopNameBox").Text = "Инструмент на Тверской";
        Find<TextBox>(form, "CustomerMobileBox").Text = "9161234567";
        Find<TextBox>(form, "ShopWebBox").Text = "tools.example";
        Find<Button>(form, "SaveNewShopBtn").PerformClick();

        var shop = ApiClient.GetShops().Single();
        // Profile index 1 is saved as ShopType 2, and the second market listed, ТЦ «Радуга», has
        // id 4 in the server's reference data.
        Assert.Equal((2, 4L, catalog.CatalogId, Program.TradeSegments[0].SegmentId),
            (shop.ShopType, shop.MarketId.Value, shop.CatalogId, shop.TradeSegmentId));
        Assert.Equal(("+79161234567", "http://tools.example"), (shop.CustomerMobile, shop.ShopWeb));

        Find<TextBox>(form, "ShopNameBox").Text = "Инструмент на Арбате";
        Find<Button>(form, "UpdateShopBtn").PerformClick();
        Assert.Equal("Инструмент на Арбате", ApiClient.GetShops().Single().ShopName);

        var marketName = Find<TextBox>(form, "MarketNameBox");
        Find<Button>(form, "RegisterShopBtn").PerformClick();
        Assert.True(markets.Visible && !marketName.Visible);
        var grid = Find<DataGridView>(form, "dataGridView1");
        // Clearing the current cell first makes selecting row 0 a change of current cell, so the
        // form shows that shop.
        grid.CurrentCell = null;
        grid.CurrentCell = grid.Rows[0].Cells[1];
        // A selected shop shows its market as read-only text in place of the combo box.
        Assert.True(marketName.Visible && marketName.ReadOnly && !markets.Visible);
        Assert.Equal("ТЦ «Радуга»", marketName.Text);
    }

    [Fact]
    public void LocationPictureIsUploadedSavedAndShownAgain()
    {
        // With no shop yet, choosing a picture shows nothing.
        using (var empty = new ShopForm())
        {
            empty.Show();
            Find<TabControl>(empty, "tabControl1").SelectedIndex = 1;
            ChooseFile(Find<Button>(empty, "ImgBtn"), Picture(100, 100));
            Assert.Null(Find<PictureBox>(empty, "shopLocationBox").Image);
        }
        ApiClient.CreateShop(new Shop
        {
            ShopName = "Инструмент", CustomerMobile = "+79161234567", MarketId = 1,
            CatalogId = catalog.CatalogId, TradeSegmentId = Program.TradeSegments[0].SegmentId
        });
        using (var form = new ShopForm())
        {
            form.Show();
            Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
            ChooseFile(Find<Button>(form, "ImgBtn"), Picture(100, 100));
            Find<Button>(form, "UpdateShopBtn").PerformClick();
        }
        Assert.Equal("png", ApiClient.GetShops().Single().LocationPicExt);

        using var again = new ShopForm();
        again.Show();
        // Reopened, the form shows the location picture at 800×600 though a 100×100 file was
        // chosen.
        Assert.Equal(new Size(800, 600), Find<PictureBox>(again, "shopLocationBox").Image.Size);
    }

    [Fact]
    public void NewShopWithoutCatalogProfileMarketOrSegmentIsRefused()
    {
        using var form = ShowNewShop();
        var save = Find<Button>(form, "SaveNewShopBtn");
        // Each click is refused with the first missing choice, in the order catalog, profile,
        // market, segment.
        Assert.Equal("Необходимо выбрать каталог", AnswerMessageBox(save));
        Find<ComboBox>(form, "catalogComboBox").SelectedIndex = 0;
        Assert.Equal("Необходимо выбрать тип магазина", AnswerMessageBox(save));
        Find<ComboBox>(form, "ProfileTypeCombo").SelectedIndex = 0;
        Assert.Equal("Необходимо выбрать рынок", AnswerMessageBox(save));
        Find<ComboBox>(form, "MarketBox").SelectedIndex = 0;
        Assert.Equal("Необходимо выбрать сегмент торговли", AnswerMessageBox(save));
        // No refused attempt created a shop.
        Assert.Empty(ApiClient.GetShops());
    }
}
