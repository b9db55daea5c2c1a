using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class FieldTypeControlTests
    {
        /// <summary>
        /// The field type's values (ENUMITEM, a part with no control of its own) have their page in the
        /// FIELDTYPE control, listed when it is selected; a value added there with the list's row editor is
        /// saved and listed on the page again in a new session.
        /// </summary>
        [Fact]
        public void AValueAddedOnTheValuesPageIsListedThereInANewSession()
        {
            string code = "V" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Values(page =>
            {
                Ui.FindAll<Button>(page).First(b => b.Name == "buttonAdd").PerformClick();
                Ui.FindAll<TextBox>(page).First(t => t.Name == "textBoxValue").Text = code; // the name, in its field control
                Ui.FindAll<TextBox>(page).First(t => "NameInCode".Equals(t.Tag)).Text = code;
                Ui.FindAll<TextBox>(page).First(t => "NameValue".Equals(t.Tag)).Text = "5";
                Ui.FindAll<Button>(page).First(b => b.Name == "buttonSave").PerformClick();
            });
            string[] listed = null;
            Values(page => listed = Ui.Cells(Ui.FindAll<Control>(page), "NameInCode"));
            Assert.Contains(code, listed);
        }

        /// <summary>
        /// A value added on the values page and saved in the list's row editor, then edited there and saved again,
        /// is reported as added once: the second save is an edit.
        /// </summary>
        [Fact]
        public void AValueSavedAgainInTheRowEditorIsNotReportedAsAddedAgain()
        {
            string code = "V" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int added = 0, edited = 0;
            Values(page =>
            {
                var list = Ui.FindAll<RowCollectionControl>(page).First();
                list.OnAfterAdd += (s, e) => added++;
                list.OnAfterEdit += (s, e) => edited++;
                Ui.FindAll<Button>(page).First(b => b.Name == "buttonAdd").PerformClick();
                Ui.FindAll<TextBox>(page).First(t => t.Name == "textBoxValue").Text = code;
                Ui.FindAll<TextBox>(page).First(t => "NameInCode".Equals(t.Tag)).Text = code;
                Ui.FindAll<TextBox>(page).First(t => "NameValue".Equals(t.Tag)).Text = "5";
                Ui.FindAll<Button>(page).First(b => b.Name == "buttonSave").PerformClick();
                Ui.FindAll<TextBox>(page).First(t => "NameValue".Equals(t.Tag)).Text = "6";
                Ui.FindAll<Button>(page).First(b => b.Name == "buttonSave").PerformClick();
            });
            Assert.Equal(1, added);
            Assert.Equal(2, edited);
        }

        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        /// <summary>
        /// A child field control whose document reference setting names no reference field of its row takes the
        /// child value from the row's own document, as when the setting is empty.
        /// </summary>
        [Fact]
        public void AChildFieldWhoseReferenceNamesNoReferenceFieldReadsItsOwnDocument()
        {
            var manager = LogIn();
            IDocument type = manager.DocumentById("FIELDTYPE", new Guid("3897a307-dedf-4018-8538-c90a9686f7f9"), true);
            IRow row = ((IPieceCollection)type).PieceByKey("FIELDTYPE")[0];
            IField field = row.FieldByName("Maximum");
            var control = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(null);
            control.XmlValue = "<ChildField><DocumentReference>NoSuchField</DocumentReference><PieceName>FIELDTYPE</PieceName><FieldName>Code</FieldName></ChildField>";
            control.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlString";
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            control.ControlInit(null, row, field, false, manager, true, "Max", null, "", "");
            form.Close();
            Assert.Equal(row.FieldByName("Code").FieldValue, field.FieldValue);
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        /// <summary>
        /// A time field control that showed an empty field and is then bound to a field holding a time shows that
        /// time with its box ticked, and leaves the field's value as it is.
        /// </summary>
        [Fact]
        public void ATimeControlBoundAfterAnEmptyFieldShowsItsTime()
        {
            IField Time(object value) => (IField)SystemUtils.GetAssembly("BELLERIA.BLL.FieldTime", "BELLERIA.BLL.Fields.FieldTime", new object[] { "T", new object[] { value } });
            var control = (BELLERIA.GUI.Win.Fields.FieldControlBase)SystemUtils.GetAssembly("BELLERIA.GUI.Win.FieldControlTime", "BELLERIA.GUI.Win.Fields.FieldControlTime", new object[] { null });
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            control.ControlInit(null, null, Time(null), false, null, true, "T", null, "", "");
            IField time = Time(new TimeSpan(14, 30, 0));
            control.ChangeField(time, null);
            bool ticked = Ui.Find<DateTimePicker>(control, "dateTimePicker1").Checked;
            form.Close();
            Assert.True(ticked);
            Assert.Equal(new TimeSpan(14, 30, 0), time.FieldValue);
        }

        /// <summary>Opens the field type String in its control as the program joins it, selects its values page and hands it to <paramref name="use"/>.</summary>
        static void Values(Action<TabPage> use)
        {
            var manager = LogIn();
            IDocument type = manager.DocumentById("FIELDTYPE", new Guid("3897a307-dedf-4018-8538-c90a9686f7f9"), false);
            var form = new Form();
            try
            {
                var control = (Control)new GUIManager(manager).DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                Ui.SelectPage(control, "tabPageENUMITEM");
                use(Ui.Find<TabPage>(control, "tabPageENUMITEM"));
            }
            finally
            {
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }
    }
}
