namespace VelraZo;

partial class RegistrationForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private GroupBox groupBox1;
    private TextBox companyNameBox;
    private Label label2;
    private TextBox innBox;
    private Label label1;
    private Label label3;
    private TextBox companyMobileBox;
    private OpenFileDialog openFileDialog1;
    private ComboBox CompanyTypeCombo;
    private Label label4;
    private Button RegisterCompanyBtn;
    private Button UpdateCompanyBtn;
    private Button CloseFormBtn;
    private TextBox companyEmailBox;
    private Label label5;
    private Label label6;
    private TextBox companyAddressBox;
    private TextBox friendMobileBox;
    private TextBox friendInnBox;
    private Label label9;
    private Label label8;
    private Label label7;
    private Label label11;
    private Label label10;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        groupBox1 = new GroupBox();
        label11 = new Label();
        label10 = new Label();
        friendMobileBox = new TextBox();
        friendInnBox = new TextBox();
        label9 = new Label();
        label8 = new Label();
        label7 = new Label();
        label6 = new Label();
        companyAddressBox = new TextBox();
        companyEmailBox = new TextBox();
        label5 = new Label();
        CompanyTypeCombo = new ComboBox();
        label4 = new Label();
        companyMobileBox = new TextBox();
        label3 = new Label();
        companyNameBox = new TextBox();
        label2 = new Label();
        innBox = new TextBox();
        label1 = new Label();
        openFileDialog1 = new OpenFileDialog();
        RegisterCompanyBtn = new Button();
        UpdateCompanyBtn = new Button();
        CloseFormBtn = new Button();
        groupBox1.SuspendLayout();
        SuspendLayout();
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(label11);
        groupBox1.Controls.Add(label10);
        groupBox1.Controls.Add(friendMobileBox);
        groupBox1.Controls.Add(friendInnBox);
        groupBox1.Controls.Add(label9);
        groupBox1.Controls.Add(label8);
        groupBox1.Controls.Add(label7);
        groupBox1.Controls.Add(label6);
        groupBox1.Controls.Add(companyAddressBox);
        groupBox1.Controls.Add(companyEmailBox);
        groupBox1.Controls.Add(label5);
        groupBox1.Controls.Add(CompanyTypeCombo);
        groupBox1.Controls.Add(label4);
        groupBox1.Controls.Add(companyMobileBox);
        groupBox1.Controls.Add(label3);
        groupBox1.Controls.Add(companyNameBox);
        groupBox1.Controls.Add(label2);
        groupBox1.Controls.Add(innBox);
        groupBox1.Controls.Add(label1);
        groupBox1.Location = new Point(12, 12);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(674, 552);
        groupBox1.TabIndex = 4;
        groupBox1.TabStop = false;
        groupBox1.Text = "Сведения о юр лице";
        // 
        // label11
        // 
        label11.AutoSize = true;
        label11.Location = new Point(182, 450);
        label11.Name = "label11";
        label11.Size = new Size(27, 20);
        label11.TabIndex = 24;
        label11.Text = "+7";
        // 
        // label10
        // 
        label10.AutoSize = true;
        label10.Location = new Point(360, 165);
        label10.Name = "label10";
        label10.Size = new Size(27, 20);
        label10.TabIndex = 23;
        label10.Text = "+7";
        // 
        // friendMobileBox
        // 
        friendMobileBox.Location = new Point(210, 449);
        friendMobileBox.MaxLength = 10;
        friendMobileBox.Name = "friendMobileBox";
        friendMobileBox.Size = new Size(377, 27);
        friendMobileBox.TabIndex = 20;
        // 
        // friendInnBox
        // 
        friendInnBox.Location = new Point(209, 417);
        friendInnBox.Name = "friendInnBox";
        friendInnBox.Size = new Size(379, 27);
        friendInnBox.TabIndex = 19;
        // 
        // label9
        // 
        label9.AutoSize = true;
        label9.Location = new Point(34, 450);
        label9.Name = "label9";
        label9.Size = new Size(114, 20);
        label9.TabIndex = 18;
        label9.Text = "Телефон друга:";
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.Location = new Point(33, 420);
        label8.Name = "label8";
        label8.Size = new Size(162, 20);
        label8.TabIndex = 17;
        label8.Text = "ИНН компании друга:";
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Location = new Point(34, 387);
        label7.Name = "label7";
        label7.Size = new Size(526, 20);
        label7.TabIndex = 16;
        label7.Text = "Указать компанию друга, который посоветовал ресурс (инн или телефон)";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new Point(30, 318);
        label6.Name = "label6";
        label6.Size = new Size(234, 20);
        label6.TabIndex = 15;
        label6.Text = "Адрес для отправки документов";
        // 
        // companyAddressBox
        // 
        companyAddressBox.Location = new Point(30, 341);
        companyAddressBox.Name = "companyAddressBox";
        companyAddressBox.Size = new Size(558, 27);
        companyAddressBox.TabIndex = 14;
        // 
        // companyEmailBox
        // 
        companyEmailBox.Location = new Point(209, 261);
        companyEmailBox.Name = "companyEmailBox";
        companyEmailBox.Size = new Size(379, 27);
        companyEmailBox.TabIndex = 13;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new Point(26, 262);
        label5.Name = "label5";
        label5.Size = new Size(120, 20);
        label5.TabIndex = 12;
        label5.Text = "Email для связи:";
        // 
        // CompanyTypeCombo
        // 
        CompanyTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        CompanyTypeCombo.FormattingEnabled = true;
        CompanyTypeCombo.Items.AddRange(new object[] { "ООО", "АО", "ИП", "Самозанятый" });
        CompanyTypeCombo.Location = new Point(209, 206);
        CompanyTypeCombo.Name = "CompanyTypeCombo";
        CompanyTypeCombo.Size = new Size(379, 28);
        CompanyTypeCombo.TabIndex = 11;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(26, 209);
        label4.Name = "label4";
        label4.Size = new Size(101, 20);
        label4.TabIndex = 10;
        label4.Text = "Тип юр лица:";
        // 
        // companyMobileBox
        // 
        companyMobileBox.Location = new Point(386, 162);
        companyMobileBox.MaxLength = 10;
        companyMobileBox.Name = "companyMobileBox";
        companyMobileBox.Size = new Size(202, 27);
        companyMobileBox.TabIndex = 9;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(26, 165);
        label3.Name = "label3";
        label3.Size = new Size(333, 20);
        label3.TabIndex = 8;
        label3.Text = "Мобильный для связи с командой LorrarexSearch:";
        // 
        // companyNameBox
        // 
        companyNameBox.Location = new Point(209, 117);
        companyNameBox.Name = "companyNameBox";
        companyNameBox.Size = new Size(379, 27);
        companyNameBox.TabIndex = 7;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(26, 120);
        label2.Name = "label2";
        label2.Size = new Size(140, 20);
        label2.TabIndex = 6;
        label2.Text = "Название юр лица";
        // 
        // innBox
        // 
        innBox.Location = new Point(209, 72);
        innBox.Name = "innBox";
        innBox.Size = new Size(379, 27);
        innBox.TabIndex = 5;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(26, 75);
        label1.Name = "label1";
        label1.Size = new Size(111, 20);
        label1.TabIndex = 4;
        label1.Text = "ИНН юр. лица:";
        // 
        // openFileDialog1
        // 
        openFileDialog1.FileName = "openFileDialog1";
        // 
        // RegisterCompanyBtn
        // 
        RegisterCompanyBtn.Location = new Point(21, 586);
        RegisterCompanyBtn.Name = "RegisterCompanyBtn";
        RegisterCompanyBtn.Size = new Size(296, 29);
        RegisterCompanyBtn.TabIndex = 8;
        RegisterCompanyBtn.Text = "Зарегистрировать компанию";
        RegisterCompanyBtn.UseVisualStyleBackColor = true;
        RegisterCompanyBtn.Click += RegisterCompanyBtn_Click;
        // 
        // UpdateCompanyBtn
        // 
        UpdateCompanyBtn.Location = new Point(336, 586);
        UpdateCompanyBtn.Name = "UpdateCompanyBtn";
        UpdateCompanyBtn.Size = new Size(227, 29);
        UpdateCompanyBtn.TabIndex = 9;
        UpdateCompanyBtn.Text = "Обновить данные в базе";
        UpdateCompanyBtn.UseVisualStyleBackColor = true;
        UpdateCompanyBtn.Click += UpdateCompanyBtn_Click;
        // 
        // CloseFormBtn
        // 
        CloseFormBtn.Location = new Point(592, 586);
        CloseFormBtn.Name = "CloseFormBtn";
        CloseFormBtn.Size = new Size(94, 29);
        CloseFormBtn.TabIndex = 10;
        CloseFormBtn.Text = "Выйти";
        CloseFormBtn.UseVisualStyleBackColor = true;
        CloseFormBtn.Click += CloseFormBtn_Click;
        // 
        // RegistrationForm
        // 
        AutoScaleDimensions = new SizeF(8F, 20F);
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(744, 645);
        Controls.Add(CloseFormBtn);
        Controls.Add(UpdateCompanyBtn);
        Controls.Add(RegisterCompanyBtn);
        Controls.Add(groupBox1);
        Name = "RegistrationForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Регистрация компании";
        WindowState = FormWindowState.Maximized;
        Load += RegistrationForm_Load;
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ResumeLayout(false);
    }
    #endregion
}
