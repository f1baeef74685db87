namespace VelraZo
{
    partial class ShopForm
    {
        private System.ComponentModel.IContainer components = null;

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
            components = new System.ComponentModel.Container();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            RegisterShopBtn = new System.Windows.Forms.Button();
            UpdateShopBtn = new System.Windows.Forms.Button();
            CloseFormBtn = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            label5 = new System.Windows.Forms.Label();
            catalogComboBox = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            shopSegmentComboBox = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            ProfileTypeCombo = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            MarketBox = new System.Windows.Forms.ComboBox();
            MarketNameBox = new System.Windows.Forms.TextBox();
            TelegramBox = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            ShopWebBox = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            CustomerMobileBox = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            ShopNameBox = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            PathLinkBox = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            PathCommentsBox = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            ClearShopImageBtn = new System.Windows.Forms.Button();
            ImgBtn = new System.Windows.Forms.Button();
            shopLocationBox = new System.Windows.Forms.PictureBox();
            SaveNewShopBtn = new System.Windows.Forms.Button();
            idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            shopNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MarketName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pathLinkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)shopLocationBox).BeginInit();
            SuspendLayout();
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // RegisterShopBtn
            // 
            RegisterShopBtn.Location = new System.Drawing.Point(346, 775);
            RegisterShopBtn.Name = "RegisterShopBtn";
            RegisterShopBtn.Size = new System.Drawing.Size(296, 29);
            RegisterShopBtn.TabIndex = 8;
            RegisterShopBtn.Text = "Создать новый магазин";
            RegisterShopBtn.UseVisualStyleBackColor = true;
            RegisterShopBtn.Click += RegisterShopBtn_Click;
            // 
            // UpdateShopBtn
            // 
            UpdateShopBtn.Location = new System.Drawing.Point(956, 775);
            UpdateShopBtn.Name = "UpdateShopBtn";
            UpdateShopBtn.Size = new System.Drawing.Size(227, 29);
            UpdateShopBtn.TabIndex = 9;
            UpdateShopBtn.Text = "Обновить данные в базе";
            UpdateShopBtn.UseVisualStyleBackColor = true;
            UpdateShopBtn.Click += UpdateShopBtn_Click;
            // 
            // CloseFormBtn
            // 
            CloseFormBtn.Location = new System.Drawing.Point(1205, 775);
            CloseFormBtn.Name = "CloseFormBtn";
            CloseFormBtn.Size = new System.Drawing.Size(94, 29);
            CloseFormBtn.TabIndex = 10;
            CloseFormBtn.Text = "Выйти";
            CloseFormBtn.UseVisualStyleBackColor = true;
            CloseFormBtn.Click += CloseFormBtn_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(28, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(141, 20);
            label1.TabIndex = 16;
            label1.Text = "Список магазинов:";
            // 
            // dataGridView1
            // 
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { idDataGridViewTextBoxColumn, shopNameDataGridViewTextBoxColumn, MarketName, pathLinkDataGridViewTextBoxColumn });
            dataGridView1.DataSource = bindingSource1;
            dataGridView1.Location = new System.Drawing.Point(26, 55);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 51;
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new System.Drawing.Size(642, 696);
            dataGridView1.TabIndex = 17;
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(grepapi.Models.ShopLink);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new System.Drawing.Point(696, 20);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(607, 731);
            tabControl1.TabIndex = 18;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(label5);
            tabPage1.Controls.Add(catalogComboBox);
            tabPage1.Controls.Add(label4);
            tabPage1.Controls.Add(shopSegmentComboBox);
            tabPage1.Controls.Add(label3);
            tabPage1.Controls.Add(ProfileTypeCombo);
            tabPage1.Controls.Add(label2);
            tabPage1.Controls.Add(MarketBox);
            tabPage1.Controls.Add(MarketNameBox);
            tabPage1.Controls.Add(TelegramBox);
            tabPage1.Controls.Add(label15);
            tabPage1.Controls.Add(ShopWebBox);
            tabPage1.Controls.Add(label13);
            tabPage1.Controls.Add(label12);
            tabPage1.Controls.Add(CustomerMobileBox);
            tabPage1.Controls.Add(label11);
            tabPage1.Controls.Add(ShopNameBox);
            tabPage1.Controls.Add(label10);
            tabPage1.Location = new System.Drawing.Point(4, 29);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(599, 698);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Основные данные";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(227, 96);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(27, 20);
            label5.TabIndex = 28;
            label5.Text = "+7";
            // 
            // catalogComboBox
            // 
            catalogComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            catalogComboBox.FormattingEnabled = true;
            catalogComboBox.Location = new System.Drawing.Point(227, 261);
            catalogComboBox.Name = "catalogComboBox";
            catalogComboBox.Size = new System.Drawing.Size(347, 28);
            catalogComboBox.TabIndex = 27;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(27, 262);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(142, 20);
            label4.TabIndex = 26;
            label4.Text = "Каталог продуктов:";
            // 
            // shopSegmentComboBox
            // 
            shopSegmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            shopSegmentComboBox.FormattingEnabled = true;
            shopSegmentComboBox.Location = new System.Drawing.Point(226, 206);
            shopSegmentComboBox.Name = "shopSegmentComboBox";
            shopSegmentComboBox.Size = new System.Drawing.Size(348, 28);
            shopSegmentComboBox.TabIndex = 25;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(27, 209);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(137, 20);
            label3.TabIndex = 24;
            label3.Text = "Сегмент торговли:";
            // 
            // ProfileTypeCombo
            // 
            ProfileTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ProfileTypeCombo.FormattingEnabled = true;
            ProfileTypeCombo.Items.AddRange(new object[] { "Магазин на строительном рынке", "Магазин в торговом центре", "Магазин вне торгового центра и рынка" });
            ProfileTypeCombo.Location = new System.Drawing.Point(227, 13);
            ProfileTypeCombo.Name = "ProfileTypeCombo";
            ProfileTypeCombo.Size = new System.Drawing.Size(347, 28);
            ProfileTypeCombo.TabIndex = 23;
            ProfileTypeCombo.SelectedIndexChanged += ProfileTypeCombo_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(26, 17);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(146, 20);
            label2.TabIndex = 22;
            label2.Text = "Профиль магазина:";
            // 
            // MarketBox
            // 
            MarketBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            MarketBox.FormattingEnabled = true;
            MarketBox.Location = new System.Drawing.Point(123, 162);
            MarketBox.Name = "MarketBox";
            MarketBox.Size = new System.Drawing.Size(451, 28);
            MarketBox.TabIndex = 21;
            // 
            // MarketNameBox
            // 
            MarketNameBox.Location = new System.Drawing.Point(126, 163);
            MarketNameBox.Name = "MarketNameBox";
            MarketNameBox.Size = new System.Drawing.Size(448, 27);
            MarketNameBox.TabIndex = 20;
            // 
            // TelegramBox
            // 
            TelegramBox.Location = new System.Drawing.Point(256, 363);
            TelegramBox.Name = "TelegramBox";
            TelegramBox.Size = new System.Drawing.Size(325, 27);
            TelegramBox.TabIndex = 19;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(27, 366);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(194, 20);
            label15.TabIndex = 18;
            label15.Text = "Telegram для покупателей:";
            // 
            // ShopWebBox
            // 
            ShopWebBox.Location = new System.Drawing.Point(256, 318);
            ShopWebBox.Name = "ShopWebBox";
            ShopWebBox.Size = new System.Drawing.Size(325, 27);
            ShopWebBox.TabIndex = 17;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(26, 321);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(218, 20);
            label13.TabIndex = 16;
            label13.Text = "Веб сайт магазина (если есть)";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(26, 139);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(288, 20);
            label12.TabIndex = 15;
            label12.Text = "Рынок, ТЦ, район, где работает магазин";
            // 
            // CustomerMobileBox
            // 
            CustomerMobileBox.Location = new System.Drawing.Point(256, 93);
            CustomerMobileBox.MaxLength = 10;
            CustomerMobileBox.Name = "CustomerMobileBox";
            CustomerMobileBox.Size = new System.Drawing.Size(325, 27);
            CustomerMobileBox.TabIndex = 14;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(26, 96);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(192, 20);
            label11.TabIndex = 13;
            label11.Text = "Телефон для покупателей:";
            // 
            // ShopNameBox
            // 
            ShopNameBox.Location = new System.Drawing.Point(224, 53);
            ShopNameBox.Name = "ShopNameBox";
            ShopNameBox.Size = new System.Drawing.Size(357, 27);
            ShopNameBox.TabIndex = 12;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(26, 60);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(150, 20);
            label10.TabIndex = 11;
            label10.Text = "Название магазина:";
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(PathLinkBox);
            tabPage2.Controls.Add(label16);
            tabPage2.Controls.Add(PathCommentsBox);
            tabPage2.Controls.Add(label14);
            tabPage2.Controls.Add(ClearShopImageBtn);
            tabPage2.Controls.Add(ImgBtn);
            tabPage2.Controls.Add(shopLocationBox);
            tabPage2.Location = new System.Drawing.Point(4, 29);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(599, 698);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Схема проезда";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // PathLinkBox
            // 
            PathLinkBox.Location = new System.Drawing.Point(23, 495);
            PathLinkBox.Name = "PathLinkBox";
            PathLinkBox.Size = new System.Drawing.Size(557, 27);
            PathLinkBox.TabIndex = 29;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(23, 461);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(491, 20);
            label16.TabIndex = 28;
            label16.Text = "Линк как проехать в Яндекс Картах (только для локального бизнеса):";
            // 
            // PathCommentsBox
            // 
            PathCommentsBox.Location = new System.Drawing.Point(23, 413);
            PathCommentsBox.Name = "PathCommentsBox";
            PathCommentsBox.Size = new System.Drawing.Size(557, 27);
            PathCommentsBox.TabIndex = 27;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(19, 381);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(326, 20);
            label14.TabIndex = 26;
            label14.Text = "Подсказка, как пройти. Адрес, ряд, место и тп";
            // 
            // ClearShopImageBtn
            // 
            ClearShopImageBtn.Location = new System.Drawing.Point(486, 331);
            ClearShopImageBtn.Name = "ClearShopImageBtn";
            ClearShopImageBtn.Size = new System.Drawing.Size(94, 29);
            ClearShopImageBtn.TabIndex = 10;
            ClearShopImageBtn.Text = "Сбросить";
            ClearShopImageBtn.UseVisualStyleBackColor = true;
            ClearShopImageBtn.Click += ClearShopImageBtn_Click;
            // 
            // ImgBtn
            // 
            ImgBtn.Location = new System.Drawing.Point(281, 331);
            ImgBtn.Name = "ImgBtn";
            ImgBtn.Size = new System.Drawing.Size(202, 29);
            ImgBtn.TabIndex = 9;
            ImgBtn.Text = "Загрузить схему проезда";
            ImgBtn.UseVisualStyleBackColor = true;
            ImgBtn.Click += ImgBtn_Click;
            // 
            // shopLocationBox
            // 
            shopLocationBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            shopLocationBox.Location = new System.Drawing.Point(6, 6);
            shopLocationBox.Name = "shopLocationBox";
            shopLocationBox.Size = new System.Drawing.Size(574, 302);
            shopLocationBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            shopLocationBox.TabIndex = 8;
            shopLocationBox.TabStop = false;
            // 
            // SaveNewShopBtn
            // 
            SaveNewShopBtn.Location = new System.Drawing.Point(665, 775);
            SaveNewShopBtn.Name = "SaveNewShopBtn";
            SaveNewShopBtn.Size = new System.Drawing.Size(279, 29);
            SaveNewShopBtn.TabIndex = 19;
            SaveNewShopBtn.Text = "Сохранить новый магазин в базе";
            SaveNewShopBtn.UseVisualStyleBackColor = true;
            SaveNewShopBtn.Click += SaveNewShopBtn_Click;
            // 
            // idDataGridViewTextBoxColumn
            // 
            idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            idDataGridViewTextBoxColumn.HeaderText = "Id";
            idDataGridViewTextBoxColumn.MinimumWidth = 6;
            idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            idDataGridViewTextBoxColumn.ReadOnly = true;
            idDataGridViewTextBoxColumn.Visible = false;
            idDataGridViewTextBoxColumn.Width = 125;
            // 
            // shopNameDataGridViewTextBoxColumn
            // 
            shopNameDataGridViewTextBoxColumn.DataPropertyName = "ShopName";
            shopNameDataGridViewTextBoxColumn.HeaderText = "Название";
            shopNameDataGridViewTextBoxColumn.MinimumWidth = 6;
            shopNameDataGridViewTextBoxColumn.Name = "shopNameDataGridViewTextBoxColumn";
            shopNameDataGridViewTextBoxColumn.ReadOnly = true;
            shopNameDataGridViewTextBoxColumn.Width = 125;
            // 
            // MarketName
            // 
            MarketName.DataPropertyName = "MarketName";
            MarketName.HeaderText = "Рынок, ТЦ, район";
            MarketName.MinimumWidth = 6;
            MarketName.Name = "MarketName";
            MarketName.ReadOnly = true;
            MarketName.Width = 200;
            // 
            // pathLinkDataGridViewTextBoxColumn
            // 
            pathLinkDataGridViewTextBoxColumn.DataPropertyName = "PathLink";
            pathLinkDataGridViewTextBoxColumn.HeaderText = "Как пройти, адрес";
            pathLinkDataGridViewTextBoxColumn.MinimumWidth = 6;
            pathLinkDataGridViewTextBoxColumn.Name = "pathLinkDataGridViewTextBoxColumn";
            pathLinkDataGridViewTextBoxColumn.ReadOnly = true;
            pathLinkDataGridViewTextBoxColumn.Width = 250;
            // 
            // ShopForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1321, 824);
            Controls.Add(SaveNewShopBtn);
            Controls.Add(tabControl1);
            Controls.Add(dataGridView1);
            Controls.Add(label1);
            Controls.Add(CloseFormBtn);
            Controls.Add(UpdateShopBtn);
            Controls.Add(RegisterShopBtn);
            Name = "ShopForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Настройка магазинов";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += ShopForm_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)shopLocationBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button RegisterShopBtn;
        private System.Windows.Forms.Button UpdateShopBtn;
        private System.Windows.Forms.Button CloseFormBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox MarketBox;
        private System.Windows.Forms.TextBox MarketNameBox;
        private System.Windows.Forms.TextBox TelegramBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox ShopWebBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox CustomerMobileBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox ShopNameBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button ClearShopImageBtn;
        private System.Windows.Forms.Button ImgBtn;
        private System.Windows.Forms.PictureBox shopLocationBox;
        private System.Windows.Forms.TextBox PathLinkBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox PathCommentsBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox ProfileTypeCombo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox shopSegmentComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox catalogComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button SaveNewShopBtn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketName;
        private System.Windows.Forms.DataGridViewTextBoxColumn pathLinkDataGridViewTextBoxColumn;
    }
}
