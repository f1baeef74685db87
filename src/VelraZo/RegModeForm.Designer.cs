namespace VelraZo;

partial class RegModeForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #region Windows Form Designer generated code

    private Label label1;
    private Button RegisterNewBtn;
    private Button FileKeyBtn;
    private OpenFileDialog openFileDialog1;

    /// <summary>
    /// Clean up any resources being used.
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

    private void InitializeComponent()
    {
        label1 = new Label();
        RegisterNewBtn = new Button();
        FileKeyBtn = new Button();
        openFileDialog1 = new OpenFileDialog();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Font = new Font("Segoe UI", 12F);
        label1.Location = new Point(213, 30);
        label1.Name = "label1";
        label1.Size = new Size(301, 28);
        label1.TabIndex = 0;
        label1.Text = "Укажите способ начала работы";
        // 
        // RegisterNewBtn
        // 
        RegisterNewBtn.Font = new Font("Segoe UI", 14F);
        RegisterNewBtn.Location = new Point(35, 191);
        RegisterNewBtn.Name = "RegisterNewBtn";
        RegisterNewBtn.Size = new Size(675, 82);
        RegisterNewBtn.TabIndex = 1;
        RegisterNewBtn.Text = "Зарегистрировать компанию и магазин с нуля";
        RegisterNewBtn.UseVisualStyleBackColor = true;
        RegisterNewBtn.Click += RegisterNewBtn_Click;
        // 
        // FileKeyBtn
        // 
        FileKeyBtn.Font = new Font("Segoe UI", 14F);
        FileKeyBtn.Location = new Point(35, 79);
        FileKeyBtn.Name = "FileKeyBtn";
        FileKeyBtn.Size = new Size(675, 82);
        FileKeyBtn.TabIndex = 4;
        FileKeyBtn.Text = "Регистрировался в веб. Загрузить ключ из почты";
        FileKeyBtn.UseVisualStyleBackColor = true;
        FileKeyBtn.Click += FileKeyBtn_Click;
        // 
        // openFileDialog1
        // 
        openFileDialog1.FileName = "openFileDialog1";
        openFileDialog1.Filter = "файл конфигурации|*.json";
        // 
        // RegModeForm
        // 
        AutoScaleDimensions = new SizeF(8F, 20F);
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(770, 312);
        Controls.Add(FileKeyBtn);
        Controls.Add(RegisterNewBtn);
        Controls.Add(label1);
        Name = "RegModeForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Инициализация системы";
        Load += RegModeForm_Load;
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
