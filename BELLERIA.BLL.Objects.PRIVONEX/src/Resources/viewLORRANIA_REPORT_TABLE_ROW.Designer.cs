namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.viewLORRANIA_REPORT_TABLE_ROW" (embedded from viewLORRANIA_REPORT_TABLE_ROW.resx).
    /// </summary>
    public class viewLORRANIA_REPORT_TABLE_ROW
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewLORRANIA_REPORT_TABLE_ROW()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.viewLORRANIA_REPORT_TABLE_ROW", typeof(viewLORRANIA_REPORT_TABLE_ROW).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
