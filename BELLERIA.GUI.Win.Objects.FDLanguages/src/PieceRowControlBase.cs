/*
 * Edits one document row in a WinForms control. The control keeps a working copy (row_) of the row
 * being edited (rowOriginal_), and the needSave_ and onLoad_ flags tell real user edits apart from
 * the control's own loading. Init sets the control up once. ChangeRow and the language combo go
 * through CanClose, which asks about unsaved edits before another row, or another language version
 * of the same row, is loaded through changeRow_local. SaveData validates, copies the working copy
 * into the original and saves it. Derived classes fill in the field controls, validation and main
 * panel through virtual hooks, and the panel layout is read from and edited against XML files
 * located by a lazily built LayoutHelper.
 */
using BELLERIA.Resources.FD.GUI.Win.Objects;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
	#region Render

	public partial class PieceRowControlBase : LocalizableControlBase, IRowControl, IActiveItem, IControlLocalizator, BELLERIA.IFDDisposable, IDisposable
	{
		/// <summary>
		/// Chains to the other constructor with a null object manager, so GUIObjectManager stays
		/// null for instances made this way.
		/// </summary>
		public PieceRowControlBase() : this(null)
		{
		}

		/// <summary>
		/// The manager is stored before InitializeComponent. Outside design mode the control is
		/// localized with the application's current culture, and the two layout buttons get their
		/// default images; setButtonsIco may replace these later in Init.
		/// </summary>
		public PieceRowControlBase(IGUIObjectManager guiObjectManager)
		{
			this.GUIObjectManager_ = guiObjectManager;
			InitializeComponent();
			if (!this.DesignMode)
			{
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				this.buttonFormDesign.Image = BELLERIA.Common.IconExManager.FormDesign;
				this.buttonLoadFormSettings.Image = BELLERIA.Common.IconExManager.FormDesignLoad;
			}
		}

		protected string documentTypeMode_ = string.Empty;

		protected string documentStructName_ = string.Empty;

		/// <summary>
		/// Read by the Save-and-Close handler: when true, OnClose is not raised after a successful
		/// save.
		/// </summary>
		protected bool windowed_ = false;

		protected IRowCollectionControl parentRowCollectionControl = null;

		/// <summary>
		/// Created on first read of propertiesFileName and cached. The other layout file getters
		/// and the load-settings dialog read it without creating it.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;

		/// <summary>
		/// Set when the user declines to save a new synthetic row. CanClose then answers Yes
		/// without asking again, and changeRow_local resets it for the next row.
		/// </summary>
		protected bool IsSyntheticSaveAsked = false;

		public bool Windowed
		{
			get { return windowed_; }
			set { windowed_ = value; }
		}

		public IRowCollectionControl ParentRowCollectionControl
		{
			get { return this.parentRowCollectionControl; }
			set { this.parentRowCollectionControl = value; }
		}

		public string DocumentTypeMode
		{
			get { return documentTypeMode_; }
			set { documentTypeMode_ = value; }
		}

		public string DocumentStructName
		{
			get { return documentStructName_; }
			set { documentStructName_ = value; }
		}

		/// <summary>
		/// True while the control loads or saves values itself. In that state ctl_OnDataChanged,
		/// the forwarding of field changes from the original row, the language combo handler and
		/// the CanClose prompt all stand down.
		/// </summary>
		protected bool onLoad_ = false;

		/// <summary>
		/// Dirty flag for unsaved edits. ctl_OnDataChanged sets it, a successful save or a reload
		/// clears it, and setButtons and CanClose read it.
		/// </summary>
		protected bool needSave_ = false;

		private IRowCollection parentRowCollection_ = null;
		public IRowCollection ParentRowCollection
		{
			get
			{
				return parentRowCollection_;
			}
		}

		/// <summary>
		/// Keyed by field name. Every reader casts the values to IFieldControl, so any other value
		/// type fails with an invalid cast.
		/// </summary>
		private Hashtable fieldControls_ = new Hashtable();
		public Hashtable FieldControls
		{
			get
			{
				return fieldControls_;
			}
			set
			{
				fieldControls_ = value;
			}
		}

		/// <summary>
		/// Maps a control name to a List&lt;string&gt; of property names.
		/// Assistant_AddHandOperatedControlProperty builds it, and it is handed to the layout
		/// loader and the layout editor.
		/// </summary>
		private Hashtable controlsHandOperated_ = new Hashtable();

		/// <summary>
		/// Working row bound to the controls. For an existing row it is a Copy of rowOriginal_. For
		/// a row that Init creates itself, it is the same object as rowOriginal_.
		/// </summary>
		private BELLERIA.BLL.Document.IRow row_ = null;
		public IRow Row
		{
			get
			{
				return row_;
			}
		}

		/// <summary>
		/// The row that is actually saved. SaveData copies row_ into it before calling Save.
		/// </summary>
		private BELLERIA.BLL.Document.IRow rowOriginal_ = null;
		public IRow RowOriginal
		{
			get
			{
				return rowOriginal_;
			}
		}

		protected IDocumentControl documentControl_;
		public IDocumentControl DocumentControl
		{
			get
			{
				return documentControl_;
			}
		}

		protected IGUIManager guiManager_;
		public IGUIManager GUIManager
		{
			get
			{
				return guiManager_;
			}
		}

		/// <summary>
		/// Set true only at the end of Init. Cleared when the row is dropped, when the row type
		/// does not match in changeRow_local, and in CleanResources.
		/// </summary>
		protected bool initialized_ = false;
		public bool Initialized
		{
			get
			{
				return initialized_;
			}
		}

		protected IDocumentManager manager_;
		public IDocumentManager Manager
		{
			get
			{
				return manager_;
			}
		}

		protected bool showClose_ = true;
		public bool ShowClose
		{
			get
			{
				return showClose_;
			}
			set
			{
				showClose_ = value;
			}
		}

		protected bool showSave_ = true;
		public bool ShowSave
		{
			get
			{
				return showSave_;
			}
			set
			{
				showSave_ = value;
			}
		}

		/// <summary>
		/// Taken from the parent collection when Init creates a new row, otherwise from the row
		/// passed in.
		/// </summary>
		protected string rowTypeName_ = string.Empty;
		public string RowTypeName
		{
			get
			{
				return rowTypeName_;
			}
		}

		private IGUIObjectManager GUIObjectManager_ = null;
		public IGUIObjectManager GUIObjectManager
		{
			get
			{
				return GUIObjectManager_;
			}
		}

		#region Controls and local functions

		public event RowInfoEventHandler OnAfterDelete;
		public event RowEventHandler OnAfterEdit;
		public event RowEventHandler OnAfterSelection;
		public event System.EventHandler OnClose;
		public event RowCancelEventHandler OnBeforeEdit;
		public event LanguageChanged OnLanguageChanged;

		/// <summary>
		/// The first read builds the LayoutHelper. If rowOriginal_ is still null at that moment,
		/// the language and layout path are empty, and that helper stays cached even after a row is
		/// assigned. Init reads propertiesFullFileName before propertiesButtonsFullFileName, so
		/// this getter runs first.
		/// </summary>
		protected virtual string propertiesFileName
		{
			get
			{
				if (this.layoutHelper_ == null)
				{
					if (this.rowOriginal_ == null)
						layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Form, "PieceRowControlBase", string.Empty, string.Empty, string.Empty);
					else
						this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Form, "PieceRowControlBase", string.Empty, this.rowOriginal_.Language, this.rowOriginal_.Manager.SessionInfo.PathLayouts);
				}
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Полное имя файла со свойствами
		/// </summary>
		protected virtual string propertiesFullFileName
		{
			// Returns an empty name in design mode. Otherwise it reads propertiesFileName only to
			// make sure layoutHelper_ exists, then returns that same FileName.
			get
			{
				string fullFileName = string.Empty;
				if (this.DesignMode)
					return fullFileName;
				else
				{
					string fileName = this.propertiesFileName;
					return layoutHelper_.FileName;
				}
			}
		}

		/// <summary>
		/// Полное имя файла с расширенными свойствами (кнопки Сохранить, Сохранить и Закрыть)
		/// </summary>
		protected virtual string propertiesButtonsFullFileName
		{
			// Does not create layoutHelper_. Outside design mode it depends on propertiesFileName
			// having been read first.
			get
			{
				string fullFileName = string.Empty;
				if (this.DesignMode)
					return fullFileName;
				else
					return layoutHelper_.FileNameExtraProperties;
			}
		}

		/// <summary>
		/// True while SaveData runs, so RowToEdit_OnSave does not copy the just-saved original back
		/// over row_.
		/// </summary>
		protected bool this_row_in_save = false;

		/// <summary>
		/// Uses the row's own Parent as the collection, so row must not be null here.
		/// </summary>
		public void Init(IGUIManager guiManager, IRow row, IDocumentControl documentControl, bool readOnly)
		{
			if (this.DesignMode)
				return;

			this.Init(guiManager, row, row.Parent, documentControl, readOnly);
		}

		/// <summary>
		/// The call order matters. manager_ must be set before SetCurrentCulture and LoadLanguages,
		/// rowOriginal_ before ControlCollectionInit, and onLoad_ stays true until the controls are
		/// filled, so that filling them does not mark the row dirty.
		/// </summary>
		public virtual void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (this.DesignMode)
				return;

			this.okButtons1.GUIManager = guiManager;
			this.onLoad_ = true;
			this.documentControl_ = documentControl;
			this.parentRowCollection_ = parentRowCollection;
			// parentRowCollection is dereferenced here, so it must not be null on this path.
			this.manager_ = parentRowCollection.Document.Manager;

			// A single-language database hides the three language controls. The two 45-pixel
			// layout buttons then move to x=6 and x=56, side by side with 5 pixels between them.
			if (this.manager_ != null && !this.manager_.DBVersion.MultiLanguage)
			{
				this.PieceRowControlBase_checkBoxSyncLanguage.Visible = false;
				this.comboBoxLanguages.Visible = false;
				this.PieceRowControlBase_labelLanguage.Visible = false;
				this.buttonFormDesign.Left = 6;
				this.buttonLoadFormSettings.Left = 56;
			}

			this.SetCurrentCulture();

			// With no row given, a new row is created from the collection, unless the control is
			// read-only. In that case Init returns at once with no row, and initialized_ stays
			// false.
			if (rowToEdit == null && parentRowCollection != null)
			{
				if (readOnly)
					return;

				this.rowTypeName_ = parentRowCollection.TypeName;
				rowToEdit = parentRowCollection.NewRow();
				rowToEdit.OnSave += new BELLERIA.BLL.Document.Events.RowEvent(this.RowToEdit_OnSave);
				this.row_ = rowToEdit;
			}
			else
			{
				// An existing row that is still new starts dirty, so CanClose asks about it. The
				// OnSave subscription keeps row_ in step when the original is saved from
				// elsewhere.
				if (rowToEdit != null && rowToEdit.IsNew)
					this.needSave_ = true;

				rowToEdit.OnSave += new BELLERIA.BLL.Document.Events.RowEvent(this.RowToEdit_OnSave);
				this.rowTypeName_ = rowToEdit.TypeName;
				this.row_ = rowToEdit.Copy();
			}

			this.rowOriginal_ = rowToEdit;
			this.guiManager_ = guiManager;
			this.setButtonsIco();
			this.readOnly_ = readOnly;

			// ControlCollectionValidate is called here only for its side effects; its result is
			// not used.
			this.ControlCollectionInit();
			this.ControlCollectionValidate();
			this.LoadLanguages();

			this.buttonFormDesign.Visible = this.Manager.AllowFormDesign;
			this.buttonLoadFormSettings.Visible = this.Manager.AllowFormDesign;

			this.initialized_ = true;
			this.onLoad_ = false;

			if (this.documentControl_ != null)
			{
				((IObjectUISubscriber)this.documentControl_).SubScribe_RowControl(this.row_, this);
			}

			// FindForm returns null if the control is not yet placed on a form. KeyPreview and the
			// KeyDown handler are then skipped.
			Form parentForm = this.FindForm();
			if (!this.readOnly_)
			{
				// A new row can be saved straight away, even with no edits.
				if (this.rowOriginal_.IsNew)
					this.okButtons1.ButtonSaveEnabled = true;

				// If a handler cancels OnBeforeEdit, the control turns read-only and every
				// registered field control is locked.
				BELLERIA.GUI.GUIEvents.RowCancelEventArgument e = new RowCancelEventArgument(row_, false);
				this.Rise_OnBeforeEdit(e);
				if (e.Cancel)
				{
					this.readOnly_ = true;
					foreach (DictionaryEntry dEntry in this.FieldControls)
					{
						BELLERIA.GUI.Win.Fields.IFieldControl ctl = (BELLERIA.GUI.Win.Fields.IFieldControl)dEntry.Value;
						ctl.IsFieldReadOnly = true;
					}
				}

				if (parentForm != null)
					parentForm.KeyPreview = true;
			}

			if (parentForm != null)
				parentForm.KeyDown += new KeyEventHandler(this.ParentForm_KeyDown);

			// Data localization is skipped for new rows. For an existing row MultiLanguage_System
			// decides: if it is true, doLocalize may load a version of the row in another
			// language.
			bool localizeData = false;
			if (rowToEdit == null || !rowToEdit.IsNew)
				localizeData = this.manager_.MultiLanguage_System;
			this.doLocalize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, localizeData));

			this.AfterInit_CustomCode();
			// The original layout file is applied over the designed layout, and the Save-and-Close
			// visibility comes from the extra properties file. A missing or unreadable file leaves
			// the designed state.
			this.FormSettingsSetFromFile(this.propertiesFullFileName, this.propertiesButtonsFullFileName);
		}

		/// <summary>
		/// Swaps in workplace icons stored under "formsettings" and "formsettingsload". A key that
		/// is absent, or no workplace icon set at all, keeps the images from the constructor.
		/// </summary>
		private void setButtonsIco()
		{
			if ((this.guiManager_ == null) || (this.guiManager_.WorkPlace == null) || (this.guiManager_.WorkPlace.ActiveIcons == null))
				return;

			Icon icon = null;
			if (this.guiManager_.WorkPlace.ActiveIcons.ContainsKey("formsettings"))
			{
				icon = this.guiManager_.WorkPlace.ActiveIcons["formsettings"];
				this.buttonFormDesign.Image = icon.ToBitmap();
			}
			if (this.guiManager_.WorkPlace.ActiveIcons.ContainsKey("formsettingsload"))
			{
				icon = this.guiManager_.WorkPlace.ActiveIcons["formsettingsload"];
				this.buttonLoadFormSettings.Image = icon.ToBitmap();
			}
		}

		/// <summary>
		/// When the original row is saved outside this control, its values are copied into row_
		/// unless the two are already equal. SaveData sets this_row_in_save so that its own save
		/// skips this.
		/// </summary>
		private void RowToEdit_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
		{
			#region if !this_row_in_save
			if (!this_row_in_save)
			{
				if (!e.Row.Equals(this.row_))
					e.Row.CopyTo(this.row_);
			}
			#endregion	
		}

		/// <summary>
		/// Читаем свойства из файла
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="buttonsFileName"></param>
		private bool FormSettingsSetFromFile(string fileName, string buttonsFileName)
		{
			// Returns true only when the layout file exists, parses to a non-null collection and
			// has been applied to PanelMain. Any exception is swallowed, so a broken file just
			// leaves the current layout.
			bool flagSettingsLoadFormDesignFile = false;
			#region File.Exists(fileName)
			if (File.Exists(fileName))
			{
				try
				{
					string layout = File.ReadAllText(fileName);
					ControlSettingsCollection collection = ControlSettingsCollection.LoadSettings(layout);
					if (collection != null)
					{
						collection.ControlSettingsCollectionWriteEx(collection, PanelMain, controlsHandOperated_);
						flagSettingsLoadFormDesignFile = true;
					}
				}
				catch
				{
				}
			}
			#endregion
			#region File.Exists(buttonsFileName)
			// Expects a top-level Buttons element holding SaveAndClose and, inside it, Checked,
			// for example <Buttons><SaveAndClose><Checked>true</Checked></SaveAndClose></Buttons>.
			// If the file parses but has no Checked node, the button is hidden. If
			// Convert.ToBoolean fails, the exception skips the assignment and the visibility stays
			// as it was.
			bool buttonSaveAndCloseVisible_ = false;
			if (File.Exists(buttonsFileName))
			{
				try
				{
					XmlDocument doc = new XmlDocument();
					// With no resolver, XmlDocument does not fetch external DTDs or entities while
					// loading.
					doc.XmlResolver = null;
					doc.Load(buttonsFileName);
					foreach (XmlNode node in doc.ChildNodes)
					{
						if (node.Name.Equals("Buttons", StringComparison.InvariantCultureIgnoreCase))
						{
							foreach (XmlNode nodeButtons in node.ChildNodes)
							{
								if (nodeButtons.Name.Equals("SaveAndClose", StringComparison.InvariantCultureIgnoreCase))
								{
									foreach (XmlNode nodeSaveAndClose in nodeButtons.ChildNodes)
									{
										if (nodeSaveAndClose.Name.Equals("Checked", StringComparison.InvariantCultureIgnoreCase))
										{
											buttonSaveAndCloseVisible_ = Convert.ToBoolean(nodeSaveAndClose.InnerText);
											break;
										}
									}

								}
							}

						}
					}
					okButtons1.ButtonSaveAndCloseVisible = buttonSaveAndCloseVisible_;
				}
				catch
				{
				}
			}
			#endregion

			return flagSettingsLoadFormDesignFile;
		}

		#region SetCurrentCulture

		/// <summary>
		/// Aligns the thread culture, the thread UI culture and the application culture (plus the
		/// input language) with the manager's interface culture. Each one is assigned only when it
		/// differs, and cached data of the outgoing thread culture is cleared first.
		/// </summary>
		private void SetCurrentCulture()
		{
			if (this.DesignMode)
				return;

			if (!System.Threading.Thread.CurrentThread.CurrentCulture.Equals(this.Manager.InterfaceCultureInfo))
			{
				System.Threading.Thread.CurrentThread.CurrentCulture.ClearCachedData();
				System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			}

			if (!System.Threading.Thread.CurrentThread.CurrentUICulture.Equals(this.Manager.InterfaceCultureInfo))
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture.ClearCachedData();
				System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
			}

			if (!System.Windows.Forms.Application.CurrentCulture.Equals(this.Manager.InterfaceCultureInfo))
			{
				System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
				System.Windows.Forms.Application.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(this.Manager.InterfaceCultureInfo);
			}
		}
		#endregion

		/// <summary>
		/// Returns early only for a known single-language database. With a null manager_ the list
		/// is still built, through Manager.
		/// </summary>
		private void LoadLanguages()
		{
			if (this.manager_ != null)
				if (!this.manager_.DBVersion.MultiLanguage)
					return;

			this.comboBoxLanguages.SuspendLayout();
			// The handler is detached while the items are refilled, so selecting an item here does
			// not run the CanClose prompt or localization.
			this.comboBoxLanguages.SelectedIndexChanged -= this.comboBoxLanguages_SelectedIndexChanged;
			this.comboBoxLanguages.Items.Clear();
			var current_ci = System.Windows.Forms.Application.CurrentCulture;
			System.Globalization.CultureInfo curci = null;
			// The item selected is the culture the manager gives for the original row's language.
			// If the row has no language, it is the current application culture. With no match,
			// nothing stays selected after Clear.
			if (!string.IsNullOrWhiteSpace(this.RowOriginal.Language))
				curci = this.manager_.Language2CultureInfo(this.RowOriginal.Language);

			foreach (var l in this.Manager.Languages())
			{
				System.Globalization.CultureInfo c = new System.Globalization.CultureInfo(l);

				this.comboBoxLanguages.DisplayMember = "DisplayName";
				if (c != null)
				{
					this.comboBoxLanguages.Items.Add(c);
					if ((curci == null && c.Equals(current_ci)) || (curci != null && curci.Equals(c)))
					{
						this.comboBoxLanguages.SelectedItem = c;
					}
				}
			}
			this.comboBoxLanguages.SelectedIndexChanged += this.comboBoxLanguages_SelectedIndexChanged;
			this.comboBoxLanguages.ResumeLayout();
		}

		#endregion

		#region object

		private bool readOnly_ = false;

		protected bool disposed_ = false;

		#endregion

		#region object localization

		/// <summary>
		/// Maps each field control to its formatted error text, so each control adds at most one
		/// message to labelError.
		/// </summary>
		private Hashtable ControlListWithErrors = new Hashtable();

		/// <summary>
		/// Document
		/// </summary>
		public IDocument Document
		{
			// Null in design mode and when no working row is loaded.
			get
			{
				if (this.DesignMode)
					return null;
				else if (row_ != null) return row_.Document; else return null;
			}
		}

		#endregion
		#region Нужно переопределить методы для работы внутри окна.

		/// <summary>
		/// Raises the event first and then runs the matching overridable hook. Rise_OnAfterEdit,
		/// Rise_OnAfterSelection and Rise_OnBeforeEdit follow the same order; the save events below
		/// have no hook.
		/// </summary>
		public void Rise_OnAfterDelete(RowInfoEventArgument e)
		{
			if (this.DesignMode)
				return;

			if (OnAfterDelete != null) OnAfterDelete(this, e);
			AfterDelete_CustomCode();
		}

		public void Rise_OnAfterEdit(RowEventArgument e)
		{
			if (this.DesignMode)
				return;

			if (OnAfterEdit != null) OnAfterEdit(this, e);
			AfterEdit_CustomCode();
		}

		public void Rise_OnAfterSelection(RowEventArgument e)
		{
			if (this.DesignMode)
				return;

			if (OnAfterSelection != null) OnAfterSelection(this, e);
			AfterSelection_CustomCode();
		}

		public void Rise_OnBeforeEdit(RowCancelEventArgument e)
		{
			if (this.DesignMode)
				return;

			if (OnBeforeEdit != null) OnBeforeEdit(this, e);
			BeforeEdit_CustomCode();
		}

		public bool ReadOnly
		{
			get { return readOnly_; }
		}
		#endregion

		#region Нужно переопределить методы для работы наружу окна.

		public event RowEventHandler OnAfterSave;
		public event RowCancelEventHandler OnBeforeSave;

		public void Rise_OnAfterSave(RowEventArgument e)
		{
			if (this.DesignMode)
				return;

			if (OnAfterSave != null) OnAfterSave(this, e);
		}

		public void Rise_OnBeforeSave(RowCancelEventArgument e)
		{
			if (this.DesignMode)
				return;

			if (OnBeforeSave != null) OnBeforeSave(this, e);
		}

		/// <summary>
		/// Passes on the caller's sender, not this control.
		/// </summary>
		public void Rise_OnClose(object sender, EventArgs e)
		{
			if (this.DesignMode)
				return;

			if (OnClose != null) OnClose(sender, e);
		}

		/// <summary>
		/// Выполняет запись данных
		/// </summary>
		/// <returns></returns>
		public bool Save()
		{
			if (this.DesignMode)
				return false;

			// Unlike okButtons_Save_Click, this path clears neither needSave_ nor refreshes the
			// buttons.
			return SaveData();
		}

		/// <summary>
		/// Перечитывает данные в окне
		/// </summary>
		public void RefreshData()
		{		
			if (this.DesignMode)
				return;

			// The base doRefreshData is empty, so this does nothing unless a derived class
			// overrides it.
			doRefreshData();
		}

		/// <summary>
		/// Устанавливает новую запись и открывает ее для показа
		/// Пока эту функцию можно использовать для закрытия окна (установки <c>null</c>)
		/// </summary>
		/// <param name="row"></param>
		public void ChangeRow(IRow row, bool readOnly)
		{
			if (this.DesignMode)
				return;

			// The row change goes through the unsaved-changes prompt. The language list and the
			// header are then rebuilt for whatever row is now loaded. Enabled is set back because
			// CanClose disables the control after deleting a discarded new row.
			this.SetCurrentCulture();

			changeRow_local(row, readOnly);
			this.LoadLanguages();
			this.SetWhoAmI();
			this.Enabled = true;
		}

		private void changeRow_local(IRow row, bool readOnly)
		{
			changeRow_local(row, readOnly, true);
		}

		/// <summary>
		/// With checkChanges, anything but Yes from CanClose keeps the current row, and a null row
		/// hides the control. doLocalize also reaches here through the two-argument overload, so
		/// switching language can prompt too.
		/// </summary>
		private void changeRow_local(IRow row, bool readOnly, bool checkChanges)
		{
			if (this.DesignMode)
				return;

			if (checkChanges)
			{
				DialogResult dr = CanClose(true);

				if (dr != DialogResult.Yes)
				{
					return;
				}
				if (row == null)
				{
					this.Visible = false;
					return;
				}
				else
					this.Visible = true;
			}
			needSave_ = false;
			IsSyntheticSaveAsked = false;
			if (this.documentControl_ != null && row_ != null)
			{
				((IObjectUISubscriber)this.documentControl_).UnSubScribe_RowControl(this.row_, this);
			}

			// The old working copy is disposed only if it is a copy and not yet disposed. Dispose
			// is used when the row allows it, ForceDispose otherwise.
			if ((this.row_ != null) && (row_.IsCopy) && !(this.row_.FDDisposable.IsDisposed))
			{
				if (row_.FDDisposable.IsDisposable)
					this.row_.FDDisposable.Dispose();
				else
				{
					this.row_.FDDisposable.ForceDispose();
				}
			}

			// A new row is accepted only if its collection has the same type name as the
			// collection given to Init. Otherwise the else branch marks the control uninitialized,
			// leaves onLoad_ true and clears the controls.
			if (row != null && row.Parent.TypeName == this.parentRowCollection_.TypeName)
			{
				this.onLoad_ = true;
				this.readOnly_ = readOnly;
				this.rowOriginal_ = row;
				// Fresh copy for the new row. onLoad_ is true around ControlCollectionChangeValues
				// so that filling the controls does not set needSave_.
				this.row_ = row.Copy();

				this.ControlCollectionChangeValues(row_);

				this.onLoad_ = false;
				if (this.documentControl_ != null)
				{
					((IObjectUISubscriber)this.documentControl_).SubScribe_RowControl(this.row_, this);
				}
				if (!this.readOnly_)
				{
					BELLERIA.GUI.GUIEvents.RowCancelEventArgument e = new RowCancelEventArgument(row_, false);
					this.Rise_OnBeforeEdit(e);
					if (e.Cancel)
					{
						this.readOnly_ = true;
						foreach (DictionaryEntry dEntry in this.FieldControls)
						{
							BELLERIA.GUI.Win.Fields.IFieldControl ctl = (BELLERIA.GUI.Win.Fields.IFieldControl)dEntry.Value;
							ctl.IsFieldReadOnly = true;
						}
					}
				}
			}
			else
			{
				this.initialized_ = false;
				this.onLoad_ = true;
				if (this.documentControl_ != null && row_ != null)
				{
					((IObjectUISubscriber)this.documentControl_).SubScribe_RowControl(this.row_, this);
				}
				this.ControlCollectionClear();

			}
			this.setButtons();
		}

		protected virtual void doRefreshData()
		{
		}

		/// <summary>
		/// Order: OnAfterEdit, validation, a cancellable OnBeforeSave, copy into the original,
		/// save. In the base class ControlCollectionValidate returns false, so without an override
		/// every save ends at the correct-fields message.
		/// </summary>
		protected virtual bool SaveData()
		{
			if (this.DesignMode)
				return false;

			this_row_in_save = true;
			bool res = false;

			this.Rise_OnAfterEdit(new RowEventArgument(this.Row));

			if (this.ControlCollectionValidate())
			{
				BELLERIA.GUI.GUIEvents.RowCancelEventArgument e = new BELLERIA.GUI.GUIEvents.RowCancelEventArgument(this.Row, false);
				this.Rise_OnBeforeSave(e);
				if (e.Cancel)
					return false;

				// onLoad_ is raised during the copy, so the original's field-change events do not
				// feed back into the controls.
				this.onLoad_ = true;
				if (!this.Row.Equals(this.RowOriginal))
					this.Row.CopyTo(this.RowOriginal);
				// запись
				this.RowOriginal.Document.ClearError();
				if (this.RowOriginal.Save())
				{
					this.Rise_OnAfterSave(new RowEventArgument(this.RowOriginal));
					res = true;
				}
				else
				{
					// A failed save shows the document's last error message, and only when that
					// error reports no success.
					if (RowOriginal.Document.LastError.Success == false)
					{
						System.Windows.Forms.MessageBox.Show(RowOriginal.Document.LastError.Message);
					}

					res = false;
				}
				this.onLoad_ = false;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(Resource.MESSAGE_CORRECTFIELDS);
			}
			this_row_in_save = false;

			return res;
		}

		/// <summary>
		/// Узнает можно ли закрыть окно
		/// </summary>
		/// <returns></returns>
		public bool CanChangeRow()
		{
			if (this.DesignMode)
				return true;

			return CanClose(true) == DialogResult.Yes;
		}

		/// <summary>
		/// Приготовление для закрытия окна
		/// </summary>
		/// <returns></returns>
		private DialogResult CanClose(bool ShowWarning)
		{
			DialogResult res = DialogResult.Yes;
			if (readOnly_) return DialogResult.Yes;
			if (rowOriginal_ == null)
			{
				return DialogResult.Yes;
			}
			else
			{
				if ((needSave_ && !onLoad_) || rowOriginal_.IsNew && !onLoad_)
				{
					if (ShowWarning && !this.IsSyntheticSaveAsked)
					{
						DialogResult dr = DialogResult.No;

						// Synthetic new rows get their own message text.
						if (rowOriginal_.IsNew && rowOriginal_.IsSynthetic)
						{
							dr = System.Windows.Forms.MessageBox.Show(Resource.MESSAGE_SAVEDATA_SYNT, row_.Summary, MessageBoxButtons.YesNoCancel);
						}
						else
						{
							dr = System.Windows.Forms.MessageBox.Show(Resource.MESSAGE_SAVEDATA, row_.Summary, MessageBoxButtons.YesNoCancel);
						}

						if (dr == DialogResult.Yes)
						{
							if (!SaveData())
							{
								res = DialogResult.No;
							}
							else
							{
								needSave_ = false;
							}
						}
						else if (dr == DialogResult.No)
						{
							// Declining a new, non-synthetic row deletes it and drops both row
							// references. Only a successful delete also disables the control. The
							// result stays Yes, so the caller goes on with its row change.
							if (rowOriginal_.IsNew && !rowOriginal_.IsSynthetic)
							{
								if (rowOriginal_.Delete())
								{
									rowOriginal_ = null;
									row_ = null;
									needSave_ = false;
									initialized_ = false;
									this.Enabled = false;

								}
								else
								{
									rowOriginal_ = null;
									row_ = null;
									needSave_ = false;
									initialized_ = false;
									needSave_ = false;
								}
							}
							else if (rowOriginal_.IsNew && rowOriginal_.IsSynthetic)
							{
								// The base ControlCollectionSetValues clears needSave_, so
								// needSave_ has to be set again after the call. The row stays
								// dirty, and later calls return Yes without asking.
								this.ControlCollectionSetValues(rowOriginal_);
								needSave_ = true;
								this.IsSyntheticSaveAsked = true;
								res = DialogResult.Yes;
							}
							else
							{
								// Declining an existing row reloads the controls from the original
								// values, which throws the edits away.
								this.ControlCollectionSetValues(rowOriginal_);
								needSave_ = false;
							}
						}
						else if (dr == DialogResult.Cancel)
						{
							res = DialogResult.Cancel;
						}
					}
					else if (IsSyntheticSaveAsked)
					{
						// Without a warning the answer is Yes only after the synthetic question
						// was already answered; otherwise No.
						res = DialogResult.Yes;
					}
					else
					{
						res = DialogResult.No;
					}
				}
			}
			return res;
		}

		/// <summary>
		/// The base versions only clear needSave_ and refresh the buttons.
		/// </summary>
		protected virtual void ControlCollectionSetValues(IRow Row)
		{
			needSave_ = false;
			this.setButtons();
		}
		protected virtual void ControlCollectionChangeValues(IRow Row)
		{
			needSave_ = false;
			this.setButtons();
		}

		/// <summary>
		/// Hooks field changes on the original row. Only Init calls this, so a row loaded later
		/// through changeRow_local is not hooked here.
		/// </summary>
		protected virtual void ControlCollectionInit()
		{
			rowOriginal_.OnFieldChange +=new BELLERIA.BLL.Document.Events.FieldEvent(this.RowControl_OnFieldChange_Original);
		}

		protected virtual bool ControlCollectionValidate()
		{
			return false;
		}

		/// <summary>
		/// Pushes a change made directly on the original row into the field control of the same
		/// name, unless the control itself is loading or saving.
		/// </summary>
		protected void RowControl_OnFieldChange_Original(object sender, BELLERIA.BLL.Document.Events.FieldArgs e)
		{
			if (this.DesignMode)
				return;

			if (!onLoad_)
			{
				if (this.FieldControls.ContainsKey(e.Field.Name))
				{
					BELLERIA.GUI.Win.Fields.IFieldControl ctl = (BELLERIA.GUI.Win.Fields.IFieldControl)this.FieldControls[e.Field.Name];
					if (ctl != null)
					{
						ctl.AssignValue(e.Field);
						ctl.RefreshData();
					}
				}
			}
		}

		private bool ControlCollectionClear()
		{
			return doControlCollectionClear();
		}

		protected virtual bool doControlCollectionClear()
		{
			return false;
		}

		/// <summary>
		/// Two passes. The first assigns through FieldControls by field name and skips null values,
		/// since the Hashtable indexer returns null for a missing key. The second searches all
		/// child controls by field name and assigns even a null value, but only when exactly one
		/// FieldControlBase matches, so it can overwrite the first pass.
		/// </summary>
		private void ControlCollectionGetData()
		{
			if (this.DesignMode)
				return;

			foreach (IField field in this.Row)
			{
				BELLERIA.GUI.Win.Fields.IFieldControl ctl = (BELLERIA.GUI.Win.Fields.IFieldControl)this.FieldControls[field.Name];
				if (ctl != null)
				{
					if (ctl.FieldValue != null)
						field.Assign(ctl.FieldValue);
				}
			}
			foreach (string key in Row.FieldKeys)
			{
				BELLERIA.BLL.Document.IField f = Row.FieldByName(key);
				if (f != null)
				{
					System.Windows.Forms.Control[] ctl = this.Controls.Find(f.Name, true);
					if (ctl.Length == 1 && ctl[0] is FieldControlBase)
					{
						BELLERIA.GUI.Win.Fields.IFieldControl fctl = (BELLERIA.GUI.Win.Fields.IFieldControl)ctl[0];
						if (fctl != null)
						{
							f.Assign(fctl.FieldValue);
						}
					}
				}
			}
		}

		/// <summary>
		/// FieldInt has a built-in control. Other types are loaded by name from
		/// BELLERIA.GUI.Win.FieldControl&lt;ShortTypeName&gt;.dll, and null comes back when none is
		/// found.
		/// </summary>
		protected FieldControlBase FieldControlCreate(BELLERIA.BLL.Document.IField field)
		{
			#region int
			if (field is BELLERIA.BLL.Fields.FieldInt)
			{
				return new BELLERIA.GUI.Win.Fields.FieldControlInt();

			}
			#endregion
			#region Other Field Types
			// For a ShortTypeName of Date this loads FD.GUI.Win.FieldControlDate.dll and asks for
			// FD.GUI.Win.Fields.FieldControlDate. The cast throws if the loaded object is not a
			// FieldControlBase.
			object obj = BELLERIA.Common.SystemUtils.GetAssembly("FD.GUI.Win.FieldControl" + field.ShortTypeName + ".dll", "FD.GUI.Win.Fields.FieldControl" + field.ShortTypeName);
			if (obj != null)
			{
				return (FieldControlBase)obj;
			}
			#endregion
			return null;
		}

		/// <summary>
		/// Field-control edit handler. It is ignored while loading, and a read-only control never
		/// becomes dirty. It runs AfterControlCollectionValidate_CustomCode, not
		/// AfterControlCollectionValidate.
		/// </summary>
		protected void ctl_OnDataChanged(object sender, BELLERIA.GUI.GUIEvents.FieldEventArgument e)
		{
			if (this.DesignMode)
				return;

			if (onLoad_)
				return;
			needSave_ = !this.ReadOnly;
			this.setButtons();
			AfterControlCollectionValidate_CustomCode();
		}

		protected virtual void AfterControlCollectionValidate()
		{
		}

		private void ParentForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.DesignMode)
				return;

			if (!this.CanSelect)
			{
			}
		}


		/// <summary>
		/// Define here main panel which will be written to file in design mode
		/// </summary>
		protected virtual Panel PanelMain
		{
			get
			{
				Panel panel = null;
				return panel;
			}
		}
		#endregion

		/// <summary>
		/// Save and OK are enabled when the original is new or dirty and the control is editable.
		/// Cancel is shown when it is new or dirty but read-only. For example, an existing row with
		/// needSave_ true and readOnly_ false enables Save and hides Cancel. Without an original
		/// row, both are off.
		/// </summary>
		private void setButtons()
		{
			bool buttonOKEnabled = false;
			bool buttonCancelEnabled = false;
			if (rowOriginal_ == null) buttonOKEnabled = false;
			else buttonOKEnabled = (rowOriginal_.IsNew || needSave_) && !readOnly_;

			if (rowOriginal_ == null) buttonCancelEnabled = false;
			else buttonCancelEnabled = (rowOriginal_.IsNew || needSave_) && readOnly_;

			this.okButtons1.ButtonOKEnabled = buttonOKEnabled;
			this.okButtons1.ButtonSaveEnabled = buttonOKEnabled;
			this.okButtons1.ButtonCancelVisible = buttonCancelEnabled;
			AfterSetButtons_CustomCode();
		}

		/// <summary>
		/// Switching language first goes through CanClose; only Yes continues. Whether the thread
		/// and application cultures follow the chosen culture depends on LocalizeInterface in the
		/// parameters, which are built from the sync check box. Localize then lets doLocalize load
		/// the row's version for that language.
		/// </summary>
		private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.DesignMode)
				return;

			if (!onLoad_)
			{
				DialogResult rs = CanClose(true);
				if (rs == DialogResult.Yes)
				{
					CultureInfo ci = this.comboBoxLanguages.SelectedItem as CultureInfo;
					LocalizeParameters localizeParameters = new LocalizeParameters(ci, true, this.PieceRowControlBase_checkBoxSyncLanguage.Checked, true, this.manager_.MultiLanguage_System);
					if (localizeParameters.LocalizeInterface)
					{
						if (!System.Threading.Thread.CurrentThread.CurrentCulture.Equals(ci))
						{
							System.Threading.Thread.CurrentThread.CurrentCulture.ClearCachedData();
							System.Threading.Thread.CurrentThread.CurrentCulture = ci;
						}

						if (!System.Threading.Thread.CurrentThread.CurrentUICulture.Equals(ci))
						{
							System.Threading.Thread.CurrentThread.CurrentUICulture.ClearCachedData();
							System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
						}

						if (!System.Windows.Forms.Application.CurrentCulture.Equals(ci))
						{
							System.Windows.Forms.Application.CurrentCulture = ci;
							System.Windows.Forms.Application.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(ci);
						}
					}
					this.Localize(localizeParameters);
				}
				else if (rs == DialogResult.No)
				{
				}
				else if (rs == DialogResult.Cancel)
				{
				}
			}
		}

		/// <summary>
		/// Also wired to the OK button. needSave_ is cleared only on success, but the buttons are
		/// refreshed either way.
		/// </summary>
		private void okButtons_Save_Click(object sender, EventArgs e)
		{
			if (this.DesignMode)
				return;

			if (SaveData())
			{
				needSave_ = false;
			}

			this.setButtons();
		}

		/// <summary>
		/// Wired to the Cancel button. After a Yes to the undo question, the controls are reloaded
		/// from the original row, which also clears needSave_.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			if (this.DesignMode)
				return;

			DialogResult result = BELLERIA.GUI.Win.Common.MessageBox.ShowQuestionUndo(this);
			if (result == DialogResult.Yes)
			{
				this.ControlCollectionSetValues(rowOriginal_);
			}
		}

		/// <summary>
		/// Hands the main panel, both layout file names, the hand-operated property map, the icons
		/// and the current Save-and-Close visibility to the layout editor. It then reads the
		/// visibility back from the same properties object. The hook runs even when the panel is
		/// hidden.
		/// </summary>
		private void buttonFormDesign_Click(object sender, EventArgs e)
		{
			if (this.DesignMode)
				return;

			if (!this.CanSelect)
				return;

			Panel panel = PanelMain;
			if (panel.Visible)
			{
				bool buttonSaveAndCloseVisible = this.okButtons1.ButtonSaveAndCloseVisible;
				Dictionary<string, Icon> globalIcons = null;		
				if((guiManager_ != null) && (guiManager_.WorkPlace != null) && (guiManager_.WorkPlace.ActiveIcons != null))
				{
					globalIcons = guiManager_.WorkPlace.ActiveIcons;
				}

				LayoutFormProviderProperties layoutFormProviderProperties = new LayoutFormProviderProperties();
				layoutFormProviderProperties.sourceControl = panel;
				layoutFormProviderProperties.fileNameProperties = this.propertiesFullFileName;
				layoutFormProviderProperties.fileNamePropertiesEx = this.propertiesButtonsFullFileName;
				layoutFormProviderProperties.controlsHandOperated = this.controlsHandOperated_;
				layoutFormProviderProperties.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;
				layoutFormProviderProperties.allIconList = globalIcons;

				BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(layoutFormProviderProperties);

				buttonSaveAndCloseVisible = layoutFormProviderProperties.buttonSaveAndCloseVisible;

				this.okButtons1.ButtonSaveAndCloseVisible = buttonSaveAndCloseVisible;
			}
			AfterFormDesign_CustomCode();
		}

		private void buttonLoadFormSettings_Click(object sender, System.EventArgs e)
		{
			#region Читаем настройки из файла
			OpenFileDialog Open = new OpenFileDialog();

			// Relies on layoutHelper_ built earlier by propertiesFileName. The filter's "|*.xml"
			// pattern is replaced by the helper's mask; with the default text and a mask m the
			// filter becomes "xml files (*.xml)|m".
			string mask = layoutHelper_.FileNameMask;
			string FilterExString = "xml files (*.xml)|*.xml";

			string FilesDalogResTypeExpr = Resource.DIALOG_XML;
			if (!string.IsNullOrWhiteSpace(FilesDalogResTypeExpr))
			{
				FilterExString = FilesDalogResTypeExpr;
			}
			FilterExString = FilterExString.Replace("|*.xml", "|" + mask);

			Open.InitialDirectory = this.manager_.SessionInfo.PathLayouts;
			Open.Filter = FilterExString;
			Open.FilterIndex = 1;
			Open.RestoreDirectory = false;

			bool repeat = true;

			// Choosing an extra-properties file, or a file that does not exist, reopens the
			// dialog. Cancel ends the loop.
			while (repeat)
			{
				if (Open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string name = Open.FileName;
					if (name.Contains(".ExtraProperties."))
					{
						continue;
					}
					else
					{
						if (File.Exists(name))
						{
							// The chosen file replaces only the main layout. The buttons file is
							// always this control's own, and the editor opened next still receives
							// the control's own file names, not the chosen one.
							this.FormSettingsSetFromFile(name, this.propertiesButtonsFullFileName);

							if (this.DesignMode)
								return;

							if (!this.CanSelect)
								return;

							System.Windows.Forms.Panel panel = this.PanelMain;
							if (panel.Visible)
							{
								Dictionary<string, Icon> globalIcons = null;
								if ((this.guiManager_ != null) && (this.guiManager_.WorkPlace != null) && (this.guiManager_.WorkPlace.ActiveIcons != null))
								{
									globalIcons = this.guiManager_.WorkPlace.ActiveIcons;
								}

								bool buttonSaveAndCloseVisible = this.okButtons1.ButtonSaveAndCloseVisible;

								LayoutFormProviderProperties layoutFormProviderProperties = new LayoutFormProviderProperties();
								layoutFormProviderProperties.sourceControl = panel;
								layoutFormProviderProperties.fileNameProperties = this.propertiesFullFileName;
								layoutFormProviderProperties.fileNamePropertiesEx = this.propertiesButtonsFullFileName;
								layoutFormProviderProperties.controlsHandOperated = this.controlsHandOperated_;
								layoutFormProviderProperties.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;
								layoutFormProviderProperties.allIconList = globalIcons;
								BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(layoutFormProviderProperties);
							}
							this.AfterFormDesign_CustomCode();
							repeat = false;
						}
					}
				}
				else
				{
					repeat = false;
				}
			}
			#endregion
		}

		#region IActiveItem Members

		public BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType ActionType
		{
			get	{ return BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl; }
		}

		public event BELLERIA.GUI.GUIEvents.ActiveItemHandler OnItemSelect;

		protected void Rise_OnItemSelect(BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			if (this.DesignMode)
				return;

			if (OnItemSelect != null) OnItemSelect(this, e);

		}
		#endregion

		#region IControlLocalizator Members

		/// <summary>
		/// Explicit interface member that only forwards the notification to OnLanguageChanged
		/// subscribers, with this control as sender.
		/// </summary>
		void IControlLocalizator.Rise_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			if (this.DesignMode)
				return;

			if (OnLanguageChanged != null) OnLanguageChanged(this, e);
		}

		/// <summary>
		/// Data part: the database language name is worked out from the requested culture (from the
		/// application culture only when Manager is null). If it differs from row_.Language, the
		/// localized version of the original row is loaded through changeRow_local, so the
		/// unsaved-changes prompt applies, and is then pushed into the controls. needSave_ is
		/// cleared even when no switch happens.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			if (this.DesignMode)
				return;

			if (localizeParameters.LocalizeDataBase)
			{
				if (row_ != null)
				{
					string dataBaseName = this.Manager.LanguageName2DataBaseName(System.Windows.Forms.Application.CurrentCulture.Name);

					if (Manager != null)
					{
						dataBaseName = this.Manager.LanguageName2DataBaseName(localizeParameters.CurrentCulture.Name);
					}

					if (row_.Language != dataBaseName)
					{
						IRow r = rowOriginal_.GetLocalized(dataBaseName, true, true, true);
						changeRow_local(r, readOnly_);
						this.ControlCollectionSetValues(this.Row);
					}
				}
				needSave_ = false;
			}
			// Reapplies the resources of the two language controls and localizes the button strip.
			// The header is rebuilt in every case.
			if (localizeParameters.LocalizeInterface)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(PieceRowControlBase));
				resources.ApplyResources(this.PieceRowControlBase_checkBoxSyncLanguage, "PieceRowControlBase_checkBoxSyncLanguage");
				resources.ApplyResources(this.PieceRowControlBase_labelLanguage, "PieceRowControlBase_labelLanguage");
				this.okButtons1.Localize(localizeParameters);
			}
			SetWhoAmI();
		}

		/// <summary>
		/// Builds a path from the top ancestor down to this row, each Summary wrapped in the
		/// separator strings, which fall back to single quotes if either is blank. The walk goes
		/// from a row to its collection, then to the collection's ParentRow, or its ParentTreeRow
		/// when that is null, and stops at the first value that is not a row. A row B under row A
		/// gives "'A' 'B' ".
		/// </summary>
		private void SetWhoAmI()
		{
			#region SetButton
			string ltemplate = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.INFO_SEPARATOR_BEGIN;
			string rtemplate = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.INFO_SEPARATOR_END;

			if (string.IsNullOrWhiteSpace(ltemplate) || string.IsNullOrWhiteSpace(rtemplate))
			{
				ltemplate = "'";
				rtemplate = "'";
			}

			labelWhoAmI.Text = string.Empty;

			object obj = this.Row;
			while (obj != null & obj is IRow)
			{
				labelWhoAmI.Text = ltemplate + (obj as IRow).Summary + rtemplate + " " + labelWhoAmI.Text;
				
				obj = (obj as IRow).Parent;
				if (obj is IRowCollection)
				{
					object o = (obj as IRowCollection).ParentRow;
					if (o == null)
					{
						o = (obj as IRowCollection).ParentTreeRow;
					}
					obj = o;
				}
			}
			#endregion
		}
		#endregion

		#region IFDDisposable Members

		public event System.EventHandler OnBeforeDispose;
		public event System.EventHandler OnDispose;
		/// <summary>
		/// Событие попытки освобождения ресурсов
		/// </summary>
		public event System.ComponentModel.CancelEventHandler TryDispose;

		bool BELLERIA.IFDDisposable.IsDisposed
		{
			get
			{
				return this.disposed_;
			}
		}

		bool BELLERIA.IFDDisposable.CanDispose()
		{
			return true;
		}

		/// <summary>
		/// Освобождает ресурсы
		/// </summary>
		void IDisposable.Dispose()
		{
			if (OnBeforeDispose != null) this.OnBeforeDispose(this, new System.EventArgs());
			this.CleanResources(false);
			this.Dispose();
			if (OnDispose != null) OnDispose(this, new System.EventArgs());
			unsubscribeEvents();
		}

		/// <summary>
		/// Removes every handler from the three dispose-related events, so the control no longer
		/// keeps references to its subscribers.
		/// </summary>
		private void unsubscribeEvents()
		{
			if (this.OnBeforeDispose != null)
			{
				foreach (Delegate del in this.OnBeforeDispose.GetInvocationList()) OnBeforeDispose -= del as EventHandler;
			}
			if (this.OnDispose != null)
			{
				foreach (Delegate del in this.OnDispose.GetInvocationList()) this.OnDispose -= del as EventHandler;
			}
			if (this.TryDispose != null)
			{
				foreach (Delegate del in this.TryDispose.GetInvocationList()) this.TryDispose -= del as CancelEventHandler;
			}
		}

		/// <summary>
		/// Освобождает ресурсы
		/// </summary>
		public virtual void CleanResources()
		{
			this.CleanResources(false);
		}

		/// <summary>
		/// Освобождает ресурсы
		/// </summary>
		public virtual void CleanResources(bool force)
		{
			this.disposed_ = true;

			if ((this.row_ != null) && (row_.IsCopy) && !(this.row_.FDDisposable.IsDisposed))
				this.row_.FDDisposable.Dispose();
			this.currentInterfaceCulture_ = null;
			this.documentControl_ = null;
			this.guiManager_ = null;
			this.initialized_ = false;
			this.manager_ = null;
			if (OnDispose != null) OnDispose(this, new System.EventArgs());
		}

		/// <summary>
		/// Устанавливает блокировку данного объекта
		/// </summary>
		/// <param name="locker"></param>
		/// <returns></returns>
		bool BELLERIA.IFDDisposable.Lock(object locker)
		{
			return false;
		}

		/// <summary>
		/// Устанавливает блокировку данного объекта
		/// </summary>
		/// <param name="locker"></param>
		/// <param name="readOnly"></param>
		/// <returns></returns>
		bool BELLERIA.IFDDisposable.Lock(object locker, bool readOnly)
		{
			return false;
		}

		/// <summary>
		/// Снимает блокировку данного объекта
		/// </summary>
		/// <param name="locker"></param>
		/// <returns></returns>
		bool BELLERIA.IFDDisposable.UnLock(object locker)
		{
			return false;
		}

		/// <summary>
		/// Снимает блокировку данного объекта
		/// </summary>
		/// <param name="locker"></param>
		/// <param name="readOnly"></param>
		/// <returns></returns>
		bool BELLERIA.IFDDisposable.UnLock(object locker, bool readOnly)
		{
			return false;
		}

		/// <summary>
		/// Same sequence as IDisposable.Dispose, except that CleanResources is called with true.
		/// </summary>
		void BELLERIA.IFDDisposable.ForceDispose()
		{
			if (OnBeforeDispose != null) this.OnBeforeDispose(this, new System.EventArgs());
			this.CleanResources(true);
			this.Dispose();
			if (OnDispose != null) this.OnDispose(this, new System.EventArgs());
			unsubscribeEvents();
		}

		bool BELLERIA.IFDDisposable.IsLockable
		{
			get { return false; }
		}

		bool BELLERIA.IFDDisposable.IsDisposable
		{
			get { return true; }
		}
		#endregion

		private void PieceRowControlBase_Validating(object sender, CancelEventArgs e)
		{

		}

		/// <summary>
		/// Handler for a field control's error notification. A non-blank error adds a formatted
		/// message the first time that control reports one, and the message is kept until the error
		/// becomes blank. The label is then rebuilt from all entries with no separator, in
		/// Hashtable key order, which is not guaranteed.
		/// </summary>
		protected void fieldControl_OnSetError(object sender, EventArgs e)
		{
			if (sender is FieldControlBase)
			{
				FieldControlBase ci = sender as FieldControlBase;
				if (!string.IsNullOrWhiteSpace(ci.ControlError))
				{
					if (!this.ControlListWithErrors.ContainsKey(ci))
					{
						ComponentResourceManager resources = new ComponentResourceManager(typeof(PieceRowControlBase));
						string sTemplate = resources.GetString("labelError.Template");
						if (string.IsNullOrWhiteSpace(sTemplate))
						{
							// Fallback format for caption, error and tooltip. With strings the "s"
							// specifier has no effect, so caption "Name", error "required" and an
							// empty tooltip give "Name: required ".
							sTemplate = "{0:s}: {1:s} {2:s}";
						}
						string labelErrorText = string.Format(sTemplate, ci.FieldCaption, ci.ControlError, ci.ControlLabelToolTip);
						Assistant_LabelErrorAddText(labelErrorText);
						ControlListWithErrors.Add(ci, labelErrorText);
					}
				}
				else
				{
					this.ControlListWithErrors.Remove(ci);
				}
			}

			this.Assistant_LabelErrorSetText(string.Empty);
			foreach (FieldControlBase ci in this.ControlListWithErrors.Keys)
			{
				this.Assistant_LabelErrorAddText(this.ControlListWithErrors[ci].ToString());
			}
			
		}

		#region Assistant

		protected void Assistant_SetFieldControlEnabled(FieldControlBase control, bool Enabled)
		{
			if (!Enabled)
			{
				control.Enabled = false;
			}
			else
			{
				control.Enabled = true;
			}
		}

		/// <summary>
		/// Records the property under the control's name, once at most. If the name is already
		/// present with a value that is not a List&lt;string&gt;, Hashtable.Add throws because the
		/// key exists.
		/// </summary>
		protected void Assistant_AddHandOperatedControlProperty(FieldControlBase control, string Property)
		{
			List<string> l = null;
			if (controlsHandOperated_.ContainsKey(control.Name) && controlsHandOperated_[control.Name] is List<string>)
			{
				l = (List<string>)controlsHandOperated_[control.Name];
			}
			else
			{
				l = new List<string>();
				controlsHandOperated_.Add(control.Name, l);
			}
			if (!l.Contains(Property))
			{
				l.Add(Property);
			}
		}

		protected void Assistant_LabelErrorSetText(string text)
		{
			this.labelError.Text = text;
		}

		protected void Assistant_LabelErrorAddText(string text)
		{
			this.labelError.Text += text;
		}
		#endregion

		#region Абстрактные методы для работы внутри окна.

		/// <summary>
		/// Empty hooks for derived classes, each run after the base logic: AfterInit at the end of
		/// Init, AfterSetButtons at the end of setButtons, AfterFormDesign after layout editing or
		/// loading, AfterControlCollectionValidate from ctl_OnDataChanged, and the edit, delete and
		/// selection hooks from the matching Rise_ methods.
		/// </summary>
		protected virtual void AfterInit_CustomCode()
		{
		}
		protected virtual void BeforeClose_CustomCode(CancelEventArgs args)
		{
		}
		protected virtual void AfterControlCollectionValidate_CustomCode()
		{
		}
		protected virtual void AfterFormDesign_CustomCode()
		{
		}
		protected virtual void AfterSetButtons_CustomCode()
		{
		}
		protected virtual void AfterDelete_CustomCode()
		{
		}
		protected virtual void AfterEdit_CustomCode()
		{
		}
		protected virtual void AfterSelection_CustomCode()
		{
		}
		protected virtual void BeforeEdit_CustomCode()
		{ }
		#endregion

		#region Абстрактные методы для работы в интерфейсе

		public virtual BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			return null;
		}
		#endregion


		#region Новый интерфейс по работе с кнопками
		/// <summary>
		/// Saves first and closes only when needSave_ is false afterwards, which a successful save
		/// guarantees. In windowed mode no OnClose is raised.
		/// </summary>
		private void okButtons1_SaveAndClose_Click(object sender, EventArgs e)
		{
			this.okButtons_Save_Click(sender, e);
			if (needSave_)
				return;
			if (!Windowed)
			{
				if (OnClose != null) OnClose(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Ctrl+Shift+S runs save-and-close and Ctrl+S runs save, only when Save is enabled and
		/// visible and the button strip is visible; save-and-close also needs its own button
		/// visible. Both combinations return true even when nothing runs, so they are never passed
		/// on.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.Shift | Keys.S))	//Ctrl + Shift + S
			{
				if (okButtons1.ButtonSaveEnabled && okButtons1.ButtonSaveVisible && okButtons1.Visible && okButtons1.ButtonSaveAndCloseVisible)
				{
					okButtons1_SaveAndClose_Click(this, new EventArgs());
				}
				return true;
			}
			else if (keyData == (Keys.Control | Keys.S))	//Ctrl + S
			{
				if (okButtons1.ButtonSaveEnabled && okButtons1.ButtonSaveVisible && okButtons1.Visible && okButtons1.ButtonSaveVisible)
				{
					okButtons_Save_Click(this, new EventArgs());
				}
				return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

	}

	#endregion
}
