/*
 * Runs ApiClient against the server that StandIn starts: a company registered with a shop is read
 * back and updated as a whole, and a wrong password or API key makes the call throw
 * HttpRequestException.
 */
using grepapi.Models;

namespace VelraZo.Tests;

[Collection("StandIn")]
public class ApiClientTests
{
    [Fact]
    public void CompanyInfoIsRegisteredReadAndUpdated()
    {
        var company = ApiClient.RegisterCompany(new CompanyInfo
        {
            Company = new Company { Inn = "7709876543", CompanyName = "АО Гвоздь", BusinessEmail = "a@gvozd.example" },
            Shop = new Shop { ShopName = "Гвоздь", MarketId = 5 }
        });
        // Calls after registration sign in with Program.Config, so it must hold the new id and
        // password first.
        Program.Config = new CompanyConfig { CompanyID = company.CompanyId, Password = company.CompanyPassword };

        var info = ApiClient.GetCompanyInfo(company.CompanyId);
        Assert.Equal(("АО Гвоздь", "Гвоздь"), (info.Company.CompanyName, info.Shop.ShopName));
        Assert.Equal(info.Shop.Id, ApiClient.GetShop().Id);

        info.Company.BusinessEmail = "b@gvozd.example";
        info.Shop.ShopName = "Гвоздь и шуруп";
        ApiClient.UpdateCompany(info);
        info = ApiClient.GetCompanyInfo(company.CompanyId);
        Assert.Equal(("b@gvozd.example", "Гвоздь и шуруп"), (info.Company.BusinessEmail, info.Shop.ShopName));
    }

    [Fact]
    public void WrongPasswordOrApiKeyIsRefused()
    {
        StandIn.RegisterCompany();
        // RegisterCompany set Config to a real company, so only the password is wrong.
        Program.Config.Password = "wrong";
        Assert.Throws<HttpRequestException>(() => ApiClient.GetCompanyCatalogs());
        Assert.Throws<HttpRequestException>(() =>
            ApiClient.Post("/api/v2/company/register-company", "{\"Inn\":\"7701234567\"}", apikey: "wrong"));
    }
}
