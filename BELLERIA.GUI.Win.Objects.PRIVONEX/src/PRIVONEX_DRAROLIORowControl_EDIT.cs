/*
 * Provides the edit-mode WinForms row control for a PRIVONEX_DRAROLIO row, showing an integer
 * Sequence field and a document-reference DRAROLIORef field inside one docked, scrolling panel.
 * The constructor builds the controls and, when a manager is given, localizes them. Init creates
 * the layout helper before handing off to the base class. The overridden hooks of
 * PieceRowControlBase then do the per-row work: bind each field control to its row field, wire
 * events and register it in FieldControls, push or apply values, validate, and tear the controls
 * down again. Every hook casts the row to PRIVONEX_DRAROLIO, so only rows of that type work here.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.Resources;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;


using BELLERIA.GUI.Win.Common;

using static BELLERIA.GUI.Win.Common.MessageBox;

using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	///<summary>
	/// Класс RowControl для строки документа PRIVONEX_DRAROLIO
	///</summary>
	public class PRIVONEX_DRAROLIORowControl_EDIT : PieceRowControlBase
	{
		///<summary>
		/// Панель-контейнер для контролов
		///</summary>
		private Panel PRIVONEXRowPanelMain;
		///<summary>
		/// Контрол поля PRIVONEX_DRAROLIO.Sequence
		///</summary>
		public FieldControlInt fieldControlSequence;
		///<summary>
		/// Контрол поля PRIVONEX_DRAROLIO.DRAROLIORef
		///</summary>
		public FieldControlDocument fieldControlDRAROLIORef;


		/// <summary>
		/// Конструктор
		/// </summary>
		public PRIVONEX_DRAROLIORowControl_EDIT() : this(null) { }

		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix and starts empty.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;

		/// <summary>
		/// Переменная для хранения объектов на форме.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// The parameterless constructor chains here with a null manager.
		/// </summary>
		public PRIVONEX_DRAROLIORowControl_EDIT(IGUIObjectManager manager) : base(manager)
		{
			// Both mode and struct name are later copied onto each field control in
			// ControlCollectionSetValues.
			documentTypeMode_ = "EDIT";
			documentStructName_ = "PRIVONEX_DRAROLIO";
			//
			// Обязательный вызов для поддержки конструктора формы Windows.Forms
			//
			InitializeComponent();
			// Localization is skipped in the designer and for instances built without a manager,
			// such as through the parameterless constructor.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document. In that case parentRowCollection must not be null, or this line throws.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_DRAROLIO", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_DRAROLIO", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// The layout helper is assigned first because propertiesFileName and
			// propertiesFullFileName dereference layoutHelper_ and would throw before it exists.
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName
		{
			get
			{
				// Reads the settings file name from the layout helper, so this is only valid after
				// Init.
				return layoutHelper_.GetSettingsFileName();
			}//get
		}//propertiesFileName

		protected override string propertiesFullFileName
		{
			get
			{
				// Returns the layout helper's full file name, which likewise needs Init to have
				// run.
				return layoutHelper_.FileName;
			}//get
		}//propertiesFullFileName

		/// <summary>
		/// Метод устанавливает в контролы коллекции контролов
		/// значения из ряда Row полей документа
		/// </summary>
		/// <param name="Row">Ряд данных</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Row must be a PRIVONEX_DRAROLIO; the "as" cast yields null for any other row type, and
			// the field access then throws NullReferenceException.
			fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_Sequence;
			// Mode and struct name are reassigned on every value load, so the field controls
			// follow this control's current DocumentTypeMode and DocumentStructName.
			fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlSequence.DocumentStructName = this.DocumentStructName;
			fieldControlDRAROLIORef.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_DRAROLIORef;
			fieldControlDRAROLIORef.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlDRAROLIORef.DocumentStructName = this.DocumentStructName;

			// The base call runs after both field controls hold their new values.
			base.ControlCollectionSetValues (Row);
		}//ControlCollectionSetValues

		/// <summary>
		/// Метод, возвращающий контрол с типом, наследованным от IFieldControl, содержащим заданное поле
		/// </summary>
		/// <param name="fieldName">Имя поля</param>
		/// <returns></returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl result = null;
			// Matches exact, case-sensitive field names. For example, "Sequence" returns the
			// integer control, while "sequence" or any other name leaves the result null.
			switch (fieldName)
			{
				case "Sequence":
					result = fieldControlSequence;
					break;
				case "DRAROLIORef":
					result = fieldControlDRAROLIORef;
					break;
			}
			return result;
		}

		/// <summary>
		/// Метод, вызывающий контрол для изменения значения поля,
		/// содержащегося в ряде, контролов коллекции контролов
		/// </summary>
		/// <param name="Row">Ряд данных</param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Each control applies its own edit back into the matching row field. The base call
			// comes only after both fields have been handled.
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_Sequence, Row);
			fieldControlDRAROLIORef.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_DRAROLIORef, Row);

			base.ControlCollectionChangeValues (Row);
		}//ControlCollectionChangeValue


		/// <summary>
		/// Метод инициализирует контролы коллекции контролов данных
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltip texts are looked up per control; a missing resource key yields null rather
			// than an exception.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_DRAROLIORowControl_EDIT));
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;
			
			fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");

			// ParentControl is set before ControlInit, so the field control already knows its host
			// when it is initialized.
			this.fieldControlSequence.ParentControl = this;
			this.fieldControlSequence.ControlInit(
				GUIManager
				, Row
				, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_Sequence
				, ReadOnly
				, this.Manager
				, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_Sequence.AllowDBNull
				, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_Sequence.Caption
				, this.toolTip1
				, fieldCaptionToolTip
				, fieldEditToolTip
			);
			// Edits and errors from the field control are routed into this row control's shared
			// handlers.
			this.fieldControlSequence.OnDataChanged += new GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			// Registers the control under the row field's Name; doControlCollectionClear later
			// walks this collection to tear controls down.
			this.FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_Sequence.Name, this.fieldControlSequence);

			// Subscription happens only when a document control was supplied. The cast throws
			// InvalidCastException if that control does not implement IObjectUISubscriber.
			if (this.documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_Sequence);
			fieldCaptionToolTip = resources.GetString("fieldControlDRAROLIORef.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlDRAROLIORef.FieldEditToolTip");

			this.fieldControlDRAROLIORef.ParentControl = this;
			// Same sequence as for Sequence: tooltips, parent, ControlInit, events, registration,
			// subscription.
			this.fieldControlDRAROLIORef.ControlInit(
				GUIManager
				, Row
				, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_DRAROLIORef
				, ReadOnly
				, this.Manager
				, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_DRAROLIORef.AllowDBNull
				, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_DRAROLIORef.Caption
				, this.toolTip1
				, fieldCaptionToolTip
				, fieldEditToolTip
			);
			this.fieldControlDRAROLIORef.OnDataChanged += new GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlDRAROLIORef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_DRAROLIORef.Name, this.fieldControlDRAROLIORef);

			if (this.documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDRAROLIORef, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DRAROLIO).FIELD_DRAROLIORef);

			// The base initialization runs last, after both controls are registered in
			// FieldControls.
			base.ControlCollectionInit ();
		}//ControlCollectionInit

		/// <summary>
		/// Метод подготавливает контролы коллекции контролов данных к заполнению
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;

			try
			{
				// Each registered control is unhooked, removed from the panel and disposed. The
				// collection is cleared only after the loop, because changing it while enumerating
				// would break the enumerator.
				foreach (DictionaryEntry item in this.FieldControls)
				{
					FieldControlBase fc = (FieldControlBase)item.Value;

					// A new delegate with the same target and method compares equal, so this
					// removes the handler added in ControlCollectionInit.
					fc.OnDataChanged -= new GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);

					this.PRIVONEXRowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch
			{
				// Any exception makes the method return false. Controls handled before the failure
				// stay disposed, and FieldControls is then left uncleared.
				result = false;
			}
			return result;
		}//ControlCollectionClear

		protected override bool ControlCollectionValidate()
		{
			bool resualt = true;
			// The && short-circuits, so once Sequence fails, DRAROLIORef is not validated at all.
			// AfterControlCollectionValidate runs whatever the result.
			resualt = resualt && fieldControlSequence.ValidateFieldValue ();
			resualt = resualt && fieldControlDRAROLIORef.ValidateFieldValue ();

			// The post-validation hook always runs, even when a field failed.
			AfterControlCollectionValidate();
			return resualt;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
			// In the designer, entering the panel must not raise selection events.
			if (DesignMode) return;
			// Reports this row control as the active item whenever focus enters its panel.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			// Exposes the private panel to the base class as the container for the field controls.
			get { return PRIVONEXRowPanelMain; }
		}

		/// <summary>
		/// The base control is localized first; the field controls are only re-localized when
		/// interface localization is requested.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// локализация самого контрола
			base.doLocalize(localizeParameters);
			// локализация контролов
			if (localizeParameters.LocalizeInterface)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_DRAROLIORowControl_EDIT));
				// The summary template is set only when a row is attached.
				if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				// The null checks let this run even if a field control has not been created.
				if (fieldControlSequence != null)
				{
					fieldControlSequence.InterfaceResourceSet = resources;
					fieldControlSequence.Localize(localizeParameters);
				}
				if (fieldControlDRAROLIORef != null)
				{
					fieldControlDRAROLIORef.InterfaceResourceSet = resources;
					fieldControlDRAROLIORef.Localize(localizeParameters);
				}
			}
		}//doLocalize

		#region Windows Form Designer generated code


		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Container components are disposed only on an explicit Dispose call, not from a
			// finalizer. The base Dispose always runs afterwards.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_DRAROLIORowControl_EDIT));
			
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();

			//
			// 
			// fieldControlSequence
			//

			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);

			//
			// 
			// fieldControlDRAROLIORef
			//

			this.fieldControlDRAROLIORef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDRAROLIORef);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.PRIVONEXRowPanelMain.TabIndex = 4;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);

			// 
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = (BELLERIA.BLL.Document.IRow)null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = (BELLERIA.BLL.Fields.FieldInt)null;
			// 
			// 
			// fieldControlDRAROLIORef
			// 
			this.fieldControlDRAROLIORef.AllowNull = true;
			this.fieldControlDRAROLIORef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
			this.fieldControlDRAROLIORef.IsFieldReadOnly = false;
			this.fieldControlDRAROLIORef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlDRAROLIORef.Name = "fieldControlDRAROLIORef";
			this.fieldControlDRAROLIORef.Row = (BELLERIA.BLL.Document.IRow)null;
			this.fieldControlDRAROLIORef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDRAROLIORef.TabIndex = 0;
			this.fieldControlDRAROLIORef.Value = (BELLERIA.BLL.Fields.GalbeTec)null;
			//
			// PRIVONEX_DRAROLIORowControl_EDIT
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "PRIVONEX_DRAROLIORowControl_EDIT";
			this.Size = new System.Drawing.Size(734, 320);

			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


	}
}
