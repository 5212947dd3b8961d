/*
 * Edits product types and the products of each type. Choosing a row in the type list copies its
 * fields into the type editors and lists that type's products from SdlCache.Products. Choosing a
 * product copies its code and description into the product editors. Add and Change for both types
 * and products go through saveType or saveProduct, which read the editors, send the serialized
 * object, reload the matching cache and rebuild the lists. Rebuilding the type list leaves no type
 * selected, so the products group stays disabled until a type is picked again.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>The extra products (not rooms) and their product types.</summary>
    public class SulProductTypes : Form
    {
        private GroupBox groupBoxTypes;
        private ListView listViewTypes;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderTaxed;
        private ColumnHeader columnHeaderLevy1;
        private ColumnHeader columnHeaderLevy2;
        private Label labelType;
        private TextBox textBoxType;
        private CheckBox checkBoxTaxed;
        private CheckBox checkBoxLevy1;
        private CheckBox checkBoxLevy2;
        private Button buttonAddType;
        private Button buttonChangeType;
        private GroupBox groupBoxProducts;
        private ListView listViewProducts;
        private ColumnHeader columnHeaderCode;
        private ColumnHeader columnHeaderDescription;
        private Label labelCode;
        private Label labelDescription;
        private TextBox textBoxCode;
        private TextBox textBoxDescription;
        private Button buttonAddProduct;
        private Button buttonChangeProduct;
        private Button buttonClose;

        public SulProductTypes()
        {
            InitializeComponent();

            loadTypes();
        }

        private static string yesNo(bool pValue)
        {
            return pValue ? "Yes" : "No";
        }

        /// <summary>
        /// Rebuilds the type list from the cache, then the product list. Because the new rows start
        /// unselected, loadProducts finds no type and empties and disables the product side.
        /// </summary>
        private void loadTypes()
        {
            this.listViewTypes.BeginUpdate();
            this.listViewTypes.Items.Clear();

            if (SdlCache.ProductTypes != null)
                foreach (SdlProductType type in SdlCache.ProductTypes)
                {
                    ListViewItem item = new ListViewItem(type.Type);
                    item.SubItems.Add(yesNo(type.Taxed));
                    item.SubItems.Add(yesNo(type.Levy1Applied));
                    item.SubItems.Add(yesNo(type.Levy2Applied));
                    item.Tag = type;
                    this.listViewTypes.Items.Add(item);
                }

            this.listViewTypes.EndUpdate();
            loadProducts();
        }

        /// <summary>
        /// Returns the tagged type of the selected row, or null when none is selected; the list
        /// allows only one selection.
        /// </summary>
        private SdlProductType selectedType()
        {
            return this.listViewTypes.SelectedItems.Count > 0 ? (SdlProductType)this.listViewTypes.SelectedItems[0].Tag : null;
        }

        /// <summary>
        /// Lists only the cached products whose ProductTypeID matches the selected type. Change
        /// Type and the whole products group, Add Product included, are enabled just when a type is
        /// selected. Change Product stays disabled until a product is picked.
        /// </summary>
        private void loadProducts()
        {
            SdlProductType type = selectedType();

            this.listViewProducts.BeginUpdate();
            this.listViewProducts.Items.Clear();

            if (type != null && SdlCache.Products != null)
                foreach (SdlProduct product in SdlCache.Products)
                    if (product.ProductTypeID == type.ProductTypeID)
                    {
                        ListViewItem item = new ListViewItem(product.Code);
                        item.SubItems.Add(product.Description);
                        item.Tag = product;
                        this.listViewProducts.Items.Add(item);
                    }

            this.listViewProducts.EndUpdate();
            this.buttonChangeType.Enabled = this.groupBoxProducts.Enabled = type != null;
            this.buttonChangeProduct.Enabled = false;
        }

        private void listViewTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            SdlProductType type = selectedType();
            // On deselection the editors keep their last values, so Add Type can start from the
            // type last shown.
            if (type != null)
            {
                this.textBoxType.Text = type.Type;
                this.checkBoxTaxed.Checked = type.Taxed;
                this.checkBoxLevy1.Checked = type.Levy1Applied;
                this.checkBoxLevy2.Checked = type.Levy2Applied;
            }
            loadProducts();
        }

        private void listViewProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Change Product follows the selection; with none, the editors keep their text.
            this.buttonChangeProduct.Enabled = this.listViewProducts.SelectedItems.Count > 0;
            if (this.listViewProducts.SelectedItems.Count == 0)
                return;

            SdlProduct product = (SdlProduct)this.listViewProducts.SelectedItems[0].Tag;
            this.textBoxCode.Text = product.Code;
            this.textBoxDescription.Text = product.Description;
        }

        /// <summary>
        /// Shared by Add Type and Change Type. An empty trimmed name stops here with nothing saved
        /// or reloaded. Otherwise the editor values are written into pType, the object is sent, and
        /// the cache and lists are rebuilt whatever the save returned.
        /// </summary>
        private void saveType(SdlProductType pType)
        {
            if (this.textBoxType.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter the product type !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            pType.Type = this.textBoxType.Text.Trim();
            pType.Taxed = this.checkBoxTaxed.Checked;
            pType.Levy1Applied = this.checkBoxLevy1.Checked;
            pType.Levy2Applied = this.checkBoxLevy2.Checked;
            if (!AppConfig.LITE2WEB.SaveProductType(DataConverter.Serialize(pType)))
                MessageBox.Show(this, "Could not save product type !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            SdlCache.ReloadProductTypes();
            loadTypes();
        }

        /// <summary>
        /// Same flow as saveType, for products. The code is required and the description may be
        /// empty. Only the product cache and product list are rebuilt, so the selected type stays.
        /// </summary>
        private void saveProduct(SdlProduct pProduct)
        {
            if (this.textBoxCode.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter the product's code !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            pProduct.Code = this.textBoxCode.Text.Trim();
            pProduct.Description = this.textBoxDescription.Text.Trim();
            if (!AppConfig.LITE2WEB.SaveProduct(DataConverter.Serialize(pProduct)))
                MessageBox.Show(this, "Could not save product !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            SdlCache.ReloadProducts();
            loadProducts();
        }

        private void buttonAddType_Click(object sender, EventArgs e)
        {
            SdlProductType type = new SdlProductType();
            type.ChannelID = AppConfig.ChannelID;
            // The new type is bound to the active venue on a lite channel and gets -1 otherwise.
            type.VenueID = AppConfig.ActiveChannel.IsLiteChannel ? AppConfig.ActiveVenueID : -1;
            saveType(type);
        }

        private void buttonChangeType_Click(object sender, EventArgs e)
        {
            // The button is enabled only while a type is selected, so selectedType returns a row
            // here.
            saveType(selectedType());
        }

        private void buttonAddProduct_Click(object sender, EventArgs e)
        {
            SdlProduct product = new SdlProduct();
            // Reached only while a type is selected, because the products group holding this
            // button is disabled otherwise; the product takes that type's ID.
            product.ProductTypeID = selectedType().ProductTypeID;
            product.ChannelID = AppConfig.ChannelID;
            product.VenueID = AppConfig.ActiveChannel.IsLiteChannel ? AppConfig.ActiveVenueID : -1;
            saveProduct(product);
        }

        private void buttonChangeProduct_Click(object sender, EventArgs e)
        {
            // Change Product is enabled only while a product is selected, so the first selected
            // row exists.
            saveProduct((SdlProduct)this.listViewProducts.SelectedItems[0].Tag);
        }

        private void InitializeComponent()
        {
            this.groupBoxTypes = new GroupBox();
            this.listViewTypes = new ListView();
            this.columnHeaderType = new ColumnHeader();
            this.columnHeaderTaxed = new ColumnHeader();
            this.columnHeaderLevy1 = new ColumnHeader();
            this.columnHeaderLevy2 = new ColumnHeader();
            this.labelType = new Label();
            this.textBoxType = new TextBox();
            this.checkBoxTaxed = new CheckBox();
            this.checkBoxLevy1 = new CheckBox();
            this.checkBoxLevy2 = new CheckBox();
            this.buttonAddType = new Button();
            this.buttonChangeType = new Button();
            this.groupBoxProducts = new GroupBox();
            this.listViewProducts = new ListView();
            this.columnHeaderCode = new ColumnHeader();
            this.columnHeaderDescription = new ColumnHeader();
            this.labelCode = new Label();
            this.labelDescription = new Label();
            this.textBoxCode = new TextBox();
            this.textBoxDescription = new TextBox();
            this.buttonAddProduct = new Button();
            this.buttonChangeProduct = new Button();
            this.buttonClose = new Button();
            this.groupBoxTypes.SuspendLayout();
            this.groupBoxProducts.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxTypes
            //
            this.groupBoxTypes.Controls.Add(this.listViewTypes);
            this.groupBoxTypes.Controls.Add(this.labelType);
            this.groupBoxTypes.Controls.Add(this.textBoxType);
            this.groupBoxTypes.Controls.Add(this.checkBoxTaxed);
            this.groupBoxTypes.Controls.Add(this.checkBoxLevy1);
            this.groupBoxTypes.Controls.Add(this.checkBoxLevy2);
            this.groupBoxTypes.Controls.Add(this.buttonAddType);
            this.groupBoxTypes.Controls.Add(this.buttonChangeType);
            this.groupBoxTypes.Location = new System.Drawing.Point(12, 12);
            this.groupBoxTypes.Name = "groupBoxTypes";
            this.groupBoxTypes.Size = new System.Drawing.Size(340, 330);
            this.groupBoxTypes.TabIndex = 0;
            this.groupBoxTypes.TabStop = false;
            this.groupBoxTypes.Text = "Product Types";
            //
            // listViewTypes
            //
            this.listViewTypes.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderType,
                this.columnHeaderTaxed,
                this.columnHeaderLevy1,
                this.columnHeaderLevy2});
            this.listViewTypes.FullRowSelect = true;
            this.listViewTypes.GridLines = true;
            this.listViewTypes.HideSelection = false;
            this.listViewTypes.Location = new System.Drawing.Point(10, 20);
            this.listViewTypes.MultiSelect = false;
            this.listViewTypes.Name = "listViewTypes";
            this.listViewTypes.Size = new System.Drawing.Size(320, 200);
            this.listViewTypes.TabIndex = 0;
            this.listViewTypes.UseCompatibleStateImageBehavior = false;
            this.listViewTypes.View = View.Details;
            this.listViewTypes.SelectedIndexChanged += new EventHandler(this.listViewTypes_SelectedIndexChanged);
            //
            // columnHeaderType
            //
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 145;
            //
            // columnHeaderTaxed
            //
            this.columnHeaderTaxed.Text = "Taxed";
            this.columnHeaderTaxed.Width = 55;
            //
            // columnHeaderLevy1
            //
            this.columnHeaderLevy1.Text = "Levy 1";
            this.columnHeaderLevy1.Width = 55;
            //
            // columnHeaderLevy2
            //
            this.columnHeaderLevy2.Text = "Levy 2";
            this.columnHeaderLevy2.Width = 55;
            //
            // labelType
            //
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(10, 232);
            this.labelType.Name = "labelType";
            this.labelType.Text = "Type";
            //
            // textBoxType
            //
            this.textBoxType.Location = new System.Drawing.Point(85, 229);
            this.textBoxType.MaxLength = 50;
            this.textBoxType.Name = "textBoxType";
            this.textBoxType.Size = new System.Drawing.Size(245, 20);
            this.textBoxType.TabIndex = 1;
            //
            // checkBoxTaxed
            //
            this.checkBoxTaxed.AutoSize = true;
            this.checkBoxTaxed.Location = new System.Drawing.Point(85, 257);
            this.checkBoxTaxed.Name = "checkBoxTaxed";
            this.checkBoxTaxed.TabIndex = 2;
            this.checkBoxTaxed.Text = "Taxed";
            this.checkBoxTaxed.UseVisualStyleBackColor = true;
            //
            // checkBoxLevy1
            //
            this.checkBoxLevy1.AutoSize = true;
            this.checkBoxLevy1.Location = new System.Drawing.Point(160, 257);
            this.checkBoxLevy1.Name = "checkBoxLevy1";
            this.checkBoxLevy1.TabIndex = 3;
            this.checkBoxLevy1.Text = "Levy 1";
            this.checkBoxLevy1.UseVisualStyleBackColor = true;
            //
            // checkBoxLevy2
            //
            this.checkBoxLevy2.AutoSize = true;
            this.checkBoxLevy2.Location = new System.Drawing.Point(240, 257);
            this.checkBoxLevy2.Name = "checkBoxLevy2";
            this.checkBoxLevy2.TabIndex = 4;
            this.checkBoxLevy2.Text = "Levy 2";
            this.checkBoxLevy2.UseVisualStyleBackColor = true;
            //
            // buttonAddType
            //
            this.buttonAddType.Location = new System.Drawing.Point(130, 292);
            this.buttonAddType.Name = "buttonAddType";
            this.buttonAddType.Size = new System.Drawing.Size(95, 25);
            this.buttonAddType.TabIndex = 5;
            this.buttonAddType.Text = "Add Type";
            this.buttonAddType.UseVisualStyleBackColor = true;
            this.buttonAddType.Click += new EventHandler(this.buttonAddType_Click);
            //
            // buttonChangeType
            //
            this.buttonChangeType.Location = new System.Drawing.Point(235, 292);
            this.buttonChangeType.Name = "buttonChangeType";
            this.buttonChangeType.Size = new System.Drawing.Size(95, 25);
            this.buttonChangeType.TabIndex = 6;
            this.buttonChangeType.Text = "Change Type";
            this.buttonChangeType.UseVisualStyleBackColor = true;
            this.buttonChangeType.Click += new EventHandler(this.buttonChangeType_Click);
            //
            // groupBoxProducts
            //
            this.groupBoxProducts.Controls.Add(this.listViewProducts);
            this.groupBoxProducts.Controls.Add(this.labelCode);
            this.groupBoxProducts.Controls.Add(this.labelDescription);
            this.groupBoxProducts.Controls.Add(this.textBoxCode);
            this.groupBoxProducts.Controls.Add(this.textBoxDescription);
            this.groupBoxProducts.Controls.Add(this.buttonAddProduct);
            this.groupBoxProducts.Controls.Add(this.buttonChangeProduct);
            this.groupBoxProducts.Location = new System.Drawing.Point(362, 12);
            this.groupBoxProducts.Name = "groupBoxProducts";
            this.groupBoxProducts.Size = new System.Drawing.Size(400, 330);
            this.groupBoxProducts.TabIndex = 1;
            this.groupBoxProducts.TabStop = false;
            this.groupBoxProducts.Text = "Products of the Type";
            //
            // listViewProducts
            //
            this.listViewProducts.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderCode,
                this.columnHeaderDescription});
            this.listViewProducts.FullRowSelect = true;
            this.listViewProducts.GridLines = true;
            this.listViewProducts.HideSelection = false;
            this.listViewProducts.Location = new System.Drawing.Point(10, 20);
            this.listViewProducts.MultiSelect = false;
            this.listViewProducts.Name = "listViewProducts";
            this.listViewProducts.Size = new System.Drawing.Size(380, 200);
            this.listViewProducts.TabIndex = 0;
            this.listViewProducts.UseCompatibleStateImageBehavior = false;
            this.listViewProducts.View = View.Details;
            this.listViewProducts.SelectedIndexChanged += new EventHandler(this.listViewProducts_SelectedIndexChanged);
            //
            // columnHeaderCode
            //
            this.columnHeaderCode.Text = "Code";
            this.columnHeaderCode.Width = 120;
            //
            // columnHeaderDescription
            //
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 235;
            //
            // labelCode
            //
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(10, 232);
            this.labelCode.Name = "labelCode";
            this.labelCode.Text = "Code";
            //
            // labelDescription
            //
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(10, 258);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Text = "Description";
            //
            // textBoxCode
            //
            this.textBoxCode.Location = new System.Drawing.Point(85, 229);
            this.textBoxCode.MaxLength = 50;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(150, 20);
            this.textBoxCode.TabIndex = 1;
            //
            // textBoxDescription
            //
            this.textBoxDescription.Location = new System.Drawing.Point(85, 255);
            this.textBoxDescription.MaxLength = 200;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(305, 20);
            this.textBoxDescription.TabIndex = 2;
            //
            // buttonAddProduct
            //
            this.buttonAddProduct.Location = new System.Drawing.Point(190, 292);
            this.buttonAddProduct.Name = "buttonAddProduct";
            this.buttonAddProduct.Size = new System.Drawing.Size(95, 25);
            this.buttonAddProduct.TabIndex = 3;
            this.buttonAddProduct.Text = "Add Product";
            this.buttonAddProduct.UseVisualStyleBackColor = true;
            this.buttonAddProduct.Click += new EventHandler(this.buttonAddProduct_Click);
            //
            // buttonChangeProduct
            //
            this.buttonChangeProduct.Location = new System.Drawing.Point(295, 292);
            this.buttonChangeProduct.Name = "buttonChangeProduct";
            this.buttonChangeProduct.Size = new System.Drawing.Size(95, 25);
            this.buttonChangeProduct.TabIndex = 4;
            this.buttonChangeProduct.Text = "Change Product";
            this.buttonChangeProduct.UseVisualStyleBackColor = true;
            this.buttonChangeProduct.Click += new EventHandler(this.buttonChangeProduct_Click);
            //
            // buttonClose
            //
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(682, 352);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            //
            // SulProductTypes
            //
            this.CancelButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 389);
            this.Controls.Add(this.groupBoxTypes);
            this.Controls.Add(this.groupBoxProducts);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulProductTypes";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Extra Products";
            this.groupBoxTypes.ResumeLayout(false);
            this.groupBoxTypes.PerformLayout();
            this.groupBoxProducts.ResumeLayout(false);
            this.groupBoxProducts.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
