namespace VelraZo
{
    partial class EditForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            ProductNameBox = new TextBox();
            label2 = new Label();
            ProductDescriptionBox = new TextBox();
            label3 = new Label();
            pictureBox = new PictureBox();
            UploadImageBtn = new Button();
            label4 = new Label();
            priceBox = new TextBox();
            label5 = new Label();
            UpdateProductBtn = new Button();
            CloseFormBtn = new Button();
            ClearImageBtn = new Button();
            CreateProductBtn = new Button();
            label6 = new Label();
            label7 = new Label();
            SerialNoBox = new TextBox();
            ManUrlBox = new TextBox();
            label8 = new Label();
            ProductCategoryBox = new ComboBox();
            label9 = new Label();
            BrandBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(53, 36);
            label1.Name = "label1";
            label1.Size = new Size(80, 20);
            label1.TabIndex = 0;
            label1.Text = "Название:";
            // 
            // ProductNameBox
            // 
            ProductNameBox.Location = new Point(160, 33);
            ProductNameBox.Name = "ProductNameBox";
            ProductNameBox.Size = new Size(241, 27);
            ProductNameBox.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(53, 78);
            label2.Name = "label2";
            label2.Size = new Size(82, 20);
            label2.TabIndex = 2;
            label2.Text = "Описание:";
            // 
            // ProductDescriptionBox
            // 
            ProductDescriptionBox.Location = new Point(160, 78);
            ProductDescriptionBox.Name = "ProductDescriptionBox";
            ProductDescriptionBox.Size = new Size(817, 27);
            ProductDescriptionBox.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(53, 127);
            label3.Name = "label3";
            label3.Size = new Size(77, 20);
            label3.TabIndex = 4;
            label3.Text = "Картинка:";
            // 
            // pictureBox
            // 
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.Location = new Point(161, 127);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(400, 300);
            pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox.TabIndex = 5;
            pictureBox.TabStop = false;
            // 
            // UploadImageBtn
            // 
            UploadImageBtn.Location = new Point(567, 127);
            UploadImageBtn.Name = "UploadImageBtn";
            UploadImageBtn.Size = new Size(94, 29);
            UploadImageBtn.TabIndex = 6;
            UploadImageBtn.Text = "Загрузить";
            UploadImageBtn.UseVisualStyleBackColor = true;
            UploadImageBtn.Click += UploadImageBtn_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(43, 555);
            label4.Name = "label4";
            label4.Size = new Size(48, 20);
            label4.TabIndex = 7;
            label4.Text = "Цена:";
            // 
            // priceBox
            // 
            priceBox.Location = new Point(198, 555);
            priceBox.Name = "priceBox";
            priceBox.Size = new Size(136, 27);
            priceBox.TabIndex = 8;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(339, 555);
            label5.Name = "label5";
            label5.Size = new Size(34, 20);
            label5.TabIndex = 9;
            label5.Text = "руб";
            // 
            // UpdateProductBtn
            // 
            UpdateProductBtn.Location = new Point(734, 767);
            UpdateProductBtn.Name = "UpdateProductBtn";
            UpdateProductBtn.Size = new Size(241, 29);
            UpdateProductBtn.TabIndex = 10;
            UpdateProductBtn.Text = "Сохранить изменения";
            UpdateProductBtn.UseVisualStyleBackColor = true;
            UpdateProductBtn.Click += UpdateProductBtn_Click;
            // 
            // CloseFormBtn
            // 
            CloseFormBtn.Location = new Point(981, 767);
            CloseFormBtn.Name = "CloseFormBtn";
            CloseFormBtn.Size = new Size(94, 29);
            CloseFormBtn.TabIndex = 11;
            CloseFormBtn.Text = "Отмена";
            CloseFormBtn.UseVisualStyleBackColor = true;
            CloseFormBtn.Click += CloseFormBtn_Click;
            // 
            // ClearImageBtn
            // 
            ClearImageBtn.Location = new Point(567, 162);
            ClearImageBtn.Name = "ClearImageBtn";
            ClearImageBtn.Size = new Size(94, 29);
            ClearImageBtn.TabIndex = 12;
            ClearImageBtn.Text = "Очистить";
            ClearImageBtn.UseVisualStyleBackColor = true;
            ClearImageBtn.Click += ClearImageBtn_Click;
            // 
            // CreateProductBtn
            // 
            CreateProductBtn.Location = new Point(505, 767);
            CreateProductBtn.Name = "CreateProductBtn";
            CreateProductBtn.Size = new Size(208, 29);
            CreateProductBtn.TabIndex = 13;
            CreateProductBtn.Text = "Создать продукт";
            CreateProductBtn.UseVisualStyleBackColor = true;
            CreateProductBtn.Click += CreateProductBtn_Click;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(43, 596);
            label6.Name = "label6";
            label6.Size = new Size(68, 20);
            label6.TabIndex = 14;
            label6.Text = "Артикул:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(43, 636);
            label7.Name = "label7";
            label7.Size = new Size(155, 20);
            label7.TabIndex = 15;
            label7.Text = "Сайт производителя:";
            // 
            // SerialNoBox
            // 
            SerialNoBox.Location = new Point(198, 596);
            SerialNoBox.Name = "SerialNoBox";
            SerialNoBox.Size = new Size(274, 27);
            SerialNoBox.TabIndex = 16;
            // 
            // ManUrlBox
            // 
            ManUrlBox.Location = new Point(198, 633);
            ManUrlBox.Name = "ManUrlBox";
            ManUrlBox.Size = new Size(736, 27);
            ManUrlBox.TabIndex = 17;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(43, 682);
            label8.Name = "label8";
            label8.Size = new Size(194, 20);
            label8.TabIndex = 18;
            label8.Text = "Категория (опционально):";
            // 
            // ProductCategoryBox
            // 
            ProductCategoryBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ProductCategoryBox.FormattingEnabled = true;
            ProductCategoryBox.Location = new Point(257, 679);
            ProductCategoryBox.Name = "ProductCategoryBox";
            ProductCategoryBox.Size = new Size(677, 28);
            ProductCategoryBox.TabIndex = 19;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(43, 720);
            label9.Name = "label9";
            label9.Size = new Size(55, 20);
            label9.TabIndex = 20;
            label9.Text = "Бренд:";
            // 
            // BrandBox
            // 
            BrandBox.Location = new Point(198, 718);
            BrandBox.Name = "BrandBox";
            BrandBox.Size = new Size(353, 27);
            BrandBox.TabIndex = 21;
            // 
            // EditForm
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1087, 806);
            Controls.Add(BrandBox);
            Controls.Add(label9);
            Controls.Add(ProductCategoryBox);
            Controls.Add(label8);
            Controls.Add(ManUrlBox);
            Controls.Add(SerialNoBox);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(CreateProductBtn);
            Controls.Add(ClearImageBtn);
            Controls.Add(CloseFormBtn);
            Controls.Add(UpdateProductBtn);
            Controls.Add(label5);
            Controls.Add(priceBox);
            Controls.Add(label4);
            Controls.Add(UploadImageBtn);
            Controls.Add(pictureBox);
            Controls.Add(label3);
            Controls.Add(ProductDescriptionBox);
            Controls.Add(label2);
            Controls.Add(ProductNameBox);
            Controls.Add(label1);
            Name = "EditForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = " Редактирование продукта";
            Load += EditForm_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox ProductNameBox;
        private Label label2;
        private TextBox ProductDescriptionBox;
        private Label label3;
        private PictureBox pictureBox;
        private Button UploadImageBtn;
        private Label label4;
        private TextBox priceBox;
        private Label label5;
        private Button UpdateProductBtn;
        private Button CloseFormBtn;
        private Button ClearImageBtn;
        private Button CreateProductBtn;
        private Label label6;
        private Label label7;
        private TextBox SerialNoBox;
        private TextBox ManUrlBox;
        private Label label8;
        private ComboBox ProductCategoryBox;
        private Label label9;
        private TextBox BrandBox;
    }
}
