/*
 * Drives MainForm and EditForm against the server that StandIn starts: each test registers a fresh
 * company with one catalog, so products and catalogs start empty, then checks what the forms list,
 * filter, save and delete through ApiClient.
 */
using grepapi.Models;
using static VelraZo.Tests.StandIn;

namespace VelraZo.Tests;

[Collection("StandIn")]
public class ProductTests
{
    private readonly Catalog catalog;

    public ProductTests()
    {
        // A new company per test keeps products of earlier tests out of the catalog and grid.
        RegisterCompany();
        catalog = ApiClient.CreateCatalog(new Catalog { CatalogName = "Инструмент" });
    }

    /// <summary>
    /// Creates the product straight through ApiClient in this test's catalog, with the first loaded
    /// category, and returns it so a test can change and update it.
    /// </summary>
    private Product CreateProduct(string name, string description, long price = 100)
    {
        var product = new Product
        {
            ProductId = Guid.NewGuid(), CatalogId = catalog.CatalogId, ProductName = name,
            Description = description, Price = price, CategoryId = Program.ProductCategories[0].CategoryId
        };
        ApiClient.CreateProduct(product);
        return product;
    }

    private static MainForm ShowMainForm(int catalogIndex)
    {
        var form = new MainForm();
        form.Show();
        // Selecting a catalog index loads its products into the grid; -1 leaves none selected.
        Find<ListBox>(form, "CatalogListBox").SelectedIndex = catalogIndex;
        return form;
    }

    private static string[] GridNames(Form form)
    {
        // Product names from column 1 of the grid, skipping the empty new-row line.
        return Find<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>()
            .Where(r => !r.IsNewRow).Select(r => (string)r.Cells[1].Value).ToArray();
    }

    [Fact]
    public void CatalogsAreListedAndANewOneIsCreatedSelectedAndLoaded()
    {
        // Created before the form opens, so the list starts with this one catalog and the grid
        // checks below have a product to show.
        CreateProduct("Дрель", "Ударная");
        using var form = ShowMainForm(-1);
        var list = Find<ListBox>(form, "CatalogListBox");
        Assert.Equal(new[] { "Инструмент" }, list.Items.Cast<string>());

        Find<TextBox>(form, "NewCatalogNameBox").Text = "Крепёж";
        Find<Button>(form, "CreateCatalogBtn").PerformClick();

        Assert.Equal(new[] { "Инструмент", "Крепёж" }, ApiClient.GetCompanyCatalogs().Select(c => c.CatalogName));
        // The new catalog is selected at once and, having no products, leaves the grid empty.
        Assert.Equal("Крепёж", list.SelectedItem);
        Assert.Empty(GridNames(form));

        // Switching back and forth checks that each selection reloads the grid rather than keeping
        // the last list.
        list.SelectedIndex = 0;
        Assert.Equal(new[] { "Дрель" }, GridNames(form));
        list.SelectedIndex = 1;
        Assert.Empty(GridNames(form));
        list.SelectedIndex = 0;
        Assert.Equal(new[] { "Дрель" }, GridNames(form));
    }

    [Fact]
    public void ProductsOfTheChosenCatalogAreListedAndFiltered()
    {
        CreateProduct("Дрель", "Ударная");
        CreateProduct("Перфоратор", "Мощнее, чем дрель");
        CreateProduct("Молоток", "Стальной");
        using var form = ShowMainForm(0);
        Assert.Equal(new[] { "Дрель", "Перфоратор", "Молоток" }, GridNames(form));

        // Upper-case keyword: the filter matches Дрель by name and Перфоратор by its description,
        // so it ignores case and looks at both fields.
        Find<TextBox>(form, "KeywordBox").Text = "ДРЕЛЬ";
        Find<Button>(form, "FilterBtn").PerformClick();
        Assert.Equal(new[] { "Дрель", "Перфоратор" }, GridNames(form));

        Find<Button>(form, "ClearFilterBtn").PerformClick();
        Assert.Equal(new[] { "Дрель", "Перфоратор", "Молоток" }, GridNames(form));
    }

    [Fact]
    public void AddedProductIsSavedWithItsFields()
    {
        using var form = ShowMainForm(0);
        // AddProductBtn opens EditForm modally, so its fields are filled from a timer that runs
        // inside that modal loop; the timer must be set up before the click.
        using var timer = WhenOpen(f => f is EditForm, edit =>
        {
            Find<TextBox>(edit, "ProductNameBox").Text = "Уровень";
            Find<TextBox>(edit, "ProductDescriptionBox").Text = "Пузырьковый, 60 см";
            Find<TextBox>(edit, "priceBox").Text = "1500";
            Find<ComboBox>(edit, "ProductCategoryBox").SelectedIndex = 1;
            Find<TextBox>(edit, "BrandBox").Text = "Зубр";
            Find<TextBox>(edit, "ManUrlBox").Text = "zubr.example";
            Find<Button>(edit, "CreateProductBtn").PerformClick();
        });
        Find<Button>(form, "AddProductBtn").PerformClick();

        var product = ApiClient.GetProducts(catalog.CatalogId).Single();
        Assert.Equal(("Уровень", "Пузырьковый, 60 см", 1500L, "Зубр", "http://zubr.example"),
            (product.ProductName, product.Description, product.Price, product.Brand, product.ManufacturerUrl));
        // Index 1 of the category box maps to the second loaded category.
        Assert.Equal(Program.ProductCategories[1].CategoryId, product.CategoryId);
        Assert.Equal(new[] { "Уровень" }, GridNames(form));
    }

