/*
 * Stores a tree of control settings, one node per named control with child nodes for its contained
 * controls, and moves it between XML text and live Windows Forms controls. LoadSettings and
 * GetSettings deserialize and serialize the tree under a "CustomRoot" element.
 * ControlSettingsCollectionWrite walks the tree and a control hierarchy side by side, matching
 * children by name, while ControlSettingsCollectionWriteEx applies only the direct child nodes to
 * one container and can create or remove controls. Both take a Hashtable keyed by control name
 * whose values list properties that must not be overwritten.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer store and restore ControlSettings entries that are really
    /// these subclasses, so their extra properties survive a round trip.
    /// </summary>
    [XmlInclude(typeof(FieldControlRow_ControlSettings))]
    [XmlInclude(typeof(FieldControlString_ControlSettings))]
    [XmlInclude(typeof(FieldControlGroupPanel_ControlSettings))]
    public class ControlSettingsCollection
    {
        string name_ = string.Empty;
        bool handAdded = false;
        ControlSettings controlSettings_ = null;

        List<ControlSettingsCollection> controlsCollection_ = null;

        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }

        public bool HandAdded
        {
            get { return this.handAdded; }
            set { handAdded = value; }
        }

        /// <summary>
        /// Created on first read, so a node never hands out null settings; assigning null makes the
        /// next read create empty defaults.
        /// </summary>
        public ControlSettings ControlSettings
        {
            get
            {
                if (controlSettings_ == null)
                {
                    controlSettings_ = new ControlSettings();
                }
                return controlSettings_;
            }
            set
            {
                controlSettings_ = value;
            }
        }

        /// <summary>
        /// Created on first read as an empty list, so callers can add children or loop without a
        /// null check.
        /// </summary>
        public List<ControlSettingsCollection> ControlsCollection
        {
            get
            {
                if (controlsCollection_ == null)
                {
                    controlsCollection_ = new List<ControlSettingsCollection>();
                }
                return controlsCollection_;
            }
            set
            {
                controlsCollection_ = value;
            }
        }


        /// <summary>
        /// Passes an empty table, so no property is protected from overwriting.
        /// </summary>
        public void ControlSettingsCollectionWrite(ControlSettingsCollection controlSettingsCollection, Control controlToWrite_)
        {
            ControlSettingsCollectionWrite(controlSettingsCollection, controlToWrite_, new Hashtable());
        }

        /// <summary>
        /// Writes the node's own settings with designTime false, then recurses into child nodes. A
        /// child is applied only when its name is non-empty and exactly one direct child control
        /// has that name; Find with false does not search deeper, and zero or several matches skip
        /// that branch. Table values that are not List&lt;string&gt; count as no list.
        /// </summary>
        public void ControlSettingsCollectionWrite(ControlSettingsCollection controlSettingsCollection, Control controlToWrite_, Hashtable controlsHandOperated_)
        {
            List<string> propertiesOperatedManual = null;
            if (controlsHandOperated_.Contains(controlToWrite_.Name))
            {
                if (controlsHandOperated_[controlToWrite_.Name] is List<string>)
                {
                    propertiesOperatedManual = (List<string>)controlsHandOperated_[controlToWrite_.Name];
                }
            }
            controlSettingsCollection.ControlSettings.WriteControl_(controlToWrite_, false, propertiesOperatedManual);

            foreach (ControlSettingsCollection child_control_settings in controlSettingsCollection.ControlsCollection)
            {
                if (!string.IsNullOrEmpty(child_control_settings.Name))
                {
                    Control[] Ctrls = controlToWrite_.Controls.Find(child_control_settings.Name, false);
                    if (Ctrls.Length == 1)
                    {
                        ControlSettingsCollectionWrite(child_control_settings, Ctrls[0], controlsHandOperated_);
                    }
                }

            }
        }

        /// <summary>
        /// Applies each direct child node to its control inside sourcePanel, without writing the
        /// node's own settings or recursing into grandchildren. The table must not be null, since
        /// Contains is called on it.
        /// </summary>
        public void ControlSettingsCollectionWriteEx(ControlSettingsCollection controlSettingsCollection, Control sourcePanel, Hashtable controlsHandOperated_)
        {
            List<string> propertiesOperatedManual = null;
            on_load_ = true;

            for (int i = 0; i < controlSettingsCollection.ControlsCollection.Count; i++)
            {
                ControlSettingsCollection controlSettingsCollectionInterno = controlSettingsCollection.ControlsCollection[i];
                Control ControlToWrite_ = null;
                // Entries with no name are skipped, since they cannot be matched to a control.
                if (string.IsNullOrEmpty(controlSettingsCollectionInterno.Name))
                    continue;
                Control[] Ctrls = sourcePanel.Controls.Find(controlSettingsCollectionInterno.Name, false);

                // Zero matches and more than one match both fall to the create branch.
                if (Ctrls.Length == 1)
                {
                    ControlToWrite_ = Ctrls[0];
                }
                else // create control
                {
                    // Only the group panel type name leads to creation; for any other type
                    // ControlToWrite_ stays null and the entry is skipped below.
                    switch (controlSettingsCollectionInterno.ControlSettings.Type)
                    {
                        case "BELLERIA.GUI.Win.Fields.FieldControlGroupPanel":

                            // When this call returns null, nothing is added and the entry is not
                            // applied.
                            Object newObject = BELLERIA.Common.SystemUtils.GetAssembly(Application.StartupPath, "BELLERIA.GUI.Win.FieldControlGroupPanel.dll", "BELLERIA.GUI.Win.Fields.FieldControlGroupPanel");
                            if (newObject != null)
                            {
                                ControlToWrite_ = (Control)newObject;
                                ControlToWrite_.Name = controlSettingsCollectionInterno.ControlSettings.Name;
                                // The stored name lets later Find calls and the hand-operated
                                // table match the new control, and adding it before WriteControl_
                                // runs gives it the parent that the child-index step needs.
                                ControlToWrite_.AutoSize = false;
                                ControlToWrite_.SizeChanged += new EventHandler(ControlToWrite__SizeChanged);

                                sourcePanel.Controls.Add(ControlToWrite_);
                            }

                            break;

                    }
                }


                if (ControlToWrite_ != null)
                {
                    // Reset for each entry so one control's protected list does not carry over to
                    // the next.
                    propertiesOperatedManual = null;
                    if (controlsHandOperated_.Contains(ControlToWrite_.Name))
                    {
                        if (controlsHandOperated_[ControlToWrite_.Name] is List<string>)
                        {
                            propertiesOperatedManual = (List<string>)controlsHandOperated_[ControlToWrite_.Name];
                        }
                    }

                    // For a control just created above, this adds it and then removes it at once.
                    if (controlSettingsCollectionInterno.ControlSettings.ToDelete)
                    {
                        ControlToWrite_.Parent.Controls.Remove(ControlToWrite_);
                    }
                    else
                    {
                        controlSettingsCollectionInterno.ControlSettings.WriteControl_(ControlToWrite_, false, propertiesOperatedManual);
                    }
                }
            }

            on_load_ = false;
        }


        bool on_load_ = true;
        private void ControlToWrite__SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns null when the text cannot be read as this tree, after writing the exception
        /// message to debug output, so callers must check for null.
        /// </summary>
        public static ControlSettingsCollection LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                XmlSerializer xmser = new XmlSerializer(typeof(ControlSettingsCollection), xRoot);
                StringReader reader = new StringReader(settings);
                return (ControlSettingsCollection)xmser.Deserialize(reader);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Produces the XML that LoadSettings reads, with the same "CustomRoot" root name; returns
        /// an empty string on failure.
        /// </summary>
        public string GetSettings()
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                XmlSerializer xmser = new XmlSerializer(typeof(ControlSettingsCollection), xRoot);
                StringWriter writer = new StringWriter();
                xmser.Serialize(writer, this);
                return writer.ToString();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            return string.Empty;
        }
    }
}
