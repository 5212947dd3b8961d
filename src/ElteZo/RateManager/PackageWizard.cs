/*
 * Runs a step-by-step form for building or editing a package of products under a month rate, with
 * all state held in mStep and mPrevStep. The constructor and the Next and Back buttons all go
 * through doStep, which hides every page control and then shows only those of the new step; some
 * steps call doStep again to skip themselves or bounce back when input is missing. Step 2 lists
 * the package rates from SdlCache and can activate, deactivate or set the venue default, uploading
 * each change at once. Steps 3 to 5 pick products and hand them to the SulMonthRates control, and
 * stepping past the last page saves through it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	/// Package rate wizard form
	/// </summary>
	public partial class PackageWizard : System.Windows.Forms.Form
	{
        #region Class private variables

        /// <summary>
        /// Current page number; it starts at 0, so the constructor's first forward step lands on
        /// page 1.
        /// </summary>
        private int mStep;
        /// <summary>
        /// Page shown before the latest step, read by the skip logic so a page can tell whether it
        /// was reached going forward or backward.
        /// </summary>
        private int mPrevStep;
        /// <summary>
        /// Reaching this step number does not show a page; it triggers the save.
        /// </summary>
        private int mLastStep = 6;
        #endregion
        #region Destructors/Constructors
        public PackageWizard()
		{
			InitializeComponent();

			// The size is set before positioning because getLeft and getTop measure from the
			// form's current Width and Height.
			this.Size = new Size(705, 558);

			// ProductListView below is centred using RateListView's size, so both lists sit on the
			// same spot and only one is shown per page.
			RateListView.Location = new Point(getLeft( RateListView.Width), getTop( RateListView.Height));
			OptionGroupBox.Location = new Point(getLeft( OptionGroupBox.Width), getTop(  OptionGroupBox.Height));
			ProductListView.Location = new Point(getLeft( RateListView.Width), getTop(  RateListView.Height));
			// Overrides the designer's default of the Add option, so the wizard opens in change
			// mode.
			ChangeRadioButton.Checked = true;
			// Moves mStep from 0 to 1 and shows the first page.
			doStep(StepDirection.Forward);
		}
		/// <summary>
		/// Horizontal offset that centres a control of the given width, for example a form width of
		/// 705 and a width of 400 give 352 - 200 = 152.
		/// </summary>
		private int getLeft(int pWidth)
		{
			return this.Width/2 -pWidth/2 ;
		}
		/// <summary>
		/// The expression reduces to CloseButton.Top / 2 - pHeight / 2, which centres the control
		/// in the area above the button row; a button top of 480 and a height of 300 give 90.
		/// </summary>
		private int getTop(int pHeight)
		{
			return (this.Height - (this.Height - CloseButton.Top)) / 2 - pHeight/2 ;
		}
		#endregion Destructors/Constructors

		#region Wizard Route

        private void CloseButton_Click(object sender, EventArgs e)
		{
            // A confirmation is asked only on the last page, where the product rates have been set
            // up; on earlier pages the form closes straight away.
            if( mStep >= mLastStep - 1 )
			{
                if( MessageBox.Show( this, "Do you wish to quit the wizard now ?\n\nYour changes won't be saved if you do.", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					Close();
				}
			}
			else
			{
				Close();
			}
		}
        private void BackButton_Click(object sender, EventArgs e)
		{
			doStep(StepDirection.Back);
		}
        private void NextButton_Click(object sender, EventArgs e)
		{
			doStep(StepDirection.Forward);
		}
        private enum StepDirection
        {
            Back    = 0,
            Forward = 1
        }

        /// <summary>
        /// Moves one page in the given direction and rebuilds the page, recursing when a page must
        /// be skipped or rejected. Each recursive call overwrites mPrevStep, so code after such a
        /// call in a case only breaks out.
        /// </summary>
        private void doStep(StepDirection stepDirection)
        {
            #region Initialisation
            mPrevStep = mStep;

            if (stepDirection == StepDirection.Forward)
                mStep++;
            else
                mStep--;

            // Stepping past page 5 saves; if doFinish reports failure the recursive Back call
            // returns the user to page 5 with mPrevStep equal to mLastStep.
            if (mStep >= mLastStep)
            {
                if (!doFinish())
                {
                    doStep(StepDirection.Back);
                }
                return;
            }

            // Everything is reset to hidden and disabled first, so each case below only turns on
            // what its page needs.
            NextButton.Text = "Next >";
            
            BackButton.Enabled = false;
            NextButton.Enabled = false;

            OptionGroupBox.Visible = false;

            RateListView.Visible = false;
            SulMonthRates.Visible = false;

            DeActivateButton.Visible = false;
            ActivateButton.Visible = false;

            ViewDeletedCheckBox.Visible = false;

            ReserDefaultRateButton.Visible = false;
            SelectButton.Visible   = false;
            DeSelectButton.Visible = false;

            DeActivateButton.Enabled = false;
            ActivateButton.Enabled   = false;
            ReserDefaultRateButton.Enabled = false;

            ProductListView.Visible = false;
            EditTextLabel.Visible = false;
            SelectedTextLabel.Visible = false;
            #endregion Initialisation
            switch (mStep)
            {
                case 1:
                    #region First page
                    NextButton.Enabled = true;
                    OptionGroupBox.Visible = true;
                    break;
                    #endregion First page
                case 2:
                    #region 2nd
                    // In add mode there is no rate to choose, so this page passes itself on:
                    // coming back from 3 goes to 1, otherwise it goes on to 3.
                    if (AddRadioButton.Checked)
                    {
                        #region Add new
                        if (mPrevStep == 3)//back
                        {
                            doStep(StepDirection.Back);
                        }
                        else
                        {
                            doStep(StepDirection.Forward);
                        }
                        #endregion
                    }
                    else
                    {
                        #region Modify
                        // The rate list is rebuilt on each visit, which clears any earlier
                        // selection.
                        loadRates();
                        RateListView.Visible = true;
                        ReserDefaultRateButton.Visible = true;

                        ViewDeletedCheckBox.Visible = true;
                        // Setting this to false fires CheckedChanged only if it was true, and that
                        // handler restores the Activate and Deactivate buttons and reloads the
                        // list.
                        ViewDeletedCheckBox.Checked = false;

                        DeActivateButton.Visible = true;
                        NextButton.Enabled = true;
                        BackButton.Enabled = true;
                        #endregion Modify   
                    }

                    break;
                    #endregion 2nd page
                case 3:
                    #region 3rd
                    if (ChangeRadioButton.Checked)
                    {
                        // A change needs one rate: getRateNameID returns -1 when none is
                        // highlighted, and the page then steps back to 2 before showing the error.
                        if (getRateNameID() <= 0)
                        {
                            doStep(StepDirection.Back);
                            MessageBox.Show(this, "Please highlight a Package !", " Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            break;
                        }

                        EditTextLabel.Visible = true;
                    }

                    // The control and the product list are rebuilt only when arriving from an
                    // earlier page: going forward from 2, or from 1 through the add-mode skip,
                    // gives mPrevStep of 2. Coming back from 4 gives 4, so the user's checks are
                    // kept.
                    if (mPrevStep < 3)
                    {
                        SulMonthRates.initialise(getRateNameID(), true);
                        loadProducts();
                    }

                    if (ChangeRadioButton.Checked)
                    {
                        EditTextLabel.Visible = true;
                        EditTextLabel.Text = "NOTE: If you change an existing package, and de-select a product, it will be removed from the package";
                    }

                    SelectedTextLabel.Visible = true;
                    SelectedTextLabel.Text = "NOTE: Only products selected will be included in the package. Products de-selected are removed from the package";


                    NextButton.Enabled = true;
                    BackButton.Enabled = true;

                    ProductListView.Visible = true;
                    SelectButton.Visible = true;
                    DeSelectButton.Visible = true;
                    break;
                    #endregion 3rd page
                case 4:
                    #region 4rd
                    // Page 4 needs at least one checked product; without one it returns to page 3
                    // and reports it.
                    if (ProductListView.CheckedItems.Count <= 0)
                    {
                        doStep(StepDirection.Back);
                        MessageBox.Show(this, "Select at least one product !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    #region Load all product types

                    // Every room type from the cache is passed to SulMonthRates with the value 2,
                    // before the checked products are added with 0.
                    for (int vCounter = 0; vCounter < SdlCache.RoomTypes.Length; vCounter++)
                    {
                        SulMonthRates.addProductType(SdlCache.RoomTypes[vCounter].ProductTypeID, 2); 
                    }
                    #endregion

                    #region Load the selected products

                    for (int iLoop = 0; iLoop < ProductListView.CheckedItems.Count; iLoop++)
                    {
                        SulMonthRates.addProduct((int)ProductListView.CheckedItems[iLoop].Tag, 0);
                    }

                    #endregion

                    #region Old Selected

                    // Collects the IDs of the products left unchecked and passes them to
                    // UpdateSelectedRateVals.
                    System.Collections.Generic.List<int> vOldSelectedIDs = new System.Collections.Generic.List<int>();

                    for (int i = 0; i < ProductListView.Items.Count; i++)
                    {
                        if (!ProductListView.Items[i].Checked)
                        {
                            vOldSelectedIDs.Add((int)ProductListView.Items[i].Tag);
                        }
                    }

                    SulMonthRates.UpdateSelectedRateVals(vOldSelectedIDs);
                    #endregion Old Selected

                    #region Load the row details
                    // Returning from page 5 only switches the view back, so rows already loaded
                    // are not read again; any other arrival loads the data.
                    if (mPrevStep == 5)
                    {
                        SulMonthRates.changeView(true);
                    }
                    else
                    {
                        SulMonthRates.loadData();
                    }
                    if (ProductListView.CheckedItems.Count <= 0)
                    {
                        NextButton.Text = "Finish";
                    }
                    #endregion
                    #region Display
                    SulMonthRates.Visible = true;

                    NextButton.Enabled = true;
                    BackButton.Enabled = true;

                    #endregion

                    break;
                    #endregion 4th page
                case 5:
                    #region 5rd
                    // With no checked products this page skips itself: after a failed save
                    // (mPrevStep of 6) it moves on to 4, otherwise on to 6, which saves.
                    if ((ProductListView.CheckedItems.Count <= 0))
                    {
                        if (mPrevStep == mLastStep)
                            doStep(StepDirection.Back);
                        else
                            doStep(StepDirection.Forward);
                    }
                    else
                    {
                        #region Load the row details
                        // Shows the other view of the same SulMonthRates data loaded on page 4,
                        // and the Next button now reads Finish, so the next click reaches
                        // mLastStep.
                        SulMonthRates.changeView(false);
                        #endregion
                        #region Display
                        SulMonthRates.Visible = true;
                        NextButton.Text = "Finish";
                        NextButton.Enabled = true;
                        BackButton.Enabled = true;
                        #endregion
                    }
                    break;
                    #endregion 5th page
            }
        }

        /// <summary>
        /// Returns whether SulMonthRates saved; on success the form closes, and on failure it stays
        /// open for doStep to step back.
        /// </summary>
        private bool doFinish()
        {
            bool vIsSaved;

            vIsSaved = SulMonthRates.Save();

            if (vIsSaved)
            {
                Close();
            }
            return vIsSaved;
        }
        #endregion Wizard Route

        #region Private Methods
        /// <summary>
        /// Yields the RateNameID held in a rate row's Tag, or -1. Add mode always gives -1;
        /// otherwise the selected row is used, or the only row when the list holds exactly one.
        /// With no selection and several rows the result is -1.
        /// </summary>
        private int getRateNameID()
        {
            int vRateNameID = -1;
            if (AddRadioButton.Checked)
            {
                return -1;
            }
            else if (RateListView.SelectedItems.Count == 1)
            {
                // Tag must hold a boxed int, as loadRates stores it; the cast throws otherwise.
                vRateNameID = (int)RateListView.SelectedItems[0].Tag;
            }
            else
            {
                if (RateListView.Items.Count == 1)
                    vRateNameID = (int)RateListView.Items[0].Tag;

            }
            return vRateNameID;
        }

        /// <summary>
        /// Refills the rate list from SdlCache.RateNames, keeping only month rates that are
        /// packages, and leaves the Activate and Deactivate buttons disabled until a row is picked.
        /// </summary>
        private void loadRates()
        {
            RateListView.BeginUpdate();
            RateListView.Items.Clear();
            if (SdlCache.RateNames != null)
            {
                ListViewItem vItem;
                foreach (SdhRateName vRateName in SdlCache.RateNames)
                {
                    if (vRateName.IsMonthRate && vRateName.IsPackage)
                    {
                        // The checkbox switches between two separate views: when checked only
                        // inactive rates are listed, when clear only active ones.
                        if (ViewDeletedCheckBox.Checked && vRateName.IsActive)
                        {
                            continue;
                        }
                        if ((!ViewDeletedCheckBox.Checked) && (!vRateName.IsActive))
                        {
                            continue;
                        }
                        vItem = new ListViewItem(vRateName.Name);
                        vItem.SubItems.Add(vRateName.Description);
                        vItem.Tag = vRateName.RateNameID;
                        ReserDefaultRateButton.Enabled = false;

                        // The venue default rate is marked with a suffix and its own colours;
                        // other inactive rates are shown in red.
                        if (vRateName.RateNameID == SdlCache.DefaultRateNameID)
                        {
                            vItem.Text += " (Venue Default)";
                            vItem.BackColor = Color.LightSalmon;
                            vItem.ForeColor = Color.White;
                            vItem.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
                        }
                        else
                        {
                            if (!vRateName.IsActive)
                            {
                                vItem.ForeColor = Color.Red;
                            }
                        }
                        RateListView.Items.Add(vItem);
                    }
                }
            }
            RateListView.EndUpdate();
            ReserDefaultRateButton.Enabled = RateListView.SelectedItems.Count > 0;
            ActivateButton.Enabled = false;
            DeActivateButton.Enabled = false;
        }
        /// <summary>
        /// Fills the product list from SdlCache.Products, storing each ProductID in its row's Tag.
        /// Step 3 calls it right after SulMonthRates.initialise, and the product IDs read here come
        /// from that control.
        /// </summary>
        public void loadProducts()
        {
            ListViewItem vItem;
            ArrayList vProducts = SulMonthRates.GetProducts();
            ProductListView.BeginUpdate();
            ProductListView.Items.Clear();
            if (SdlCache.Products != null)
            {
                foreach (SdlProduct vProduct in SdlCache.Products)
                {
                    vItem = new ListViewItem(vProduct.Code);
                    vItem.SubItems.Add(vProduct.Description);
                    vItem.Tag = vProduct.ProductID;

                    // Only in change mode are products found in the rate's product list checked in
                    // advance; in add mode every product starts unchecked.
                    if (ChangeRadioButton.Checked)
                    {
                        for (int iLoop = 0; iLoop < vProducts.Count; iLoop++)
                        {
                            if ((int)vProducts[iLoop] == vProduct.ProductID)
                            {
                                vItem.Checked = true;
                                break;
                            }
                        }
                    }
                    ProductListView.Items.Add(vItem);
                }
            }
            // Sorting is done inside BeginUpdate and EndUpdate, so the list is redrawn once.
            SulListViewSorterClass.SortListView(ProductListView);
            ProductListView.EndUpdate();
        }

        #endregion Private Methods

        #region Control Events
        /// <summary>
        /// All three buttons are disabled first and re-enabled only for a month rate found in the
        /// cache that is not the venue default, and only with exactly one row selected.
        /// </summary>
        private void RateListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActivateButton.Enabled = false;
            DeActivateButton.Enabled = false;
            ReserDefaultRateButton.Enabled = false;

            int vRateNameID = getRateNameID();
            if (vRateNameID > 0)
            {
                #region Handle active and dactive buttons
                if (SdlCache.RateNames != null)
                {
                    foreach (SdhRateName vRateName in SdlCache.RateNames)
                    {
                        if (vRateName.IsMonthRate)
                        {
                            if (vRateName.RateNameID == vRateNameID)
                            {
                                if (SdlCache.DefaultRateNameID != vRateNameID)
                                {
                                    // The selection count is checked again because getRateNameID
                                    // can return the only row's ID when nothing is selected.
                                    ActivateButton.Enabled = DeActivateButton.Enabled
                                        = ReserDefaultRateButton.Enabled = RateListView.SelectedItems.Count == 1;
                                }
                            }
                        }
                    }
                }
                #endregion Handle active and dactive buttons
            }
        }
        private void ActivateButton_Click(object sender, EventArgs e)
        {
            changeRate(true);
        }
        private void DeActivateButton_Click(object sender, EventArgs e)
        {
            changeRate(false);
        }
        /// <summary>
        /// Sets a rate's IsActive flag in the cache and uploads the changed rate at once; the
        /// default rate cannot be deactivated. The list is then reloaded, which moves the changed
        /// rate out of the view currently shown.
        /// </summary>
        private void changeRate(bool pIsActive)
        {
            int vRateNameID = getRateNameID();
            if (vRateNameID <= 0)
            {
                MessageBox.Show(this, "Please highlight a Package !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (SdlCache.RateNames != null)
            {
                for (int vCounter = 0; vCounter < SdlCache.RateNames.Length; vCounter++)
                {
                    if (SdlCache.RateNames[vCounter].RateNameID == vRateNameID)
                    {
                        // Activating the default rate is allowed; only deactivating it is refused.
                        if ((SdlCache.DefaultRateNameID == vRateNameID) &&
                            (!pIsActive))
                        {
                            MessageBox.Show(this, "Cannot De-active the default rate !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        SdlCache.RateNames[vCounter].IsActive = pIsActive;
                        // The cached rate object is serialised with BinaryFormatter into a byte
                        // array for the upload call.
                        System.IO.MemoryStream vMemoryStream = new System.IO.MemoryStream();
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter vFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        vFormatter.Serialize(vMemoryStream, SdlCache.RateNames[vCounter]);
                        // MemoryStream.ToArray still returns the written bytes after the stream
                        // has been closed.
                        vMemoryStream.Close();
                        AppConfig.LITE2WEB.UploadRateName(vMemoryStream.ToArray());
                        break;
                    }
                }
            }
            loadRates();
        }

        private void SelectButton_Click(object sender, EventArgs e)
        {
            doSelection(true);
        }

        private void DeSelectButton_Click(object sender, EventArgs e)
        {
            doSelection(false);
        }

        /// <summary>
        /// Checks or unchecks every product, but only while the product page is shown.
        /// </summary>
        private void doSelection(bool check)
        {
            if (ProductListView.Visible)
            {
                for (int vCounter = 0; vCounter < ProductListView.Items.Count; vCounter++)
                {
                    ProductListView.Items[vCounter].Checked = check;
                }
            }
        }

        /// <summary>
        /// Only one of Activate and Deactivate is shown: Activate while inactive rates are listed,
        /// Deactivate while active ones are.
        /// </summary>
        private void ViewDeletedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ViewDeletedCheckBox.Checked)
            {
                ActivateButton.Visible = true;
                DeActivateButton.Visible = false;
            }
            else
            {
                ActivateButton.Visible = false;
                DeActivateButton.Visible = true;
            }
            loadRates();
        }

        /// <summary>
        /// Makes the highlighted rate the venue default in the cache and on the server, then
        /// reloads the list so the new default is highlighted.
        /// </summary>
        private void ReserDefaultRateButton_Click(object sender, EventArgs e)
        {
            int vRateNameId = getRateNameID();
            if (vRateNameId <= 0)
            {
                MessageBox.Show(this, "Please highlight a Rate !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The cache is updated before the server call, so the list reload right after marks
            // the new default.
            SdlCache.DefaultRateNameID = vRateNameId;
            AppConfig.LITE2WEB.UpdateDefaultRatenameID(AppConfig.ActiveVenue.VenueID,vRateNameId);
            loadRates();
        }
        #endregion
    }
}
