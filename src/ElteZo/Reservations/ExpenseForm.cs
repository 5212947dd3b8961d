using System;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// Books an expense (refund, commission, damages, ...) on a reservation's guest or account folio: the payment
    /// window with the expense types and no bank date. The amount is saved as entered.
    /// </summary>
    public class ExpenseForm : SulPayment
    {
        public ExpenseForm(int pResID, DateTime pDate, bool pOnAccount) : base(pResID, pDate, pOnAccount)
        {
            Text = "Expense";
            labelBankDate.Visible = dateTimePickerBankDate.Visible = false;
        }

        protected override void fillTypes()
        {
            foreach (ExpenseType type in SdlCache.ExpenseTypes)
                comboBoxType.Items.Add(new AppConfig.ComboBoxItem { ID = type.ExpenseTypeID, DisplayText = type.Name });
        }

        protected override void setType(SdlTransaction pTran, int pTypeID)
        {
            pTran.ExpenseTypeID = pTypeID;
        }
    }
}
