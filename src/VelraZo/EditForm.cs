/*
 * Drives a dialog that either creates a new product or edits an existing one, depending on whether
 * CurrentProduct is null when the form loads. Load fills the category list from
 * Program.ProductCategories. It then either seeds a fresh product or copies the existing one into
 * the fields. The image buttons upload resized copies and record their identifiers and sizes on
 * CurrentProduct, and the create and update buttons copy the fields back, send the product through
 * ApiClient and close the dialog with OK. The category is stored by list position, so the combo
 * box items and Program.ProductCategories must keep the same order between Load and saving.
 */
using System.Linq;
using grepapi.Models;


namespace VelraZo
{
    public partial class EditForm : Form
    {
        /// <summary>
        /// Set by the caller before the form is shown; it is read only in create mode, to place the
        /// new product in that catalog.
        /// </summary>
        public long CatalogId;
        /// <summary>
        /// Null before showing means create mode. Load replaces null with a new product, so every
        /// button handler that runs after Load works on a non-null instance.
        /// </summary>
        public Product? CurrentProduct;

        public EditForm()
        {
            InitializeComponent();
        }

        private void CloseFormBtn_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, assigning DialogResult closes it and hands
            // Cancel back to the caller; this handler sends nothing to ApiClient.
            DialogResult = DialogResult.Cancel;
        }



        private void EditForm_Load(object sender, EventArgs e)
        {
            // The combo box items are the category names in the same order as
            // Program.ProductCategories, so an item's index is also an index into that list; the
            // saving handlers rely on this.
            var items = Program.ProductCategories.Select(c => c.CategoryName).ToArray();
            ProductCategoryBox.Items.AddRange(items);
            

            // Create mode: a new identifier is generated, and shop, market, shop name, category
            // and brand get empty defaults. The text boxes stay blank, and only the create button
            // is left usable.
            if (CurrentProduct == null)
            {
                CreateProductBtn.Enabled = true;
                CurrentProduct = new Product()
                {
                    ProductId = Guid.NewGuid()
                };
                CurrentProduct.ShopId = 0;
                CurrentProduct.MarketId = 0;
                CurrentProduct.CatalogId = CatalogId;
                CurrentProduct.ShopName = "";
                CurrentProduct.CategoryId = null;
                ProductCategoryBox.SelectedIndex = -1;
                CurrentProduct.Brand = "";
                UpdateProductBtn.Enabled = false;
                return;
            }

            // Edit mode: the stored values fill the fields, and only the update button is usable.
            CreateProductBtn.Enabled = false;
            UpdateProductBtn.Enabled = true;
            ProductNameBox.Text = CurrentProduct.ProductName;
            ProductDescriptionBox.Text = CurrentProduct.Description;
            priceBox.Text = CurrentProduct.Price.ToString();
            SerialNoBox.Text = CurrentProduct.SerialNo;
            ManUrlBox.Text = CurrentProduct.ManufacturerUrl;
            // The stored preview is fetched by a URL built from a storage base (an environment
            // variable can override it), a fixed bucket path and the file name with its extension.
            // The box takes the stored preview size, so StretchImage shows the picture at the size
            // it was uploaded at.
            if (!string.IsNullOrEmpty(CurrentProduct.Picture))
            {
                var file = CurrentProduct.Picture;
                var ext = CurrentProduct.PictureExt;
                string url = (Environment.GetEnvironmentVariable("LORRAREX_STORAGE_URL") ?? "https://storage.yandexcloud.net")
                    + "/grepbucket/" + $"{file}.{ext}";
                pictureBox.Width = CurrentProduct.PictureWidth;
                pictureBox.Height = CurrentProduct.PictureHeight;
                pictureBox.Load(url);
            }

            if (CurrentProduct.CategoryId != null)
            {
                // The category is found by id and then located in items by name; with duplicate
                // names IndexOf picks the first match.
                var localProductCategory = Program.ProductCategories.FirstOrDefault(c => c.CategoryId == CurrentProduct.CategoryId.Value);
                var categoryName =  localProductCategory?.CategoryName;
                // IndexOf gives -1 when the category or its name is not in the list, which
                // leaves nothing selected.
                ProductCategoryBox.SelectedIndex = items.ToList().IndexOf(categoryName);
            }
            else
            {
                ProductCategoryBox.SelectedIndex = -1;
            }

            BrandBox.Text = CurrentProduct.Brand;
        }

