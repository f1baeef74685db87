/*
 * Checks how Program finds the API address and keeps the company config: the address page must
 * carry the API marker, lorrarex.json holds the password only as ###encrypted###, and a key file
 * is imported only when no config exists and it parses.
 */
namespace VelraZo.Tests;

[Collection("StandIn")]
public class ConfigTests
{
    private readonly StandIn standIn;

    public ConfigTests(StandIn standIn)
    {
        this.standIn = standIn;
        // Each test starts with no lorrarex.json, which GetConfigIsNullWithoutLorrarexJson relies
        // on.
        File.Delete(StandIn.ConfigFile);
    }

    [Fact]
    public void StartReadsTheApiAddressAndLoadsTheReferenceLists()
    {
        Assert.Equal(standIn.Url, Program.GetApiAddress());
        Assert.Contains(ApiClient.GetProductCategories(), c => c.CategoryName == "Сантехника");
        Assert.Equal(new long[] { 1, 2, 3 }, ApiClient.GetMarkets().Select(m => m.ProfileType).Distinct().OrderBy(p => p));
        Assert.Contains(ApiClient.GetTradeSegments(), s => s.SegmentName == "Опт");
    }

    [Fact]
    public void LookupPageWithoutTheApiMarkerThrows()
    {
        // A page of the test server that lacks the API marker, so the lookup fails with
        // ArgumentOutOfRangeException.
        Environment.SetEnvironmentVariable("LORRAREX_SERVICE_URL", standIn.Url + "/api/market/list");
        try
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => Program.GetApiAddress());
        }
        finally
        {
            // Put back the address StandIn set, since later tests of the collection read it.
            Environment.SetEnvironmentVariable("LORRAREX_SERVICE_URL", standIn.Url + "/API");
        }
    }

    [Fact]
    public void SetConfigThenGetConfigGivesBackThePasswordAndTheFileHoldsOnlyTheMask()
    {
        Program.SetConfig(new CompanyConfig { CompanyID = 7, Inn = "7701234567", Password = "s3cret" });

        string file = File.ReadAllText(StandIn.ConfigFile);
        Assert.Contains("###encrypted###", file);
        Assert.DoesNotContain("s3cret", file);
        var config = Program.GetConfig();
        Assert.Equal(7, config.CompanyID);
        Assert.Equal("s3cret", config.Password);
    }

    [Fact]
    public void GetConfigIsNullWithoutLorrarexJson()
    {
        Assert.Null(Program.GetConfig());
    }

    [Fact]
    public void ImportedKeyFileGivesTheCompanyAndItsPassword()
    {
        var company = StandIn.RegisterCompany();
        // Writes the registered company to lorrarex.json so it can serve as the key file; it is
        // then moved away and Config cleared, as with no config on this machine.
        Program.SetConfig(Program.Config);
        string keyFile = Path.GetTempFileName();
        File.Copy(StandIn.ConfigFile, keyFile, true);
        File.Delete(StandIn.ConfigFile);
        Program.Config = null;

        Program.ImportConfig(keyFile);

        Assert.Equal(company.CompanyId, Program.Config.CompanyID);
        Assert.Equal(company.CompanyPassword, Program.Config.Password);
        Assert.Equal(company.Inn, ApiClient.GetCompany(Program.Config.CompanyID).Inn);
    }

    [Fact]
    public void ImportOverAnExistingConfigThrowsAndKeepsConfig()
    {
        Program.SetConfig(new CompanyConfig { CompanyID = 7, Password = "s3cret" });
        var before = Program.Config;
        string keyFile = Path.GetTempFileName();
        File.Copy(StandIn.ConfigFile, keyFile, true);

        // The lorrarex.json just written blocks the import.
        Assert.Throws<IOException>(() => Program.ImportConfig(keyFile));
        Assert.Same(before, Program.Config);
    }

    [Fact]
    public void KeyFileThatDoesNotParseThrowsIsNotKeptAndKeepsConfig()
    {
        // Config is set only in memory, so no lorrarex.json exists before the import.
        var before = Program.Config = new CompanyConfig { CompanyID = 7, Password = "s3cret" };
        string keyFile = Path.GetTempFileName();
        File.WriteAllText(keyFile, "not a key");

        Assert.ThrowsAny<Exception>(() => Program.ImportConfig(keyFile));

        // A failed import leaves no config file behind.
        Assert.False(File.Exists(StandIn.ConfigFile));
        Assert.Same(before, Program.Config);
    }
}
