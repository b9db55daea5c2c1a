/*
 * Builds and runs a navigation tree in a dockable tool window. Init must be called once after
 * construction. It stores the controller, workplace and host, builds the tree in LoadMenu, syncs
 * it with the main menu, restores the context-menu options from Settings and subscribes to
 * connection events. Each leaf node's Tag holds a Journal_info, a Document_info or a Menu_Info.
 * doClick turns that tag into a journal event, a document event or a controller call. Journals in
 * AutoNumerJournals get a BLL manager, and a 30-second timer writes their record counts into the
 * node captions; the timer pauses while the connection is lost.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using SoldeVo.Properties;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using BELLERIA.BLL;
using ZalveVel;

namespace SoldeVo
{
    /// <summary>
    /// Tool window that hosts the navigator tree and implements the workplace navigator contract.
    /// Journal and document opening are handed to subscribers of its two events; menu-type nodes go
    /// straight to the controller.
    /// </summary>
    public class NavigatorForm : ToolWindow, IWorkPlaceNavigatorForm   
    {
        /// <summary>
        /// Fills the whole window. Its ImageList is imageList1, so every node ImageIndex refers to
        /// a position in that list after loadImages rebuilds it.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewNavigator;
        /// <summary>
        /// Created with the designer images, then cleared and refilled by loadImages; setNodeIcon
        /// looks icons up here by key.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Holds the five option items and is attached as the window's tab page context menu in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Option to open nodes only on double-click; its state is read live from
        /// Settings.Default.NavigatorDoubleClick in treeViewNavigator_AfterSelect.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem option1ToolStripMenuItem;
        /// <summary>
        /// Option stored as NavigatorToolOpened; this form only saves it and never reads it back
        /// for its own behaviour.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem option2ToolStripMenuItem;
        /// <summary>
        /// Hidden in InitializeComponent and given no handler, so it has no effect.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem option3ToolStripMenuItem;
        /// <summary>
        /// Option stored as NavigatorButtonsUp and also passed to the connection manager under the
        /// key "RowCollectionButtonsUp".
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem option4buttonsUpToolStripMenuItem;
        /// <summary>
        /// Option stored as BigSize and also passed to the connection manager under the key
        /// "BigTabsInDocument".
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem option5BigSizeToolStripMenuItem;

        /// <summary>
        /// Raised by doClick for nodes whose Tag is a Journal_info. If nothing is subscribed,
        /// clicking such a node does nothing.
        /// </summary>
        public event BELLERIA.GUI.Win.JournalShowEventHandler OnJournalShowEventHandler;
        /// <summary>
        /// Raised by doClick for nodes whose Tag is a Document_info. If nothing is subscribed, the
        /// click is ignored.
        /// </summary>
        public event DocumentShowEventHandler OnDocumentShowEventHandler;

        /// <summary>
        /// Backed by the same field Init assigns. Init and doClick cast it to WorkPlaceController,
        /// and Init reads its Manager, so it must be that concrete type when they run.
        /// </summary>
        public IWorkPlace WorkPlaceController
        {
            get
            {
                return wpcontroller;
            }
            set
            {
                wpcontroller = value;
            }
        }

        /// <summary>
        /// Backed by the field Init assigns. Init and Init_Autonumbers cast it to WorkPlace, for
        /// the main menu strip and for mandatory filters.
        /// </summary>
        public IWorkPlaceExtender WorkPlace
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

        /// <summary>
        /// Stores the host form passed to Init; the setter writes the same field.
        /// </summary>
        public IFormsHost ParentFormHost
        {
            get
            {
                return parentHost_;
            }
            set
            {
                parentHost_ = value;
            }
        }

        //  for properties
        IWorkPlaceExtender workplace_ = null;
        /// <summary>
        /// Host form received in Init.
        /// </summary>
        IFormsHost parentHost_ = null;
        /// <summary>
        /// Controller received in Init. Its Manager supplies the connection events, the constructor
        /// argument for the journal managers and the CustomObjectAdd calls from options 4 and 5.
        /// </summary>
        IWorkPlace wpcontroller = null;
        /// <summary>
        /// Journals whose node caption shows a live record count. Only LoadMenu adds to this list,
        /// and nothing shown removes from it, so its size is fixed after Init.
        /// </summary>
        List<Journal_info> AutoNumerJournals = new List<Journal_info>();
        /// <summary>
        /// Created only when LoadMenu leaves AutoNumerJournals non-empty. The connection handlers
        /// test the same count first, so they touch the timer only when it exists.
        /// </summary>
        Timer timer_autonumber = null;
        /// <summary>
        /// Icons keyed by file name from AllIconList; loadImages copies them into imageList1 in
        /// dictionary order.
        /// </summary>
        Dictionary<string, Icon> iconsSummary = null;
        /// <summary>
        /// Designer container; imageList1 and contextMenuStrip1 are created inside it and are
        /// released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs only the designer setup. The tree stays empty and no events are wired until Init is
        /// called.
        /// </summary>
        public NavigatorForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Order matters here. The fields are set first because LoadMenu, through Init_Autonumbers,
        /// needs WorkPlaceController.Manager and the workplace. The tree must exist before
        /// SynchroizeTree walks its nodes. Setting Checked to true raises CheckedChanged, so the
        /// handlers save the same value again and, for options 4 and 5, send it to the manager,
        /// which is already assigned. A false value leaves Checked unchanged and raises nothing.
        /// </summary>
        public void Init(IWorkPlace wp_controller,IWorkPlaceExtender workplace,IFormsHost parent_formhost)
        {
            wpcontroller = wp_controller;
            workplace_ = workplace;
            parentHost_ = parent_formhost;
            
            //  Заполняем дерево закладок
            LoadMenu();

            //  Синхронизируем дерево с главным меню
            (wpcontroller as WorkPlaceController).SynchroizeTree((workplace as WorkPlace).MenuStripMain.Items, treeViewNavigator.Nodes);

            //  Двойной щелчок по пункту navigator'а
            option1ToolStripMenuItem.Checked = Settings.Default.NavigatorDoubleClick;
            // Restores the option state only; this form does not act on NavigatorToolOpened
            // itself.
            option2ToolStripMenuItem.Checked = Settings.Default.NavigatorToolOpened;
            option4buttonsUpToolStripMenuItem.Checked = Settings.Default.NavigatorButtonsUp;
            option5BigSizeToolStripMenuItem.Checked = Settings.Default.BigSize;

            // Window width comes from Settings.Default.NavigatorWidth on every Init.
            this.Width = Settings.Default.NavigatorWidth;

            // Subscribed after LoadMenu, so if any journals are counted the timer already exists
            // when either handler first runs.
            wpcontroller.Manager.OnConnectionLost += new EventHandler(Manager_OnConnectionLost);
            wpcontroller.Manager.OnConnectionRestored += new EventHandler(Manager_OnConnectionRestored);
        }

        /// <summary>
        /// Re-enabling restarts the 30-second interval, so the first count after reconnection comes
        /// on the next tick rather than at once.
        /// </summary>
        private void Manager_OnConnectionRestored(object sender, EventArgs e)
        {
            if (AutoNumerJournals != null && AutoNumerJournals.Count>0)
            {
                timer_autonumber.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the count refresh while the connection is down; captions keep their last counts.
        /// </summary>
        private void Manager_OnConnectionLost(object sender, EventArgs e)
        {
            if (AutoNumerJournals != null && AutoNumerJournals.Count>0)
            {
                timer_autonumber.Enabled = false;
            }
        }

        //  Загрузка иконок
        private void loadImages()
        {
            imageList1.Images.Clear();
            // Clear drops the designer images as well, so only icons from AllIconList("IXRIFEN")
            // remain. Each key loses ".ico" to match the names setNodeIcon looks up. i tracks the
            // index of the image just added, so SetKeyName names that image.
            iconsSummary = WorkPlaceResourcesManager.AllIconList("IXRIFEN");
            int i = 0;
            foreach (string key in iconsSummary.Keys)
            {
                imageList1.Images.Add(iconsSummary[key]);
                // IndexOfKey in an ImageList compares keys without regard to case, so the
                // lowercased keys from setNodeIcon still find names stored here in mixed case.
                imageList1.Images.SetKeyName(i, key.Replace(".ico", string.Empty));
                i++;
            }
        }
        
        /// <summary>
        /// Creates every node first, then links them into four top-level groups, expands the tree
        /// and starts the count timer if any journal was registered. Each node gets several
        /// setNodeIcon calls from general to specific key. A call whose key is missing changes
        /// nothing, so the last key found wins. For example, with only "navigatorroot" and
        /// "raldevik" present, the draft node ends up with the "raldevik" icon.
        /// </summary>
        private void LoadMenu()
        {
            loadImages();
            //  Заполнение навигатора            
            //  Отчёты
            TreeNode mnuReports = new TreeNode("Отчёты");
            // Group nodes like this one have no Tag, so doClick ignores them and they only expand
            // or collapse.
            mnuReports.Name = "DocumentsReport";
            setNodeIcon(mnuReports, "NavigatorRoot");
                TreeNode mnuReportApprove = new TreeNode("Отчёты - утверждение");
                mnuReportApprove.Name = "mnuReportApprove";
                setNodeIcon(mnuReportApprove, "NavigatorRoot");
                    TreeNode mnuJournalReportApprove = new TreeNode("Медико-экономический отчёт - утверждения");
                    mnuJournalReportApprove.Name = "TSMIjournal_viewPRIVONEX_APPROVE";
                    setNodeIcon(mnuJournalReportApprove, "NavigatorRoot");
                    // The identifiers and caption in this Journal_info are what doClick passes in
                    // JournalEventArgument. SetTreeItemText finds the node again through the
                    // MenuGuid held here.
                    Journal_info mnuJournalReportApprove_ji = new Journal_info(
                        new Guid("d800d605-d5cf-49ab-905a-a204e753960a")
                        , new Guid("15258985-b41b-4878-a11a-5c9d206264a9")
                        , "journal_viewRALDEVIK_INFO"
                        , "RALDEVIK"
                        , "Медико-экономический отчёт - утверждения");
                    mnuJournalReportApprove.Tag = mnuJournalReportApprove_ji;
                    mnuJournalReportApprove.Name = "TSMIjournal_viewPRIVONEX_APPROVE";
                    // Joins the counted journals; once Init_Autonumbers attaches a manager, its
                    // caption is rewritten every tick.
                    AutoNumerJournals.Add(mnuJournalReportApprove_ji);
                    setNodeIcon(mnuJournalReportApprove, "NavigatorJournal");
                    setNodeIcon(mnuJournalReportApprove, "RALDEVIK");
                    setNodeIcon(mnuJournalReportApprove, "TSMIjournal_viewPRIVONEX_APPROVE");
            //  Все отчёты
            TreeNode mnuAllReports = new TreeNode("Все отчёты");
            mnuAllReports.Name = "mnuAllReportsStub";
            setNodeIcon(mnuAllReports, "NavigatorRoot");
                //  Черновик
                TreeNode mnuRALDEVIK_INFO_CHERNOVIK_GENERATED = new TreeNode("Медико-экономический отчёт:  'Черновик'");
                mnuRALDEVIK_INFO_CHERNOVIK_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED";
                setNodeIcon(mnuRALDEVIK_INFO_CHERNOVIK_GENERATED, "NavigatorRoot");
                // Draft-status journal; it is not added to AutoNumerJournals, so its caption stays
                // fixed.
                Journal_info mnuRALDEVIK_INFO_CHERNOVIK_GENERATED_ji = new Journal_info(
                    new Guid("d08609da-62e5-40e4-a172-895e42254c79")
                    , new Guid("b1052c3b-4614-443f-8a04-3edbe73f2b2c")
                    , "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED"
                    , "RALDEVIK"
                    , "Медико-экономический отчёт:  'Черновик'");
                mnuRALDEVIK_INFO_CHERNOVIK_GENERATED.Tag = mnuRALDEVIK_INFO_CHERNOVIK_GENERATED_ji;
                mnuRALDEVIK_INFO_CHERNOVIK_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED";
                setNodeIcon(mnuRALDEVIK_INFO_CHERNOVIK_GENERATED, "NavigatorJournal");
                setNodeIcon(mnuRALDEVIK_INFO_CHERNOVIK_GENERATED, "RALDEVIK");
                setNodeIcon(mnuRALDEVIK_INFO_CHERNOVIK_GENERATED, "RALDEVIKCHERNOVIK");
                setNodeIcon(mnuRALDEVIK_INFO_CHERNOVIK_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED");
                //  Утверждение
                TreeNode mnuRALDEVIK_INFO_Utverzhdenie_GENERATED = new TreeNode("Медико-экономический отчёт:  'Утверждение'");
                mnuRALDEVIK_INFO_Utverzhdenie_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED";
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdenie_GENERATED, "NavigatorRoot");
                Journal_info mnuRALDEVIK_INFO_Utverzhdenie_GENERATED_ji = new Journal_info(
                    new Guid("ffb13d30-b68b-4a4f-8b3d-50c556b96d72")
                    , new Guid("3c78f958-d0c9-441b-ba89-46838839040f")
                    , "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED"
                    , "RALDEVIK"
                    , "Медико-экономический отчёт:  'Утверждение'");
                mnuRALDEVIK_INFO_Utverzhdenie_GENERATED.Tag = mnuRALDEVIK_INFO_Utverzhdenie_GENERATED_ji;
                mnuRALDEVIK_INFO_Utverzhdenie_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED";
                // Counted journal. Only four journals are registered for counts in total: the
                // approval journal and the 'Утверждение', 'Доработка' and all-reports journals.
                AutoNumerJournals.Add(mnuRALDEVIK_INFO_Utverzhdenie_GENERATED_ji);
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdenie_GENERATED, "NavigatorJournal");
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdenie_GENERATED, "RALDEVIK");
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdenie_GENERATED, "RALDEVIKUtverzhdenie");
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdenie_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED");
                //  Доработка
                TreeNode mnuRALDEVIK_INFO_Dorabotka_GENERATED = new TreeNode("Медико-экономический отчёт:  'Доработка'");
                mnuRALDEVIK_INFO_Dorabotka_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED";
                setNodeIcon(mnuRALDEVIK_INFO_Dorabotka_GENERATED, "NavigatorRoot");
                Journal_info mnuRALDEVIK_INFO_Dorabotka_GENERATED_ji = new Journal_info(
                    new Guid("d1a4d335-e4c3-47c4-b71f-b9680911149e")
                    , new Guid("307654d7-5973-451c-b4ce-ffaea07ca4f2")
                    , "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED"
                    , "RALDEVIK"
                    , "Медико-экономический отчёт:  'Доработка'");
                mnuRALDEVIK_INFO_Dorabotka_GENERATED.Tag = mnuRALDEVIK_INFO_Dorabotka_GENERATED_ji;
                mnuRALDEVIK_INFO_Dorabotka_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED";
                // Counted journal, refreshed on the same timer as the others.
                AutoNumerJournals.Add(mnuRALDEVIK_INFO_Dorabotka_GENERATED_ji);
                setNodeIcon(mnuRALDEVIK_INFO_Dorabotka_GENERATED, "NavigatorJournal");
                setNodeIcon(mnuRALDEVIK_INFO_Dorabotka_GENERATED, "RALDEVIK");
                setNodeIcon(mnuRALDEVIK_INFO_Dorabotka_GENERATED, "RALDEVIKDorabotka");
                setNodeIcon(mnuRALDEVIK_INFO_Dorabotka_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED");
                //  Утверждён
                TreeNode mnuRALDEVIK_INFO_Utverzhdyon_GENERATED = new TreeNode("Медико-экономический отчёт:  'Утверждён'");
                mnuRALDEVIK_INFO_Utverzhdyon_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED";
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdyon_GENERATED, "NavigatorRoot");
                Journal_info mnuRALDEVIK_INFO_Utverzhdyon_GENERATED_ji = new Journal_info(
                    new Guid("19b3dbb5-3258-4f5d-ab54-fbc01a4a64bd")
                    , new Guid("2bd1e4e2-abcf-4d85-9bc8-c28482ec9bb0")
                    , "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED"
                    , "RALDEVIK"
                    , "Медико-экономический отчёт:  'Утверждён'");
                mnuRALDEVIK_INFO_Utverzhdyon_GENERATED.Tag = mnuRALDEVIK_INFO_Utverzhdyon_GENERATED_ji;
                mnuRALDEVIK_INFO_Utverzhdyon_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED";
                // Like the draft and refusal nodes, this journal is not counted, so only its icon
                // and Tag are set.
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdyon_GENERATED, "NavigatorJournal");
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdyon_GENERATED, "RALDEVIK");
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdyon_GENERATED, "RALDEVIKUtverzhdyon");
                setNodeIcon(mnuRALDEVIK_INFO_Utverzhdyon_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED");
                //  Отказ
                TreeNode mnuRALDEVIK_INFO_Otkaz_GENERATED = new TreeNode("Медико-экономический отчёт:  'Отказ'");
                mnuRALDEVIK_INFO_Otkaz_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED";
                setNodeIcon(mnuRALDEVIK_INFO_Otkaz_GENERATED, "NavigatorRoot");
                Journal_info mnuRALDEVIK_INFO_Otkaz_GENERATED_ji = new Journal_info(
                    new Guid("7326054f-ce10-46ec-a6d7-f64d248aed52")
                    , new Guid("41f0b9fd-7dc2-448b-a3e8-04896beb00e5")
                    , "journal_viewRALDEVIK_INFO_Otkaz_GENERATED"
                    , "RALDEVIK"
                    , "Медико-экономический отчёт:  'Отказ'");
                mnuRALDEVIK_INFO_Otkaz_GENERATED.Tag = mnuRALDEVIK_INFO_Otkaz_GENERATED_ji;
                mnuRALDEVIK_INFO_Otkaz_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED";
                setNodeIcon(mnuRALDEVIK_INFO_Otkaz_GENERATED, "NavigatorJournal");
                setNodeIcon(mnuRALDEVIK_INFO_Otkaz_GENERATED, "RALDEVIK");
                setNodeIcon(mnuRALDEVIK_INFO_Otkaz_GENERATED, "RALDEVIKOtkaz");
                setNodeIcon(mnuRALDEVIK_INFO_Otkaz_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED");
                //  for all
                TreeNode mnuRALDEVIK_INFO_GENERATED = new TreeNode("Медико-экономический отчёт");
                mnuRALDEVIK_INFO_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO__GENERATED";
                setNodeIcon(mnuRALDEVIK_INFO_GENERATED, "NavigatorRoot");
                // Shows the whole report list; it is counted, and its caption gets " (n)"
                // appended.
                Journal_info mnuRALDEVIK_INFO_GENERATED_ji = new Journal_info(
                    new Guid("cbec600b-0d57-46e4-93f9-2bab90c49152")
                    , new Guid("15258985-b41b-4878-a11a-5c9d206264a9")
                    , "journal_viewRALDEVIK_INFO"
                    , "RALDEVIK"
                    , "Медико-экономический отчёт");
                mnuRALDEVIK_INFO_GENERATED.Tag = mnuRALDEVIK_INFO_GENERATED_ji;
                mnuRALDEVIK_INFO_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO__GENERATED";
                AutoNumerJournals.Add(mnuRALDEVIK_INFO_GENERATED_ji);
                setNodeIcon(mnuRALDEVIK_INFO_GENERATED, "NavigatorJournal");
                setNodeIcon(mnuRALDEVIK_INFO_GENERATED, "RALDEVIK");
                setNodeIcon(mnuRALDEVIK_INFO_GENERATED, "TSMIjournal_viewRALDEVIK_INFO__GENERATED");
            //  Сводные отчёты
            TreeNode mnuSummReports = new TreeNode("Сводные отчёты");
            mnuSummReports.Name = "mnuSummReportsRoot";
            setNodeIcon(mnuSummReports, "NavigatorRoot");
                TreeNode mnuPRIVONEX_SUMMARY = new TreeNode("Сводные отчёты");
                mnuPRIVONEX_SUMMARY.Name = "summaryReportsJ";
                setNodeIcon(mnuPRIVONEX_SUMMARY, "NavigatorRoot");
                // Summary journal placed under the summary group; it is not counted.
                Journal_info mnuPRIVONEX_SUMMARY_ji = new Journal_info(
                    new Guid("c0a341bc-d6cc-444e-ba27-cdf60aec990b")
                    , new Guid("7f74d9e6-4e4c-483f-ac2d-1a6c047e73f5")
                    , "journal_viewRALDEVIK_INFO_SUMMARY"
                    , "RALDEVIK"
                    , "Сводные отчёты");
                mnuPRIVONEX_SUMMARY.Tag = mnuPRIVONEX_SUMMARY_ji;
                mnuPRIVONEX_SUMMARY.Name = "summaryReportsJ";
                setNodeIcon(mnuPRIVONEX_SUMMARY, "NavigatorJournal");
                setNodeIcon(mnuPRIVONEX_SUMMARY, "RALDEVIK");
                setNodeIcon(mnuPRIVONEX_SUMMARY, "summaryReportsJ");

                TreeNode mnuSELTAREN_Journal = new TreeNode("Выборка медицинских организаций");
                mnuSELTAREN_Journal.Name = "mnuSELTAREN_Journal";
                setNodeIcon(mnuSELTAREN_Journal, "NavigatorRoot");
                // The variable name differs from the node it belongs to, but this object becomes
                // that node's Tag below.
                Journal_info mnuDRAROLIO_PREPARED_ji = new Journal_info(
                    new Guid("87093e69-59d9-49a3-8245-577e0800dcf4")
                    , new Guid("6fc4a96f-f45a-4612-bb8b-c722113a387f")
                    , "journal_viewSELTAREN__GENERATED"
                    , "SELTAREN"
                    , "Выборка медицинских организаций");
                mnuSELTAREN_Journal.Tag = mnuDRAROLIO_PREPARED_ji;

                mnuSELTAREN_Journal.Name = "mnuSELTAREN_Journal";


                setNodeIcon(mnuSELTAREN_Journal, "NavigatorJournal");
                setNodeIcon(mnuSELTAREN_Journal, "SELTAREN");
                setNodeIcon(mnuSELTAREN_Journal, "mnuSELTAREN_Journal");

            //  Расчётные отчёты
            TreeNode mnuJournalCalculatedReports = new TreeNode("Расчётные отчёты");
            mnuJournalCalculatedReports.Name = "mnuJournalCalculatedReports";
            setNodeIcon(mnuJournalCalculatedReports, "NavigatorRoot");
                // The group node itself carries the Journal_info here and has no children, so
                // clicking it opens a journal directly.
                Journal_info mnuJournalCalculatedReports_RALDEVIK_ji = new Journal_info(
                    new Guid("fbe69917-0ad3-4a4f-9476-fbc6c67ac396")
                    , new Guid("15258985-b41b-4878-a11a-5c9d206264a9")
                    , "journal_viewRALDEVIK_INFO"
                    , "RALDEVIK"
                    , "Расчётные отчёты");
                mnuJournalCalculatedReports.Tag = mnuJournalCalculatedReports_RALDEVIK_ji;

                mnuJournalCalculatedReports.Name = "mnuJournalCalculatedReports";


                setNodeIcon(mnuJournalCalculatedReports, "NavigatorJournal");
                setNodeIcon(mnuJournalCalculatedReports, "RALDEVIK");
                setNodeIcon(mnuJournalCalculatedReports, "mnuJournalCalculatedReports");

            TreeNode mnuReportDefinitions = new TreeNode("Описание форм отчётности");
            mnuReportDefinitions.Name = "reportDefinitions";
            setNodeIcon(mnuReportDefinitions, "NavigatorRoot");
                //  отчёт
                TreeNode mnuPRIVONEX_GENERATED = new TreeNode("Описание формы отчётности");
                mnuPRIVONEX_GENERATED.Name = "TSMIjournal_viewPRIVONEX__GENERATED";
                setNodeIcon(mnuPRIVONEX_GENERATED, "NavigatorRoot");
                Journal_info mnuPRIVONEX_GENERATED_ji = new Journal_info(
                    new Guid("27f7454a-8dde-4bad-b0c7-e22451d60aa2")
                    , new Guid("85e69d93-bf03-4ab2-9ff5-f530390b51c1")
                    , "journal_viewPRIVONEX__GENERATED"
                    , "PRIVONEX"
                    , "Описание формы отчётности");
                mnuPRIVONEX_GENERATED.Tag = mnuPRIVONEX_GENERATED_ji;
                mnuPRIVONEX_GENERATED.Name = "TSMIjournal_viewPRIVONEX__GENERATED";
                setNodeIcon(mnuPRIVONEX_GENERATED, "NavigatorJournal");
                setNodeIcon(mnuPRIVONEX_GENERATED, "PRIVONEX");
                setNodeIcon(mnuPRIVONEX_GENERATED, "TSMIjournal_viewPRIVONEX__GENERATED");
                //  правила расчёта отчёта
                TreeNode mnuBRARELOR_GENERATED = new TreeNode("Описание правил отчёта");
                mnuBRARELOR_GENERATED.Name = "TSMIjournal_viewBRARELOR__GENERATED";
                setNodeIcon(mnuBRARELOR_GENERATED, "NavigatorRoot");
                Journal_info mnuBRARELOR_GENERATED_ji = new Journal_info(
                    new Guid("0c89b74c-61d0-42b2-8e3b-63717ff19266")
                    , new Guid("f45a63c9-4095-49c2-9444-b9088a7756f8")
                    , "journal_viewBRARELOR__GENERATED"
                    , "BRARELOR"
                    , "Описание правил отчёта");
                mnuBRARELOR_GENERATED.Tag = mnuBRARELOR_GENERATED_ji;
                mnuBRARELOR_GENERATED.Name = "TSMIjournal_viewBRARELOR__GENERATED";
                setNodeIcon(mnuBRARELOR_GENERATED, "NavigatorJournal");
                setNodeIcon(mnuBRARELOR_GENERATED, "BRARELOR");
                setNodeIcon(mnuBRARELOR_GENERATED, "TSMIjournal_viewBRARELOR__GENERATED");
                //  данные для валидации отчётов
                TreeNode mnuJornalCheckData = new TreeNode("Проверочные данные отчёта");
                mnuJornalCheckData.Name = "mnuJornalCheckData";
                setNodeIcon(mnuJornalCheckData, "NavigatorRoot");
                Journal_info mnuJornalCheckData_ji = new Journal_info(
                    new Guid("d667c342-4038-4225-84eb-5fa64faa1e01")
                    , new Guid("6a6ac94b-eae4-41ae-8b28-5fad1da49fd3")
                    , "journal_viewQUAVEVIA_RPTCHECK__GENERATED"
                    , "BRIVEVEL"
                    , "Проверочные данные отчёта");
                mnuJornalCheckData.Tag = mnuJornalCheckData_ji;

                mnuJornalCheckData.Name = "mnuJornalCheckData";


                setNodeIcon(mnuJornalCheckData, "NavigatorJournal");
                setNodeIcon(mnuJornalCheckData, "BRIVEVEL");
                setNodeIcon(mnuJornalCheckData, "mnuJornalCheckData");

                //  Экспорт в МедСтат

                TreeNode mnuExportMsk = new TreeNode("Экспорт в МедСтат");
                mnuExportMsk.Name = "mnuExportMsk";
                setNodeIcon(mnuExportMsk, "NavigatorRoot");
                //  открыть нужный документ
                mnuExportMsk.Name = "mnuExportMsk";


                string mnuExportMsk_DocumentAlias = string.Empty;

                mnuExportMsk_DocumentAlias = "GALNEVO";


                // Document nodes are built from an alias alone. doClick later reads DocumentGuid,
                // DocumentTypeName and DocumentMode from this object when raising the document
                // event.
                Document_info mnuExportMsk_di = new Document_info(mnuExportMsk_DocumentAlias);
                mnuExportMsk.Tag = mnuExportMsk_di;
                // Uses the alias as the icon key; if no icon has that key, the "NavigatorRoot"
                // icon set above stays.
                setNodeIcon(mnuExportMsk, "GALNEVO");

            TreeNode mnuDictionaries = new TreeNode("Справочники");
            mnuDictionaries.Name = "Dictionaries";
            setNodeIcon(mnuDictionaries, "NavigatorRoot");
                //  Справочник 
                TreeNode mnuSELROTRO = new TreeNode("Справочник: 'Нормативные показатели'");
                mnuSELROTRO.Name = "menuDictionarySELROTROGENERATED";
                setNodeIcon(mnuSELROTRO, "NavigatorRoot");
                //  открыть нужный документ
                mnuSELROTRO.Name = "menuDictionarySELROTROGENERATED";


                string mnuSELROTRO_DocumentAlias = string.Empty;

                mnuSELROTRO_DocumentAlias = "SELROTRO";


                Document_info mnuSELROTRO_di = new Document_info(mnuSELROTRO_DocumentAlias);
                mnuSELROTRO.Tag = mnuSELROTRO_di;
                setNodeIcon(mnuSELROTRO, "SELROTRO");
                //  Справочник 
                TreeNode mnuSydeVo = new TreeNode("Справочник: 'Тип медицинской организации'");
                mnuSydeVo.Name = "menuDictionarySydeVoGENERATED";
                setNodeIcon(mnuSydeVo, "NavigatorRoot");
                //  открыть нужный документ
                mnuSydeVo.Name = "menuDictionarySydeVoGENERATED";


                string mnuSydeVo_DocumentAlias = string.Empty;

                mnuSydeVo_DocumentAlias = "SydeVo";


                Document_info mnuSydeVo_di = new Document_info(mnuSydeVo_DocumentAlias);
                mnuSydeVo.Tag = mnuSydeVo_di;
                setNodeIcon(mnuSydeVo, "SydeVo");
            //  Медицинские организации
            TreeNode mnuQUAVEVIA = new TreeNode("Медицинские организации");
            mnuQUAVEVIA.Name = "TSMIjournal_viewQUAVEVIA__GENERATED";
            setNodeIcon(mnuQUAVEVIA, "NavigatorRoot");
            // A journal node that sits among the dictionary entries; it is not counted.
            Journal_info mnuQUAVEVIA_ji = new Journal_info(
                new Guid("c29ddd57-eccd-4f76-a30c-88b5704501a2")
                , new Guid("6f4dc0c0-6275-4978-96ac-104ed6b7541e")
                , "journal_viewQUAVEVIA__GENERATED"
                , "QUAVEVIA"
                , "Медицинские организации");
            mnuQUAVEVIA.Tag = mnuQUAVEVIA_ji;
            mnuQUAVEVIA.Name = "TSMIjournal_viewQUAVEVIA__GENERATED";
            setNodeIcon(mnuQUAVEVIA, "NavigatorJournal");
            setNodeIcon(mnuQUAVEVIA, "QUAVEVIA");
            setNodeIcon(mnuQUAVEVIA, "TSMIjournal_viewQUAVEVIA__GENERATED");

                //  Справочник Районов
                TreeNode mnuDistricts = new TreeNode("Справочник Районов");
                mnuDistricts.Name = "mnuDistricts";
                setNodeIcon(mnuDistricts, "NavigatorRoot");
                //  открыть нужный документ
                mnuDistricts.Name = "mnuDistricts";


                string mnuDistricts_DocumentAlias = string.Empty;

                mnuDistricts_DocumentAlias = "IXRIFEN_DISTRICT_DICT";


                Document_info mnuDistricts_di = new Document_info(mnuDistricts_DocumentAlias);
                mnuDistricts.Tag = mnuDistricts_di;
                setNodeIcon(mnuDistricts, "IXRIFEN_DISTRICT_DICT");
                //  Справочник 
                TreeNode mnuIXRIFEN_OWNING_FORM = new TreeNode("Форма собственности");
                mnuIXRIFEN_OWNING_FORM.Name = "mnuIXRIFEN_OWNING_FORM";
                setNodeIcon(mnuIXRIFEN_OWNING_FORM, "NavigatorRoot");
                //  открыть нужный документ
                mnuIXRIFEN_OWNING_FORM.Name = "mnuIXRIFEN_OWNING_FORM";


                string mnuIXRIFEN_OWNING_FORM_DocumentAlias = string.Empty;

                mnuIXRIFEN_OWNING_FORM_DocumentAlias = "IXRIFEN_OWNING_FORM";


                Document_info mnuIXRIFEN_OWNING_FORM_di = new Document_info(mnuIXRIFEN_OWNING_FORM_DocumentAlias);
                mnuIXRIFEN_OWNING_FORM.Tag = mnuIXRIFEN_OWNING_FORM_di;
                setNodeIcon(mnuIXRIFEN_OWNING_FORM, "IXRIFEN_OWNING_FORM");

                //  Справочник 
                TreeNode mnuSOLMERA = new TreeNode("МО по подчинённости");
                mnuSOLMERA.Name = "mnuSOLMERA";
                setNodeIcon(mnuSOLMERA, "NavigatorRoot");
                //  открыть нужный документ
                mnuSOLMERA.Name = "mnuSOLMERA";


                string mnuSOLMERA_DocumentAlias = string.Empty;

                mnuSOLMERA_DocumentAlias = "SOLMERA";


                Document_info mnuSOLMERA_di = new Document_info(mnuSOLMERA_DocumentAlias);
                mnuSOLMERA.Tag = mnuSOLMERA_di;
                setNodeIcon(mnuSOLMERA, "SOLMERA");
                //  Справочник 
                TreeNode mnuSELTARA = new TreeNode("Тип отчёта");
                mnuSELTARA.Name = "mnuSELTARA";
                setNodeIcon(mnuSELTARA, "NavigatorRoot");
                //  открыть нужный документ
                mnuSELTARA.Name = "mnuSELTARA";


                string mnuSELTARA_DocumentAlias = string.Empty;

                mnuSELTARA_DocumentAlias = "SELTARA";


                Document_info mnuSELTARA_di = new Document_info(mnuSELTARA_DocumentAlias);
                mnuSELTARA.Tag = mnuSELTARA_di;
                setNodeIcon(mnuSELTARA, "SELTARA");

                //  Справочник 
                TreeNode mnuGALSANIA = new TreeNode("Уровень МО по оказанию медицинской помощи");
                mnuGALSANIA.Name = "mnuGALSANIA";
                setNodeIcon(mnuGALSANIA, "NavigatorRoot");
                //  открыть нужный документ
                mnuGALSANIA.Name = "mnuGALSANIA";


                string mnuGALSANIA_DocumentAlias = string.Empty;

                mnuGALSANIA_DocumentAlias = "GALSANIA";


                Document_info mnuGALSANIA_di = new Document_info(mnuGALSANIA_DocumentAlias);
                mnuGALSANIA.Tag = mnuGALSANIA_di;
                setNodeIcon(mnuGALSANIA, "GALSANIA");
                //  Справочник 
                TreeNode mnuBRIVETRO = new TreeNode("Организационно правовая форма");
                mnuBRIVETRO.Name = "mnuBRIVETRO";
                setNodeIcon(mnuBRIVETRO, "NavigatorRoot");
                //  открыть нужный документ
                mnuBRIVETRO.Name = "mnuBRIVETRO";


                string mnuBRIVETRO_DocumentAlias = string.Empty;

                mnuBRIVETRO_DocumentAlias = "BRIVETRO";


                Document_info mnuBRIVETRO_di = new Document_info(mnuBRIVETRO_DocumentAlias);
                mnuBRIVETRO.Tag = mnuBRIVETRO_di;
                setNodeIcon(mnuBRIVETRO, "BRIVETRO");
                //  Справочник 
                TreeNode mnuMCFDEPTYPE = new TreeNode("Тип структурного подразделения МО");
                mnuMCFDEPTYPE.Name = "mnuMCFDEPTYPE";
                setNodeIcon(mnuMCFDEPTYPE, "NavigatorRoot");
                //  открыть нужный документ
                mnuMCFDEPTYPE.Name = "mnuMCFDEPTYPE";


                string mnuMCFDEPTYPE_DocumentAlias = string.Empty;

                mnuMCFDEPTYPE_DocumentAlias = "DRAVOBEX";


                Document_info mnuStacFuncDic_di = new Document_info(mnuMCFDEPTYPE_DocumentAlias);
                mnuMCFDEPTYPE.Tag = mnuStacFuncDic_di;
                setNodeIcon(mnuMCFDEPTYPE, "DRAVOBEX");

            TreeNode mnuUtility = new TreeNode("Утилиты");
            mnuUtility.Name = "mnuUtility";
            setNodeIcon(mnuUtility, "NavigatorRoot");
                //  Пакетная загрузка
                TreeNode mnuPackLoader = new TreeNode("Пакетная загрузка");
                mnuPackLoader.Name = "mnuPackLoader";
                setNodeIcon(mnuPackLoader, "NavigatorRoot");
                //  пункт навигатора
                Menu_Info mnuPackLoader_mi = new Menu_Info("IXRIFEN.Reports.BatchLoading", Menu_Info.type_of_menu.executeWP, new Guid("ee3a945e-97d7-42ac-901f-8db63fd824e6"));
                // setNodeIcon lowercases this key and strips only ".ico", so the lookup is for
                // "ixrifen.reports.batchloading" with its dots kept.
                setNodeIcon(mnuPackLoader, "IXRIFEN.Reports.BatchLoading");
                setNodeIcon(mnuPackLoader, "mnuPackLoader");
                mnuPackLoader.Tag = mnuPackLoader_mi;
                //  name
                mnuPackLoader.Name = "mnuPackLoader";

            // Linking starts here. The order of Add calls is the display order, and the four calls
            // on treeViewNavigator.Nodes create the four top-level groups.
            treeViewNavigator.Nodes.Add(mnuReports);
            mnuReports.Nodes.Add(mnuReportApprove);
            //  ... отчёты - утверждение
            mnuReportApprove.Nodes.Add(mnuJournalReportApprove);
            mnuReports.Nodes.Add(mnuAllReports);
            mnuAllReports.Nodes.Add(mnuRALDEVIK_INFO_CHERNOVIK_GENERATED);
            mnuAllReports.Nodes.Add(mnuRALDEVIK_INFO_Utverzhdenie_GENERATED);
            mnuAllReports.Nodes.Add(mnuRALDEVIK_INFO_Dorabotka_GENERATED);
            mnuAllReports.Nodes.Add(mnuRALDEVIK_INFO_Utverzhdyon_GENERATED);
            mnuAllReports.Nodes.Add(mnuRALDEVIK_INFO_Otkaz_GENERATED);
            mnuAllReports.Nodes.Add(mnuRALDEVIK_INFO_GENERATED);

            mnuReports.Nodes.Add(mnuSummReports);
            mnuSummReports.Nodes.Add(mnuPRIVONEX_SUMMARY);
            //  ... Выборка медицинских организаций
            mnuSummReports.Nodes.Add(mnuSELTAREN_Journal);
            mnuSummReports.Nodes.Add(mnuJournalCalculatedReports);

            treeViewNavigator.Nodes.Add(mnuReportDefinitions);
            mnuReportDefinitions.Nodes.Add(mnuPRIVONEX_GENERATED);

            mnuReportDefinitions.Nodes.Add(mnuBRARELOR_GENERATED);

            mnuReportDefinitions.Nodes.Add(mnuJornalCheckData);
            //  ... Экспорт в МедСтат
            mnuReportDefinitions.Nodes.Add(mnuExportMsk);

            treeViewNavigator.Nodes.Add(mnuDictionaries);

            mnuDictionaries.Nodes.Add(mnuSELROTRO);

            mnuDictionaries.Nodes.Add(mnuSydeVo);

            mnuDictionaries.Nodes.Add(mnuQUAVEVIA);

            mnuDictionaries.Nodes.Add(mnuDistricts);
            mnuDictionaries.Nodes.Add(mnuIXRIFEN_OWNING_FORM);
            mnuDictionaries.Nodes.Add(mnuSOLMERA);
            mnuDictionaries.Nodes.Add(mnuSELTARA);
            mnuDictionaries.Nodes.Add(mnuGALSANIA);
            mnuDictionaries.Nodes.Add(mnuBRIVETRO);
            mnuDictionaries.Nodes.Add(mnuMCFDEPTYPE);

            treeViewNavigator.Nodes.Add(mnuUtility);
            mnuUtility.Nodes.Add(mnuPackLoader);


            // Opens every level so all leaves are visible at start.
            treeViewNavigator.ExpandAll();

            // Count-zero means no timer is created, and the connection handlers then skip it as
            // well.
            if (AutoNumerJournals.Count > 0)
            {
                // Таймер авто-обновления реестров
                this.timer_autonumber = new System.Windows.Forms.Timer();
                // 30000 ms makes the captions refresh every 30 seconds while the timer is enabled.
                this.timer_autonumber.Interval = 30000;
                this.timer_autonumber.Enabled = true;
                this.timer_autonumber.Tick += new System.EventHandler(this.Timer_autonumber_Tick);
                // Called after the timer is wired. It also runs one count pass at once, so
                // captions show numbers before the first tick.
                Init_Autonumbers();
            }

            AfterLoadMenu();
        }
        /// <summary>
        /// Attaches a journal manager to each counted journal by reflection and merges the
        /// workplace's mandatory filter for that menu item into it. When the created object is null
        /// or not an IBLLJournalManager, nothing is assigned. CheckJournalsCount only refreshes
        /// journals with a non-null manager.
        /// </summary>
        private void Init_Autonumbers()
        {
            foreach (Journal_info ji in this.AutoNumerJournals)
            {
                // The manager type is resolved by name from the journal alias. For example,
                // "journal_viewRALDEVIK_INFO" gives "BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO"
                // with class "JournalManager", constructed with the connection manager as its only
                // argument.
                string model_start_manager = "BELLERIA.BLL.Journal." + ji.JournalAlias;
                object[] paramList = { this.WorkPlaceController.Manager };
                object objMsgBox = BELLERIA.Common.SystemUtils.GetAssembly(
                    model_start_manager, // assembly type name
                    "JournalManager", // class name
                    paramList // constructor paralmeters
                );

                if (objMsgBox != null && objMsgBox is BELLERIA.BLL.IBLLJournalManager)
                {
                    ji.JournalBLLManager = objMsgBox as BELLERIA.BLL.IBLLJournalManager;
                    // Filter merge example: if the workplace has a filter for this MenuGuid and
                    // the manager has none or an empty one, the workplace filter replaces it. If
                    // the manager already has conditions, the workplace filter is added to them as
                    // an extra group. A null or empty workplace filter leaves the manager
                    // untouched.
                    BELLERIA.IFDFilter filter = (this.workplace_ as WorkPlace).GetMandatoryFilter(ji.MenuGuid);
                    if (filter != null && !filter.IsEmpty)
                    {
                        if (ji.JournalBLLManager.MandatoryFilter == null || ji.JournalBLLManager.MandatoryFilter.IsEmpty)
                        {
                            ji.JournalBLLManager.MandatoryFilter = filter;
                        }
                        else
                        {
                            ji.JournalBLLManager.MandatoryFilter.AddFilterGroup(filter);
                        }
                    }

                }
            }
            // First count pass, done synchronously during Init.
            CheckJournalsCount();
        }
        /// <summary>
        /// A Windows Forms timer, so this tick runs on the UI thread.
        /// </summary>
        private void Timer_autonumber_Tick(object sender, EventArgs e)
        {
            CheckJournalsCount();
        }
        /// <summary>
        /// For each journal that has a manager, refreshes its count and then rewrites its node
        /// caption; journals without a manager are skipped silently. The work runs on the calling
        /// thread, which is the UI thread for both Init and the timer.
        /// </summary>
        private void CheckJournalsCount()
        {
            foreach (Journal_info ji in this.AutoNumerJournals)
            {
                if (ji.JournalBLLManager != null)
                {
                    ji.RefreshCount();
                    SetMenuCount(ji);
                }
            }
            
        }
        /// <summary>
        /// Updates a node caption from any thread. Off the UI thread it posts itself back through
        /// BeginInvoke and returns without waiting; the re-entered call then sees InvokeRequired
        /// false. Any exception is caught and dropped, and the caption keeps its previous text.
        /// </summary>
        private void SetMenuCount(Journal_info ji)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(delegate { SetMenuCount(ji); }));
                }
                else
                {
                    // The caption is rebuilt from JournalCaption each time, so counts never pile
                    // up. With a caption "Сводные отчёты" and RecordCount 12 the text becomes
                    // "Сводные отчёты (12)".
                    SetTreeItemText(
                        treeViewNavigator.Nodes
                        , ji.MenuGuid
                        , string.Concat(ji.JournalCaption, " (", ji.RecordCount, ")")
                    );

                }
            }
            catch
            {
                // error event arguments
            }
        }
        //	Рекурсивная функция по нахождению пунка навигатора
        private bool SetTreeItemText(System.Windows.Forms.TreeNodeCollection nodes, Guid menuGuid, string new_text)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is Journal_info)
                {
                    if ((node.Tag as Journal_info).MenuGuid == menuGuid)
                    {
                        node.Text = new_text;
                        return true;
                    }
                }
                // A true result from a subtree ends the whole search, so later siblings are not
                // visited.
                if (SetTreeItemText(node.Nodes, menuGuid, new_text)) return true;
            }
            return false;
        }
        /// <summary>
        /// Normalises the key by lowercasing it and removing ".ico", then applies the matching icon
        /// to both normal and selected state. A blank key or a key not in imageList1 leaves the
        /// node's icon as it was. A node that never matches keeps index -1, which the TreeView
        /// shows using its own ImageIndex 0.
        /// </summary>
        private void setNodeIcon(TreeNode node, string key)
        {
            key = key.ToLower().Replace(".ico", string.Empty);
            if (!string.IsNullOrWhiteSpace(key))
            {
                // IndexOfKey returns -1 when the key is absent, which the test below uses to skip
                // the assignment.
                int index = imageList1.Images.IndexOfKey(key);
                if (imageList1.Images.IndexOfKey(key) > -1)
                {
                    node.ImageIndex = index;
                    node.SelectedImageIndex = index;
                }
            }
        }

        /// <summary>
        /// With the double-click option off, selecting a node by mouse or keyboard opens it at
        /// once. Clicking the node that is already selected raises no AfterSelect.
        /// </summary>
        private void treeViewNavigator_AfterSelect(object sender, EventArgs e)
        {
            if (!Settings.Default.NavigatorDoubleClick)
            {
                doClick(sender, e);
            }
        }

        /// <summary>
        /// Double-click always opens the node, whatever the option says.
        /// </summary>
        private void treeViewNavigator_DoubleClick(object sender, EventArgs e)
        {
            doClick(sender, e);
        }
        /// <summary>
        /// Dispatches on the selected node's Tag type and passes the current Ctrl and Alt state to
        /// the event arguments. A node with no Tag does nothing. A Document_info or Journal_info
        /// node raises its event only when something is subscribed, and a Menu_Info node goes to
        /// the controller.
        /// </summary>
        private void doClick(object sender, EventArgs e)
        {
            bool IsCtrlPressed = false;
            // ModifierKeys is read when the handler runs, so the flags reflect the keys held at
            // the moment of the click or selection.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                IsCtrlPressed = true;
            }
            bool IsAltPressed = false;
            if ((ModifierKeys & Keys.Alt) == Keys.Alt)
            {
                IsAltPressed = true;
            }

            TreeNode selectedNode =null;

            // With no selected node the method ends without doing anything.
            if (treeViewNavigator.SelectedNode == null)
            {
            }
            else
            {
                selectedNode = treeViewNavigator.SelectedNode;
                object tag = selectedNode.Tag;
                if (tag == null)
                {
                    return;
                }

                if (tag is Document_info && OnDocumentShowEventHandler != null)
                {
                    Document_info di = tag as Document_info;
                    string alias = string.Empty;
                    string document_mode = string.Empty;
                    string document_type = string.Empty;

                    Document_info DI = tag as Document_info;
                    // The GUID, type name and mode come from the Document_info; the locals
                    // declared above it are not used.
                    OnDocumentShowEventHandler(this,
                        new BELLERIA.GUI.Win.DocumentEventArgument(
                                                              DI.DocumentGuid
                                                              , DI.DocumentTypeName
                                                              , DI.DocumentMode
                                                              ,IsCtrlPressed
                                                              ,IsAltPressed
                        ));
                }

                if (tag is Journal_info && OnJournalShowEventHandler != null)
                {
                    if (treeViewNavigator.SelectedNode !=null )
                    {
                        Guid ID = Guid.Empty;
                        string alias = string.Empty;
                        string filter_menu_name = string.Empty;
                        string document_type_name = string.Empty;
                        Journal_info ji = tag as Journal_info;
                        
                        // Passes the menu and journal GUIDs, alias, caption and document type name
                        // from the Journal_info, together with the modifier flags.
                        OnJournalShowEventHandler(this, new BELLERIA.GUI.Win.JournalEventArgument(
                            ji.MenuGuid, ji.JournalGuid,ji.JournalAlias ,ji.JournalCaption, ji.DocumentTypeName,IsCtrlPressed,IsAltPressed));
                    }
                }

                //  Если у нас пункт навигатора / меню - запустить ... 
                if (tag is Menu_Info)
                {
                     (this.wpcontroller as WorkPlaceController).ExecuteMenuInfo(tag as Menu_Info);
                }
            }
        }

		/// <summary>
		/// Saves at once. treeViewNavigator_AfterSelect reads this setting on each selection, so
		/// the change takes effect immediately.
		/// </summary>
		private void Option1ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			SoldeVo.Properties.Settings.Default.NavigatorDoubleClick = (sender as ToolStripMenuItem).Checked;
			SoldeVo.Properties.Settings.Default.Save();
		}


		/// <summary>
		/// Writes and saves the setting; nothing in this form reads it afterwards.
		/// </summary>
		private void Option2ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			SoldeVo.Properties.Settings.Default.NavigatorToolOpened = (sender as ToolStripMenuItem).Checked;
			SoldeVo.Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Saves the option and, when the controller is set, stores the same bool in the manager
		/// under "RowCollectionButtonsUp". The null check covers changes made before Init assigns
		/// the controller.
		/// </summary>
		private void option4buttonsUpToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			SoldeVo.Properties.Settings.Default.NavigatorButtonsUp = (sender as ToolStripMenuItem).Checked;
			SoldeVo.Properties.Settings.Default.Save();
			if (wpcontroller != null)
			{
				wpcontroller.Manager.CustomObjectAdd((sender as ToolStripMenuItem).Checked, "RowCollectionButtonsUp", true);
			}
		}

		/// <summary>
		/// Same pattern as option 4, under the key "BigTabsInDocument".
		/// </summary>
		private void option5BigSizeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
			SoldeVo.Properties.Settings.Default.BigSize = (sender as ToolStripMenuItem).Checked;
			SoldeVo.Properties.Settings.Default.Save();
			if (wpcontroller != null)
			{
				wpcontroller.Manager.CustomObjectAdd((sender as ToolStripMenuItem).Checked, "BigTabsInDocument", true);
			}
		}

		/// <summary>
		/// Disposing components releases imageList1 and contextMenuStrip1, which were created
		/// inside that container.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The four image keys set here are discarded when loadImages clears
        /// imageList1. ItemHeight 40 leaves room for the 32-pixel icons, and option 3 is created
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigatorForm));
            this.treeViewNavigator = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.option1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.option2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.option3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.option4buttonsUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.option5BigSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.option1ToolStripMenuItem,
            this.option2ToolStripMenuItem,
            this.option3ToolStripMenuItem,
            this.option4buttonsUpToolStripMenuItem,
            this.option5BigSizeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(113, 70);
            // 
            // option1ToolStripMenuItem
            // 
            this.option1ToolStripMenuItem.Name = "option1ToolStripMenuItem";
            this.option1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.option1ToolStripMenuItem.Text = "Открыть двойным щелчком";
            this.option1ToolStripMenuItem.CheckOnClick = true;
			this.option1ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.Option1ToolStripMenuItem_CheckedChanged);
            // 
            // option2ToolStripMenuItem
            // 
            this.option2ToolStripMenuItem.Name = "option2ToolStripMenuItem";
            this.option2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.option2ToolStripMenuItem.Text = "Показывать при старте";
            this.option2ToolStripMenuItem.CheckOnClick = true;
            this.option2ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.Option2ToolStripMenuItem_CheckedChanged);
            // 
            // option3ToolStripMenuItem
            // 
            this.option3ToolStripMenuItem.Name = "option3ToolStripMenuItem";
            this.option3ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.option3ToolStripMenuItem.Text = "Option&3";
            this.option3ToolStripMenuItem.Visible = false;
            // 
            // option4buttonsUpToolStripMenuItem
            // 
            this.option4buttonsUpToolStripMenuItem.CheckOnClick = true;
            this.option4buttonsUpToolStripMenuItem.Name = "option4buttonsUpToolStripMenuItem";
            this.option4buttonsUpToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.option4buttonsUpToolStripMenuItem.Text = "Кнопки сверху";
            this.option4buttonsUpToolStripMenuItem.CheckedChanged += new System.EventHandler(this.option4buttonsUpToolStripMenuItem_CheckedChanged);
            // 
            // option5BigSizeToolStripMenuItem
            // 
            this.option5BigSizeToolStripMenuItem.CheckOnClick = true;
            this.option5BigSizeToolStripMenuItem.Name = "option5BigSizeToolStripMenuItem";
            this.option5BigSizeToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.option5BigSizeToolStripMenuItem.Text = "Крупные закладки документа";
            this.option5BigSizeToolStripMenuItem.CheckedChanged += new System.EventHandler(this.option5BigSizeToolStripMenuItem_CheckedChanged);
            // 
            // treeViewNavigator
            // 
            this.treeViewNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewNavigator.HideSelection = false;
            this.treeViewNavigator.HotTracking = true;
            this.treeViewNavigator.ImageIndex = 0;
            this.treeViewNavigator.ImageList = this.imageList1;
            this.treeViewNavigator.ItemHeight = 40;
            this.treeViewNavigator.LineColor = System.Drawing.Color.CornflowerBlue;
            this.treeViewNavigator.Location = new System.Drawing.Point(0, 0);
            this.treeViewNavigator.Name = "treeViewNavigator";
            this.treeViewNavigator.SelectedImageIndex = 0;
            this.treeViewNavigator.ShowRootLines = true;
            this.treeViewNavigator.ShowPlusMinus = true;
            this.treeViewNavigator.Size = new System.Drawing.Size(490, 656);
            this.treeViewNavigator.TabIndex = 0;
            this.treeViewNavigator.DoubleClick += new System.EventHandler(this.treeViewNavigator_DoubleClick);
            this.treeViewNavigator.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewNavigator_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "navigator.ico");
            this.imageList1.Images.SetKeyName(1, "journal.ico");
            this.imageList1.Images.SetKeyName(2, "document.ico");
            this.imageList1.Images.SetKeyName(3, "archive.ico");
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            // 
            // NavigatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 656);
            this.Controls.Add(this.treeViewNavigator);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "NavigatorForm";
            this.Text = "Навигатор";
            this.TabText = "Навигатор";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region <Вспомогательные функции>
        protected void AfterLoadMenu()
        {

        }
        #endregion
    }
}
