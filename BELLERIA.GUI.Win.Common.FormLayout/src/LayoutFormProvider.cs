namespace BELLERIA.GUI.Win.Common.FormLayout
{
    /// <summary>
    /// Opens the layout designer on properties.sourceControl as a modal dialog.
    /// </summary>
    public static class LayoutFormProvider
    {
        public static void Edit(LayoutFormProviderProperties properties)
        {
            using (LayoutForm form = new LayoutForm(properties))
            {
                form.ShowDialog();
            }
        }
    }
}
