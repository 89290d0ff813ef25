namespace YODA
{
    /// <summary>
    /// Sale editor of sales mode 2 (product sales), matching the card's sales grid in that mode:
    /// type holds the product, devis the date and estimation the quantity, while start, end and
    /// final amount are hidden and keep the values that F_EditSale gives them.
    /// </summary>
    public class F_EditSale2 : F_EditSale
    {
        public F_EditSale2()
        {
            labelType.Text = "Produit";
            labelDevis.Text = "Date";
            labelEstimation.Text = "Quantité";
            labelDebut.Visible = dateTimePickerDebut.Visible = false;
            labelFin.Visible = dateTimePickerFin.Visible = false;
            labelReel.Visible = textBoxReel.Visible = false;
        }
    }
}
