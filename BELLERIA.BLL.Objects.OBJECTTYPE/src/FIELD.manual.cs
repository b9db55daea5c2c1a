/*
 * Hooks that the generated FIELD code calls around construction, saving and summary building; each
 * one here is empty or returns its input, so generated behaviour is unchanged.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public partial class FIELD : BELLERIA.BLL.Document.Row, IRow
    {

        protected void BeforeConstructor_ManualCode()
        {

        }

        protected void AfterConstructor_ManualCode()
        {
            
        }

        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        protected void BeforeSave_ManualCode()
        {
        }

        protected void AfterSave_ManualCode(bool result)
        {
        }

    }
}
