/*
 * Holds a snapshot of one Windows Forms control's common settings (type name, name, text, tab
 * order, enabled and visible state, position, size, colors and child index) in a form that a
 * property grid can show and XmlSerializer can store. ReadControl copies values out of a live
 * control, with the caller supplying location, size and visibility. WriteControl_ pushes them
 * back, skipping any property named in the caller's list of hand-operated properties. Colors are
 * serialized through the SColor and SBackColor strings, which convert to and from HTML color text,
 * and subclasses extend both read and write for control-specific properties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Category and Description attributes group each property in a property grid; ReadOnly marks
    /// identity and ordering values that are shown but not edited there, and Browsable(false) hides
    /// the serialization-only members.
    /// </summary>
    public class ControlSettings
    {
        /// <summary>
        /// ReadControl fills this with the control's full runtime type name, for example
        /// "System.Windows.Forms.TextBox"; ControlSettingsCollection compares this text when it has
        /// to create a missing control.
        /// </summary>
        private string type_ = string.Empty;
        private bool handAdded_ = false;
        /// <summary>
        /// When set, ControlSettingsCollectionWriteEx removes the matching control instead of
        /// writing these settings to it; hidden from the grid but still serialized.
        /// </summary>
        private bool toDelete_ = false;
        private string name_ = string.Empty;
        private string text_ = string.Empty;
        private int tabIndex_ = 0;
        private bool enabled_ = true;
        private bool visible_ = true;
        private int top_ = 0;
        private int left_ = 0;
        private int width_ = 0;
        private int height_ = 0;
        /// <summary>
        /// Index of the control in its parent's Controls collection, where 0 is the front of the
        /// z-order.
        /// </summary>
        private int zIndex_ = 0;
        /// <summary>
        /// Has no initializer, so it is Color.Empty until read or deserialized.
        /// </summary>
        private Color color_;
        private Color backColor_;

        [Category("Common")]
        [Description("Type")]
        [ReadOnly(true)]
        [XmlElement("Type")]
        public string Type
        {
            get { return type_; }
            set { type_ = value; }
        }

        [Category("Common")]
        [Description("HandAdded")]
        [ReadOnly(true)]
        [XmlElement("HandAdded")]
        public bool HandAdded
        {
            get { return handAdded_; }
            set { handAdded_ = value; }
        }

        [XmlElement("ToDelete")]
        [Browsable(false)]
        public bool ToDelete
        {
            get { return toDelete_; }
            set { toDelete_ = value; }
        }

        [Category("Common")]
        [Description("Name")]
        [ReadOnly(true)]
        [XmlElement("Name")]
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }

        [Category("Common")]
        [Description("Display Text")]
        [XmlElement("Text")]
        public string Text
        {
            get { return text_; }
            set { text_ = value; }
        }

        [Category("Common")]
        [Description("Tab index")]
        [Browsable(true)]
        [ReadOnly(true)]
        [XmlElement("TabIndex")]
        public int TabIndex
        {
            get { return tabIndex_; }
            set { tabIndex_ = value; }
        }

        [Category("Common")]
        [Description("Enabled")]
        [Browsable(true)]
        [XmlElement("Enabled")]
        public bool Enabled
        {
            get { return enabled_; }
            set { enabled_ = value; }
        }


        [Category("Common")]
        [Description("Visible")]
        [Browsable(true)]
        [XmlElement("Visible")]
        public bool Visible
        {
            get { return visible_; }
            set { visible_ = value; }
        }



        [Category("Control position")]
        [Description("Control top")]
        [XmlElement("Top")]
        public int Top
        {
            get { return top_; }
            set { top_ = value; }
        }


        [Category("Control position")]
        [Description("Control left")]
        [XmlElement("Left")]
        public int Left
        {
            get { return left_; }
            set { left_ = value; }
        }


        [Category("Control position")]
        [Description("Control width")]
        [XmlElement("Width")]
        public int Width
        {
            get { return width_; }
            set { width_ = value; }
        }


        [Category("Control position")]
        [Description("Control height")]
        [XmlElement("Height")]
        public int Height
        {
            get { return height_; }
            set { height_ = value; }
        }

        [Category("Control position")]
        [Description("zIndex")]
        [Browsable(true)]
        [ReadOnly(true)]
        [XmlElement("zIndex")]
        public int ZIndex
        {
            get { return zIndex_; }
            set { zIndex_ = value; }
        }



        /// <summary>
        /// Edited in the grid; SColor reads and writes this same field as text.
        /// </summary>
        [Category("Color")]
        [Browsable(true)]
        [Description("Font color")]
        public Color Color
        {
            get { return color_; }
            set { color_ = value; }
        }


        /// <summary>
        /// Serialization form of Color: ToHtml gives a known color's name or "#RRGGBB", for example
        /// red 255, green 0, blue 0 as "#FF0000" for an unnamed color, and FromHtml parses it back;
        /// alpha is not carried in this text.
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
        /// Kept out of the XML by XmlIgnore; SBackColor carries the value instead.
        /// </summary>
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
        /// Location, size and visibility come from the arguments rather than from the control, so
        /// the caller decides what is recorded. The parameter visible_ hides the field of the same
        /// name, so Visible receives the argument.
        /// </summary>
        public virtual void ReadControl(Control control_, Point location_, Size size_, bool visible_)
        {
            Type = control_.GetType().ToString();
            Name = control_.Name;

            TabIndex = control_.TabIndex;
            Enabled = control_.Enabled;
            Visible = visible_;
            Text = control_.Text;

            //position size
            Left = location_.X;
            Top = location_.Y;
            Height = size_.Height;
            Width = size_.Width;

            //color
            Color = control_.ForeColor;
            BackColor = control_.BackColor;

            // Without a parent there is no child index to read, and ZIndex keeps its previous
            // value.
            if (control_.Parent != null)
            {
                ZIndex = control_.Parent.Controls.GetChildIndex(control_);
            }

        }


        public void ReadControlLocationSize(Control control_, Point location_, Size size_)
        {
            //position size
            Left = location_.X;
            Top = location_.Y;
            Height = size_.Height;
            Width = size_.Width;
        }


        /// <summary>
        /// Returns true unless the name is in the list; a null list allows every property. Example:
        /// with ["Text", "Left"], "Text" gives false and "Top" gives true, using the list's
        /// case-sensitive string match.
        /// </summary>
        private bool PropertyCanChange(List<string> propertiesOperatedManual, string name)
        {
            bool ret = true;
            if (propertiesOperatedManual != null)
            {
                ret = !propertiesOperatedManual.Contains(name);
            }

            return ret;
        }

        /// <summary>
        /// Each property is guarded by PropertyCanChange, so names in PropertiesOperatedManual keep
        /// the control's current value. Position and size come from the arguments, not from Left,
        /// Top, Width and Height; the shorter overload passes the stored values.
        /// </summary>
        public virtual void WriteControl_(Control control_, Point position_, Size size_, bool designTime, List<string> PropertiesOperatedManual)
        {

            //visible enabled
            if (PropertyCanChange(PropertiesOperatedManual, "TabIndex"))
            {
                control_.TabIndex = this.TabIndex;
            }

            if (PropertyCanChange(PropertiesOperatedManual, "Enabled"))
            {
                control_.Enabled = this.Enabled;
            }

            // At design time Visible is not written at all, whatever the list says.
            if (!designTime)
            {
                if (PropertyCanChange(PropertiesOperatedManual, "Visible"))
                {
                    control_.Visible = this.Visible;
                }
            }


            //label, text

            if (!string.IsNullOrWhiteSpace(Text))
            {
                // Blank or whitespace stored text never overwrites the control's text, even when
                // Text is not hand-operated.
                if (PropertyCanChange(PropertiesOperatedManual, "Text"))
                {
                    control_.Text = Text;
                }
            }


            //control position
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

            //color
            if (PropertyCanChange(PropertiesOperatedManual, "Color"))
            {
                control_.ForeColor = Color;
            }

            // A back color whose Name is "Control", such as SystemColors.Control, is not written,
            // so the control keeps its current background; this check comes before the
            // hand-operated check.
            if (BackColor.Name != "Control")
            {
                if (PropertyCanChange(PropertiesOperatedManual, "BackColor"))
                {
                    control_.BackColor = BackColor;
                }
            }

            // try to set zindex
            if (control_.Parent != null)
            {
                // Applied last and only when there is a parent; the hand-operated list does not
                // guard it, so ZIndex is always written in that case.
                control_.Parent.Controls.SetChildIndex(control_, ZIndex);
            }

        }

        /// <summary>
        /// Uses the stored Left, Top, Width and Height as position and size.
        /// </summary>
        public void WriteControl_(Control control_, bool designTime, List<string> PropertiesOperatedManual)
        {
            WriteControl_(control_, new Point(Left, Top), new Size(Width, Height), designTime, PropertiesOperatedManual);
        }
    }
}
