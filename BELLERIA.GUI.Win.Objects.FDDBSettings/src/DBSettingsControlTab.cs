/*
 * Declares the tab wrapper's state fields and its designer layout: a single
 * DBSettingsControlOnTab, docked to fill, built with this control's manager and document control
 * and marked as using an external row editor.
 */
using System;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.FDDBSettings
{
    public partial class DBSettingsControlTab : RowCollectionControlBase
    {
        #region PRIVATE FIELDS

        /// <summary>
        /// The child that does the editing; InitializeComponent creates it.
        /// </summary>
        private DBSettingsControlOnTab DBSettingsControl;

        #endregion

        #region Constructors
        /// <summary>
        /// Delegate for events
        /// </summary>
        public delegate void OnEndHandler();
        #endregion

        #region OWN FUNCTIONS

        System.ComponentModel.BackgroundWorker init_worker = null;
        bool tabControlsInited_ = false;
        BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Set once FDInitializeComponents has built the child; it decides whether doLocalize
        /// forwards straight away.
        /// </summary>
        bool components_created = false;
        LocalizeParameters localizeParameters_in = null;
        bool loaded_ = false;
        /// <summary>
        /// Permissions cached by checkAllows; null until an entry for the collection is found.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

        #endregion

        #region IContainer Members

        private System.ComponentModel.IContainer components = null;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBSettingsControlTab));

            this.DBSettingsControl = new BELLERIA.GUI.Win.Objects.FDDBSettings.DBSettingsControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.SuspendLayout();

            this.DBSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBSettingsControl.Location = new System.Drawing.Point(0, 0);
            this.DBSettingsControl.Name = "DBSettingsControl";
            this.DBSettingsControl.Visible = true;
            this.DBSettingsControl.Size = new System.Drawing.Size(518, 258);
            this.DBSettingsControl.TabIndex = 0;
            this.DBSettingsControl.ExternalRowEditor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.DBSettingsControl);
            
            this.Name = "DBSettingsControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            
            this.DBSettingsControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
