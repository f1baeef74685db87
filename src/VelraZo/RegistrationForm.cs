using grepapi.Models;

namespace VelraZo;

public partial class RegistrationForm : Form
{
    private Company CurrentCompany;
    public RegistrationForm()
    {
        InitializeComponent();
    }

    private void RegistrationForm_Load(object sender, EventArgs e)
    {
        // With no saved config the form works only as registration. Otherwise the company is
        // loaded by CompanyID and INN, name, type and referral fields are locked.
        if (Program.Config == null)
        {
            RegisterCompanyBtn.Enabled = true;
            UpdateCompanyBtn.Enabled = false;
            CurrentCompany = new Company();
            CompanyTypeCombo.SelectedIndex = 0;
            CompanyTypeCombo.Enabled = true;
            // новый регистрируется, работа отсюда недоступна
            return;
        }

        // запрашиваем текущие данные
        CurrentCompany = ApiClient.GetCompany(Program.Config.CompanyID);

        innBox.Text = CurrentCompany.Inn;
        innBox.Enabled = false;

        companyNameBox.Text = CurrentCompany.CompanyName;
        companyNameBox.Enabled = false;

        // The phone boxes hold 10 digits after a fixed "+7" label, e.g. "+79161234567" is shown as
        // "9161234567". The prefix is added back on save.
        CurrentCompany.BusinessMobile = CurrentCompany.BusinessMobile.Replace("+7", "");
        companyMobileBox.Text = CurrentCompany.BusinessMobile;
        companyMobileBox.Enabled = true;

        // CompanyType is used as the index into the four items of CompanyTypeCombo. A value
        // outside 0–3 throws.
        CompanyTypeCombo.SelectedIndex = CurrentCompany.CompanyType;
        CompanyTypeCombo.Enabled = false;

        companyEmailBox.Text = CurrentCompany.BusinessEmail;
        companyEmailBox.Enabled = true;

        companyAddressBox.Text = CurrentCompany.BusinessAddress;
        companyAddressBox.Enabled = true;

        friendInnBox.Text = CurrentCompany.FriendInn;
        friendInnBox.Enabled = false;

        CurrentCompany.FriendPhone = CurrentCompany.FriendPhone.Replace("+7", "");
        friendMobileBox.Text = CurrentCompany.FriendPhone;
        friendMobileBox.Enabled = false;

        RegisterCompanyBtn.Enabled = false;
        UpdateCompanyBtn.Enabled = true;
    }

    private void RegisterCompanyBtn_Click(object sender, EventArgs e)
    {
        // заносим полученные данные в CurrentCompany
        if (string.IsNullOrEmpty(innBox.Text))
        {
            MessageBox.Show("ИНН не должен быть пустым!");
            return;
        }
        // Only the INN is checked for empty; the remaining fields are sent as typed.
        CurrentCompany.Inn = innBox.Text;
        CurrentCompany.CompanyName = companyNameBox.Text;
        CurrentCompany.BusinessMobile = "+7" + companyMobileBox.Text;
        CurrentCompany.CompanyType = CompanyTypeCombo.SelectedIndex;
        CurrentCompany.BusinessEmail = companyEmailBox.Text;
        CurrentCompany.BusinessAddress = companyAddressBox.Text;
        CurrentCompany.FriendInn = friendInnBox.Text;
        CurrentCompany.FriendPhone = "+7" + friendMobileBox.Text;
        CurrentCompany.CompanyPassword = Guid.NewGuid().ToString("N");

        // вызываем метод регистрации - получаем какие-то данные, в том числе CompanyID и записываем - при следующих запусках сразу попадаем в CompanyID и можем регистрироваться
        var resultCompany = ApiClient.RegisterCompany_V2(CurrentCompany);
        // SetConfig replaces the empty EncPassword with the encrypted password. Once lorrarex.json is
        // written, later starts open this form in update mode.
        Program.SetConfig(new CompanyConfig() { CompanyID = resultCompany.CompanyId, Inn = resultCompany.Inn, Password = resultCompany.CompanyPassword, EncPassword = "" });

        this.DialogResult = DialogResult.OK;
    }

    private void CloseFormBtn_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }

    private void UpdateCompanyBtn_Click(object sender, EventArgs e)
    {
        // Only the contact fields come from the form and the password from the config; everything
        // else is sent back as GetCompany returned it.
        CurrentCompany.BusinessMobile = "+7" + companyMobileBox.Text;
        CurrentCompany.BusinessEmail = companyEmailBox.Text;
        CurrentCompany.BusinessAddress = companyAddressBox.Text;
        CurrentCompany.FriendPhone = "+7" + friendMobileBox.Text;
        CurrentCompany.CompanyPassword = Program.Config.Password;
        ApiClient.UpdateCompany_V2(CurrentCompany);
        this.DialogResult = DialogResult.OK;
    }
}
