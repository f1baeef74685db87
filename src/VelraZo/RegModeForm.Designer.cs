namespace VelraZo;

partial class RegModeForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #region Windows Form Designer generated code

    private Label label1;
    private Button Type1Btn;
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
        Type1Btn = new Button();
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
        // Type1Btn
        // 
        Type1Btn.Font = new Font("Segoe UI", 14F);
        Type1Btn.Location = new Point(35, 191);
        Type1Btn.Name = "Type1Btn";
        Type1Btn.Size = new Size(675, 82);
        Type1Btn.TabIndex = 1;
        Type1Btn.Text = "Зарегистрировать компанию и магазин с нуля";
        Type1Btn.UseVisualStyleBackColor = true;
        Type1Btn.Click += Type1Btn_Click;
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
        Controls.Add(Type1Btn);
        Controls.Add(label1);
        Name = "ProfileTypeForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Инициализация системы";
        Load += ProfileTypeForm_Load;
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
