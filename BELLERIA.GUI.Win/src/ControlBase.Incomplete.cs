/*
 * Holds the managers a derived control works with. The object manager comes through the
 * constructor, and the GUI and document managers and the read-only flag come through Init; until
 * Init runs, those properties return null and false. Localize hands its parameters to the virtual
 * doLocalize, which does nothing here, so a derived control localizes itself by overriding it.
 */
using BELLERIA.GUI.Win;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using BELLERIA.BLL;
using System.Globalization;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Базовый класс всех контроллов.
    /// Контроллы используются на формах, и работают с объектами, получаемыми из БД
    /// с помощью IDocumentManager.
    /// </summary>
    public partial class ControlBase : System.Windows.Forms.UserControl, System.IDisposable, IControlLocalizable
    {
        public IGUIObjectManager GUIObjectManager
        {
            get { return guiObjectManager_; }
        }
        IGUIObjectManager guiObjectManager_ = null;

        /// <summary>
        /// The parameterless constructor leaves GUIObjectManager null.
        /// </summary>
        public ControlBase() : this(null) { }
        public ControlBase(IGUIObjectManager guiObjectManager)
        {
            guiObjectManager_ = guiObjectManager;
            InitializeComponent();
        }

        /// <summary>
        /// Hidden and Browsable(false) keep the designer from writing this property into form code
        /// or showing it in the property grid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
        [Browsable(false)]
        public IGUIManager GUIManager
        {
            get { return guiManager; }
        }        

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
        [Browsable(false)]
        public IDocumentManager Manager
        {
            get { return manager; }
        }

        IGUIManager guiManager = null;
       IDocumentManager manager = null;

        /// <summary>
        /// The three-argument overload is not virtual, so a call that passes a ReadOnly flag skips
        /// any override of this method.
        /// </summary>
        public virtual void Init(IGUIManager guiManager, IDocumentManager manager)
        {
            Init(guiManager, manager, false);
        }

        /// <summary>
        /// Each call replaces all three values, so a second call with null managers clears the ones
        /// set before.
        /// </summary>
        public void Init(IGUIManager guiManager, IDocumentManager manager, bool ReadOnly)
        {
            this.manager = manager;
            this.guiManager = guiManager;
            readOnly_ = ReadOnly;
        }

        public bool ReadOnly
        {
            get { return readOnly_; }
        }
        bool readOnly_ = false;

        /// <summary>
        /// Because the class re-lists IDisposable, a call through an IDisposable reference runs
        /// this method, which clears the two references and then disposes the control.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            this.guiManager = null;
            this.manager  = null;
            this.Dispose();
        }

        #region IControlLocalizable Members
        public void Localize(LocalizeParameters localizeParameters)
        {
            doLocalize(localizeParameters);
        }

        /// <summary>
        /// Empty here, so a control that does not override it ignores Localize; JournalUserControl
        /// overrides it.
        /// </summary>
        protected virtual void doLocalize(LocalizeParameters localizeParameters)
        {

        }

        /// <summary>
        /// Both cultures are implemented explicitly, so they can be read only through an
        /// IControlLocalizable reference.
        /// </summary>
        CultureInfo IControlLocalizable.CurrentDataBaseCulture
        {
            get { return currentDataBaseCulture_; }
        }

        CultureInfo IControlLocalizable.CurrentInterfaceCulture
        {
            get { return currentInterfaceCulture_; }
        }
        #endregion
    }
}
