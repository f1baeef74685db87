/*
 * Drives RegistrationForm against the server that StandIn starts: with no config it registers a
 * new company and writes lorrarex.json, refuses an empty INN, and with a registered company shows
 * its data with INN and name locked and saves changed contacts.
 */
using static VelraZo.Tests.StandIn;

namespace VelraZo.Tests;

[Collection("StandIn")]
public class RegistrationTests
{
    public RegistrationTests()
    {
        // Without a config file or Config the form opens for a new company; tests that need one
        // call RegisterCompany.
        File.Delete(ConfigFile);
        Program.Config = null;
    }

    [Fact]
    public void RegisteringFromScratchSavesTheCompanyAndTheConfig()
    {
        using var form = new RegistrationForm();
        form.Show();
        Find<TextBox>(form, "innBox").Text = "7712345678";
        Find<TextBox>(form, "companyNameBox").Text = "ООО Василёк";
        Find<TextBox>(form, "companyMobileBox").Text = "9031112233";

        Find<Button>(form, "RegisterCompanyBtn").PerformClick();

        var company = ApiClient.GetCompany(Program.Config.CompanyID);
        Assert.Equal("ООО Василёк", company.CompanyName);
        // The form stores the ten digits typed with a +7 prefix.
        Assert.Equal("+79031112233", company.BusinessMobile);
        string file = File.ReadAllText(ConfigFile);
        Assert.Contains("###encrypted###", file);
        Assert.Equal(Program.Config.Password, Program.GetConfig().Password);
        // The saved file holds the server's password only masked, yet GetConfig gives it back in
        // full.
        Assert.DoesNotContain(Program.Config.Password, file);
    }

    [Fact]
    public void EmptyInnIsRefusedAndRegistersNothing()
    {
        using var form = new RegistrationForm();
        form.Show();
        Find<TextBox>(form, "companyNameBox").Text = "ООО Василёк";

        string message = AnswerMessageBox(Find<Button>(form, "RegisterCompanyBtn"));

        Assert.Equal("ИНН не должен быть пустым!", message);
        Assert.Null(Program.Config);
        Assert.False(File.Exists(ConfigFile));
    }

    [Fact]
    public void CompanySettingsShowTheCompanyAndSaveTheChangedContacts()
    {
        RegisterCompany();
        using var form = new RegistrationForm();
        form.Show();

        Assert.Equal("7701234567", Find<TextBox>(form, "innBox").Text);
        Assert.False(Find<TextBox>(form, "innBox").Enabled);
        Assert.False(Find<TextBox>(form, "companyNameBox").Enabled);
        // Shown without the +7 that the stored number has.
        Assert.Equal("9161234567", Find<TextBox>(form, "companyMobileBox").Text);
        Find<TextBox>(form, "companyMobileBox").Text = "9269998877";
        Find<TextBox>(form, "companyEmailBox").Text = "sales@romashka.example";
        Find<Button>(form, "UpdateCompanyBtn").PerformClick();

        var company = ApiClient.GetCompany(Program.Config.CompanyID);
        Assert.Equal("+79269998877", company.BusinessMobile);
        Assert.Equal("sales@romashka.example", company.BusinessEmail);
        // Fields the form leaves alone keep what StandIn.RegisterCompany sent.
        Assert.Equal("ООО Ромашка", company.CompanyName);
        Assert.Equal("+79035556677", company.FriendPhone);
    }
}
