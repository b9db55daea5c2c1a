/*
 * Shows one journal-definition document in a tabbed user control with a toolbar for closing,
 * editing properties, editing rights, deleting, exporting to XML, Excel and Word, and showing a
 * report. Init checks the workplace permissions, subscribes the document through the event
 * processor, lets subscribers veto opening, appends up to two plug-in document actions, wires the
 * three child tab controls and finally raises OnOpen. When a row or collection is selected in a
 * child control, its registered actions are appended to the toolbar after the first
 * toolStripItemsCount items, and clearToolTip trims them off again. Close, delete, save and status
 * changes each raise a before-event first, and subscribers can veto it. Captions and view columns
 * come from this type's resources.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Collections.Specialized;
using System.ComponentModel;
using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Document;

using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using System.Resources;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.GUIEvents;
using static BELLERIA.GUI.Win.Common.MessageBox;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Common.ObjectRights;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.FDJournal
{
	/// <summary>
	/// FDJournal
	/// <para>Реализует интерфейс IObjectUISubscriber</para>
	/// </summary>
	public partial class FDJournalObjectControlTab : DocumentControlBase
		, IObjectUISubscriber
		, IControlLocalizable
		, IViewsInfo
	{
		#region Variables

		/// <summary>
		/// The document cast to its concrete journal type. It is set in Init only when the type
		/// check passes, and the plug-in activation, exports and report all use it.
		/// </summary>
		private BELLERIA.BLL.Objects.FDJournal.Document document_typed;

		/// <summary>
		/// Нужно использовать для общения с главной формой окна c целью указать, 
		/// что control может управлять появлением кнопок TabbedStyle
		/// </summary>
		public bool TabbedStyle { get; set; }

		/// <summary>
		/// Setting the document also reloads it into the control.
		/// </summary>
		override public IDocument Document
		{
			get
			{
				return base.Document;
			}
			set
			{
				// The base property stores the value first, so LoadDocument works on the new
				// document.
				base.Document = value;
				LoadDocument();
			}
		}

		#endregion

		#region Private

		/// <summary>
		/// Resource manager for this control's resources, created once per instance and used by the
		/// IViewsInfo methods for column captions. doLocalize creates its own manager instead of
		/// using this one.
		/// </summary>
		System.ComponentModel.ComponentResourceManager resources_local = new System.ComponentModel.ComponentResourceManager( typeof( FDJournalObjectControlTab ) );

		/// <summary>
		/// Number of toolbar items that belong to this control rather than to a selected row or
		/// collection: the 11 designer items (8 buttons and 3 separators). clearToolTip removes
		/// every item above this count. Init raises it by one for each plug-in action it adds and
		/// by 2 for the two separators it adds, so those stay when a selection changes.
		/// </summary>
		protected int toolStripItemsCount = 11;

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Chains to the manager constructor with null, so a control built this way gives its child
		/// tabs no object manager.
		/// </summary>
		public FDJournalObjectControlTab()
			: this(null)
		{
		}

		/// <summary>
		/// Workplace permissions for the current document, filled in Init when a workplace exists.
		/// While it is null, Init and AlignButtons apply no permission limits.
		/// </summary>
		private BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;

		#region EventProcessor

		/// <summary>
		/// Target of every subscribe and unsubscribe call below. Init must call initEventProcessor
		/// before SubScribe_Document so the processor has the managers and this control.
		/// </summary>
		protected FDJournalUIEvents event_processor = new FDJournalUIEvents();

		#endregion

		#endregion

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="manager">Менеджер объектов</param>
		public FDJournalObjectControlTab( GUIObjectManager manager )
		{
			// Set before InitializeComponent, because the child tab controls are built with
			// GUIObjectManager.
			GUIObjectManager_ = manager;
			// Default is true. Host forms read this to decide whether tabbed-style buttons may
			// appear.
			TabbedStyle = true;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Language changes from any tab re-localize the whole control.
			if( !this.DesignMode )
			{
				// The handlers are attached only at run time, so the designer does not react to
				// language changes.
				control_Journal.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged( control_OnLanguageChanged );
				control_JournalSrc.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged( control_OnLanguageChanged );
				control_JournalColumn.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged( control_OnLanguageChanged );
			}
		}

		/// <summary>
		/// Maps workplace icon keys to the eight designer buttons. Keys the workplace does not
		/// supply leave their buttons unchanged.
		/// </summary>
		private void setIcons( IGUIManager guiManager )
		{
			// Toolbar images are replaced only for keys the workplace supplies with a non-null
			// icon. Other buttons keep their designer images.
			if( guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null )
			{
				List<KeyValuePair<string, ToolStripButton>> pairs = new List<KeyValuePair<string,ToolStripButton>>();
				pairs.Add( new KeyValuePair<string, ToolStripButton>( "deleteicon", toolStripButtonDelete ) );
				pairs.Add( new KeyValuePair<string, ToolStripButton>( "reporticon", toolStripButtonReport ) );
				pairs.Add( new KeyValuePair<string, ToolStripButton>( "closeicon", toolStripButtonClose ) );
				pairs.Add( new KeyValuePair<string, ToolStripButton>( "xmlexporticon", toolStripButtonXMLExport ) );
				pairs.Add( new KeyValuePair<string, ToolStripButton>( "excelexporticon", toolStripButtonExportExcel ) );
				pairs.Add( new KeyValuePair<string, ToolStripButton>( "wordexporticon", toolStripButtonExportWord ) );
				pairs.Add( new KeyValuePair<string, ToolStripButton>( "propertyicon", toolStripButtonProperty ) );
				pairs.Add( new KeyValuePair<string, ToolStripButton>( "secureicon", toolStripButtonSecure ) );

				foreach( KeyValuePair<string, ToolStripButton> item in pairs )
				{
					if( guiManager.WorkPlace.ActiveIcons.ContainsKey( item.Key ) )
					{
						Icon icon = guiManager.WorkPlace.ActiveIcons[item.Key];
						if( icon != null )
						{
							// ToolStripButton needs an Image, so the workplace Icon is converted
							// to a bitmap.
							item.Value.Image = icon.ToBitmap();
						}
					}
				}
			}
		}

		/// <summary>
		/// Re-localizes this control with the child's parameters, then re-raises the event with
		/// this control as sender so listeners above it see the change as coming from here.
		/// </summary>
		private void control_OnLanguageChanged( object sender, LanguageChangedArgument e )
		{
			((IControlLocalizable)this).Localize( e.LocalizeParameters );
			(this as IControlLocalizator).Rise_OnLanguageChanged( this, e );
		}

		/// <summary>
		/// The host form closing after approval reports the document as closed.
		/// </summary>
		private void ParentForm_FormClosed( object sender, FormClosedEventArgs e )
		{
			Rise_OnClose( new DocumentArgs( document_ ) );
		}

		private void ParentForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Closing the window goes through the same before-close veto as the Close button.
			DocumentCancelArgs args = new DocumentCancelArgs( document_ );
			Rise_OnBeforeClose( args );
			// A veto from any before-close subscriber keeps the form open.
			e.Cancel = args.Cancel;
		}

		/// <summary>
		/// Runs at the end of Init, after base.Init and the child controls have set the buttons'
		/// Enabled states. The Close button is not gated. For example, an enabled Delete button
		/// with AllowDelete false ends up disabled, while a button that is already disabled stays
		/// disabled even when the permission allows it.
		/// </summary>
		protected void AlignButtons()
		{
			if( current_wp_allows != null )
			{
				// Each button keeps its current Enabled state ANDed with the workplace permission.
				// A permission can only disable a button here, never re-enable one.
				toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
				toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;

				toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
				toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
				toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;

				toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
				toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;

				documentStatusControlFDJournal.Enabled = documentStatusControlFDJournal.Enabled && current_wp_allows.AllowStatusChange;
			}
		}

		override public void Init( IGUIManager guiManager, IDocument document )
		{
			// This overload opens read-only, so Init(guiManager, doc) behaves like
			// Init(guiManager, doc, true).
			Init( guiManager, document, true );
		}

		/// <summary>
		/// Инициализация компонента
		/// <para>Идентификатор для объекта передается через document</para>
		/// </summary>
		/// <param name="document">Текущий документ</param>
		/// <param name="readOnly">Параметр, показывающий, что отображение на форме должно быть только для просмотра</param>
		/// <param name="guiManager">Управляющий элементами GUI</param>
		override public void Init( IGUIManager guiManager, IDocument document, bool readOnly )
		{
			// Icons are set before the permission check, so they are applied even when the
			// document is then refused.
			setIcons( guiManager );

			// Without a workplace, current_wp_allows keeps its earlier value, which is null on a
			// new control.
			if( guiManager.WorkPlace != null )
				current_wp_allows = guiManager.WorkPlace.GetDocumentAllows( document );

			// A document the user may not read is closed at once and the control takes itself out
			// of its parent. Nothing below runs, so the document is never subscribed or shown.
			if( current_wp_allows != null && !current_wp_allows.AllowRead )
			{
				Rise_OnClose( new DocumentArgs( document ) );
				// Assumes the control already has a parent at this point.
				this.Parent.Controls.Remove( this );
			}
			else
			{
				// Lack of write permission overrides the caller's readOnly argument.
				if( current_wp_allows != null && !current_wp_allows.AllowWrite )
				{
					readOnly = true;
				}

				// Receives readOnly after the write check may have forced it to true.
				base.Init( guiManager, document, readOnly );

				// A document of any other type leaves the control uninitialized and subscribes
				// nothing.
				if( !( document is BELLERIA.BLL.Objects.FDJournal.Document ) )
				{
					initialized_ = false;
				}
				else
				{
					document_typed = (BELLERIA.BLL.Objects.FDJournal.Document)document;

					// The processor must be initialized before SubScribe_Document forwards to it.
					initEventProcessor();
					SubScribe_Document( this, document_ );

					// Subscribers may veto opening. When they do, a non-blank reason is shown,
					// OnClose is raised and the host form is closed.
					DocumentCancelArgs beforeOpenArgs = new DocumentCancelArgs( document_ );
					// Raised after the document has been subscribed and before any toolbar items
					// or child controls are set up, so a veto leaves the tabs empty.
					Rise_OnBeforeOpen( beforeOpenArgs );

					if( beforeOpenArgs.Cancel )
					{
						if( !string.IsNullOrWhiteSpace( beforeOpenArgs.Reason ) )
						{
							// Unlike the other vetoes in this control, the open veto shows its
							// reason with the application name as caption and a warning icon.
							MessageBox.Show( beforeOpenArgs.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
						}

						// Marks the control as not initialized before OnClose and the form close
						// run, so later code can tell the open was vetoed.
						initialized_ = false;
						
						Rise_OnClose( new DocumentArgs( document_ ) );
						if( this.FindForm() != null )
							this.FindForm().Close();
					}
					else
					{
						// The host form's closing and closed events are routed to OnBeforeClose
						// and OnClose, so closing the window can be vetoed like the Close button.
						if( this.FindForm() != null )
						{
							// The handlers are attached only when the control already sits on a
							// form at Init time. A control placed on a form later does not route
							// window closing to these events.
							this.FindForm().FormClosing += new FormClosingEventHandler( ParentForm_FormClosing );
							this.FindForm().FormClosed += new FormClosedEventHandler( ParentForm_FormClosed );
						}

						// Collects the document-level actions that load, for registration under
						// "Document" further down.
						List<IGUIDocumentAction> actions = new List<IGUIDocumentAction>();

						// Leading separator between the designer buttons and the plug-in actions.
						// It is counted in the += 2 below.
						toolStrip1.Items.Add( new ToolStripSeparator() );

						IGUIDocumentAction action = null;
						// The plug-in action is optional. A failed load is ignored, and the
						// action's button and toolbar count are skipped.
						try
						{
							// The cast is inside the try, so an object of another type is treated
							// the same as a failed load.
							action = (IGUIDocumentAction)SystemUtils.GetAssembly( "BELLERIA.GUI.Win.Actions.FDJournalUpdate", "JournalUpdate" );
						}
						catch
						{
						}

						if( action != null )
						{
							actions.Add( action );

							// Add(text, image) appends a new button after the items already on the
							// toolbar and returns it.
							ToolStripItem item = toolStrip1.Items.Add( action.Name, action.GetIcon() );
							item.ToolTipText = action.Caption;
							item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
							item.Tag = action;
							item.Click += new EventHandler( documentAction_item_Click );

							// ReadOnly here is the control's state after base.Init, which is
							// already forced on when the workplace denies write.
							action.ReadOnly = ReadOnly;

							// An action that does not activate is hidden but stays on the toolbar
							// and in the count, so a selection change does not remove it.
							if( !action.IsActivate( document_typed, this ) )
							{
								item.Visible = false;
							}
							else
							{
								// A plug-in that activates may change ReadOnly, and that value is
								// kept for later action runs. Both plug-ins write readOnly_ here,
								// so when both activate the second one's value is the one kept.
								readOnly_ = action.ReadOnly;
							}

							// Counted whether visible or hidden, so clearToolTip keeps this item.
							toolStripItemsCount++;
						}


						// Reset so that a failed second load does not leave the first action in
						// the variable.
						action = null;
						try
						{
							// The second plug-in goes through the same steps as the first: load,
							// add its button, set ReadOnly, check activation and count it.
							action = (IGUIDocumentAction)SystemUtils.GetAssembly( "BELLERIA.GUI.Win.Actions.FDJournalAddSource", "FDJournalAddSource" );
						}
						catch
						{
						}

						if( action != null )
						{
							actions.Add( action );

							ToolStripItem item = toolStrip1.Items.Add( action.Name, action.GetIcon() );
							item.ToolTipText = action.Caption;
							item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
							item.Tag = action;
							item.Click += new EventHandler( documentAction_item_Click );

							action.ReadOnly = ReadOnly;

							if( !action.IsActivate( document_typed, this ) )
							{
								item.Visible = false;
							}
							else
							{
								// Overwrites any value the first plug-in wrote to readOnly_.
								readOnly_ = action.ReadOnly;
							}

							toolStripItemsCount++;
						}

						// Counts the separator added before the plug-in actions and the one added
						// just below, so clearToolTip keeps both.
						toolStripItemsCount += 2;

						// Trailing separator, so the row and collection actions appear after it.
						// Worked example: with both plug-ins loaded, the toolbar has 11 designer
						// items, 1 separator, 2 actions and 1 separator, which is 15 items, and
						// toolStripItemsCount is 11 + 1 + 1 + 2 = 15.
						toolStrip1.Items.Add( new ToolStripSeparator() );

						// Registers the loaded document-level actions under the key "Document".
						// The list may be empty when no plug-in loads.
						action_document.Add( "Document", actions );

						// Each child tab gets its own collection of the document, this control as
						// subscriber, and the readOnly value from the permission check rather than
						// readOnly_ as changed by the plug-ins. Selection events from all three
						// tabs go to Common_OnItemSelect.
						control_Journal.Init( guiManager, document_typed.JournalCollection, this, readOnly, true );
						control_Journal.OnItemSelect += new ActiveItemHandler( Common_OnItemSelect );
						control_JournalSrc.Init( guiManager, document_typed.JournalSrcCollection, this, readOnly, true );
						control_JournalSrc.OnItemSelect += new ActiveItemHandler( Common_OnItemSelect );
						control_JournalColumn.Init( guiManager, document_typed.JournalColumnCollection, this, readOnly, true );
						control_JournalColumn.OnItemSelect += new ActiveItemHandler( Common_OnItemSelect );

						// The properties tab content and the status control get the same document
						// and readOnly value.
						documentControlMain.Init( guiManager, document, readOnly );
						documentStatusControlFDJournal.Init( document, guiManager, readOnly );

						// The status handlers are attached after all child controls are set up, so
						// a status change can veto through the before-close subscribers.
						document_.OnBeforeStatusChange += new DocumentStatusCancelEvent( document__OnBeforeStatusChange );
						document_.OnStatusChange += new DocumentStatusEvent( document__OnStatusChange );

						// Only the first tab is filled at open. The other tabs load their data
						// when they are entered.
						control_Journal.ShowData();

						// Локализуем наш контрол
						Localize( new LocalizeParameters( Application.CurrentCulture, false, true, false ) );

						// Выравниваем кнопки
						AlignButtons();

						// When the "BigTabsInDocument" custom object is true, the tab headers are
						// drawn at double size. For example, a 9 pt tab font becomes 18 pt.
						if( !this.DesignMode )
						{
							// Stays false when the custom object is missing or false.
							bool bigFont = false;
							// Assumes manager_ implements IFDCustomObjects. A non-null value that
							// is not a bool throws here.
							object val = ((BELLERIA.IFDCustomObjects)manager_).CustomObject( "BigTabsInDocument" );
							if( val != null )
							{
								if( (bool)val )
								{
									bigFont = true;
								}
							}

							Font fontControl_Journal = null;
							Font fontControl_JournalSrc = null;
							Font fontControl_JournalColumn = null;
							if( bigFont )
							{
								// The child controls' fonts are saved before the tab control's
								// font changes and put back afterwards. Without this they would
								// inherit the doubled font.
								fontControl_Journal = control_Journal.Font;
								fontControl_JournalSrc = control_JournalSrc.Font;
								fontControl_JournalColumn = control_JournalColumn.Font;

								tabControlFDJournal.Font = new Font( tabControlFDJournal.Font.FontFamily, tabControlFDJournal.Font.Size * 2f, tabControlFDJournal.Font.Style );

								control_Journal.Font = fontControl_Journal;
								control_JournalSrc.Font = fontControl_JournalSrc;
								control_JournalColumn.Font = fontControl_JournalColumn;
							}
						}

						// Raised last, once the toolbar, child controls, localization and button
						// permissions are all in place.
						Rise_OnOpen( new DocumentArgs( document_ ) );
					}
				}
			}
		}

		/// <summary>
		/// Examples: with Cancel false, the before-close subscribers are asked. With Cancel true
		/// and Close true, they are still asked. With Cancel true and Close false, the method
		/// returns at once.
		/// </summary>
		private void document__OnBeforeStatusChange( object sender, DocumentStatusCancelArgs e )
		{
			// When the change is already cancelled and is not a close, there is nothing to veto.
			// Otherwise subscribers get the same before-close veto as the Close button.
			if( e.Cancel && !e.Close )
				return;

			DocumentCancelArgs args = new DocumentCancelArgs( document_ );
			Rise_OnBeforeClose( args );
			if( args.Cancel )
			{
				if( !string.IsNullOrWhiteSpace( args.Reason ) )
				{
					MessageBox.Show( args.Reason );
				}

				// Only sets Cancel to true. An earlier cancellation is never undone here.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Any status change that gets through is reported to subscribers as a close.
		/// </summary>
		private void document__OnStatusChange( object sender, DocumentStatusArgs e )
		{
			// Any completed status change is reported to subscribers as the document closing.
			Rise_OnClose( new DocumentArgs( document_ ) );
		}

		#region Events

		/// <summary>
		/// Routes a selection in a child control to the method that rebuilds the selection part of
		/// the toolbar.
		/// </summary>
		protected void Common_OnItemSelect( object sender, ActiveItemArgument e )
		{
			switch( e.ActionType )
			{
				case ActiveItemArgument.ActiveItemType.IDocumentControl:
					SetDocumentControl();
					break;

				case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
					IRowCollectionControl rowControl = (IRowCollectionControl)e.ActionObject;
					SetRowCollection( rowControl );
					// Processes pending window messages so the rebuilt toolbar is painted before
					// the handler returns.
					Application.DoEvents();
					break;

				case ActiveItemArgument.ActiveItemType.IRowControl:
					IRowControl row_control = (IRowControl)e.ActionObject;
					SetRow( row_control );
					Application.DoEvents();
					break;

				// An unknown selection type drops every selection action and keeps the fixed and
				// document-level items.
				default:
					clearToolTip();
					break;
			}
		}

		/// <summary>
		/// Keeps last_row and last_row_control as the current row selection and rebuilds the row
		/// actions only on a change of row type. Trace: selecting a row of type A adds A's actions.
		/// Selecting another A row adds nothing but updates last_row. Selecting a row of type B
		/// clears A's actions and adds B's.
		/// </summary>
		private void SetRow( IRowControl row_control )
		{
			if( row_control == null )
			{
				clearToolTip();
				// A null row clears the row selection state but leaves last_row_collection as it
				// was.
				last_row = null;
				last_row_control = null;
			}
			else
			{
				// Moving from a collection selection to a row selection clears the collection's
				// actions from the toolbar.
				if( last_row_collection != null )
					clearToolTip();

				// A row selection replaces any collection selection.
				last_row_collection = null;
				last_row_collection_control = null;

				// Row actions are rebuilt only when the row type changes. Selecting another row of
				// the same type keeps the existing buttons.
				if( last_row != null )
					if( last_row.TypeName != row_control.Row.TypeName )
					{
						clearToolTip();
						last_row_collection = null;
					}

				// When no row actions are registered, last_row and last_row_control are not
				// updated.
				if( action_row.Count > 0 )
				{
					// Actions are added only when the type has registered actions and differs from
					// the previous row's type, which prevents duplicate buttons when rows of the
					// same type are selected.
					if( action_row.ContainsKey( row_control.Row.TypeName )
					 && ( last_row == null || last_row.TypeName != row_control.Row.TypeName )
					)
					{
						foreach( IGUIRowAction action in action_row[row_control.Row.TypeName] )
						{
							ToolStripItem item = toolStrip1.Items.Add( action.Name, action.GetIcon() );
							item.ToolTipText = action.Caption;
							item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
							item.Tag = action;
							item.Click += new EventHandler( rowAction_item_Click );

							// The item stays on the toolbar even when hidden, and clearToolTip
							// removes it with the rest.
							if( !action.IsActivate( row_control.Row, row_control ) )
							{
								item.Visible = false;
							}
						}
					}

					// last_row is what the row action's click handler passes to the action.
					last_row = row_control.Row;
					last_row_control = row_control;
				}
			}
		}

		/// <summary>
		/// The action is initialized again on each click with the current document and readOnly_,
		/// so a change in readOnly_ made by a plug-in during Init applies here.
		/// </summary>
		private void documentAction_item_Click( object sender, EventArgs e )
		{
			ToolStripItem item = (ToolStripItem)sender;
			IGUIDocumentAction action = (IGUIDocumentAction)item.Tag;

			if( action == null )
				return;

			// DialogStyle is set to false before each run, for every action kind handled here.
			action.DialogStyle = false;
			action.Init( guiManager_, manager_, Document, this, readOnly_ );
			action.RunAction();

			// An action that sets CloseEvent closes the document through the normal Close path,
			// including the before-close veto.
			if( action.CloseEvent )
			{
				toolStripButtonClose_Click( this, new EventArgs() );
			}
		}

		private void rowCollectionAction_item_Click( object sender, EventArgs e )
		{
			ToolStripItem item = (ToolStripItem)sender;
			IGUIRowCollectionAction action = (IGUIRowCollectionAction)item.Tag;

			if( action == null )
				return;

			action.DialogStyle = false;
			// Passes the last selected collection and its control, with null in the row argument.
			action.Init( guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_ );
			action.RunAction();

			if( action.CloseEvent )
			{
				toolStripButtonClose_Click( this, new EventArgs() );
			}
		}

		private void rowAction_item_Click( object sender, EventArgs e )
		{
			ToolStripItem item = (ToolStripItem)sender;
			IGUIRowAction action = (IGUIRowAction)item.Tag;

			if( action == null )
				return;

			action.DialogStyle = false;
			// Uses the row and control remembered by SetRow, not the clicked item, as the action's
			// target.
			action.Init( guiManager_, manager_, last_row, last_row_control, readOnly_ );
			action.RunAction();

			if( action.CloseEvent )
			{
				toolStripButtonClose_Click( this, new EventArgs() );
			}
		}

		/// <summary>
		/// Worked example: with toolStripItemsCount 15 and three row actions added, the toolbar
		/// holds 18 items. The loop removes the items at indexes 17, 16 and 15 and stops at 15.
		/// </summary>
		private void clearToolTip()
		{
			// Items are removed from the end until the count drops back to toolStripItemsCount.
			// This works only while selection actions are always appended after the fixed and
			// document-level items.
			while( toolStrip1.Items.Count > toolStripItemsCount )
			{
				ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count - 1];
				// Only row-action items get their handler detached. Collection and document action
				// items are just removed.
				if( item.Tag is IGUIRowAction )
				{
					// A new delegate for the same method and target equals the one added, so this
					// removal detaches the handler.
					item.Click -= new EventHandler( rowAction_item_Click );
				}
				toolStrip1.Items.Remove( item );
			}
		}

		/// <summary>
		/// Keeps last_row_collection as the current collection selection and adds that collection
		/// type's actions. A null argument clears the toolbar and both the row and the collection
		/// selection.
		/// </summary>
		private void SetRowCollection( IRowCollectionControl row_collection_control )
		{
			if( row_collection_control == null )
			{
				clearToolTip();
				last_row_collection = null;
				last_row = null;
			}
			else
			{
				if( last_row_collection != null )
				{
					// Reselecting the same collection returns early, so its actions are not added
					// a second time.
					if( !last_row_collection.Equals( row_collection_control.RowCollection ) )
					{
						clearToolTip();
						last_row_collection = null;
					}
					else
						return;
				}
				else if( last_row != null )
				{
					// Moving from a row selection to a collection selection removes the row
					// actions.
					clearToolTip();
				}

				last_row = null;
				last_row_collection = row_collection_control.RowCollection;
				last_row_collection_control = row_collection_control;

				if( action_rowcollection.Count > 0 )
				{
					// Looked up by the collection control's TypeName, whereas SetRow looks up by
					// the row's TypeName.
					if( action_rowcollection.ContainsKey( row_collection_control.TypeName ) )
					{
						foreach( IGUIRowCollectionAction action in action_rowcollection[row_collection_control.TypeName] )
						{
							ToolStripItem item = toolStrip1.Items.Add( action.Name, action.GetIcon() );
							item.ToolTipText = action.Caption;
							item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
							item.Tag = action;
							item.Click += new EventHandler( rowCollectionAction_item_Click );

							if( !action.IsActivate( row_collection_control.RowCollection, row_collection_control ) )
							{
								item.Visible = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Selecting the document control leaves the toolbar and selection state as they are.
		/// </summary>
		private void SetDocumentControl()
		{
		}

		#endregion

		#region Other

		/// <summary>
		/// Entering a tab clears both row and collection selection and their toolbar actions before
		/// the tab's data is shown.
		/// </summary>
		private void tabPageJournal_Enter( object sender, EventArgs e )
		{
			// Clears the row first and then the collection, so both selection states and all
			// selection actions are gone before the tab's data is shown.
			SetRow( null );
			SetRowCollection( null );

			control_Journal.ShowData( true );
		}

		private void tabPageJournalSrc_Enter( object sender, EventArgs e )
		{
			// Same steps as the journal tab, for the sources tab.
			SetRow( null );
			SetRowCollection( null );

			control_JournalSrc.ShowData( true );
		}

		private void tabPageJournalColumn_Enter( object sender, EventArgs e )
		{
			// Same steps as the journal tab, for the columns tab.
			SetRow( null );
			SetRowCollection( null );

			control_JournalColumn.ShowData( true );
		}

		private void documentControlMain_OnSave( object sender, CancelEventArgs e )
		{
			// Subscribers may veto the save; a non-blank reason is shown. OnSave is raised only
			// when SaveDocumentDefinition reports success.
			DocumentCancelArgs noSaveArgs = new DocumentCancelArgs( document_ );
			// The veto is checked before SaveDocumentDefinition, so a vetoed save does not reach
			// the document. The handler's own CancelEventArgs is left untouched.
			Rise_OnBeforeSave( noSaveArgs );
			if( noSaveArgs.Cancel )
			{
				if( !string.IsNullOrWhiteSpace( noSaveArgs.Reason ) )
				{
					MessageBox.Show( noSaveArgs.Reason );
				}
				return;
			}

			// OnSave is raised only when SaveDocumentDefinition returns true.
			if( document_.SaveDocumentDefinition() )
			{
				Rise_OnSave( new DocumentArgs( document_ ) );
			}
		}

		private void toolStripButtonDelete_Click( object sender, EventArgs e )
		{
			// The veto comes first, then the user confirms. OnDelete is raised only when the
			// manager reports the delete succeeded.
			DocumentCancelArgs cancelArgs = new DocumentCancelArgs( document_ );
			Rise_OnBeforeDelete( cancelArgs );
			if( cancelArgs.Cancel )
			{
				if( !string.IsNullOrWhiteSpace( cancelArgs.Reason ) )
				{
					MessageBox.Show( cancelArgs.Reason );
				}
				return;
			}

			// Only an answer of No stops here. Yes goes on to the manager delete.
			if( MessageBox.Show( string.Format( Resource.MESSAGE_DELETE, document_.Summary ), Resource.CAPTION_DELETE, MessageBoxButtons.YesNo ) == DialogResult.No )
				return;

			// The manager deletes by type name and ID, so the delete targets the stored document.
			if( manager_.DocumentDelete( document_.TypeName, document_.DocumentID ) )
			{
				Rise_OnDelete( new DocumentArgs( document_ ) );
			}
		}

		private void toolStripButtonClose_Click( object sender, EventArgs e )
		{
			DocumentCancelArgs cancelArgs = new DocumentCancelArgs( document_ );
			Rise_OnBeforeClose( cancelArgs );
			if( cancelArgs.Cancel )
			{
				if( !string.IsNullOrWhiteSpace( cancelArgs.Reason ) )
				{
					MessageBox.Show( cancelArgs.Reason );
				}
				return;
			}

			// Only raises OnClose. Closing the host form is left to the subscribers.
			Rise_OnClose( new DocumentArgs( document_ ) );
		}

		private void toolStripButtonProperty_Click( object sender, EventArgs e )
		{
			// CheckOnClick makes this a toggle. Checked puts the document properties tab in first
			// place and selects it. Unchecked removes it.
			if( toolStripButtonProperty.Checked )
			{
				// Inserting at index 0 shifts the other tabs. For example, while properties are
				// shown the journal tab is at index 1, not 0.
				tabControlFDJournal.TabPages.Insert( 0, tabPageDocument );
				tabControlFDJournal.SelectedIndex = 0;
			}
			else
			{
				tabControlFDJournal.TabPages.Remove( tabPageDocument );
			}
		}

		private void toolStripButtonXMLExport_Click( object sender, EventArgs e )
		{
			// The save dialog is shared by the three exports, so each export sets every option
			// again before showing it.
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xml";
			saveFileDialogMain.Filter = Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// Default file name is the type name and document ID, for example "FDJournal_42.xml".
			saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";

			if( saveFileDialogMain.ShowDialog() == DialogResult.OK )
			{
				try
				{
					// LoadAll runs before export so the XML holds all of the document's data. Load
					// and save errors are shown to the user, not thrown.
					document_typed.LoadAll();
					this.Document.SaveXML( saveFileDialogMain.FileName );
				}
				catch( Exception ex )
				{
					MessageBox.Show( ex.Message );
				}
			}
		}

		private void toolStripButtonExportExcel_Click( object sender, EventArgs e )
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xls";
			saveFileDialogMain.Filter = Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// An empty FileName makes the user type a name. AddExtension then adds ".xls" when the
			// name has no extension.
			saveFileDialogMain.FileName = "";

			if( saveFileDialogMain.ShowDialog() == DialogResult.OK )
			{
				try
				{
					Report report = new Report();
					List<BELLERIA.BLL.Objects.FDJournal.Document> documents = new List<BELLERIA.BLL.Objects.FDJournal.Document>();
					document_typed.LoadAll();
					documents.Add( document_typed );
					// Arguments: the document, the embedded report definition name, the report's
					// dataset name, and the list that fills that dataset.
					report.Init( document_typed, "FD.GUI.Win.Objects.FDJournal.Report.FDJournalReport.rdlc", "DSFDJournal", documents );

					// The RDLC report is rendered to Excel bytes in memory and written to the
					// chosen file. The file is then opened with its associated program; a failure
					// to launch is ignored.
					MemoryStream bs = new MemoryStream(
						report.ReportViewer.LocalReport.Render( "Excel" )
					);
					// File.Create replaces an existing file. The dialog has already asked before
					// overwriting.
					FileStream file = File.Create( saveFileDialogMain.FileName );
					bs.WriteTo( file );
					file.Close();
					bs.Close();

					Process process = new Process();
					process.StartInfo.FileName = saveFileDialogMain.FileName;
					// With UseShellExecute, the file is opened with the program associated with
					// its extension.
					process.StartInfo.UseShellExecute = true;
					try
					{
						process.Start();
					}
					catch
					{
					}
				}
				catch( Exception ex )
				{
					MessageBox.Show( ex.Message );
				}
			}
		}

		private void toolStripButtonExportWord_Click( object sender, EventArgs e )
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "doc";
			saveFileDialogMain.Filter = Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// As in the Excel export, the name is cleared and ".doc" is added when missing.
			saveFileDialogMain.FileName = "";

			if( saveFileDialogMain.ShowDialog() == DialogResult.OK )
			{
				try
				{
					Report report = new Report();
					List<BELLERIA.BLL.Objects.FDJournal.Document> documents = new List<BELLERIA.BLL.Objects.FDJournal.Document>();
					document_typed.LoadAll();
					documents.Add( document_typed );
					report.Init( document_typed, "FD.GUI.Win.Objects.FDJournal.Report.FDJournalReport.rdlc", "DSFDJournal", documents );

					// Same flow as the Excel export, rendered in Word format.
					MemoryStream bs = new MemoryStream(
						report.ReportViewer.LocalReport.Render( "Word" )
					);
					FileStream file = File.Create( saveFileDialogMain.FileName );
					bs.WriteTo( file );
					file.Close();
					bs.Close();

					Process process = new Process();
					process.StartInfo.FileName = saveFileDialogMain.FileName;
					process.StartInfo.UseShellExecute = true;
					try
					{
						process.Start();
					}
					catch
					{
					}
				}
				catch( Exception ex )
				{
					MessageBox.Show( ex.Message );
				}
			}
		}

		/// <summary>
		/// The document is loaded in full and the report is shown modally. Errors here are not
		/// caught as they are in the exports.
		/// </summary>
		private void toolStripButtonReport_Click( object sender, EventArgs e )
		{
			// The report is built from a one-element list holding this fully loaded document.
			Report report = new Report();
			List<BELLERIA.BLL.Objects.FDJournal.Document> documents = new List<BELLERIA.BLL.Objects.FDJournal.Document>();
			document_typed.LoadAll();
			documents.Add( document_typed );
			report.Init( document_typed, "FD.GUI.Win.Objects.FDJournal.Report.FDJournalReport.rdlc", "DSFDJournal", documents );
			report.ShowDialog();
		}

		private void toolStripButtonSecure_Click( object sender, EventArgs e )
		{
			// The rights editor opens only when the document's permissions have ACL set.
			if( document_.Permissions.ACL )
			{
				// The editor gets the document, the host form as owner and the document type name.
				FormDesignerProvider f = new FormDesignerProvider( document_, FindForm(), document_.TypeName );
				f.Run();
			}
		}

		#endregion

		#region Pieces

		/// <summary>
		/// Создает и возвращает экземпляр объекта, связанного со строкой документа.
		/// </summary>
		/// <param name="name">Имя пояснения.</param>
		/// <returns>Созданный объект для строки документа.</returns>
		public override IRowControl GetPieceRowControl( string name )
		{
			// Each of the four known part names gets a new row control instance on each call.
			IRowControl result = null;

			// Known part names get their own row controls. Any other name falls back to the base
			// class, which may return null.
			switch( name )
			{
				case "Journal":
					result = new JournalRowControl();
					break;
				case "JournalSrc":
					result = new JournalSrcRowControl();
					break;
				case "JournalColumn":
					result = new JournalColumnRowControl();
					break;
				case "JColumnSource":
					result = new JColumnSourceRowControl();
					break;
			}

			if( result == null )
			{
				// Unknown names, and known names whose result is null, fall back to the base
				// class.
				result = base.GetPieceRowControl( name );
			}

			// Language changes raised by a row control re-localize this whole control and are
			// passed on to its own subscribers.
			if( result is IControlLocalizator )
			{
				( result as IControlLocalizator ).OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged( result_OnLanguageChanged );
			}

			// May be null when neither the switch nor the base class knows the name.
			return result;
		}

		/// <summary>
		/// Same handling as control_OnLanguageChanged, for row controls built by
		/// GetPieceRowControl.
		/// </summary>
		private void result_OnLanguageChanged( object sender, LanguageChangedArgument e )
		{
			((IControlLocalizable)this).Localize( e.LocalizeParameters );
			(this as IControlLocalizator).Rise_OnLanguageChanged( this, e );
		}
		#endregion

		/// <summary>
		/// Gives the event processor the object manager, the GUI manager and this control. Init
		/// calls it before the first subscription.
		/// </summary>
		protected void initEventProcessor()
		{
			event_processor.Init( manager_, guiManager_, this );
		}

		#region IObjectUISubscriber Members

		/// <summary>
		/// This method and the seven below only forward to event_processor, so subscription
		/// behavior depends on FDJournalUIEvents alone.
		/// </summary>
		override public void SubScribe_Document( IDocumentControl documentControl, IDocument document )
		{
			event_processor.SubScribe_Document( documentControl, document );
		}

		override public void UnSubScribe_Document( IDocumentControl documentControl, IDocument document )
		{
			event_processor.UnSubScribe_Document( documentControl, document );
		}

		override public void SubScribe_Field( IRow row, IFieldControl fieldControl, IField field )
		{
			event_processor.SubScribe_Field( row, fieldControl, field );
		}

		override public void SubScribe_RowCollectionControl( IRowCollection rowCollection, IRowCollectionControl rowControl )
		{
			event_processor.SubScribe_RowCollectionControl( rowCollection, rowControl );
		}

		override public void SubScribe_RowControl( IRow row, IRowControl rowControl )
		{
			event_processor.SubScribe_RowControl( row, rowControl );
		}

		override public void UnSubScribe_Field( IRow row, IFieldControl fieldControl, IField field )
		{
			event_processor.UnSubScribe_Field( row, fieldControl, field );
		}

		override public void UnSubScribe_RowCollectionControl( IRowCollection rowCollection, IRowCollectionControl rowControl )
		{
			event_processor.UnSubScribe_RowCollectionControl( rowCollection, rowControl );
		}

		override public void UnSubScribe_RowControl( IRow row, IRowControl rowControl )
		{
			event_processor.UnSubScribe_RowControl( row, rowControl );
		}

		#endregion

		#region IControlLocalizable Members

		/// <summary>
		/// The interface part, which covers captions, tab and button texts and the window title,
		/// runs only when LocalizeInterface is set. The child controls are localized in every case.
		/// </summary>
		override protected void doLocalize( LocalizeParameters localizeParameters )
		{
			if( localizeParameters.LocalizeInterface )
			{
				// The caption map is rebuilt on each interface localization. Only the en-US and
				// ru-RU cultures fill it, so for other cultures it stays empty.
				typeNameCaption_.Clear();

				// The en-US and ru-RU branches add the same four captions from the same encoded
				// strings.
				if( System.Windows.Forms.Application.CurrentCulture.Name == "en-US" )
				{
					typeNameCaption_.Add("Journal", SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7"));
					typeNameCaption_.Add("JournalSrc", SystemUtils.StringFromBase64String("0JjRgdGC0L7Rh9C90LjQutC4INC20YPRgNC90LDQu9Cw"));
					typeNameCaption_.Add("JournalColumn", SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60Lgg0LbRg9GA0L3QsNC70LA="));
					typeNameCaption_.Add("JColumnSource", SystemUtils.StringFromBase64String("0KHQvtGB0YLQsNCyINC60L7Qu9C+0L3QutC4"));
				}

				if( System.Windows.Forms.Application.CurrentCulture.Name == "ru-RU" )
				{
					typeNameCaption_.Add("Journal", SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7"));
					typeNameCaption_.Add("JournalSrc", SystemUtils.StringFromBase64String("0JjRgdGC0L7Rh9C90LjQutC4INC20YPRgNC90LDQu9Cw"));
					typeNameCaption_.Add("JournalColumn", SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60Lgg0LbRg9GA0L3QsNC70LA="));
					typeNameCaption_.Add("JColumnSource", SystemUtils.StringFromBase64String("0KHQvtGB0YLQsNCyINC60L7Qu9C+0L3QutC4"));
				}

				// A fresh resource manager for the same type, separate from resources_local.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FDJournalObjectControlTab ) );

				// The status control gets this control's resources to look up its own captions.
				documentStatusControlFDJournal.StatusControlResource = resources;

				// ApplyResources sets each control's localized properties from resource entries
				// prefixed with the given name, for the culture in effect.
				resources.ApplyResources( tabPageJournal, "tabPageJournal" );
				resources.ApplyResources( tabPageJournalSrc, "tabPageJournalSrc" );
				resources.ApplyResources( tabPageJournalColumn, "tabPageJournalColumn" );
				resources.ApplyResources( toolStrip1, "toolStrip1" );
				resources.ApplyResources( toolStripSeparator1, "toolStripSeparator1" );
				resources.ApplyResources( toolStripSeparator2, "toolStripSeparator2" );
				resources.ApplyResources( toolStripSeparator3, "toolStripSeparator3" );
				resources.ApplyResources( this.toolStripButtonClose, "toolStripButtonClose" );
				resources.ApplyResources( this.toolStripButtonProperty, "toolStripButtonProperty" );
				resources.ApplyResources( this.toolStripButtonSecure, "toolStripButtonSecure" );
				resources.ApplyResources( this.toolStripButtonDelete, "toolStripButtonDelete" );
				resources.ApplyResources( this.toolStripButtonXMLExport, "toolStripButtonXMLExport" );
				resources.ApplyResources( this.toolStripButtonExportExcel, "toolStripButtonExportExcel" );
				resources.ApplyResources( this.toolStripButtonExportWord, "toolStripButtonExportWord" );
				resources.ApplyResources( this.toolStripButtonReport, "toolStripButtonReport" );
				resources.ApplyResources( this.tabPageDocument, "tabPageDocument" );

				// The window title uses the "$this.Text" resource as a format string with the
				// document summary. With no such resource, the summary alone is used. Errors here
				// are ignored so localization still finishes.
				try
				{
					Form parentForm = FindForm();
					if( parentForm != null )
					{
						// GetString returns null when the key is missing, and IsNullOrWhiteSpace
						// covers that case.
						string text = resources.GetString( "$this.Text" );
						if( !string.IsNullOrWhiteSpace( text ) )
							parentForm.Text = string.Format( text, Document.Summary );
						else
							parentForm.Text = Document.Summary;
					}
				}
				catch
				{
				}
			}

			((IControlLocalizable)documentStatusControlFDJournal).Localize( localizeParameters );
			((IControlLocalizable)documentControlMain).Localize( localizeParameters );

			// The three child tabs are localized last, with the same parameters.
			control_Journal.Localize( localizeParameters );
			control_JournalSrc.Localize( localizeParameters );
			control_JournalColumn.Localize( localizeParameters );
		}

		#endregion

		#region IViewsInfo Members

		/// <summary>
		/// StringDictionary keys are case-insensitive and Add throws on a duplicate key, so a
		/// view's extra columns must not repeat a common key. Worked count: any view gets 6 common
		/// columns, and "viewJournal" gets 6 + 5 = 11.
		/// </summary>
		StringDictionary IViewsInfo.GetViewColumns( string ViewName )
		{
			StringDictionary columns = new StringDictionary();
			// ROWVIEW.

			columns.Add( "Document_Name", resources_local.GetString( "ROWVIEW.DOCUMENT_NAME" ) );
			columns.Add( "Document_Description", resources_local.GetString( "ROWVIEW.DOCUMENT_DESCRIPTION" ) );
			columns.Add( "Document_StatusName", resources_local.GetString( "ROWVIEW.DOCUMENT_STATUS_NAME" ) );
			columns.Add( "Row_Description", resources_local.GetString( "ROWVIEW.ROW_BRIEF_PRIMARY" ) );
			columns.Add( "Created", resources_local.GetString( "ROWVIEW.ROW_CREATED" ) );
			columns.Add( "Changed", resources_local.GetString( "ROWVIEW.ROW_CHANGED" ) );

			// Only "viewJournal" adds extra columns. Any other view name gets just the common set.
			switch( ViewName )
			{
				case "viewJournal":
					columns.Add( "TheComment", resources_local.GetString( "viewJournal.ViewColumnCaption.TheComment" ) );
					columns.Add( "the_Alias", resources_local.GetString( "viewJournal.ViewColumnCaption.the_Alias" ) );
					columns.Add( "TheType", resources_local.GetString( "viewJournal.ViewColumnCaption.TheType" ) );
					columns.Add( "Name", resources_local.GetString( "viewJournal.ViewColumnCaption.Name" ) );
					columns.Add( "DefaultFilter", resources_local.GetString( "viewJournal.ViewColumnCaption.DefaultFilter" ) );
					break;

			}
			return columns;
		}

		/// <summary>
		/// Worked counts: 11 common columns, so "Journal" gives 16, "JournalSrc" 17,
		/// "JournalColumn" 19 and "JColumnSource" 13. "JournalColumn" adds its own "Name" caption
		/// key, separate from the journal's.
		/// </summary>
		StringDictionary IViewsInfo.GetDefaultColumns( string PartName )
		{
			StringDictionary columns = new StringDictionary();
			// ROWVIEW.
			columns.Add( "DocumentID", resources_local.GetString( "ROWVIEW.DOCUMENT_ID" ) );
			columns.Add( "Document_TypeName", resources_local.GetString( "ROWVIEW.DOCUMENT_TYPENAME" ) );
			columns.Add( "Document_Name", resources_local.GetString( "ROWVIEW.DOCUMENT_NAME" ) );
			columns.Add( "Document_Description", resources_local.GetString( "ROWVIEW.DOCUMENT_DESCRIPTION" ) );
			columns.Add( "Document_StatusName", resources_local.GetString( "ROWVIEW.DOCUMENT_STATUS_NAME" ) );
			columns.Add( "Document_StatusID", resources_local.GetString( "ROWVIEW.DOCUMENT_STATUSID" ) );
			columns.Add( "RowID", resources_local.GetString( "ROWVIEW.ROW_ID_PRIMARY" ) );
			columns.Add( "Row_TypeName", resources_local.GetString( "ROWVIEW.ROW_TYPENAME_PRIMARY" ) );
			columns.Add( "Row_Description", resources_local.GetString( "ROWVIEW.ROW_BRIEF_PRIMARY" ) );
			columns.Add( "Created", resources_local.GetString( "ROWVIEW.ROW_CREATED" ) );
			columns.Add( "Changed", resources_local.GetString( "ROWVIEW.ROW_CHANGED" ) );

			// Part names match those in GetPieceRowControl. Unknown parts get just the common
			// columns.
			switch( PartName )
			{
				case "Journal":
					columns.Add( "TheComment", resources_local.GetString( "viewJournal.ViewColumnCaption.TheComment" ) );
					columns.Add( "the_Alias", resources_local.GetString( "viewJournal.ViewColumnCaption.the_Alias" ) );
					columns.Add( "TheType", resources_local.GetString( "viewJournal.ViewColumnCaption.TheType" ) );
					columns.Add( "Name", resources_local.GetString( "viewJournal.ViewColumnCaption.Name" ) );
					columns.Add( "DefaultFilter", resources_local.GetString( "viewJournal.ViewColumnCaption.DefaultFilter" ) );
					break;
				case "JournalSrc":
					columns.Add( "OnRun", resources_local.GetString( "JournalSrc_DefView.ViewColumnCaption.OnRun" ) );
					columns.Add( "PartView", resources_local.GetString( "JournalSrc_DefView.ViewColumnCaption.PartView" ) );
					columns.Add( "OpenMode", resources_local.GetString( "JournalSrc_DefView.ViewColumnCaption.OpenMode" ) );
					columns.Add( "TheDefaultFilter", resources_local.GetString( "JournalSrc_DefView.ViewColumnCaption.TheDefaultFilter" ) );
					columns.Add( "ViewAlias", resources_local.GetString( "JournalSrc_DefView.ViewColumnCaption.ViewAlias" ) );
					columns.Add( "DocumentState", resources_local.GetString( "JournalSrc_DefView.ViewColumnCaption.DocumentState" ) );
					break;
				case "JournalColumn":
					columns.Add( "ColumnAlignment", resources_local.GetString( "JournalColumn_DefView.ViewColumnCaption.ColumnAlignment" ) );
					columns.Add( "GroupAggregation", resources_local.GetString( "JournalColumn_DefView.ViewColumnCaption.GroupAggregation" ) );
					columns.Add( "sequence", resources_local.GetString( "JournalColumn_DefView.ViewColumnCaption.sequence" ) );
					columns.Add( "SrcPartView", resources_local.GetString( "JournalColumn_DefView.ViewColumnCaption.SrcPartView" ) );
					columns.Add( "Caption", resources_local.GetString( "JournalColumn_DefView.ViewColumnCaption.Caption" ) );
					columns.Add( "ColSort", resources_local.GetString( "JournalColumn_DefView.ViewColumnCaption.ColSort" ) );
					columns.Add( "Name", resources_local.GetString( "JournalColumn_DefView.ViewColumnCaption.Name" ) );
					columns.Add( "ViewField", resources_local.GetString( "JournalColumn_DefView.ViewColumnCaption.ViewField" ) );
					break;
				case "JColumnSource":
					columns.Add( "SrcPartView", resources_local.GetString( "JColumnSource_DefView.ViewColumnCaption.SrcPartView" ) );
					columns.Add( "ViewField", resources_local.GetString( "JColumnSource_DefView.ViewColumnCaption.ViewField" ) );
					break;
			}
			return columns;
		}

		/// <summary>
		/// Returns the 11 common columns plus the 5 journal columns, 16 entries in total, whatever
		/// view is asked for.
		/// </summary>
		StringDictionary IViewsInfo.GetDocumentViewColumns()
		{
			StringDictionary columns = new StringDictionary();
			// ROWVIEW.

			columns.Add( "DocumentID", resources_local.GetString( "ROWVIEW.DOCUMENT_ID" ) );
			columns.Add( "Document_TypeName", resources_local.GetString( "ROWVIEW.DOCUMENT_TYPENAME" ) );
			columns.Add( "Document_Name", resources_local.GetString( "ROWVIEW.DOCUMENT_NAME" ) );
			columns.Add( "Document_Description", resources_local.GetString( "ROWVIEW.DOCUMENT_DESCRIPTION" ) );
			columns.Add( "Document_StatusName", resources_local.GetString( "ROWVIEW.DOCUMENT_STATUS_NAME" ) );
			columns.Add( "Document_StatusID", resources_local.GetString( "ROWVIEW.DOCUMENT_STATUSID" ) );
			columns.Add( "RowID", resources_local.GetString( "ROWVIEW.ROW_ID_PRIMARY" ) );
			columns.Add( "Row_TypeName", resources_local.GetString( "ROWVIEW.ROW_TYPENAME_PRIMARY" ) );
			columns.Add( "Row_Description", resources_local.GetString( "ROWVIEW.ROW_BRIEF_PRIMARY" ) );
			columns.Add( "Created", resources_local.GetString( "ROWVIEW.ROW_CREATED" ) );
			columns.Add( "Changed", resources_local.GetString( "ROWVIEW.ROW_CHANGED" ) );

			// Document-view captions use the "DOCUMENTVIEW." resource keys, apart from the
			// row-view keys.
			columns.Add( "TheComment", resources_local.GetString( "DOCUMENTVIEW.viewJournal.ViewColumnCaption.TheComment" ) );
			columns.Add( "the_Alias", resources_local.GetString( "DOCUMENTVIEW.viewJournal.ViewColumnCaption.the_Alias" ) );
			columns.Add( "TheType", resources_local.GetString( "DOCUMENTVIEW.viewJournal.ViewColumnCaption.TheType" ) );
			columns.Add( "Name", resources_local.GetString( "DOCUMENTVIEW.viewJournal.ViewColumnCaption.Name" ) );
			columns.Add( "DefaultFilter", resources_local.GetString( "DOCUMENTVIEW.viewJournal.ViewColumnCaption.DefaultFilter" ) );

			return columns;
		}

		#endregion

		/// <summary>
		/// Clicking the tab strip repeats the enter logic for the selected tab. It does not depend
		/// on focus moving, which Enter needs.
		/// </summary>
		private void tabControlFDJournal_Click( object sender, EventArgs e )
		{
			// Assumes a tab is selected. With no tabs, SelectedTab is null and this line throws.
			if( tabControlFDJournal.SelectedTab.Equals( tabPageJournal ) )
			{
				// The three checks are independent, but since the pages differ at most one
				// matches. With the properties tab selected, none runs.
				tabPageJournal_Enter( sender, e );
			}
			if( tabControlFDJournal.SelectedTab.Equals( tabPageJournalSrc ) )
			{
				tabPageJournalSrc_Enter( sender, e );
			}
			if( tabControlFDJournal.SelectedTab.Equals( tabPageJournalColumn ) )
			{
				tabPageJournalColumn_Enter( sender, e );
			}
		}

	}
	public partial class FDJournalObjectControlTab
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when called from Dispose rather than
			// from a finalizer.
			if( disposing )
			{
				if( components != null )
				{
					// Disposes the components the designer registered in this container.
					components.Dispose();
				}
			}
			// The base class disposes the child controls and does its own cleanup.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDJournalObjectControlTab));
			this.panelTop = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonProperty = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonXMLExport = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonExportExcel = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonExportWord = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSecure = new System.Windows.Forms.ToolStripButton();
			this.documentStatusControlFDJournal = new DocumentStatusControl();
			this.panelFDJournal = new System.Windows.Forms.Panel();
			this.tabControlFDJournal = new System.Windows.Forms.TabControl();
			this.tabPageDocument = new System.Windows.Forms.TabPage();
			this.documentControlMain = new DocumentControl();
			this.tabPageJournal = new System.Windows.Forms.TabPage();
			this.control_Journal = new BELLERIA.GUI.Win.Objects.FDJournal.JournalControlTab(base.GUIObjectManager, this);
			this.tabPageJournalSrc = new System.Windows.Forms.TabPage();
			this.control_JournalSrc = new BELLERIA.GUI.Win.Objects.FDJournal.JournalSrcControlTab(base.GUIObjectManager, this);
			this.tabPageJournalColumn = new System.Windows.Forms.TabPage();
			this.control_JournalColumn = new BELLERIA.GUI.Win.Objects.FDJournal.JournalColumnControlTab(base.GUIObjectManager, this);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.panelTop.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelFDJournal.SuspendLayout();
			this.tabControlFDJournal.SuspendLayout();
			this.tabPageDocument.SuspendLayout();
			this.tabPageJournal.SuspendLayout();
			this.tabPageJournalSrc.SuspendLayout();
			this.tabPageJournalColumn.SuspendLayout();
			base.SuspendLayout();
			this.panelTop.Controls.Add(this.toolStrip1);
			this.panelTop.Controls.Add(this.documentStatusControlFDJournal);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(771, 42);
			this.panelTop.TabIndex = 0;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.toolStripButtonClose,
						this.toolStripSeparator3,
						this.toolStripButtonProperty,
						this.toolStripButtonSecure,
						this.toolStripButtonDelete,
						this.toolStripSeparator1,
						this.toolStripButtonXMLExport,
						this.toolStripButtonExportExcel,
						this.toolStripButtonExportWord,
						this.toolStripSeparator2,
						this.toolStripButtonReport});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(452, 39);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolStripButtonClose.Image = global::BELLERIA.Common.IconExManager.Close_Image;
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonClose.Text = Resource.BUTTON_CLOSE;
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			this.toolStripButtonProperty.CheckOnClick = true;
			this.toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolStripButtonProperty.Image = global::BELLERIA.Common.IconExManager.Settings_Image;
			this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonProperty.Name = "toolStripButtonProperty";
			this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonProperty.Text = Resource.BUTTON_PROPERTIES;
			this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
			this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolStripButtonSecure.Image = global::BELLERIA.Common.IconExManager.Keys_Image;
			this.toolStripButtonSecure.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSecure.Name = "toolStripButtonSecure";
			this.toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonSecure.Text = Resource.BUTTON_RIGHTS;
			this.toolStripButtonSecure.Click += new System.EventHandler(this.toolStripButtonSecure_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			this.toolStripButtonXMLExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolStripButtonXMLExport.Image = global::BELLERIA.Common.IconExManager.Xml_Image;
			this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
			this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonXMLExport.Text = Resource.BUTTON_XML;
			this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
			this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolStripButtonExportExcel.Image = global::BELLERIA.Common.IconExManager.ReportExcel_Image;
			this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
			this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportExcel.Text = Resource.BUTTON_EXCEL;
			this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
			this.toolStripButtonExportExcel.Visible = true;
			this.toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolStripButtonExportWord.Image = global::BELLERIA.Common.IconExManager.ReportWord_Image;
			this.toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
			this.toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportWord.Text = Resource.BUTTON_WORD;
			this.toolStripButtonExportWord.Click += new System.EventHandler(this.toolStripButtonExportWord_Click);
			this.toolStripButtonExportWord.Visible = true;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			this.toolStripSeparator2.Visible = true;
			this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolStripButtonReport.Image = BELLERIA.Common.IconExManager.Report_Image;
			this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReport.Name = "toolStripButtonReport";
			this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonReport.Text = Resource.BUTTON_REPORT;
			this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
			this.toolStripButtonReport.Visible = true;
			this.documentStatusControlFDJournal.Dock = System.Windows.Forms.DockStyle.Right;
			this.documentStatusControlFDJournal.Location = new System.Drawing.Point(452, 0);
			this.documentStatusControlFDJournal.Name = "documentStatusControlFDJournal";
			this.documentStatusControlFDJournal.Size = new System.Drawing.Size(319, 30);
			this.documentStatusControlFDJournal.TabIndex = 0;
			this.panelFDJournal.Controls.Add(this.tabControlFDJournal);
			this.panelFDJournal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFDJournal.Location = new System.Drawing.Point(0, 42);
			this.panelFDJournal.Name = "panelFDJournal";
			this.panelFDJournal.Size = new System.Drawing.Size(771, 305);
			this.panelFDJournal.TabIndex = 2;
			this.tabControlFDJournal.Controls.Add(this.tabPageJournal);
			this.tabControlFDJournal.Controls.Add(this.tabPageJournalSrc);
			this.tabControlFDJournal.Controls.Add(this.tabPageJournalColumn);
			this.tabControlFDJournal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlFDJournal.Location = new System.Drawing.Point(0, 0);
			this.tabControlFDJournal.Name = "tabControlFDJournal";
			this.tabControlFDJournal.SelectedIndex = 0;
			this.tabControlFDJournal.Size = new System.Drawing.Size(771, 305);
			this.tabControlFDJournal.TabIndex = 0;
			this.tabControlFDJournal.Click += new System.EventHandler(this.tabControlFDJournal_Click);
			this.tabPageDocument.Controls.Add(this.documentControlMain);
			this.tabPageDocument.Location = new System.Drawing.Point(4, 22);
			this.tabPageDocument.Name = "tabPageDocument";
			this.tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDocument.Size = new System.Drawing.Size(763, 291);
			this.tabPageDocument.TabIndex = 1;
			this.tabPageDocument.Text = Resource.DOCUMENT_CAPTION;
			this.tabPageDocument.UseVisualStyleBackColor = true;
			this.documentControlMain.AllowCloseButton = false;
			this.documentControlMain.AllowOpenButton = false;
			this.documentControlMain.AllowSaveButton = true;
			this.documentControlMain.AllowSaveXMLButton = false;
			this.documentControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentControlMain.Document = null;
			this.documentControlMain.Location = new System.Drawing.Point(3, 3);
			this.documentControlMain.MinimumSize = new System.Drawing.Size(535, 187);
			this.documentControlMain.Name = "documentControlMain";
			this.documentControlMain.ShowButtonsArea = true;
			this.documentControlMain.ShowStatus = false;
			this.documentControlMain.Size = new System.Drawing.Size(757, 285);
			this.documentControlMain.TabIndex = 0;
			this.documentControlMain.OnSave += new System.ComponentModel.CancelEventHandler(this.documentControlMain_OnSave);
			this.tabPageJournal.Controls.Add(this.control_Journal);
			this.tabPageJournal.Location = new System.Drawing.Point(4, 22);
			this.tabPageJournal.Name = "tabPageJournal";
			this.tabPageJournal.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageJournal.Size = new System.Drawing.Size(763, 284);
			this.tabPageJournal.TabIndex = 0;
			this.tabPageJournal.Text = SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7");
			this.tabPageJournal.UseVisualStyleBackColor = true;
			this.tabPageJournal.Enter += new System.EventHandler(this.tabPageJournal_Enter);
			this.control_Journal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_Journal.Location = new System.Drawing.Point(3, 3);
			this.control_Journal.Name = "control_Journal";
			this.control_Journal.Size = new System.Drawing.Size(757, 278);
			this.control_Journal.TabIndex = 0;
			this.tabPageJournalSrc.Controls.Add(this.control_JournalSrc);
			this.tabPageJournalSrc.Location = new System.Drawing.Point(4, 22);
			this.tabPageJournalSrc.Name = "tabPageJournalSrc";
			this.tabPageJournalSrc.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageJournalSrc.Size = new System.Drawing.Size(763, 284);
			this.tabPageJournalSrc.TabIndex = 0;
			this.tabPageJournalSrc.Text = SystemUtils.StringFromBase64String("0JjRgdGC0L7Rh9C90LjQutC4INC20YPRgNC90LDQu9Cw");
			this.tabPageJournalSrc.UseVisualStyleBackColor = true;
			this.tabPageJournalSrc.Enter += new System.EventHandler(this.tabPageJournalSrc_Enter);
			this.control_JournalSrc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_JournalSrc.Location = new System.Drawing.Point(3, 3);
			this.control_JournalSrc.Name = "control_JournalSrc";
			this.control_JournalSrc.Size = new System.Drawing.Size(757, 278);
			this.control_JournalSrc.TabIndex = 0;
			this.tabPageJournalColumn.Controls.Add(this.control_JournalColumn);
			this.tabPageJournalColumn.Location = new System.Drawing.Point(4, 22);
			this.tabPageJournalColumn.Name = "tabPageJournalColumn";
			this.tabPageJournalColumn.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageJournalColumn.Size = new System.Drawing.Size(763, 284);
			this.tabPageJournalColumn.TabIndex = 0;
			this.tabPageJournalColumn.Text = SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60Lgg0LbRg9GA0L3QsNC70LA=");
			this.tabPageJournalColumn.UseVisualStyleBackColor = true;
			this.tabPageJournalColumn.Enter += new System.EventHandler(this.tabPageJournalColumn_Enter);
			this.control_JournalColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_JournalColumn.Location = new System.Drawing.Point(3, 3);
			this.control_JournalColumn.Name = "control_JournalColumn";
			this.control_JournalColumn.Size = new System.Drawing.Size(757, 278);
			this.control_JournalColumn.TabIndex = 0;
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 347);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(771, 36);
			this.panelBottom.TabIndex = 1;
			this.panelBottom.Visible = false;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.toolStripButtonDelete.Image = global::BELLERIA.Common.IconExManager.Delete_Image;
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonDelete.Text = Resource.BUTTON_DELETE;
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.panelFDJournal);
			base.Controls.Add(this.panelBottom);
			base.Controls.Add(this.panelTop);
			base.Name = "FDJournalObjectControlTab";
			base.Size = new System.Drawing.Size(771, 383);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelFDJournal.ResumeLayout(false);
			this.tabControlFDJournal.ResumeLayout(false);
			this.tabPageDocument.ResumeLayout(false);
			this.tabPageJournal.ResumeLayout(false);
			this.tabPageJournalSrc.ResumeLayout(false);
			this.tabPageJournalColumn.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		#endregion

		private Panel panelTop;
		/// <summary>
		/// Docked to the right of the top panel, next to the toolbar. AlignButtons disables it when
		/// the workplace denies status changes.
		/// </summary>
		private DocumentStatusControl documentStatusControlFDJournal;
		private Panel panelFDJournal;
		private Panel panelBottom;

		private TabControl tabControlFDJournal;
		private TabPage tabPageJournal;

		/// <summary>
		/// Built in InitializeComponent with GUIObjectManager and this control, which is why the
		/// constructor sets the manager first.
		/// </summary>
		private JournalControlTab control_Journal;

		private TabPage tabPageJournalSrc;
		private JournalSrcControlTab control_JournalSrc;
		private TabPage tabPageJournalColumn;
		private JournalColumnControlTab control_JournalColumn;
		/// <summary>
		/// Not added to the tab control by the designer. The Properties toggle inserts it at index
		/// 0 and removes it again.
		/// </summary>
		private TabPage tabPageDocument;

		/// <summary>
		/// Its OnSave event is handled by documentControlMain_OnSave, which adds the before-save
		/// veto.
		/// </summary>
		private DocumentControl documentControlMain;

		/// <summary>
		/// The designer fills it with 11 items in this order: Close, separator, Properties, Rights,
		/// Delete, separator, XML, Excel, Word, separator and Report. That makes up the initial
		/// toolStripItemsCount.
		/// </summary>
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButtonClose;
		private System.Windows.Forms.ToolStripButton toolStripButtonProperty;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonXMLExport;
		private System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
		private System.Windows.Forms.ToolStripButton toolStripButtonExportWord;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButtonReport;

		/// <summary>
		/// Shared by the XML, Excel and Word exports.
		/// </summary>
		private SaveFileDialog saveFileDialogMain;

		private System.Windows.Forms.OpenFileDialog openFileDialogMain;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		/// <summary>
		/// Gated by AllowPermissionChange in AlignButtons and active only for documents whose
		/// permissions have ACL set.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButtonSecure;
	}
}
