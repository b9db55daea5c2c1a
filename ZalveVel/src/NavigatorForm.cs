/*
 * Builds a navigator tree of report journals, keeps the record counts in the node captions
 * current, and turns clicks on nodes into journal, document, extender or menu actions. Init stores
 * the workplace objects and then runs LoadMenu, which builds the nodes with their Journal_info
 * tags and icons and fills AutoNumerJournals. If that list is not empty, LoadMenu also starts a
 * 10-second timer and resolves a journal manager for each entry. Each timer tick, and the first
 * pass in Init_Autonumbers, refreshes the counts and rewrites the matching node text on the UI
 * thread. Connection-lost and connection-restored events pause and resume that timer, and the
 * context-menu options write user settings straight away.
 */
namespace ZalveVel
{
	using BELLERIA;
	using BELLERIA.BLL;
	using BELLERIA.GUI.Win;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class NavigatorForm : ToolWindow, IWorkPlaceNavigatorForm
	{
		/// <summary>
		/// The designer code creates the tree, image list and context menu here; the tree stays
		/// empty until Init is called.
		/// </summary>
		public NavigatorForm()
		{
			// Builds the designer controls and wires the menu and tree handlers, so those handlers
			// exist before Init sets any Checked values.
			InitializeComponent();
		}

		/// <summary>
		/// Raised by doClick for a node tagged with Journal_info, and only when something has
		/// subscribed.
		/// </summary>
		public event JournalShowEventHandler OnJournalShowEventHandler;
		/// <summary>
		/// Raised by doClick for a node tagged with Document_info, and only when something has
		/// subscribed.
		/// </summary>
		public event DocumentShowEventHandler OnDocumentShowEventHandler;

		#region IWorkPlaceNavigatorForm Members

		/// <param name="wp_controller"></param>
		/// <param name="workplace"></param>
		/// <param name="parent_formhost"></param>
		public void Init(IWorkPlace wp_controller, IWorkPlaceExtender workplace, IFormsHost parent_formhost)
		{
			// The three fields must be set before LoadMenu, because Init_Autonumbers reads
			// WorkPlaceController.Manager and casts workplace_ to WorkPlace for the mandatory
			// filters.
			wpcontroller = wp_controller;
			workplace_ = workplace;
			parentHost_ = parent_formhost;

			// LoadMenu must run before SynchroizeTree so that treeViewNavigator.Nodes already
			// holds the journal nodes it works with.
			LoadMenu();
			((WorkPlaceController)wpcontroller).SynchroizeTree(((WorkPlace)workplace).MenuStripMain.Items, treeViewNavigator.Nodes);
			// Setting Checked to a value that differs from the designer default (unchecked) raises
			// CheckedChanged, so the handlers run now and save the same setting back.
			option1ToolStripMenuItem.Checked = Properties.Settings.Default.NavigatorDoubleClick;
			option2ToolStripMenuItem.Checked = Properties.Settings.Default.NavigatorToolOpened;
			// If this setting is true, the Checked change runs
			// option4buttonsUpToolStripMenuItem_CheckedChanged, which also calls CustomObjectAdd,
			// because wpcontroller is already set at this point.
			option4buttonsUpToolStripMenuItem.Checked = Properties.Settings.Default.NavigatorButtonsUp;
			option5BigSizeToolStripMenuItem.Checked = Properties.Settings.Default.BigSize;

			// Restores the stored navigator width.
			this.Width = Properties.Settings.Default.NavigatorWidth;

			// The handlers are attached after LoadMenu, so timer_autonumber already exists
			// whenever AutoNumerJournals has entries.
			wpcontroller.Manager.OnConnectionLost += new EventHandler(Manager_OnConnectionLost);
			wpcontroller.Manager.OnConnectionRestored += new EventHandler(Manager_OnConnectionRestored);
		}

		/// <summary>
		/// Turns the count refresh back on. The count check is what makes the timer reference safe:
		/// LoadMenu creates the timer only when the list is not empty.
		/// </summary>
		private void Manager_OnConnectionRestored(object sender, EventArgs e)
		{
			if (AutoNumerJournals != null && AutoNumerJournals.Count > 0)
			{
				this.timer_autonumber.Enabled = true;
			}
		}

		/// <summary>
		/// Stops the periodic count refresh while the connection is down, so CheckJournalsCount
		/// does not query managers every 10 seconds without a connection.
		/// </summary>
		private void Manager_OnConnectionLost(object sender, EventArgs e)
		{
			if (AutoNumerJournals != null && AutoNumerJournals.Count > 0)
			{
				this.timer_autonumber.Enabled = false;
			}
		}

		/// <summary>
		/// Set by Init; Init_Autonumbers casts it to WorkPlace to read mandatory filters.
		/// </summary>
		private IWorkPlaceExtender workplace_ = null;
		/// <summary>
		/// Assigning through this setter only replaces the field; the tree and the journal managers
		/// are not rebuilt.
		/// </summary>
		public IWorkPlaceExtender WorkPlace
		{
			get { return workplace_; }
			set { workplace_ = value; }
		}

		/// <summary>
		/// Host used by doClick to show extender controls; if it is null, Extender_Info nodes show
		/// nothing.
		/// </summary>
		private IFormsHost parentHost_ = null;
		public IFormsHost ParentFormHost
		{
			get { return parentHost_; }
			set { parentHost_ = value; }
		}

		/// <summary>
		/// Set by Init and used for its Manager (connection events, manager construction,
		/// CustomObjectAdd) and, cast to WorkPlaceController, for tree sync and menu execution.
		/// </summary>
		private IWorkPlace wpcontroller = null;
		public IWorkPlace WorkPlaceController
		{
			get { return wpcontroller; }
			set { wpcontroller = value; }
		}

		#endregion

		/// <summary>
		/// Filled by LoadMenu with one Journal_info per journal node (12 entries), and read by the
		/// timer, the connection handlers and Init_Autonumbers. LoadMenu adds to it without
		/// clearing it first.
		/// </summary>
		private List<Journal_info> AutoNumerJournals = new List<Journal_info>();
		/// <summary>
		/// Icons from WorkPlaceResourcesManager, keyed by file name; loadImages copies them into
		/// imageList1.
		/// </summary>
		Dictionary<string, Icon> iconsSummary = null;

		/// <summary>
		/// Stays null unless LoadMenu finds at least one journal in AutoNumerJournals.
		/// </summary>
		private Timer timer_autonumber = null;

		/// <summary>
		/// Replaces the icons that the designer loaded into imageList1 with the full set from the
		/// resource manager, keyed by file name without ".ico".
		/// </summary>
		private void loadImages()
		{
			imageList1.Images.Clear();

			// Must not return null, because the loop below reads its Keys at once.
			iconsSummary = WorkPlaceResourcesManager.AllIconList("IXRIFEN", nameof(ZalveVel));
			// ii follows the order of Add, so each SetKeyName names the image that was just
			// appended. For example, the third key "archive.ico" goes to index 2 under the name
			// "archive".
			int ii = 0;
			foreach (string key in iconsSummary.Keys)
			{
				imageList1.Images.Add(iconsSummary[key]);
				imageList1.Images.SetKeyName(ii, key.Replace(".ico", string.Empty));
				ii++;
			}
		}

		/// <summary>
		/// Builds the fixed tree. The root "mnuDocuments" holds six journal nodes and the
		/// "mnuSubDRAROLIOApprovement" group. That group holds the "mnuSubApprove" journal and the
		/// "mnuAllSubReports" group, which holds five more journal nodes. Each caption comes from
		/// MainMDI's resources under "&lt;node name&gt;.Text" and falls back to a Russian literal
		/// when the string is missing or blank.
		/// </summary>
		private void LoadMenu()
		{
			// Icons must be loaded before any setNodeIcon call, because setNodeIcon looks up keys
			// in imageList1.
			loadImages();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainMDI));
			string name = string.Empty;
			if (resources != null)
			{
				name = resources.GetString("mnuDocuments" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Отчёты";
			}
			// Group nodes such as this root get no Tag, so doClick returns without doing anything
			// when one is selected.
			TreeNode tmnuDocuments = new TreeNode(name);
			tmnuDocuments.Name = "mnuDocuments";
			// setNodeIcon is called several times per node; each key that exists in imageList1
			// overwrites the index set before it, and keys that do not exist are skipped. The icon
			// shown is therefore the last matching key in the list.
			setNodeIcon(tmnuDocuments, "NavigatorRoot");
            if (resources != null)
            {
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Черновик'";
			}
			TreeNode tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED = new TreeNode(name);
			tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED";
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Черновик'";
			}
			// The two GUIDs, the journal alias, "RALDEVIK" and the caption describe the journal.
			// The alias later selects the manager type in Init_Autonumbers, and MenuGuid is the
			// key SetTreeItemText uses to find this node again.
			Journal_info NTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED = new Journal_info(new Guid("07c4515a-9a1b-429b-87b0-56e07eb36de1"), new Guid("b1052c3b-4614-443f-8a04-3edbe73f2b2c"), "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED", "RALDEVIK", name);
			// The Tag is what doClick inspects to decide what to open, and what SetTreeItemText
			// matches on.
			tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Tag = NTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED;
            tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED";
			// Adding the entry here puts it in the periodic count refresh, and it also makes
			// LoadMenu create the timer.
			AutoNumerJournals.Add(NTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED); 
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED, "NavigatorJournal");
			// Each call can only override the icon set before it. The most specific key comes
			// last, so a node-specific icon, if one exists, wins over the "RALDEVIK" state icon
			// and the generic journal icon.
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED, "RALDEVIK");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED, "RALDEVIK" + "CHERNOVIK");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED");
            if (resources != null)
            {
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Утверждение'";
			}
			TreeNode tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED = new TreeNode(name);
			tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED";
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Утверждение'";
			}
			Journal_info NTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED = new Journal_info(new Guid("bfb95d75-5bbb-41b1-9256-71c27a71d26d"), new Guid("3c78f958-d0c9-441b-ba89-46838839040f"), "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED", "RALDEVIK", name);
			tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Tag = NTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED;
            tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED";
			AutoNumerJournals.Add(NTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED); 
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED, "NavigatorJournal");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED, "RALDEVIK");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED, "RALDEVIK" + "Utverzhdenie");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED");
            if (resources != null)
            {
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Доработка'";
			}
			TreeNode tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED = new TreeNode(name);
			tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED";
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Доработка'";
			}
			Journal_info NTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED = new Journal_info(new Guid("e9795ab2-463a-4343-9774-06f58b4d41d6"), new Guid("307654d7-5973-451c-b4ce-ffaea07ca4f2"), "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED", "RALDEVIK", name);
			tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Tag = NTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED;
            tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED";
			AutoNumerJournals.Add(NTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED); 
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED, "NavigatorJournal");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED, "RALDEVIK");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED, "RALDEVIK" + "Dorabotka");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED");
            if (resources != null)
            {
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Утверждён'";
			}
			TreeNode tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED = new TreeNode(name);
			tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED";
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Утверждён'";
			}
			Journal_info NTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED = new Journal_info(new Guid("9e6fbbc8-d7b1-429d-ba0a-22232645860a"), new Guid("2bd1e4e2-abcf-4d85-9bc8-c28482ec9bb0"), "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED", "RALDEVIK", name);
			tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Tag = NTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED;
            tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED";
			AutoNumerJournals.Add(NTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED); 
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED, "NavigatorJournal");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED, "RALDEVIK");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED, "RALDEVIK" + "Utverzhdyon");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED");
            if (resources != null)
            {
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Отказ'";
			}
			TreeNode tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED = new TreeNode(name);
			tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED";
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Отказ'";
			}
			Journal_info NTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED = new Journal_info(new Guid("0f078084-0ec5-4efa-b95c-9d728b829df3"), new Guid("41f0b9fd-7dc2-448b-a3e8-04896beb00e5"), "journal_viewRALDEVIK_INFO_Otkaz_GENERATED", "RALDEVIK", name);
			tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Tag = NTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED;
            tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED";
			AutoNumerJournals.Add(NTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED); 
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED, "NavigatorJournal");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED, "RALDEVIK");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED, "RALDEVIK" + "Otkaz");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED");
            if (resources != null)
            {
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO__GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт";
			}
			TreeNode tTSMIjournal_viewRALDEVIK_INFO__GENERATED = new TreeNode(name);
			tTSMIjournal_viewRALDEVIK_INFO__GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO__GENERATED";
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO__GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("TSMIjournal_viewRALDEVIK_INFO__GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт";
			}
			Journal_info NTSMIjournal_viewRALDEVIK_INFO__GENERATED = new Journal_info(new Guid("b24a3d2a-fe43-447d-a1f3-b1432ffccd82"), new Guid("618731c0-0185-4024-8e3c-80c3e0b49ba0"), "journal_viewRALDEVIK_INFO__GENERATED", "RALDEVIK", name);
			tTSMIjournal_viewRALDEVIK_INFO__GENERATED.Tag = NTSMIjournal_viewRALDEVIK_INFO__GENERATED;
            tTSMIjournal_viewRALDEVIK_INFO__GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO__GENERATED";
			AutoNumerJournals.Add(NTSMIjournal_viewRALDEVIK_INFO__GENERATED); 
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO__GENERATED, "NavigatorJournal");
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO__GENERATED, "RALDEVIK");
			// This "all statuses" journal skips the state-specific icon key, so at most the
			// generic, "RALDEVIK" or node-name icon applies.
			setNodeIcon(tTSMIjournal_viewRALDEVIK_INFO__GENERATED, "TSMIjournal_viewRALDEVIK_INFO__GENERATED");
            if (resources != null)
            {
				name = resources.GetString("mnuSubDRAROLIOApprovement" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Подведомственное утверждение";
			}
			// Group node with no Tag; it only holds mnuSubApprove and mnuAllSubReports.
			TreeNode tmnuSubDRAROLIOApprovement = new TreeNode(name);
			tmnuSubDRAROLIOApprovement.Name = "mnuSubDRAROLIOApprovement";
			setNodeIcon(tmnuSubDRAROLIOApprovement, "NavigatorRoot");
            if (resources != null)
            {
				name = resources.GetString("mnuSubApprove" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Текущее утверждение";
			}
			TreeNode tmnuSubApprove = new TreeNode(name);
			tmnuSubApprove.Name = "mnuSubApprove";
			setNodeIcon(tmnuSubApprove, "NavigatorRoot");
            if (resources != null)
            {
				name = resources.GetString("mnuSubApprove" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Текущее утверждение";
			}
			// Uses the same alias, journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED, as the node
			// above, so Init_Autonumbers builds a separate manager of the same type for it. Only
			// its own mandatory filter, looked up by its MenuGuid, tells the two apart.
			Journal_info NmnuSubApprove = new Journal_info(new Guid("68290848-8f4a-481d-a438-bbf2138c9271"), new Guid("3c78f958-d0c9-441b-ba89-46838839040f"), "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED", "RALDEVIK", name);
			tmnuSubApprove.Tag = NmnuSubApprove;
			tmnuSubApprove.Name = "mnuSubApprove";
			AutoNumerJournals.Add(NmnuSubApprove); 
			setNodeIcon(tmnuSubApprove, "NavigatorJournal");
			setNodeIcon(tmnuSubApprove, "RALDEVIK");
			setNodeIcon(tmnuSubApprove, "RALDEVIKUtverzhdenie");
			setNodeIcon(tmnuSubApprove, "mnuSubApprove");
            if (resources != null)
            {
				name = resources.GetString("mnuAllSubReports" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Все подведомственные отчёты";
			}
			// Group node with no Tag; the five subordinate report journals are attached under it
			// below.
			TreeNode tmnuAllSubReports = new TreeNode(name);
			tmnuAllSubReports.Name = "mnuAllSubReports";
			setNodeIcon(tmnuAllSubReports, "NavigatorRoot");
            if (resources != null)
            {
				name = resources.GetString("mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Черновик'";
			}
			TreeNode tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED = new TreeNode(name);
			tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED.Name = "mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED";
			setNodeIcon(tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Черновик'";
			}
			// Uses the same alias as the matching top-level journal but its own first GUID, so the
			// two nodes are filtered and counted separately.
			Journal_info NmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED = new Journal_info(new Guid("1a3a4335-f847-4c3f-acc8-79753290467f"), new Guid("b1052c3b-4614-443f-8a04-3edbe73f2b2c"), "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED", "RALDEVIK", name);
			tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED.Tag = NmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED;
            tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED.Name = "mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED";
			AutoNumerJournals.Add(NmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED); 
			setNodeIcon(tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED, "NavigatorJournal");
			setNodeIcon(tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED, "RALDEVIK");
			setNodeIcon(tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED, "RALDEVIK" + "CHERNOVIK");
			setNodeIcon(tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED, "mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED");
            if (resources != null)
            {
				name = resources.GetString("mnuSubRALDEVIK_INFO_Dorabotka_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Доработка'";
			}
			TreeNode tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED = new TreeNode(name);
			tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED.Name = "mnuSubRALDEVIK_INFO_Dorabotka_GENERATED";
			setNodeIcon(tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("mnuSubRALDEVIK_INFO_Dorabotka_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Доработка'";
			}
			Journal_info NmnuSubRALDEVIK_INFO_Dorabotka_GENERATED = new Journal_info(new Guid("9c9fcf08-6324-4865-9cc4-72cc720513d8"), new Guid("307654d7-5973-451c-b4ce-ffaea07ca4f2"), "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED", "RALDEVIK", name);
			tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED.Tag = NmnuSubRALDEVIK_INFO_Dorabotka_GENERATED;
            tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED.Name = "mnuSubRALDEVIK_INFO_Dorabotka_GENERATED";
			AutoNumerJournals.Add(NmnuSubRALDEVIK_INFO_Dorabotka_GENERATED); 
			setNodeIcon(tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED, "NavigatorJournal");
			setNodeIcon(tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED, "RALDEVIK");
			setNodeIcon(tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED, "RALDEVIK" + "Dorabotka");
			setNodeIcon(tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED, "mnuSubRALDEVIK_INFO_Dorabotka_GENERATED");
            if (resources != null)
            {
				name = resources.GetString("mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Утверждён'";
			}
			TreeNode tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED = new TreeNode(name);
			tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED.Name = "mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED";
			setNodeIcon(tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Утверждён'";
			}
			Journal_info NmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED = new Journal_info(new Guid("2da49824-7502-450a-8741-2362a06ae834"), new Guid("2bd1e4e2-abcf-4d85-9bc8-c28482ec9bb0"), "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED", "RALDEVIK", name);
			tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED.Tag = NmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED;
            tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED.Name = "mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED";
			AutoNumerJournals.Add(NmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED); 
			setNodeIcon(tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED, "NavigatorJournal");
			setNodeIcon(tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED, "RALDEVIK");
			setNodeIcon(tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED, "RALDEVIK" + "Utverzhdyon");
			setNodeIcon(tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED, "mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED");
            if (resources != null)
            {
				name = resources.GetString("mnuSubRALDEVIK_INFO_Otkaz_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Отказ'";
			}
			TreeNode tmnuSubRALDEVIK_INFO_Otkaz_GENERATED = new TreeNode(name);
			tmnuSubRALDEVIK_INFO_Otkaz_GENERATED.Name = "mnuSubRALDEVIK_INFO_Otkaz_GENERATED";
			setNodeIcon(tmnuSubRALDEVIK_INFO_Otkaz_GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("mnuSubRALDEVIK_INFO_Otkaz_GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт:  'Отказ'";
			}
			Journal_info NmnuSubRALDEVIK_INFO_Otkaz_GENERATED = new Journal_info(new Guid("bcbab9bc-cc1f-446b-9ea4-5624b4451930"), new Guid("41f0b9fd-7dc2-448b-a3e8-04896beb00e5"), "journal_viewRALDEVIK_INFO_Otkaz_GENERATED", "RALDEVIK", name);
			tmnuSubRALDEVIK_INFO_Otkaz_GENERATED.Tag = NmnuSubRALDEVIK_INFO_Otkaz_GENERATED;
            tmnuSubRALDEVIK_INFO_Otkaz_GENERATED.Name = "mnuSubRALDEVIK_INFO_Otkaz_GENERATED";
			AutoNumerJournals.Add(NmnuSubRALDEVIK_INFO_Otkaz_GENERATED); 
			setNodeIcon(tmnuSubRALDEVIK_INFO_Otkaz_GENERATED, "NavigatorJournal");
			setNodeIcon(tmnuSubRALDEVIK_INFO_Otkaz_GENERATED, "RALDEVIK");
			setNodeIcon(tmnuSubRALDEVIK_INFO_Otkaz_GENERATED, "RALDEVIK" + "Otkaz");
			setNodeIcon(tmnuSubRALDEVIK_INFO_Otkaz_GENERATED, "mnuSubRALDEVIK_INFO_Otkaz_GENERATED");
            if (resources != null)
            {
				name = resources.GetString("mnuSubRALDEVIK_INFO__GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт";
			}
			TreeNode tmnuSubRALDEVIK_INFO__GENERATED = new TreeNode(name);
			tmnuSubRALDEVIK_INFO__GENERATED.Name = "mnuSubRALDEVIK_INFO__GENERATED";
			setNodeIcon(tmnuSubRALDEVIK_INFO__GENERATED, "NavigatorRoot");
			if (resources != null)
			{
				name = resources.GetString("mnuSubRALDEVIK_INFO__GENERATED" + ".Text");
			}
			if (string.IsNullOrWhiteSpace(name))
			{
				name = "Медико-экономический отчёт";
			}
			Journal_info NmnuSubRALDEVIK_INFO__GENERATED = new Journal_info(new Guid("335ea388-f9f1-428b-b065-90d77bd88636"), new Guid("618731c0-0185-4024-8e3c-80c3e0b49ba0"), "journal_viewRALDEVIK_INFO__GENERATED", "RALDEVIK", name);
			tmnuSubRALDEVIK_INFO__GENERATED.Tag = NmnuSubRALDEVIK_INFO__GENERATED;
            tmnuSubRALDEVIK_INFO__GENERATED.Name = "mnuSubRALDEVIK_INFO__GENERATED";
			AutoNumerJournals.Add(NmnuSubRALDEVIK_INFO__GENERATED); 
			setNodeIcon(tmnuSubRALDEVIK_INFO__GENERATED, "NavigatorJournal");
			setNodeIcon(tmnuSubRALDEVIK_INFO__GENERATED, "RALDEVIK");
			setNodeIcon(tmnuSubRALDEVIK_INFO__GENERATED, "mnuSubRALDEVIK_INFO__GENERATED");
			// The nodes are attached only after all of them are built. Adding the root to
			// treeViewNavigator first means every child added below becomes visible in the tree
			// straight away.
			treeViewNavigator.Nodes.Add(tmnuDocuments);
			tmnuDocuments.Nodes.Add(tTSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED);
			tmnuDocuments.Nodes.Add(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED);
			tmnuDocuments.Nodes.Add(tTSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED);
			tmnuDocuments.Nodes.Add(tTSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED);
			tmnuDocuments.Nodes.Add(tTSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED);
			tmnuDocuments.Nodes.Add(tTSMIjournal_viewRALDEVIK_INFO__GENERATED);
			tmnuDocuments.Nodes.Add(tmnuSubDRAROLIOApprovement);
			tmnuSubDRAROLIOApprovement.Nodes.Add(tmnuSubApprove);
			tmnuSubDRAROLIOApprovement.Nodes.Add(tmnuAllSubReports);
			tmnuAllSubReports.Nodes.Add(tmnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED);
			tmnuAllSubReports.Nodes.Add(tmnuSubRALDEVIK_INFO_Dorabotka_GENERATED);
			tmnuAllSubReports.Nodes.Add(tmnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED);
			tmnuAllSubReports.Nodes.Add(tmnuSubRALDEVIK_INFO_Otkaz_GENERATED);
			tmnuAllSubReports.Nodes.Add(tmnuSubRALDEVIK_INFO__GENERATED);
			// Expands every group so all 12 journal nodes are visible without the user opening
			// them.
			treeViewNavigator.ExpandAll();

            if (AutoNumerJournals.Count > 0)
            {
				// This is a System.Windows.Forms.Timer, so Tick runs on the UI thread.
				this.timer_autonumber = new Timer();
				// The interval is in milliseconds: 10000 means the counts refresh every 10
				// seconds.
				this.timer_autonumber.Interval = 10000;
				this.timer_autonumber.Enabled = true;

				// Init_Autonumbers runs right after the handler is attached, so the counts appear
				// at once instead of after the first 10-second interval.
				this.timer_autonumber.Tick += this.Timer_autonumber_Tick;
				this.Init_Autonumbers();
			}

			// The hook runs last, once the tree and the timer exist.
			AfterLoadMenu();
		}

		/// <summary>
		/// Attaches a journal manager to each Journal_info and merges in the workplace's mandatory
		/// filter for that menu entry, then fills in the first counts. It reads
		/// WorkPlaceController.Manager and workplace_, so Init must set them before LoadMenu runs.
		/// </summary>
		private void Init_Autonumbers()
		{
			foreach (Journal_info N in AutoNumerJournals)
			{
				// The manager type name is built from the alias, e.g.
				// "BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED". If nothing comes
				// back, or it is not an IBLLJournalManager, JournalBLLManager is not set here.
				// While it stays null, CheckJournalsCount skips that node and its text never shows
				// a count.
				string bll = "BELLERIA.BLL.Journal." + N.JournalAlias;
				// The current Manager is passed as the only constructor argument of the object
				// that is built.
				object obj = BELLERIA.Common.SystemUtils.GetAssembly(bll, "JournalManager", new object[] { this.WorkPlaceController.Manager });
				if (obj != null)
				{
					if (obj is IBLLJournalManager)
					{
						N.JournalBLLManager = obj as IBLLJournalManager;

						// This cast throws if workplace_ is null or another type; the returned
						// filter is keyed by this entry's MenuGuid.
						IFDFilter F = (this.workplace_ as WorkPlace).GetMandatoryFilter(N.MenuGuid);
						if (F != null && !F.IsEmpty)
						{
							// If the manager has no filter, or only an empty one, the workplace
							// filter replaces it; otherwise it is added as a further group, so
							// both sets of conditions apply.
							if (N.JournalBLLManager.MandatoryFilter == null || N.JournalBLLManager.MandatoryFilter.IsEmpty)
							{
								N.JournalBLLManager.MandatoryFilter = F;
							}
							else
							{
								N.JournalBLLManager.MandatoryFilter.AddFilterGroup(F);
							}
						}
					}
				}
			}
			// The first count pass runs only after every manager has been assigned.
			this.CheckJournalsCount();
		}

		/// <summary>
		/// Fires every 10 seconds while the timer is enabled.
		/// </summary>
		private void Timer_autonumber_Tick(object sender, EventArgs e)
		{
			CheckJournalsCount();
		}

		/// <summary>
		/// Refreshes each journal that has a manager and rewrites its node caption. Entries without
		/// a manager are skipped, so their captions keep the plain text set by LoadMenu.
		/// </summary>
		private void CheckJournalsCount()
		{
			foreach (Journal_info N in AutoNumerJournals)
			{
				if (N.JournalBLLManager != null)
				{
					// RefreshCount must run before SetMenuCount, which reads RecordCount for the
					// caption.
					N.RefreshCount();
					SetMenuCount(N);
				}
			}
		}

		/// <summary>
		/// Rewrites a journal node as its caption plus the count in brackets. For example, a
		/// JournalCaption of "Медико-экономический отчёт" with RecordCount 7 becomes
		/// "Медико-экономический отчёт (7)".
		/// </summary>
		private void SetMenuCount(Journal_info ji)
		{
			try
			{
				// When it is called off the UI thread, the method queues itself onto the UI thread
				// with BeginInvoke and returns at once; the queued call then takes the else
				// branch.
				if (this.InvokeRequired)
				{
					this.BeginInvoke((MethodInvoker)(() => { this.SetMenuCount(ji); }));
				}
				else
				{
					this.SetTreeItemText(treeViewNavigator.Nodes, ji.MenuGuid, ji.JournalCaption + " (" + ji.RecordCount.ToString() + ")");
				}
			}
			catch { }
		}

		/// <summary>
		/// Depth-first search for the first node whose Journal_info has the given MenuGuid. It
		/// returns true as soon as that node's text is set, which stops the search at every level.
		/// </summary>
		private bool SetTreeItemText(TreeNodeCollection nodes, Guid menuGuid, string new_text)
		{
			foreach (TreeNode nd in nodes)
			{
				if (nd.Tag is Journal_info)
				{
					if ((nd.Tag as Journal_info).MenuGuid == menuGuid)
					{
						nd.Text = new_text;
						return true;
					}
				}
				// Child nodes are searched only after the node itself fails to match, so a
				// matching parent is updated before its children are looked at.
				if (SetTreeItemText(nd.Nodes, menuGuid, new_text))
					return true;
			}
			// No node matched, so the text is left unchanged.
			return false;
		}

		/// <summary>
		/// Sets both the normal and the selected image to the icon stored under key. If the key is
		/// blank or not in imageList1, the node keeps whatever index it had.
		/// </summary>
		private void setNodeIcon(TreeNode node, string key)
		{
			// For example, "RALDEVIKOtkaz" becomes "raldevikotkaz". ImageList key lookup ignores
			// case, so this still matches a key stored as "RALDEVIKOtkaz".
			key = key.ToLower().Replace(".ico", string.Empty);
			if (!string.IsNullOrWhiteSpace(key))
			{
				int ii = this.imageList1.Images.IndexOfKey(key);
				if (this.imageList1.Images.IndexOfKey(key) > -1)
				{
					node.ImageIndex = ii;
					node.SelectedImageIndex = ii;
				}
			}
		}

		#region Method tool

		/// <summary>
		/// In single-click mode (NavigatorDoubleClick false), selecting a node opens it. In
		/// double-click mode, only the DoubleClick handler opens it.
		/// </summary>
		private void treeViewNavigator_AfterSelect(object sender, EventArgs e)
		{
			if (!Properties.Settings.Default.NavigatorDoubleClick)
			{
				doClick(sender, e);
			}
		}

		/// <summary>
		/// This handler is attached in both modes, so in single-click mode a double click calls
		/// doClick again after the selection.
		/// </summary>
		private void treeViewNavigator_DoubleClick(object sender, EventArgs e)
		{
			doClick(sender, e);
		}

		/// <summary>
		/// Acts on the selected node according to the type of its Tag. LoadMenu tags nodes only
		/// with Journal_info; the other branches act on whatever other tag types are in the tree.
		/// The Shift and Ctrl flags are read when the click happens and passed on in the event
		/// arguments.
		/// </summary>
		private void doClick(object sender, EventArgs e)
		{
			bool shiftPressed = false;
			// ModifierKeys reports the keyboard state at the moment this line runs, not when the
			// mouse was pressed.
			if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
			{
				shiftPressed = true;
			}

			bool CPressed = false;
			if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
			{
				CPressed = true;
			}

			TreeNode SelectedNode = null;

			// Nothing is selected, so there is nothing to open.
			if (treeViewNavigator.SelectedNode == null)
			{
				return;
			}

			SelectedNode = treeViewNavigator.SelectedNode;

			object tag = SelectedNode.Tag;
			// Group nodes have no Tag, so clicking them does nothing.
			if (tag == null)
			{
				return;
			}

			//instrument
			if (tag is Extender_Info)
			{
				(tag as Extender_Info).FormHost = ParentFormHost;
				// The form host was assigned just above. The control is shown only when both the
				// extender and the host exist and GetControl returns a control.
				if ((tag as Extender_Info).Extender != null && ParentFormHost != null)
				{
					System.Windows.Forms.Control ctrl = (tag as Extender_Info).Extender.GetControl();
					if (ctrl != null)
					{
						ParentFormHost.ShowControl(ctrl, (tag as Extender_Info).ID, (tag as Extender_Info).Extender.Caption, (tag as Extender_Info).Extender.SingleInstance,
							(tag as Extender_Info).Extender.ExternalForm, (tag as Extender_Info).Extender.IsDialog);
					}
				}
			}

			if (tag is Document_info)
			{
				// If nobody has subscribed to OnDocumentShowEventHandler, a document node does
				// nothing.
				if (this.OnDocumentShowEventHandler != null)
				{
					Document_info di = tag as Document_info;
					string s1 = string.Empty;
					string s2 = string.Empty;
					string s3 = string.Empty;
					Document_info doci = (tag as Document_info);
					this.OnDocumentShowEventHandler(this, new DocumentEventArgument(doci.DocumentGuid, doci.DocumentTypeName, doci.DocumentMode, shiftPressed, CPressed));
				}
			}

			//journals
			if (tag is Journal_info)
			{
				// Passes the journal's menu and journal GUIDs, alias, caption and document type
				// name, together with the modifier flags, to the subscriber.
				if (this.OnJournalShowEventHandler != null)
				{
					if (treeViewNavigator.SelectedNode != null)
					{
						Guid NodeId = Guid.Empty;
						string JournalAlias = string.Empty;
						string JournalCaption = string.Empty;
						string DocumentTypeName = string.Empty;
						Journal_info ji = tag as Journal_info;

						// JournalCaption is passed on without the " (count)" suffix that
						// SetMenuCount adds to the node text.
						this.OnJournalShowEventHandler(this, new JournalEventArgument(ji.MenuGuid, ji.JournalGuid, ji.JournalAlias, ji.JournalCaption, ji.DocumentTypeName, shiftPressed, CPressed));
					}
				}
			}

			//menu
			if (tag is Menu_Info)
			{
				((WorkPlaceController)wpcontroller).ExecuteMenuInfo(tag as Menu_Info);
			}
		}

		#endregion

		/// <summary>
		/// Saves the open-by-double-click choice at once; treeViewNavigator_AfterSelect reads it on
		/// every selection, so the change applies without a restart.
		/// </summary>
		private void Option1ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.NavigatorDoubleClick = (sender as ToolStripMenuItem).Checked;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Saves whether the navigator should be shown at startup.
		/// </summary>
		private void Option2ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.NavigatorToolOpened = (sender as ToolStripMenuItem).Checked;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Saves the buttons-at-top choice and, once Init has set wpcontroller, passes it to the
		/// manager under the key "RowCollectionButtonsUp".
		/// </summary>
		private void option4buttonsUpToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.NavigatorButtonsUp = (sender as ToolStripMenuItem).Checked;
			Properties.Settings.Default.Save();

			if (wpcontroller != null)
			{
				// The boolean is stored as a custom object on the manager, so other parts of the
				// workplace can read it through the manager.
				wpcontroller.Manager.CustomObjectAdd((sender as ToolStripMenuItem).Checked, "RowCollectionButtonsUp", true);
			}
		}

		/// <summary>
		/// Saves the large-document-tabs choice and, once wpcontroller is set, passes it to the
		/// manager under the key "BigTabsInDocument".
		/// </summary>
		private void option5BigSizeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.BigSize = (sender as ToolStripMenuItem).Checked;
			Properties.Settings.Default.Save();

			// During designer setup, before Init runs, wpcontroller is null, so only the setting
			// is saved.
			if (wpcontroller != null)
			{
				wpcontroller.Manager.CustomObjectAdd((sender as ToolStripMenuItem).Checked, "BigTabsInDocument", true);
			}
		}

		/// <summary>
		/// LoadMenu calls this last, once the tree and the timer exist. The body is empty, so it
		/// changes nothing.
		/// </summary>
		protected void AfterLoadMenu()
		{
		}
	}
}
