/*
 * Supplies a base for row actions: the explicit IGUIRowAction members forward to protected virtual
 * hooks that subclasses override for caption, name, icon, running and closing. Init stores the
 * managers, row, control and read-only flag that the other members read, and raises OnCancel when
 * either manager is missing. AddToolStripButton uses the name, icon and caption hooks to build the
 * toolbar entry.
 */
using BELLERIA.BLL.Document;
using System;
using System.Drawing;

namespace BELLERIA.GUI.Win.Actions
{
    public class GUIRowActionBase : IGUIRowAction
    {
        protected IGUIManager guiManager_ = null;
        protected BELLERIA.BLL.IDocumentManager documentManager_ = null;
        protected bool readOnly_ = false;
        protected bool initialized_ = false;
        /// <summary>
        /// Set to true only by Init, when it is handed a null row.
        /// </summary>
        protected bool rowLoadedLocally_ = false;
        protected bool dialogStyle_ = false;
        protected IRowControl rowControl_ = null;
        protected IRow row_ = null;
        IGUIManager IGUIRowAction.GUIManager
        {
            get { return guiManager_; }
        }
        bool IGUIRowAction.Initialized
        {
            get { return initialized_; }
        }

        

      
        BELLERIA.BLL.IDocumentManager IGUIRowAction.Manager
        {
            get { return this.documentManager_; }
        }

        string IGUIRowAction.Caption
        {
            get { return getCaption; }
        }

        /// <summary>
        /// Explicit interface members cannot be overridden, so subclasses override these protected
        /// getters instead; the base returns an empty caption and name and a null icon.
        /// </summary>
        protected virtual string getCaption
        {
            get { return string.Empty; }
        }

        string IGUIRowAction.Name
        {
            get { return getName; }
        }

        protected virtual string getName
        {
            get { return string.Empty; }
        }
    
        Image IGUIRowAction.GetIcon()
        {
            return getLocalIcon;
        }

        protected virtual Image getLocalIcon
        {
            get { return null; }
        }
        bool IGUIRowAction.DialogStyle { get => dialogStyle_; set => dialogStyle_ = value; }
        bool IGUIRowAction.ReadOnly { get => readOnly_; }

        /// <summary>
        /// The base accepts any non-null row and ignores the control.
        /// </summary>
        public virtual bool IsActivate(IRow row_in, IRowControl rowControl_in)
        {
            if (row_in == null)
                return false;
            return true;
        }
        /// <summary>
        /// All fields are assigned before the manager check, so a cancelled Init still leaves them
        /// holding the passed values.
        /// </summary>
        public virtual void Init(IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, IRow row, IRowControl rowControl, bool ReadOnly)
        {
            row_ = row; 
            if(row == null)
            {
                rowLoadedLocally_ = true;
            }
            else
            {
                row_ = row;
            }
            documentManager_ = manager;
            guiManager_ = guiManager;
            readOnly_ = ReadOnly;
            rowControl_ = rowControl;
            if (documentManager_ == null || guiManager==null )
            {
                // Only handlers attached before Init are notified; with none attached, Init simply
                // returns.
                if (OnCancel != null)
                    OnCancel(this, new EventArgs());
                return;
            }
        }

        System.Windows.Forms.ToolStripItem IGUIRowAction.AddToolStripButton(System.Windows.Forms.ToolStrip menu)
        {
            // Name becomes the item text, but the Image display style below hides it, so the icon
            // shows and Caption appears only as the tooltip.
            System.Windows.Forms.ToolStripItem item =  menu.Items.Add(((IGUIRowAction)this).Name, ((IGUIRowAction)this).GetIcon());

            item.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            item.ToolTipText = ((IGUIRowAction)this).Caption;
            return item;
        }

        void IGUIRowAction.Close()
        {
            doClose();
        }
        protected virtual void doClose()
        {
            
        }

        /// <summary>
        /// The base doRunAction and doClose are empty, so an action that overrides neither does
        /// nothing here.
        /// </summary>
        void IGUIRowAction.RunAction() 
        {
            doRunAction();
        }

        protected virtual void doRunAction()
        { }

        bool IGUIRowAction.CancelEvent => false;

        /// <summary>
        /// These accessors forward to the public events, so handlers added through the interface or
        /// the class share one invocation list.
        /// </summary>
        event EventHandler IGUIRowAction.OnCancel
        {
            add { OnCancel += value; }
            remove { OnCancel -= value; }
        }

        event EventHandler IGUIRowAction.OnOK
        {
            add { OnOK += value; }
            remove { OnOK -= value; }
        }

        public event EventHandler  OnOK;
        public event EventHandler OnCancel;
        protected bool closeEvent_ = false;
        /// <summary>
        /// The base never changes closeEvent_, so this stays false unless a subclass sets it.
        /// </summary>
        public virtual bool CloseEvent => closeEvent_;

        bool IGUIRowAction.SelfCreate => false;
    }
}
