using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using grepapi.Models;

namespace VelraZo.Tests;

[CollectionDefinition("StandIn")]
public class StandInCollection : ICollectionFixture<StandIn> { }

/// <summary>
/// Starts the stand-in server of stubs/ApiServer on a free loopback port, points the program at it
/// the way its settings do, and loads what Program.Main loads before the first form.
/// </summary>
public sealed class StandIn : IDisposable
{
    private readonly Process server;
    public readonly string Url;

    public StandIn()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        // The test assembly is in tests/VelraZo.Tests/bin/<configuration>/net48.
        var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
        string dll = Path.Combine(bin.Parent.Parent.Parent.Parent.Parent.FullName,
            "stubs", "ApiServer", "bin", bin.Parent.Name, "net10.0", "ApiServer.dll");
        server = Process.Start(new ProcessStartInfo("dotnet",
            $"\"{dll}\" --urls {Url} --Logging:LogLevel:Default=Warning") { UseShellExecute = false });
        Environment.SetEnvironmentVariable("LORRAREX_SERVICE_URL", Url + "/API");
        Environment.SetEnvironmentVariable("LORRAREX_STORAGE_URL", Url + "/storage");
        for (int attempt = 0; ; attempt++)
        {
            try
            {
                Program.ApiAddress = Program.GetApiAddress();
                break;
            }
            catch (HttpRequestException) when (attempt < 150)
            {
                Thread.Sleep(200);
            }
        }
        Program.ProductCategories = ApiClient.GetProductCategories();
        Program.MarketList = ApiClient.GetMarkets();
        Program.TradeSegments = ApiClient.GetTradeSegments();
        Directory.CreateDirectory(Program.LorrarexFolder);
    }

    public void Dispose()
    {
        server.Kill();
    }

    public static string ConfigFile => Path.Combine(Program.LorrarexFolder, "lorrarex.json");

    /// <summary>Registers a new company on the stand-in and makes it the program's Config.</summary>
    public static Company RegisterCompany()
    {
        var company = ApiClient.RegisterCompany_V2(new Company
        {
            Inn = "7701234567", CompanyName = "ООО Ромашка", BusinessMobile = "+79161234567",
            BusinessEmail = "info@romashka.example", BusinessAddress = "Москва", FriendPhone = "+79035556677"
        });
        Program.Config = new CompanyConfig { CompanyID = company.CompanyId, Inn = company.Inn, Password = company.CompanyPassword };
        return company;
    }

    public static T Find<T>(Control form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Runs handle on the first shown form that match accepts, from a timer that the modal loop of
    /// the following click runs; the returned timer is stopped by the caller.
    /// </summary>
    public static System.Windows.Forms.Timer WhenOpen(Func<Form, bool> match, Action<Form> handle)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
            if (form != null)
            {
                timer.Stop();
                handle(form);
            }
        };
        timer.Start();
        return timer;
    }

    /// <summary>Clicks, answers the message box it shows, and gives back its text (null if none).</summary>
    public static string AnswerMessageBox(Button button, DialogResult answer = DialogResult.OK)
    {
        string text = null;
        using var timer = WhenOpen(f => f.GetType().Name == "MessageBoxForm", box =>
        {
            text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.DialogResult = answer;
        });
        button.PerformClick();
        return text;
    }

    /// <summary>Clicks, and chooses file in the open-file dialog that the click shows.</summary>
    public static void ChooseFile(Button button, string file)
    {
        using var timer = WhenOpen(f => f.GetType().Name == "DialogForm", dialog =>
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)dialog.AcceptButton).PerformClick();
        });
        button.PerformClick();
    }

    /// <summary>A PNG picture of the given size in a temporary file.</summary>
    public static string Picture(int width, int height)
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
        using var bitmap = new Bitmap(width, height);
        bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
        return file;
    }
}
