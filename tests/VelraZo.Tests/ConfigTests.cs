using VelraZo;

namespace VelraZo.Tests;

public class ConfigTests
{
    [Fact]
    public void SetConfigThenGetConfigGivesBackThePasswordAndTheFileHoldsOnlyTheMask()
    {
        Directory.CreateDirectory(Program.LorrarexFolder);
        Program.SetConfig(new CompanyConfig { CompanyID = 7, Inn = "7701234567", Password = "s3cret" });

        string file = File.ReadAllText(Path.Combine(Program.LorrarexFolder, "lorrarex.json"));
        Assert.Contains("###encrypted###", file);
        Assert.DoesNotContain("s3cret", file);
        var config = Program.GetConfig();
        Assert.Equal(7, config.CompanyID);
        Assert.Equal("s3cret", config.Password);
    }
}
