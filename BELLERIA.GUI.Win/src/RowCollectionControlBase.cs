/*
 * Holds what every row-collection control shares: the GUI manager, the document manager and the
 * shown collection. Init sets these together and CleanResources drops them together. Init also
 * registers the control with the document control, and ChangeRowCollection and CleanResources move
 * or drop that registration, so the control stays registered for one collection at a time. The
 * Finish* methods turn an external editor's result into the matching after- or cancel-event, and
 * each Rise_* method raises its event only when it has handlers. The row methods and Can* checks
 * here do nothing or allow everything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Base of every control that shows a row collection (grid, tree, generated *ControlTab).
    /// It keeps the managers and the collection, the hidden-field list and the row events, and
    /// registers the control with the document control's UI subscriber.
    /// </summary>
    public class RowCollectionControlBase : LocalizableControlBase, IRowCollectionControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Set only by the constructor here; the parameterless constructor leaves it null.
        /// </summary>
        protected IGUIObjectManager GUIObjectManager_ = null;
        protected IGUIManager guiManager_ = null;
        protected IDocumentManager manager_ = null;
        protected IRowCollection rowCollection_ = null;
        /// <summary>
        /// Null when Init was called without a document control; every subscribe and unsubscribe
        /// call checks it first.
        /// </summary>
        protected IDocumentControl documentControl_ = null;
        protected bool readOnly_ = false;
        protected bool immediatelySave_ = false;
        /// <summary>
        /// Set at the end of a successful Init and cleared by CleanResources; Init drops the
        /// previous registration only when this is true.
        /// </summary>
        protected bool initialized_ = false;
        protected bool onload_ = false;
        protected bool externalRowEditor_ = false;
        protected bool editOnDoubleClick_ = true;
        protected string rowFormCaption_ = string.Empty;
        protected string settingsFile_ = string.Empty;
        protected string typeName_ = string.Empty;
        /// <summary>
        /// Collection type name -> names of the fields the control must not show.
        /// </summary>
        protected Dictionary<string, List<string>> hiddenFields_ = new Dictionary<string, List<string>>();

        /// <summary>
        /// Passes null, so GUIObjectManager stays null for a control made this way.
        /// </summary>
        public RowCollectionControlBase() : this(null)
        {
        }

        public RowCollectionControlBase(IGUIObjectManager guiObjectManager)
        {
            GUIObjectManager_ = guiObjectManager;
            InitializeComponent();
        }

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IGUIObjectManager GUIObjectManager
        {
            get { return GUIObjectManager_; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IGUIManager GUIManager
        {
            get { return guiManager_; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IRowCollection RowCollection
        {
            get { return rowCollection_; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IDocumentControl DocumentControl
        {
            get { return documentControl_; }
        }

        /// <summary>
        /// The document of the shown collection; null before Init.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IDocument Document
        {
            get { return rowCollection_ == null ? null : rowCollection_.Document; }
        }

        public bool Initialized
        {
            get { return initialized_; }
        }

        public bool ReadOnly
        {
            get { return readOnly_; }
        }

        public bool ImmediatelySave
        {
            get { return immediatelySave_; }
        }

        public bool EditOnDoubleClick
        {
            get { return editOnDoubleClick_; }
            set { editOnDoubleClick_ = value; }
        }

        public virtual bool ExternalRowEditor
        {
            get { return externalRowEditor_; }
            set { externalRowEditor_ = value; }
        }

        /// <summary>
        /// Type name of the shown rows; Init takes it from the collection when none was set.
        /// </summary>
        public string TypeName
        {
            get { return typeName_; }
            set { typeName_ = value; }
        }

        /// <summary>
        /// Layout file of the control (column order, widths); read by the derived grids.
        /// </summary>
        public virtual string SettingsFile
        {
            get { return settingsFile_; }
            set { settingsFile_ = value; }
        }

        /// <summary>
        /// The base keeps no selection; derived controls return the row under the cursor.
        /// </summary>
        public virtual IRow SelectedRow
        {
            get { return null; }
        }

        #endregion

        #region Hidden fields

        public void AddHiddenField(string CollectionTypeName, string FieldName)
        {
            // Empty names are ignored, so no empty key or field name is ever stored. Matching is
            // case-sensitive: adding ("Orders","Id") twice keeps one "Id", and
            // IsFieldHidden("orders","Id") returns false.
            if (string.IsNullOrEmpty(CollectionTypeName) || string.IsNullOrEmpty(FieldName)) return;
            if (!hiddenFields_.ContainsKey(CollectionTypeName))
                hiddenFields_.Add(CollectionTypeName, new List<string>());
            if (!hiddenFields_[CollectionTypeName].Contains(FieldName))
                hiddenFields_[CollectionTypeName].Add(FieldName);
        }

        /// <summary>
        /// Returns false for an unknown collection type or field, and for an empty name, which
        /// AddHiddenField never stores.
        /// </summary>
        public bool IsFieldHidden(string CollectionTypeName, string FieldName)
        {
            if (string.IsNullOrEmpty(CollectionTypeName) || !hiddenFields_.ContainsKey(CollectionTypeName)) return false;
            return hiddenFields_[CollectionTypeName].Contains(FieldName);
        }

        #endregion

        #region Init

        /// <summary>
        /// These overloads chain down with readOnly false, immediatelySave false and no document
        /// control, so they never register the control with a document control.
        /// </summary>
        public void Init(IGUIManager guiManager, IRowCollection rowCollection)
        {
            Init(guiManager, rowCollection, false);
        }

        public void Init(IGUIManager guiManager, IRowCollection rowCollection, bool readOnly)
        {
            Init(guiManager, rowCollection, readOnly, false);
        }

        /// <summary>
        /// Virtual, so overriding it also catches the two shorter overloads that call it.
        /// </summary>
        public virtual void Init(IGUIManager guiManager, IRowCollection rowCollection, bool readOnly, bool immediatelySave)
        {
            Init(guiManager, rowCollection, null, readOnly, immediatelySave);
        }

        /// <summary>
        /// Keeps the managers and the collection and registers the control with the document
        /// control, so the object's UI events reach it. A missing collection leaves the control
        /// uninitialized.
        /// </summary>
        public virtual void Init(IGUIManager guiManager, IRowCollection rowCollection, IDocumentControl documentControl, bool readOnly, bool immediatelySave)
        {
            // Returns before changing anything, so a call with a missing argument keeps the
            // previous collection and registration.
            if (rowCollection == null || guiManager == null) return;

            // On a second Init, the registration of the earlier collection is dropped first, so
            // the document control doesn't hold this control for two collections.
            if (documentControl_ != null && rowCollection_ != null && initialized_)
                documentControl_.UnSubScribe_RowCollectionControl(rowCollection_, this);

            guiManager_ = guiManager;
            rowCollection_ = rowCollection;
            documentControl_ = documentControl;
            readOnly_ = readOnly;
            immediatelySave_ = immediatelySave;
            // A collection without a document keeps the manager from the earlier Init, or null.
            if (rowCollection.Document != null) manager_ = rowCollection.Document.Manager;
            // Only an empty TypeName is filled, so a name set before Init or taken by an earlier
            // Init stays. For example, a first Init with a collection of type "Orders" and a
            // second with "Lines" keeps "Orders".
            if (string.IsNullOrEmpty(typeName_)) typeName_ = rowCollection.TypeName;

            if (documentControl_ != null)
                documentControl_.SubScribe_RowCollectionControl(rowCollection_, this);

            // Set last, so a control whose Init returned early reports Initialized false.
            initialized_ = true;
        }

        #endregion

        #region Rows

        /// <summary>
        /// Does nothing here; FinishDelete calls it after a confirmed delete.
        /// </summary>
        public virtual void RefreshData()
        {
        }

        /// <summary>
        /// Always allows the change here; a derived control can override it to refuse.
        /// </summary>
        public virtual bool CanChangeRowCollection()
        {
            return true;
        }

        /// <summary>
        /// Moves the document control's subscription from the old collection to the new one.
        /// </summary>
        public virtual void ChangeRowCollection(IRowCollection rowCollection)
        {
            // A null collection is ignored. Unlike Init, this changes only the collection and its
            // registration, not Manager, TypeName, ReadOnly or Initialized.
            if (rowCollection == null) return;
            if (documentControl_ != null && rowCollection_ != null)
                documentControl_.UnSubScribe_RowCollectionControl(rowCollection_, this);
            rowCollection_ = rowCollection;
            if (documentControl_ != null)
                documentControl_.SubScribe_RowCollectionControl(rowCollection_, this);
        }

        public virtual bool CanChangeRow()
        {
            return true;
        }

        public virtual void ChangeRow(IRow row)
        {
        }

        /// <summary>
        /// Called when an external editor finishes adding a row.
        /// </summary>
        public virtual void FinishAdd(IRow row, DialogResult result)
        {
            // OK raises OnAfterAdd; any other result, such as Cancel or Abort, raises OnCancelAdd
            // with the same row.
            if (result == DialogResult.OK)
                Rise_OnAfterAdd(new RowEventArgument(row));
            else
                Rise_OnCancelAdd(new RowEventArgument(row));
        }

        /// <summary>
        /// Called when an external editor finishes editing a row.
        /// </summary>
        public virtual void FinishEdit(IRow row, DialogResult result)
        {
            if (result == DialogResult.OK)
                Rise_OnAfterEdit(new RowEventArgument(row));
            else
                Rise_OnCancelEdit(new RowEventArgument(row));
        }

        /// <summary>
        /// Called when an external confirmation of a delete finishes; the rows are shown again.
        /// </summary>
        public virtual void FinishDelete(IRowInfo row, DialogResult result)
        {
            // Only OK does anything; any other result raises no event and leaves the rows as they
            // are.
            if (result == DialogResult.OK)
            {
                Rise_OnAfterDelete(new RowCollectionRowInfoEventArgument(rowCollection_, row));
                // Handlers of OnAfterDelete run before RefreshData, while the control still shows
                // the old rows.
                RefreshData();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The before-events carry a RowCancelEventArgument on which a handler can set Cancel; the
        /// raisers below only pass it along, and the caller reads Cancel afterwards.
        /// </summary>
        public event RowCancelEventHandler OnBeforeAdd;
        public event RowCancelEventHandler OnBeforeDelete;
        public event RowCancelEventHandler OnBeforeEdit;
        public event RowEventHandler OnCancelAdd;
        public event RowEventHandler OnCancelDelete;
        public event RowEventHandler OnCancelEdit;
        public event RowEventHandler OnAfterSelection;
        public event RowEventHandler OnAfterAdd;
        public event RowCollectionRowInfoEventHandler OnAfterDelete;
        public event RowEventHandler OnAfterEdit;
        public event RowCollectionEventHandler OnAfterRowCollectionSelection;
        public event RowEventHandler OnExternalStartEdit;
        public event RowEventHandler OnExternalCancelEdit;
        public event RowEventHandler OnExternalStartView;
        public event RowEventHandler OnExternalCancelView;
        public event RowEventHandler OnExternalStartAdd;
        public event RowEventHandler OnExternalCancelAdd;

        /// <summary>
        /// Each Rise_* method checks for handlers first, because invoking an event that has none
        /// throws a NullReferenceException.
        /// </summary>
        public void Rise_OnBeforeAdd(RowCancelEventArgument e)
        {
            if (OnBeforeAdd != null) OnBeforeAdd(this, e);
        }

        public void Rise_OnBeforeDelete(RowCancelEventArgument e)
        {
            if (OnBeforeDelete != null) OnBeforeDelete(this, e);
        }

        public void Rise_OnBeforeEdit(RowCancelEventArgument e)
        {
            if (OnBeforeEdit != null) OnBeforeEdit(this, e);
        }

        public void Rise_OnCancelAdd(RowEventArgument e)
        {
            if (OnCancelAdd != null) OnCancelAdd(this, e);
        }

        public void Rise_OnCancelDelete(RowEventArgument e)
        {
            if (OnCancelDelete != null) OnCancelDelete(this, e);
        }

        public void Rise_OnCancelEdit(RowEventArgument e)
        {
            if (OnCancelEdit != null) OnCancelEdit(this, e);
        }

        public void Rise_OnAfterSelection(RowEventArgument e)
        {
            if (OnAfterSelection != null) OnAfterSelection(this, e);
        }

        public void Rise_OnAfterAdd(RowEventArgument e)
        {
            if (OnAfterAdd != null) OnAfterAdd(this, e);
        }

        public void Rise_OnAfterDelete(RowCollectionRowInfoEventArgument e)
        {
            if (OnAfterDelete != null) OnAfterDelete(this, e);
        }

        public void Rise_OnAfterEdit(RowEventArgument e)
        {
            if (OnAfterEdit != null) OnAfterEdit(this, e);
        }

        /// <summary>
        /// Unlike the row events above, these pass the given sender on, so handlers see that
        /// control rather than this one.
        /// </summary>
        public void Rise_OnAfterRowCollectionSelection(IRowCollectionControl sender, RowCollectionEventArgument e)
        {
            if (OnAfterRowCollectionSelection != null) OnAfterRowCollectionSelection(sender, e);
        }

        public void Rise_OnExternalStartEdit(IRowCollectionControl sender, RowEventArgument e)
        {
            if (OnExternalStartEdit != null) OnExternalStartEdit(sender, e);
        }

        public void Rise_OnExternalCancelEdit(IRowCollectionControl sender, RowEventArgument e)
        {
            if (OnExternalCancelEdit != null) OnExternalCancelEdit(sender, e);
        }

        public void Rise_OnExternalStartView(IRowCollectionControl sender, RowEventArgument e)
        {
            if (OnExternalStartView != null) OnExternalStartView(sender, e);
        }

        public void Rise_OnExternalCancelView(IRowCollectionControl sender, RowEventArgument e)
        {
            if (OnExternalCancelView != null) OnExternalCancelView(sender, e);
        }

        public void Rise_OnExternalStartAdd(IRowCollectionControl sender, RowEventArgument e)
        {
            if (OnExternalStartAdd != null) OnExternalStartAdd(sender, e);
        }

        public void Rise_OnExternalCancelAdd(IRowCollectionControl sender, RowEventArgument e)
        {
            if (OnExternalCancelAdd != null) OnExternalCancelAdd(sender, e);
        }

        #endregion

        #region IActiveItem, IControlLocalizator

        /// <summary>
        /// Tells an active-item listener that this item is a row collection control.
        /// </summary>
        public ActiveItemArgument.ActiveItemType ActionType
        {
            get { return ActiveItemArgument.ActiveItemType.IRowCollectionControl; }
        }

        public event ActiveItemHandler OnItemSelect;
        protected void Rise_OnItemSelect(ActiveItemArgument e)
        {
            if (OnItemSelect != null) OnItemSelect(this, e);
        }

        public event LanguageChanged OnLanguageChanged;
        /// <summary>
        /// Passes the given sender on rather than this control.
        /// </summary>
        public void Rise_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            if (OnLanguageChanged != null) OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Nothing to translate in the base; derived controls override it.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }

        #endregion

        #region Clean up

        /// <summary>
        /// Calls the other overload with force false.
        /// </summary>
        public virtual void CleanResources()
        {
            CleanResources(false);
        }

        /// <summary>
        /// Drops the subscription at the document control and the references to the managers
        /// and the collection; a later Init sets them again.
        /// </summary>
        public virtual void CleanResources(bool force)
        {
            // Unregisters while the collection is still known, then clears the references;
            // handlers attached to this control's events stay attached.
            if (documentControl_ != null && rowCollection_ != null)
                documentControl_.UnSubScribe_RowCollectionControl(rowCollection_, this);
            // After this, Initialized is false and Document is null until a new Init.
            initialized_ = false;
            documentControl_ = null;
            rowCollection_ = null;
            guiManager_ = null;
            manager_ = null;
        }

        /// <summary>
        /// Designer container that stays null here, so Dispose only passes on to the base class.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the base size of 400 by 250 and font scaling; the control has no child
        /// controls of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RowCollectionControlBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RowCollectionControlBase";
            this.Size = new System.Drawing.Size(400, 250);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
