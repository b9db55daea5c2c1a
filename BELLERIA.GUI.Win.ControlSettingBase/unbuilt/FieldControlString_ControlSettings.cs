/*
 * Extends the base settings with a Multiline flag and a ScrollBars value, both found by property
 * name through reflection. Reading probes the control's public properties for the two names and
 * copies whichever exist. Writing sets each one on the control or, when the control lacks it, on
 * the object from its ControlToSet property. The two are handled independently, so one can go to
 * the control and the other to the inner object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;


namespace BELLERIA.GUI.Win.Fields
{
    public class FieldControlString_ControlSettings : ControlSettings
    {
        bool multiLine_ = true;
        /// <summary>
        /// new ScrollBars() is the enum's zero value, ScrollBars.None.
        /// </summary>
        ScrollBars scrollBars_ = new ScrollBars();
        readonly string multiLinePropertyName = "Multiline";
        readonly string scrollBarsPropertyName = "ScrollBars";

        [Category("Common")]
        [Description("Multiline")]
        [Browsable(true)]
        [XmlElement("Multiline")]
        public bool Multiline
        {
            get { return multiLine_; }
            set { multiLine_ = value; }
        }

        [Category("Common")]
        [Description("ScrollBars")]
        [Browsable(true)]
        [XmlElement("ScrollBars")]
        public ScrollBars ScrollBars
        {
            get { return scrollBars_; }
            set { scrollBars_ = value; }
        }

        /// <summary>
        /// Any exception while reading is swallowed, leaving values already set in place.
        /// </summary>
        public override void ReadControl(Control control_, Point location_, Size size_, bool visible_)
        {
            base.ReadControl(control_, location_, size_, visible_);

            try
            {
                PropertyInfo[] oPropiedades = control_.GetType().GetProperties();
                bool MultiLineExiste = false;
                bool ScrollBarsExiste = false;
                // Scans for both names and stops once both are seen, in either order; names must
                // match exactly, case included.
                foreach (PropertyInfo oPropiedad in oPropiedades)
                {
                    if (oPropiedad.Name.Equals(this.multiLinePropertyName, StringComparison.InvariantCulture))
                    {
                        MultiLineExiste = true;

                        if (ScrollBarsExiste)
                            break;
                    }

                    if (oPropiedad.Name.Equals(this.scrollBarsPropertyName, StringComparison.InvariantCulture))
                    {
                        ScrollBarsExiste = true;

                        if (MultiLineExiste)
                            break;
                    }
                }

                // Only properties found in the scan are read; a missing one keeps its current
                // value, for example Multiline stays true on a new instance.
                if (MultiLineExiste == true)
                    Multiline = (bool)control_.GetType().GetProperty(this.multiLinePropertyName).GetValue(control_, null);
                if (ScrollBarsExiste == true)
                    ScrollBars = (ScrollBars)control_.GetType().GetProperty(this.scrollBarsPropertyName).GetValue(control_, null);
            }
            catch
            {
            }
        }

        public override void WriteControl_(Control control_, Point position_, Size size_, bool designTime, List<string> PropertiesOperatedManual)
        {
            base.WriteControl_(control_, position_, size_, designTime, PropertiesOperatedManual);
            PropertyInfo pi = null;

            // The direct set is outside any try, so an error there propagates; only the fallback
            // below swallows its errors.
            if ((pi = control_.GetType().GetProperty(this.multiLinePropertyName)) != null)
            {
                pi.SetValue(control_, this.Multiline, null);
            }
            else
            {
                // When ControlToSet is absent or returns null, Multiline is not applied anywhere.
                Object ObjToSet = null;
                PropertyInfo pi_local = control_.GetType().GetProperty("ControlToSet");
                if (pi_local != null)
                {
                    ObjToSet = pi_local.GetValue(control_, null);
                }
                if (ObjToSet != null) // custom control?
                {
                    try
                    {
                        pi = ObjToSet.GetType().GetProperty(this.multiLinePropertyName);
                        if (pi != null)
                            pi.SetValue(ObjToSet, this.Multiline, null);
                    }
                    catch
                    {
                    }
                }
            }

            // Same pattern for ScrollBars, decided separately from where Multiline went.
            if ((pi = control_.GetType().GetProperty(this.scrollBarsPropertyName)) != null)
            {
                pi.SetValue(control_, this.ScrollBars, null);
            }
            else
            {
                Object ObjToSet = null;
                PropertyInfo pi_local = control_.GetType().GetProperty("ControlToSet");
                if (pi_local != null)
                {
                    ObjToSet = pi_local.GetValue(control_, null);
                }
                if (ObjToSet != null) // custom control?
                {
                    try
                    {
                        pi = ObjToSet.GetType().GetProperty(this.scrollBarsPropertyName);
                        if (pi != null)
                            pi.SetValue(ObjToSet, this.ScrollBars, null);
                    }
                    catch
                    {
                    }
                }
            }
        }

    }
}
