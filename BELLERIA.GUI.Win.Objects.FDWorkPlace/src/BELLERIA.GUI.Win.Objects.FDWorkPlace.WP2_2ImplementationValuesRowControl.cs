/*
 * A WinForms row control for viewing and editing one WP2_2ImplementationValues row through five
 * field controls: a sequence number, a key, a value memo, an image and a comment memo. The
 * constructor builds the panel and field controls, then localizes them when a manager is given.
 * Init creates the layout helper before handing over to the base row control. The
 * ControlCollection overrides then bind each field control to its row field, copy values in, push
 * edits back, validate and tear down. Every one of them treats the current row as
 * WP2_2ImplementationValues and handles the five fields in the same order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


using BELLERIA.GUI.Win.Common;

using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Win.Fields;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	/// <summary>
	/// Row control for WP2_2ImplementationValues records; it is both a PieceRowControlBase and an
	/// IRowControl.
	/// </summary>
	public class WP2_2ImplementationValuesRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
	{
		/// <summary>
		/// Панель браузера
		/// </summary>
		private System.Windows.Forms.Panel FDWorkPlaceRowPanelMain;
		
		/// <summary>
		/// Поле Sequence.
		/// </summary>
		
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		
		/// <summary>
		/// Поле TheKey.
		/// </summary>
		
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheKey;
		
		/// <summary>
		/// Поле TheValue.
		/// </summary>
		
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheValue;
		
		/// <summary>
		/// Поле TheImage.
		/// </summary>
		
		public BELLERIA.GUI.Win.Fields.FieldControlImage fieldControlTheImage;
		
		/// <summary>
		/// Поле TheComment.
		/// </summary>
		
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
		
		/// <summary>
		/// Parameterless form needed by the designer; it passes a null manager, so the constructor
		/// below skips localization.
		/// </summary>
		public WP2_2ImplementationValuesRowControl() : this( null )
		{
			// Требуется для поддержки конструктора форм Windows.Forms
		}

		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix; it starts empty and nothing in this
		/// class reads it.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		
		// Требуется для поддержки конструктора форм Windows.Forms
		private System.ComponentModel.IContainer components = null;

		#region Конструктор, Инициализация, Загрузка, Сохранение и Локализация пользовательского интерфейса
		
		/// <summary>
		/// Builds the child controls first, so that the Localize call below finds every field
		/// control created.
		/// </summary>
		public WP2_2ImplementationValuesRowControl( BELLERIA.GUI.Win.IGUIObjectManager manager ) : base( manager )
		{
			// Этот вызов является обязательным для конструктора формы Windows.Forms.
			InitializeComponent();
			
			// Localization runs only at run time with a real manager; the designer and the
			// parameterless constructor both skip it.
			if ( !base.DesignMode && manager != null )
			{
				// Localizes with the current thread's UI culture; the three flags are passed to
				// LocalizeParameters as they stand.
				Localize( new LocalizeParameters( Application.CurrentCulture, false, true, false ) );
			}
		}
		#endregion

        /// <summary>
        /// Инициализация страницы отображения данных
        /// </summary>
        /// <param name="guiManager">Менеджер GUI объектов</param>
        /// <param name="rowToEdit">Запись для редактирования</param>
        /// <param name="parentRowCollection">Коллекция записей, содержащая данную запись</param>
        /// <param name="documentControl">Контрол документа, в котором отображается данная запись</param>
        /// <param name="readOnly">Признак только отображения данных</param>
		public override void Init( BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly )
		{
		    // With no row to edit, the language and layouts path come from the parent collection's
		    // document, so parentRowCollection must then be non-null. Otherwise they come from the
		    // row itself. Both branches use the same layout type and name.
		    if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_2ImplementationValues",String.Empty , parentRowCollection.Document.Language , parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_2ImplementationValues",String.Empty , rowToEdit.Language , rowToEdit.Manager.SessionInfo.PathLayouts);
			// The layout helper is assigned before base Init, so any read of propertiesFileName or
			// propertiesFullFileName during it finds a helper rather than null.
			base.Init( guiManager, rowToEdit, parentRowCollection, documentControl, readOnly );
		}

		/// <summary>
		/// Установка префикса для названий файлов с параметрами отображения формы
		/// </summary>
		/// <param name="prefix">префикс</param>
        public void setPropertiesPrefix(string prefix)
        {
            // Only stores the prefix; the file name getters below take their names from the layout
            // helper, not from this value.
            prop_extra_prefix = prefix;
        }
		
		/// <summary>
		/// Имя файла с параметрами отображения контрола
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
                // Valid only after Init has assigned layoutHelper_; reading it earlier
                // dereferences an unset helper.
                return layoutHelper_.GetSettingsFileName();
			}
		}
		
		/// <summary>
		/// Полное имя файла с параметрами отображения контрола
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
                // Returns the helper's FileName, the full path, as opposed to the settings file
                // name above.
                return layoutHelper_.FileName;
			}
		}
		
		/// <summary>
		/// Установка значений контролов данных
		/// </summary>
		/// <param name="Row">Редактируемая запись</param>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Row is cast with "as", so a row of any other type yields null and the FIELD_ access
			// throws. Each control gets its field plus the document's type mode and structure
			// name.
			fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;

			fieldControlTheKey.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheKey;
			fieldControlTheKey.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheKey.DocumentStructName = DocumentStructName;

			fieldControlTheValue.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheValue;
			fieldControlTheValue.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheValue.DocumentStructName = DocumentStructName;

			fieldControlTheImage.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheImage;
			fieldControlTheImage.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheImage.DocumentStructName = DocumentStructName;

			fieldControlTheComment.FieldValue = (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheComment;
			fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheComment.DocumentStructName = DocumentStructName;

			// The base part runs after all five fields have been filled.
			base.ControlCollectionSetValues(Row);
		}
		
		/// <summary>
        /// Контрол содержащий определенное поле
		/// </summary>
		/// <param name="fieldName">Имя запрашиваемого поля 
		/// (Первая часть полного имени поля: FieldControl&lt;Имя поля&gt;)</param>
        /// <returns>Контрол содержащий определенное поле, если он есть. 
        /// Иначе - null</returns>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null when the name matches none of the cases.
			BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;

			// Matching is exact and case-sensitive on the bare field name, without the
			// fieldControl prefix. For example "TheKey" returns fieldControlTheKey, while "theKey"
			// or "fieldControlTheKey" return null.
			switch (fieldName)
			{
				case "Sequence" : fieldControl = fieldControlSequence;break;
				case "TheKey" : fieldControl = fieldControlTheKey;break;
				case "TheValue" : fieldControl = fieldControlTheValue;break;
				case "TheImage" : fieldControl = fieldControlTheImage;break;
				case "TheComment" : fieldControl = fieldControlTheComment;break;
			}

			return fieldControl;
		}
		
		/// <summary>
		/// Вызов метода ChangeField для каждого контрола. Метод ChangeField
        /// устанавливает значение поля по окончанию редактирования этого
        /// поля контрола.
		/// </summary>
        /// <param name="Row">Запись</param>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// ChangeField gets the row's field object and the row itself, so each control writes
			// its edited value back into the record. The order matches ControlCollectionSetValues.
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_Sequence, Row);
			fieldControlTheKey.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheKey, Row);
			fieldControlTheValue.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheValue, Row);
			fieldControlTheImage.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheImage, Row);
			fieldControlTheComment.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheComment, Row);

			// The base part runs only after all five fields have been written back.
			base.ControlCollectionChangeValues(Row);
		}
		
		/// <summary>
		/// Инициализация контролов коллекции полей
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltips are looked up by this type's resources under "<control
			// name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip". A missing key
			// gives null, which is passed on to ControlInit.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2ImplementationValuesRowControl)); 
			string ToolTipToDisplay = String.Empty;
			string ToolTipToInput = String.Empty;
			
			ToolTipToDisplay = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			ToolTipToInput = resources.GetString("fieldControlSequence.FieldEditToolTip");

			// The XmlValue is cleared and the parent set before ControlInit, so the control starts
			// from an empty value on this row control.
			fieldControlSequence.XmlValue = string.Empty;
			fieldControlSequence.ParentControl = this;

			// Nullability and caption come from the row field's metadata, AllowDBNull and Caption.
			// The read-only flag and the shared toolTip1 come from this control.
			fieldControlSequence.ControlInit(
				GUIManager,
				this.Row,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_Sequence,
				ReadOnly,
				base.Manager,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_Sequence.AllowDBNull,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_Sequence.Caption,
				toolTip1,
				ToolTipToDisplay,
				ToolTipToInput
				);

			// Edits and errors from every field are routed to the same two handlers on this
			// control.
			fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler( ctl_OnDataChanged );
			fieldControlSequence.OnSetError += new System.EventHandler( fieldControl_OnSetError );

			// Registers the control under the row field's Name. A second call without
			// doControlCollectionClear in between would add the same keys again.
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_Sequence.Name, fieldControlSequence);
			// The document control subscription is made only when one was supplied; without it the
			// field is still registered locally.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues, fieldControlSequence, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_Sequence);
			
			// The key field follows the same steps as the sequence field: tooltips, reset,
			// ControlInit, events, registration, subscription.
			ToolTipToDisplay = resources.GetString("fieldControlTheKey.FieldCaptionToolTip");
			ToolTipToInput = resources.GetString("fieldControlTheKey.FieldEditToolTip");

			fieldControlTheKey.XmlValue = string.Empty;
			fieldControlTheKey.ParentControl = this;

			fieldControlTheKey.ControlInit(
				GUIManager,
				this.Row,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheKey,
				ReadOnly,
				base.Manager,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheKey.AllowDBNull,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheKey.Caption,
				toolTip1,
				ToolTipToDisplay,
				ToolTipToInput
				);

			fieldControlTheKey.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler( ctl_OnDataChanged );
			fieldControlTheKey.OnSetError += new System.EventHandler( fieldControl_OnSetError );

			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheKey.Name, fieldControlTheKey);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues, fieldControlTheKey, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheKey);
			
			// The value memo field is wired in the same way.
			ToolTipToDisplay = resources.GetString("fieldControlTheValue.FieldCaptionToolTip");
			ToolTipToInput = resources.GetString("fieldControlTheValue.FieldEditToolTip");

			fieldControlTheValue.XmlValue = string.Empty;
			fieldControlTheValue.ParentControl = this;

			fieldControlTheValue.ControlInit(
				GUIManager,
				this.Row,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheValue,
				ReadOnly,
				base.Manager,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheValue.AllowDBNull,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheValue.Caption,
				toolTip1,
				ToolTipToDisplay,
				ToolTipToInput
				);

			fieldControlTheValue.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler( ctl_OnDataChanged );
			fieldControlTheValue.OnSetError += new System.EventHandler( fieldControl_OnSetError );

			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheValue.Name, fieldControlTheValue);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues, fieldControlTheValue, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheValue);
			
			// The image field is wired in the same way.
			ToolTipToDisplay = resources.GetString("fieldControlTheImage.FieldCaptionToolTip");
			ToolTipToInput = resources.GetString("fieldControlTheImage.FieldEditToolTip");

			fieldControlTheImage.XmlValue = string.Empty;
			fieldControlTheImage.ParentControl = this;

			fieldControlTheImage.ControlInit(
				GUIManager,
				this.Row,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheImage,
				ReadOnly,
				base.Manager,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheImage.AllowDBNull,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheImage.Caption,
				toolTip1,
				ToolTipToDisplay,
				ToolTipToInput
				);

			fieldControlTheImage.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler( ctl_OnDataChanged );
			fieldControlTheImage.OnSetError += new System.EventHandler( fieldControl_OnSetError );

			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheImage.Name, fieldControlTheImage);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues, fieldControlTheImage, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheImage);
			
			// The comment memo field is wired in the same way, and is the last one.
			ToolTipToDisplay = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			ToolTipToInput = resources.GetString("fieldControlTheComment.FieldEditToolTip");

			fieldControlTheComment.XmlValue = string.Empty;
			fieldControlTheComment.ParentControl = this;

			fieldControlTheComment.ControlInit(
				GUIManager,
				this.Row,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheComment,
				ReadOnly,
				base.Manager,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheComment.AllowDBNull,
				(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheComment.Caption,
				toolTip1,
				ToolTipToDisplay,
				ToolTipToInput
				);

			fieldControlTheComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler( ctl_OnDataChanged );
			fieldControlTheComment.OnSetError += new System.EventHandler( fieldControl_OnSetError );

			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheComment.Name, fieldControlTheComment);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues, fieldControlTheComment, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues).FIELD_TheComment);

            // The base part runs after all five controls are registered in FieldControls.
            base.ControlCollectionInit();
		}
		
		/// <summary>
		/// Очистка контролов данных от подписки на соыбтия и их удаление из коллекции
		/// </summary>
		/// <returns></returns>
		protected override bool doControlCollectionClear()
		{
			// Returns false if any step throws; the exception itself is swallowed.
			bool result = true;
			try
			{
				// Each registered control is unsubscribed from OnDataChanged, taken off the main
				// panel and disposed, in that order.
				foreach(DictionaryEntry entry in FieldControls)
				{
					// Every entry must be a FieldControlBase. A failed cast throws, which ends the
					// loop and yields false.
					BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)(entry.Value);
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					FDWorkPlaceRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				// Reached only when the loop finishes. After a failure the entries stay in
				// FieldControls, including any already disposed.
				FieldControls.Clear();
			}
			catch
			{
				// Any failure, including one part-way through the loop, ends in false with no
				// other report.
				result =  false;
			}
			return result;
		}
		
		/// <summary>
		/// Проверка коллекции контролов данных
		/// </summary>
		/// <returns>
		/// true - все поля данных прошли проверку
		/// false - хотя бы одно поле не прошло проверку
		/// </returns>
		protected override bool ControlCollectionValidate()
		{
			// The && chain short-circuits. If TheKey fails, ValidateFieldValue is never called for
			// TheValue, TheImage or TheComment, so they show no errors of their own.
			bool result = true;
			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlTheKey.ValidateFieldValue();
			result = result && fieldControlTheValue.ValidateFieldValue();
			result = result && fieldControlTheImage.ValidateFieldValue();
			result = result && fieldControlTheComment.ValidateFieldValue();

			// Runs whatever the outcome, including after a failed field.
			AfterControlCollectionValidate();
			return result;
		}
		
		/// <summary>
		/// Handles Enter on the main panel, wired in InitializeComponent; it marks this row control
		/// as the active item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// Skipped in the designer, where no selection listener is involved.
			if (DesignMode)
				return;

			// Announces this control as the selected item, of type IRowControl.
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#region Перегрузки методов для создания обработок на события окна
		/// <summary>
		/// Панель браузера
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				// Returns the panel that holds all five field controls and fills the row control.
				return FDWorkPlaceRowPanelMain;
			}
		}
		
		/// <summary>
		/// Локализация интерфейса
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base localization runs first; the field-specific work follows.
			base.doLocalize (localizeParameters);
			
			// Resources are looked up by this control's type; the field controls below share this
			// same set.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2ImplementationValuesRowControl));

			// Sets the row's summary template from the "SummaryTemplate" resource when a row is
			// bound; before Init there is none.
			if (Row != null) 
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each field gets the shared resource set and then localizes itself. The null checks
			// skip any field control that has not been created.
			if (fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize( localizeParameters );
			}
			if (fieldControlTheKey != null)
			{
				fieldControlTheKey.InterfaceResourceSet = resources;
				fieldControlTheKey.Localize( localizeParameters );
			}
			if (fieldControlTheValue != null)
			{
				fieldControlTheValue.InterfaceResourceSet = resources;
				fieldControlTheValue.Localize( localizeParameters );
			}
			if (fieldControlTheImage != null)
			{
				fieldControlTheImage.InterfaceResourceSet = resources;
				fieldControlTheImage.Localize( localizeParameters );
			}
			if (fieldControlTheComment != null)
			{
				fieldControlTheComment.InterfaceResourceSet = resources;
				fieldControlTheComment.Localize( localizeParameters );
			}
		}
		
		/// <summary>
		/// Освобождение использованных ресурсов. 
		/// </summary>
		/// <param name="disposing">true, если необходимо удалить управляемые ресурсы.</param>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose when it is
			// non-null; in this class it is only ever assigned null.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// The base is always disposed, whether or not components was.
			base.Dispose( disposing );
		}
		
        #region Код, автоматически созданный конструктором форм Windows.Forms

		/// <summary>
		/// Требуемый метод для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDWorkPlaceRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt( this.GUIObjectManager );
			this.fieldControlTheKey = new BELLERIA.GUI.Win.Fields.FieldControlString( this.GUIObjectManager );
			this.fieldControlTheValue = new BELLERIA.GUI.Win.Fields.FieldControlMemo( this.GUIObjectManager );
			this.fieldControlTheImage = new BELLERIA.GUI.Win.Fields.FieldControlImage( this.GUIObjectManager );
			this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo( this.GUIObjectManager );
			this.FDWorkPlaceRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDWorkPlaceRowPanelMain
			// 
			this.FDWorkPlaceRowPanelMain.AutoScroll = true;
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlTheKey);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlTheValue);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlTheImage);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.FDWorkPlaceRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDWorkPlaceRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDWorkPlaceRowPanelMain.Name = "FDWorkPlaceRowPanelMain";
			this.FDWorkPlaceRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDWorkPlaceRowPanelMain.TabIndex = 0;
			this.FDWorkPlaceRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption =  BELLERIA.Common.SystemUtils.StringFromBase64String( "4oSW" );
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlTheKey
			// 
			this.fieldControlTheKey.AllowNull = true;
			this.fieldControlTheKey.FieldCaption =  BELLERIA.Common.SystemUtils.StringFromBase64String( "0JrQu9GO0Yc=" );
			this.fieldControlTheKey.IsFieldReadOnly = false;
			this.fieldControlTheKey.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTheKey.Name = "fieldControlTheKey";
			this.fieldControlTheKey.Row = null;
			this.fieldControlTheKey.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheKey.TabIndex = 1;
			this.fieldControlTheKey.Value = null;
			// 
			// fieldControlTheValue
			// 
			this.fieldControlTheValue.AllowNull = true;
			this.fieldControlTheValue.FieldCaption =  BELLERIA.Common.SystemUtils.StringFromBase64String( "0JfQvdCw0YfQtdC90LjQtQ==" );
			this.fieldControlTheValue.IsFieldReadOnly = false;
			this.fieldControlTheValue.Location = new System.Drawing.Point(20, 120);
			this.fieldControlTheValue.Name = "fieldControlTheValue";
			this.fieldControlTheValue.Row = null;
			this.fieldControlTheValue.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheValue.TabIndex = 1;
			this.fieldControlTheValue.Value = null;
			// 
			// fieldControlTheImage
			// 
			this.fieldControlTheImage.AllowNull = true;
			this.fieldControlTheImage.FieldCaption =  BELLERIA.Common.SystemUtils.StringFromBase64String( "0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==" );
			this.fieldControlTheImage.IsFieldReadOnly = false;
			this.fieldControlTheImage.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheImage.Name = "fieldControlTheImage";
			this.fieldControlTheImage.Row = null;
			this.fieldControlTheImage.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheImage.TabIndex = 1;
			this.fieldControlTheImage.Value = null;
			// 
			// fieldControlTheComment
			// 
			this.fieldControlTheComment.AllowNull = true;
			this.fieldControlTheComment.FieldCaption =  BELLERIA.Common.SystemUtils.StringFromBase64String( "0JrQvtC80LzQtdC90YLQsNGA0LjQuA==" );
			this.fieldControlTheComment.IsFieldReadOnly = false;
			this.fieldControlTheComment.Location = new System.Drawing.Point(20, 220);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 1;
			this.fieldControlTheComment.Value = null;
			// 
			// WP2_2ImplementationValuesRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDWorkPlaceRowPanelMain);
			this.Name = "WP2_2ImplementationValuesRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDWorkPlaceRowPanelMain, 0);
			this.FDWorkPlaceRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#endregion

		#region Обработчики перегрузок сгенерированных методов
		/// <summary>
		/// AfterInit_CustomCode - код, выполняемый после выполнения унаследованного метода Init
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}
		
		/// <summary>
		/// BeforeClose_CustomCode - код, выполняемый до выполнения унаследованного метода Close
		/// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
		}
		
		/// <summary>
		/// AfterControlCollectionValidate_CustomCode - код, выполняемый после выполнения унаследованного метода Validate
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}
		
		/// <summary>
		/// AfterFormDesign_CustomCode - код, выполняемый после выполнения унаследованного метода FormDesign
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}
		
		/// <summary>
		/// AfterSetButtons_CustomCode - код, выполняемый после выполнения унаследованного метода SetButtons
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}

		/// <summary>
		/// AfterDelete_CustomCode - код, выполняемый после выполнения унаследованного метода Delete
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}

		/// <summary>
		/// AfterEdit_CustomCode - код, выполняемый после входа в режим редактирования записи
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}
		/// <summary>
		/// AfterSelection_CustomCode - код, выполняемый при выборе записи
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}

		/// <summary>
		/// BeforeEdit_CustomCode - код, выполняемый перед входом в режим редактирования записи
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}

		#endregion

	}
}
