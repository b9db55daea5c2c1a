namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.viewLORRANIA_REPORT_TABLE" (embedded from viewLORRANIA_REPORT_TABLE.resx).
    /// </summary>
    public class viewLORRANIA_REPORT_TABLE
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewLORRANIA_REPORT_TABLE()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.viewLORRANIA_REPORT_TABLE", typeof(viewLORRANIA_REPORT_TABLE).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
