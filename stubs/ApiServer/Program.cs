// Stand-in for the marketplace server and its picture storage, which can't be had here: it keeps
// companies, catalogs, shops, products and uploaded files in memory and answers the calls that
// VelraZo's ApiClient makes.
using System.Text.Json;
using grepapi.Models;

var builder = WebApplication.CreateBuilder(args);
if (builder.Configuration["urls"] == null)
{
    builder.WebHost.UseUrls("http://127.0.0.1:5028");
}
// Registration needs this key in the ApiKey header; by default the program's ApiClient.ZenvezaApiKey.
string apiKey = builder.Configuration["ApiKey"] ?? "YOUR_API_KEY";
var app = builder.Build();

var data = JsonSerializer.Deserialize<ReferenceData>(
    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")), JsonSerializerOptions.Web)!;
var accounts = new List<Account>();
var files = new Dictionary<Guid, StoredFile>();
long lastId = 0;
var gate = new object();

app.MapGet("/API", (HttpRequest req) =>
    Results.Content($"<html><body><h1>API:{req.Scheme}://{req.Host}</h1></body></html>", "text/html"));
app.MapGet("/api/market/list", () => data.Markets);
app.MapGet("/api/product/product-category-list", () => data.Categories);
app.MapGet("/api/v2/trade-segment", () => data.Segments);

app.MapPost("/api/v2/company/register-company", (HttpRequest req, Company company) =>
    Register(req, company, null));
app.MapPost("/api/v1/company/register-company", (HttpRequest req, CompanyInfo info) =>
    Register(req, info.Company, info.Shop));

app.MapGet("/api/v1/company", (HttpRequest req) => Authorized(req, a => Results.Ok(a.Company)));
app.MapGet("/api/v1/company/company-info", (HttpRequest req) => Authorized(req, a =>
    Results.Ok(new CompanyInfo { Company = a.Company, Shop = a.Shops.FirstOrDefault() })));
app.MapPost("/api/v2/company/update-company", (HttpRequest req, Company company) =>
    Authorized(req, a => UpdateCompany(a, company)));
app.MapPost("/api/v1/company/update-company", (HttpRequest req, CompanyInfo info) => Authorized(req, a =>
{
    UpdateCompany(a, info.Company);
    return info.Shop == null ? Results.Ok() : UpdateShop(a, info.Shop);
}));

app.MapGet("/api/v2/shop/get-catalogs", (HttpRequest req) => Authorized(req, a => Results.Ok(a.Catalogs)));
app.MapPost("/api/v2/shop/create-catalog", (HttpRequest req, Catalog catalog) => Authorized(req, a =>
{
    catalog.CatalogId = ++lastId;
    catalog.CompanyId = a.Company.CompanyId;
    a.Catalogs.Add(catalog);
    return Results.Ok(catalog);
}));

app.MapGet("/api/v2/shop/get-shops", (HttpRequest req) => Authorized(req, a => Results.Ok(a.Shops)));
app.MapGet("/api/product/shop", (HttpRequest req) => Authorized(req, a => Results.Json(a.Shops.FirstOrDefault())));
app.MapPost("/api/v2/shop/create", (HttpRequest req, Shop shop) => Authorized(req, a =>
{
    shop.Id = ++lastId;
    a.Shops.Add(shop);
    return Results.Ok(shop);
}));
app.MapPost("/api/v2/shop/update", (HttpRequest req, Shop shop) =>
    Authorized(req, a => UpdateShop(a, shop)));

app.MapGet("/api/product/catalog", (HttpRequest req, long catalogId) =>
    Authorized(req, a => Results.Ok(a.Products.Where(p => p.CatalogId == catalogId).ToList())));
app.MapPost("/api/product/create", (HttpRequest req, Product product) => Authorized(req, a =>
{
    a.Products.Add(product);
    return Results.Ok();
}));
app.MapPost("/api/product/update", (HttpRequest req, Product product) =>
    Authorized(req, a => Replace(a.Products, p => p.ProductId == product.ProductId, product)));
app.MapPost("/api/product/delete", (HttpRequest req, Guid productID) =>
    Authorized(req, a => a.Products.RemoveAll(p => p.ProductId == productID) > 0 ? Results.Ok() : Results.NotFound()));

app.MapPost("/api/v1/file", async (HttpRequest req, string ext) =>
{
    var form = await req.ReadFormAsync();
    var upload = form.Files.GetFile("files");
    if (upload == null)
    {
        return Results.BadRequest();
    }
    using var bytes = new MemoryStream();
    await upload.CopyToAsync(bytes);
    return Authorized(req, a =>
    {
        var name = Guid.NewGuid();
        files[name] = new StoredFile(bytes.ToArray(), ext);
        return Results.Text(name.ToString());
    });
});
app.MapGet("/storage/{bucket}/{name}.{ext}", (Guid name, string ext) =>
{
    lock (gate)
    {
        return files.TryGetValue(name, out var file) && file.Ext == ext
            ? Results.Bytes(file.Bytes, "image/" + ext)
            : Results.NotFound();
    }
});

app.Run();

// The company whose CompanyId and Password headers match, under the store's lock; else 401.
IResult Authorized(HttpRequest req, Func<Account, IResult> handle)
{
    lock (gate)
    {
        var account = accounts.FirstOrDefault(a => a.Company.CompanyId.ToString() == req.Headers["CompanyId"]
            && a.Company.CompanyPassword == req.Headers["Password"]);
        return account == null ? Results.Unauthorized() : handle(account);
    }
}

IResult Register(HttpRequest req, Company company, Shop shop)
{
    if (req.Headers["ApiKey"] != apiKey)
    {
        return Results.Unauthorized();
    }
    lock (gate)
    {
        company.CompanyId = ++lastId;
        company.CompanyPassword = Guid.NewGuid().ToString("N");
        var account = new Account(company);
        if (shop != null)
        {
            shop.Id = ++lastId;
            account.Shops.Add(shop);
        }
        accounts.Add(account);
        return Results.Ok(company);
    }
}

// Id and password stay the server's own; the rest is taken as sent.
IResult UpdateCompany(Account account, Company company)
{
    company.CompanyId = account.Company.CompanyId;
    company.CompanyPassword = account.Company.CompanyPassword;
    account.Company = company;
    return Results.Ok();
}

IResult UpdateShop(Account account, Shop shop) => Replace(account.Shops, s => s.Id == shop.Id, shop);

IResult Replace<T>(List<T> list, Predicate<T> match, T item)
{
    int index = list.FindIndex(match);
    if (index < 0)
    {
        return Results.NotFound();
    }
    list[index] = item;
    return Results.Ok();
}

record ReferenceData(List<MarketBrief> Markets, List<ProductCategory> Categories, List<TradeSegment> Segments);

record StoredFile(byte[] Bytes, string Ext);

class Account(Company company)
{
    public Company Company { get; set; } = company;
    public List<Catalog> Catalogs { get; } = new();
    public List<Shop> Shops { get; } = new();
    public List<Product> Products { get; } = new();
}