        /// <summary>
        /// The chosen image is scaled into two PNGs by orientation only, stretched to fixed sizes
        /// rather than keeping its exact ratio. For example, a 1920x1080 photo counts as landscape
        /// and becomes a 400x300 preview and an 800x600 high-res copy. A square gives 400x400 and
        /// 800x800, and a portrait gives 300x400 and 600x800. Cancelling the file dialog changes
        /// nothing.
        /// </summary>
        private void UploadImageBtn_Click(object sender, EventArgs e)
        {
            using OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Both temporary files use fixed names in Program.LorrarexFolder, so leftovers are
                // deleted first; File.Delete does nothing when the file is absent.
                string path = Path.Combine(Program.LorrarexFolder, "product.png");
                File.Delete(path);

                string highResPath = Path.Combine(Program.LorrarexFolder, "high_res_product.png");
                File.Delete(highResPath);
                using Bitmap bitmap = (Bitmap)Image.FromFile(ofd.FileName);

                int height = 0;
                int width = 0;
                if (bitmap.Width > bitmap.Height)
                {
                    using (var resized = new Bitmap(bitmap, new Size(400, 300))) resized.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                    pictureBox.Width = 400;
                    pictureBox.Height = 300;
                    using (var resized = new Bitmap(bitmap, new Size(800, 600))) resized.Save(highResPath, System.Drawing.Imaging.ImageFormat.Png);
                    width = 800;
                    height = 600;
                }
                else if (bitmap.Width == bitmap.Height)
                {
                    using (var resized = new Bitmap(bitmap, new Size(400, 400))) resized.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                    pictureBox.Width = 400;
                    pictureBox.Height = 400;

                    using (var resized = new Bitmap(bitmap, new Size(800, 800))) resized.Save(highResPath, System.Drawing.Imaging.ImageFormat.Png);
                    width = 800;
                    height = 800;
                }
                else
                {
                    using (var resized = new Bitmap(bitmap, new Size(300, 400))) resized.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                    pictureBox.Width = 300;
                    pictureBox.Height = 400;

                    using (var resized = new Bitmap(bitmap, new Size(600, 800))) resized.Save(highResPath, System.Drawing.Imaging.ImageFormat.Png);
                    width = 600;
                    height = 800;
                }

                // The box shows the original file stretched into the size chosen above, while the
                // uploaded preview is the resized copy.
                pictureBox.ImageLocation = ofd.FileName;
                pictureBox.Load();
                // The preview size is read back from the box, which was given the preview bitmap's
                // size; the high-res size comes from width and height.
                CurrentProduct.Picture = ApiClient.UploadFile(Program.Config.CompanyID, Program.Config.Password, path, "png");
                CurrentProduct.PictureExt = "png";
                CurrentProduct.PictureWidth = pictureBox.Width;
                CurrentProduct.PictureHeight = pictureBox.Height;

                CurrentProduct.HighResPicture =
                    ApiClient.UploadFile(Program.Config.CompanyID, Program.Config.Password, highResPath, "png");
                CurrentProduct.HighResPictureExt = "png";
                CurrentProduct.HighResWidth = width;
                CurrentProduct.HighResHeight = height;

                // The temporary copies are needed only for the uploads and are removed once both
                // references are stored on the product.
                File.Delete(path);
                File.Delete(highResPath);
            }
        }

        private void ClearImageBtn_Click(object sender, EventArgs e)
        {
            // Both the preview and high-res references are cleared, so a later save passes the
            // product to ApiClient without image identifiers.
            pictureBox.Image = null;
            CurrentProduct.Picture = null;
            CurrentProduct.PictureExt = null;
            CurrentProduct.HighResPicture = null;
            CurrentProduct.HighResPictureExt = null;
        }

        private void CreateProductBtn_Click(object sender, EventArgs e)
        {
            // Empty or non-integer text saves a price of 0: "1500" gives 1500, while "15.50" or "1
            // 500" fail to parse and give 0.
            if (!long.TryParse(priceBox.Text, out long price))
            {
                CurrentProduct.Price = 0;
            }
            else
            {
                CurrentProduct.Price = price;
            }

            CurrentProduct.ProductName = ProductNameBox.Text;
            CurrentProduct.Description = ProductDescriptionBox.Text;
            CurrentProduct.SerialNo = SerialNoBox.Text;
            CurrentProduct.ManufacturerUrl = ManUrlBox.Text;
            if (!CurrentProduct.ManufacturerUrl.StartsWith("http")&&!string.IsNullOrEmpty(CurrentProduct.ManufacturerUrl))
            {
                CurrentProduct.ManufacturerUrl = "http://" + CurrentProduct.ManufacturerUrl;
            }
            
            CurrentProduct.Available = -1;
            CurrentProduct.Brand = BrandBox.Text;

            // SelectedIndex is mapped back through a name list rebuilt in the same order as in
            // Load, and then to the id of the first category with that name. An index of -1 means
            // nothing is selected and clears the category.
            if (ProductCategoryBox.SelectedIndex >= 0)
            {
                var items = Program.ProductCategories.Select(c => c.CategoryName).ToArray();
                var categoryName = items[ProductCategoryBox.SelectedIndex];
                CurrentProduct.CategoryId = Program.ProductCategories.FirstOrDefault(c => c.CategoryName == categoryName)!.CategoryId;
            }
            else
            {
                CurrentProduct.CategoryId = null;
            }

            if (!CurrentProduct.ManufacturerUrl.StartsWith("http")&&!string.IsNullOrEmpty(CurrentProduct.ManufacturerUrl))
            {
                CurrentProduct.ManufacturerUrl = "http://" + CurrentProduct.ManufacturerUrl;
            }
            
            // The product goes to ApiClient before DialogResult is set, so an exception from the
            // call leaves the form open with the entered values.
            ApiClient.CreateProduct(CurrentProduct);
            DialogResult = DialogResult.OK;
        }

        private void UpdateProductBtn_Click(object sender, EventArgs e)
        {
            // Copies the fields onto the product loaded in edit mode, the same way the create
            // handler does, and then calls ApiClient.UpdateProduct instead of creating a product.
            if (!long.TryParse(priceBox.Text, out long price))
            {
                CurrentProduct.Price = 0;
            }
            else
            {
                CurrentProduct.Price = price;
            }

            CurrentProduct.ProductName = ProductNameBox.Text;
            CurrentProduct.Description = ProductDescriptionBox.Text;
            CurrentProduct.SerialNo = SerialNoBox.Text;
            CurrentProduct.ManufacturerUrl = ManUrlBox.Text;
            if (!CurrentProduct.ManufacturerUrl.StartsWith("http")&&!string.IsNullOrEmpty(CurrentProduct.ManufacturerUrl))
            {
                CurrentProduct.ManufacturerUrl = "http://" + CurrentProduct.ManufacturerUrl;
            }
            CurrentProduct.Brand = BrandBox.Text;
            if (ProductCategoryBox.SelectedIndex >= 0)
            {
                var items = Program.ProductCategories.Select(c => c.CategoryName).ToArray();
                var categoryName = items[ProductCategoryBox.SelectedIndex];
                CurrentProduct.CategoryId = Program.ProductCategories.FirstOrDefault(c => c.CategoryName == categoryName)!.CategoryId;
            }
            else
            {
                CurrentProduct.CategoryId = null;
            }
            CurrentProduct.Available = -1;
            
            ApiClient.UpdateProduct(CurrentProduct);
            DialogResult = DialogResult.OK;
        }
    }
}
