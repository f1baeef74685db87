/*
 * Wraps a JSON REST API at Program.ApiAddress in blocking static calls. Get, Post and UploadFile
 * build a request, add CompanyId, Password or ApiKey headers only when given, send it
 * synchronously, throw on a non-success status and return the body as a UTF-8 string. The typed
 * methods below serialize models to JSON, pass the CompanyID and Password from Program.Config to
 * authenticated endpoints, and deserialize responses with the shared options. Program.ApiAddress,
 * and Program.Config for authenticated calls, must be set before use.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using grepapi.Models;

namespace VelraZo
{
    public class ApiClient
    {
        /// <summary>
        /// Sent as the ApiKey header, and only by the two RegisterCompany methods, which send no
        /// company credentials.
        /// </summary>
        public const string ZenvezaApiKey = "YOUR_API_KEY";


        /// <summary>
        /// Case-insensitive matching lets camelCase response fields fill PascalCase properties.
        /// Only the RegisterCompany methods serialize with these options, so only their bodies are
        /// indented. System.Text.Json does not read the DataMember names on the models, so request
        /// bodies carry the C# property names.
        /// </summary>
        private static JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            WriteIndented = true,
            PropertyNameCaseInsensitive = true
        };
        /// <summary>
        /// The method path is appended to Program.ApiAddress as is, so callers pass a path starting
        /// with "/" and may include a query string. Headers are added only when supplied, so public
        /// endpoints such as the market list go out without credentials.
        /// </summary>
        public static string Get(string method, long? companyId = null, string password = null)
        {
            using var httpClient = new HttpClient();
            using var request = new HttpRequestMessage(HttpMethod.Get, Program.ApiAddress + method);

            if (companyId.HasValue)
            {
                request.Headers.Add("CompanyId", companyId.Value.ToString());
            }

            if (password != null)
            {
                request.Headers.Add("Password", password);
            }

            // Send blocks the calling thread until the response arrives; each call creates and
            // disposes its own HttpClient.
            using var response = httpClient.Send(request);
            // Any non-2xx status raises HttpRequestException, so callers never receive an error
            // response body.
            response.EnsureSuccessStatusCode();

            using var stream = response.Content.ReadAsStream();
            stream.Position = 0;

            var result = "";

            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }

            return result;
        }

        /// <summary>
        /// Same flow as Get, plus an optional ApiKey header and an optional JSON body.
        /// </summary>
        public static string Post(string method, string body = null, long? companyId = null,
            string password = null, string apikey = null)
        {
            using var httpClient = new HttpClient();
            using var request = new HttpRequestMessage(HttpMethod.Post, Program.ApiAddress + method);

            if (companyId.HasValue)
            {
                request.Headers.Add("CompanyId", companyId.Value.ToString());
            }

            if (password != null)
            {
                request.Headers.Add("Password", password);
            }

            if (apikey != null)
            {
                request.Headers.Add("ApiKey", apikey);
            }

            // With a null body the POST goes out with no content, as DeleteProduct uses it;
            // otherwise the string is sent as UTF-8 with content type application/json, without
            // being checked as JSON.
            if (body != null)
            {
                var postBody = new StringContent(body, Encoding.UTF8, "application/json");
                request.Content = postBody;
            }

            using var response = httpClient.Send(request);
            response.EnsureSuccessStatusCode();

            using var stream = response.Content.ReadAsStream();
            stream.Position = 0;

            var result = "";

            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }

            return result;
        }

        /// <summary>
        /// Always sends the given company credentials and posts one file as multipart form data;
        /// ext is appended to the query string as given and defaults to png.
        /// </summary>
        public static string UploadFile(long companyId, string password, string filename, string ext="png")
        {
            using var httpClient = new HttpClient();
            using var request = new HttpRequestMessage(HttpMethod.Post, Program.ApiAddress + "/api/v1/file?ext=" + ext );

            request.Headers.Add("CompanyId", companyId.ToString());
            request.Headers.Add("Password", password);

            // The file stream is read while the request is sent, so it is closed only after the
            // response body has been read.
            var filestream = File.OpenRead(filename);

            MultipartFormDataContent multiForm = new MultipartFormDataContent();
            // The part is named "files" and carries the filename argument as its file name.
            multiForm.Add(new StreamContent(filestream), "files", filename);
            
            request.Content = multiForm;

            using var response = httpClient.Send(request);
            response.EnsureSuccessStatusCode();

            using var stream = response.Content.ReadAsStream();
            stream.Position = 0;

            var result = "";

            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }
            
            filestream.Close();

            return result;
        }

        public static List<MarketBrief> GetMarkets()
        {
            var responseString = Get("/api/market/list");
            // Deserialize returns null when the body is the JSON literal null and throws
            // JsonException on an empty or malformed body; the same holds for each deserializing
            // method below.
            return JsonSerializer.Deserialize<List<MarketBrief>>(responseString, JsonOptions);
        }

        public static List<ProductCategory> GetProductCategories()
        {
            var responseString = Get("/api/product/product-category-list");
            return JsonSerializer.Deserialize<List<ProductCategory>>(responseString, JsonOptions);
        }

        public static Company GetCompany(long companyId)
        {
            // The CompanyId and Password headers come from Program.Config.
            var responseString = Get("/api/v1/company", Program.Config.CompanyID, Program.Config.Password);
            return JsonSerializer.Deserialize<Company>(responseString, JsonOptions);
        }

        public static CompanyInfo GetCompanyInfo(long companyId)
        {
            var responseString = Get("/api/v1/company/company-info", Program.Config.CompanyID, Program.Config.Password);
            return JsonSerializer.Deserialize<CompanyInfo>(responseString, JsonOptions);
        }

        /// <summary>
        /// Version 1 registers from a CompanyInfo, version 2 below from a Company; both return the
        /// Company parsed from the response.
        /// </summary>
        public static Company RegisterCompany(CompanyInfo ci)
        {
            var body = JsonSerializer.Serialize(ci, JsonOptions);
            var responseString = Post("/api/v1/company/register-company", body, apikey: ZenvezaApiKey);
            return JsonSerializer.Deserialize<Company>(responseString, JsonOptions);
        }

        public static Company RegisterCompany_V2(Company company)
        {
            var body = JsonSerializer.Serialize(company, JsonOptions);
            var responseString = Post("/api/v2/company/register-company", body, apikey: ZenvezaApiKey);
            return JsonSerializer.Deserialize<Company>(responseString, JsonOptions);
        }

        public static void UpdateCompany(CompanyInfo companyInfo)
        {
            // Serialized with default options; the response body is discarded, so failure shows
            // only as the exception from Post.
            var body = JsonSerializer.Serialize(companyInfo);
            Post("/api/v1/company/update-company", body, Program.Config.CompanyID, Program.Config.Password);
        }

        public static void UpdateCompany_V2(Company company)
        {
            var body = JsonSerializer.Serialize(company);
            Post("/api/v2/company/update-company", body, Program.Config.CompanyID, Program.Config.Password);
        }

        public static Shop GetShop()
        {
            var responseString = Get("/api/product/shop", Program.Config.CompanyID, Program.Config.Password);
            return JsonSerializer.Deserialize<Shop>(responseString, JsonOptions);
        }

        public static List<Product> GetProducts(long catalogId)
        {
            var responseString = Get($"/api/product/catalog?catalogId={catalogId}", Program.Config.CompanyID,
                Program.Config.Password);
            return JsonSerializer.Deserialize<List<Product>>(responseString, JsonOptions);
        }

        public static void CreateProduct(Product newProduct)
        {
            var body = JsonSerializer.Serialize(newProduct);
            Post("/api/product/create", body, Program.Config.CompanyID,
                Program.Config.Password);
        }

        public static void UpdateProduct(Product product)
        {
            var body = JsonSerializer.Serialize(product);
            Post("/api/product/update", body, Program.Config.CompanyID,
                Program.Config.Password);
        }

        /// <summary>
        /// The Guid is written in its default hyphenated form into the query string, and no body is
        /// sent.
        /// </summary>
        public static void DeleteProduct(Guid productId)
        {
            Post($"/api/product/delete?productID={productId}", null, Program.Config.CompanyID,
                Program.Config.Password);
        }

        public static List<Shop> GetShops()
        {
            var responseString = Get($"/api/v2/shop/get-shops", Program.Config.CompanyID,
                Program.Config.Password);
            return JsonSerializer.Deserialize<List<Shop>>(responseString, JsonOptions);
        }

        /// <summary>
        /// Called without credentials, like GetMarkets and GetProductCategories.
        /// </summary>
        public static List<TradeSegment> GetTradeSegments()
        {
            var responseString = Get($"/api/v2/trade-segment");

            return JsonSerializer.Deserialize<List<TradeSegment>>(responseString, JsonOptions);
        }

        public static List<Catalog> GetCompanyCatalogs()
        {
            var responseString = Get("/api/v2/shop/get-catalogs", Program.Config.CompanyID,
                Program.Config.Password);
            return JsonSerializer.Deserialize<List<Catalog>>(responseString, JsonOptions);
        }

        /// <summary>
        /// Returns the catalog parsed from the response, not the object passed in.
        /// </summary>
        public static Catalog CreateCatalog(Catalog newCatalog)
        {
            var body = JsonSerializer.Serialize(newCatalog);

            var responseString = Post("/api/v2/shop/create-catalog", body, Program.Config.CompanyID,
                Program.Config.Password);

            return JsonSerializer.Deserialize<Catalog>(responseString, JsonOptions);
        }

        public static Shop CreateShop(Shop newShop)
        {
            var body = JsonSerializer.Serialize(newShop);

            var responseString = Post("/api/v2/shop/create", body, Program.Config.CompanyID,
                Program.Config.Password);

            return JsonSerializer.Deserialize<Shop>(responseString, JsonOptions);
        }

        public static void UpdateShop(Shop shop)
        {
            var body = JsonSerializer.Serialize(shop);

            Post("/api/v2/shop/update", body, Program.Config.CompanyID,
                Program.Config.Password);
        }
    }
}
