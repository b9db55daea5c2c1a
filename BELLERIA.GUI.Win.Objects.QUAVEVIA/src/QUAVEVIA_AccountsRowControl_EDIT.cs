/*
 * Shows one QUAVEVIA_Accounts row in edit mode as two field controls on a scrolling panel: a row
 * reference for AccountRef and a memo for TheNote. The constructor fixes the mode and struct name,
 * builds the controls and localizes them outside the designer. Init then builds a LayoutHelper,
 * which the two properties-file properties read. ControlCollectionInit binds each field control to
 * the row, hooks its events, registers it in FieldControls and may subscribe it to the document
 * control. doControlCollectionClear detaches, removes and disposes whatever FieldControls holds.
 */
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
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.QUAVEVIA;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// QUAVEVIA_AccountsRowControl_EDIT является контролом строки
	///
	/// используется для: 
	///  - отображения строки формы QUAVEVIA_Accounts в режиме редактирования
	///
	/// </summary>
	public class QUAVEVIA_AccountsRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// панель для контролов полей
		/// </summary>
		private System.Windows.Forms.Panel QUAVEVIARowPanelMain;
		/// <summary>
		/// GetFieldControl returns this control for "AccountRef"; ControlCollectionInit binds it to
		/// the row's FIELD_AccountRef.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlAccountRef;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheNote;

		/// <summary>
		/// конструктор для GUI клиента
		/// используется кода открываем форму QUAVEVIA_Accounts 
		/// </summary>
		public QUAVEVIA_AccountsRowControl_EDIT()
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
		public QUAVEVIA_AccountsRowControl_EDIT( IGUIObjectManager manager )
			: base( manager )
		{
			//Задает режиме параметры для использования в  компонентах контрола
			documentTypeMode_ = "EDIT";
			// Set in the constructor, so every instance carries the pair "EDIT" and
			// "QUAVEVIA_Accounts". Init passes the same two strings to LayoutHelper.
			documentStructName_ = "QUAVEVIA_Accounts";

			// Runs before Localize below, so the field controls that doLocalize touches already
			// exist when it runs.
			InitializeComponent();

			// запрещенная инициализация - вызывает исключение в дизайнере
			if( !DesignMode && manager != null )
			{
				// Skipped in the designer and for the parameterless constructor, which passes a
				// null manager.
				Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false ) );
			}
		}

		/// <summary>
		/// The layout language and path come from the row when one is given, otherwise from the
		/// parent collection's document.
		/// </summary>
		public override void Init( IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly )
		{
			//Инициализируем LayoutHelper данными о макетах
			if( rowToEdit == null )
			{
				// A null rowToEdit means parentRowCollection must not be null, or this line
				// throws.
				layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_Accounts", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts );
			}
			else
			{
				layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_Accounts", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts );
			}

			// layoutHelper_ is built first; propertiesFileName and propertiesFullFileName
			// dereference it and throw until Init has run.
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

		protected override string propertiesFileName
		{
			get
			{
				// Name of the settings file as LayoutHelper derives it from the type, struct name,
				// mode, language and layout path.
				return layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get
			{
				// Full path of the layout file, as opposed to the settings file name above.
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Row must be a QUAVEVIA_Accounts, or the as-cast yields null and the access throws.
		/// </summary>
		protected override void ControlCollectionSetValues( IRow Row )
		{
			this.fieldControlAccountRef.FieldValue = ( Row as QUAVEVIA_Accounts ).FIELD_AccountRef;
			// Passes the EDIT mode and struct name down to each field control along with its
			// field.
			this.fieldControlAccountRef.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlAccountRef.DocumentStructName = DocumentStructName;
			this.fieldControlTheNote.FieldValue = ( Row as QUAVEVIA_Accounts ).FIELD_TheNote;
			this.fieldControlTheNote.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlTheNote.DocumentStructName = DocumentStructName;
			// The base runs only after both field controls hold the new row's fields.
			base.ControlCollectionSetValues( Row );
		}

		public override IFieldControl GetFieldControl( string fieldName )
		{
			IFieldControl ret = null;
			// The case labels are the field names used as FieldControls keys. Any other name,
			// including null, falls through and returns null.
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
			// Row must be a QUAVEVIA_Accounts here as well.
			this.fieldControlAccountRef.ChangeField( ( Row as QUAVEVIA_Accounts ).FIELD_AccountRef, Row );
			// Each control gets its field and the changed row. AccountRef is handled before
			// TheNote, then the base.
			this.fieldControlTheNote.ChangeField( ( Row as QUAVEVIA_Accounts ).FIELD_TheNote, Row );
			base.ControlCollectionChangeValues( Row );
		}

		/// <summary>
		/// инициализация контрола
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Both tooltip pairs are looked up by key in this type's resources. A missing key
			// gives null, which is passed on as it stands.
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager( typeof( QUAVEVIA_AccountsRowControl_EDIT ) );
			string s = System.String.Empty;

			string sFieldCaptionToolTip = System.String.Empty;
			string sFieldEditToolTip = System.String.Empty;
			sFieldCaptionToolTip = resources.GetString( "fieldControlAccountRef.FieldCaptionToolTip" );
			sFieldEditToolTip = resources.GetString( "fieldControlAccountRef.FieldEditToolTip" );

			this.fieldControlAccountRef.ParentControl = this;
			// This direct cast throws InvalidCastException if Row is not a QUAVEVIA_Accounts.
			// Whether the field accepts an empty value comes from the field's AllowDBNull, and the
			// caption comes from the field.
			this.fieldControlAccountRef.ControlInit( GUIManager, Row, ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef
		                                         , ReadOnly // этот параметр отвечает за доступность для редактирования
		                                         , Manager, ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef.AllowDBNull // разрешена ли пустая ссылка
		                                         , ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef.Caption
		                                         , toolTip1
		                                         , sFieldCaptionToolTip, sFieldEditToolTip
		                                        );
			// Edits reach the base handler ctl_OnDataChanged, and errors reach
			// fieldControl_OnSetError.
			this.fieldControlAccountRef.OnDataChanged += new FieldEventHandler( ctl_OnDataChanged );
			this.fieldControlAccountRef.OnSetError += new System.EventHandler( this.fieldControl_OnSetError );

			// The key is the field's Name. doControlCollectionClear walks this map and empties it.
			FieldControls.Add( ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef.Name, this.fieldControlAccountRef );
			// The subscription is made only when Init received a document control.
			if( documentControl_ != null )
				documentControl_.SubScribe_Field( Row, fieldControlAccountRef, ( ( QUAVEVIA_Accounts )Row ).FIELD_AccountRef );

			sFieldCaptionToolTip = resources.GetString( "fieldControlTheNote.FieldCaptionToolTip" );
			sFieldEditToolTip = resources.GetString( "fieldControlTheNote.FieldEditToolTip" );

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
			// The base is called last, after both controls are registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Удаление контрола
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Returns false if any step throws. Controls handled before the failure stay removed
			// and disposed, and FieldControls is then left uncleared.
			bool ret = true;
			try
			{
				foreach( DictionaryEntry item in FieldControls )
				{
					FieldControlBase ctrl = ( FieldControlBase )item.Value;
					// Detaches the OnDataChanged handler that ControlCollectionInit attached.
					ctrl.OnDataChanged -= new FieldEventHandler( ctl_OnDataChanged );
					( ( Control )( QUAVEVIARowPanelMain ) ).Controls.Remove( ctrl );
					ctrl.Dispose();
				}
				// Cleared only after the loop, because changing the map while enumerating it would
				// throw.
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
			// && short-circuits: if AccountRef fails, TheNote is not validated. For example, false
			// && anything skips the second call.
			ret = ret && fieldControlAccountRef.ValidateFieldValue();
			ret = ret && fieldControlTheNote.ValidateFieldValue();

			// Runs whatever the result of the checks.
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
			// When focus enters the panel, this row control is announced as the active item.
			Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this ) );
		}

		/// <summary>
		/// панель для контролов
		/// </summary>
		override protected Panel PanelMain
		{
			get
			{
				// Gives the base the panel that holds the field controls.
				return QUAVEVIARowPanelMain;
			}
		}

		protected override void doLocalize( LocalizeParameters localizeParameters )
		{
			base.doLocalize( localizeParameters );
			// Resources are applied only when the parameters ask for interface localization.
			if( localizeParameters.LocalizeInterface )
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( QUAVEVIA_AccountsRowControl_EDIT ) );
				// The summary template is set only once a row is bound. During the constructor Row
				// can still be null.
				if( Row != null ) Row.SummaryTemplate = resources.GetString( "SummaryTemplate" );

				// The null checks cover localization before InitializeComponent has created the
				// controls.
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
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so only base.Dispose does work unless
			// that changes.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// The panel fills the control and scrolls. The two field controls sit at (20,20) and
		/// (20,70), each 450 by 50.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager( typeof( QUAVEVIA_AccountsRowControl_EDIT ) );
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
			this.QUAVEVIARowPanelMain.Size = new System.Drawing.Size( 734, 279 );
			this.QUAVEVIARowPanelMain.TabIndex = 4;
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
			this.fieldControlAccountRef.TabIndex = 0;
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
			this.fieldControlTheNote.TabIndex = 0;
			this.fieldControlTheNote.Value = null;


			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.QUAVEVIARowPanelMain );
			this.Name = "QUAVEVIA_AccountsRowControl_EDIT";
			this.Size = new System.Drawing.Size( 734, 320 );
			this.Controls.SetChildIndex( this.QUAVEVIARowPanelMain, 0 );
			QUAVEVIARowPanelMain.ResumeLayout( false );
			this.ResumeLayout( false );

		}


		#endregion

	}
}
