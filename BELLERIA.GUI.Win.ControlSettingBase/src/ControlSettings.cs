/*
 * Captures the layout and appearance of Windows Forms controls into XML-serializable settings
 * objects and writes them back onto live controls. ControlSettings reads a control's type, name,
 * tab order, enabled and visible state, text, bounds, colors and z-order through ReadControl, and
 * reapplies them through WriteControl_. WriteControl_ skips any property named in a per-control
 * list of manually operated properties. ControlSettingsCollection nests these objects into a tree
 * that mirrors the control hierarchy, matches entries to child controls by name, and converts the
 * tree to and from an XML string rooted at a CustomRoot element. Derived settings classes add
 * control-specific properties that they read and write through reflection, either on the control
 * itself or on the object its ControlToSet property returns.
 */
using BELLERIA.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;


namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Holds one control's persisted state. Each public property carries PropertyGrid attributes
    /// (Category, Description, ReadOnly, Browsable) for editing and an XmlElement name for
    /// serialization. A new instance describes an enabled, visible, zero-size control at the origin
    /// with empty type, name and text.
    /// </summary>
    public class ControlSettings
    {
        /// <summary>
        /// Runtime type name of the captured control, as produced by GetType().ToString();
        /// ControlSettingsCollectionWriteEx compares it against a fixed type name to decide whether
        /// a missing control can be recreated.
        /// </summary>
        private string type_ = string.Empty;
        [Category("Common"), Description("Type"), ReadOnly(true)]
        [XmlElement("Type")]
        public string Type
        {
            get { return type_; }
            set { type_ = value; }
        }
        private bool handAdded_ = false;
        [Category("Common"), Description("HandAdded"), ReadOnly(true)]
        [XmlElement("HandAdded")]
        public bool HandAdded
        {
            get { return handAdded_; }
            set { handAdded_ = value; }
        }
        /// <summary>
        /// Hidden from the property grid but still serialized; when true,
        /// ControlSettingsCollectionWriteEx removes the matching control from its parent instead of
        /// applying these settings.
        /// </summary>
        private bool toDelete_ = false;
        [XmlElement("ToDelete")]
        [Browsable(false)]
        public bool ToDelete
        {
            get { return toDelete_; }
            set { toDelete_ = value; }
        }

        private string name_ = string.Empty;
        [Category("Common"), Description("Name"), ReadOnly(true)]
        [XmlElement("Name")]
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }
        private string text_ = string.Empty;
        [Category("Common"), Description("Display Text")]
        [XmlElement("Text")]
        public string Text
        {
            get { return text_; }
            set { text_ = value; }
        }
        private int tabIndex_ = 0;
        [Category("Common"), Description("Tab index"), Browsable(true), ReadOnly(true)]
        [XmlElement("TabIndex")]
        public int TabIndex
        {
            get { return tabIndex_; }
            set { tabIndex_ = value; }
        }

        private bool enabled_ = true;
        [Category("Common"), Description("Enabled"), Browsable(true)]
        [XmlElement("Enabled")]
        public bool Enabled
        {
            get { return enabled_; }
            set { enabled_ = value; }
        }

        private bool visible_ = true;
        [Category("Common"), Description("Visible"), Browsable(true)]
        [XmlElement("Visible")]
        public bool Visible
        {
            get { return visible_; }
            set { visible_ = value; }
        }


        /// <summary>
        /// Bounds are stored in the coordinates passed to ReadControl; the short WriteControl_
        /// overload rebuilds a Point and Size from Left, Top, Width and Height.
        /// </summary>
        private int top_ = 0;
        [Category("Control position"), Description("Control top")]
        [System.Xml.Serialization.XmlElement("Top")]
        public int Top
        {
            get { return top_; }
            set { top_ = value; }
        }
        private int left_ = 0;
        [Category("Control position"), Description("Control left")]
        [System.Xml.Serialization.XmlElement("Left")]
        public int Left
        {
            get { return left_; }
            set { left_ = value; }
        }
        private int width_ = 0;
        [Category("Control position"), Description("Control width")]
        [System.Xml.Serialization.XmlElement("Width")]
        public int Width
        {
            get { return width_; }
            set { width_ = value; }
        }
        private int height_ = 0;
        [Category("Control position"), Description("Control height")]
        [System.Xml.Serialization.XmlElement("Height")]
        public int Height
        {
            get { return height_; }
            set { height_ = value; }
        }

        /// <summary>
        /// Position of the control in its parent's Controls collection as returned by
        /// GetChildIndex, where 0 is the front of the z-order; WriteControl_ restores it with
        /// SetChildIndex.
        /// </summary>
        private int zIndex_ = 0;
        [Category("Control position"), Description("zIndex"), Browsable(true), ReadOnly(true)]
        [XmlElement("zIndex")]
        public int ZIndex
        {
            get { return zIndex_; }
            set { zIndex_ = value; }
        }

        /// <summary>
        /// Kept as a Color for the property grid; SColor carries the same value to and from XML as
        /// text.
        /// </summary>
        private Color color_;
        [Category("Color")]
        [Browsable(true)]
        [Description("Font color")]
        public Color Color
        {
            get { return color_; }
            set { color_ = value; }
        }
        /// <summary>
        /// Text form of Color for XML: ColorTranslator.ToHtml writes a named color by its name (Red
        /// gives "Red") and an unnamed one as #RRGGBB (255,128,0 gives "#FF8000"), and FromHtml
        /// parses either form back into color_.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Category("Color")]
        [Browsable(false)]
        [XmlElement("SColor")]
        public string SColor
        {
            get { return ColorTranslator.ToHtml(color_); }
            set { color_ = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Excluded from XML by XmlIgnore, so SBackColor is the only serialized form of the
        /// background color.
        /// </summary>
        private Color backColor_;
        [Category("Color")]
        [Description("Background color")]
        [XmlIgnore]
        public Color BackColor
        {
            get { return backColor_; }
            set { backColor_ = value; }
        }

        [Category("Color")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [XmlElement("SBackColor")]
        public string SBackColor
        {
            get { return ColorTranslator.ToHtml(backColor_); }
            set { backColor_ = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Position, size and visibility come from the arguments instead of the control, so the
        /// caller decides which bounds and visible state are recorded. Every other value is taken
        /// from the control itself. ZIndex is updated only when the control has a parent; otherwise
        /// it keeps its previous value.
        /// </summary>
        public virtual void ReadControl(Control control_, Point location_, Size size_, bool visible_)
        {
            Type = control_.GetType().ToString();
            Name = control_.Name;
            TabIndex = control_.TabIndex;
            Enabled = control_.Enabled;
            Visible = visible_;
            Text = control_.Text;
            Left = location_.X;
            Top = location_.Y;
            Height = size_.Height;
            Width = size_.Width;
            Color = control_.ForeColor;
            BackColor = control_.BackColor;
            if (control_.Parent != null)
            {
                ZIndex = control_.Parent.Controls.GetChildIndex(control_);
            }
        }
        /// <summary>
        /// Refreshes only the four bounds values, leaving type, text, colors, z-order and the other
        /// captured values unchanged.
        /// </summary>
        public void ReadControlLocationSize(Control control_, Point location_, Size size_)
        {
            Left = location_.X;
            Top = location_.Y;
            Height = size_.Height;
            Width = size_.Width;
        }

        /// <summary>
        /// Returns false when name is in the list and true otherwise; a null list lets every
        /// property change. List.Contains uses ordinal, case-sensitive string equality, so list
        /// entries must match the property names used by WriteControl_ exactly, for example
        /// "BackColor".
        /// </summary>
        private bool PropertyCanChange(List<string> propertiesOperatedManual, string name)
        {
            bool ret_ = true;
            if (propertiesOperatedManual != null)
            {
                ret_ = !propertiesOperatedManual.Contains(name);
            }
            return ret_;
        }

        /// <summary>
        /// Applies the stored settings to control_, taking position and size from the arguments
        /// rather than from Left, Top, Width and Height. Each assignment is guarded by
        /// PropertyCanChange with a fixed property name, so a name in PropertiesOperatedManual
        /// leaves that property as it is on the control. Z-order is applied last and without a
        /// guard.
        /// </summary>
        public virtual void WriteControl_(Control control_, Point position_, Size size_, bool designTime, List<string> PropertiesOperatedManual)
        {
            if (PropertyCanChange(PropertiesOperatedManual, "TabIndex"))
            {
                control_.TabIndex = TabIndex;
            }
            if (PropertyCanChange(PropertiesOperatedManual, "Enabled"))
            {
                control_.Enabled = Enabled;
            }
            // Visibility is written only when designTime is false; at design time the control
            // keeps its current Visible state.
            if (!designTime)
            {
                if (PropertyCanChange(PropertiesOperatedManual, "Visible"))
                {
                    control_.Visible = Visible;
                }
            }
            // Empty or whitespace Text is never written, so a blank stored value cannot clear the
            // control's existing text.
            if (!string.IsNullOrWhiteSpace(Text))
            {
                if (PropertyCanChange(PropertiesOperatedManual, "Text"))
                {
                    control_.Text = Text;
                }
            }
            if (PropertyCanChange(PropertiesOperatedManual, "Left"))
            {
                control_.Left = position_.X;
            }
            if (PropertyCanChange(PropertiesOperatedManual, "Top"))
            {
                control_.Top = position_.Y;
            }
            if (PropertyCanChange(PropertiesOperatedManual, "Height"))
            {
                control_.Height = size_.Height;
            }
            if (PropertyCanChange(PropertiesOperatedManual, "Width"))
            {
                control_.Width = size_.Width;
            }
            if (PropertyCanChange(PropertiesOperatedManual, "Color"))
            {
                control_.ForeColor = Color;
            }
            // A back color named "Control" is not applied. For example, SystemColors.Control has
            // that name and is skipped, while Color.White is written.
            if (BackColor.Name != "Control")
            {
                if (PropertyCanChange(PropertiesOperatedManual, "BackColor"))
                {
                    control_.BackColor = BackColor;
                }
            }
            // SetChildIndex needs control_ to be in the collection it is reordered in, which is
            // the case here because that collection belongs to control_'s own parent.
            if (control_.Parent != null)
            {
                control_.Parent.Controls.SetChildIndex(control_, ZIndex);
            }
        }
        /// <summary>
        /// Uses the stored Left, Top, Width and Height as the bounds. It calls the virtual
        /// overload, so an override in a derived settings class also writes its extra properties.
        /// </summary>
        public void WriteControl_(Control control_, bool designTime, List<string> PropertiesOperatedManual)
        {
            WriteControl_(control_, new Point(Left, Top), new Size(Width, Height), designTime, PropertiesOperatedManual);
        }
    }


    /// <summary>
    /// A tree node that pairs one control's settings with the entries for its child controls,
    /// matched by Name. The XmlInclude attributes register the three derived settings types so the
    /// serializer can write and read a ControlSettings value of any of them, tagging it with its
    /// type in the XML.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(FieldControlRow_ControlSettings))]
    [System.Xml.Serialization.XmlInclude(typeof(FieldControlString_ControlSettings))]
    [System.Xml.Serialization.XmlInclude(typeof(FieldControlGroupPanel_ControlSettings))]
    public class ControlSettingsCollection
    {
        private string name_ = string.Empty;
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }
        private bool handAdded = false;
        public bool HandAdded
        {
            get { return handAdded; }
            set { handAdded = value; }
        }

        private ControlSettings controlSettings_ = null;
        public ControlSettings ControlSettings
        {
            // Created on first read, so callers never get null, and a node whose XML had no
            // ControlSettings element still yields default settings.
            get { if (controlSettings_ == null) { controlSettings_ = new ControlSettings(); } return controlSettings_; }
            set { controlSettings_ = value; }
        }


        private List<ControlSettingsCollection> controlsCollection_ = null;
        public List<ControlSettingsCollection> ControlsCollection
        {
            // Created on first read, so the write methods can iterate the children without a null
            // check.
            get { if (controlsCollection_ == null) { controlsCollection_ = new List<ControlSettingsCollection>(); } return controlsCollection_; }
            set { controlsCollection_ = value; }
        }

        /// <summary>
        /// Uses an empty table, so no property of any control is treated as manually operated.
        /// </summary>
        public void ControlSettingsCollectionWrite(ControlSettingsCollection controlSettingsCollection, Control controlToWrite_)
        {
            ControlSettingsCollectionWrite(controlSettingsCollection, controlToWrite_, new Hashtable());
        }

        /// <summary>
        /// Works on the controlSettingsCollection argument, not on this instance. It writes that
        /// node's settings onto controlToWrite_ and then recurses into its child entries.
        /// controlsHandOperated_ maps a control Name to a List&lt;string&gt; of property names to
        /// leave untouched; a value of any other type is ignored. designTime is passed as false, so
        /// Visible is applied.
        /// </summary>
        public void ControlSettingsCollectionWrite(ControlSettingsCollection controlSettingsCollection, Control controlToWrite_, Hashtable controlsHandOperated_)
        {
            List<string> propertiesOperatedManual_ = null;
            if (controlsHandOperated_.Contains(controlToWrite_.Name) && controlsHandOperated_[controlToWrite_.Name] is List<string>)
            {
                propertiesOperatedManual_ = (List<string>)controlsHandOperated_[controlToWrite_.Name];
            }
            controlSettingsCollection.ControlSettings.WriteControl_(controlToWrite_, false, propertiesOperatedManual_);

            foreach (ControlSettingsCollection controlSettingsCollection_ in controlSettingsCollection.ControlsCollection)
            {
                if (!string.IsNullOrEmpty(controlSettingsCollection_.Name))
                {
                    // Find with searchAllChildren false looks only at direct children. An entry is
                    // written only when exactly one control matches; zero or several matches skip
                    // that entry and its whole subtree without error.
                    Control[] controlsToSet_ = controlToWrite_.Controls.Find(controlSettingsCollection_.Name, false);
                    if (controlsToSet_.Length == 1)
                    {
                        Control controlToSet_ = controlsToSet_[0];
                        ControlSettingsCollectionWrite(
                            controlSettingsCollection_, controlToSet_, controlsHandOperated_);
                    }
                }
            }

        }

        /// <summary>
        /// Handles only the direct entries of controlSettingsCollection against the direct children
        /// of sourcePanel, without recursing; the node's own ControlSettings is not written. When
        /// an entry has no single match and its Type is the group panel type name, a panel is
        /// created from a library in the application start-up folder, named after the entry's
        /// ControlSettings.Name, given AutoSize false and added to sourcePanel before its settings
        /// are written. Unmatched entries of other types are skipped. on_load_ is true while the
        /// loop runs and false afterwards.
        /// </summary>
        public void ControlSettingsCollectionWriteEx(ControlSettingsCollection controlSettingsCollection, Control sourcePanel, Hashtable controlsHandOperated_)
        {
            List<string> propertiesOperatedManual_ = null;
            on_load_ = true;
            for (int i = 0; i < controlSettingsCollection.ControlsCollection.Count; i++)
            {
                // Reset for each entry so one control's manual property list cannot carry over to
                // the next control.
                propertiesOperatedManual_ = null;
                ControlSettingsCollection controlSettingsCollection_ = controlSettingsCollection.ControlsCollection[i];
                Control controlToWrite_ = null;
                // Entries with no name are skipped, since they cannot be matched to a control.
                if (string.IsNullOrEmpty(controlSettingsCollection_.Name))
                {
                    continue;
                }
                Control[] controlsToSet_ = sourcePanel.Controls.Find(controlSettingsCollection_.Name, false);
                if (controlsToSet_.Length == 1)
                {
                    controlToWrite_ = controlsToSet_[0];
                }
                else
                {
                    switch (controlSettingsCollection_.ControlSettings.Type)
                    {
                        case "BELLERIA.GUI.Win.Fields.FieldControlGroupPanel":
                            object controlCreated_ = SystemUtils.GetAssembly(Application.StartupPath, "BELLERIA.GUI.Win.FieldControlGroupPanel.dll", "BELLERIA.GUI.Win.Fields.FieldControlGroupPanel");
                            // When SystemUtils.GetAssembly returns null, controlToWrite_ stays
                            // null and the entry is skipped further down.
                            if (controlCreated_ != null)
                            {
                                controlToWrite_ = (Control)controlCreated_;
                                controlToWrite_.Name = controlSettingsCollection_.ControlSettings.Name;
                                controlToWrite_.AutoSize = false;
                                controlToWrite_.SizeChanged += ControlToWrite__SizeChanged;
                                sourcePanel.Controls.Add(controlToWrite_);
                            }
                            break;
                    }
                }

                if (controlToWrite_ != null)
                {
                    // The lookup uses the control's Name. For a newly created panel that is
                    // ControlSettings.Name, which can differ from the entry's Name used by Find.
                    if (controlsHandOperated_.Contains(controlToWrite_.Name) && controlsHandOperated_[controlToWrite_.Name] is List<string>)
                    {
                        propertiesOperatedManual_ = (List<string>)controlsHandOperated_[controlToWrite_.Name];
                    }
                    if (controlSettingsCollection_.ControlSettings.ToDelete)
                    {
                        // Parent is sourcePanel here, because the control was either found among
                        // its direct children or just added to them.
                        controlToWrite_.Parent.Controls.Remove(controlToWrite_);
                    }
                    else
                    {
                        controlSettingsCollection_.ControlSettings.WriteControl_(controlToWrite_, false, propertiesOperatedManual_);
                    }
                }
            }
            on_load_ = false;
        }

        private bool on_load_ = true;

        private void ControlToWrite__SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Parses XML produced by GetSettings; both methods build the same CustomRoot root
        /// attribute, since a root element name that differs from the serializer's makes
        /// Deserialize fail. DTD processing is prohibited and no resolver is set, so a DOCTYPE
        /// makes the reader throw and no external entity is fetched. Any failure, including null
        /// input (StringReader throws ArgumentNullException) or malformed XML, returns null, so
        /// callers must check the result.
        /// </summary>
        public static ControlSettingsCollection LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                XmlSerializer xSerializer = new XmlSerializer(typeof(ControlSettingsCollection), xRoot);
                System.IO.StringReader TmpBuffStr = new System.IO.StringReader(settings);
                XmlReaderSettings readerSettings_ = new XmlReaderSettings();
                readerSettings_.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings_.XmlResolver = null;
                using (XmlReader reader_ = XmlReader.Create(TmpBuffStr, readerSettings_))
                {
                    return (ControlSettingsCollection)xSerializer.Deserialize(reader_);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Serializes this whole tree, including the derived settings types registered by
        /// XmlInclude, under a CustomRoot root element. Because StringWriter reports UTF-16, the
        /// XML declaration names that encoding. An exception is written to debug output and yields
        /// an empty string, which LoadSettings cannot parse and turns into null.
        /// </summary>
        public string GetSettings()
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                XmlSerializer xs = new XmlSerializer(typeof(ControlSettingsCollection), xRoot);

                System.IO.StringWriter TmpBuffStr = new System.IO.StringWriter();
                xs.Serialize(TmpBuffStr, this);

                return TmpBuffStr.ToString();
            }
            catch (Exception ex_)
            {
                System.Diagnostics.Debug.WriteLine(ex_.Message);
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// Adds no properties; being a distinct type, it is still recorded with its own type tag when
    /// serialized.
    /// </summary>
    public class FieldControlGroupPanel_ControlSettings : ControlSettings
    {
    }

    /// <summary>
    /// Adds Multiline and ScrollBars. They are read and written by reflection, so they work with
    /// any control that exposes properties of those names, and on writing also with a wrapper that
    /// exposes the real control through a ControlToSet property.
    /// </summary>
    public class FieldControlString_ControlSettings : ControlSettings
    {
        private bool multiLine_ = true;
        [Category("Common"), Description("Multiline"), Browsable(true)]
        [XmlElement("Multiline")]
        public bool Multiline
        {
            get { return multiLine_; }
            set { multiLine_ = value; }
        }

        private ScrollBars scrollBars_ = ScrollBars.None;
        [Category("Common"), Description("ScrollBars"), Browsable(true)]
        [XmlElement("ScrollBars")]
        public ScrollBars ScrollBars
        {
            get { return scrollBars_; }
            set { scrollBars_ = value; }
        }

        private string multiLinePropertyName = "Multiline";
        private string scrollBarsPropertyName = "ScrollBars";

        /// <summary>
        /// Scans the public properties for both names and stops as soon as both are found, then
        /// reads each one that is present. ControlToSet is not consulted here, so for a wrapper
        /// without its own properties both values keep their previous state (Multiline true and
        /// ScrollBars None on a new instance). A property of another type makes the cast throw. An
        /// ambiguous name makes GetProperty throw. In both cases the empty catch keeps whatever was
        /// already read.
        /// </summary>
        public override void ReadControl(Control control_, Point location_, Size size_, bool visible_)
        {
            base.ReadControl(control_, location_, size_, visible_);
            try
            {
                System.Reflection.PropertyInfo[] propertiesList_ = control_.GetType().GetProperties();
                bool multiLineLocated_ = false;
                bool scrollBarsLocated_ = false;
                foreach (System.Reflection.PropertyInfo property_ in propertiesList_)
                {
                    if (property_.Name.Equals(multiLinePropertyName, StringComparison.InvariantCulture))
                    {
                        multiLineLocated_ = true;
                        if (scrollBarsLocated_)
                        {
                            break;
                        }
                    }
                    else if (property_.Name.Equals(scrollBarsPropertyName, StringComparison.InvariantCulture))
                    {
                        scrollBarsLocated_ = true;
                        if (multiLineLocated_)
                        {
                            break;
                        }
                    }
                }
                if (multiLineLocated_)
                {
                    Multiline = (bool)control_.GetType().GetProperty(multiLinePropertyName).GetValue(control_, null);
                }
                if (scrollBarsLocated_)
                {
                    ScrollBars = (ScrollBars)control_.GetType().GetProperty(scrollBarsPropertyName).GetValue(control_, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After the base settings, sets Multiline and then ScrollBars, each on the control itself
        /// when it has that property and otherwise on the object returned by its ControlToSet
        /// property. Neither value is checked against PropertiesOperatedManual. Exceptions from
        /// setting them on the control itself reach the caller, while those on the ControlToSet
        /// target are swallowed.
        /// </summary>
        public override void WriteControl_(Control control_, Point position_, Size size_, bool designTime, List<string> PropertiesOperatedManual)
        {
            base.WriteControl_(control_, position_, size_, designTime, PropertiesOperatedManual);
            System.Reflection.PropertyInfo propertyInfo_ = control_.GetType().GetProperty(multiLinePropertyName);
            if (propertyInfo_ != null)
            {
                propertyInfo_.SetValue(control_, Multiline, null);
            }
            else
            {
                // Fallback for a wrapper control: the value goes to whatever its ControlToSet
                // property returns, and nothing happens when that property is missing or returns
                // null.
                object controlToSet_ = null;
                System.Reflection.PropertyInfo propertyControlToSetInfo_ = control_.GetType().GetProperty("ControlToSet");
                if (propertyControlToSetInfo_ != null)
                {
                    controlToSet_ = propertyControlToSetInfo_.GetValue(control_, null);
                }
                if (controlToSet_ != null)
                {
                    try
                    {
                        propertyInfo_ = controlToSet_.GetType().GetProperty(multiLinePropertyName);
                        if (propertyInfo_ != null)
                        {
                            propertyInfo_.SetValue(controlToSet_, Multiline, null);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            propertyInfo_ = control_.GetType().GetProperty(scrollBarsPropertyName);
            if (propertyInfo_ != null)
            {
                propertyInfo_.SetValue(control_, ScrollBars, null);
            }
            else
            {
                object controlToSet_ = null;
                System.Reflection.PropertyInfo propertyControlToSetInfo_ = control_.GetType().GetProperty("ControlToSet");
                if (propertyControlToSetInfo_ != null)
                {
                    controlToSet_ = propertyControlToSetInfo_.GetValue(control_, null);
                }
                if (controlToSet_ != null)
                {
                    try
                    {
                        propertyInfo_ = controlToSet_.GetType().GetProperty(scrollBarsPropertyName);
                        if (propertyInfo_ != null)
                        {
                            propertyInfo_.SetValue(controlToSet_, ScrollBars, null);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds ComboboxStyle, read and written by reflection on the control or, when writing, on its
    /// ControlToSet target.
    /// </summary>
    public class FieldControlRow_ControlSettings : ControlSettings
    {
        private bool comboboxStyle_ = true;
        [Category("Common"), Description("Combobox style"), Browsable(true)]
        [XmlElement("ComboboxStyle")]
        public bool ComboboxStyle
        {
            get { return comboboxStyle_; }
            set { comboboxStyle_ = value; }
        }

        private string comboboxStylePropertyName = "ComboboxStyle";

        /// <summary>
        /// If the control has no ComboboxStyle property, GetProperty returns null and the call
        /// throws; the empty catch keeps the base values and leaves ComboboxStyle unchanged, which
        /// is true on a new instance.
        /// </summary>
        public override void ReadControl(Control control_, Point location_, Size size_, bool visible_)
        {
            base.ReadControl(control_, location_, size_, visible_);
            try
            {
                ComboboxStyle = (bool)control_.GetType().GetProperty(comboboxStylePropertyName).GetValue(control_, null);
            }
            catch
            {            }
        }

        /// <summary>
        /// Follows the same pattern as the string settings: the control's own ComboboxStyle is set
        /// when present, otherwise the ControlToSet target's, and PropertiesOperatedManual is not
        /// consulted for it.
        /// </summary>
        public override void WriteControl_(Control control_, Point position_, Size size_, bool designTime, List<string> PropertiesOperatedManual)
        {
            base.WriteControl_(control_, position_, size_, designTime, PropertiesOperatedManual);
            System.Reflection.PropertyInfo propertyInfo_ = control_.GetType().GetProperty(comboboxStylePropertyName);
            if (propertyInfo_ != null)
            {
                propertyInfo_.SetValue(control_, ComboboxStyle, null);
            }
            else
            {
                object controlToSet_ = null;
                System.Reflection.PropertyInfo propertyControlToSetInfo_ = control_.GetType().GetProperty("ControlToSet");
                if (propertyControlToSetInfo_ != null)
                {
                    controlToSet_ = propertyControlToSetInfo_.GetValue(control_, null);
                }
                if (controlToSet_ != null)
                {
                    try
                    {
                        propertyInfo_ = controlToSet_.GetType().GetProperty(comboboxStylePropertyName);
                        if (propertyInfo_ != null)
                        {
                            propertyInfo_.SetValue(controlToSet_, ComboboxStyle, null);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
