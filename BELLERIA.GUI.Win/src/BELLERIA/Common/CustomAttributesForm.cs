/*
 * Builds a dialog with one row per custom attribute: each row holds a caption label and an editing
 * control created by reflection from an assembly and type name. Assigning
 * CustomAttributeCollection rebuilds the rows. Each control's change event sets the changed flag,
 * raises OnChange and enables OK. OK, Apply and Save all run ApplyChanged, which reads the control
 * values back into the attributes and raises OnSave. On load, layout settings from
 * fileFormSettings are applied if that file exists, and the Add button appends one new row.
 */
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BELLERIA.Common
{
    public partial class CustomAttributesForm : Form
    {
        /// <summary>
        /// Drives whether OK is enabled; control change events and adds set it, and it is cleared
        /// only after OnSave runs with a subscriber.
        /// </summary>
        private bool changed = false;
        /// <summary>
        /// Assign through the CustomAttributeCollection property so the rows are rebuilt.
        /// </summary>
        private CustomAttributeCollection customAttributeCollection_ = null;


        /// <summary>
        /// Raised from every row's change handler, passing that control's event args.
        /// </summary>
        public event EventHandler OnChange;

        /// <summary>
        /// Raised once all attribute values have been copied back from their controls.
        /// </summary>
        public event EventHandler OnSave;

        public string Error = string.Empty;



        public CustomAttributesForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer's ButtonOKEnabled = true is replaced
            // by changed, which is false at this point.
            ApplyButtons();
            Icon = IconExManager.ImageToIcon(IconExManager.FD1_Image);
        }

        private void okButtons1_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer also wires Apply_Click and Save_Click here; this handler does not close the
        /// form.
        /// </summary>
        private void okButtons1_OK_Click(object sender, EventArgs e)
        {
            ApplyChanged();
        }

        /// <summary>
        /// Matches each attribute to its control by name, because LoadCustomAttribute names the
        /// control after the attribute's Key.
        /// </summary>
        private void ApplyChanged()
        {
            foreach (ICustomAttribute attributeObject in CustomAttributeCollection.Collection.Values)
            {

                // The search includes all nested children of panelMain1; with zero or several
                // matches, such as duplicate keys, that attribute is skipped.
                Control[] objs = panelMain1.Controls.Find(attributeObject.Key, true);

                Control element = null;
                object oValue = null;

                if (objs.Length == 1)
                {
                    element = objs[0];
                }

                if (element != null)
                {

                    if (string.IsNullOrWhiteSpace(attributeObject.ConvertTypeName))
                    {
                        oValue = element.GetType().InvokeMember(attributeObject.ControlPropertyValue, BindingFlags.GetProperty, null, element, null);
                    }
                    else
                    {
                        PropertyInfo pInfo = element.GetType().GetProperty(attributeObject.ControlPropertyValue);
                        // The read value is converted before ToString, so a decimal 3.0 converted
                        // to System.Int32 is stored as "3", not "3.0".
                        oValue = Convert.ChangeType(pInfo.GetValue(element, null), Type.GetType(attributeObject.ConvertTypeName));
                    }

                    // A null property value leaves the attribute's previous Value in place.
                    if (oValue != null)
                    {
                        attributeObject.Value = oValue.ToString();
                    }


                    if (element is ComboBox)
                    {
                        // Rebuilds the list from the current items, each prefixed by ";", so items
                        // a and b give ";a;b"; the leading empty entry is dropped on load.
                        attributeObject.ComboBoxValues = string.Empty;
                        foreach (string item in (element as ComboBox).Items)
                        {
                            attributeObject.ComboBoxValues += ";";
                            attributeObject.ComboBoxValues += item;
                        }
                    }
                }


            }

            // Without a subscriber, changed stays true and OK stays enabled.
            if (OnSave != null)
            {
                OnSave(this, new EventArgs());
                changed = false;
            }

            ApplyButtons();
        }

        private void ApplyButtons()
        {
            // OK is enabled only while unsaved changes exist.
            okButtons1.ButtonOKEnabled = changed;
            okButtons1.Refresh();
        }

        private void CustomAttributesForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.F1)
            {
            }
        }

        public CustomAttributeCollection CustomAttributeCollection
        {
            get
            {
                return customAttributeCollection_;
            }
            set
            {
                customAttributeCollection_ = value;
                // Setting null changes nothing on screen, because the rebuild returns before
                // clearing the rows.
                LoadCustomAttributeCollectionToForm();
            }
        }

        /// <summary>
        /// Read in the Load handler, so it must be set before the form is shown; a missing file
        /// skips the settings.
        /// </summary>
        public string fileFormSettings = string.Empty;

        private void CustomAttributesForm_Load(object sender, EventArgs e)
        {
            string file = fileFormSettings;
            if (File.Exists(file))
            {
                string text = File.ReadAllText(file);
                ControlSettingsCollection controlSettingsCollection = ControlSettingsCollection.LoadSettings(text);
                // Applies the parsed settings to the controls under panelMain1.
                controlSettingsCollection.ControlSettingsCollectionWrite(controlSettingsCollection, panelMain1);
            }

            // Lets the form's KeyDown see keys before the focused child control does.
            this.KeyPreview = true;
        }

        private void LoadCustomAttributeCollectionToForm()
        {
            if (CustomAttributeCollection == null)
            {
                return;
            }



            panelAttributes.Controls.Clear();

            Panel panelFirst = null;

            int order = 0;
            foreach (CustomAttribute attributeObject in CustomAttributeCollection.Collection.Values)
            {

                Panel pnl = null;
                LoadCustomAttribute(attributeObject, out pnl);

                if (panelFirst == null)
                {
                    panelFirst = pnl;
                }
                // Overwrites any TabIndex taken from Order with the position in the collection: 0,
                // 1, 2 and so on.
                pnl.TabIndex = order;
                order++;

            }

            if (panelFirst != null)
            {
                panelFirst.Focus();
            }
        }

        /// <summary>
        /// Returns the new panel through Panel even when creating the control fails, but adds the
        /// panel to panelAttributes only on success.
        /// </summary>
        private void LoadCustomAttribute(CustomAttribute attributeObject, out Panel Panel)
        {
            Panel = null;
            ICustomAttribute customAttribute = attributeObject;
            if (customAttribute != null)
            {
                Panel panel = new Panel();

                if (Panel == null)
                {
                    Panel = panel;
                }


                panel.Size = new Size(30, 30);
                panel.Dock = DockStyle.Top;

                if (customAttribute.Order > 0)
                {
                    panel.TabIndex = customAttribute.Order;
                }

                // The panel and label get prefixed names so that only the editing control carries
                // the bare Key that ApplyChanged looks for.
                panel.Name = $"panel_{customAttribute.Key}";

                Label l2 = new Label();

                l2.Text = customAttribute.Caption;
                l2.Size = new Size(400, 30);
                l2.Name = $"label_{customAttribute.Key}";

                panel.Controls.Add(l2);

                string element = customAttribute.Control;
                string assemblyPath = customAttribute.ControlAssembly;
                string propertyValue = customAttribute.ControlPropertyValue;

                try
                {
                    string type = string.Empty;
                    object ele = null;

                    // Creates the type by assembly name and type name; if the object is not a
                    // Control, the cast below throws and the catch drops the row.
                    var ch = Activator.CreateInstance(assemblyPath, element);
                    ele = ch.Unwrap();

                    Control ctrl;

                    ctrl = (Control)ele;

                    ctrl.Name = customAttribute.Key;

                    if (string.IsNullOrWhiteSpace(customAttribute.ConvertTypeName))
                    {
                        // Without ConvertTypeName, the raw string is assigned, so the property
                        // must accept a string.
                        ctrl.GetType().InvokeMember(customAttribute.ControlPropertyValue, BindingFlags.SetProperty, null, ctrl, new object[] { customAttribute.Value });
                    }
                    else
                    {
                        PropertyInfo pInfo = ctrl.GetType().GetProperty(customAttribute.ControlPropertyValue);
                        // For example, Value "5" with ConvertTypeName "System.Int32" is stored as
                        // the int 5; if Type.GetType cannot resolve the name, the exception is
                        // caught and the row is left out.
                        pInfo.SetValue(ctrl, Convert.ChangeType(customAttribute.Value, Type.GetType(customAttribute.ConvertTypeName)), null);
                    }


                    ctrl.Top = 0;
                    // The label is 400 pixels wide, so the control starts at x = 430 and is 300
                    // pixels wide.
                    ctrl.Left = l2.Width + 30;
                    ctrl.Width = 300;

                    toolTip1.SetToolTip(ctrl, customAttribute.Description);

                    // Only events whose delegate type is EventHandler can take this handler; any
                    // other type makes AddEventHandler throw and drops the row, while an unknown
                    // name just means changes are not tracked.
                    EventInfo chInfo = ctrl.GetType().GetEvent(customAttribute.ChangeEvent);
                    if (chInfo != null)
                    {
                        chInfo.AddEventHandler(ctrl, new EventHandler((sender2, e2) =>
                        {
                            changed = true;


                            if (OnChange != null)
                            {
                                OnChange(this, e2);
                            }

                            ApplyButtons();
                        }));
                    }


                    if (ctrl is ComboBox)
                    {
                        // The items are filled here, after the value property has been set, so the
                        // selection is restored afterwards.
                        if (!string.IsNullOrWhiteSpace(customAttribute.ComboBoxValues))
                        {
                            // For example, ";a;b" yields the items a and b.
                            string[] strs2 = customAttribute.ComboBoxValues.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string str2 in strs2)
                            {
                                (ctrl as ComboBox).Items.Add(str2);
                            }
                        }

                        // An item is selected only when Value exactly matches one of the items.
                        if ((ctrl as ComboBox).Items.Contains(customAttribute.Value))
                        {
                            (ctrl as ComboBox).SelectedItem = customAttribute.Value;
                        }
                    }


                    panel.Controls.Add(ctrl);

                    panelAttributes.Controls.Add(panel);
                }
                catch (Exception ex)
                {
                    // A failure only writes to debug output; that attribute gets no row.
                    Debug.WriteLine(ex.Message);
                }



            }
        }

        private void commonButtons1_OnAdd(object sender, EventArgs e)
        {
            CustomAttributeAddForm a = new CustomAttributeAddForm();
            a.ShowDialog();
            if (a.DialogResult == DialogResult.OK)
            {
                // With three attributes, the new one is added with 4.
                int order = CustomAttributeCollection.Collection.Count;
                CustomAttributeCollection.Add(order + 1, a.CustomAttribute);
                CustomAttributeCollection.ClearXmlDocument();

                // Only the new attribute's panel is added (docked last, so uppermost, as a rebuild
                // would place it); the current controls keep their unsaved edits, and a cancelled
                // add leaves them as they are.
                LoadCustomAttribute((CustomAttribute)a.CustomAttribute, out Panel panel);

                // Marks the form as changed after an add, which enables OK.
                changed = true;
                ApplyButtons();
            }
        }
    }
}
