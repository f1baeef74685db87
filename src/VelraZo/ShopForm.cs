/*
 * Lets the user list, view, create and edit shops through ApiClient. On load it fills the catalog
 * and trade segment combos, then RefreshShopTable fetches all shops, binds one ShopLink per shop
 * to the grid and passes one to ShowShop, which copies that Shop into the editor and makes it
 * CurrentShop. Register starts a blank Shop whose profile choice fills the market list. Save
 * creates that shop and Update sends edits to the current one, and both reload the table with that
 * shop selected. Two flags mute the grid and profile handlers while the code itself changes those
 * controls.
 */
using grepapi.Models;

namespace VelraZo
{
    public partial class ShopForm : Form
    {        
        public ShopForm()
        {
            InitializeComponent();
        }             

        /// <summary>
        /// ShopLinkList is built from ShopList in the same order, so a grid row index is also an
        /// index into ShopList.
        /// </summary>
        public List<Shop> ShopList = new List<Shop>();
        public List<ShopLink> ShopLinkList = new List<ShopLink>();
        public List<Catalog> CatalogList = new List<Catalog>();
        /// <summary>
        /// The shop being edited; ShowShop, RegisterShopBtn_Click and CreateShop's result replace
        /// it, and the picture buttons and Save and Update write into it.
        /// </summary>
        Shop CurrentShop;
        /// <summary>
        /// CatalogNames follows CatalogList order and TradeSegmentsNames follows
        /// Program.TradeSegments order, matching the combo items, so Array.IndexOf on a name gives
        /// the combo index.
        /// </summary>
        public string[] CatalogNames;
        public string[] TradeSegmentsNames;
        /// <summary>
        /// AllowShopSelection stays false while the table is rebound, so rebinding does not call
        /// ShowShop. AllowShopMarketUpdate stays false while code sets ProfileTypeCombo, so the
        /// market list is not reloaded and the shop's market is not cleared.
        /// </summary>
        bool AllowShopSelection = false;
        bool AllowShopMarketUpdate = false;

        private void ShopForm_Load(object sender, EventArgs e)
        {
            // The combos are filled before RefreshShopTable because ShowShop looks names up in
            // CatalogNames and TradeSegmentsNames.
            CatalogList = ApiClient.GetCompanyCatalogs();
            CatalogNames = CatalogList.Select(c => c.CatalogName).ToArray();
            catalogComboBox.Items.Clear();
            catalogComboBox.Items.AddRange(CatalogNames);
            catalogComboBox.SelectedIndex = -1;
            TradeSegmentsNames = Program.TradeSegments.Select(s => s.SegmentName).ToArray();
            shopSegmentComboBox.Items.Clear();
            shopSegmentComboBox.Items.AddRange(TradeSegmentsNames);
            shopSegmentComboBox.SelectedIndex = -1;
            RefreshShopTable();
        }

        private void ImgBtn_Click(object sender, EventArgs e)
        {
            // Before a shop is shown or started there is none to take the picture.
            if (CurrentShop == null)
            {
                return;
            }
            using (OpenFileDialog d = new OpenFileDialog())
            {
                if (d.ShowDialog() == DialogResult.OK)
                {
                    // The preview shows the chosen file itself, stretched by the box, while the
                    // upload uses the scaled copy.
                    shopLocationBox.ImageLocation = d.FileName;
                    shopLocationBox.Load();
                    // The resized copy goes to a fixed file name in Program.LorrarexFolder. It is
                    // deleted before writing and again after uploading.
                    string serviceFileName = Path.Combine(Program.LorrarexFolder, "shop.png");
                    File.Delete(serviceFileName);
                    using var source = Bitmap.FromFile(d.FileName);
                    using Bitmap b = new Bitmap(source, new Size(800, 600));
                    b.Save(serviceFileName, System.Drawing.Imaging.ImageFormat.Png);
                    // UploadFile's return value becomes LocationPic, which ShowShop later joins
                    // with LocationPicExt to build the picture address. The shop record on the
                    // server changes only on Save or Update.
                    CurrentShop.LocationPic = ApiClient.UploadFile(Program.Config.CompanyID, Program.Config.Password, serviceFileName, "png");
                    CurrentShop.LocationPicExt = "png";
                    File.Delete(serviceFileName);
                }               
            }                                  
        }

