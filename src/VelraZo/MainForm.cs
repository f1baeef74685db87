/*
 * Main window of a product catalog editor. On load it makes sure Program.Config exists, running
 * the registration dialogs if needed and closing the form if it still doesn't, then lists the
 * company's catalogs from ApiClient. Picking a catalog fetches its products into ProductList. Each
 * ProductLink row is projected from that list and bound through bindingSource1 to the grid.
 * Filtering, adding, editing and deleting all rebuild ProductLinkList from ProductList.
 * AllowProductListRefresh keeps the list box's selection handler idle while the box is being
 * refilled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelraZo
{

    public class MainForm : Form
    {
        /// <summary>
        /// Owns bindingSource1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView1;
        private BindingSource bindingSource1;
        private Button AddProductBtn;
        private Button EditBtn;
        private Button DeleteProductBtn;
        private Button EditCompanyBtn;
        private Label label1;
        private TextBox KeywordBox;
        private Button FilterBtn;
        private Button ClearFilterBtn;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private Label label2;
        private LinkLabel lorrarexLinkLabel;
        /// <summary>
        /// Catalog whose products are shown. It is null until one is picked, and the add, edit and
        /// delete handlers do nothing while it is null.
        /// </summary>
        private grepapi.Models.Catalog _currentCatalog;
        private Button ShopBtn;
        private Label label3;
        private ListBox CatalogListBox;
        /// <summary>
        /// Kept in the same order as CatalogList and the list box items, so a list box index also
        /// indexes this array.
        /// </summary>
        public string[] CatalogNames = new string[0];
        public List<grepapi.Models.Catalog> CatalogList = new List<grepapi.Models.Catalog>();
        /// <summary>
        /// The list currently bound to the grid. It may be a filtered subset of ProductList.
        /// </summary>
        public List<ProductLink> ProductLinkList = new List<ProductLink>();
        /// <summary>
        /// Full product set of the current catalog. Every rebuild of ProductLinkList starts from
        /// here.
        /// </summary>
        public List<grepapi.Models.Product> ProductList = new List<grepapi.Models.Product>();
        private Button CreateCatalogBtn;
        private TextBox NewCatalogNameBox;
        /// <summary>
        /// False until loading finishes and during catalog creation. This makes
        /// SelectedIndexChanged, raised by Items.Clear, AddRange or SelectedIndex assignment,
        /// return early.
        /// </summary>
        private bool AllowProductListRefresh = false;

        public MainForm()
        {
            InitializeComponent();
            ProductList = new List<grepapi.Models.Product>();
            ProductLinkList = new List<ProductLink>();
            bindingSource1.DataSource = ProductLinkList;
            dataGridView1.DataSource = bindingSource1;
        }

        /// <summary>
        /// Keeps the designer from serializing this property into InitializeComponent.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public grepapi.Models.Catalog CurrentCatalog {
            get { return _currentCatalog; } 
            set { _currentCatalog = value; }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // A mode other than 1 leads to registration, then to the shop dialog if registration
            // produced a config. Cancelling, choosing mode 1, or ending registration without a
            // config closes the form.
            if (Program.Config == null)
            {
                RegModeForm modeForm = new RegModeForm();
                if (modeForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (modeForm.RegMode != 1)
                    {
                        RegistrationForm rf = new RegistrationForm();
                        rf.ShowDialog();
                        if (Program.Config != null)
                        {
                            new ShopForm().ShowDialog(this);
                        }
                    }
                }
                if (Program.Config == null)
                {
                    Close();
                }
            }
            if (Program.Config != null)
            {
                CurrentCatalog = null;
                CatalogList = ApiClient.GetCompanyCatalogs();
                CatalogListBox.Items.Clear();
                CatalogNames = CatalogList.Select(s => s.CatalogName).ToArray();
                CatalogListBox.Items.AddRange(CatalogNames);
                // Starts with no selection, so the grid stays empty until the user picks a
                // catalog.
                CatalogListBox.SelectedIndex = -1;
                // Enabled only now, after the list box is filled.
                AllowProductListRefresh = true;
            }
        }

        private void CatalogListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items raises this event with index -1.
            if (CatalogListBox.SelectedIndex < 0)
            {
                return;
            }
            if (!AllowProductListRefresh)
            {
                return;
            }
            string name = CatalogNames[CatalogListBox.SelectedIndex];
            // Lookup is by name, so if two catalogs share a name the first one wins.
            CurrentCatalog = CatalogList.FirstOrDefault(c => c.CatalogName == name);
            if (CurrentCatalog != null)
            {
                ProductList = ApiClient.GetProducts(CurrentCatalog.CatalogId);
                ProductLinkList = ProductList.Select(p => new ProductLink(p)).ToList();
                // Position is reset before the DataSource is swapped, so the old position isn't
                // carried onto a shorter list.
                bindingSource1.Position = 0;
                bindingSource1.DataSource = ProductLinkList;
                dataGridView1.Refresh();
            }
            AllowProductListRefresh = true;
        }

        private void EditCompanyBtn_Click(object sender, EventArgs e)
        {
            RegistrationForm rf = new RegistrationForm();
            rf.ShowDialog(this);
        }

        /// <summary>
        /// Rebuilds from the full ProductList every time, so a second filter doesn't narrow the
        /// first. Matching is case-insensitive through ToLower on both sides. For example, keyword
        /// "Чай" becomes "чай" and matches the name "Зелёный чай". An empty keyword matches every
        /// product because Contains("") is true.
        /// </summary>
        private void FilterBtn_Click(object sender, EventArgs e)
        {
            ProductLinkList = ProductList.Select(p => new ProductLink(p)).ToList();
            string keyword = KeywordBox.Text.ToLower();
            ProductLinkList = ProductLinkList
                .Where(p =>
                p.Name.ToLower().Contains(keyword)
                || p.Description.ToLower().Contains(keyword))
                .ToList();
            bindingSource1.Position = 0;
            bindingSource1.DataSource = ProductLinkList;
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Restores every product but leaves the keyword text in KeywordBox.
        /// </summary>
        private void ClearFilterBtn_Click(object sender, EventArgs e)
        {
            ProductLinkList = ProductList.Select(p => new ProductLink(p)).ToList();
            bindingSource1.DataSource = ProductLinkList;
            dataGridView1.Refresh();
        }

        private void AddProductBtn_Click(object sender, EventArgs e)
        {
            if (CurrentCatalog == null)
            { return; }

            // A null CurrentProduct together with CatalogId sets EditForm up for a new product.
            EditForm ef = new EditForm();
            ef.CurrentProduct = null;
            ef.CatalogId = CurrentCatalog.CatalogId;
            if (ef.ShowDialog() == DialogResult.OK)
            {
                // The product EditForm returns is appended locally; nothing is refetched from the
                // server.
                ProductList.Add(ef.CurrentProduct);
                // The keyword is cleared because the grid now shows the unfiltered list.
                KeywordBox.Text = "";
                ProductLinkList = ProductList.Select(p => new ProductLink(p)).ToList();
                bindingSource1.DataSource = ProductLinkList;
                dataGridView1.Refresh();
            }
        }

        private void EditBtn_Click(object sender, EventArgs e)
        {
            if (CurrentCatalog == null)
            { return; }
            if (dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.Index < 0)
            {
                return;
            }
            // The grid row index is used directly as an index into ProductLinkList, the list
            // currently bound, so the grid and that list must stay in step. The product itself is
            // then found in ProductList by Id.
            ProductLink link = ProductLinkList[dataGridView1.CurrentRow.Index];
            EditForm ef = new EditForm();
            ef.CatalogId = CurrentCatalog.CatalogId;
            ef.CurrentProduct = ProductList.FirstOrDefault(p => p.ProductId == link.Id);
            // After OK the rows are rebuilt from ProductList as it stands, with no refetch.
            if (ef.ShowDialog() == DialogResult.OK)
            {
                KeywordBox.Text = "";
                ProductLinkList = ProductList.Select(p => new ProductLink(p)).ToList();
                bindingSource1.DataSource = ProductLinkList;
                dataGridView1.Refresh();
            }
        }

        private void DeleteProductBtn_Click(object sender, EventArgs e)
        {
            if (CurrentCatalog == null)
            { return; }
            if (dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.Index < 0)
            {
                return;
            }
            // Same row-to-list rule as in EditBtn_Click.
            ProductLink link = ProductLinkList[dataGridView1.CurrentRow.Index];
            if (MessageBox.Show($"Вы действительно хотите удалить продукт {link.Name}?", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            grepapi.Models.Product product = ProductList.FirstOrDefault(p => p.ProductId == link.Id);
            // The server delete runs before the local removal, so if DeleteProduct throws,
            // ProductList is left untouched.
            ApiClient.DeleteProduct(product.ProductId);
            KeywordBox.Text = "";
            ProductList.Remove(product);
            ProductLinkList = ProductList.Select(p => new ProductLink(p)).ToList();
            bindingSource1.Position = 0;
            bindingSource1.DataSource = ProductLinkList;
            dataGridView1.Refresh();
        }

        private void lorrarexLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With UseShellExecute the link text is handed to the system's default handler for
            // that address.
            Process.Start(new ProcessStartInfo
            {
                FileName = lorrarexLinkLabel.Text, UseShellExecute = true
            });
        }

        private void ShopBtn_Click(object sender, EventArgs e)
        {
            ShopForm sf = new ShopForm();
            sf.ShowDialog(this);
        }

        private void CreateCatalogBtn_Click(object sender, EventArgs e)
        {
            // Turned off so the list box refill below doesn't trigger a product fetch in the
            // selection handler; this method fetches the products itself further down.
            AllowProductListRefresh = false;
            grepapi.Models.Catalog c = new grepapi.Models.Catalog();
            c.CatalogName = NewCatalogNameBox.Text;
            CurrentCatalog = ApiClient.CreateCatalog(c);
            CatalogList = ApiClient.GetCompanyCatalogs();
            CatalogListBox.Items.Clear();
            CatalogNames = CatalogList.Select(s => s.CatalogName).ToArray();
            CatalogListBox.Items.AddRange(CatalogNames);
            // Array.IndexOf returns -1 if the refreshed list lacks the new name, which leaves
            // nothing selected.
            CatalogListBox.SelectedIndex = Array.IndexOf(CatalogNames, CurrentCatalog.CatalogName);
            NewCatalogNameBox.Text = "";
            ProductList = ApiClient.GetProducts(CurrentCatalog.CatalogId);
            ProductLinkList = ProductList.Select(p => new ProductLink(p)).ToList();
            bindingSource1.DataSource = ProductLinkList;
            dataGridView1.Refresh();
            AllowProductListRefresh = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes bindingSource1 through components before the base form is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so the grid shows only the four columns bound by
        /// DataPropertyName to ProductLink. The Id column is hidden but keeps the key. The grid is
        /// read-only with single selection, so CurrentRow is the one row the edit and delete
        /// handlers act on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dataGridView1 = new DataGridView();
            idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            descriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            priceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bindingSource1 = new BindingSource(components);
            AddProductBtn = new Button();
            EditBtn = new Button();
            DeleteProductBtn = new Button();
            EditCompanyBtn = new Button();
            label1 = new Label();
            KeywordBox = new TextBox();
            FilterBtn = new Button();
            ClearFilterBtn = new Button();
            label2 = new Label();
            lorrarexLinkLabel = new LinkLabel();
            ShopBtn = new Button();
            label3 = new Label();
            CatalogListBox = new ListBox();
            CreateCatalogBtn = new Button();
            NewCatalogNameBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { idDataGridViewTextBoxColumn, nameDataGridViewTextBoxColumn, descriptionDataGridViewTextBoxColumn, priceDataGridViewTextBoxColumn });
            dataGridView1.DataSource = bindingSource1;
            dataGridView1.Location = new Point(253, 70);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.RowHeadersWidth = 51;
            dataGridView1.Size = new Size(1027, 627);
            dataGridView1.TabIndex = 0;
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
            // nameDataGridViewTextBoxColumn
            // 
            nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn.HeaderText = "Название";
            nameDataGridViewTextBoxColumn.MinimumWidth = 6;
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            nameDataGridViewTextBoxColumn.ReadOnly = true;
            nameDataGridViewTextBoxColumn.Width = 200;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            descriptionDataGridViewTextBoxColumn.HeaderText = "Описание";
            descriptionDataGridViewTextBoxColumn.MinimumWidth = 6;
            descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            descriptionDataGridViewTextBoxColumn.Width = 300;
            // 
            // priceDataGridViewTextBoxColumn
            // 
            priceDataGridViewTextBoxColumn.DataPropertyName = "PriceText";
            priceDataGridViewTextBoxColumn.HeaderText = "Цена";
            priceDataGridViewTextBoxColumn.MinimumWidth = 6;
            priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            priceDataGridViewTextBoxColumn.ReadOnly = true;
            priceDataGridViewTextBoxColumn.Width = 125;
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(ProductLink);
            // 
            // AddProductBtn
            // 
            AddProductBtn.Location = new Point(254, 712);
            AddProductBtn.Name = "AddProductBtn";
            AddProductBtn.Size = new Size(148, 29);
            AddProductBtn.TabIndex = 1;
            AddProductBtn.Text = "Добавить продукт";
            AddProductBtn.UseVisualStyleBackColor = true;
            AddProductBtn.Click += AddProductBtn_Click;
            // 
            // EditBtn
            // 
            EditBtn.Location = new Point(420, 712);
            EditBtn.Name = "EditBtn";
            EditBtn.Size = new Size(149, 29);
            EditBtn.TabIndex = 2;
            EditBtn.Text = "Изменить продукт";
            EditBtn.UseVisualStyleBackColor = true;
            EditBtn.Click += EditBtn_Click;
            // 
            // DeleteProductBtn
            // 
            DeleteProductBtn.Location = new Point(587, 712);
            DeleteProductBtn.Name = "DeleteProductBtn";
            DeleteProductBtn.Size = new Size(150, 29);
            DeleteProductBtn.TabIndex = 3;
            DeleteProductBtn.Text = "Удалить продукт";
            DeleteProductBtn.UseVisualStyleBackColor = true;
            DeleteProductBtn.Click += DeleteProductBtn_Click;
            // 
            // EditCompanyBtn
            // 
            EditCompanyBtn.Location = new Point(24, 31);
            EditCompanyBtn.Name = "EditCompanyBtn";
            EditCompanyBtn.Size = new Size(189, 29);
            EditCompanyBtn.TabIndex = 4;
            EditCompanyBtn.Text = "Настройки компании";
            EditCompanyBtn.UseVisualStyleBackColor = true;
            EditCompanyBtn.Click += EditCompanyBtn_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(251, 28);
            label1.Name = "label1";
            label1.Size = new Size(286, 20);
            label1.TabIndex = 5;
            label1.Text = "Фильтр продуктов по ключевому слову:";
            // 
            // KeywordBox
            // 
            KeywordBox.Location = new Point(543, 26);
            KeywordBox.Name = "KeywordBox";
            KeywordBox.Size = new Size(260, 27);
            KeywordBox.TabIndex = 6;
            // 
            // FilterBtn
            // 
            FilterBtn.Location = new Point(823, 25);
            FilterBtn.Name = "FilterBtn";
            FilterBtn.Size = new Size(165, 29);
            FilterBtn.TabIndex = 7;
            FilterBtn.Text = "Отфильтровать";
            FilterBtn.UseVisualStyleBackColor = true;
            FilterBtn.Click += FilterBtn_Click;
            // 
            // ClearFilterBtn
            // 
            ClearFilterBtn.Location = new Point(1008, 26);
            ClearFilterBtn.Name = "ClearFilterBtn";
            ClearFilterBtn.Size = new Size(182, 29);
            ClearFilterBtn.TabIndex = 8;
            ClearFilterBtn.Text = "Сбросить фильтр";
            ClearFilterBtn.UseVisualStyleBackColor = true;
            ClearFilterBtn.Click += ClearFilterBtn_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(796, 716);
            label2.Name = "label2";
            label2.Size = new Size(243, 20);
            label2.TabIndex = 9;
            label2.Text = "Перейти на корпоративный сайт:";
            // 
            // lorrarexLinkLabel
            // 
            lorrarexLinkLabel.AutoSize = true;
            lorrarexLinkLabel.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lorrarexLinkLabel.Location = new Point(1045, 709);
            lorrarexLinkLabel.Name = "lorrarexLinkLabel";
            lorrarexLinkLabel.Size = new Size(207, 28);
            lorrarexLinkLabel.TabIndex = 10;
            lorrarexLinkLabel.TabStop = true;
            lorrarexLinkLabel.Text = "http://b2b-market.example";
            lorrarexLinkLabel.LinkClicked += lorrarexLinkLabel_LinkClicked;
            // 
            // ShopBtn
            // 
            ShopBtn.Location = new Point(24, 86);
            ShopBtn.Name = "ShopBtn";
            ShopBtn.Size = new Size(189, 29);
            ShopBtn.TabIndex = 11;
            ShopBtn.Text = "Настройка магазинов";
            ShopBtn.UseVisualStyleBackColor = true;
            ShopBtn.Click += ShopBtn_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(27, 146);
            label3.Name = "label3";
            label3.Size = new Size(75, 20);
            label3.TabIndex = 12;
            label3.Text = "Каталоги:";
            // 
            // CatalogListBox
            // 
            CatalogListBox.FormattingEnabled = true;
            CatalogListBox.Location = new Point(30, 179);
            CatalogListBox.Name = "CatalogListBox";
            CatalogListBox.Size = new Size(217, 384);
            CatalogListBox.TabIndex = 13;
            CatalogListBox.SelectedIndexChanged += CatalogListBox_SelectedIndexChanged;
            // 
            // CreateCatalogBtn
            // 
            CreateCatalogBtn.Location = new Point(30, 581);
            CreateCatalogBtn.Name = "CreateCatalogBtn";
            CreateCatalogBtn.Size = new Size(217, 29);
            CreateCatalogBtn.TabIndex = 14;
            CreateCatalogBtn.Text = "Создать каталог";
            CreateCatalogBtn.UseVisualStyleBackColor = true;
            CreateCatalogBtn.Click += CreateCatalogBtn_Click;
            // 
            // NewCatalogNameBox
            // 
            NewCatalogNameBox.Location = new Point(32, 625);
            NewCatalogNameBox.Name = "NewCatalogNameBox";
            NewCatalogNameBox.Size = new Size(215, 27);
            NewCatalogNameBox.TabIndex = 15;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1306, 753);
            Controls.Add(NewCatalogNameBox);
            Controls.Add(CreateCatalogBtn);
            Controls.Add(CatalogListBox);
            Controls.Add(label3);
            Controls.Add(ShopBtn);
            Controls.Add(lorrarexLinkLabel);
            Controls.Add(label2);
            Controls.Add(ClearFilterBtn);
            Controls.Add(FilterBtn);
            Controls.Add(KeywordBox);
            Controls.Add(label1);
            Controls.Add(EditCompanyBtn);
            Controls.Add(DeleteProductBtn);
            Controls.Add(EditBtn);
            Controls.Add(AddProductBtn);
            Controls.Add(dataGridView1);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Редактор каталога продуктов - версия 2.0  от 06.08.2025";
            WindowState = FormWindowState.Maximized;
            Load += MainForm_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Flat row type the grid binds to. Id links each row back to its product in ProductList.
    /// </summary>
    public class ProductLink
    {
        public ProductLink() { }

        public ProductLink(grepapi.Models.Product product)
        {
            this.Id = product.ProductId;
            this.Name = product.ProductName;
            this.Description = product.Description;
            this.Price = product.Price;
        }

        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public long Price { get; set; }
        /// <summary>
        /// Price as a plain integer string with no group separators, e.g. 1500 shows as "1500"; the
        /// price column binds here instead of to Price.
        /// </summary>
        public string PriceText
        {
            get { return this.Price.ToString(); }
        }
    }
}
