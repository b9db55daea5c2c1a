using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.QUAVEVIA;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// QUAVEVIA_AccountsRowControl является контролом строки
	///
	/// используется для: 
	///  - отображения строки формы QUAVEVIA_Accounts
	///
	/// </summary>
	public class QUAVEVIA_AccountsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// панель для контролов полей
		/// </summary>
		private System.Windows.Forms.Panel QUAVEVIARowPanelMain;
		/// <summary>
		/// Both field controls are created in InitializeComponent but are bound to a row only in
		/// ControlCollectionInit. GetFieldControl returns them by field name.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlAccountRef;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheNote;

		/// <summary>
		/// конструктор для GUI клиента
		/// используется кода открываем форму QUAVEVIA_Accounts 
		/// </summary>
		public QUAVEVIA_AccountsRowControl()
			: this( null )
		{

		}
		/// <summary>
		/// дополнительный префикс для свойств формы
		/// </summary>
		protected string prop_extra_prefix = String.Empty;

		/// <summary>
		/// контейнер компонентов
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// конструктор для GUI клиента
		/// использется при открытии формы QUAVEVIA_Accounts
		/// </summary>
		/// <param name="manager">менеджер документа</param>
		public QUAVEVIA_AccountsRowControl( IGUIObjectManager manager )
			: base( manager )
		{


			InitializeComponent();

			// запрещенная инициализация - вызывает исключение в дизайнере
			if( !DesignMode && manager != null )
			{
				// The parameterless constructor passes a null manager, so localization runs only
				// with a real manager and outside the designer. It runs after InitializeComponent,
				// once the field controls exist.
				Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false ) );
			}
		}

		/// <summary>
		/// layoutHelper_ must be built before base.Init, and the property file getters below read
		/// it. A null rowToEdit means a new row. Language and layout path then come from the parent
		/// collection's document, so parentRowCollection must not be null in that case.
		/// </summary>
		public override void Init( IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly )
		{
			//Инициализируем LayoutHelper данными о макетах
			if( rowToEdit == null )
			{
				// The empty third argument selects the default layout, where the edit variant
				// passes "EDIT".
				layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_Accounts", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts );
			}
			else
			{
				layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_Accounts", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts );
			}

			base.Init( guiManager, rowToEdit, parentRowCollection, documentControl, readOnly );
		}

		/// <summary>
		/// устанавливает префикс для конфигурационных свойств формы
		/// (позволяет установить разные свойства для разных экземпляо одной и той же формы)
		/// </summary>
		/// <param name="prefix">префикс</param>
		public void setPropertiesPrefix( string prefix )
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Both getters dereference layoutHelper_, so they must not be read before Init has set it.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Row must be a QUAVEVIA_Accounts. For any other type the as-cast yields null and the
		/// field access throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues( IRow Row )
		{
			this.fieldControlAccountRef.FieldValue = ( Row as QUAVEVIA_Accounts ).FIELD_AccountRef;
			this.fieldControlAccountRef.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlAccountRef.DocumentStructName = DocumentStructName;
			this.fieldControlTheNote.FieldValue = ( Row as QUAVEVIA_Accounts ).FIELD_TheNote;
			this.fieldControlTheNote.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlTheNote.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues( Row );
		}

		/// <summary>
		/// Keys are the exact, case-sensitive field names. Any other name returns null rather than
		/// throwing.
		/// </summary>
		public override IFieldControl GetFieldControl( string fieldName )
		{
			IFieldControl ret = null;
			switch( fieldName )
			{
				case "AccountRef":
					ret = this.fieldControlAccountRef;
					break;
				case "TheNote":
					ret = this.fieldControlTheNote;
					break;


			}
			return ret;
		}

		/// <summary>
		/// обработчик изменения значений документа
		/// </summary>
		/// <param name="Row">если есть поле у строки, то строка для которой есть изменения</param>
		protected override void ControlCollectionChangeValues( IRow Row )
		{
			// The same precondition as in ControlCollectionSetValues applies: Row must be a
			// QUAVEVIA_Accounts.
			this.fieldControlAccountRef.ChangeField( ( Row as QUAVEVIA_Accounts ).FIELD_AccountRef, Row );
			this.fieldControlTheNote.ChangeField( ( Row as QUAVEVIA_Accounts ).FIELD_TheNote, Row );
			base.ControlCollectionChangeValues( Row );
		}

		/// <summary>
		/// инициализация контрола
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager( typeof( QUAVEVIA_AccountsRowControl ) );
			string s = System.String.Empty;

			string sFieldCaptionToolTip = System.String.Empty;
			string sFieldEditToolTip = System.String.Empty;
			// ResourceManager.GetString returns null for a missing key, so a field without tooltip
			// resources gets null tooltips.
			sFieldCaptionToolTip = resources.GetString( "fieldControlAccountRef.FieldCaptionToolTip" );
			sFieldEditToolTip = resources.GetString( "fieldControlAccountRef.FieldEditToolTip" );

			this.fieldControlAccountRef.XmlValue = @"";
			this.fieldControlAccountRef.ParentControl = this;

			// The control is bound to its field before the handlers are attached, so no change
			// raised during binding reaches ctl_OnDataChanged.
			this.fieldControlAccountRef.ControlInit( GUIManager, Row, ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef
		                                         , ReadOnly // этот параметр отвечает за доступность для редактирования
		                                         , Manager, ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef.AllowDBNull // разрешена ли пустая ссылка
		                                         , ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef.Caption
		                                         , toolTip1
		                                         , sFieldCaptionToolTip, sFieldEditToolTip
		                                        );
			this.fieldControlAccountRef.OnDataChanged += new FieldEventHandler( ctl_OnDataChanged );
			this.fieldControlAccountRef.OnSetError += new System.EventHandler( this.fieldControl_OnSetError );

			// FieldControls is keyed by field name, and IDictionary.Add throws on a duplicate key.
			// This method may therefore run only once between clears.
			FieldControls.Add( ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef.Name, this.fieldControlAccountRef );
			// Without a document control the field is registered only locally in FieldControls.
			if( documentControl_ != null )
				documentControl_.SubScribe_Field( Row, fieldControlAccountRef, ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef );

			sFieldCaptionToolTip = resources.GetString( "fieldControlTheNote.FieldCaptionToolTip" );
			sFieldEditToolTip = resources.GetString( "fieldControlTheNote.FieldEditToolTip" );

			this.fieldControlTheNote.XmlValue = @"";
			this.fieldControlTheNote.ParentControl = this;

			this.fieldControlTheNote.ControlInit( GUIManager, Row, ( ( QUAVEVIA_Accounts )Row ).FIELD_TheNote
		                                         , ReadOnly // этот параметр отвечает за доступность для редактирования
		                                         , Manager, ( ( QUAVEVIA_Accounts )Row ).FIELD_TheNote.AllowDBNull // разрешена ли пустая ссылка
		                                         , ( ( QUAVEVIA_Accounts )Row ).FIELD_TheNote.Caption
		                                         , toolTip1
		                                         , sFieldCaptionToolTip, sFieldEditToolTip
		                                        );
			this.fieldControlTheNote.OnDataChanged += new FieldEventHandler( ctl_OnDataChanged );
			this.fieldControlTheNote.OnSetError += new System.EventHandler( this.fieldControl_OnSetError );

			FieldControls.Add( ( ( QUAVEVIA_Accounts )Row ).FIELD_TheNote.Name, this.fieldControlTheNote );
			if( documentControl_ != null )
				documentControl_.SubScribe_Field( Row, fieldControlTheNote, ( ( QUAVEVIA_Accounts )Row ).FIELD_TheNote );
			// The base runs last, once both fields are in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Удаление контрола
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Any exception skips the controls still left in the loop and reports false. The
			// dictionary is cleared only after the loop, because changing it during enumeration
			// would throw.
			bool ret = true;
			try
			{
				foreach( DictionaryEntry item in FieldControls )
				{
					FieldControlBase ctrl = ( FieldControlBase )item.Value;
					// A new delegate for the same target and method compares equal, so this
					// removes the handler attached in ControlCollectionInit.
					ctrl.OnDataChanged -= new FieldEventHandler( ctl_OnDataChanged );
					( ( Control )( QUAVEVIARowPanelMain ) ).Controls.Remove( ctrl );
					// The control is removed from the panel before it is disposed, so the panel no
					// longer holds a disposed child.
					ctrl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// Обработчик события валидации данных
		/// </summary>
		/// <returns>результат проверки данных</returns>
		override protected bool ControlCollectionValidate()
		{
			bool ret = true;
			// The && short-circuits: once AccountRef fails, TheNote is not validated.
			// AfterControlCollectionValidate runs whatever the result.
			ret = ret && fieldControlAccountRef.ValidateFieldValue();
			ret = ret && fieldControlTheNote.ValidateFieldValue();

			AfterControlCollectionValidate();

			return ret;
		}

		/// <summary>
		/// обработчик получения фокуса
		/// </summary>
		/// <param name="sender">кто инициирует событие</param>
		/// <param name="e">аргументы</param>
		private void panelMain_Enter( object sender, System.EventArgs e )
		{
			if( DesignMode )
				return;
			// Entering the panel makes this row the active item, but only at run time.
			Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this ) );
		}

		/// <summary>
		/// панель для контролов
		/// </summary>
		override protected Panel PanelMain
		{
			get
			{
				return QUAVEVIARowPanelMain;
			}
		}

		protected override void doLocalize( LocalizeParameters localizeParameters )
		{
			// The base is localized first. SummaryTemplate is set only when a row is bound.
			base.doLocalize( localizeParameters );

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( QUAVEVIA_AccountsRowControl ) );
			if( Row != null ) Row.SummaryTemplate = resources.GetString( "SummaryTemplate" );

			// The null checks let this run even if the field controls have not been created.
			if( fieldControlAccountRef != null )
			{
				fieldControlAccountRef.InterfaceResourceSet = resources;
				fieldControlAccountRef.Localize( localizeParameters );
			}
			if( fieldControlTheNote != null )
			{
				fieldControlTheNote.InterfaceResourceSet = resources;
				fieldControlTheNote.Localize( localizeParameters );
			}
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose, never on the finalizer path.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Layout is suspended while children are added. The panel fills the control and is moved
		/// to index 0 of the z-order, so it docks last and takes the space other docked controls
		/// leave.
		/// </summary>
		private void InitializeComponent()
		{
			this.QUAVEVIARowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlAccountRef = new BELLERIA.GUI.Win.Fields.FieldControlRow( this.GUIObjectManager );
			this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo( this.GUIObjectManager );
			this.QUAVEVIARowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// QUAVEVIARowPanelMain
			// 
			this.QUAVEVIARowPanelMain.AutoScroll = true;
			this.QUAVEVIARowPanelMain.Controls.Add( this.fieldControlAccountRef );
			this.QUAVEVIARowPanelMain.Controls.Add( this.fieldControlTheNote );
			this.QUAVEVIARowPanelMain.Dock = DockStyle.Fill;
			this.QUAVEVIARowPanelMain.Location = new System.Drawing.Point( 0, 0 );
			this.QUAVEVIARowPanelMain.Name = "QUAVEVIARowPanelMain";
			this.QUAVEVIARowPanelMain.Size = new System.Drawing.Size( 734, 320 );
			this.QUAVEVIARowPanelMain.TabIndex = 0;
			this.QUAVEVIARowPanelMain.Enter += new EventHandler( panelMain_Enter );
			// 
			// fieldControlAccountRef
			// 
			this.fieldControlAccountRef.AllowNull = true;
            this.fieldControlAccountRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
			this.fieldControlAccountRef.IsFieldReadOnly = false;
			this.fieldControlAccountRef.Location = new System.Drawing.Point( 20, 20 );
			this.fieldControlAccountRef.Name = "fieldControlAccountRef";
			this.fieldControlAccountRef.Row = null;
			this.fieldControlAccountRef.Size = new System.Drawing.Size( 450, 50 );
			this.fieldControlAccountRef.TabIndex = 1;
			this.fieldControlAccountRef.Value = null;
			// 
			// fieldControlTheNote
			// 
			this.fieldControlTheNote.AllowNull = true;
            this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlTheNote.IsFieldReadOnly = false;
			this.fieldControlTheNote.Location = new System.Drawing.Point( 20, 70 );
			this.fieldControlTheNote.Name = "fieldControlTheNote";
			this.fieldControlTheNote.Row = null;
			this.fieldControlTheNote.Size = new System.Drawing.Size( 450, 50 );
			this.fieldControlTheNote.TabIndex = 1;
			this.fieldControlTheNote.Value = null;


			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.QUAVEVIARowPanelMain );
			this.Name = "QUAVEVIA_AccountsRowControl";
			this.Size = new System.Drawing.Size( 734, 320 );
			this.Controls.SetChildIndex( this.QUAVEVIARowPanelMain, 0 );
			QUAVEVIARowPanelMain.ResumeLayout( false );
			this.ResumeLayout( false );

		}


		#endregion

		/// <summary>
		/// вызывается после создания контрола и инициализации данных о документе
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// перед закрытием формы для внесения изменений
		/// </summary>
		/// <param name="args">аргументы для закрытия формы</param>
		protected override void BeforeClose_CustomCode( CancelEventArgs args )
		{

		}

		/// <summary>
		/// после проверк перед закрытием формы для внесения изменений
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{

		}

		/// <summary>
		/// после создания контролов на форме подробностей
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{

		}

		/// <summary>
		/// после установки/пересоздания кнопок
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{

		}

		/// <summary>
		/// обработчик удаления строки
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{

		}

		/// <summary>
		/// обработчик добавления или изменения
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{

		}

		/// <summary>
		/// обработчик получения фокуса строкой
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{

		}

		/// <summary>
		/// обработчик до добавления или изменения строки
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
	}
}
