/*
 * Hosts a field editor that is loaded at run time from a DLL beside this assembly, and stands in
 * for it. Most IFieldControl, IControlLocalizable and value members forward to the loaded child,
 * and return defaults when no child could be loaded. Setting ExternalControlName loads, docks and
 * wires the child, so the manager must already be passed to the constructor. ControlInit
 * initializes the child, then LoadChildData reads the ChildField XML in XmlValue to pick one row
 * of a named piece, copies one of its fields into this control and keeps the two in step through
 * OnChange handlers. Mouse events come back out as OnFD events with this wrapper as sender.
 */
#region
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;

#endregion

namespace BELLERIA.GUI.Win.Fields
{
    public class FieldControlChildExField : LocalizableControlBase, IFieldControl, IControlLocalizable
    {
        /// <summary>
        /// Backing store for FDDesignMode. Nothing else in this class reads it.
        /// </summary>
        private bool fdDesignMode = false;
        public bool DesigControls = false;

        public bool FDDesignMode
        {

            get { return fdDesignMode; }
            set
            {
                fdDesignMode = value;
            }
        }
        #region Dull your Capital DesignMode
        /// <summary>
        /// These are raised by the mouse and click handlers near the end of the class. They always
        /// pass this wrapper as sender, never the inner control that was actually clicked.
        /// </summary>
        public event MouseEventHandler OnFDMouseClick;
        public event MouseEventHandler OnFDMouseDown;
        public event MouseEventHandler OnFDMouseUp;
        public event MouseEventHandler OnFDMouseMove;
        public event EventHandler OnSetError;
        public event EventHandler OnFDClick;

        #endregion

        /// <summary>
        /// Holds the result of the child's ControlInit. Until it is true,
        /// FieldControl__OnDataChanged does not forward the child's data changes.
        /// </summary>
        protected bool chld_inited_ = false;
        /// <summary>
        /// True only while LoadChildData runs. Values copied in during loading then do not reach
        /// OnDataChanged subscribers.
        /// </summary>
        protected bool chld_onload_ = false;
        protected IRowControl parentControl_ = null;
        public IRowControl ParentControl
        {
            get { return parentControl_; }
            set { parentControl_ = value; }
        }
        /// <summary>
        /// Passed as the single constructor argument when LoadControl creates the child, so it must
        /// be set before ExternalControlName.
        /// </summary>
        private IGUIObjectManager manager_ = null;

        private string externalControlName_ = string.Empty;

        /// <summary>
        /// The hosted editor created by LoadControl. It stays null if the DLL or the type could not
        /// be loaded, and every forwarding member checks for that.
        /// </summary>
        private IFieldControl fieldControl_ = null;
        /// <summary>
        /// Raw ChildField configuration XML. Only LoadChildData parses it.
        /// </summary>
        private string xmlValue_ = string.Empty;
        private bool childFieldValueToEvent = false;
        /// <summary>
        /// Set by LoadChildData once a piece lookup is attempted.
        /// </summary>
        private bool loadChildData_was = false;


        /// <summary>
        /// The designer and the parameterless path use this constructor. manager_ stays null, so a
        /// child loaded afterwards gets null as its manager.
        /// </summary>
        public FieldControlChildExField()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so InitializeComponent has run before the
        /// manager is stored.
        /// </summary>
        public FieldControlChildExField(IGUIObjectManager manager)
            : this()
        {
            manager_ = manager;
        }

        /// <summary>
        /// Cache filled on first read of IFieldControl.ControlSettings.
        /// </summary>
        private ControlSettings controlSettings = null;

        /// <summary>
        /// Assigning a value loads the control immediately. Each assignment runs LoadControl again,
        /// which adds a new child without removing an earlier one.
        /// </summary>
        public string ExternalControlName
        {
            get
            {
                return externalControlName_;
            }
            set
            {
                externalControlName_ = value;
                LoadControl();
            }
        }

