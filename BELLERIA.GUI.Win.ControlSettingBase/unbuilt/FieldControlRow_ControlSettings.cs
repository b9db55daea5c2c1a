/*
 * Extends the base settings with one flag, ComboboxStyle, copied to and from a control through
 * reflection on a property of that name. When the control itself lacks the property, writing falls
 * back to the object returned by its ControlToSet property.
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
    public class FieldControlRow_ControlSettings : ControlSettings
    {
        bool comboboxStyle_ = true;
        readonly string comboboxStylePropertyName = "ComboboxStyle";

        [Category("Common")]
        [Description("Combobox style")]
        [Browsable(true)]
        [XmlElement("ComboboxStyle")]
        public bool ComboboxStyle
        {
            get { return comboboxStyle_; }
            set { comboboxStyle_ = value; }
        }


        /// <summary>
        /// If the control has no ComboboxStyle property, GetProperty returns null and the resulting
        /// exception is swallowed, so the flag keeps its previous value, true on a new instance.
        /// </summary>
        public override void ReadControl(Control control_, Point location_, Size size_, bool visible_)
        {
            base.ReadControl(control_, location_, size_, visible_);

            try
            {

                PropertyInfo pi = control_.GetType().GetProperty(comboboxStylePropertyName);
                ComboboxStyle = (bool)pi.GetValue(control_, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The direct set is not wrapped in a try, so a failure there reaches the caller; only the
        /// ControlToSet path swallows errors, and when neither object has the property nothing
        /// changes.
        /// </summary>
        public override void WriteControl_(Control control_, Point position_, Size size_, bool designTime, List<string> PropertiesOperatedManual)
        {
            base.WriteControl_(control_, position_, size_, designTime, PropertiesOperatedManual);

            PropertyInfo pi = control_.GetType().GetProperty(comboboxStylePropertyName);
            if (pi != null)
            {
                pi.SetValue(control_, this.ComboboxStyle, null);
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
                        pi = ObjToSet.GetType().GetProperty(comboboxStylePropertyName);
                        if (pi != null)
                            pi.SetValue(ObjToSet, this.ComboboxStyle, null);
                    }
                    catch
                    {
                    }
                }
            }
        }

    }
}
