using System.Windows.Forms;

using System.ComponentModel;

using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
// The list control of the JournalList part, which JournalListControlTab hosts; written in the shape of TypeMethodsControlOnTab.
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	/// <summary>
	/// Control para el mantenimiento de objetos del tipo JournalList - en pestańa
	/// </summary>
	public class JournalListControlOnTab : RowCollectionControlBase
	{
		#region Atributos

		/// <summary>
		/// Control para el mantenimiento de objetos del tipo JournalList
		/// </summary>
		private RowCollectionControl rowCollectionControlJournalList;
private Label labelProcessInfo;

		/// <summary>
		/// Delegate para declarar un método que se ejecutará cuando acabe el proceso
		/// </summary>
		public delegate void OnEndHandler();

		/// <summary>
		/// Para hacer la inicialización en un BackgroundWorker hemos de tener un delegate apuntando a la función
		/// </summary>
		private BackgroundWorker init_worker = null;

		/// <summary>
		/// Almacena el controlador del Layout del control
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;

		/// <summary>
		/// Guarda si la inicialización está completada, el control está cargada
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Contenedor de componentes del control
		/// </summary>
		private IContainer components = null;

		#endregion Atributos

		#region Constructores

		/// <summary>
		/// Constructor por defecto - está definido por necesidades del diseńador
		/// </summary>
		public JournalListControlOnTab() : this(null, null) { }

		/// <summary>
		/// Constructor general del control
		/// </summary>
		/// <param name="manager">Gestor de objetos</param>
		/// <param name="documentControl">Gestor de documentos</param>
		public JournalListControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Guardar la referencia al gestor de documentación
			documentControl_ = documentControl;

			// This creates the grid and the label, so it must run before the grid is wired below.
			InitializeComponent();

			// The designer's default constructor passes a null manager, which takes the template
			// branch instead of localization.
			if (!DesignMode && manager != null)
			{
				rowCollectionControlJournalList.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

				// Localizing here gives the loading notice its text in the current culture before
				// any data is loaded.
				Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, true, true, false ));
			}
			else if (manager == null) // Si estamos en edición de plantilla
			{
				// With no manager the grid is shown but disabled, so the tab can be laid out in
				// template editing without loading data. On the normal path the grid stays hidden
				// until loading ends.
				rowCollectionControlJournalList.Enabled = false;
				rowCollectionControlJournalList.Visible = true;
			}
		}

		private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#endregion Constructores

		#region Métodos

		/// <summary>
		/// Guarda si la inicialización está completada, el control está cargada
		/// </summary>
		public bool Loaded
		{
			// This is true only after OnEnd_Loading has run on the UI thread, whether loading was
			// synchronous or in the background.
			get { return this.loaded_; }
		}

		/// <summary>
		/// Realiza la inicialización del control de forma síncrona
		/// </summary>
		public void ShowData()
		{
			// When called on the UI thread, this loads on that thread and returns with the grid
			// already shown.
			ShowData(true);
		}

		/// <summary>
		/// Realiza la inicialización del control, teniendo en cuenta el parámetro synchronized
		/// </summary>
		/// <param name="synchronized">true si se inicia de forma síncrona, false si es asíncrona</param>
		public void ShowData(bool synchronized)
		{
			// loaded_ is set only when loading ends. This check stops repeat loads after
			// completion, but not calls made while a background load is still running.
			if (loaded_) return;

			if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				// The worker is created at most once per control. Later asynchronous calls start
				// nothing, whether the first load is still running or has finished.
				if (init_worker == null)
				{
					// ejecutamos asíncronamente la carga del formulario
					init_worker = new BackgroundWorker();
					init_worker.DoWork +=new DoWorkEventHandler(init_worker_DoWork);
					// Only DoWork is handled, and OnEnd_Loading itself signals the end of loading.
					// If InitFDControls throws on this thread, BackgroundWorker keeps the
					// exception, so the loading notice stays shown and Loaded stays false.
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Método que se ejecuta cuando se inicia el proceso BackgroundWorker
		/// </summary>
		/// <param name="sender">objeto que ejecuta el evento</param>
		/// <param name="e">Argumentos</param>
		private void init_worker_DoWork( object sender, DoWorkEventArgs e )
		{
			// A BackgroundWorker thread does not take the UI thread's culture, so the interface
			// culture is set here before loading. Resource lookups and the Localize call in
			// InitFDControls read these values.
			System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

			InitFDControls();
		}

		/// <summary>
		/// Método que se lanza cuando ha terminado de cargar los campos BELLERIA
		/// </summary>
		private void OnEnd_Loading()
		{
			// This is reached from the worker thread after a background load. The call is sent to
			// the thread that owns the control, so the label, the grid and loaded_ change there.
			if( InvokeRequired )
			{
				// llamada del thread del background worker
				OnEndHandler dl = new OnEndHandler( OnEnd_Loading );
				// Invoke waits until the UI thread has run this method. The worker still holds
				// lock(this) during that wait, so UI-thread code that takes the same lock at that
				// moment would leave both threads waiting.
				Invoke( dl, new object[] {} );
			}
			else
			{
				// Ocultar el campo de texto de carga
				labelProcessInfo.Visible = false;
				// InitializeComponent hides the grid until this point and shows the loading notice
				// in its place. loaded_ is set only after the grid is visible.
				rowCollectionControlJournalList.Visible = true;

				// Marcar como que se ha cargado
				loaded_ = true;

				// Refrescar
				this.Refresh();
			
				// Lanzar el evento de primer seleccionado
				if( this.Focused )
					Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowCollectionControl, this ) );
			}
		}

		/// <summary>
		/// Método que realiza la inicialización de los campos del control
		/// </summary>
		private void InitFDControls()
		{
			// Nombre del tipo
			typeName_ = "JournalList";

			// Sistema de Layout
			layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts );
			// LayoutHelper builds the layout file from the type name, document mode, language code
			// and layouts path. This control and its grid share that file.
			SettingsFile = layoutHelper_.FileName;
			// This replaces the true value set on the grid in InitializeComponent with this
			// control's own ExternalRowEditor setting.
			rowCollectionControlJournalList.ExternalRowEditor = ExternalRowEditor;
			rowCollectionControlJournalList.SettingsFile = layoutHelper_.FileName;
			// The grid reads its interface texts from this control's resources. doLocalize assigns
			// the same kind of set again on every localization.
			rowCollectionControlJournalList.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(JournalListControlOnTab));
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalListControlOnTab));
						
			// Event handlers are attached only after Init, so events the grid raises during Init
			// do not reach the host.
			rowCollectionControlJournalList.Init( guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
			rowCollectionControlJournalList.OnItemSelect +=new ActiveItemHandler(Piece_OnItemSelect);
			rowCollectionControlJournalList.OnAfterSelection += new RowEventHandler(rowCollectionControlJournalList_OnAfterSelection);
			
			rowCollectionControlJournalList.OnAfterAdd += new RowEventHandler(rowCollectionControlJournalList_OnAfterAdd);
			rowCollectionControlJournalList.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlJournalList_OnAfterDelete);
			rowCollectionControlJournalList.OnAfterEdit += new RowEventHandler(rowCollectionControlJournalList_OnAfterEdit);
			// The Before handlers pass the same cancel argument object up, so a cancel set by a
			// host listener is seen by the grid when the call returns.
			rowCollectionControlJournalList.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlJournalList_OnBeforeAdd);
			rowCollectionControlJournalList.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlJournalList_OnBeforeDelete);
			rowCollectionControlJournalList.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlJournalList_OnBeforeEdit);
			rowCollectionControlJournalList.OnCancelAdd += new RowEventHandler(rowCollectionControlJournalList_OnCancelAdd);
			rowCollectionControlJournalList.OnCancelDelete += new RowEventHandler(rowCollectionControlJournalList_OnCancelDelete);
			rowCollectionControlJournalList.OnCancelEdit += new RowEventHandler(rowCollectionControlJournalList_OnCancelEdit);
			// The External handlers cast sender to IRowCollectionControl. A sender that does not
			// implement it throws InvalidCastException.
			rowCollectionControlJournalList.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlJournalList_OnExternalCancelEdit);
			rowCollectionControlJournalList.OnExternalStartEdit += new RowEventHandler(rowCollectionControlJournalList_OnExternalStartEdit);
			rowCollectionControlJournalList.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlJournalList_OnExternalCancelAdd);
			rowCollectionControlJournalList.OnExternalStartAdd += new RowEventHandler(rowCollectionControlJournalList_OnExternalStartAdd);
			rowCollectionControlJournalList.OnExternalCancelView += new RowEventHandler(rowCollectionControlJournalList_OnExternalCancelView);
			rowCollectionControlJournalList.OnExternalStartView += new RowEventHandler(rowCollectionControlJournalList_OnExternalStartView);
			rowCollectionControlJournalList.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlJournalList_OnAfterRowCollectionSelection);
			rowCollectionControlJournalList.OnItemSelect +=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlJournalList_OnItemSelect);
			rowCollectionControlJournalList.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlJournalList_OnLanguageChanged);

			// Localizar
			((IControlLocalizable)this).Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System) );

			// Asegurarnos de que sólo acaba el proceso uno de ellos: el init_worker o el de fuera
			lock(this)
			{
				// Avisar que se ha terminado de completar
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Responde al evento OnItemSelect del RowCollectionControl
		/// </summary>
		private void Piece_OnItemSelect( object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e )
		{
			// Escalar el evento
			Rise_OnItemSelect( e );
		}

		/// <summary>
		/// Realiza el proceso de localización
		/// </summary>
		/// <param name="localizeParameters">Parámetros para la localización</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalListControlOnTab));

			// The loading notice text is re-applied only when interface localization is requested.
			// The grid below is localized on every call.
			if( localizeParameters.LocalizeInterface )
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}
			
			// Localizar el RowCollectionControlJournalList
			rowCollectionControlJournalList.InterfaceResourceSet = resources;
			// The resource set is assigned first so the grid resolves its texts against this
			// control's resources.
			rowCollectionControlJournalList.Localize( localizeParameters );

		}

		/// <summary>
		/// Escalar el evento OnAfterAdd recibido del rowCollectionControlJournalList
		/// </summary>
		/// <param name="sender">Control invocante del evento</param>
		/// <param name="e">arg</param>
		private void rowCollectionControlJournalList_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnAfterAdd( e );
		}

		/// <summary>
		/// Escalar el evento OnAfterDelete recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			// Escalar el evento
			Rise_OnAfterDelete( e );
		}

		/// <summary>
		/// Escalar el evento OnAfterEdit recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnAfterEdit( e );
		}

		/// <summary>
		/// Escalar el evento OnAfterRowCollectionSelection recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			// Escalar el evento
			Rise_OnAfterRowCollectionSelection( (IRowCollectionControl)sender, e );
		}

		/// <summary>
		/// Escalar el evento OnAfterSelection recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnAfterSelection( e );
		}

		/// <summary>
		/// Escalar el evento OnBeforeAdd recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			// Escalar el evento
			Rise_OnBeforeAdd( e );
		}

		/// <summary>
		/// Escalar el evento OnBeforeDelete recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			// Escalar el evento
			Rise_OnBeforeDelete( e );
		}

		/// <summary>
		/// Escalar el evento OnBeforeEdit recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			// Escalar el evento
			Rise_OnBeforeEdit( e );
		}

		/// <summary>
		/// Escalar el evento OnCancelAdd recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnCancelAdd( e );
		}

		/// <summary>
		/// Escalar el evento OnCancelDelete recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnCancelDelete( e );
		}

		/// <summary>
		/// Escalar el evento OnCancelEdit recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnCancelEdit( e );
		}

		/// <summary>
		/// Escalar el evento OnExternalCancelAdd recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnExternalCancelAdd( (IRowCollectionControl)sender, e );
		}

		/// <summary>
		/// Escalar el evento OnExternalCancelEdit recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnExternalCancelEdit( (IRowCollectionControl)sender, e );
		}

		/// <summary>
		/// Escalar el evento OnExternalCancelView recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnExternalCancelView( (IRowCollectionControl)sender, e );
		}
		
		/// <summary>
		/// Escalar el evento OnExternalStartAdd recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnExternalStartAdd( (IRowCollectionControl)sender, e );
		}

		/// <summary>
		/// Escalar el evento OnExternalStartEdit recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnExternalStartEdit( (IRowCollectionControl)sender, e );
		}

		/// <summary>
		/// Escalar el evento OnExternalStartView recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Escalar el evento
			Rise_OnExternalStartView( (IRowCollectionControl)sender, e );
		}

		/// <summary>
		/// Escalar el evento OnItemSelect recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnItemSelect( object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e )
		{
			// Lanzar el evento OnItemSelect y escalarlo
			Rise_OnItemSelect( e );
		}

		/// <summary>
		/// Escalar el evento OnLanguageChanged recibido del rowCollectionControlJournalList
		/// </summary>
		private void rowCollectionControlJournalList_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Finalizar el proceso deañadir un Row (si es hijo no finaliza)
		/// </summary>
		/// <remarks>Es necesario porque puede depender del PaneControl que actualize el tamańo</remarks>
		/// <param name="row">Row afectado</param>
		/// <param name="result">Resultado del panel</param>
		public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
		{
			// The host's editor result is handed to the grid, which completes the add. FinishEdit,
			// FinishDelete and ChangeRowCollection likewise act only on the grid.
			rowCollectionControlJournalList.FinishAdd( row, result );
		}

		/// <summary>
		/// Finalizar el proceso de editar un Row (si es hijo no finaliza)
		/// </summary>
		/// <remarks>Es necesario porque puede depender del PaneControl que actualize el tamańo</remarks>
		/// <param name="row">Row afectado</param>
		/// <param name="result">Resultado del panel</param>
		public override void FinishEdit(IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJournalList.FinishEdit( row, result );
		}

		/// <summary>
		/// Finalizar el proceso de borrar un Row (si es hijo no finaliza)
		/// </summary>
		/// <remarks>Es necesario porque puede depender del PaneControl que actualize el tamańo</remarks>
		/// <param name="rowinfo">RowInfo afectado</param>
		/// <param name="result">Resultado del panel</param>
		public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJournalList.FinishDelete( rowinfo, result );
		}

		/// <summary>
		/// Cambiar la RowCollection que carga el rowCollectionControlJournalList
		/// </summary>
		/// <param name="rowCollection">Representa el nuevo RowCollection</param>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			rowCollectionControlJournalList.ChangeRowCollection( rowCollection );
		}

		/// <summary>
		/// Asegura la liberación de recursos
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Base disposal also releases the child controls, including the grid and the label.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Inicializa los componentes del control
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalListControlOnTab));
			this.rowCollectionControlJournalList = new RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new Label();
			this.SuspendLayout();
			resources.ApplyResources(this.rowCollectionControlJournalList, "rowCollectionControlJournalList");
			this.rowCollectionControlJournalList.Dock = DockStyle.Fill;
			this.rowCollectionControlJournalList.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlJournalList.Name = "rowCollectionControlJournalList";
			this.rowCollectionControlJournalList.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlJournalList.TabIndex = 1;
			this.rowCollectionControlJournalList.Visible = false;
			this.rowCollectionControlJournalList.ShowEditPanel = false;
			this.rowCollectionControlJournalList.ExternalRowEditor = true;
			this.rowCollectionControlJournalList.RowLoadStyle = true;
			resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			this.labelProcessInfo.AutoSize = true;
			this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
			this.labelProcessInfo.Name = "labelProcessInfo";
			this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
			this.labelProcessInfo.TabIndex = 3;
			this.labelProcessInfo.Text = "Loading...";
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlJournalList);
			this.Name = "JournalList";
			this.Size = new System.Drawing.Size(639, 362);
this.ResumeLayout(false);
this.PerformLayout();
		}

		#endregion Métodos
	}
}