        /// <summary>
        /// Disposed in Dispose when non-null. InitializeComponent as shown never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the DLL path from the type name, loads the assembly, creates the type with the
        /// manager as its argument, then docks the result and wires its events. Load and creation
        /// errors are swallowed, so failure simply leaves fieldControl_ as it was.
        /// </summary>
        private void LoadControl()
        {
            Assembly myAssembly = null;
            // The type name must contain a dot. The suffix from the last dot onward, dot included,
            // picks the DLL: "BELLERIA.GUI.Win.Fields.FieldX" gives ".FieldX" and then
            // "BELLERIA.GUI.Win.FieldX.dll". With no dot, LastIndexOf returns -1 and Substring
            // throws, and this line is outside the try below.
            string fileName = externalControlName_.Substring(externalControlName_.LastIndexOf("."));
            // GetType() is the runtime type, so for a subclass the DLL is looked up in the
            // subclass's assembly folder, not this file's.
            string assemblyName = System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location) + System.IO.Path.DirectorySeparatorChar + "BELLERIA.GUI.Win" + fileName + ".dll";
            
            // A missing or unloadable DLL leaves myAssembly null, and the wrapper then behaves as
            // an empty control with default values.
            try
            {
                myAssembly = Assembly.LoadFrom(assemblyName);
            }
            catch
            {
            }

            if (myAssembly != null)
            {
                try
                {
                    // CreateInstance matches the type name ignoring case and calls a constructor
                    // taking one argument, here the manager. It returns null when the type is not
                    // found, and a type that is not an IFieldControl throws on the cast, which the
                    // empty catch absorbs.
                    object[] arg = { manager_ };
                    fieldControl_ = (IFieldControl)myAssembly.CreateInstance(this.externalControlName_, true,
                        BindingFlags.CreateInstance,
                        null, arg, Thread.CurrentThread.CurrentCulture, null);
                }
                catch
                {
                }
            }

            // The child must derive from Control: these casts run outside any try, so a
            // non-Control IFieldControl would throw here.
            if (fieldControl_ != null)
            {

                ((fieldControl_ as Control) as Control).Click += new EventHandler(SomeControl__Click);
                ((fieldControl_ as Control) as Control).MouseClick += new MouseEventHandler(FieldControlChildExField_MouseClick);
                ((fieldControl_ as Control) as Control).MouseDown += new MouseEventHandler(SomeControl_MouseDown);
                ((fieldControl_ as Control) as Control).MouseUp += new MouseEventHandler(SomeControl_MouseUp);
                ((fieldControl_ as Control) as Control).MouseMove += new MouseEventHandler(SomeControl_MouseMove);

                // Docking with Fill makes the child cover the wrapper's whole client area.
                Controls.Add((fieldControl_ as Control) as Control);
                ((fieldControl_ as Control) as Control).Dock = DockStyle.Fill;
                // The child's data changes are routed through FieldControl__OnDataChanged, which
                // filters them before re-raising.
                fieldControl_.OnDataChanged += FieldControl__OnDataChanged;
            }
            // Walks the whole tree under this wrapper, child included, so a click on any nested
            // part reaches OnFDMouseClick. Controls the child adds later are not hooked.
            SetClickEventToChild(Controls);

        }

        /// <summary>
        /// Forwards only after a successful ControlInit and outside LoadChildData. The child's
        /// original sender is kept, unlike the mouse events.
        /// </summary>
        private void FieldControl__OnDataChanged(object sender, FieldEventArgument e)
        {
            if (chld_inited_ && !chld_onload_)
            {
                if (OnDataChanged != null)
                    OnDataChanged(sender, e);                
                    
            }
        }

        /// <summary>
        /// Plain storage. Changing it does not reload anything; it takes effect at the next
        /// ControlInit or document-reference change.
        /// </summary>
        public string XmlValue
        {
            get
            {
                return xmlValue_;
            }
            set
            {
                xmlValue_ = value;
            }
        }


        /// <summary>
        /// Depth-first recursion over every descendant, attaching the same MouseClick handler at
        /// each level.
        /// </summary>
        private void SetClickEventToChild(Control.ControlCollection controlCollection_)
        {
            foreach (Control item in controlCollection_)
            {
                item.MouseClick += new MouseEventHandler(FieldControlChildExField_MouseClick);
                SetClickEventToChild(item.Controls);
            }
        }

