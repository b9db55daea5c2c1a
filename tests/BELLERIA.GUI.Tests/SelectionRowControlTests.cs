using System;
using BELLERIA.BLL;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class SelectionRowControlTests
    {
        /// <summary>
        /// A selection's organisation list has no row control of its own: the default row control edits
        /// the organisation reference with the document-reference field control, which picks it from the
        /// organisations' journal, not with a text box.
        /// </summary>
        [Fact]
        public void DefaultRowControlEditsAnOrganisationReferenceWithItsFieldControl()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            var selection = (BELLERIA.BLL.Document.Document)manager.DocumentNew(Guid.NewGuid(), "SELTAREN", "SELTAREN");

            var control = new BELLERIA.GUI.Win.RowControl();
            control.Init(null, null, selection.PieceByKey("SELTAREN_LIST"), null, false);

            Assert.Equal("FieldControlDocument", control.GetFieldControl("DRAROLIORef")?.GetType().Name);
            Assert.True(manager.DocumentDelete(selection));
            manager.Logout();
        }
    }
}
