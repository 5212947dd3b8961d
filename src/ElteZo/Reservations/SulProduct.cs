/*
 * Lets the user pick a product from the cache and edit its description, date, quantity and unit
 * price; nothing is saved here. On OK the values are written into one ProductLine, which the
 * caller reads through Product after an OK result.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// Chooses an extra product to charge: its description, date, quantity and unit price. OK gives it in Product.
    /// </summary>
    public class SulProduct : System.Windows.Forms.Form
    {
        /// <summary>The charge chosen.</summary>
        public class ProductLine
        {
            public int ProductID, Quantity;
            public string Description;
            public DateTime EffectiveDate;
            public decimal Price;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.ComboBox comboBoxProduct;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.TextBox textBoxQuantity;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// The same instance is returned every time; its fields are complete only after OK, and
        /// failed parsing can leave Quantity or Price at 0.
        /// </summary>
        private ProductLine mProduct = new ProductLine();

        public ProductLine Product
        {
            get { return mProduct; }
        }

        public SulProduct(DateTime pDate)
        {
            InitializeComponent();
            dateTimePickerDate.Value = pDate;
            // Items are added in the cache's order, which the SelectedIndexChanged handler relies
            // on to find the product.
            foreach (SdlProduct product in SdlCache.Products)
                comboBoxProduct.Items.Add(new AppConfig.ComboBoxItem { ID = product.ProductID, DisplayText = product.Code });
        }

        private void comboBoxProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Replaces any typed description each time the product changes; the user may edit it
            // afterwards.
            textBoxDescription.Text = SdlCache.Products[comboBoxProduct.SelectedIndex].Description;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Parses straight into mProduct. Because of short-circuiting, a bad quantity such as
            // "abc" sets Quantity to 0 and skips the price. A zero quantity is refused, while
            // negative quantities and any price, including 0.00, pass.
            if (comboBoxProduct.SelectedItem == null || !int.TryParse(textBoxQuantity.Text, out mProduct.Quantity) || mProduct.Quantity == 0
                || !decimal.TryParse(textBoxPrice.Text, out mProduct.Price))
            {
                MessageBox.Show(this, "Please choose the product and enter its quantity and price.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            mProduct.ProductID = ((AppConfig.ComboBoxItem)comboBoxProduct.SelectedItem).ID;
            mProduct.Description = textBoxDescription.Text;
            // Only the date part is kept.
            mProduct.EffectiveDate = dateTimePickerDate.Value.Date;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labelProduct = new System.Windows.Forms.Label();
            this.comboBoxProduct = new System.Windows.Forms.ComboBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.textBoxQuantity = new System.Windows.Forms.TextBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.AutoSize = true;
            this.labelProduct.Location = new System.Drawing.Point(12, 15);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Text = "Product :";
            // 
            // comboBoxProduct
            // 
            this.comboBoxProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProduct.Location = new System.Drawing.Point(100, 12);
            this.comboBoxProduct.Name = "comboBoxProduct";
            this.comboBoxProduct.Size = new System.Drawing.Size(220, 21);
            this.comboBoxProduct.TabIndex = 0;
            this.comboBoxProduct.SelectedIndexChanged += new System.EventHandler(this.comboBoxProduct_SelectedIndexChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(12, 42);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Text = "Description :";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(100, 39);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(220, 20);
            this.textBoxDescription.TabIndex = 1;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(12, 69);
            this.labelDate.Name = "labelDate";
            this.labelDate.Text = "Date :";
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Location = new System.Drawing.Point(100, 66);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(220, 20);
            this.dateTimePickerDate.TabIndex = 2;
            // 
            // labelQuantity
            // 
            this.labelQuantity.AutoSize = true;
            this.labelQuantity.Location = new System.Drawing.Point(12, 96);
            this.labelQuantity.Name = "labelQuantity";
            this.labelQuantity.Text = "Quantity :";
            // 
            // textBoxQuantity
            // 
            this.textBoxQuantity.Location = new System.Drawing.Point(100, 93);
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.textBoxQuantity.Size = new System.Drawing.Size(60, 20);
            this.textBoxQuantity.TabIndex = 3;
            this.textBoxQuantity.Text = "1";
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(12, 123);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Text = "Unit price :";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new System.Drawing.Point(100, 120);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(100, 20);
            this.textBoxPrice.TabIndex = 4;
            this.textBoxPrice.Text = "0.00";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(164, 152);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, 152);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SulProduct
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(334, 189);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Charge";
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.textBoxQuantity);
            this.Controls.Add(this.labelQuantity);
            this.Controls.Add(this.dateTimePickerDate);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.comboBoxProduct);
            this.Controls.Add(this.labelProduct);
            this.Name = "SulProduct";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
