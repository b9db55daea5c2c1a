using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using IXRIFEN.Report.Helper;
using Xunit;
using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.Reports.Tests
{
    /// <summary>The search for the report forms whose rules name a report form's code.</summary>
    [Collection("database")]
    public class LinkedReportTests
    {
        [Fact]
        public void AFormWhoseControlNamesTheCodeIsFoundAsLinked()
        {
            var manager = SiteFile.LogIn();
            string codeA = ReportDefinitionTests.NewCode(), codeB = ReportDefinitionTests.NewCode();
            var formA = ReportDefinitionTests.NewForm(manager, codeA);
            var formB = ReportDefinitionTests.NewForm(manager, codeB);
            var rules = StaticHelpers.GetReportRules(manager, formB.DocumentID, true);
            var control = rules.RALDEVIK_CONTROLSCollection.NewRow();
            control.Sequence = 1; control.Name = codeA + " R1 <= 10";
            control.LeftRuleCode = "{" + codeA + ";P1;TB1;R1;C1}";
            control.ComparsionOp = BRARELOR.enumComparison_Operator.LessOrEqual;
            control.RuleCode = "10";
            control.IsActive = BRARELOR.enumBoolean.Yes;
            Assert.True(control.Save(), rules.LastError?.Message);
            Assert.True(manager.DocumentSave(rules), rules.LastError?.Message);

            // Form A open for editing; the action of its part PRIVONEX_REF, loaded as the form's tab does,
            // opens the search form: "Найти", closed.
            manager.DocumentClose(formA, true);
            var report = (PRIVONEX.Document)manager.DocumentById("PRIVONEX", formA.DocumentID, false);
            var action = (IGUIRowCollectionAction)SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.MEIGUIAction_SearchLinked");
            action.Init(null, manager, report.PRIVONEX_REFCollection, null, null, false);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<IXRIFEN.GUI.Helper.FormSearchLinked>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                form.GetType().GetMethod("buttonSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                form.Close();
            };
            timer.Start();
            action.RunAction();
            timer.Dispose();

            var link = report.PRIVONEX_REFCollection.UnfilteredRows.Cast<PRIVONEX.PRIVONEX_REF>().Single();
            Assert.Equal(formB.DocumentID, link.FIELD_StatReportRef.DocumentID);
            Assert.Equal(PRIVONEX.enumBoolean.Yes, link.IsControleDepends);
            manager.DocumentClose(report, true);
            manager.Logout();
        }
    }
}
