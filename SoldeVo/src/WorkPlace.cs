/*
 * Adds one workplace to a host application. Init must run first: it checks that an account is
 * logged in, resolves a role for a fixed workplace GUID, initialises a controller with that role,
 * rebuilds the host's main menu and creates the navigator panel. The handlers later rely on the
 * manager, host and controller that Init stores. Menu clicks open journals through ShowJournal or
 * documents through ShowDocument, and both forward to the form host. ProcessJornalAllows,
 * GetMandatoryFilter and ProcessJornal switch on the upper-case braced text of the journal GUID
 * those handlers pass first, and they narrow permissions, build row filters and attach extenders.
 */
namespace SoldeVo
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using System.IO;
	using BELLERIA;
	using BELLERIA.BLL;
	using BELLERIA.BLL.Common;
	using BELLERIA.GUI.Win;
	using BELLERIA.Common;
	using BELLERIA.GUI.Win.Common.WPUtils;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using BELLERIA.BLL;
	using BELLERIA.Common;
	using BELLERIA.GUI.Win;
	using BELLERIA.GUI.Win.Common.WPUtils;
	using BELLERIA.Resources.FD.GUI.AWP;
	using SoldeVo.Properties;
	using BELLERIA.Common.ResourceManager;
	using System.Resources;
	using ZalveVel;



	/// <summary>
	/// Екстендер для робочого об'єкту.\n
	/// Інтерфейс: IWorkPlaceExtender
	/// </summary>	
	public class WorkPlace : IWorkPlaceExtender
	{
/// <summary>
/// Every menu item and separator field below stays null until LoadMenu runs, and each LoadMenu call
/// replaces it with a new object. Init clears the strip before calling LoadMenu, so items from an
/// earlier call are no longer on screen once the new ones are added, even though nothing else here
/// releases them.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem File;
        private System.Windows.Forms.ToolStripMenuItem Exit;
     /// <summary>
     /// Top-level dictionaries menu. Nine of its ten children open dictionary documents through
     /// ShowDocument. The medical organisations item opens a journal through ShowJournal, so Alt
     /// rather than Shift selects NewForm for that one entry.
     /// </summary>
     private System.Windows.Forms.ToolStripMenuItem Dictionaries;
/// <summary>
/// Opens document type SELROTRO through ShowDocument with an empty GUID. The host receives the type
/// string from the handler, not this field's name. The Name and the resource key are separate
/// string literals in LoadMenu, so renaming the field alone changes nothing the host or the
/// resources see.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem menuDictionarySELROTROGENERATED;
private System.Windows.Forms.ToolStripMenuItem menuDictionarySydeVoGENERATED;
/// <summary>
/// This item sits under the dictionaries menu but opens a journal. Its Tag GUID is one of the
/// fourteen keys handled by ProcessJornalAllows and ProcessJornal. GetMandatoryFilter has no case
/// for it and returns null.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewQUAVEVIA__GENERATED;
/// <summary>
/// Opens document type IXRIFEN_DISTRICT_DICT. The field name and the type string share no text, so
/// a search for one does not find the other.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem mnuDistricts;
private System.Windows.Forms.ToolStripMenuItem mnuIXRIFEN_OWNING_FORM;
private System.Windows.Forms.ToolStripMenuItem mnuSOLMERA;
private System.Windows.Forms.ToolStripMenuItem mnuSELTARA;
private System.Windows.Forms.ToolStripMenuItem mnuGALSANIA;
private System.Windows.Forms.ToolStripMenuItem mnuBRIVETRO;
/// <summary>
/// Its handler opens type DRAVOBEX, and this field's name does not reach the host. Only the literal
/// in mnuMCFDEPTYPE_Click decides which document type opens.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem mnuMCFDEPTYPE;
        /// <summary>
        /// Top-level reports menu. LoadMenu fills it with three submenus (approval, all reports by
        /// status, summary reports), separated by separator3 and separator11.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem DocumentsReport;
                private System.Windows.Forms.ToolStripSeparator separator3;
                private System.Windows.Forms.ToolStripSeparator separator11;
                /// <summary>
                /// Submenu that holds the five status journals, then separator9, then the general
                /// report journal. Clicking the parent itself only reads the modifier keys.
                /// </summary>
                private System.Windows.Forms.ToolStripMenuItem mnuAllReportsStub;
private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED;
private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED;
private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED;
private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED;
private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED;
                    private System.Windows.Forms.ToolStripSeparator separator9;
                /// <summary>
                /// The general report journal, added last in mnuAllReportsStub. Its key gets the
                /// most extenders in ProcessJornal, three combo filter instances, and a
                /// two-condition row filter.
                /// </summary>
                private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO__GENERATED;
                    /// <summary>
                    /// Submenu with a single child, the approval journal item. Its own click
                    /// handler opens nothing.
                    /// </summary>
                    private System.Windows.Forms.ToolStripMenuItem mnuReportApprove;
/// <summary>
/// This item has PRIVONEX in its name, but its handler opens the RALDEVIK approval journal. For its
/// key, ProcessJornalAllows sets both AllowAdd and AllowDelete to false, and the row filter uses
/// the current account.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewPRIVONEX_APPROVE;
        /// <summary>
        /// Submenu that holds the summary journal, the organisation-sample journal and the
        /// calculated-reports journal, in that order.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuSummReportsRoot;
/// <summary>
/// Has the same default caption as its parent mnuSummReportsRoot. Only values stored under their
/// separate resource keys can make the two read differently on screen.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem summaryReportsJ;
private System.Windows.Forms.ToolStripMenuItem mnuSELTAREN_Journal;
/// <summary>
/// Opens the calculated-reports journal. Its key is the only one for which ProcessJornalAllows sets
/// ForceMode to a non-empty value.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem mnuJournalCalculatedReports;
        private System.Windows.Forms.ToolStripMenuItem Help;
        private System.Windows.Forms.ToolStripMenuItem About;
        private System.Windows.Forms.ToolStripMenuItem ViewHelp;
        /// <summary>
        /// Opens the password dialog with manager_. Unlike the journal and document items, nothing
        /// about it depends on the chosen role or on its Tag.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuChangePassword;
        /// <summary>
        /// Top-level menu for report definitions, rules, check data and the export item. Three of
        /// its children open journals and the export item opens a document.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem reportDefinitions;
private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewBRARELOR__GENERATED;
private System.Windows.Forms.ToolStripMenuItem TSMIjournal_viewPRIVONEX__GENERATED;
/// <summary>
/// Opens a journal of document type BRIVEVEL whose alias mentions QUAVEVIA. For its key,
/// ProcessJornal only resets locals and adds no filter or extender.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem mnuJornalCheckData;
/// <summary>
/// Sits among the journal items but opens document type GALNEVO through the same ShowDocument path
/// as the dictionary items, with Control and Shift as the form flags.
/// </summary>
private System.Windows.Forms.ToolStripMenuItem mnuExportMsk;
        /// <summary>
        /// Top-level utilities menu whose only child is the batch loader.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuUtility;
        /// <summary>
        /// The only menu item whose handler goes through wpcontroller_ instead of the form host. It
        /// relies on Init having created the controller.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuPackLoader;
        #region поля реалізації
        /// <summary>
        /// Менеджер
        /// </summary>
        private IDocumentManager manager_ = null;

        /// <summary>
        /// Менеджер потоку
        /// </summary>
        private IDocumentManager Manager = null;
		
        /// <summary>
        /// Глобальний менеджер автоматизованого робочого місця
        /// </summary>
        private IGUIManager guimanager_ = null;
		
        
        #region Статусы форм

        
        /// <summary>
        /// Set only at the end of LoadNavigator. Init returns this value.
        /// </summary>
        private bool navigator_loaded_ = false;
		
        #endregion

				
        /// <summary>
        /// Fixed identifier of this workplace, used to look up the user's roles for it.
        /// </summary>
        private Guid WORKPLACEID = new Guid("5faf6e2a-9a79-419f-9545-b5df98a2ba22");
		
        #endregion

        #region поля
        /// <summary>
        /// выбранная роль сотрудника в автоматизированном рабочем месте
        /// </summary>
        private Guid fdRole_ID = Guid.Empty;
        /// <summary>
        /// Created in Init only after a role ID is known, and initialised with it. The new menu
        /// strip is passed to its ActualizeMenu, the navigator is initialised with it, and the
        /// batch-load handler executes through it.
        /// </summary>
        private WorkPlaceController wpcontroller_ = null;
        /// <summary>
        /// The strip belongs to the host and is handed in through Init. Items.Clear in Init removes
        /// every item on it, including anything the host added, before LoadMenu refills it.
        /// </summary>
        private MenuStrip menuStripMain_ = null;
        /// <summary>
        /// Only stored here and returned through MenuTreeMain. Its value is whatever a caller last
        /// assigned to that property.
        /// </summary>
        private System.Windows.Forms.TreeView menuTreeMain_ = null;

        #endregion
       
        #region контролы
        /// <summary>
        /// Assigned before Init's try block, so it is set even when Init returns false. Every
        /// ShowDocument and ShowJournal call, and both navigator fallbacks, go through this
        /// reference.
        /// </summary>
        protected IFormsHost formHost_ = null;

        #endregion

        /// <summary>
        /// Событие Shоw для журналов. Если равно null, будет использоваться дефолтная реализация.
        /// </summary>
        public event JournalShowEventHandler OnJournalShowEventHandler;
        /// <summary>
        /// Событие Shоw для документов. Если равно null, будет использоваться дефолтная реализация.
        /// </summary>
        public event DocumentShowEventHandler OnDocumentShowEventHandler;



        /// <summary>
        /// Set by LoadNavigator. The NavigatorForm and WorkPlaceNavigatorForm properties both
        /// return this one instance under different static types.
        /// </summary>
        private NavigatorForm navigatorForm = null;

        /// <summary>
        /// Робочий контроллер
        /// </summary>
        public IWorkPlace WorkPlaceController
        {
            // Returns null until Init reaches the controller step. It stays null after each early
            // false return, such as a missing account, an empty role list or a cancelled role
            // dialog.
            get
            {
                return wpcontroller_;
            }
        }

        /// <summary>
        /// Робоча форма навігатора (встроенная навигацинная панель)
        /// </summary>
        public object NavigatorForm
        {
            // Typed as object, and null until LoadNavigator assigns it. An exception inside
            // LoadNavigator after that assignment leaves it set while Init still returns false.
            get
            {
                return this.navigatorForm;
            }
        }

        /// <summary>
        /// Робоче меню
        /// </summary>
        public MenuStrip MenuStripMain
        {
            // LoadMenu adds its items through this property and Init passes it to ActualizeMenu.
            // Both therefore work on the strip stored in menuStripMain_ by Init.
            get
            {
                return menuStripMain_;
            }
        }

        /// <summary>
        /// Робоча деревовидна структура полів меню на основі директорій
        /// </summary>
        public TreeView MenuTreeMain { get { return menuTreeMain_; } set { menuTreeMain_ = value; } }

        /// <summary>
        /// Инициализация рабочего экземпляра. Вызывается один раз при старте программы
        /// </summary>
        /// <param name="manager">Менеджер</param>
        /// <param name="guimanager">Глобальный менеджер автоматизированного рабочего места</param>
        /// <param name="formHost">Форма хоста</param>
        /// <param name="MenuStripMain">Указатель на главное меню</param>
        /// <returns>true - инициализация прошла успешно, иначе false</returns>        
        public bool Init(IDocumentManager manager, IGUIManager guimanager, IFormsHost formHost, MenuStrip MenuStripMain, Dictionary<string, Icon> iconsSummary)
        {

		// инициализация менеджера
            this.manager_ = manager;
	    // Manager and manager_ hold the same reference. The filter code reads the current account
	    // through Manager, while the role lookup, controller, extenders and password dialog
	    // receive manager_.
	    this.Manager = manager;
		// инициализация глобального менеджера
            this.guimanager_ = guimanager;
		// инициализация главного меню
            this.menuStripMain_ = MenuStripMain;
	    // Existing items are removed before LoadMenu adds new ones, so calling Init again does not
	    // duplicate the menu.
	    this.menuStripMain_.Items.Clear();
		// инициализация формы хоста
            this.formHost_ = formHost;

      
	    // Exceptions from the role lookup, the dialogs, the controller, LoadMenu, ActualizeMenu or
	    // LoadNavigator all end in the catch below as a false result with no message. The strip
	    // was cleared above the try, so after such a failure it may be empty or partly filled.
	    try
			{

				// Without a current account no role can be looked up, so initialisation fails
				// before any UI is built.
				if (manager_.CurrentAccountRowInfo == null)
				{
                    // The account check shows this message box with an empty title and an error
                    // icon, then returns before the role lookup. No menu items exist at this point
                    // because the strip was just cleared.
                    MessageBox.Show(Resource.WP_NO_ACCOUNT, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// Roles are looked up for this workplace's fixed ID and the current account. The
				// keys are role captions and the values are role IDs.
				Dictionary<string, Guid> rolePriority = manager_.UserWorkPlaceRoles(WORKPLACEID, manager_.CurrentAccountRowInfo.ID);

				// With exactly one role it is taken without showing a dialog.
				if (rolePriority.Count == 1)
				{
					// The only entry of the dictionary is read through its enumerator because
					// Dictionary has no index.
					IEnumerator<KeyValuePair<string, Guid>> enumerator = rolePriority.GetEnumerator();
					// Count is 1, so this first MoveNext returns true and Current holds the single
					// caption and ID pair. For example, { captionA: idA } sets fdRole_ID to idA
					// and no dialog appears.
					enumerator.MoveNext();
					fdRole_ID = enumerator.Current.Value;
					// DoEvents is called between the heavy steps so the UI keeps repainting during
					// start-up.
					Application.DoEvents();
				}
				else if (rolePriority.Count > 1)
				{
					// More than one role: each caption and ID pair is added to the dialog's list
					// in the order the dictionary enumerates them.
					RoleChoose roleDialog = new RoleChoose();
					// The dialog needs the icon set before Init builds its buttons.
					roleDialog.OKButtons.AllIconList = iconsSummary;	
					foreach (KeyValuePair<string, Guid> pair in rolePriority)
					{
						// Each LRItem carries the caption shown and the role ID. The ID read back
						// from Choosed after OK becomes fdRole_ID.
						roleDialog.List.Add(new RoleChoose.LRItem(pair.Key, pair.Value));
					}
					Application.DoEvents();
					// Called only after both the role list and the icon set have been filled, with
					// DoEvents before and after to let the screen repaint.
					roleDialog.Init();
					Application.DoEvents();
					// Cancelling the role choice aborts start-up with false.
					if (roleDialog.ShowDialog() == DialogResult.OK)
					{
						// Example: the account has roles A and B, the user picks B and presses OK,
						// so fdRole_ID is B's ID. Any result other than OK returns false with no
						// message and nothing is built.
						fdRole_ID = roleDialog.Choosed.ID;
					}
					else
					{
						return false;
					}
				}
				else
				{
					// An empty role list means the account has no access to this workplace.
					MessageBox.Show(Resource.WP_NOT_ALLOWED, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Nothing after this runs, so an account without roles for this workplace
					// never gets a controller, a menu or a navigator.
					return false;
				}
				
        Application.DoEvents();
				
        // The controller must be initialised with the chosen role before the menu is loaded and
        // actualised. ActualizeMenu works on the items that LoadMenu has just added.
        wpcontroller_ = new WorkPlaceController();
				Application.DoEvents();
        // The chosen role reaches the rest of the workplace only through this call. This class
        // reads fdRole_ID nowhere else.
        wpcontroller_.Init(guimanager_, manager_, fdRole_ID);
				Application.DoEvents();
				
	      	// After Init's Clear, this leaves six top-level menus in this order: File, reports,
	      	// report definitions, dictionaries, utilities and help.
	      	LoadMenu();
	      	// Runs after LoadMenu has filled the strip and after the controller was initialised
	      	// with the role, so both conditions hold when it receives the strip.
	      	wpcontroller_.ActualizeMenu(this.MenuStripMain);
				
        // The navigator uses the initialised controller and form host, so it is created last.
        LoadNavigator();

        // Init reports success only when the navigator has been created.
        return navigator_loaded_;
			}
			catch { 
				// Returns false without a message, unlike the missing-account and no-role cases,
				// which show a message box first.
				return false;
			}
        }
		
    /// <summary>
    /// Builds the whole main menu. Each item gets a caption, a resource override, a click handler
    /// and a fixed GUID in Tag. For journal items the Tag equals the journal GUID used in the click
    /// handler and in the switch statements.
    /// </summary>
    protected void LoadMenu()
{
// Resources come from MainMDI's resource set. ApplyResources runs after Text is assigned, so a
// localized value in the resources replaces the hard-coded caption.
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMDI));
// Each creation line repeats the same steps: new item, default Text and Name, then ApplyResources
// with a resource key. ApplyResources sets any property stored under that key in MainMDI's
// resources, overwriting the default Text. Then come the click handler and a Tag GUID. The key is
// the second ApplyResources argument, a literal that currently equals Name, so both literals must
// change together for a rename to keep the resource overrides.
File = new System.Windows.Forms.ToolStripMenuItem(); File.Text = "Файл"; File.Name = "File"; resources.ApplyResources(this.File, "File"); this.File.Click += new System.EventHandler(this.File_Click); File.Tag = new System.Guid("fa8db746-4514-49f3-9961-4cb029443b81");
// Placed only under File. Its Tag GUID matches no case in the journal switches, so only its click
// handler gives it behaviour.
Exit = new System.Windows.Forms.ToolStripMenuItem(); Exit.Text = "Выход"; Exit.Name = "Exit"; resources.ApplyResources(this.Exit, "Exit"); this.Exit.Click += new System.EventHandler(this.Exit_Click); Exit.Tag = new System.Guid("2a3eb881-affe-4184-ba27-af62bb3ccdd9");
                     // Container for the report submenus. Its handler only reads the modifier
                     // keys, and opening the drop-down is left to the menu strip.
                     DocumentsReport = new System.Windows.Forms.ToolStripMenuItem(); DocumentsReport.Text = "Отчёты"; DocumentsReport.Name = "DocumentsReport"; resources.ApplyResources(this.DocumentsReport, "DocumentsReport"); this.DocumentsReport.Click += new System.EventHandler(this.DocumentsReport_Click); DocumentsReport.Tag = new System.Guid("7e0111b1-4e1b-4bab-91ad-a493303c925a");
             mnuReportApprove = new System.Windows.Forms.ToolStripMenuItem(); mnuReportApprove.Text = "Отчёты - утверждение"; mnuReportApprove.Name = "mnuReportApprove"; resources.ApplyResources(this.mnuReportApprove, "mnuReportApprove"); this.mnuReportApprove.Click += new System.EventHandler(this.mnuReportApprove_Click); mnuReportApprove.Tag = new System.Guid("bd6a179b-c26d-4900-9b01-286190e857b6");
                // Its Text and handler belong to the RALDEVIK approval journal. The Tag equals the
                // first GUID its handler passes to ShowJournal, which is the key the three switch
                // methods receive.
                TSMIjournal_viewPRIVONEX_APPROVE = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewPRIVONEX_APPROVE.Text = "Медико-экономический отчёт - утверждения"; TSMIjournal_viewPRIVONEX_APPROVE.Name = "TSMIjournal_viewPRIVONEX_APPROVE"; resources.ApplyResources(this.TSMIjournal_viewPRIVONEX_APPROVE, "TSMIjournal_viewPRIVONEX_APPROVE"); this.TSMIjournal_viewPRIVONEX_APPROVE.Click += new System.EventHandler(this.TSMIjournal_viewPRIVONEX_APPROVE_Click); TSMIjournal_viewPRIVONEX_APPROVE.Tag = new System.Guid("d800d605-d5cf-49ab-905a-a204e753960a");
          // Separators get Name, resources, a click handler and a Tag like the items, but no Text,
          // so only ApplyResources can set other properties on them.
          separator3 = new System.Windows.Forms.ToolStripSeparator(); separator3.Name = "separator3"; resources.ApplyResources(this.separator3, "separator3"); this.separator3.Click += new System.EventHandler(this.separator3_Click); separator3.Tag = new System.Guid("5bee74eb-5c88-4f18-91e5-c337a5bd472d");
             mnuAllReportsStub = new System.Windows.Forms.ToolStripMenuItem(); mnuAllReportsStub.Text = "Все отчёты"; mnuAllReportsStub.Name = "mnuAllReportsStub"; resources.ApplyResources(this.mnuAllReportsStub, "mnuAllReportsStub"); this.mnuAllReportsStub.Click += new System.EventHandler(this.mnuAllReportsStub_Click); mnuAllReportsStub.Tag = new System.Guid("1eb34dc0-6dcb-40b4-88a2-1cf87db5f4f9");
                // The five status items differ only in caption, Name, handler and Tag. Each
                // handler passes its own Tag GUID and its own second GUID to ShowJournal.
                TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Text = "Медико-экономический отчёт:  'Черновик'"; TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED"; resources.ApplyResources(this.TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED"); this.TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Click += new System.EventHandler(this.TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Click); TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Tag = new System.Guid("d08609da-62e5-40e4-a172-895e42254c79");
                TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Text = "Медико-экономический отчёт:  'Утверждение'"; TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED"; resources.ApplyResources(this.TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED"); this.TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Click += new System.EventHandler(this.TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Click); TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Tag = new System.Guid("ffb13d30-b68b-4a4f-8b3d-50c556b96d72");
                TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Text = "Медико-экономический отчёт:  'Доработка'"; TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED"; resources.ApplyResources(this.TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED"); this.TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Click += new System.EventHandler(this.TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Click); TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Tag = new System.Guid("d1a4d335-e4c3-47c4-b71f-b9680911149e");
                TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Text = "Медико-экономический отчёт:  'Утверждён'"; TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED"; resources.ApplyResources(this.TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED"); this.TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Click += new System.EventHandler(this.TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Click); TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Tag = new System.Guid("19b3dbb5-3258-4f5d-ab54-fbc01a4a64bd");
                TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Text = "Медико-экономический отчёт:  'Отказ'"; TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED"; resources.ApplyResources(this.TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED"); this.TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Click += new System.EventHandler(this.TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_Click); TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Tag = new System.Guid("7326054f-ce10-46ec-a6d7-f64d248aed52");
             // Separates the five status journals from the general journal inside
             // mnuAllReportsStub.
             separator9 = new System.Windows.Forms.ToolStripSeparator(); separator9.Name = "separator9"; resources.ApplyResources(this.separator9, "separator9"); this.separator9.Click += new System.EventHandler(this.separator9_Click); separator9.Tag = new System.Guid("f575c927-22bb-4e06-8165-e822d5df9a00");
                TSMIjournal_viewRALDEVIK_INFO__GENERATED = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewRALDEVIK_INFO__GENERATED.Text = "Медико-экономический отчёт"; TSMIjournal_viewRALDEVIK_INFO__GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO__GENERATED"; resources.ApplyResources(this.TSMIjournal_viewRALDEVIK_INFO__GENERATED, "TSMIjournal_viewRALDEVIK_INFO__GENERATED"); this.TSMIjournal_viewRALDEVIK_INFO__GENERATED.Click += new System.EventHandler(this.TSMIjournal_viewRALDEVIK_INFO__GENERATED_Click); TSMIjournal_viewRALDEVIK_INFO__GENERATED.Tag = new System.Guid("cbec600b-0d57-46e4-93f9-2bab90c49152");
           separator11 = new System.Windows.Forms.ToolStripSeparator(); separator11.Name = "separator11"; resources.ApplyResources(this.separator11, "separator11"); this.separator11.Click += new System.EventHandler(this.separator11_Click); separator11.Tag = new System.Guid("698b4d6a-0efb-4449-a375-d2d5839f05d9");
              // Parent of the summary submenu. The same default caption is given to
              // summaryReportsJ, its first child.
              mnuSummReportsRoot = new System.Windows.Forms.ToolStripMenuItem(); mnuSummReportsRoot.Text = "Сводные отчёты"; mnuSummReportsRoot.Name = "mnuSummReportsRoot"; resources.ApplyResources(this.mnuSummReportsRoot, "mnuSummReportsRoot"); this.mnuSummReportsRoot.Click += new System.EventHandler(this.mnuSummReportsRoot_Click); mnuSummReportsRoot.Tag = new System.Guid("722e2b2b-0fe6-4197-98ad-db04f82c76a3");
                 summaryReportsJ = new System.Windows.Forms.ToolStripMenuItem(); summaryReportsJ.Text = "Сводные отчёты"; summaryReportsJ.Name = "summaryReportsJ"; resources.ApplyResources(this.summaryReportsJ, "summaryReportsJ"); this.summaryReportsJ.Click += new System.EventHandler(this.summaryReportsJ_Click); summaryReportsJ.Tag = new System.Guid("c0a341bc-d6cc-444e-ba27-cdf60aec990b");
                 mnuSELTAREN_Journal = new System.Windows.Forms.ToolStripMenuItem(); mnuSELTAREN_Journal.Text = "Выборка медицинских организаций"; mnuSELTAREN_Journal.Name = "mnuSELTAREN_Journal"; resources.ApplyResources(this.mnuSELTAREN_Journal, "mnuSELTAREN_Journal"); this.mnuSELTAREN_Journal.Click += new System.EventHandler(this.mnuSELTAREN_Journal_Click); mnuSELTAREN_Journal.Tag = new System.Guid("87093e69-59d9-49a3-8245-577e0800dcf4");
                  // Its handler reuses the general journal's alias journal_viewRALDEVIK_INFO and
                  // its second GUID. Only the Tag GUID passed first tells the two apart in the
                  // switch methods.
                  mnuJournalCalculatedReports = new System.Windows.Forms.ToolStripMenuItem(); mnuJournalCalculatedReports.Text = "Расчётные отчёты"; mnuJournalCalculatedReports.Name = "mnuJournalCalculatedReports"; resources.ApplyResources(this.mnuJournalCalculatedReports, "mnuJournalCalculatedReports"); this.mnuJournalCalculatedReports.Click += new System.EventHandler(this.mnuJournalCalculatedReports_Click); mnuJournalCalculatedReports.Tag = new System.Guid("fbe69917-0ad3-4a4f-9476-fbc6c67ac396");
                 reportDefinitions = new System.Windows.Forms.ToolStripMenuItem(); reportDefinitions.Text = "Описание форм отчётности"; reportDefinitions.Name = "reportDefinitions"; resources.ApplyResources(this.reportDefinitions, "reportDefinitions"); this.reportDefinitions.Click += new System.EventHandler(this.reportDefinitions_Click); reportDefinitions.Tag = new System.Guid("c3d139a3-8424-467d-9c83-d5b56ed7eb32");
                  TSMIjournal_viewPRIVONEX__GENERATED = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewPRIVONEX__GENERATED.Text = "Описание формы отчётности"; TSMIjournal_viewPRIVONEX__GENERATED.Name = "TSMIjournal_viewPRIVONEX__GENERATED"; resources.ApplyResources(this.TSMIjournal_viewPRIVONEX__GENERATED, "TSMIjournal_viewPRIVONEX__GENERATED"); this.TSMIjournal_viewPRIVONEX__GENERATED.Click += new System.EventHandler(this.TSMIjournal_viewPRIVONEX__GENERATED_Click); TSMIjournal_viewPRIVONEX__GENERATED.Tag = new System.Guid("27f7454a-8dde-4bad-b0c7-e22451d60aa2");
                  TSMIjournal_viewBRARELOR__GENERATED = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewBRARELOR__GENERATED.Text = "Описание правил отчёта"; TSMIjournal_viewBRARELOR__GENERATED.Name = "TSMIjournal_viewBRARELOR__GENERATED"; resources.ApplyResources(this.TSMIjournal_viewBRARELOR__GENERATED, "TSMIjournal_viewBRARELOR__GENERATED"); this.TSMIjournal_viewBRARELOR__GENERATED.Click += new System.EventHandler(this.TSMIjournal_viewBRARELOR__GENERATED_Click); TSMIjournal_viewBRARELOR__GENERATED.Tag = new System.Guid("0c89b74c-61d0-42b2-8e3b-63717ff19266");
                mnuJornalCheckData = new System.Windows.Forms.ToolStripMenuItem(); mnuJornalCheckData.Text = "Проверочные данные отчёта"; mnuJornalCheckData.Name = "mnuJornalCheckData"; resources.ApplyResources(this.mnuJornalCheckData, "mnuJornalCheckData"); this.mnuJornalCheckData.Click += new System.EventHandler(this.mnuJornalCheckData_Click); mnuJornalCheckData.Tag = new System.Guid("d667c342-4038-4225-84eb-5fa64faa1e01");
                   // Placed in the report definitions menu, yet opened through ShowDocument like
                   // the dictionary items, so Shift rather than Alt selects NewForm.
                   mnuExportMsk = new System.Windows.Forms.ToolStripMenuItem(); mnuExportMsk.Text = "Экспорт в МедСтат"; mnuExportMsk.Name = "mnuExportMsk"; resources.ApplyResources(this.mnuExportMsk, "mnuExportMsk"); this.mnuExportMsk.Click += new System.EventHandler(this.mnuExportMsk_Click); mnuExportMsk.Tag = new System.Guid("3d7260fa-70ad-4fb5-b13b-a1d1f52019d3");
  Dictionaries = new System.Windows.Forms.ToolStripMenuItem(); Dictionaries.Text = "Справочники"; Dictionaries.Name = "Dictionaries"; resources.ApplyResources(this.Dictionaries, "Dictionaries"); this.Dictionaries.Click += new System.EventHandler(this.Dictionaries_Click); Dictionaries.Tag = new System.Guid("a24b6871-db8f-407c-a829-86a91c6f1d04");
                     menuDictionarySELROTROGENERATED = new System.Windows.Forms.ToolStripMenuItem(); menuDictionarySELROTROGENERATED.Text = "Справочник: 'Нормативные показатели'"; menuDictionarySELROTROGENERATED.Name = "menuDictionarySELROTROGENERATED"; resources.ApplyResources(this.menuDictionarySELROTROGENERATED, "menuDictionarySELROTROGENERATED"); this.menuDictionarySELROTROGENERATED.Click += new System.EventHandler(this.menuDictionarySELROTROGENERATED_Click); menuDictionarySELROTROGENERATED.Tag = new System.Guid("46142c79-f41e-4087-9f54-6e5d5cb26f5c");
   menuDictionarySydeVoGENERATED = new System.Windows.Forms.ToolStripMenuItem(); menuDictionarySydeVoGENERATED.Text = "Справочник: 'Тип медицинской организации'"; menuDictionarySydeVoGENERATED.Name = "menuDictionarySydeVoGENERATED"; resources.ApplyResources(this.menuDictionarySydeVoGENERATED, "menuDictionarySydeVoGENERATED"); this.menuDictionarySydeVoGENERATED.Click += new System.EventHandler(this.menuDictionarySydeVoGENERATED_Click); menuDictionarySydeVoGENERATED.Tag = new System.Guid("96a45fe4-130d-418f-bc47-ea0ef6259ce8");
  // The one journal item among the ten dictionary children.
  TSMIjournal_viewQUAVEVIA__GENERATED = new System.Windows.Forms.ToolStripMenuItem(); TSMIjournal_viewQUAVEVIA__GENERATED.Text = "Медицинские организации"; TSMIjournal_viewQUAVEVIA__GENERATED.Name = "TSMIjournal_viewQUAVEVIA__GENERATED"; resources.ApplyResources(this.TSMIjournal_viewQUAVEVIA__GENERATED, "TSMIjournal_viewQUAVEVIA__GENERATED"); this.TSMIjournal_viewQUAVEVIA__GENERATED.Click += new System.EventHandler(this.TSMIjournal_viewQUAVEVIA__GENERATED_Click); TSMIjournal_viewQUAVEVIA__GENERATED.Tag = new System.Guid("c29ddd57-eccd-4f76-a30c-88b5704501a2");
   mnuDistricts = new System.Windows.Forms.ToolStripMenuItem(); mnuDistricts.Text = "Справочник Районов"; mnuDistricts.Name = "mnuDistricts"; resources.ApplyResources(this.mnuDistricts, "mnuDistricts"); this.mnuDistricts.Click += new System.EventHandler(this.mnuDistricts_Click); mnuDistricts.Tag = new System.Guid("d9baedf0-fbdf-429d-8fee-3ba5e54e26f9");
  mnuIXRIFEN_OWNING_FORM = new System.Windows.Forms.ToolStripMenuItem(); mnuIXRIFEN_OWNING_FORM.Text = "Форма собственности"; mnuIXRIFEN_OWNING_FORM.Name = "mnuIXRIFEN_OWNING_FORM"; resources.ApplyResources(this.mnuIXRIFEN_OWNING_FORM, "mnuIXRIFEN_OWNING_FORM"); this.mnuIXRIFEN_OWNING_FORM.Click += new System.EventHandler(this.mnuIXRIFEN_OWNING_FORM_Click); mnuIXRIFEN_OWNING_FORM.Tag = new System.Guid("d9482b11-9c9e-4865-8c5b-5499d2c2ace7");
  mnuSOLMERA = new System.Windows.Forms.ToolStripMenuItem(); mnuSOLMERA.Text = "МО по подчинённости"; mnuSOLMERA.Name = "mnuSOLMERA"; resources.ApplyResources(this.mnuSOLMERA, "mnuSOLMERA"); this.mnuSOLMERA.Click += new System.EventHandler(this.mnuSOLMERA_Click); mnuSOLMERA.Tag = new System.Guid("2f3e1cd7-8ccc-4a84-81c4-a3db8e85d396");
  mnuSELTARA = new System.Windows.Forms.ToolStripMenuItem(); mnuSELTARA.Text = "Тип отчёта"; mnuSELTARA.Name = "mnuSELTARA"; resources.ApplyResources(this.mnuSELTARA, "mnuSELTARA"); this.mnuSELTARA.Click += new System.EventHandler(this.mnuSELTARA_Click); mnuSELTARA.Tag = new System.Guid("3406fb92-5c28-4420-9cac-e2c921de5027");
  mnuGALSANIA = new System.Windows.Forms.ToolStripMenuItem(); mnuGALSANIA.Text = "Уровень МО по оказанию медицинской помощи"; mnuGALSANIA.Name = "mnuGALSANIA"; resources.ApplyResources(this.mnuGALSANIA, "mnuGALSANIA"); this.mnuGALSANIA.Click += new System.EventHandler(this.mnuGALSANIA_Click); mnuGALSANIA.Tag = new System.Guid("e6349251-2221-4ba4-bf2a-a5ac13145549");
  mnuBRIVETRO = new System.Windows.Forms.ToolStripMenuItem(); mnuBRIVETRO.Text = "Организационно правовая форма"; mnuBRIVETRO.Name = "mnuBRIVETRO"; resources.ApplyResources(this.mnuBRIVETRO, "mnuBRIVETRO"); this.mnuBRIVETRO.Click += new System.EventHandler(this.mnuBRIVETRO_Click); mnuBRIVETRO.Tag = new System.Guid("523f0574-670e-4676-9dc9-2a65ec656914");
  mnuMCFDEPTYPE = new System.Windows.Forms.ToolStripMenuItem(); mnuMCFDEPTYPE.Text = "Тип структурного подразделения МО"; mnuMCFDEPTYPE.Name = "mnuMCFDEPTYPE"; resources.ApplyResources(this.mnuMCFDEPTYPE, "mnuMCFDEPTYPE"); this.mnuMCFDEPTYPE.Click += new System.EventHandler(this.mnuMCFDEPTYPE_Click); mnuMCFDEPTYPE.Tag = new System.Guid("72bab80b-dcf8-46f1-9921-d30d27fa75fb");
              mnuUtility = new System.Windows.Forms.ToolStripMenuItem(); mnuUtility.Text = "Утилиты"; mnuUtility.Name = "mnuUtility"; resources.ApplyResources(this.mnuUtility, "mnuUtility"); this.mnuUtility.Click += new System.EventHandler(this.mnuUtility_Click); mnuUtility.Tag = new System.Guid("ce6b4e70-b7cb-49e0-96a0-33e32133ea08");
                  // Executed through the controller rather than the host, so it does not pass
                  // through ShowJournal or ShowDocument.
                  mnuPackLoader = new System.Windows.Forms.ToolStripMenuItem(); mnuPackLoader.Text = "Пакетная загрузка"; mnuPackLoader.Name = "mnuPackLoader"; resources.ApplyResources(this.mnuPackLoader, "mnuPackLoader"); this.mnuPackLoader.Click += new System.EventHandler(this.mnuPackLoader_Click); mnuPackLoader.Tag = new System.Guid("e79e5c6e-f2db-4beb-b222-5ca1408eca47");
          Help = new System.Windows.Forms.ToolStripMenuItem(); Help.Text = "Помощь"; Help.Name = "Help"; resources.ApplyResources(this.Help, "Help"); this.Help.Click += new System.EventHandler(this.Help_Click); Help.Tag = new System.Guid("099a61c1-6db6-43f7-836a-8d582652d7af");
          // The same AboutBox type is also shown by ViewHelp when no help file is found in the
          // start-up folder.
          About = new System.Windows.Forms.ToolStripMenuItem(); About.Text = "О программе..."; About.Name = "About"; resources.ApplyResources(this.About, "About"); this.About.Click += new System.EventHandler(this.About_Click); About.Tag = new System.Guid("e387c297-9ade-4c08-b64e-933d50cd6dbb");
          ViewHelp = new System.Windows.Forms.ToolStripMenuItem(); ViewHelp.Text = "Справка"; ViewHelp.Name = "ViewHelp"; resources.ApplyResources(this.ViewHelp, "ViewHelp"); this.ViewHelp.Click += new System.EventHandler(this.ViewHelp_Click); ViewHelp.Tag = new System.Guid("c78965e1-d28e-4e2a-b092-4baddce6a0fc");
          // Sits under Help after About and ViewHelp. The dialog it opens receives manager_.
          mnuChangePassword = new System.Windows.Forms.ToolStripMenuItem(); mnuChangePassword.Text = "Смена пароля"; mnuChangePassword.Name = "mnuChangePassword"; resources.ApplyResources(this.mnuChangePassword, "mnuChangePassword"); this.mnuChangePassword.Click += new System.EventHandler(this.mnuChangePassword_Click); mnuChangePassword.Tag = new System.Guid("3396fd61-06e1-45b0-b640-1e94d8e65bdd");
