/*
 * Opens documents and their rows in Windows Forms for an IDocumentManager, and shows modal pickers
 * that let the user choose documents or rows. Typed document forms and controls come from per-type
 * plug-in assemblies through GUIManagerCommonCode and are cached by DocumentID. Picker forms are
 * cached by type name. Column maps come from the plug-in's IViewsInfo and are cached per row type
 * or document type; when a workplace is set, its maps fill in for empty ones. A manager must be
 * supplied through the constructor, Init or Manager before any picker or journal is used. When a
 * workplace is set, its ACL item decides whether a document opens and whether it opens read-only;
 * each open locks the document's FDDisposable with a holder, which the DocumentClose overloads
 * release.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;

using System.Threading;
using System.IO;
using System.Reflection;


using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.DocumentContentControl;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.GUI.Win.RowReferenceControl;
using BELLERIA.GUI.Win.DocumentReferenceControl;

using BELLERIA.GUI.Common.Types;

using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win
{
	/// <summary>
	/// Keeps the caches of open document forms, open document controls, picker forms and column
	/// maps that the methods below share.
	/// </summary>
	public class GUIManager : IGUIManager, IDisposable
	{
		#region Attributes
		/// <summary>
		/// Stays null after the parameterless constructor until Init or the Manager setter supplies
		/// one; pickers, row styles and the journal read it directly.
		/// </summary>
		BELLERIA.BLL.IDocumentManager manager = null;
		/// <summary>
		/// DocumentControlForm per DocumentID; getDocumentForm hands back the entry it finds, and
		/// DocumentClose(IDocument) disposes and removes it.
		/// </summary>
		private Hashtable openedTypedForms = new Hashtable();
		/// <summary>
		/// Holds only the first control built for each DocumentID; controls requested with New are
		/// returned but not stored when an entry already exists.
		/// </summary>
		private Hashtable openedTypedDocumentControls = new Hashtable();
		private Hashtable openedRowForms = new Hashtable();
		/// <summary>
		/// Picker forms keyed by row type; HybridDictionary(true) makes the keys case-insensitive,
		/// and grid and tree pickers share this one table.
		/// </summary>
		private HybridDictionary rowRefForms = null;
		/// <summary>
		/// Document picker forms keyed by document type name, case-insensitive.
		/// </summary>
		private HybridDictionary documentRefForms = null;
		protected IWorkPlace workplace_ = null;
		private bool dispose_was = false;
		/// <summary>
		/// Row-type column maps from _view_fileds_map. Dictionary's default comparer makes these
		/// keys case-sensitive, unlike the picker tables.
		/// </summary>
		private Dictionary<string, StringDictionary> view_fields_map = new Dictionary<string, StringDictionary>();
		/// <summary>
		/// Document-level column maps, keyed by document type name.
		/// </summary>
		private Dictionary<string, StringDictionary> viewDocument_fields_map = new Dictionary<string, StringDictionary>();
		const string appName_ = "GUIManager";

		protected long ERROR_DOCVERSION_CODE = 1;
		protected long ERROR_PIECE_VERSION_CODE = 2;
		#endregion

		#region public methods
		#region IGUIManager Members

		#region Constructor,destructor...
		/// <summary>
		/// Builds both picker tables as case-insensitive and leaves the manager null.
		/// </summary>
		public GUIManager()
		{
			rowRefForms = new HybridDictionary(true);
			documentRefForms = new HybridDictionary(true);
		}
		public GUIManager(BELLERIA.BLL.IDocumentManager DocumentManager)
		{
			manager = DocumentManager;
			rowRefForms = new HybridDictionary(true);
			documentRefForms = new HybridDictionary(true);
		}
		/// <summary>
		/// Only swaps the manager; picker forms built earlier keep the manager they were
		/// initialized with.
		/// </summary>
		public void Init(BELLERIA.BLL.IDocumentManager manager)
		{
			this.manager = manager;
		}
		/// <summary>
		/// The finalizer runs Dispose only if it has not already run.
		/// </summary>
		~GUIManager()
		{
			if (!dispose_was)
				Dispose();
		}
		/// <summary>
		/// Closes every cached document form.
		/// </summary>
		public void Dispose()
		{

			dispose_was = true;
			if (openedTypedForms != null)
			{
				// DocumentClose removes the entry it closes, so each pass takes the first entry
				// through a fresh enumerator (the old one is no longer valid once the table
				// changes) until the table is empty.
				while (openedTypedForms.Count > 0)
				{
					IDictionaryEnumerator dict_enum = openedTypedForms.GetEnumerator();
					dict_enum.MoveNext();
					DictionaryEntry item = (DictionaryEntry)dict_enum.Current;
					DocumentControlForm df = (DocumentControlForm)item.Value;
					DocumentClose(df.Document);
				}
			}
		}
		#endregion

		#region Attribute edit
		/// <summary>
		/// Opens CustomAttributesEditor on the given file and runs its Edit.
		/// </summary>
		void IGUIManager.CustomAttributesEdit(string fileName)
		{
			if (!File.Exists(fileName))
			{
			}
			BELLERIA.GUI.Win.Common.CustomAttributesEditor edit = new BELLERIA.GUI.Win.Common.CustomAttributesEditor(fileName);
			edit.Edit();
		}
		/// <summary>
		/// The theme is stored under the custom object key "ThemeBase" only when the manager
		/// implements IFDCustomObjects; otherwise the call does nothing.
		/// </summary>
		public void SetDefaultTheme(object theme)
		{
			if (manager is IFDCustomObjects) (manager as IFDCustomObjects).CustomObjectAdd(theme, "ThemeBase");
		}
		/// <summary>
		/// Reads back the "ThemeBase" object; returns null when the manager lacks IFDCustomObjects.
		/// </summary>
		public object GetDefaultTheme()
		{
			if (manager is IFDCustomObjects) return (manager as IFDCustomObjects).CustomObject("ThemeBase");
			return null;
		}
		#endregion

		#region Common



		/// <summary>
		/// Multi-select document picker. When no caption is given, it is looked up in resources as
		/// "OBJECTCAPTION_" plus the type, for example "OBJECTCAPTION_Invoice". Returns
		/// SelectedDocuments on OK and null on any other result. The form is disposed in finally,
		/// whatever the outcome.
		/// </summary>
		private List<IDocumentInfo> showMultiDocumentReferenceDialogInt(string TypeName, IFDFilter filter, string Caption, FDComponentResourceManager resources, string ExtraInfo = null, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			// The filter and multi-select flag take effect only when the form is first built for
			// this type; a cached form keeps the ones it was built with.
			DocumentReference documentrefform = documentRefereceForm(TypeName, filter, true);
			if (string.IsNullOrWhiteSpace(Caption) && resources != null)
			{
				Caption = resources.ResourceManager.GetString("OBJECTCAPTION_" + TypeName);
			}
			if (!string.IsNullOrWhiteSpace(Caption)) documentrefform.Text = Caption;
			documentrefform.ExtraInfoSelectionEnd = ExtraInfoSelectionEnd;
			documentrefform.ExtraInfoSelectionStart = ExtraInfoSelectionStart;
			if (!string.IsNullOrWhiteSpace(ExtraInfo)) documentrefform.ExtraInfo = ExtraInfo;
			try
			{
				if (documentrefform.ShowDialog() == DialogResult.OK)
				{
					return documentrefform.SelectedDocuments;
				}
			}
			finally
			{
				documentrefform.Dispose();
			}
			return null;
		}

		/// <summary>
		/// Single-select counterpart of showMultiDocumentReferenceDialogInt; on OK it returns the
		/// form's DocumentInfo.
		/// </summary>
		private IDocumentInfo showDocumentReferenceDialogInt(string TypeName, IFDFilter filter, string Caption, FDComponentResourceManager resources, string ExtraInfo = null, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			DocumentReference documentrefform = documentRefereceForm(TypeName, filter, false);
			if (string.IsNullOrWhiteSpace(Caption) && resources != null)
			{
				Caption = resources.ResourceManager.GetString("OBJECTCAPTION_" + TypeName);
			}
			if (!string.IsNullOrWhiteSpace(Caption)) documentrefform.Text = Caption;
			if (!string.IsNullOrWhiteSpace(ExtraInfo))
			{
				documentrefform.ExtraInfo = ExtraInfo;
			}

			documentrefform.ExtraInfoSelectionEnd = ExtraInfoSelectionEnd;
			documentrefform.ExtraInfoSelectionStart = ExtraInfoSelectionStart;
			try
			{
				if (documentrefform.ShowDialog() == DialogResult.OK)
				{
					return documentrefform.DocumentInfo;
				}
			}
			finally
			{
				documentrefform.Dispose();
			}
			return null;
		}


		/// <summary>
		/// A non-empty RowType asks for that row type's default columns; an empty one asks for the
		/// document view columns of DocumentTypeName. A cache hit returns at once. Otherwise the
		/// plug-in control is loaded, and its IViewsInfo answer is stored so that each key loads
		/// the plug-in only once.
		/// </summary>
		private StringDictionary _view_fileds_map(string DocumentTypeName, string RowType)
		{

			if (!string.IsNullOrWhiteSpace(RowType))
			{
      			if (view_fields_map.ContainsKey(RowType))
                {
					return view_fields_map[RowType];
                }
            }
            else
            {
                if (viewDocument_fields_map.ContainsKey(DocumentTypeName))
                {
                    return viewDocument_fields_map[DocumentTypeName];
                }
            }
            // Loads the plug-in control for the document type; only its IViewsInfo is used here.
            DocumentControlBase documentControl = GUIManagerCommonCode.GetDocumentGuiAssembly(this.GetType().Assembly.Location, DocumentTypeName);
			if (documentControl is IViewsInfo)
			{
				if (!string.IsNullOrWhiteSpace(RowType))
				{
					StringDictionary sd = (documentControl as IViewsInfo).GetDefaultColumns(RowType);
					view_fields_map.Add(RowType, sd);
					return sd;
				}
				else
				{
					StringDictionary sd = (documentControl as IViewsInfo).GetDocumentViewColumns();
					viewDocument_fields_map.Add(DocumentTypeName, sd);
					return sd;
				}
			}
			else
			{
				// A plug-in without IViewsInfo is recorded as null under RowType, so later lookups
				// for that row type return null from the cache.
				if (!view_fields_map.ContainsKey(RowType)) view_fields_map.Add(RowType, null);
				return null;
			}
		}
		/// <summary>
		/// The multi-row picker always uses the grid form, whatever the manager's RowStyle says.
		/// </summary>
		private List<IRowInfo> showRowReferenceDialog_(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect, bool showcheckboxes, string Caption, string ExtraInfo = null, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			StringDictionary FieldMap = _view_fileds_map(DocumentTypeName, RowType);
			RowReferenceFDGrid d = rowRefereceFormFD(RowType, filter, multiselect, showcheckboxes, Caption, null, FieldMap);
			if (!string.IsNullOrWhiteSpace(Caption)) d.Text = Caption;
			d.ExtraInfoSelectionEnd = ExtraInfoSelectionEnd;
			d.ExtraInfoSelectionStart = ExtraInfoSelectionStart;
			if (!string.IsNullOrWhiteSpace(ExtraInfo)) d.ExtraInfo = ExtraInfo;
			if (filter != null) d.Filter = filter;
			try
			{
				if (d.ShowDialog() == DialogResult.OK)
				{
					return d.SelectedRows;
				}
			}
			finally
			{
				d.Dispose();
			}
			return null;
		}

		/// <summary>
		/// A single-row picker. The manager's RowStyle picks a tree form or a grid form. The tree
		/// path ignores the column map and resources. Both paths return RowInfo on OK and null
		/// otherwise, and dispose the form in finally.
		/// </summary>
		private IRowInfo showRowReferenceDialog_(string DocumentTypeName, string RowType, IFDFilter filter, string Caption, FDComponentResourceManager resources, string ExtraInfo = null, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			StringDictionary FieldMap = _view_fileds_map(DocumentTypeName, RowType);

			BELLERIA.BLL.RowStyle st = manager.RowStyle(RowType);
			if (st == BELLERIA.BLL.RowStyle.Tree)
			{
				RowReferenceTree d = rowRefereceFormTree(RowType, filter, Caption);
				if (!string.IsNullOrWhiteSpace(Caption)) d.Text = Caption;
				d.ExtraInfoSelectionEnd = ExtraInfoSelectionEnd;
				d.ExtraInfoSelectionStart = ExtraInfoSelectionStart;
				if (!string.IsNullOrWhiteSpace(ExtraInfo)) d.ExtraInfo = ExtraInfo;
				try
				{
					if (d.ShowDialog() == DialogResult.OK)
					{
						return d.RowInfo;
					}
				}
				finally
				{
					d.Dispose();
				}
			}
			else
			{
				RowReferenceFDGrid d = rowRefereceFormFD(RowType, filter, resources, FieldMap);
				if (!string.IsNullOrWhiteSpace(Caption)) d.Text = Caption;
				d.ExtraInfoSelectionEnd = ExtraInfoSelectionEnd;
				d.ExtraInfoSelectionStart = ExtraInfoSelectionStart;
				d.ExtraInfo = ExtraInfo;
				try
				{
					if (d.ShowDialog() == DialogResult.OK)
					{
						return d.RowInfo;
					}
				}
				finally
				{
					d.Dispose();
				}
			}

			return null;
		}
		#endregion

		/// <summary>
		/// Returns null when no plug-in file exists for the type. Returns an empty collection when
		/// the file exists but fails to load, lacks the manager type, or yields no instance.
		/// </summary>
		public StringCollection DocumentModeList(string TypeName)
		{
			return getDocumentGuiModeList(TypeName);
		}

		/// <summary>
		/// Loads the display modes offered by the plug-in named after the type. Example: BaseName
		/// "Invoice" looks for BELLERIA.GUI.Win.Objects.Invoice.dll beside this assembly and the
		/// type BELLERIA.GUI.Win.Objects.Invoice.GUIObjectManager.
		/// </summary>
		private StringCollection getDocumentGuiModeList(string BaseName)
		{
			Assembly assembly = null;
			string fileName = Path.GetDirectoryName(this.GetType().Assembly.Location) + Path.DirectorySeparatorChar + "BELLERIA.GUI.Win.Objects." + BaseName + ".dll";
			if (!File.Exists(fileName)) return null;
			// A load failure is swallowed; assembly stays null, so the method falls through to an
			// empty collection.
			try
			{
				assembly = Assembly.LoadFrom(fileName);
			}
			catch
			{
			}
			if (assembly != null)
			{
				string typeName = "BELLERIA.GUI.Win.Objects." + BaseName + ".GUIObjectManager";
				if (assembly.GetType(typeName) != null)
				{
					// Creates the instance through its parameterless constructor, matching the
					// type name case-insensitively and using the current thread's culture.
					IGUIObjectManager objectManager = (IGUIObjectManager)assembly.CreateInstance(typeName, true, BindingFlags.CreateInstance, null, null, Thread.CurrentThread.CurrentCulture, null);
					if (objectManager != null)
					{
						return objectManager.ModeList;
					}
				}
				else
				{
					return new StringCollection();
				}
			}
			return new StringCollection();
		}

		/// <summary>
		/// No ACL check is made here. If a form is already cached for the DocumentID, it is
		/// returned unchanged, whatever Mode and readOnly are passed.
		/// </summary>
		public IDocumentForm DocumentTypedForm(IDocument document, string Mode, bool readOnly)
		{
			IDocumentForm frm = getDocumentForm(document, Mode, readOnly);
			return frm;
		}
		/// <summary>
		/// With a workplace, the mode and ACL item come from GetDocumentMode. Without Read, or with
		/// Deny_Read, the result is null. When the caller asks for a writable form, missing Write
		/// or a set Deny_Write makes it read-only; for example, Read=true, Write=true and
		/// Deny_Write=true gives read-only. Without a workplace, the mode is empty.
		/// </summary>
		public IDocumentForm DocumentTypedForm(IDocument document, bool readOnly)
		{
			if (workplace_ != null)
			{
				IACLItem item = null;
				string Mode = workplace_.GetDocumentMode(document, out item);
				if (item.Read && !item.Deny_Read)
				{
					if (!readOnly)
					{
						return DocumentTypedForm(document, Mode, (!item.Write || item.Deny_Write));
					}
					else
						return DocumentTypedForm(document, Mode, readOnly);
				}
				else
					return null;

			}
			else
				return DocumentTypedForm(document, string.Empty, readOnly);
		}
		/// <summary>
		/// Returns null for a missing or disposed document; otherwise it applies the same ACL rules
		/// as DocumentTypedForm before building a control.
		/// </summary>
		public IDocumentControl DocumentTypedControl(IDocument document, bool readOnly, bool New)
		{
			if (document == null || document.FDDisposable.IsDisposed) return null;
			if (workplace_ != null)
			{
				IACLItem item = null;
				string Mode = workplace_.GetDocumentMode(document, out item);
				if (item.Read && !item.Deny_Read)
				{
					if (!readOnly)
					{
						return DocumentTypedControl(document, Mode, (!item.Write || item.Deny_Write), New);
					}
					else
						return DocumentTypedControl(document, Mode, readOnly, New);
				}
				else
					return null;

			}
			else
				return DocumentTypedControl(document, string.Empty, readOnly, New);
		}

		/// <summary>
		/// Builds or reuses the plug-in control for a document. The lock on the document lets only
		/// one thread at a time check and fill the control cache for that document. Unless New is
		/// set, a cached control for the DocumentID is returned as is.
		/// </summary>
		public IDocumentControl DocumentTypedControl(IDocument document, string Mode, bool readOnly, bool New)
		{
			if (document == null || document.FDDisposable.IsDisposed) return null;
			IDocumentControl it = null;
			lock (document)
			{
				try
				{


					if (!New && openedTypedDocumentControls.ContainsKey(document.DocumentID))
					{
						return openedTypedDocumentControls[document.DocumentID] as IDocumentControl;
					}

					DocumentControlBase dcb = GUIManagerCommonCode.GetDocumentGuiAssembly(this.GetType().Assembly.Location, document.TypeName, Mode);
					if (dcb == null) return null;
					dcb.Mode = Mode;
					// Forces read-only when the document lacks write permission or is itself
					// ReadOnly. For example, readOnly=false with Write=false becomes true;
					// readOnly=false with Write=true and ReadOnly=false stays false.
					if ((!(readOnly || document.Permissions.Write)) || document.ReadOnly) readOnly = true;
					it = dcb;
					// The control is registered as a lock holder before Init, and the lock is
					// released if Init leaves it uninitialized; DocumentClose(IDocumentControl)
					// later unlocks with the same control.
					document.FDDisposable.Lock(it);
					it.Init(this, document, readOnly);
					if (!it.Initialized)
					{
                        document.FDDisposable.UnLock(it);
                        (it as IDisposable).Dispose();
                        it = null;
                        return null;
					}
					// Only the first control per DocumentID is cached, so a New control opened
					// alongside an existing one is never recorded.
					if (!openedTypedDocumentControls.ContainsKey(document.DocumentID)) openedTypedDocumentControls.Add(document.DocumentID, it);
				}
				catch (Exception ex)
				{
					// The exception is swallowed. If it was raised after the control initialized
					// (by the cache Add), that control is still returned, though not cached.
					System.Diagnostics.Debug.WriteLine(ex.Message);
					// As for a failed Init above: a control left uninitialized is unlocked and
					// disposed, not returned.
					if (it != null && !it.Initialized)
					{
						document.FDDisposable.UnLock(it);
						(it as IDisposable).Dispose();
						it = null;
					}
				}
			}
			return it;
		}

		/// <summary>
		/// Copies the forms to a list first, so that any removal from the table while a form closes
		/// cannot break the enumeration. Then it clears the table and drops it; Dispose checks for
		/// this null.
		/// </summary>
		public void CloseAllDocuments()
		{
			List<DocumentControlForm> l = new List<DocumentControlForm>();
			foreach (DocumentControlForm frm in openedTypedForms.Values)
			{
				l.Add(frm);
			}
			foreach (DocumentControlForm frm in l)
			{
				frm.Close();
				frm.Dispose();
			}
			l.Clear();
			l = null;
			openedTypedForms.Clear();
			openedTypedForms = null;
		}


		/// <summary>
		/// A null document counts as closed. A cached form is disposed and removed. The lock held
		/// by this manager (taken in getDocumentForm) is released, and a collection is forced. The
		/// method always returns true.
		/// </summary>
		public bool DocumentClose(IDocument document)
		{
			if (document == null) return true;
			if (openedTypedForms.ContainsKey(document.DocumentID))
			{
				DocumentControlForm df = (DocumentControlForm)openedTypedForms[document.DocumentID];
				df.Dispose();
				openedTypedForms.Remove(document.DocumentID);
				df = null;
			}
			document.FDDisposable.UnLock(this);
			System.GC.Collect();
			return true;
		}

		/// <summary>
		/// Removes the cache entry and releases this manager's lock on the form's document; the
		/// form itself is not disposed here.
		/// </summary>
		public bool DocumentClose(IDocumentForm document_form)
		{
			if (openedTypedForms.ContainsKey(document_form.Document.DocumentID))
			{
				openedTypedForms.Remove(document_form.Document.DocumentID);
			}
			IDocument doc = document_form.Document;
			document_form = null;
			doc.FDDisposable.UnLock(this);
			doc = null;
			System.GC.Collect();
			return true;
		}
		/// <summary>
		/// The cache entry is removed only when it is this very control, so closing a control
		/// opened with New leaves the cached one in place. The unlock passes the control as the
		/// holder, matching the Lock in DocumentTypedControl.
		/// </summary>
		public bool DocumentClose(IDocumentControl document_control)
		{
			if (openedTypedDocumentControls.ContainsKey(document_control.Document.DocumentID))
			{
				if (openedTypedDocumentControls[document_control.Document.DocumentID].Equals(document_control)) openedTypedDocumentControls.Remove(document_control.Document.DocumentID);
			}
			IDocument doc = document_control.Document;
			doc.FDDisposable.UnLock(document_control);
			// Released by its last holder, the document leaves the manager's cache and its server
			// lock, so the next open reads it anew instead of the closed controls' instance.
			if (manager != null) manager.DocumentClose(doc);
			document_control = null;
			doc = null;
			System.GC.Collect();
			return true;
		}
		private DocumentControlForm getDocumentForm(IDocument document, bool readOnly)
		{
			return getDocumentForm(document, string.Empty, readOnly);
		}

		/// <summary>
		/// Mode and readOnly apply only when a new form is built; a cached form is returned
		/// unchanged.
		/// </summary>
		private DocumentControlForm getDocumentForm(IDocument document, string Mode, bool readOnly)
		{
			if (openedTypedForms.ContainsKey(document.DocumentID))
			{
				return openedTypedForms[document.DocumentID] as DocumentControlForm;
			}
			DocumentControlForm document_form = new DocumentControlForm();
			document_form.Mode = Mode;
			if ((!(readOnly || document.Permissions.Write)) || document.ReadOnly) readOnly = true;
			// The form's lock uses this manager as the holder, which is why the close overloads
			// unlock with this.
			document.FDDisposable.Lock(this);
			document_form.Init(this, document, readOnly);

			if (!document_form.Initialized)
			{
				document.FDDisposable.UnLock(this);
				document_form.Dispose();
				document_form = null;
				return null;
			}
			openedTypedForms.Add(document.DocumentID, document_form);
			return document_form;
		}

		/// <summary>
		/// getRowForm always builds and initializes a fresh RowForm, so the usual path is
		/// RefreshData. Only a failed Init is retried, this time without the document control.
		/// </summary>
		public IRowForm RowForm(IRow row, IDocumentControl document_control, bool readOnly, string rowFormCaption)
		{
			IRowForm rowform = getRowForm(row, document_control, readOnly, rowFormCaption);
			if (!(rowform as IRowControl).Initialized)
			{
				(rowform as IRowControl).Init(this, row, null, readOnly);
			}
			else
			{
				(rowform as IRowControl).RefreshData();
			}
			return rowform;
		}



		public IRowForm RowForm(IRow row, bool readOnly, string rowFormCaption)
		{
			return RowForm(row, null, readOnly, rowFormCaption);
		}
		/// <summary>
		/// Row forms are not cached; the caption goes to the constructor.
		/// </summary>
		private RowForm getRowForm(IRow row, IDocumentControl doc_ctl, bool readOnly, string rowFormCaption)
		{
			RowForm rowform = new RowForm(rowFormCaption);
			rowform.Init(this, row, doc_ctl, readOnly);
			return rowform;
		}

		/// <summary>
		/// Cached grid picker per row type, initialized without filter, field map or resources.
		/// </summary>
		private RowReferenceFDGrid rowRefereceFormFD(string RowType)
		{
			if (rowRefForms.Contains(RowType))
			{
				return (RowReferenceFDGrid)rowRefForms[RowType];
			}
			else
			{

				RowReferenceFDGrid rowrefform = new RowReferenceFDGrid();
				rowrefform.Init(this, manager, RowType);
				rowRefForms.Add(RowType, rowrefform);
				return rowrefform;
			}
		}

		/// <summary>
		/// Single-select grid without checkboxes and with an empty caption.
		/// </summary>
		private RowReferenceFDGrid rowRefereceFormFD(string RowType, IFDFilter filter, FDComponentResourceManager resources, StringDictionary fieldMap)
		{
			return rowRefereceFormFD(RowType, filter, false, false, string.Empty, resources, fieldMap);
		}
		/// <summary>
		/// Returns whatever rowRefForms holds for the row type. A newly built tree is not added to
		/// the table, so each call builds a fresh tree unless the type is already there.
		/// </summary>
		private RowReferenceTree rowRefereceFormTree(string RowType, IFDFilter filter, string Caption)
		{
			if (rowRefForms.Contains(RowType))
			{
				return (RowReferenceTree)rowRefForms[RowType];
			}
			else
			{
				RowReferenceTree rowrefform = new RowReferenceTree();
				rowrefform.Filter = filter;
				rowrefform.Init(this, manager, RowType);

				if (!string.IsNullOrWhiteSpace(Caption)) rowrefform.Text = Caption;
				return rowrefform;
			}
		}


		/// <summary>
		/// A cached grid is reused, and its filter, MultiSelect and ShowSelectCheckBox are updated.
		/// RefreshIt runs only if one of them changed; for example, a form cached with
		/// MultiSelect=false and now asked for true refreshes. A new grid is not added to
		/// rowRefForms here.
		/// </summary>
		private RowReferenceFDGrid rowRefereceFormFD(string RowType, IFDFilter filter, bool multiselect, bool showcheckboxes, string Caption, FDComponentResourceManager resources, StringDictionary fieldMap)
		{

			if (rowRefForms.Contains(RowType))
			{
				RowReferenceFDGrid rowrefform = (RowReferenceFDGrid)rowRefForms[RowType];
				bool needsRefresh = false;
				if (!FilterHelper.IsFiltersEqual(rowrefform.Filter, filter))
				{
					rowrefform.Filter = filter;
					needsRefresh = true;
				}
				if (rowrefform.MultiSelect != multiselect) needsRefresh = true;
				rowrefform.MultiSelect = multiselect;
				if (rowrefform.ShowSelectCheckBox != showcheckboxes) needsRefresh = true;
				rowrefform.ShowSelectCheckBox = showcheckboxes;
				if (needsRefresh)
				{
					rowrefform.RefreshIt();
				}
				return rowrefform;
			}
			else
			{
				RowReferenceFDGrid rowrefform = new RowReferenceFDGrid();
				if (workplace_ != null)
				{
					// An empty or missing column map is replaced by the workplace's map for the
					// row type, when a workplace is set.
					if (fieldMap == null || fieldMap.Count == 0)
					{
						fieldMap = workplace_.GetViewFieldsMapByType(RowType);
						rowrefform.FieldMap = fieldMap;
					}
					else
					{
						rowrefform.FieldMap = fieldMap;
					}
				}
				else
				{
					rowrefform.FieldMap = fieldMap;
				}
				rowrefform.Filter = filter;
				rowrefform.MultiSelect = multiselect;
				rowrefform.ShowSelectCheckBox = showcheckboxes;
				rowrefform.Init(this, manager, RowType, resources);
				if (string.IsNullOrWhiteSpace(Caption) && resources != null)
				{
					// The fallback caption key is "PARTCAPTION_" plus the row type.
					Caption = resources.ResourceManager.GetString("PARTCAPTION_" + RowType);
				}
				if (!string.IsNullOrWhiteSpace(Caption)) rowrefform.Text = Caption;
				return rowrefform;
			}

		}
		private DocumentReference documentRefereceForm(string TypeName)
		{
			return documentRefereceForm(TypeName, null, false);
		}
		/// <summary>
		/// The final FieldMap is the plug-in's document columns or, if those are empty and a
		/// workplace is set, the workplace's map for the type.
		/// </summary>
		private DocumentReference documentRefereceForm(string TypeName, IFDFilter filter, bool multiSelect)
		{
			if (documentRefForms.Contains(TypeName))
			{
				return (DocumentReference)documentRefForms[TypeName];
			}
			else
			{

				DocumentReference docrefform = new DocumentReference();
				docrefform.Filter = filter;
				docrefform.AllowMultiSelect = multiSelect;
				// The picker's language is derived from the manager's current language, so a
				// manager must be set.
				docrefform.SystemLanguage = manager.Language2SystemLanguage(manager.Language);
				StringDictionary fieldMap = _view_fileds_map(TypeName, string.Empty);
				if (workplace_ != null)
				{
					if (fieldMap == null || fieldMap.Count == 0)
					{
						fieldMap = workplace_.GetViewFieldsMap(TypeName);
					}
					else
					{
						docrefform.FieldMap = fieldMap;
					}
				}
				else
				{
					docrefform.FieldMap = fieldMap;
				}


				docrefform.FieldMap = fieldMap;
				docrefform.Init(this, manager, TypeName);
				return docrefform;
			}
		}




		/// <summary>
		/// Modal journal with ViewName as its only source; ShowJournal below opens the same journal
		/// modeless.
		/// </summary>
		public void ShowJournalDialog(string ViewName)
		{
			JournalForm f = new JournalForm();
			BELLERIA.GUI.Common.Types.FDJournalParametersContainer fjpc = new FDJournalParametersContainer(manager, this, string.Empty);
			fjpc.AddSource(ViewName, null);
			f.Init(fjpc);
			f.ShowDialog();
		}
		public void ShowJournal(string ViewName)
		{
			JournalForm f = new JournalForm();
			BELLERIA.GUI.Common.Types.FDJournalParametersContainer fjpc = new FDJournalParametersContainer(manager, this, string.Empty);
			fjpc.AddSource(ViewName, null);
			f.Init(fjpc);
			f.Show();
		}
		/// <summary>
		/// These overloads fill the remaining arguments of showMultiDocumentReferenceDialogInt with
		/// defaults: no caption, no resources, no extra info, and -1 for both selection bounds.
		/// </summary>
		public List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName)
		{
			return showMultiDocumentReferenceDialogInt(TypeName, null, string.Empty, null, null, -1, -1);

		}
		public List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName, IFDFilter filter, string Caption)
		{

			return showMultiDocumentReferenceDialogInt(TypeName, filter, Caption, null, null, -1, -1);
		}
		public List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName, IFDFilter filter, string Caption, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			return showMultiDocumentReferenceDialogInt(TypeName, filter, Caption, null, ExtraInfo, ExtraInfoSelectionStart, ExtraInfoSelectionEnd);
		}
		public List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName, IFDFilter filter, FDComponentResourceManager resources)
		{
			return showMultiDocumentReferenceDialogInt(TypeName, filter, string.Empty, resources, null, -1, -1);
		}
		public List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName, IFDFilter filter, FDComponentResourceManager resources, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			return showMultiDocumentReferenceDialogInt(TypeName, filter, string.Empty, resources, ExtraInfo, ExtraInfoSelectionStart, ExtraInfoSelectionEnd);

		}
		/// <summary>
		/// An empty type name is passed through to the picker form.
		/// </summary>
		public List<IDocumentInfo> ShowMultiDocumentReferenceDialog()
		{
			return showMultiDocumentReferenceDialogInt(string.Empty, null, string.Empty, null, null, -1, -1);
		}

		#region document - IDocument


		/// <summary>
		/// The single-document overloads follow the same pattern, with the same defaults.
		/// </summary>
		public IDocumentInfo ShowDocumentReferenceDialog()
		{
			return showDocumentReferenceDialogInt(string.Empty, null, string.Empty, null, null, -1, -1);
		}

		public IDocumentInfo ShowDocumentReferenceDialog(string TypeName)
		{
			return showDocumentReferenceDialogInt(TypeName, null, string.Empty, null, null, -1, -1);
		}
		public IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter)
		{
			return showDocumentReferenceDialogInt(TypeName, filter, string.Empty, null, null, -1, -1);
		}
		public IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter, string Caption)
		{
			return showDocumentReferenceDialogInt(TypeName, filter, Caption, null, null, -1, -1);
		}

		public IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter, string Caption, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			return showDocumentReferenceDialogInt(TypeName, filter, Caption, null, ExtraInfo, ExtraInfoSelectionStart, ExtraInfoSelectionEnd);
		}
		public IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter, FDComponentResourceManager resources)
		{
			return showDocumentReferenceDialogInt(TypeName, filter, string.Empty, resources, null, -1, -1);
		}
		public IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter, FDComponentResourceManager resources, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			return showDocumentReferenceDialogInt(TypeName, filter, string.Empty, resources, ExtraInfo, ExtraInfoSelectionStart, ExtraInfoSelectionEnd);
		}
		#endregion

		#region row - IRow
		/// <summary>
		/// Here multiselect also decides whether the selection checkboxes are shown.
		/// </summary>
		public List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, multiselect, multiselect, string.Empty, null, -1, -1);
		}
		public List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect, string Caption)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, multiselect, multiselect, Caption, null, -1, -1);
		}


		public List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect, bool showcheckboxes)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, multiselect, showcheckboxes, string.Empty, null, -1, -1);
		}
		public List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect, bool showcheckboxes, string Caption)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, multiselect, showcheckboxes, Caption, null, -1, -1);
		}


		public List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect, bool showcheckboxes, string Caption, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, multiselect, showcheckboxes, Caption, ExtraInfo, ExtraInfoSelectionStart, ExtraInfoSelectionEnd);
		}


		/// <summary>
		/// Single-row overloads; with no caption and no resources, the grid gets no fallback
		/// caption.
		/// </summary>
		public IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, string Caption)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, Caption, null, null, -1, -1);
		}
		public IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, string Caption, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, Caption, null, ExtraInfo, ExtraInfoSelectionStart, ExtraInfoSelectionEnd);
		}
		public IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, FDComponentResourceManager resources)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, string.Empty, resources, null, -1, -1);
		}
		public IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, FDComponentResourceManager resources, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, string.Empty, resources, ExtraInfo, ExtraInfoSelectionStart, ExtraInfoSelectionEnd);
		}
		public IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, filter, string.Empty, null, null, -1, -1);
		}
		public IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType)
		{
			return showRowReferenceDialog_(DocumentTypeName, RowType, null, string.Empty, null, null, -1, -1);
		}
		#endregion
		#endregion
		#endregion
		#region Properties

		/// <summary>
		/// Replacing the manager does not rebuild cached forms or pickers.
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager
		{
			get
			{
				return manager;
			}
			set
			{
				manager = value;
			}
		}

		/// <summary>
		/// When null, no ACL checks are made and no workplace column maps are used.
		/// </summary>
		public IWorkPlace WorkPlace
		{
			get
			{
				return workplace_;
			}
			set
			{
				workplace_ = value;
			}
		}

		#endregion

	}
}
