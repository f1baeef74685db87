/*
 * Prepares and starts the desktop client. Main ensures the LorrarexSearch folder in My Documents
 * exists, reads the API address from a web page, loads the saved company config and fetches three
 * reference lists through ApiClient, then runs MainForm. The config is kept in lorrarex.json with
 * only an encrypted password. ImportConfig, GetConfig and SetConfig share the static Config field
 * and use the same key and salt, so a password written by SetConfig can be read back by either
 * reader.
 */
using grepapi.Models;

namespace VelraZo;

internal static class Program
{
    private const string CompanyPasswordEncKey = "ENCRYPTION_KEY_PLACEHOLDER";
    /// <summary>
    /// Set once in Main from GetApiAddress and empty until then.
    /// </summary>
    public static string ApiAddress = "";
    /// <summary>
    /// Null when no readable lorrarex.json exists; in memory it holds the plaintext password, which
    /// the file does not.
    /// </summary>
    public static CompanyConfig? Config = null;
    public static List<MarketBrief> MarketList = new();
    public static List<ProductCategory> ProductCategories = new();
    public static List<TradeSegment> TradeSegments = new();

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        // The folder must exist before SetConfig writes lorrarex.json into it.
        string documentPath = LorrarexFolder;
        if (!Directory.Exists(documentPath))
        {
            Directory.CreateDirectory(documentPath);
        }
        ApiAddress = GetApiAddress();
        Config = GetConfig();
        // The lists are fetched once, before any form opens; nothing here catches errors, so a
        // failing call ends startup before MainForm runs.
        ProductCategories = ApiClient.GetProductCategories();
        MarketList = ApiClient.GetMarkets();
        TradeSegments = ApiClient.GetTradeSegments();
        // To customize application configuration such as set high DPI settings or default font,
        // see https://aka.ms/applicationconfiguration.
        ApplicationConfiguration.Initialize();
        Application.Run(new MainForm());
    }

    public static string LorrarexFolder
    {
        get
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "LorrarexSearch");
        }
    }
    public static void ImportConfig(string filename)
    {
        // File.Copy without overwrite throws if lorrarex.json already exists, so this import only
        // succeeds on a first setup.
        string newconfigName =  Path.Combine(LorrarexFolder, "lorrarex.json");
        File.Copy(filename, newconfigName);
        string configfile = File.ReadAllText(newconfigName);
        // A file that fails to parse or decrypt is removed again and its error passes on to the
        // caller; Config keeps its previous value.
        try
        {
            var newConfig = System.Text.Json.JsonSerializer.Deserialize<CompanyConfig>(configfile);
            if (newConfig != null)
            {
                newConfig.Password = DecryptString(newConfig.EncPassword, CompanyPasswordEncKey);
                Config = newConfig;
            }
        }
        catch
        {
            File.Delete(newconfigName);
            throw;
        }
    }

    public static CompanyConfig? GetConfig()
    {
        string configname = Path.Combine(LorrarexFolder, "lorrarex.json");
        // Config then stays null, which RegistrationForm reads as a first registration.
        if (!File.Exists(configname))
        {
            return null;
        }
        string configfile = File.ReadAllText(configname);
        CompanyConfig? config = null;
        // Errors are swallowed; if decryption throws after a successful parse, the parsed object
        // is still returned, with Password as the file stored it.
        try
        {
            config = System.Text.Json.JsonSerializer.Deserialize<CompanyConfig>(configfile);
            if (config != null)
            {
                config.Password = DecryptString(config.EncPassword, CompanyPasswordEncKey);
            }
        }
        catch
        {

        }
        return config;
    }

    public static void SetConfig(CompanyConfig config)
    {
        Config = config;
        string configname = Path.Combine(LorrarexFolder, "lorrarex.json");
        // File.Delete does nothing when the file is absent, so the first save works too.
        File.Delete(configname);
        config.EncPassword = EncryptString(config.Password, CompanyPasswordEncKey);
        // The plaintext is set aside and a marker serialized in its place, so only EncPassword
        // carries the password on disk.
        string password = config.Password;
        config.Password = "###encrypted###";
        string toSerialize = System.Text.Json.JsonSerializer.Serialize<CompanyConfig>(config);
        File.WriteAllText(configname, toSerialize);

        // Restored because Config refers to this same object, and UpdateCompanyBtn_Click reads the
        // plaintext from it.
        config.Password = password;
    }

    internal static string GetApiAddress()
    {
        using (var client = new HttpClient())
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get,
                Environment.GetEnvironmentVariable("LORRAREX_SERVICE_URL") ?? "https://service.example/API"))
            {
                using (var response = client.Send(request))
                {
                    response.EnsureSuccessStatusCode();
                    using (var bodyStream = response.Content.ReadAsStream())
                    {
                        bodyStream.Position = 0;
                        string resp = "";
                        using (var reader = new StreamReader(bodyStream, System.Text.Encoding.UTF8))
                        {
                            resp = reader.ReadToEnd();
                        }

                        // For "<h1>API:abc</h1>": startIndex 0, shift 8, endIndex 11, so
                        // Substring(8, 3) gives "abc"; the opening marker must come before the
                        // first "</h1>".
                        int startIndex = resp.IndexOf("<h1>API:");
                        int endIndex = resp.IndexOf("</h1>");
                        int shift = "<h1>API:".Length;

                        return resp.Substring(startIndex + shift, endIndex - startIndex - shift);

                    }
                }
            }
        }
    }

    /// <summary>
    /// Both helpers build a StringEncryptor from the same key and salt, so DecryptString reverses
    /// EncryptString.
    /// </summary>
    private static string EncryptString(string plaintext, string password)
    {
        return new StringEncryptor(password, "SALT_PLACEHOLDER").Encrypt(plaintext);
    }
    private static string DecryptString(string? encrypted, string password)
    {
        return new StringEncryptor(password, "SALT_PLACEHOLDER").Decrypt(encrypted);
    }
}