        private void ClearShopImageBtn_Click(object sender, EventArgs e)
        {
            // Only the in-memory shop loses its picture; the server copy changes on the next Save
            // or Update.
            shopLocationBox.Image = null;
            if (CurrentShop != null)
            {
                CurrentShop.LocationPic = null;
                CurrentShop.LocationPicExt = null;
            }
        }

        private void RegisterShopBtn_Click(object sender, EventArgs e)
        {
            CurrentShop = new Shop();
            // The flag goes off first, so resetting ProfileTypeCombo to -1 does not run the
            // handler and set ShopType to -1 + 1 = 0.
            AllowShopMarketUpdate = false;
            ProfileTypeCombo.SelectedIndex = -1;
            ProfileTypeCombo.Enabled = true;
            ShopNameBox.Text = "";
            CustomerMobileBox.Text = "";
            MarketBox.Items.Clear();
            MarketBox.Text = "";
            MarketBox.Enabled = false;
            // MarketBox and MarketNameBox sit at nearly the same spot: a new shop gets the pick
            // list, a shown shop gets the read-only name. MarketBox stays disabled until a profile
            // is picked.
            MarketNameBox.Visible = false;        
            MarketBox.Visible = true;
            catalogComboBox.SelectedIndex = -1;
            shopSegmentComboBox.SelectedIndex = -1;
            ShopWebBox.Text = "";
            PathCommentsBox.Text = "";
            TelegramBox.Text = "";
            PathLinkBox.Text = "";
            shopLocationBox.Image = null;
            RegisterShopBtn.Enabled = true;
            SaveNewShopBtn.Enabled = true;
            UpdateShopBtn.Enabled = false;
            // Turned on last, so only the user's profile choice fills MarketBox.
            AllowShopMarketUpdate = true;
        }

        private void CloseFormBtn_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it and hands
            // Cancel to the caller.
            DialogResult = DialogResult.Cancel;
        }
        private void SaveNewShopBtn_Click(object sender, EventArgs e)
        {
            // A new shop needs a catalog, a profile, a market and a segment before anything is sent.
            if (catalogComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("Необходимо выбрать каталог");
                return;
            }
            if (ProfileTypeCombo.SelectedIndex == -1)
            {
                MessageBox.Show("Необходимо выбрать тип магазина");
                return;
            }
            if (MarketBox.SelectedIndex==-1)
            {
                MessageBox.Show("Необходимо выбрать рынок");
                return;
            }
            if (shopSegmentComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("Необходимо выбрать сегмент торговли");
                return;
            }
            // The text fields are not checked, and empty text is sent as it is.
            CurrentShop.ShopName = ShopNameBox.Text;
            // CustomerMobileBox holds up to 10 digits without the prefix; "+7" is added here and
            // stripped again in ShowShop.
            CurrentShop.CustomerMobile = "+7" + CustomerMobileBox.Text;
            CurrentShop.ShopWeb = ShopWebBox.Text;
            CurrentShop.PathComments = PathCommentsBox.Text;
            CurrentShop.Telegram = TelegramBox.Text;
            CurrentShop.PathLink = PathLinkBox.Text;
            if (!CurrentShop.ShopWeb.StartsWith("http") && !string.IsNullOrEmpty(CurrentShop.ShopWeb))
            {
                CurrentShop.ShopWeb = "http://" + CurrentShop.ShopWeb;
            }
            // Profile index 0 to 2 maps to ShopType 1 to 3; ShowShop reverses this through the
            // market's ProfileType.
            CurrentShop.ShopType = ProfileTypeCombo.SelectedIndex + 1;
            string marketName = MarketBox.Text;
            // MarketBox items come from Program.MarketList names, catalog items from CatalogList
            // and segment items from Program.TradeSegments, so each lookup by name finds an entry.
            // If two names are equal, the first match wins.
            MarketBrief market = Program.MarketList.FirstOrDefault(m => m.MarketName == marketName);
            CurrentShop.MarketId = market.MarketId;
            string catalogName = catalogComboBox.Text;
            Catalog catalog = CatalogList.FirstOrDefault(c => c.CatalogName == catalogName);
            CurrentShop.CatalogId = catalog.CatalogId;
            string segmentName = shopSegmentComboBox.Text;
            TradeSegment ts = Program.TradeSegments.FirstOrDefault(t => t.SegmentName == segmentName);
            CurrentShop.TradeSegmentId = ts.SegmentId;
            // CurrentShop becomes the shop CreateShop returns, and its Id selects the new row
            // after the reload.
            CurrentShop = ApiClient.CreateShop(CurrentShop);            
            RefreshShopTable(CurrentShop.Id);
        }

