/*
 * Empty hooks that the generated part of this class calls before and after construction, summary
 * building and saving; none of them change anything.
 */
namespace BELLERIA.BLL.Objects.STDLegalEntity
{
    public partial class STDLegalEntityMain
    {
        protected void BeforeConstructor_ManualCode() { }

        protected void AfterConstructor_ManualCode() { }

        /// <summary>
        /// Summary passes its built text through here, so returning the input unchanged leaves the
        /// summary exactly as computed.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        protected void BeforeSave_ManualCode() { }

        protected void AfterSave_ManualCode(bool result) { }
    }
}