// The order of these AddRange and Add calls fixes the order of top-level menus and sub-items on
// screen.
MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.File});
// Each AddRange call passes a one-element array, so the top-level menus appear in the order of
// these calls. Each parent's children are then appended with Add in the listed order.
this.File.DropDownItems.Add(this.Exit);
MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.DocumentsReport});
// The approval submenu gets exactly one child here.
this.DocumentsReport.DropDownItems.Add(this.mnuReportApprove);
this.mnuReportApprove.DropDownItems.Add(this.TSMIjournal_viewPRIVONEX_APPROVE);
// Resulting order of the reports menu: approval submenu, separator3, all-reports submenu,
// separator11, summary submenu.
this.DocumentsReport.DropDownItems.Add(this.separator3);
this.DocumentsReport.DropDownItems.Add(this.mnuAllReportsStub);
// Status items are added in a fixed order: draft, approval, rework, approved, refused. Then come
// separator9 and the general journal.
this.mnuAllReportsStub.DropDownItems.Add(this.TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED);
this.mnuAllReportsStub.DropDownItems.Add(this.TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED);
this.mnuAllReportsStub.DropDownItems.Add(this.TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED);
this.mnuAllReportsStub.DropDownItems.Add(this.TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED);
this.mnuAllReportsStub.DropDownItems.Add(this.TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED);
this.mnuAllReportsStub.DropDownItems.Add(this.separator9);
this.mnuAllReportsStub.DropDownItems.Add(this.TSMIjournal_viewRALDEVIK_INFO__GENERATED);
this.DocumentsReport.DropDownItems.Add(this.separator11);
// The summary submenu gets three children: summary journal, organisation sample and calculated
// reports.
this.DocumentsReport.DropDownItems.Add(this.mnuSummReportsRoot);
this.mnuSummReportsRoot.DropDownItems.Add(this.summaryReportsJ);
this.mnuSummReportsRoot.DropDownItems.Add(this.mnuSELTAREN_Journal);
this.mnuSummReportsRoot.DropDownItems.Add(this.mnuJournalCalculatedReports);
// Order of the report definitions menu: definitions journal, rules journal, check data, export.
MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.reportDefinitions});
this.reportDefinitions.DropDownItems.Add(this.TSMIjournal_viewPRIVONEX__GENERATED);
this.reportDefinitions.DropDownItems.Add(this.TSMIjournal_viewBRARELOR__GENERATED);
this.reportDefinitions.DropDownItems.Add(this.mnuJornalCheckData);
this.reportDefinitions.DropDownItems.Add(this.mnuExportMsk);
// Order of the dictionary children: the SELROTRO and SydeVo documents, the organisation journal,
// districts, then six more document types.
MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.Dictionaries});
this.Dictionaries.DropDownItems.Add(this.menuDictionarySELROTROGENERATED);
this.Dictionaries.DropDownItems.Add(this.menuDictionarySydeVoGENERATED);
this.Dictionaries.DropDownItems.Add(this.TSMIjournal_viewQUAVEVIA__GENERATED);
this.Dictionaries.DropDownItems.Add(this.mnuDistricts);
this.Dictionaries.DropDownItems.Add(this.mnuIXRIFEN_OWNING_FORM);
this.Dictionaries.DropDownItems.Add(this.mnuSOLMERA);
this.Dictionaries.DropDownItems.Add(this.mnuSELTARA);
this.Dictionaries.DropDownItems.Add(this.mnuGALSANIA);
this.Dictionaries.DropDownItems.Add(this.mnuBRIVETRO);
this.Dictionaries.DropDownItems.Add(this.mnuMCFDEPTYPE);
// The utilities menu contains the batch loader only.
MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuUtility});
this.mnuUtility.DropDownItems.Add(this.mnuPackLoader);
// Help is appended last, so it is the final top-level item in the strip's item order.
MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.Help});
this.Help.DropDownItems.Add(this.About);
this.Help.DropDownItems.Add(this.ViewHelp);
this.Help.DropDownItems.Add(this.mnuChangePassword);
            }