        private void RefreshShopTable(long? shopId = null)
        {
            // Both flags are cleared before rebinding. Only AllowShopSelection is turned back on
            // at the end, so the profile handler stays muted until Register.
            AllowShopSelection = false;
            AllowShopMarketUpdate = false;
            ShopList = ApiClient.GetShops();
            ShopLinkList = new List<ShopLink>();
            ShopLinkList.AddRange(ShopList.Select(s => new ShopLink(s)));            
            bindingSource1.DataSource = ShopLinkList;
            dataGridView1.Refresh();           
            RegisterShopBtn.Enabled = true;
            SaveNewShopBtn.Enabled = false;
            UpdateShopBtn.Enabled = false;
            if (shopId!=null)
            {
                // ShopList is searched by Id to find the row index. If the id is not found, no
                // shop is shown and Save and Update both stay disabled.
                int index = 0;
                foreach (Shop s in ShopList) 
                {
                    if (s.Id == shopId.Value)
                    {
                        ShowShop(index);
                        break;
                    }
                    index++;
                }
            }
            else if (ShopList.Count > 0)
            {                
                // With no id the first shop is shown; with an empty list the editor keeps whatever
                // it held.
                ShowShop(0);
            }
            AllowShopSelection = true;
        }

        private void UpdateShopBtn_Click(object sender, EventArgs e)
        {
            // Update checks only the catalog. Profile and market are not read here, so this path
            // cannot change a shop's market.
            if (catalogComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("Необходимо выбрать каталог");
                return;
            }
            CurrentShop.ShopName = ShopNameBox.Text;
            CurrentShop.CustomerMobile = "+7" + CustomerMobileBox.Text;
            CurrentShop.ShopWeb = ShopWebBox.Text;
            CurrentShop.PathComments = PathCommentsBox.Text;
            CurrentShop.Telegram = TelegramBox.Text;
            CurrentShop.PathLink = PathLinkBox.Text;
            if (!CurrentShop.ShopWeb.StartsWith("http") && !string.IsNullOrEmpty(CurrentShop.ShopWeb))
            {
                CurrentShop.ShopWeb = "http://" + CurrentShop.ShopWeb;
            }
            string catalogName = catalogComboBox.Text;
            Catalog catalog = CatalogList.FirstOrDefault(c=>c.CatalogName == catalogName);
            CurrentShop.CatalogId = catalog.CatalogId;
            string segmentName = shopSegmentComboBox.Text;
            TradeSegment ts = Program.TradeSegments.FirstOrDefault(s => s.SegmentName == segmentName);
            CurrentShop.TradeSegmentId = ts.SegmentId;
            // The result of UpdateShop is not kept; the reload brings the server's copy.
            ApiClient.UpdateShop(CurrentShop);
            RefreshShopTable(CurrentShop.Id);

        }
        void ShowShop(int index) 
        {
            
            AllowShopMarketUpdate = false;
            // index must be valid for ShopList; callers pass either a matched position or a grid
            // row index checked against ShopList.Count.
            CurrentShop = ShopList[index];
            ClearShopImageBtn.Enabled = false;
            if (!string.IsNullOrEmpty(CurrentShop.LocationPic))
            {
                string name = CurrentShop.LocationPic;
                string ext = CurrentShop.LocationPicExt;
                // The address is the LORRAREX_STORAGE_URL base, or a built-in default, plus
                // "/shopbucket/", then the LocationPic name, a dot and LocationPicExt.
                // PictureBox.Load with a URL downloads before returning.
                string reflink = (Environment.GetEnvironmentVariable("LORRAREX_STORAGE_URL") ?? "https://storage.example")
                    + $"/shopbucket/{name}.{ext}";
                shopLocationBox.Load(reflink);
                ClearShopImageBtn.Enabled = true;
            }
            else
            {
                shopLocationBox.Image = null;
            }
            ShopNameBox.Text = CurrentShop.ShopName;
            ShopNameBox.Enabled = true;
            // Replace removes every "+7" in the number and writes the result back into
            // CurrentShop, e.g. "+79001234567" is shown as "9001234567", and Update adds the
            // prefix again.
            CurrentShop.CustomerMobile = CurrentShop.CustomerMobile.Replace("+7", "");
            CustomerMobileBox.Text = CurrentShop.CustomerMobile;
            CustomerMobileBox.Enabled = true;
            MarketBrief market = Program.MarketList.FirstOrDefault(m => m.MarketId == CurrentShop.MarketId);
            // The profile comes from the market's ProfileType, not from ShopType: ProfileType 2
            // gives index 1. The handler is muted here, so the market list is left alone.
            ProfileTypeCombo.SelectedIndex = (int)market.ProfileType-1;
            ProfileTypeCombo.Enabled = false;
            string marketName = market.MarketName;
            MarketBox.Visible = false;
            MarketNameBox.Visible = true;
            MarketNameBox.Text = marketName;
            MarketNameBox.ReadOnly = true;
            ShopWebBox.Text = CurrentShop.ShopWeb;
            ShopWebBox.Enabled = true;
            PathCommentsBox.Text = CurrentShop.PathComments;
            TelegramBox.Text = CurrentShop.Telegram;
            PathLinkBox.Text = CurrentShop.PathLink;
            Catalog catalog = CatalogList.FirstOrDefault(c => c.CatalogId == CurrentShop.CatalogId);
            // Array.IndexOf returns -1 for a missing name, which leaves the combo with no
            // selection.
            catalogComboBox.SelectedIndex = Array.IndexOf(CatalogNames, catalog.CatalogName);
            TradeSegment ts = Program.TradeSegments.FirstOrDefault(s =>  s.SegmentId == CurrentShop.TradeSegmentId);
            shopSegmentComboBox.SelectedIndex = Array.IndexOf(TradeSegmentsNames, ts.SegmentName);             
            RegisterShopBtn.Enabled = true;
            SaveNewShopBtn.Enabled = false;
            UpdateShopBtn.Enabled = true;          
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // The row is ignored if there is none, its index is negative, the table is being
            // rebound, or it lies past the end of ShopList.
            if (dataGridView1.CurrentRow == null)  { return; }
            if (dataGridView1.CurrentRow.Index < 0) {  return; }
            if (!AllowShopSelection) return;
            if (dataGridView1.CurrentRow.Index >=ShopList.Count)
            {
                return;
            }
            ShowShop(dataGridView1.CurrentRow.Index);
        }

        private void ProfileTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AllowShopMarketUpdate)
            {
                // Example: picking index 1 sets ShopType 2 and lists only markets whose
                // ProfileType is 2.
                CurrentShop.ShopType = ProfileTypeCombo.SelectedIndex + 1;
                MarketBox.Items.Clear();
                MarketBox.Items.AddRange(Program.MarketList.Where(m => m.ProfileType == CurrentShop.ShopType).Select(m => m.MarketName).ToArray());              
                MarketBox.SelectedIndex = -1;
                MarketBox.Enabled = true;
                // MarketId is cleared so a market from a previously picked profile cannot stay on
                // the shop; Save sets it again from the new MarketBox choice.
                CurrentShop.MarketId = null;
            }
        }
    }  
}
