using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>The default-value actions of BELLERIA.GUI.Win.Actions.DefaultValue (GUIRowAction, GUIRowActionOld) on a FIELD row of the seeded object type.</summary>
    public class DefaultValueActionTests
    {
        /// <summary>
        /// Loaded by its class name as a document names its row actions, the action opens its OneFieldValue form on
        /// the field row (modeless, as DialogStyle is off by default), and the form's OK reaches the action's OnOK
        /// and closes it.
        /// </summary>
        [Fact]
        public void OldDefaultValueActionOpensItsFormOnAFieldRow()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            var gui = new GUIManager(manager);
            Guid seeded = new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"); // SOLMERA described (99_z21_objecttype.sql)
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, true);
            try
            {
                FIELD field = type.PARTCollection.Rows.Cast<PART>().SelectMany(p => p.FIELDCollection.Rows.Cast<FIELD>()).First();
                var action = (IGUIRowAction)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Actions.DefaultValue", "GUIRowActionOld");
                Assert.NotNull(action);
                Assert.True(action.IsActivate(field, null));
                bool ok = false;
                action.OnOK += (s, e) => ok = true;
                action.Init(gui, manager, field, null, false);
                action.RunAction();

                Form form = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "OneFieldValue");
                Assert.True(form.Visible);
                Assert.Equal(field.Summary, form.Text);
                form.Controls.Find("buttonOK", true).OfType<Button>().Single().PerformClick();
                Assert.True(ok);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "OneFieldValue");
            }
            finally
            {
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }

        /// <summary>
        /// The action the document puts on its toolbar for FIELD rows, loaded by its class name, follows the field to
        /// its field type (String) and opens its default-value form.
        /// </summary>
        [Fact]
        public void DefaultValueActionOpensItsFormForAFieldOfItsType()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"), false);
            try
            {
                FIELD field = type.PARTCollection.Rows.Cast<PART>().SelectMany(p => p.FIELDCollection.Rows.Cast<FIELD>()).First();
                var action = (IGUIRowAction)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Actions.DefaultValue", "GUIRowAction");
                action.Init(new GUIManager(manager), manager, field, null, false);
                Form shown = null;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FieldDefaultValueForm" && f.Visible);
                    if (shown == null) return;
                    timer.Stop();
                    shown.Close();
                };
                timer.Start();
                action.RunAction();
                timer.Dispose();
                Assert.NotNull(shown);
            }
            finally
            {
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }

        /// <summary>
        /// The default-value editor of a GUID field, made by its type name as the default-value form makes it: switched
        /// on while shown, it gives its GUID as the default's value, so the default's code holds that GUID.
        /// </summary>
        [Fact]
        public void GuidDefaultValueEditorGivesItsGuid()
        {
            Guid value = Guid.NewGuid();
            var field = new BELLERIA.BLL.Fields.FieldGuid("ID", new object[] { value });
            var fieldDefault = new BELLERIA.BLL.Fields.FieldDefault("GUID", true, "new Guid(\"{0}\")");
            var control = (BELLERIA.GUI.Win.Fields.FieldControlBase_DefaultValue)SystemUtils.GetAssembly("BELLERIA.GUI.Win.FieldControlGuid.dll", "BELLERIA.GUI.Win.Fields.FieldControlGuid_DefaultValue");
            control.FieldTypeName = "Guid";
            control.Init(field, fieldDefault, null, null, field, false, null, false, fieldDefault.Caption);
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            try
            {
                control.DefaultValueSwitchON();
                Assert.Equal("new Guid(\"" + value + "\")", fieldDefault.Code);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