/// <summary>
/// Menu handlers read the Shift, Control and Alt modifiers when clicked. Container items only read
/// them and do nothing else.
/// </summary>
private void File_Click(object sender, System.EventArgs e)
{
// ModifierKeys is a bit mask, so each test masks one flag and compares the result with that flag.
// Example: with Ctrl and Alt held, ModifierKeys is 0x20000 | 0x40000 = 0x60000. Masking with
// Keys.Shift (0x10000) gives 0, so Shift stays false, while Control and Alt become true.
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Ends the application through Application.Exit. The modifier values read first play no part in
/// it.
/// </summary>
private void Exit_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
                    try
                    {
// Any exception during shutdown is ignored.
Application.Exit();
                    }
                    catch { }
}
/// <summary>
/// Click on the reports container. It reads the modifier keys and returns, and opens nothing.
/// </summary>
private void DocumentsReport_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Click on the approval submenu. It reads the modifier keys and returns, like the other container
/// handlers.
/// </summary>
private void mnuReportApprove_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Opens the approval journal. For the key passed first, ProcessJornalAllows sets add and delete to
/// false and GetMandatoryFilter limits rows to the current account as approver.
/// </summary>
private void TSMIjournal_viewPRIVONEX_APPROVE_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
// The approval, general and calculated journals share this value as the second argument to
// ShowJournal.
string whereFilter = "15258985-b41b-4878-a11a-5c9d206264a9";
// Both GUID strings are parsed on every click. menuid goes to ShowJournal's journalGuid parameter
// and journalGUID goes to menuGuid, as the call below shows.
Guid menuid = new Guid(whereFilter);
string guidstring = "d800d605-d5cf-49ab-905a-a204e753960a";
Guid journalGUID = new Guid(guidstring);
// The same alias is passed by the general and calculated handlers. Their captions and first GUIDs
// differ, and those decide the switch cases.
string journalalias = "journal_viewRALDEVIK_INFO";
string journalcaption = "Медико-экономический отчёт - утверждения";
// RALDEVIK is also the type passed by the status, general, summary and calculated handlers.
string journaldocumenttypename = "RALDEVIK";
// The journal GUID goes first and the shared value second. Control is passed as InForm and Alt as
// NewForm.
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Separator click. It reads the modifier keys and returns.
/// </summary>
private void separator3_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Click on the all-reports container. It reads the modifier keys and opens nothing itself.
/// </summary>
private void mnuAllReportsStub_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Draft journal. Example: Ctrl alone gives InForm true and NewForm false, and Ctrl+Alt gives both
/// true. Shift is read but not passed to ShowJournal, whereas the document handlers pass it as
/// NewForm.
/// </summary>
private void TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
// Each status journal passes its own second GUID, while the approval, general and calculated
// handlers share one.
string whereFilter = "b1052c3b-4614-443f-8a04-3edbe73f2b2c";
Guid menuid = new Guid(whereFilter);
string guidstring = "d08609da-62e5-40e4-a172-895e42254c79";
Guid journalGUID = new Guid(guidstring);
// The alias and caption are passed to the host as given. Each status has its own alias ending in
// _GENERATED.
string journalalias = "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED";
string journalcaption = "Медико-экономический отчёт:  'Черновик'";
string journaldocumenttypename = "RALDEVIK";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Approval-status journal. For its key, ProcessJornalAllows sets only AllowAdd to false.
/// </summary>
private void TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "3c78f958-d0c9-441b-ba89-46838839040f";
Guid menuid = new Guid(whereFilter);
string guidstring = "ffb13d30-b68b-4a4f-8b3d-50c556b96d72";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED";
string journalcaption = "Медико-экономический отчёт:  'Утверждение'";
string journaldocumenttypename = "RALDEVIK";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Rework journal. Its row filter uses not_null for the delegated and calculated flags, unlike the
/// other status journals.
/// </summary>
private void TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "307654d7-5973-451c-b4ce-ffaea07ca4f2";
Guid menuid = new Guid(whereFilter);
string guidstring = "d1a4d335-e4c3-47c4-b71f-b9680911149e";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED";
string journalcaption = "Медико-экономический отчёт:  'Доработка'";
string journaldocumenttypename = "RALDEVIK";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Approved journal. Both AllowAdd and AllowAction are set to false for its key.
/// </summary>
private void TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "2bd1e4e2-abcf-4d85-9bc8-c28482ec9bb0";
Guid menuid = new Guid(whereFilter);
string guidstring = "19b3dbb5-3258-4f5d-ab54-fbc01a4a64bd";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED";
string journalcaption = "Медико-экономический отчёт:  'Утверждён'";
string journaldocumenttypename = "RALDEVIK";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Refused journal. It gets the same permission assignments as the approved journal.
/// </summary>
private void TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "41f0b9fd-7dc2-448b-a3e8-04896beb00e5";
Guid menuid = new Guid(whereFilter);
string guidstring = "7326054f-ce10-46ec-a6d7-f64d248aed52";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewRALDEVIK_INFO_Otkaz_GENERATED";
string journalcaption = "Медико-экономический отчёт:  'Отказ'";
string journaldocumenttypename = "RALDEVIK";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Separator click inside the all-reports submenu. It only reads the modifier keys.
/// </summary>
private void separator9_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// General report journal, reached from the last item of mnuAllReportsStub.
/// </summary>
private void TSMIjournal_viewRALDEVIK_INFO__GENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
// Uses the same second GUID and alias as the approval handler, but the first GUID cbec600b-…
// selects different cases in all three switch methods.
string whereFilter = "15258985-b41b-4878-a11a-5c9d206264a9";
Guid menuid = new Guid(whereFilter);
string guidstring = "cbec600b-0d57-46e4-93f9-2bab90c49152";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewRALDEVIK_INFO";
string journalcaption = "Медико-экономический отчёт";
string journaldocumenttypename = "RALDEVIK";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Separator click inside the reports menu. It only reads the modifier keys.
/// </summary>
private void separator11_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Click on the summary container. It reads the modifier keys and opens nothing itself.
/// </summary>
private void mnuSummReportsRoot_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Summary journal. For its key, ProcessJornal attaches the summary creator extender and
/// GetMandatoryFilter selects rows with IsSummary_ID equal to -1.
/// </summary>
private void summaryReportsJ_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "7f74d9e6-4e4c-483f-ac2d-1a6c047e73f5";
Guid menuid = new Guid(whereFilter);
string guidstring = "c0a341bc-d6cc-444e-ba27-cdf60aec990b";
Guid journalGUID = new Guid(guidstring);
// This alias adds _SUMMARY to the general journal's alias, while the document type stays RALDEVIK.
string journalalias = "journal_viewRALDEVIK_INFO_SUMMARY";
string journalcaption = "Сводные отчёты";
string journaldocumenttypename = "RALDEVIK";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Organisation-sample journal of type SELTAREN. ProcessJornal attaches nothing and
/// GetMandatoryFilter returns null for its key, so only the host's own settings and
/// ProcessJornalAllows apply.
/// </summary>
private void mnuSELTAREN_Journal_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "6fc4a96f-f45a-4612-bb8b-c722113a387f";
Guid menuid = new Guid(whereFilter);
string guidstring = "87093e69-59d9-49a3-8245-577e0800dcf4";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewSELTAREN__GENERATED";
string journalcaption = "Выборка медицинских организаций";
string journaldocumenttypename = "SELTAREN";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Calculated-reports journal. The caption differs from the general journal, but the alias and
/// second GUID are the same.
/// </summary>
private void mnuJournalCalculatedReports_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "15258985-b41b-4878-a11a-5c9d206264a9";
Guid menuid = new Guid(whereFilter);
string guidstring = "fbe69917-0ad3-4a4f-9476-fbc6c67ac396";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewRALDEVIK_INFO";
string journalcaption = "Расчётные отчёты";
string journaldocumenttypename = "RALDEVIK";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Click on the report definitions container. It reads the modifier keys and opens nothing itself.
/// </summary>
private void reportDefinitions_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Report-definition journal of type PRIVONEX. ProcessJornal adds two combo filter extenders for
/// its key and no row filter.
/// </summary>
private void TSMIjournal_viewPRIVONEX__GENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "85e69d93-bf03-4ab2-9ff5-f530390b51c1";
Guid menuid = new Guid(whereFilter);
string guidstring = "27f7454a-8dde-4bad-b0c7-e22451d60aa2";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewPRIVONEX__GENERATED";
string journalcaption = "Описание формы отчётности";
string journaldocumenttypename = "PRIVONEX";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Rules journal of type BRARELOR. Only AllowAction is set to false for its key, and ProcessJornal
/// adds no filter or extender.
/// </summary>
private void TSMIjournal_viewBRARELOR__GENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "f45a63c9-4095-49c2-9444-b9088a7756f8";
Guid menuid = new Guid(whereFilter);
string guidstring = "0c89b74c-61d0-42b2-8e3b-63717ff19266";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewBRARELOR__GENERATED";
string journalcaption = "Описание правил отчёта";
string journaldocumenttypename = "BRARELOR";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Check-data journal. It passes type BRIVEVEL with an alias naming QUAVEVIA and gets the same
/// treatment as the rules journal in the switch methods.
/// </summary>
private void mnuJornalCheckData_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "6a6ac94b-eae4-41ae-8b28-5fad1da49fd3";
Guid menuid = new Guid(whereFilter);
string guidstring = "d667c342-4038-4225-84eb-5fa64faa1e01";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewQUAVEVIA_RPTCHECK__GENERATED";
string journalcaption = "Проверочные данные отчёта";
string journaldocumenttypename = "BRIVEVEL";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Opens document type GALNEVO. Trace: dictionaryType becomes "GALNEVO" and IsNullOrWhiteSpace is
/// false, so ShowDocument receives Guid.Empty, "GALNEVO", an empty mode, Control as InForm and
/// Shift as NewForm.
/// </summary>
private void mnuExportMsk_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
// The sender's caption is kept only for the error message.
ToolStripMenuItem item = null;
// The is test is false for null as well, so item stays null for a null sender or a sender of any
// other type.
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "GALNEVO";
// The error branch runs only when the document type string is empty. The message falls back to a
// built-in format when the resource string is missing.
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
// Dictionaries and export open as documents with an empty GUID. Control is passed as InForm and
// Shift as NewForm, unlike the journal handlers, which pass Alt.
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
// For a string argument the :s format has no effect, so {0:s} becomes the menu caption as it is. A
// resource text without a {0} placeholder leaves the caption out of the message.
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
// The menu caption goes into the {0} placeholder. With no menu item as sender it is empty.
message = string.Format(message, itemMenutext);
// Shows the message with an empty title and an error icon. Nothing is opened afterwards.
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // mnuExportMsk_Click
/// <summary>
/// Click on the dictionaries container. It reads the modifier keys and returns.
/// </summary>
private void Dictionaries_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Opens dictionary type SELROTRO. Example: Ctrl+Shift gives InForm true and NewForm true, and Alt
/// has no effect in the document handlers.
/// </summary>
private void menuDictionarySELROTROGENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
// item is read only in the error branch, to put the clicked caption into the message.
ToolStripMenuItem item = null;
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "SELROTRO";
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
message = string.Format(message, itemMenutext);
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // menuDictionarySELROTROGENERATED_Click
/// <summary>
/// Opens dictionary type SydeVo through the same steps as the SELROTRO handler, with Ctrl as InForm
/// and Shift as NewForm.
/// </summary>
private void menuDictionarySydeVoGENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
ToolStripMenuItem item = null;
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "SydeVo";
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
message = string.Format(message, itemMenutext);
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // menuDictionarySydeVoGENERATED_Click
/// <summary>
/// Organisation journal of type QUAVEVIA. Unlike its dictionary siblings it calls ShowJournal, so
/// Alt, not Shift, selects NewForm. ProcessJornal attaches one combo filter extender for it.
/// </summary>
private void TSMIjournal_viewQUAVEVIA__GENERATED_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
string whereFilter = "6f4dc0c0-6275-4978-96ac-104ed6b7541e";
Guid menuid = new Guid(whereFilter);
string guidstring = "c29ddd57-eccd-4f76-a30c-88b5704501a2";
Guid journalGUID = new Guid(guidstring);
string journalalias = "journal_viewQUAVEVIA__GENERATED";
string journalcaption = "Медицинские организации";
string journaldocumenttypename = "QUAVEVIA";
ShowJournal(journalGUID, menuid, journalalias, journalcaption, journaldocumenttypename, Control, Alt);
}
/// <summary>
/// Districts dictionary, type IXRIFEN_DISTRICT_DICT. Ctrl maps to InForm and Shift to NewForm.
/// </summary>
private void mnuDistricts_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
ToolStripMenuItem item = null;
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "IXRIFEN_DISTRICT_DICT";
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
message = string.Format(message, itemMenutext);
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // mnuDistricts_Click
/// <summary>
/// Ownership form dictionary, type IXRIFEN_OWNING_FORM. This type string is the same text as the
/// end of the item's Name.
/// </summary>
private void mnuIXRIFEN_OWNING_FORM_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
ToolStripMenuItem item = null;
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "IXRIFEN_OWNING_FORM";
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
message = string.Format(message, itemMenutext);
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // mnuIXRIFEN_OWNING_FORM_Click
/// <summary>
/// Dictionary type SOLMERA, opened with an empty document GUID and an empty mode.
/// </summary>
private void mnuSOLMERA_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
ToolStripMenuItem item = null;
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "SOLMERA";
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
message = string.Format(message, itemMenutext);
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // mnuSOLMERA_Click
/// <summary>
/// Dictionary type SELTARA, opened through the same ShowDocument call shape as its siblings.
/// </summary>
private void mnuSELTARA_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
ToolStripMenuItem item = null;
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "SELTARA";
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
message = string.Format(message, itemMenutext);
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // mnuSELTARA_Click
/// <summary>
/// Dictionary type GALSANIA. Ctrl maps to InForm and Shift to NewForm.
/// </summary>
private void mnuGALSANIA_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
ToolStripMenuItem item = null;
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "GALSANIA";
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
message = string.Format(message, itemMenutext);
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // mnuGALSANIA_Click
/// <summary>
/// Dictionary type BRIVETRO, opened with an empty document GUID.
/// </summary>
private void mnuBRIVETRO_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
ToolStripMenuItem item = null;
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "BRIVETRO";
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
message = string.Format(message, itemMenutext);
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // mnuBRIVETRO_Click
/// <summary>
/// Opens type DRAVOBEX, although the item is named mnuMCFDEPTYPE.
/// </summary>
private void mnuMCFDEPTYPE_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
ToolStripMenuItem item = null;
if (sender != null && sender is ToolStripMenuItem)
{
item = sender as ToolStripMenuItem;
}
string dictionaryType = string.Empty;
dictionaryType = "DRAVOBEX";
if (!string.IsNullOrWhiteSpace(dictionaryType))
{
ShowDocument(Guid.Empty, dictionaryType, string.Empty, Control, Shift);
}
else
{
string message = "Dictionary show form error: {0:s}";
string resMsg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_SHOW_DICTIONARY");
if (!string.IsNullOrWhiteSpace(resMsg))
{
message = resMsg;
}
string itemMenutext = string.Empty;
if (item != null)
{
itemMenutext = item.Text;
}
message = string.Format(message, itemMenutext);
MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
}
} // mnuMCFDEPTYPE_Click
/// <summary>
/// Click on the utilities container. It reads the modifier keys and returns.
/// </summary>
private void mnuUtility_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Batch loading builds a Menu_Info from a fixed name, the executeWP kind and a fixed GUID, and
/// passes it to the controller. The modifier keys are read but do not affect the call.
/// </summary>
private void mnuPackLoader_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
// Batch loading runs through the controller as an executable workplace entry. It needs
// wpcontroller_, which is created in Init.
Menu_Info menu = new Menu_Info("IXRIFEN.Reports.BatchLoading", Menu_Info.type_of_menu.executeWP, new Guid("ee3a945e-97d7-42ac-901f-8db63fd824e6") );
// There is no try block here, unlike the About, help and password handlers, so an exception from
// ExecuteMenuInfo leaves the click handler.
wpcontroller_.ExecuteMenuInfo(menu);
}
private void Help_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
}
/// <summary>
/// Shows the About box modally. Any exception from creating or showing it is swallowed without a
/// message.
/// </summary>
private void About_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
            try
            {
                AboutBox ab = new AboutBox();
                // The debug hook is passed only when the host supports it.
                if (formHost_ != null && formHost_ is IDebugableFormsHost)
                    ab.DebugableFormsHost = formHost_ as IDebugableFormsHost;
                // Blocks until the box is closed. Its dialog result is not read.
                ab.ShowDialog();
            }
            catch { }
}
/// <summary>
/// Example: with only Help.pdf and Help.html in the start-up folder, Help.pdf opens and Help.html
/// is never checked. A failure in Process.Start is swallowed by the catch below.
/// </summary>
private void ViewHelp_Click(object sender, System.EventArgs e)
{
bool Shift = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
{
Shift = true;
}
bool Control = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
{
Control = true;
}
bool Alt = false;
if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
{
Alt = true;
}
            try
            {
                // Help files are tried in a fixed order: Help.doc, then Help.pdf, then Help.html
                // in the start-up folder. The first one found is opened by the shell.
                if (System.IO.File.Exists(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Help.doc"))
                    System.Diagnostics.Process.Start(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Help.doc");
                else if (System.IO.File.Exists(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Help.pdf"))
                    System.Diagnostics.Process.Start(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Help.pdf");
                else if (System.IO.File.Exists(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Help.html"))
                    System.Diagnostics.Process.Start(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Help.html");
                else
                {
                    // With no help file present, the About box is shown instead.
                    AboutBox ab = new AboutBox();
                    // This About box is shown without DebugableFormsHost, unlike the one opened by
                    // About_Click.
                    ab.ShowDialog();
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the password dialog modally. Any exception from creating or showing it is
        /// swallowed.
        /// </summary>
        private void mnuChangePassword_Click(object sender, System.EventArgs e)
        {
            bool Shift = false;
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                Shift = true;
            }
            bool Control = false;
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                Control = true;
            }
            bool Alt = false;
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
            {
                Alt = true;
            }
            try
            {
                // The dialog receives the same document manager as the rest of the workplace, so
                // the password change applies to the current account.
                FormChangePassword form = new FormChangePassword() { Manager = manager_ };
                // ShowDialog returns only after the dialog closes, and its result is ignored here.
                form.ShowDialog();
            }
            catch { }
        } // mnuChangePassword_Click
        #region реализация функций

        /// <summary>
        /// This forwards to the form host. formHost_ is set in Init, so this must not be called
        /// before Init.
        /// </summary>
        public IDocumentControl ShowDocument(Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
{
    // Keeps no state of its own. The host's return value, possibly null, goes back to the caller
    // unchanged, and the menu handlers discard it.
    IDocumentControl result = null;
    result = formHost_.ShowDocument(documentGuid, documentTypeName, documentMode, InForm, NewForm);
    return result;
}
/// <summary>
/// The first parameter is treated by the host as the menu GUID. Menu handlers pass the journal GUID
/// there.
/// </summary>
public IJournalUserControl ShowJournal(Guid menuGuid, Guid journalGuid, string journalAlias, string journalCaption, string DocumentTypeName, bool InForm, bool NewForm)
{
    // Same forwarding as ShowDocument. The host's control is returned as is, and the menu handlers
    // ignore it.
    IJournalUserControl result = null;
result = formHost_.ShowJournal(menuGuid, journalGuid, journalAlias, journalCaption, DocumentTypeName, InForm, NewForm);
    return result;
}
    #endregion

        #region журнальные аллоулы
        /// <summary>
        /// Adjusts the journal's permission flags for the given menu ID after the host has set
        /// them. Unknown IDs leave all flags unchanged.
        /// </summary>
        public void ProcessJornalAllows(Guid menuID, IGUIJournalManager journalManager)
        {

            // The switch compares against the menu GUID in "B" format ("{...}") and upper case,
            // because the case labels are written that way. A GUID in any other format or case
            // would fall through without matching. The value that actually arrives here is the
            // journal GUID that the click handlers pass as the first argument of ShowJournal. For
            // example, d800d605-… arrives as "{D800D605-D5CF-49AB-905A-A204E753960A}".
            switch (menuID.ToString("B").ToUpper())
            {
                case "{D800D605-D5CF-49AB-905A-A204E753960A}": //RALDEVIK
                    // Report journals never allow adding from the list. In the approval journal,
                    // deletion is also always off.
                    journalManager.JournalParametersContainer.AllowAdd = false;
                    // Assigning a flag to itself keeps whatever the journal manager already
                    // computed for this role. Only the flags set to an explicit false are narrowed
                    // here, so this method can remove rights but never grant them.
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    // This is the only case that sets AllowDelete to false. All thirteen other
                    // cases assign the host's delete right back to itself.
                    journalManager.JournalParametersContainer.AllowDelete = false;
                    journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // For this key, AllowAdd and AllowAction are both set to false. Open, edit,
                // delete, filter, report, search and settings keep their current values.
                case "{D08609DA-62E5-40E4-A172-895E42254C79}": //RALDEVIK_INFO_CHERNOVIK
                    journalManager.JournalParametersContainer.AllowAdd = false;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    // Drafts keep the host's add, edit and delete rights, but their action buttons
                    // are turned off.
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // Approval-status journal. AllowAdd is the only flag set to false, and ForceMode
                // is cleared.
                case "{FFB13D30-B68B-4A4F-8B3D-50C556B96D72}": //RALDEVIK_INFO_UTV
                    journalManager.JournalParametersContainer.AllowAdd = false;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // Rework journal. As in the approval-status case, AllowAdd is the only flag set to
                // false.
                case "{D1A4D335-E4C3-47C4-B71F-B9680911149E}": //RALDEVIK_INFO_DORABOTKA
                    journalManager.JournalParametersContainer.AllowAdd = false;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // Approved journal. AllowAdd and AllowAction are set to false and the other flags
                // are kept.
                case "{19B3DBB5-3258-4F5D-AB54-FBC01A4A64BD}": //RALDEVIK_INFO_UTVERZHDYON
                    journalManager.JournalParametersContainer.AllowAdd = false;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // Refused journal. The assignments are identical to the approved case.
                case "{7326054F-CE10-46EC-A6D7-F64D248AED52}": //RALDEVIK_INFO_OTKAZ
                    journalManager.JournalParametersContainer.AllowAdd = false;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // General journal. AllowAdd is the only flag set to false, as in the
                // approval-status and rework cases.
                case "{CBEC600B-0D57-46E4-93F9-2BAB90C49152}": //RALDEVIK_INFO
                    journalManager.JournalParametersContainer.AllowAdd = false;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                case "{C0A341BC-D6CC-444E-BA27-CDF60AEC990B}": //RALDEVIK_INFO_SUMMARY
                    // Summary, calculated, definition and dictionary journals keep the host's add
                    // right. Only actions are switched off for them.
                    journalManager.JournalParametersContainer.AllowAdd = journalManager.JournalParametersContainer.AllowAdd;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // Organisation-sample journal. AllowAction is the only flag set to false.
                case "{87093E69-59D9-49A3-8245-577E0800DCF4}": //SELTAREN
                    journalManager.JournalParametersContainer.AllowAdd = journalManager.JournalParametersContainer.AllowAdd;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // Calculated journal. AllowAction is set to false and every other flag keeps its
                // value.
                case "{FBE69917-0AD3-4A4F-9476-FBC6C67AC396}": //RALDEVIK_INFO_PSEUDOSUMM
                    journalManager.JournalParametersContainer.AllowAdd = journalManager.JournalParametersContainer.AllowAdd;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    // Only the calculated-reports journal forces a document mode, "EDIT". Every
                    // other case clears ForceMode to an empty string, so a mode left from an
                    // earlier journal does not carry over.
                    journalManager.JournalParametersContainer.ForceMode = "EDIT";
                    break;
                // Definitions journal. AllowAction is set to false and every other flag is kept.
                case "{27F7454A-8DDE-4BAD-B0C7-E22451D60AA2}": //PRIVONEX
                    journalManager.JournalParametersContainer.AllowAdd = journalManager.JournalParametersContainer.AllowAdd;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // Rules journal. The assignments are identical to the definitions case.
                case "{0C89B74C-61D0-42B2-8E3B-63717FF19266}": //BRARELOR
                    journalManager.JournalParametersContainer.AllowAdd = journalManager.JournalParametersContainer.AllowAdd;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // Check-data journal. Only AllowAction is set to false.
                case "{D667C342-4038-4225-84EB-5FA64FAA1E01}": //BRIVEVEL
                    journalManager.JournalParametersContainer.AllowAdd = journalManager.JournalParametersContainer.AllowAdd;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
                // Organisation journal opened from the dictionaries menu. Only AllowAction is set
                // to false.
                case "{C29DDD57-ECCD-4F76-A30C-88B5704501A2}": //QUAVEVIA
                    journalManager.JournalParametersContainer.AllowAdd = journalManager.JournalParametersContainer.AllowAdd;
                    journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                    journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                    journalManager.JournalParametersContainer.AllowDelete = journalManager.JournalParametersContainer.AllowDelete;
                    journalManager.JournalParametersContainer.AllowAction = false;
                    journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                    journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                    journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                    journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                    journalManager.JournalParametersContainer.ForceMode = "";
                    break;
            }
        }
        #endregion

        #region FILTERAPPLY
        /// <summary>
        /// Возвращает фильтр, переопределяющий поведения журнала, отображаемого по указанному идентификатору меню.
        /// </summary>
        /// <param name="menuID">Идентификатор меню.</param>
        /// <returns>Фильтр, который должен распространяться в журнал.</returns>
        public IFDFilter GetMandatoryFilter(Guid menuID) 
        { 
        string strVal = string.Empty;
            object iExtender = null;
            string errorMsg = string.Empty;

            // Same key format as ProcessJornalAllows. A case added there should be mirrored here
            // and in ProcessJornal, or a journal will get rights without its filter, or the
            // reverse.
            switch (menuID.ToString("B").ToUpper())
            {
                // Returns a new filter with one AND group that holds both the approver and the
                // status condition, so a row must satisfy both to appear.
                case "{D800D605-D5CF-49AB-905A-A204E753960A}": //RALDEVIK
					// The filter built here must stay identical to the one that ProcessJornal adds
					// for the same menu ID, including the group name string. Both paths describe
					// the same restriction.
					IFDFilter filterRALDEVIK = new FDFilter();
					// An IFDFilter can be assigned to IFDFilterGroup, so the filter object itself
					// is the group that receives AddFilterGroup.
					IFDFilterGroup fGroupFilterRALDEVIK = filterRALDEVIK;
					// The arguments are the AND operand, 1, an empty string and a group name. The
					// same four values are used for this key in ProcessJornal.
					IFDFilterGroup fgGroup8351f7f8573c432fac7d0f5611cb5982 = fGroupFilterRALDEVIK.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "8351f7f8573c432fac7d0f5611cb5982");
					// This uses the current account ID. Init returns false when
					// CurrentAccountRowInfo is null, so this is only reached after a successful
					// start.
					fgGroup8351f7f8573c432fac7d0f5611cb5982.AddFilter("ApproverRef_ID", BELLERIA.BLL.FDFilter_operand.equal, Manager.CurrentAccountRowInfo.ID);
					// The approval journal shows only reports assigned to the current user as
					// approver and in one fixed document status. Both conditions sit in one AND
					// group.
					fgGroup8351f7f8573c432fac7d0f5611cb5982.AddFilter("Document_StatusID", BELLERIA.BLL.FDFilter_operand.equal, new System.Guid("672f159b-8939-4247-99db-bec5f0afa266"));
					// Each call builds a fresh FDFilter, so a caller may change the returned
					// object without affecting later calls.
					return filterRALDEVIK;

                // Draft journal: three flag conditions in one AND group, all not_equal -1.
                case "{D08609DA-62E5-40E4-A172-895E42254C79}": //RALDEVIK_INFO_CHERNOVIK
					IFDFilter filterRALDEVIK_INFO_CHERNOVIK = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_CHERNOVIK = filterRALDEVIK_INFO_CHERNOVIK;
					IFDFilterGroup fgGroup2e16efce3f2241d49fa7c252517f6363 = fGroupFilterRALDEVIK_INFO_CHERNOVIK.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "2e16efce3f2241d49fa7c252517f6363");
					// Status journals exclude summary, delegated and calculated rows by testing
					// the three flag fields with NEOP against -1. Compare the summary journal,
					// which uses EQUAL against -1 to select only summaries.
					fgGroup2e16efce3f2241d49fa7c252517f6363.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup2e16efce3f2241d49fa7c252517f6363.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup2e16efce3f2241d49fa7c252517f6363.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					return filterRALDEVIK_INFO_CHERNOVIK;

                // Approval-status journal: the same three not_equal tests as the draft case under
                // its own group name. This filter tests no status field.
                case "{FFB13D30-B68B-4A4F-8B3D-50C556B96D72}": //RALDEVIK_INFO_UTV
					IFDFilter filterRALDEVIK_INFO_UTV = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_UTV = filterRALDEVIK_INFO_UTV;
					IFDFilterGroup fgGroup82731f51c98e44d9aa189f913c8f993c = fGroupFilterRALDEVIK_INFO_UTV.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "82731f51c98e44d9aa189f913c8f993c");
					fgGroup82731f51c98e44d9aa189f913c8f993c.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup82731f51c98e44d9aa189f913c8f993c.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup82731f51c98e44d9aa189f913c8f993c.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					return filterRALDEVIK_INFO_UTV;

                // Rework journal. IsSummary_ID is the only field tested with not_equal here.
                case "{D1A4D335-E4C3-47C4-B71F-B9680911149E}": //RALDEVIK_INFO_DORABOTKA
					IFDFilter filterRALDEVIK_INFO_DORABOTKA = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_DORABOTKA = filterRALDEVIK_INFO_DORABOTKA;
					IFDFilterGroup fgGroupc524d791cae84ae9aece4d059ed827ca = fGroupFilterRALDEVIK_INFO_DORABOTKA.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "c524d791cae84ae9aece4d059ed827ca");
					fgGroupc524d791cae84ae9aece4d059ed827ca.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					// The rework journal tests the delegated and calculated flags with INOTNULL
					// instead of NEOP. Its rows therefore differ from the other status journals on
					// those two fields.
					fgGroupc524d791cae84ae9aece4d059ed827ca.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_null, -1);
					fgGroupc524d791cae84ae9aece4d059ed827ca.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_null, -1);
					return filterRALDEVIK_INFO_DORABOTKA;

                // Approved journal: the conditions are identical to the draft case apart from the
                // group name.
                case "{19B3DBB5-3258-4F5D-AB54-FBC01A4A64BD}": //RALDEVIK_INFO_UTVERZHDYON
					IFDFilter filterRALDEVIK_INFO_UTVERZHDYON = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_UTVERZHDYON = filterRALDEVIK_INFO_UTVERZHDYON;
					IFDFilterGroup fgGroupee1f6e81fcdd497ea6e3a0832dd0960d = fGroupFilterRALDEVIK_INFO_UTVERZHDYON.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "ee1f6e81fcdd497ea6e3a0832dd0960d");
					fgGroupee1f6e81fcdd497ea6e3a0832dd0960d.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroupee1f6e81fcdd497ea6e3a0832dd0960d.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroupee1f6e81fcdd497ea6e3a0832dd0960d.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					return filterRALDEVIK_INFO_UTVERZHDYON;

                // Refused journal: the conditions are identical to the draft case apart from the
                // group name.
                case "{7326054F-CE10-46EC-A6D7-F64D248AED52}": //RALDEVIK_INFO_OTKAZ
					IFDFilter filterRALDEVIK_INFO_OTKAZ = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_OTKAZ = filterRALDEVIK_INFO_OTKAZ;
					IFDFilterGroup fgGroup9c5805cd9cfe462c99905df68d3ab843 = fGroupFilterRALDEVIK_INFO_OTKAZ.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "9c5805cd9cfe462c99905df68d3ab843");
					fgGroup9c5805cd9cfe462c99905df68d3ab843.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup9c5805cd9cfe462c99905df68d3ab843.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup9c5805cd9cfe462c99905df68d3ab843.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					return filterRALDEVIK_INFO_OTKAZ;

                // General journal: two conditions, IsCalculated_ID and then IsSummary_ID, both
                // not_equal -1.
                case "{CBEC600B-0D57-46E4-93F9-2BAB90C49152}": //RALDEVIK_INFO
					IFDFilter filterRALDEVIK_INFO = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO = filterRALDEVIK_INFO;
					IFDFilterGroup fgGroup95765afc6fdf43bab48a3981f22ff7a3 = fGroupFilterRALDEVIK_INFO.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "95765afc6fdf43bab48a3981f22ff7a3");
					// The general report journal leaves the delegated flag unfiltered and excludes
					// only calculated and summary rows.
					fgGroup95765afc6fdf43bab48a3981f22ff7a3.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup95765afc6fdf43bab48a3981f22ff7a3.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					return filterRALDEVIK_INFO;

                // Summary journal: IsSummary_ID equal to -1 together with IsDelegated_ID not_equal
                // -1. The calculated flag is not tested.
                case "{C0A341BC-D6CC-444E-BA27-CDF60AEC990B}": //RALDEVIK_INFO_SUMMARY
					IFDFilter filterRALDEVIK_INFO_SUMMARY = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_SUMMARY = filterRALDEVIK_INFO_SUMMARY;
					IFDFilterGroup fgGroupe4a41f81983449d7a686f217a09e9c4d = fGroupFilterRALDEVIK_INFO_SUMMARY.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "e4a41f81983449d7a686f217a09e9c4d");
					// Summary reports are selected with IsSummary_ID = -1, while delegated ones
					// stay excluded.
					fgGroupe4a41f81983449d7a686f217a09e9c4d.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
					fgGroupe4a41f81983449d7a686f217a09e9c4d.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					return filterRALDEVIK_INFO_SUMMARY;

                // Calculated journal: a single condition in its own group.
                case "{FBE69917-0AD3-4A4F-9476-FBC6C67AC396}": //RALDEVIK_INFO_PSEUDOSUMM
					IFDFilter filterRALDEVIK_INFO_PSEUDOSUMM = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_PSEUDOSUMM = filterRALDEVIK_INFO_PSEUDOSUMM;
					IFDFilterGroup fgGroupe9b57788542446f6931a79a3c19e6686 = fGroupFilterRALDEVIK_INFO_PSEUDOSUMM.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "e9b57788542446f6931a79a3c19e6686");
					// Calculated reports are selected by IsCalculated_ID = -1 alone.
					fgGroupe9b57788542446f6931a79a3c19e6686.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
					return filterRALDEVIK_INFO_PSEUDOSUMM;

                // The five keys without a case here are the same five for which ProcessJornal adds
                // no row filter.
                default:
                    // Menu IDs without a case get no mandatory filter. This includes the
                    // organisation sample, definitions, rules, check data and the organisation
                    // journal.
                    return null;
            }


        }
    #endregion

        #region Применение расширений к открытому журналу в guimanager'e
            /// <summary>
            /// Метод применеяет расширения к открытому журналу
            /// </summary>
            /// <param name="journal">Журнал, к которому применяем расширение.</param>
        /// <param name="MenuID">Идентификатор меню</param>
        public void ProcessJornal(Guid menuID,IJournalUserControl journal)
        {
        // These locals are reset before each extender block, so every block starts from an empty
        // library name and a null extender.
        string strVal = string.Empty;
            object iExtender = null;
            string errorMsg = string.Empty;
            
            // This has the same switch keys as GetMandatoryFilter. Each case here also attaches
            // journal extenders after setting the filter.
            switch (menuID.ToString("B").ToUpper())
            {
                // Approval journal. The approver and status group from GetMandatoryFilter is
                // appended to the journal's own filter, and then one combo filter extender is
                // attached.
                case "{D800D605-D5CF-49AB-905A-A204E753960A}": //RALDEVIK
                    // The journal's existing mandatory filter is extended rather than replaced. If
                    // it is null, a new one is created so that AddFilterGroup has a target.
                    IFDFilter filterRALDEVIK = journal.MandatoryFilter;
					if (filterRALDEVIK == null) filterRALDEVIK = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK = filterRALDEVIK;
					// AddFilterGroup appends a group. Running this method twice on the same
					// journal adds the same restriction group a second time.
					IFDFilterGroup fgGroup8351f7f8573c432fac7d0f5611cb5982 = fGroupFilterRALDEVIK.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "8351f7f8573c432fac7d0f5611cb5982");
					// Manager.CurrentAccountRowInfo is read at the moment this journal is
					// processed, not when Init ran.
					fgGroup8351f7f8573c432fac7d0f5611cb5982.AddFilter("ApproverRef_ID", BELLERIA.BLL.FDFilter_operand.equal, Manager.CurrentAccountRowInfo.ID);
					fgGroup8351f7f8573c432fac7d0f5611cb5982.AddFilter("Document_StatusID", BELLERIA.BLL.FDFilter_operand.equal, new System.Guid("672f159b-8939-4247-99db-bec5f0afa266"));
					// The filter is written back because a new instance may have been created
					// above.
					journal.MandatoryFilter = filterRALDEVIK;
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	// This literal has no .dll suffix, so the check below appends one:
	// "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter" becomes
	// "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter.dll". EndsWith is case-sensitive here, so
	// only a lower-case suffix counts as present.
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	// The extender library name gets ".dll" appended unless it already ends with it. A name that
	// already carries the extension is only trimmed.
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	// When the assembly or type cannot be loaded, or the object is not an IJournalExtender, the
	// extender is skipped without any message. The journal still opens with its filter.
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	// XMLConfig is set from the base64 string before Init. Init then receives the GUI manager, the
	// document manager and journal.IJournal.
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzUwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                // Draft journal: the flag filter plus two combo filter extenders. The first
                // configuration string is the same as the approval journal's. The second is shared
                // with the other status journals and with the general journal's second extender.
                case "{D08609DA-62E5-40E4-A172-895E42254C79}": //RALDEVIK_INFO_CHERNOVIK
                    IFDFilter filterRALDEVIK_INFO_CHERNOVIK = journal.MandatoryFilter;
					if (filterRALDEVIK_INFO_CHERNOVIK == null) filterRALDEVIK_INFO_CHERNOVIK = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_CHERNOVIK = filterRALDEVIK_INFO_CHERNOVIK;
					// The group name is the same literal as in GetMandatoryFilter's draft case.
					IFDFilterGroup fgGroup2e16efce3f2241d49fa7c252517f6363 = fGroupFilterRALDEVIK_INFO_CHERNOVIK.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "2e16efce3f2241d49fa7c252517f6363");
					fgGroup2e16efce3f2241d49fa7c252517f6363.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup2e16efce3f2241d49fa7c252517f6363.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup2e16efce3f2241d49fa7c252517f6363.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					journal.MandatoryFilter = filterRALDEVIK_INFO_CHERNOVIK;
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzUwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
					
					
					// A second, separate extender instance is created from the same type with a
					// different configuration. Each instance attaches its own filter control to
					// the journal.
					strVal = string.Empty;
	// Second block for the same journal. The locals are reset again so nothing from the first
	// instance carries over.
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQntGC0YfRkdGC0L3QvtGB0YLRjCIgTWluV2lkdGg9IjM1MCI+DQogIDxQYXJ0IG5hbWU9Ik1FSV9TVEFUX1JFUE9SVCIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlTdGF0UmVwb3J0UmVmIiB0eXBlPSJEb2N1bWVudFJlZiIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                // Approval-status journal: the same filter conditions and the same two extender
                // configurations as the draft case.
                case "{FFB13D30-B68B-4A4F-8B3D-50C556B96D72}": //RALDEVIK_INFO_UTV
                    IFDFilter filterRALDEVIK_INFO_UTV = journal.MandatoryFilter;
					if (filterRALDEVIK_INFO_UTV == null) filterRALDEVIK_INFO_UTV = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_UTV = filterRALDEVIK_INFO_UTV;
					IFDFilterGroup fgGroup82731f51c98e44d9aa189f913c8f993c = fGroupFilterRALDEVIK_INFO_UTV.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "82731f51c98e44d9aa189f913c8f993c");
					fgGroup82731f51c98e44d9aa189f913c8f993c.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup82731f51c98e44d9aa189f913c8f993c.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup82731f51c98e44d9aa189f913c8f993c.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					journal.MandatoryFilter = filterRALDEVIK_INFO_UTV;
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzUwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
					
					
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQntGC0YfRkdGC0L3QvtGB0YLRjCIgTWluV2lkdGg9IjM1MCI+DQogIDxQYXJ0IG5hbWU9Ik1FSV9TVEFUX1JFUE9SVCIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlTdGF0UmVwb3J0UmVmIiB0eXBlPSJEb2N1bWVudFJlZiIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                // Rework journal: its filter uses not_null for two flags, while its two extenders
                // match the draft case.
                case "{D1A4D335-E4C3-47C4-B71F-B9680911149E}": //RALDEVIK_INFO_DORABOTKA
                    IFDFilter filterRALDEVIK_INFO_DORABOTKA = journal.MandatoryFilter;
					if (filterRALDEVIK_INFO_DORABOTKA == null) filterRALDEVIK_INFO_DORABOTKA = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_DORABOTKA = filterRALDEVIK_INFO_DORABOTKA;
					IFDFilterGroup fgGroupc524d791cae84ae9aece4d059ed827ca = fGroupFilterRALDEVIK_INFO_DORABOTKA.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "c524d791cae84ae9aece4d059ed827ca");
					fgGroupc524d791cae84ae9aece4d059ed827ca.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroupc524d791cae84ae9aece4d059ed827ca.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_null, -1);
					fgGroupc524d791cae84ae9aece4d059ed827ca.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_null, -1);
					journal.MandatoryFilter = filterRALDEVIK_INFO_DORABOTKA;
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzUwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
					
					
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQntGC0YfRkdGC0L3QvtGB0YLRjCIgTWluV2lkdGg9IjM1MCI+DQogIDxQYXJ0IG5hbWU9Ik1FSV9TVEFUX1JFUE9SVCIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlTdGF0UmVwb3J0UmVmIiB0eXBlPSJEb2N1bWVudFJlZiIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                // Approved journal: the same as the draft case apart from the group name.
                case "{19B3DBB5-3258-4F5D-AB54-FBC01A4A64BD}": //RALDEVIK_INFO_UTVERZHDYON
                    IFDFilter filterRALDEVIK_INFO_UTVERZHDYON = journal.MandatoryFilter;
					if (filterRALDEVIK_INFO_UTVERZHDYON == null) filterRALDEVIK_INFO_UTVERZHDYON = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_UTVERZHDYON = filterRALDEVIK_INFO_UTVERZHDYON;
					IFDFilterGroup fgGroupee1f6e81fcdd497ea6e3a0832dd0960d = fGroupFilterRALDEVIK_INFO_UTVERZHDYON.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "ee1f6e81fcdd497ea6e3a0832dd0960d");
					fgGroupee1f6e81fcdd497ea6e3a0832dd0960d.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroupee1f6e81fcdd497ea6e3a0832dd0960d.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroupee1f6e81fcdd497ea6e3a0832dd0960d.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					journal.MandatoryFilter = filterRALDEVIK_INFO_UTVERZHDYON;
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzUwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
					
					
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQntGC0YfRkdGC0L3QvtGB0YLRjCIgTWluV2lkdGg9IjM1MCI+DQogIDxQYXJ0IG5hbWU9Ik1FSV9TVEFUX1JFUE9SVCIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlTdGF0UmVwb3J0UmVmIiB0eXBlPSJEb2N1bWVudFJlZiIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                // Refused journal: the same as the draft case apart from the group name.
                case "{7326054F-CE10-46EC-A6D7-F64D248AED52}": //RALDEVIK_INFO_OTKAZ
                    IFDFilter filterRALDEVIK_INFO_OTKAZ = journal.MandatoryFilter;
					if (filterRALDEVIK_INFO_OTKAZ == null) filterRALDEVIK_INFO_OTKAZ = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_OTKAZ = filterRALDEVIK_INFO_OTKAZ;
					IFDFilterGroup fgGroup9c5805cd9cfe462c99905df68d3ab843 = fGroupFilterRALDEVIK_INFO_OTKAZ.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "9c5805cd9cfe462c99905df68d3ab843");
					fgGroup9c5805cd9cfe462c99905df68d3ab843.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup9c5805cd9cfe462c99905df68d3ab843.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup9c5805cd9cfe462c99905df68d3ab843.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					journal.MandatoryFilter = filterRALDEVIK_INFO_OTKAZ;
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzUwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
					
					
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQntGC0YfRkdGC0L3QvtGB0YLRjCIgTWluV2lkdGg9IjM1MCI+DQogIDxQYXJ0IG5hbWU9Ik1FSV9TVEFUX1JFUE9SVCIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlTdGF0UmVwb3J0UmVmIiB0eXBlPSJEb2N1bWVudFJlZiIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                // General journal: a two-condition filter and three extenders from the same type,
                // each with its own configuration.
                case "{CBEC600B-0D57-46E4-93F9-2BAB90C49152}": //RALDEVIK_INFO
                    IFDFilter filterRALDEVIK_INFO = journal.MandatoryFilter;
					if (filterRALDEVIK_INFO == null) filterRALDEVIK_INFO = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO = filterRALDEVIK_INFO;
					IFDFilterGroup fgGroup95765afc6fdf43bab48a3981f22ff7a3 = fGroupFilterRALDEVIK_INFO.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "95765afc6fdf43bab48a3981f22ff7a3");
					fgGroup95765afc6fdf43bab48a3981f22ff7a3.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					fgGroup95765afc6fdf43bab48a3981f22ff7a3.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					journal.MandatoryFilter = filterRALDEVIK_INFO;
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	// The first configuration here is a different string from the status journals' first one. The
	// second block below uses the same string as their second one.
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzMwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
					
					
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQntGC0YfRkdGC0L3QvtGB0YLRjCIgTWluV2lkdGg9IjM1MCI+DQogIDxQYXJ0IG5hbWU9Ik1FSV9TVEFUX1JFUE9SVCIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlTdGF0UmVwb3J0UmVmIiB0eXBlPSJEb2N1bWVudFJlZiIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
					
					
					// The general report journal gets a third extender, built from the same type
					// with its own configuration.
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	// The third configuration string differs from both others attached to this journal.
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIlQ1VSUkVOVCUiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQk9C+0LQiIE1pbldpZHRoPSI3MCI+DQogIDxQYXJ0IG5hbWU9IiVZRUFSJSIvPg0KICA8RmllbGQgbmFtZT0iMjAxNSIvPg0KICA8S2V5RmllbGQgbmFtZT0iIi8+DQogIDxTb3J0RmllbGQgbmFtZT0iIiB0eXBlPSIiLz4NCiAgPEpvdXJuYWxDb2x1bW4gbmFtZT0iWWVhciIgdHlwZT0iSW50ZWdlciIgaWRhYmxlPSJmYWxzZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                // Summary journal. The summary filter is appended first, then one extender from a
                // different library is attached.
                case "{C0A341BC-D6CC-444E-BA27-CDF60AEC990B}": //RALDEVIK_INFO_SUMMARY
                    IFDFilter filterRALDEVIK_INFO_SUMMARY = journal.MandatoryFilter;
					if (filterRALDEVIK_INFO_SUMMARY == null) filterRALDEVIK_INFO_SUMMARY = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_SUMMARY = filterRALDEVIK_INFO_SUMMARY;
					IFDFilterGroup fgGroupe4a41f81983449d7a686f217a09e9c4d = fGroupFilterRALDEVIK_INFO_SUMMARY.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "e4a41f81983449d7a686f217a09e9c4d");
					fgGroupe4a41f81983449d7a686f217a09e9c4d.AddFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
					fgGroupe4a41f81983449d7a686f217a09e9c4d.AddFilter("IsDelegated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
					journal.MandatoryFilter = filterRALDEVIK_INFO_SUMMARY;
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	// Summary journals use a different library and type. The type name spellings must match the
	// library exactly, because they are looked up by string.
	strVal = "IXRIFEN.Report.NewSummary";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	// This extender receives no XMLConfig and is only initialised against the journal.
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "SummaryRepoortCreator");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                case "{87093E69-59D9-49A3-8245-577E0800DCF4}": //SELTAREN
					// The organisation sample journal gets no extender and no filter here.
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
                    break;

                case "{FBE69917-0AD3-4A4F-9476-FBC6C67AC396}": //RALDEVIK_INFO_PSEUDOSUMM
                    // Calculated reports reuse the creator library with the
                    // "CalculateRepoortCreator" type.
                    IFDFilter filterRALDEVIK_INFO_PSEUDOSUMM = journal.MandatoryFilter;
					// Same handling as the other filter cases: the journal's existing filter is
					// reused, or a new one is created when it is null.
					if (filterRALDEVIK_INFO_PSEUDOSUMM == null) filterRALDEVIK_INFO_PSEUDOSUMM = new FDFilter();
					IFDFilterGroup fGroupFilterRALDEVIK_INFO_PSEUDOSUMM = filterRALDEVIK_INFO_PSEUDOSUMM;
					IFDFilterGroup fgGroupe9b57788542446f6931a79a3c19e6686 = fGroupFilterRALDEVIK_INFO_PSEUDOSUMM.AddFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND, 1, "", "e9b57788542446f6931a79a3c19e6686");
					fgGroupe9b57788542446f6931a79a3c19e6686.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
					// The calculated filter is written back before the extender is attached, the
					// same order as in every other filter case.
					journal.MandatoryFilter = filterRALDEVIK_INFO_PSEUDOSUMM;
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "IXRIFEN.Report.NewSummary";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	// Type CalculateRepoortCreator from the same library as the summary case. It too gets only
	// Init, with no configuration.
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "CalculateRepoortCreator");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                case "{27F7454A-8DDE-4BAD-B0C7-E22451D60AA2}": //PRIVONEX
					// The definitions journal has no mandatory filter, only two filter extenders.
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	// First of two combo filter extenders for the definitions journal, each with its own
	// configuration string.
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQmNC90YLQtdGA0LLQsNC7INC+0YLRh9GR0YLQsDoiIE1pbldpZHRoPSIzNTAiPg0KICA8UGFydCBuYW1lPSJFTlVNSVRFTSIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iTmFtZVZhbHVlIi8+DQogIDxGaWx0ZXI+DQogICAgICA8RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIgdmFsdWU9IiVHVUlEJXs5MDZCNjA4Qi0xNEQ5LTRGOTEtOTE2RS04Q0EwODUzMzkwMTh9Ii8+DQogIDwvRmlsdGVyPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWVWYWx1ZSIgdHlwZT0iRW51bSIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJUaGVJbnRlcnZhbFN0eWxlIiB0eXBlPSJFbnVtIiBpZGFibGU9InRydWUiLz4NCjwvRkRKb3VybmFsRmlsdGVyRXh0ZW5kZXI+");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
					
					
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	// Second extender, with a configuration string different from the first.
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQkNC60YLQuNCy0LXQvToiIE1pbldpZHRoPSIxNTAiPg0KICA8UGFydCBuYW1lPSJFTlVNSVRFTSIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iTmFtZVZhbHVlIi8+DQogIDxGaWx0ZXI+DQogICAgICA8RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIgdmFsdWU9IiVHVUlEJXswODYxNDA3OS0yNTVELTRGRDUtQUJCRS1ERTlCQzc5ODcwOTB9Ii8+DQogIDwvRmlsdGVyPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWVWYWx1ZSIgdHlwZT0iRW51bSIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJJc0FjdGl2ZSIgdHlwZT0iRW51bSIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                case "{0C89B74C-61D0-42B2-8E3B-63717FF19266}": //BRARELOR
					// The rules and check-data journals get nothing applied here.
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
                    break;

                // Check-data journal: the locals are reset and nothing is applied.
                case "{D667C342-4038-4225-84EB-5FA64FAA1E01}": //BRIVEVEL
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
                    break;

                case "{C29DDD57-ECCD-4F76-A30C-88B5704501A2}": //QUAVEVIA
					// The organisation journal gets one filter extender and no mandatory filter.
					strVal = string.Empty;
	iExtender = null;
	errorMsg = string.Empty;
	strVal = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
	if (!strVal.Trim().EndsWith(".dll"))
		strVal = strVal.Trim() + ".dll";
	else
		strVal = strVal.Trim();
	// One combo filter extender with its own configuration. No filter is touched, so
	// journal.MandatoryFilter stays as it was when this method began.
	iExtender = BELLERIA.Common.SystemUtils.GetAssembly(strVal, "ComboboxFilter");
	if (iExtender != null && iExtender is BELLERIA.GUI.Win.IJournalExtender)
	{
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = 
BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQodGC0YDRg9C60YLRg9GA0L3QsNGPINC10LTQuNC90LjRhtCwOiIgTWluV2lkdGg9IjM4MCI+DQogIDxQYXJ0IG5hbWU9IkVOVU1JVEVNIi8+DQogIDxGaWVsZCBuYW1lPSJOYW1lIi8+DQogIDxLZXlGaWVsZCBuYW1lPSJOYW1lVmFsdWUiLz4NCiAgPEZpbHRlcj4NCiAgICAgIDxGaWVsZCBuYW1lPSJEb2N1bWVudElEIiB2YWx1ZT0iJUdVSUQlezk1RjdFRTU1LTg1ODUtNEJBNC05QjBELTBENTg5QkNBRTdEQn0iLz4NCiAgPC9GaWx0ZXI+DQogIDxTb3J0RmllbGQgbmFtZT0iTmFtZVZhbHVlIiB0eXBlPSJFbnVtIi8+DQogIDxKb3VybmFsQ29sdW1uIG5hbWU9Ik1FSV9NQ0ZfU0UiIHR5cGU9IkVudW0iIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
		(iExtender as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, 
journal.IJournal);
	}
                    break;

                // Unknown menu IDs leave the journal unchanged.
                default:
                    
                    break;
            }
        }
        #endregion

    #region NavigatorForm ASMH
    
    /// <summary>
    /// Робоча форма навігатора (стандартное окошко навигации MDIВыделенное)
    /// </summary>
    public IWorkPlaceNavigatorForm WorkPlaceNavigatorForm
    {
        // Returns the same navigatorForm instance that NavigatorForm returns, typed as the
        // navigator interface. It is null before LoadNavigator.
        get { 
            return navigatorForm;
        }
    }


    /// <summary>
    /// Метод создает форму навигационной панели
    /// </summary>
    private void LoadNavigator()
    {
        // The navigator is initialised with the controller, this extender and the host, so it can
        // open journals and documents through them.
        navigatorForm = new NavigatorForm();
        // The subscriptions below are added after this Init, so only requests raised after the
        // call returns are routed through this class.
        navigatorForm.Init(this.wpcontroller_, this, this.formHost_);


        // Navigator requests are routed through this class so that subscribers to its own events
        // can replace the default display.
        navigatorForm.OnJournalShowEventHandler += new JournalShowEventHandler(this.NavigatorForm_OnJournalShowEventHandler);
        navigatorForm.OnDocumentShowEventHandler += new DocumentShowEventHandler(this.NavigatorForm_OnDocumentShowEventHandler);
        // The navigator cannot be closed by the user.
        navigatorForm.CloseButtonVisible = false;

        // Any exception above this line leaves the flag false, so Init returns false even if the
        // navigator object exists.
        navigator_loaded_ = true;
    }

    /// <summary>
    /// Passes e on unchanged, either to subscribers or to the host. When subscribers exist the host
    /// is not called here, so they must open the document themselves.
    /// </summary>
    private void NavigatorForm_OnDocumentShowEventHandler(object sender, DocumentEventArgument e)
    {
        // When nobody subscribes to this class's event, the document opens through the form host
        // with the arguments exactly as received.
        if (this.OnDocumentShowEventHandler != null)
            this.OnDocumentShowEventHandler(sender, e);
        else
            this.formHost_.ShowDocument(e.DocumentGuid, e.DocumentTypeName, e.DocumentMode, e.InForm, e.NewForm);
    }

    /// <summary>
    /// Same routing as for documents: subscribers replace the host call entirely, and without them
    /// every journal field of e goes straight to formHost_.
    /// </summary>
    private void NavigatorForm_OnJournalShowEventHandler(object sender, JournalEventArgument e)
    {
        // The same fallback applies to journals: without a subscriber, the form host opens the
        // journal directly.
        if (this.OnJournalShowEventHandler != null)
            this.OnJournalShowEventHandler(sender, e);
        else
            this.formHost_.ShowJournal(e.MenuGuid, e.JournalGuid, e.JournalAlias, e.JournalCaption, e.DocumentTypeName, e.InForm, e.NewForm);
    }

    #endregion
    }
}