        #region IFieldControl Members

        /// <summary>
        /// Like most members below, this forwards to the child. Without one, reads return a default
        /// (false, 0, empty string or null) and writes and calls do nothing.
        /// </summary>
        public bool AllowNull
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.AllowNull;
                }
                else
                    return false;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.AllowNull = value;
                }
            }
        }

        /// <summary>
        /// Forwarded unchanged. LoadChildData is not run here, so a child-field copy happens only
        /// through ControlInit or the change handlers.
        /// </summary>
        public void AssignValue(BLL.Document.IField field)
        {
            if (fieldControl_ != null)
            {
                fieldControl_.AssignValue(field);
            }
        }

        public bool Cachable
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.Cachable;
                }
                else
                    return false;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.Cachable = value;
                }
            }
        }

        public void ChangeField(BLL.Document.IField field, IRow row)
        {
            if (fieldControl_ != null)
            {
                fieldControl_.ChangeField(field, row);
            }
        }

        /// <summary>
        /// The child is initialized first because LoadChildData reads Row and FieldValue through
        /// it. chld_inited_ is set only after loading, so the values copied during the first load
        /// are never forwarded as data changes. LoadChildData runs even when the child returns
        /// false.
        /// </summary>
        public bool ControlInit(IGUIManager guiManager, IRow row, BLL.Document.IField FieldValue,
            bool isFieldReadOnly, BLL.IDocumentManager Manager, bool allowNull,
            string FieldCaption, ToolTip toolTip, string labelToolTip, string fieldToolTip)
        {
            if (fieldControl_ != null)
            {
                bool resul = fieldControl_.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, toolTip, labelToolTip, fieldToolTip);
                LoadChildData();
                chld_inited_ = resul;
                return resul;
            }
            return false;
        }

        /// <summary>
        /// Same order as the overload above, passing errorControl in place of the tooltip
        /// arguments.
        /// </summary>
        public bool ControlInit(IGUIManager guiManager, IRow row, BLL.Document.IField FieldValue,
          bool isFieldReadOnly, BLL.IDocumentManager Manager, bool allowNull,
          string FieldCaption, object errorControl)
        {
            if (fieldControl_ != null)
            {
                bool resul = fieldControl_.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, errorControl);
                LoadChildData();
                chld_inited_ = resul;
                return resul;
            }
            return false;
        }

        /// <summary>
        /// Example XML: a ChildField root with PieceName P, FieldName F, FilterField T,
        /// FilterOperand O and FilterValue V. The first row of piece P in the document whose T
        /// compares to V by O gives field F, whose value is copied into FieldValue. Any error is
        /// caught and only written to debug output.
        /// </summary>
        private void LoadChildData()
        {
            // Raised before any copy so FieldControl__OnDataChanged suppresses the changes made
            // below. It is cleared again at the end.
            chld_onload_ = true;
            // With blank XML or no row there is nothing to look up. Only ReadOnlyChange runs.
            if (!string.IsNullOrWhiteSpace(XmlValue) && Row != null)
            {
                    try
                    {
                        XmlDocument xmld = new XmlDocument();
                        // Malformed XML throws here and is caught by the catch at the bottom of
                        // the method.
                        xmld.LoadXml(XmlValue);

                        string documentReferenceName = string.Empty;
                        string pieceName = string.Empty, filtro = string.Empty, filtroOperandString = string.Empty, filtroValor = string.Empty;
                        string filtro2 = string.Empty, filtroOperandString2 = string.Empty, filtroValor2 = string.Empty;
                        string chldField = string.Empty;
                        IRowCollection pieceCollection = null;
                        IRow row = null;

                        // ChildNodes[0] must be the ChildField element itself. An XML declaration
                        // before it would become ChildNodes[0], and then no setting is read.
                        // Unknown elements are ignored and a repeated element keeps its last
                        // value.
                        if (xmld.ChildNodes[0].Name == "ChildField")
                        {
                            foreach (XmlNode valorField in xmld.ChildNodes[0].ChildNodes)
                            {
                                if (valorField.Name == "DocumentReference")
                                {
                                    documentReferenceName = valorField.InnerText;
                                }
                                if (valorField.Name == "PieceName")
                                {
                                    pieceName = valorField.InnerText;
                                }
                                else if (valorField.Name == "FilterField")
                                {
                                    filtro = valorField.InnerText;
                                }
                                else if (valorField.Name == "FilterOperand")
                                {
                                    filtroOperandString = valorField.InnerText;
                                }
                                else if (valorField.Name == "FilterValue")
                                {
                                    filtroValor = valorField.InnerText;
                                }
                                else if (valorField.Name == "FilterField2")
                                {
                                    filtro2 = valorField.InnerText;
                                }
                                else if (valorField.Name == "FilterOperand2")
                                {
                                    filtroOperandString2 = valorField.InnerText;
                                }
                                else if (valorField.Name == "FilterValue2")
                                {
                                    filtroValor2 = valorField.InnerText;
                                }
                                else if (valorField.Name == "FieldName")
                                {
                                    chldField = valorField.InnerText;
                                }
                            }
                        }

                        // Defaults to the row's own document. The as-cast yields null for another
                        // document type, which skips the piece lookup.
                        BLL.Document.Document doc = (Row.Document as BLL.Document.Document);
                        if (!string.IsNullOrWhiteSpace(documentReferenceName))
                        {
                            // A missing setting, or one that names no GalbeTec field of the row,
                            // means the row's own document is used. Otherwise the referenced
                            // GalbeTec value replaces it. The -= before += keeps exactly one
                            // OnChange handler, although this runs again on every reference change.
                            BLL.Document.IField field_ref = (Row.FieldByName(documentReferenceName) as BLL.Document.IField);
                            if (field_ref != null && field_ref is GalbeTec)
                            {
                                doc = (BLL.Document.Document)(field_ref as GalbeTec).Value;
                                (field_ref as GalbeTec).OnChange -= FieldControlChildExField_OnChange_DocumentReference;
                                (field_ref as GalbeTec).OnChange += FieldControlChildExField_OnChange_DocumentReference;
                            }
                        }
                        // Without a PieceName, or with no document, no value is copied, though the
                        // DocumentReference handler above stays attached.
                        if (!string.IsNullOrWhiteSpace(pieceName) && doc != null )
                        {
                            loadChildData_was = true;
                            pieceCollection = (doc as BLL.Document.Document).PieceByKey(pieceName);
                            // A missing or empty piece skips filtering and copying entirely.
                            if (pieceCollection != null && pieceCollection.Count > 0)
                            {
                                #region Filtrado
                                IFDFilter filter_ = null;
                                // When FilterField2 is set, both conditions are joined with AND
                                // even if the first set is blank. Otherwise a single filter is
                                // built only when FilterField and FilterValue are both non-blank.
                                // For example, FilterField T with blank FilterValue gives no
                                // filter, and the first unfiltered row is used.
                                if (!string.IsNullOrWhiteSpace(filtro2))
                                {
                                    filter_ = BELLERIA.BLL.Common.FilterHelper.CreateFilterGroup(BLL.FDFilterGroup_operand.AND,
                                        new string[] { filtro, filtro2 },
                                        new BLL.FDFilter_operand[]{BELLERIA.BLL.Common.FilterHelper.CreateFilterOperand(filtroOperandString),
                                        BELLERIA.BLL.Common.FilterHelper.CreateFilterOperand(filtroOperandString2)},
                                        new object[]{BELLERIA.BLL.Common.FilterHelper.CreateFilterValue(filtroValor),BELLERIA.BLL.Common.FilterHelper.CreateFilterValue(filtroValor2)});
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(filtro) && !string.IsNullOrWhiteSpace(filtroValor))
                                        filter_ = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(filtro,
                                        BELLERIA.BLL.Common.FilterHelper.CreateFilterOperand(filtroOperandString), BELLERIA.BLL.Common.FilterHelper.CreateFilterValue(filtroValor));
                                }
                                // The collection's filter is put back afterwards, none when there was none.
                                IFDFilter prevFilter = pieceCollection.Filter;
                                if (filter_ != null)
                                {
                                    // ApplyFilter comes right after setting the filter so that
                                    // Count and the indexer below see only matching rows.
                                    pieceCollection.Filter = filter_;
                                    pieceCollection.ApplyFilter();
                                }
                                #endregion
                                BLL.Document.IField fieldPiece = null;
                                // Count is checked again because the filter can leave no rows, in
                                // which case nothing is copied.
                                if (pieceCollection.Count > 0)
                                {
                                    // Only the first remaining row is used, whatever its order in
                                    // the collection.
                                    row = pieceCollection[0] as IRow;
                                    fieldPiece = row.FieldByName(chldField);
                                }

                                // Removing the handler before adding it keeps a single OnChange
                                // subscription on this field, however often LoadChildData runs.
                                if (fieldPiece != null)
                                {
                                    (fieldPiece as FieldBase).OnChange -= FieldControlChildExField_OnChange;
                                    (fieldPiece as FieldBase).OnChange += FieldControlChildExField_OnChange;

                                    // Enum and date-time values are copied directly. Other types
                                    // go through Assign only when their string forms differ, so a
                                    // value of 12 against 12 is left untouched.
                                    if (fieldPiece is FieldEnum)
                                    {
                                        FieldValue.FieldValue = fieldPiece.FieldValue;
                                    }
                                    else
                                        if (fieldPiece is FieldDateTime)
                                    {
                                        FieldValue.FieldValue = fieldPiece.FieldValue;
                                    }
                                    else
                                    {
                                        if (!FieldValue.ToString().Equals(fieldPiece.FieldValue.ToString()))
                                        {
                                            FieldValue.Assign(fieldPiece);
                                        }
                                    }

                                    // Makes the child redisplay the value just copied in.
                                    RefreshData();

                                    // Editability follows the ReadOnly flag of the row's own
                                    // document, not of a referenced one.
                                    IsFieldReadOnly = Row.Document.ReadOnly;
                                }
                                // Only the Filter property is set back; ApplyFilter is not called
                                // again here.
                                if (filter_ != null)
                                {
                                    pieceCollection.Filter = prevFilter;
                                }
                            }
                        }
                    }
                    catch (Exception ex2)
                    {
                        // Debug.WriteLine is compiled only into debug builds, so in release builds
                        // a failed load leaves no trace.
                        Debug.WriteLine(ex2.Message);
                    }
            }
            // Runs whether or not anything was loaded, so the child always refreshes its read-only
            // state.
            ReadOnlyChange();
            chld_onload_ = false;
        }

        /// <summary>
        /// A non-empty reference reloads from the newly referenced document. An empty one only
        /// makes the field editable again and leaves the shown value as it was.
        /// </summary>
        private void FieldControlChildExField_OnChange_DocumentReference(object sender, FieldArgs e)
        {
            if (!e.Field.IsEmpty)
                LoadChildData();
            else
            {
                IsFieldReadOnly = false;
                ReadOnlyChange();
            }
        }

        /// <summary>
        /// Mirrors later changes of the source field into this control's value. It sets
        /// FieldValue.FieldValue directly, with no string comparison and no RefreshData.
        /// </summary>
        private void FieldControlChildExField_OnChange(object sender, FieldArgs e)
        {
            FieldValue.FieldValue = e.Field.FieldValue;
        }

        /// <summary>
        /// Zero without a child, so a failed load gives the wrapper no preferred size from the
        /// child.
        /// </summary>
        public int DefaultHeight
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.DefaultHeight;
                }
                else
                    return 0;
            }
        }

        public int DefaultWidth
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.DefaultWidth;
                }
                else
                    return 0;
            }
        }

        public string FieldCaption
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.FieldCaption;
                }
                else
                    return string.Empty;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.FieldCaption = value;
                }
            }
        }

        public string FieldName
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.FieldName;
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Null without a child. LoadChildData and the OnChange handler dereference it, so their
        /// errors in that case are only those the catch absorbs.
        /// </summary>
        public BLL.Document.IField FieldValue
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.FieldValue;
                }
                else
                    return null;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.FieldValue = value;
                }
            }
        }

        public bool FilterChecked
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.FilterChecked;
                }
                else
                    return false;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.FilterChecked = value;
                }
            }
        }

        public bool FilterMode
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.FilterMode;
                }
                else
                    return false;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.FilterMode = value;
                }
            }
        }

        public IGUIManager GUIManager
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.GUIManager;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Written by LoadChildData and the reference handler. It has no effect until
        /// ReadOnlyChange is called.
        /// </summary>
        public bool IsFieldReadOnly
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.IsFieldReadOnly;
                }
                else
                    return false;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.IsFieldReadOnly = value;
                }
            }
        }

        public bool IsOK
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.IsOK;
                }
                else
                    return false;
            }
        }

        public BLL.IDocumentManager Manager
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.Manager;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// The Rise_ methods below call the child's own Rise_ methods rather than raising these
        /// events.
        /// </summary>
        public event FieldEventHandler OnAfterEdit;

        public event FieldCancelEventHandler OnBeforeEdit;

        /// <summary>
        /// Raised only from FieldControl__OnDataChanged.
        /// </summary>
        public event FieldEventHandler OnDataChanged;

        public event FieldEventHandler OnValidated;

        public event FieldCancelEventHandler OnValidating;

        public int PlaceRows
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.PlaceRows;
                }
                else
                    return 0;
            }
        }

        public void ReadOnlyChange()
        {
            if (fieldControl_ != null)
            {
                fieldControl_.ReadOnlyChange();
            }
        }

        public void RefreshData()
        {
            if (fieldControl_ != null)
            {
                fieldControl_.RefreshData();
            }
        }

        /// <summary>
        /// Forwards to the child, so the child's subscribers are notified, not this wrapper's
        /// OnAfterEdit subscribers.
        /// </summary>
        public void Rise_OnAfterEdit(object sender, FieldEventArgument e)
        {
            if (fieldControl_ != null)
            {
                fieldControl_.Rise_OnAfterEdit(sender, e);
            }
        }

        public void Rise_OnBeforeEdit(object sender, FieldCancelEventArgument e)
        {
            if (fieldControl_ != null)
            {
                fieldControl_.Rise_OnBeforeEdit(sender, e);
            }
        }

        public void Rise_OnDataChanged(object sender, FieldEventArgument e)
        {
            if (fieldControl_ != null)
            {
                fieldControl_.Rise_OnDataChanged(sender, e);
            }
        }

        public void Rise_OnValidated(object sender, FieldEventArgument e)
        {
            if (fieldControl_ != null)
            {
                fieldControl_.Rise_OnValidated(sender, e);
            }
        }

        public void Rise_OnValidating(object sender, FieldCancelEventArgument e)
        {
            if (fieldControl_ != null)
            {
                fieldControl_.Rise_OnValidating(sender, e);
            }

        }

        /// <summary>
        /// LoadChildData needs this to be non-null, and it comes from the child.
        /// </summary>
        public BLL.Document.IRow Row
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.Row;
                }
                else
                    return null;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.Row = value;
                }
            }
        }

        /// <summary>
        /// False without a child, so a wrapper whose load failed never validates.
        /// </summary>
        public bool ValidateFieldValue()
        {
            if (fieldControl_ != null)
            {
                return fieldControl_.ValidateFieldValue();
            }
            else
                return false;
        }

        public void ValidateInfo(bool Valid)
        {
            if (fieldControl_ != null)
            {
                fieldControl_.ValidateInfo(Valid);
            }
        }

        #endregion
        #region IControlLocalizable Members

        /// <summary>
        /// The child is cast to IControlLocalizable, which it must implement. Without a child, the
        /// current thread culture is returned.
        /// </summary>
        public CultureInfo CurrentDataBaseCulture
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return (fieldControl_ as IControlLocalizable).CurrentDataBaseCulture;
                }
                else
                    return CultureInfo.CurrentCulture;
            }
        }
        public CultureInfo CurrentInterfaceCulture
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return (fieldControl_ as IControlLocalizable).CurrentInterfaceCulture;
                }
                else
                    return CultureInfo.CurrentCulture;
            }
        }

        /// <summary>
        /// Forwarded to the child through the same cast.
        /// </summary>
        public void Localize(LocalizeParameters localizeParameters)
        {
            if (fieldControl_ != null)
            {
                (fieldControl_ as IControlLocalizable).Localize(localizeParameters);
            }
        }
        #endregion
        #region IField Members

        /// <summary>
        /// Without a child, reads give null and writes are dropped.
        /// </summary>
        public object Value
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.Value;
                }
                else
                    return null;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.Value = value;
                }
            }
        }

        #endregion

        public string DocumentTypeMode
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.DocumentTypeMode;
                }
                else
                    return string.Empty;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.DocumentTypeMode = value;
                }
            }
        }

        public string DocumentStructName
        {
            get
            {
                if (fieldControl_ != null)
                {
                    return fieldControl_.DocumentStructName;
                }
                else
                    return string.Empty;
            }
            set
            {
                if (fieldControl_ != null)
                {
                    fieldControl_.DocumentStructName = value;
                }
            }
        }

        /// <summary>
        /// Only a setter is overridden. The value goes to the child cast to LocalizableControlBase
        /// and is not passed to the base class.
        /// </summary>
        public override System.ComponentModel.ComponentResourceManager InterfaceResourceSet
        {
            set
            {
                if (fieldControl_ != null)
                {
                    (fieldControl_ as LocalizableControlBase).InterfaceResourceSet = value;
                }
            }
        }


        /// <summary>
        /// Constant false. It does not reflect the DesigControls field or FDDesignMode.
        /// </summary>
        public bool DesignControls
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Built on the first read from getControlSettings and then cached for the control's
        /// lifetime.
        /// </summary>
        ControlSettings IFieldControl.ControlSettings
        {
            get
            {
                if (controlSettings == null)
                {
                    controlSettings = getControlSettings;
                }
                return controlSettings;
            }
            set
            {
                //Nothing can be setting here, every value can by defined off controlSettings property.

            }
        }

        /// <summary>
        /// Virtual so a subclass can supply its own settings. The base returns a new default each
        /// call, but the cache above keeps only the first.
        /// </summary>
        protected virtual ControlSettings getControlSettings
        {
            get
            {
                return new ControlSettings();
            }
        }


        #region Event ControleditControl

        /// <summary>
        /// Suppressed at design time through Component.DesignMode. The other mouse handlers have no
        /// such check.
        /// </summary>
        private void FieldControlChildExField_MouseClick(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;

            if (OnFDMouseClick != null)
            {
                OnFDMouseClick(this, e);
            }
        }

        /// <summary>
        /// Public, unlike the other handlers. It passes a fresh EventArgs instead of the original
        /// arguments.
        /// </summary>
        public void SomeControl__Click(object sender, EventArgs e)
        {
            if (OnFDClick != null)
            {
                OnFDClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Hooked only on the child itself, not on its descendants, so presses inside nested
        /// controls do not arrive here.
        /// </summary>
        private void SomeControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnFDMouseDown != null)
            {
                OnFDMouseDown(this, e);
            }
        }

        /// <summary>
        /// Like MouseDown, this is wired only on the child control.
        /// </summary>
        private void SomeControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnFDMouseUp != null)
            {
                OnFDMouseUp(this, e);
            }
        }

        /// <summary>
        /// Re-raised for every move over the child, with the original coordinates relative to the
        /// child.
        /// </summary>
        private void SomeControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (OnFDMouseMove != null)
            {
                OnFDMouseMove(this, e);
            }
        }

        #endregion Event ControleditControl

        /// <summary>
        /// Wired by InitializeComponent and currently does nothing on resize.
        /// </summary>
        private void FieldControlChildExField_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// base.Dispose also disposes the controls in Controls, which includes the hosted child.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FieldControlChildExField";
            this.Resize += new System.EventHandler(this.FieldControlChildExField_Resize);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FieldControlChildExField_MouseClick);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