    [Fact]
    public void PriceThatIsNotAWholeNumberIsSavedAsZero()
    {
        // With CatalogId and no CurrentProduct the edit form creates a product.
        using var edit = new EditForm { CatalogId = catalog.CatalogId };
        edit.Show();
        Find<TextBox>(edit, "ProductNameBox").Text = "Уровень";
        Find<TextBox>(edit, "priceBox").Text = "12.50";
        Find<Button>(edit, "CreateProductBtn").PerformClick();

        Assert.Equal(0, ApiClient.GetProducts(catalog.CatalogId).Single().Price);
    }

    [Fact]
    public void EditedProductShowsItsFieldsAndSavesTheChanges()
    {
        CreateProduct("Дрель", "Ударная", 4990);
        using var edit = new EditForm { CurrentProduct = ApiClient.GetProducts(catalog.CatalogId).Single() };
        edit.Show();
        Assert.Equal("Дрель", Find<TextBox>(edit, "ProductNameBox").Text);
        Assert.Equal("4990", Find<TextBox>(edit, "priceBox").Text);
        Assert.Equal(Program.ProductCategories[0].CategoryName, Find<ComboBox>(edit, "ProductCategoryBox").SelectedItem);

        // CategoryId 999 is not in the loaded list, so no category is selected.
        using (var unknownCategory = new EditForm { CurrentProduct = new Product { ProductName = "Дрель", CategoryId = 999 } })
        {
            unknownCategory.Show();
            Assert.Equal(-1, Find<ComboBox>(unknownCategory, "ProductCategoryBox").SelectedIndex);
        }

        Find<TextBox>(edit, "ProductNameBox").Text = "Дрель-шуруповёрт";
        Find<TextBox>(edit, "priceBox").Text = "5490";
        Find<Button>(edit, "UpdateProductBtn").PerformClick();

        var product = ApiClient.GetProducts(catalog.CatalogId).Single();
        Assert.Equal(("Дрель-шуруповёрт", 5490L), (product.ProductName, product.Price));
    }

    [Fact]
    public void ProductPictureIsLoadedFromStorageAndClearedWithItsHighResCopy()
    {
        var product = CreateProduct("Дрель", "Ударная");
        // UploadFile returns the stored name; the 40×30 file becomes the picture and the 80×60
        // file its high-res copy.
        product.Picture = ApiClient.UploadFile(Program.Config.CompanyID, Program.Config.Password, Picture(40, 30));
        product.PictureExt = "png";
        product.PictureWidth = 400;
        product.PictureHeight = 300;
        product.HighResPicture = ApiClient.UploadFile(Program.Config.CompanyID, Program.Config.Password, Picture(80, 60));
        product.HighResPictureExt = "png";
        ApiClient.UpdateProduct(product);

        using var edit = new EditForm { CurrentProduct = ApiClient.GetProducts(catalog.CatalogId).Single() };
        edit.Show();

        // The form shows the 40×30 picture itself, not its stored PictureWidth and PictureHeight
        // of 400×300, nor the high-res file.
        Assert.Equal(new Size(40, 30), Find<PictureBox>(edit, "pictureBox").Image.Size);

        Find<Button>(edit, "ClearImageBtn").PerformClick();
        Find<Button>(edit, "UpdateProductBtn").PerformClick();
        product = ApiClient.GetProducts(catalog.CatalogId).Single();
        Assert.Equal(new string[] { null, null }, new[] { product.Picture, product.HighResPicture });
    }

    [Fact]
    public void DeletedProductIsGoneFromTheStandInAndTheGrid()
    {
        CreateProduct("Дрель", "Ударная");
        CreateProduct("Молоток", "Стальной");
        using var form = ShowMainForm(0);
        var grid = Find<DataGridView>(form, "dataGridView1");
        // Row 1 holds Молоток, so the confirmation below names it.
        grid.CurrentCell = grid.Rows[1].Cells[1];

        // DialogResult.Yes confirms; the helper returns the message box text.
        string message = AnswerMessageBox(Find<Button>(form, "DeleteProductBtn"), DialogResult.Yes);

        Assert.Equal("Вы действительно хотите удалить продукт Молоток?", message);
        Assert.Equal(new[] { "Дрель" }, ApiClient.GetProducts(catalog.CatalogId).Select(p => p.ProductName));
        Assert.Equal(new[] { "Дрель" }, GridNames(form));
    }
}
