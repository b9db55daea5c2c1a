/*
 * Sets up a Windows Forms work place for report journals. Init checks the current account and
 * picks one of its roles for this work place, asking through a dialog when there are several. It
 * then creates the controller, builds the menu strip and creates the navigator. Each menu item
 * carries a fixed Guid in its Tag, and each journal click handler passes that Guid to ShowJournal
 * together with a journal Guid, alias, caption and type name; ShowJournal forwards all of them to
 * the forms host. ProcessJornalAllows, GetMandatoryFilter and ProcessJornal switch on the same
 * twelve menu Guids to set journal permissions, build mandatory filters and attach extenders,
 * which are loaded by assembly and class name. Init must run first, because every other method
 * depends on the host, managers and controller it stores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace ZalveVel
{
	/// <summary>
	/// Work-place extender for the medical and economic report module. It builds the main menu,
	/// opens report journals for the menu items, sets per-menu journal permissions and mandatory
	/// filters, and hosts the navigator form. Menu items are identified by the Guid stored in their
	/// Tag. The same Guid is used as the switch key in ProcessJornalAllows, GetMandatoryFilter and
	/// ProcessJornal.
	/// </summary>
	public class WorkPlace : BELLERIA.GUI.Win.IWorkPlaceExtender
	{
		
			/// <summary>
			/// Top-level item captioned "Файл", whose drop-down holds only Exit. Every menu field
			/// in this list stays null until LoadMenu assigns it, so any code that touches one
			/// before Init reaches LoadMenu would meet a null reference.
			/// </summary>
			private ToolStripMenuItem File;
			
			/// <summary>
			/// Ends the application through Exit_Click. Its Tag Guid is not among the twelve cases
			/// of the switch methods, so no permission, filter or extender logic applies to it.
			/// </summary>
			private ToolStripMenuItem Exit;
			/// <summary>
			/// Top-level "Отчёты" item. It only groups the journal items and the subordinate
			/// submenu; its own click handler opens no journal.
			/// </summary>
			private ToolStripMenuItem mnuDocuments;
			/// <summary>
			/// Top-level 'Черновик' journal item. For its menu Guid, ProcessJornalAllows switches
			/// off Delete only, and ProcessJornal is the one case that also attaches the new-report
			/// dialog extender.
			/// </summary>
			private ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED;
			/// <summary>
			/// Top-level 'Утверждение' item. It opens the same journal as mnuSubApprove, but under
			/// a different menu Guid, so the two get a different ForceMode and a different filter
			/// group.
			/// </summary>
			private ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED;
			/// <summary>
			/// Top-level 'Доработка' item. It shares its journal Guid and alias with
			/// mnuSubRALDEVIK_INFO_Dorabotka_GENERATED, and only the menu Guid tells them apart
			/// downstream.
			/// </summary>
			private ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED;
			/// <summary>
			/// Top-level 'Утверждён' item. Its menu Guid is one of four for which
			/// ProcessJornalAllows switches Edit off as well as Add and Delete.
			/// </summary>
			private ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED;
			/// <summary>
			/// Top-level 'Отказ' item. As with 'Утверждён', its journal container gets Add, Edit
			/// and Delete all set to false.
			/// </summary>
			private ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED;
			/// <summary>
			/// Separates the five status journals from the general journal in the Отчёты drop-down.
			/// </summary>
			private ToolStripSeparator separator9;
			/// <summary>
			/// Top-level general report journal item. Of the six top-level journal items, it is the
			/// only one that ProcessJornal gives combobox filter extenders.
			/// </summary>
			private ToolStripMenuItem TSMIjournal_viewRALDEVIK_INFO__GENERATED;
			/// <summary>
			/// Submenu at the end of Отчёты that holds mnuSubApprove and the nested
			/// mnuAllSubReports list. Clicking it opens no journal.
			/// </summary>
			private ToolStripMenuItem mnuSubDRAROLIOApprovement;
			/// <summary>
			/// Opens the 'Утверждение' journal for subordinate reports. It sits directly under
			/// mnuSubDRAROLIOApprovement, not in the nested mnuAllSubReports list.
			/// </summary>
			private ToolStripMenuItem mnuSubApprove;
			/// <summary>
			/// Nested submenu that holds the five subordinate journal items. Its own Guid has no
			/// case in any switch method.
			/// </summary>
			private ToolStripMenuItem mnuAllSubReports;
			/// <summary>
			/// Subordinate 'Черновик' item. Compared with the top-level one, its journal gets
			/// AllowAdd set to false and no new-report extender.
			/// </summary>
			private ToolStripMenuItem mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED;
			/// <summary>
			/// Subordinate 'Доработка' item. Its permissions match the top-level one; the filter
			/// group class and the final Init argument are what differ.
			/// </summary>
			private ToolStripMenuItem mnuSubRALDEVIK_INFO_Dorabotka_GENERATED;
			/// <summary>
			/// Subordinate 'Утверждён' item. ProcessJornal attaches three combobox filters for it,
			/// while the top-level 'Утверждён' item gets none.
			/// </summary>
			private ToolStripMenuItem mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED;
			/// <summary>
			/// Subordinate 'Отказ' item. Add, Edit and Delete are all switched off for its journal,
			/// as for the top-level 'Отказ'.
			/// </summary>
			private ToolStripMenuItem mnuSubRALDEVIK_INFO_Otkaz_GENERATED;
			/// <summary>
			/// Subordinate general journal item. It receives the same three combobox filters, in
			/// the same order, as the subordinate 'Утверждён' item.
			/// </summary>
			private ToolStripMenuItem mnuSubRALDEVIK_INFO__GENERATED;
			/// <summary>
			/// Top-level "Помощь" item, holding About, ViewHelp and mnuChangePassword in that
			/// order.
			/// </summary>
			private ToolStripMenuItem Help;
			/// <summary>
			/// Shows the About box. It passes the forms host along only when the host implements
			/// IDebugableFormsHost.
			/// </summary>
			private ToolStripMenuItem About;
			/// <summary>
			/// Opens the first help file found beside the executable, or falls back to the About
			/// box when none of the three names exists.
			/// </summary>
			private ToolStripMenuItem ViewHelp;
			/// <summary>
			/// Opens the password-change form, bound to the document manager that Init received.
			/// </summary>
			private ToolStripMenuItem mnuChangePassword;
			/// <summary>
			/// When this event has at least one subscriber, journal requests from the navigator go
			/// to it and the forms host is not called directly.
			/// </summary>
			public event BELLERIA.GUI.Win.JournalShowEventHandler OnJournalShowEventHandler;
			/// <summary>
			/// Plays the same role as OnJournalShowEventHandler, but for document requests coming
			/// from the navigator.
			/// </summary>
			public event BELLERIA.GUI.Win.DocumentShowEventHandler OnDocumentShowEventHandler;
						
						/// <summary>
						/// Returns null until Init gets past the role choice. An Init that returns
						/// early because of no account, no role or a cancelled dialog leaves it
						/// null.
						/// </summary>
						public BELLERIA.GUI.Win.IWorkPlace WorkPlaceController { get { return wpcontroller_; } }
						/// <summary>
						/// Returns the same navigator instance as WorkPlaceNavigatorForm, typed as
						/// object. It is null until LoadNavigator runs.
						/// </summary>
						public object NavigatorForm
			{
				get { return navigatorForm; }
			}
			/// <summary>
			/// LoadMenu and Init's ActualizeMenu call reach the strip through this property, so it
			/// must already hold the strip passed to Init.
			/// </summary>
			public MenuStrip MenuStripMain { get { return menuStripMain_; } }
			/// <summary>
			/// The tree is only stored and returned here; nothing in this class reads or fills it.
			/// </summary>
			public TreeView MenuTreeMain { get { return menuTreeMain_; }  set { menuTreeMain_ = value; } }
			/// <summary>
			/// Set in Init. The role lookup, both kinds of extender Init, the controller and the
			/// password form all read it.
			/// </summary>
			private BELLERIA.BLL.IDocumentManager manager_ = null;
			/// <summary>
			/// Manager and manager_ are both set to the same manager in Init.
			/// </summary>
			private BELLERIA.BLL.IDocumentManager Manager = null;
			/// <summary>
			/// Passed to the controller's Init and to the Init of every journal extender that
			/// ProcessJornal loads.
			/// </summary>
			private BELLERIA.GUI.Win.IGUIManager guimanager_ = null;
			/// <summary>
			/// Becomes true only on the last line of LoadNavigator, and Init returns it as its
			/// success value.
			/// </summary>
			private bool navigator_loaded_ = false;
			/// <summary>
			/// Fixed identifier of this work place, used to look up the user's roles.
			/// </summary>
			Guid WORKPLACEID = new Guid("bfe820b3-f1e7-469e-bdd1-f93bf5ab2930");
			/// <summary>
			/// Stays Guid.Empty until Init picks a role.
			/// </summary>
			Guid fdRole_ID = Guid.Empty;
			/// <summary>
			/// Created in Init only after a role has been chosen. Init then uses it to actualise
			/// the built menu, and it is handed to the navigator.
			/// </summary>
			WorkPlaceController wpcontroller_ = null;
			/// <summary>
			/// The strip passed to Init. Init clears it, then LoadMenu fills it with the three
			/// top-level items.
			/// </summary>
			MenuStrip menuStripMain_ = null;
			TreeView menuTreeMain_ = null;
			/// <summary>
			/// Of the forwarding methods, only ShowControl checks this host for null. ShowDocument,
			/// ShowJournal and the navigator handlers call it directly, so they depend on Init
			/// having been given a host.
			/// </summary>
			protected BELLERIA.GUI.Win.IFormsHost formHost_ = null;
			/// <summary>
			/// The same dictionary is also handed to the role dialog's buttons as their icon list.
			/// </summary>
			public Dictionary<string, System.Drawing.Icon> IconsSummary = null;
			protected System.Collections.Generic.Dictionary<string, BELLERIA.GUI.Win.IWorkPlaceCustomExtender> LoadedExtenders = new Dictionary<string, BELLERIA.GUI.Win.IWorkPlaceCustomExtender>();
			/// <summary>
			/// Created by LoadNavigator. Both NavigatorForm and WorkPlaceNavigatorForm return this
			/// one instance.
			/// </summary>
			NavigatorForm navigatorForm = null;

			/// <summary>
			/// Sets up the work place for the current account, and returns true only when the
			/// navigator was created. It returns false, without building the work place, when there
			/// is no current account, when the account has no role for this work place, or when the
			/// user cancels the role dialog. Any exception also yields false. The menu strip passed
			/// in is cleared before anything else, so it is left empty on every early exit.
			/// </summary>
			public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guimanager, BELLERIA.GUI.Win.IFormsHost formHost, MenuStrip MenuStripMain, Dictionary<string, System.Drawing.Icon> iconsSummary)
			{
				// All six assignments run before the try block, so these fields stay set even when
				// Init goes on to return false.
				manager_ = manager;
				Manager = manager;
				guimanager_ = guimanager;
				menuStripMain_ = MenuStripMain;
				menuStripMain_.Items.Clear();
				formHost_ = formHost;
				IconsSummary = iconsSummary;
				try
				{
					// The role lookup below needs the account ID, so a missing account has to be
					// rejected first.
					if (manager_.CurrentAccountRowInfo == null)
					{
						// The error box uses a resource text and an empty caption. Init returns
						// before any role lookup, controller or menu exists.
						MessageBox.Show(BELLERIA.Resources.FD.GUI.AWP.Resource.WP_NO_ACCOUNT, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// Roles are looked up for this work place's fixed WORKPLACEID and the current
					// account. The key is the caption shown in the role dialog, and the value is
					// the role ID.
					Dictionary<string, Guid> roles = manager_.UserWorkPlaceRoles(WORKPLACEID, manager_.CurrentAccountRowInfo.ID);
					// With exactly one role, no dialog is shown. The loop only takes the single
					// value, because a Dictionary has no indexer by position.
					if (roles.Count == 1)
					{
						foreach (Guid roleId in roles.Values)
						{
							fdRole_ID = roleId;
							break;
						}
						// DoEvents lets pending window messages run before the next setup step.
						// Any handler that fires during these calls sees a work place that may not
						// yet have a controller, menu or navigator.
						Application.DoEvents();
					}
					else if (roles.Count > 1)
					{
						// The dialog is built only when there are two or more roles. For example,
						// with three roles the list gets three items in the dictionary's
						// enumeration order, and the ID of the one picked becomes fdRole_ID.
						RoleChoose roleChoose = new RoleChoose();
						// Gives the dialog's buttons the shared icon set passed to Init.
						roleChoose.OKButtons.AllIconList = iconsSummary;
						foreach (KeyValuePair<string, Guid> role in roles)
						{
							roleChoose.List.Add(new RoleChoose.LRItem(role.Key, role.Value));
						}
						Application.DoEvents();
						// The dialog's Init runs only after its list has been filled and its icon
						// set assigned.
						roleChoose.Init();
						Application.DoEvents();
						// Any result other than OK, such as closing the dialog with its window
						// button, counts as a cancel. Init then returns false while the strip is
						// still empty.
						if (roleChoose.ShowDialog() == DialogResult.OK)
						{
							fdRole_ID = roleChoose.Choosed.ID;
						}
						else
						{
							return false;
						}
					}
					else
					{
						// Reached when the lookup returns no roles at all. The account then gets
						// an error box and no work place is built.
						MessageBox.Show(BELLERIA.Resources.FD.GUI.AWP.Resource.WP_NOT_ALLOWED, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// From here on, fdRole_ID holds a role ID taken from the lookup, whichever of
					// the two branches chose it.
					Application.DoEvents();
					// The controller is initialised with the chosen role before the menu is built.
					// ActualizeMenu runs only after LoadMenu, because it works on the items
					// LoadMenu adds to the strip.
					wpcontroller_ = new WorkPlaceController();
					Application.DoEvents();
					// The chosen role reaches the controller here; this is the only place in the
					// class where fdRole_ID is read.
					wpcontroller_.Init(guimanager_, manager_, fdRole_ID);
					Application.DoEvents();
					// LoadMenu appends to the strip that was emptied at the start of Init, so a
					// fresh call produces exactly one copy of each item.
					LoadMenu();
					// ActualizeMenu receives the filled strip through MenuStripMain, which is the
					// same object Init was given.
					wpcontroller_.ActualizeMenu(this.MenuStripMain);
					// The navigator is created last, because it is initialised with the
					// controller. Its success flag is what Init returns.
					LoadNavigator();
					// LoadNavigator sets the flag to true unless it throws, so a normal pass
					// through Init returns true.
					return navigator_loaded_;
				}
				catch
				{
					// Any exception in the steps above is swallowed without a message, including
					// one from the controller or LoadMenu. If it happens after LoadMenu, the strip
					// keeps the items already added even though Init reports failure.
					return false;
				}
			}

						/// <summary>
						/// Creates every menu item and adds it to the main strip as File, Отчёты
						/// and Помощь. Each item gets a fixed Guid in its Tag. For journal items
						/// this is the same Guid the click handler passes as MenuId. Calling this
						/// again creates new items and appends them to the strip, so it relies on
						/// Init having cleared the strip first.
						/// </summary>
						protected void LoadMenu()
			{
			// Resources are read from MainMDI's resource set. ApplyResources runs after Text is
			// assigned, so any text or layout stored under the item's name there overrides the
			// literal caption.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMDI));

								// Each item is built the same way: create it, set Text and Name,
								// apply resources under that name, attach its click handler, then
								// store its Guid in Tag.
								File = new ToolStripMenuItem();
				File.Text = "Файл";
				File.Name = "File";
				 // ApplyResources looks for entries keyed by the given name in the MainMDI
				 // resource set. An item with no entries there keeps the literal Text set above.
				 resources.ApplyResources(File, "File");
				File.Click += new EventHandler(File_Click);
				// File's Guid has no case in the switch methods. Only the twelve journal items'
				// Guids are acted on there.
				File.Tag = new Guid("7e84bc0f-678c-4faf-9062-26dc6343e223");
								Exit = new ToolStripMenuItem();
				Exit.Text = "Выход";
				Exit.Name = "Exit";
				 resources.ApplyResources(Exit, "Exit");
				Exit.Click += new EventHandler(Exit_Click);
				Exit.Tag = new Guid("da200f9b-e52d-4a0e-a0fb-5dcb77b03af4");
								mnuDocuments = new ToolStripMenuItem();
				mnuDocuments.Text = "Отчёты";
				mnuDocuments.Name = "mnuDocuments";
				 resources.ApplyResources(mnuDocuments, "mnuDocuments");
				mnuDocuments.Click += new EventHandler(mnuDocuments_Click);
				mnuDocuments.Tag = new Guid("bff422b2-67a0-49c6-9734-3098c625e7ab");
								// Each journal item's caption equals the DocumentCaption its click
								// handler passes to ShowJournal, so the menu text and the journal
								// caption agree unless resources override the menu text.
								TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED = new ToolStripMenuItem();
				TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Text = "Медико-экономический отчёт:  'Черновик'";
				TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED";
				 resources.ApplyResources(TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED");
				TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Click += new EventHandler(TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Click);
				// This Tag value appears again, upper-cased and in braces, as the first case of
				// ProcessJornalAllows, GetMandatoryFilter and ProcessJornal.
				TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Tag = new Guid("07c4515a-9a1b-429b-87b0-56e07eb36de1");
								TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED = new ToolStripMenuItem();
				TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Text = "Медико-экономический отчёт:  'Утверждение'";
				TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED";
				 resources.ApplyResources(TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED");
				TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Click += new EventHandler(TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Click);
				TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED.Tag = new Guid("bfb95d75-5bbb-41b1-9256-71c27a71d26d");
								TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED = new ToolStripMenuItem();
				TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Text = "Медико-экономический отчёт:  'Доработка'";
				TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED";
				 resources.ApplyResources(TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED");
				TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Click += new EventHandler(TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Click);
				TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED.Tag = new Guid("e9795ab2-463a-4343-9774-06f58b4d41d6");
								TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED = new ToolStripMenuItem();
				TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Text = "Медико-экономический отчёт:  'Утверждён'";
				TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED";
				 resources.ApplyResources(TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED");
				TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Click += new EventHandler(TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Click);
				TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Tag = new Guid("9e6fbbc8-d7b1-429d-ba0a-22232645860a");
								TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED = new ToolStripMenuItem();
				TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Text = "Медико-экономический отчёт:  'Отказ'";
				TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED";
				 resources.ApplyResources(TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED, "TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED");
				TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Click += new EventHandler(TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_Click);
				TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED.Tag = new Guid("0f078084-0ec5-4efa-b95c-9d728b829df3");
								// The separator is given a name, resources, a click handler and a
								// Guid in the same way as the menu items.
								separator9 = new ToolStripSeparator();
				separator9.Name = "separator9";
				 resources.ApplyResources(separator9, "separator9");
				separator9.Click += new EventHandler(separator9_Click);
				separator9.Tag = new Guid("c49fd1aa-e1a2-42c4-9b5c-1ffb2e8f0b08");
								TSMIjournal_viewRALDEVIK_INFO__GENERATED = new ToolStripMenuItem();
				TSMIjournal_viewRALDEVIK_INFO__GENERATED.Text = "Медико-экономический отчёт";
				TSMIjournal_viewRALDEVIK_INFO__GENERATED.Name = "TSMIjournal_viewRALDEVIK_INFO__GENERATED";
				 resources.ApplyResources(TSMIjournal_viewRALDEVIK_INFO__GENERATED, "TSMIjournal_viewRALDEVIK_INFO__GENERATED");
				TSMIjournal_viewRALDEVIK_INFO__GENERATED.Click += new EventHandler(TSMIjournal_viewRALDEVIK_INFO__GENERATED_Click);
				TSMIjournal_viewRALDEVIK_INFO__GENERATED.Tag = new Guid("b24a3d2a-fe43-447d-a1f3-b1432ffccd82");
								// This submenu and mnuAllSubReports also get Guids, but neither
								// Guid appears in any switch, so both act only as containers.
								mnuSubDRAROLIOApprovement = new ToolStripMenuItem();
				mnuSubDRAROLIOApprovement.Text = "Подведомственное утверждение";
				mnuSubDRAROLIOApprovement.Name = "mnuSubDRAROLIOApprovement";
				 resources.ApplyResources(mnuSubDRAROLIOApprovement, "mnuSubDRAROLIOApprovement");
				mnuSubDRAROLIOApprovement.Click += new EventHandler(mnuSubDRAROLIOApprovement_Click);
				mnuSubDRAROLIOApprovement.Tag = new Guid("82b3856b-fcf6-48a3-bc43-c3ae754a2e1d");
								// Its Text, "Текущее утверждение", is also the DocumentCaption in
								// its handler. It is the only journal item whose caption is not
								// the report title with a status.
								mnuSubApprove = new ToolStripMenuItem();
				mnuSubApprove.Text = "Текущее утверждение";
				mnuSubApprove.Name = "mnuSubApprove";
				 resources.ApplyResources(mnuSubApprove, "mnuSubApprove");
				mnuSubApprove.Click += new EventHandler(mnuSubApprove_Click);
				mnuSubApprove.Tag = new Guid("68290848-8f4a-481d-a438-bbf2138c9271");
								// Container for the five subordinate status and general items
								// added further down.
								mnuAllSubReports = new ToolStripMenuItem();
				mnuAllSubReports.Text = "Все подведомственные отчёты";
				mnuAllSubReports.Name = "mnuAllSubReports";
				 resources.ApplyResources(mnuAllSubReports, "mnuAllSubReports");
				mnuAllSubReports.Click += new EventHandler(mnuAllSubReports_Click);
				mnuAllSubReports.Tag = new Guid("aa795c90-3375-47fd-9268-b58c6b0aa37c");
								// The subordinate items open the same journals as the top-level
								// status items, but have their own menu Guids. This gives them
								// separate permissions and the "Group4ClienSubReports" filter
								// group. There is no subordinate 'Утверждение' item; "Текущее
								// утверждение" plays that part.
								mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED = new ToolStripMenuItem();
				// The subordinate captions repeat the top-level ones exactly; in the menu, only
				// their place under mnuAllSubReports tells them apart.
				mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED.Text = "Медико-экономический отчёт:  'Черновик'";
				mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED.Name = "mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED";
				 resources.ApplyResources(mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED, "mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED");
				mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED.Click += new EventHandler(mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_Click);
				mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED.Tag = new Guid("1a3a4335-f847-4c3f-acc8-79753290467f");
								mnuSubRALDEVIK_INFO_Dorabotka_GENERATED = new ToolStripMenuItem();
				mnuSubRALDEVIK_INFO_Dorabotka_GENERATED.Text = "Медико-экономический отчёт:  'Доработка'";
				mnuSubRALDEVIK_INFO_Dorabotka_GENERATED.Name = "mnuSubRALDEVIK_INFO_Dorabotka_GENERATED";
				 resources.ApplyResources(mnuSubRALDEVIK_INFO_Dorabotka_GENERATED, "mnuSubRALDEVIK_INFO_Dorabotka_GENERATED");
				mnuSubRALDEVIK_INFO_Dorabotka_GENERATED.Click += new EventHandler(mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_Click);
				mnuSubRALDEVIK_INFO_Dorabotka_GENERATED.Tag = new Guid("9c9fcf08-6324-4865-9cc4-72cc720513d8");
								mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED = new ToolStripMenuItem();
				mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED.Text = "Медико-экономический отчёт:  'Утверждён'";
				mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED.Name = "mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED";
				 resources.ApplyResources(mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED, "mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED");
				mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED.Click += new EventHandler(mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_Click);
				mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED.Tag = new Guid("2da49824-7502-450a-8741-2362a06ae834");
								mnuSubRALDEVIK_INFO_Otkaz_GENERATED = new ToolStripMenuItem();
				mnuSubRALDEVIK_INFO_Otkaz_GENERATED.Text = "Медико-экономический отчёт:  'Отказ'";
				mnuSubRALDEVIK_INFO_Otkaz_GENERATED.Name = "mnuSubRALDEVIK_INFO_Otkaz_GENERATED";
				 resources.ApplyResources(mnuSubRALDEVIK_INFO_Otkaz_GENERATED, "mnuSubRALDEVIK_INFO_Otkaz_GENERATED");
				mnuSubRALDEVIK_INFO_Otkaz_GENERATED.Click += new EventHandler(mnuSubRALDEVIK_INFO_Otkaz_GENERATED_Click);
				mnuSubRALDEVIK_INFO_Otkaz_GENERATED.Tag = new Guid("bcbab9bc-cc1f-446b-9ea4-5624b4451930");
								mnuSubRALDEVIK_INFO__GENERATED = new ToolStripMenuItem();
				mnuSubRALDEVIK_INFO__GENERATED.Text = "Медико-экономический отчёт";
				mnuSubRALDEVIK_INFO__GENERATED.Name = "mnuSubRALDEVIK_INFO__GENERATED";
				 resources.ApplyResources(mnuSubRALDEVIK_INFO__GENERATED, "mnuSubRALDEVIK_INFO__GENERATED");
				mnuSubRALDEVIK_INFO__GENERATED.Click += new EventHandler(mnuSubRALDEVIK_INFO__GENERATED_Click);
				mnuSubRALDEVIK_INFO__GENERATED.Tag = new Guid("335ea388-f9f1-428b-b065-90d77bd88636");
								// The help group follows. None of its three items' Guids is used
								// by the switch methods.
								Help = new ToolStripMenuItem();
				Help.Text = "Помощь";
				Help.Name = "Help";
				 resources.ApplyResources(Help, "Help");
				Help.Click += new EventHandler(Help_Click);
				Help.Tag = new Guid("2701b838-4acb-4f9e-b510-5a5d40648e89");
								About = new ToolStripMenuItem();
				About.Text = "О программе...";
				About.Name = "About";
				 resources.ApplyResources(About, "About");
				About.Click += new EventHandler(About_Click);
				About.Tag = new Guid("5fd75554-b904-4d23-af50-e844841e5ed0");
								ViewHelp = new ToolStripMenuItem();
				ViewHelp.Text = "Справка";
				ViewHelp.Name = "ViewHelp";
				 resources.ApplyResources(ViewHelp, "ViewHelp");
				ViewHelp.Click += new EventHandler(ViewHelp_Click);
				ViewHelp.Tag = new Guid("68069ec7-f96e-40c2-8b3b-755a86243eb5");
								// The password item is the last of the three entries in the Помощь
								// drop-down.
								mnuChangePassword = new ToolStripMenuItem();
				mnuChangePassword.Text = "Смена пароля";
				mnuChangePassword.Name = "mnuChangePassword";
				 resources.ApplyResources(mnuChangePassword, "mnuChangePassword");
				mnuChangePassword.Click += new EventHandler(mnuChangePassword_Click);
				mnuChangePassword.Tag = new Guid("76f4a37c-2e88-4e12-be4d-551617eee6fe");
											// The order of adds decides the menu layout. Отчёты
											// lists the five status journals, a separator, the
											// general journal, then the subordinate submenu with
											// its nested "all subordinate reports" list.
											this.MenuStripMain.Items.AddRange(new ToolStripItem[] { File});
												File.DropDownItems.Add(Exit);
																												// Отчёты is added to the strip before its drop-down
																												// is filled. Items added to DropDownItems afterwards
																												// still appear in it.
																												this.MenuStripMain.Items.AddRange(new ToolStripItem[] {
mnuDocuments});
												// The five status items go in the order Черновик,
												// Утверждение, Доработка, Утверждён, Отказ, followed
												// by the separator and the general journal.
												mnuDocuments.DropDownItems.Add(TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED);
																									mnuDocuments.DropDownItems.Add(TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED);
												mnuDocuments.DropDownItems.Add(TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED);
												mnuDocuments.DropDownItems.Add(TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED);
												mnuDocuments.DropDownItems.Add(TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED);
												mnuDocuments.DropDownItems.Add(separator9);
												mnuDocuments.DropDownItems.Add(TSMIjournal_viewRALDEVIK_INFO__GENERATED);
												// The subordinate submenu is the last entry in
												// Отчёты, after the general journal.
												mnuDocuments.DropDownItems.Add(mnuSubDRAROLIOApprovement);
																					// mnuSubApprove comes before the nested list in this
																					// submenu.
																					mnuSubDRAROLIOApprovement.DropDownItems.Add(mnuSubApprove);
												mnuSubDRAROLIOApprovement.DropDownItems.Add(mnuAllSubReports);
												// The nested list holds four status items and the
												// general one; it has no 'Утверждение' entry.
												mnuAllSubReports.DropDownItems.Add(mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED);
												mnuAllSubReports.DropDownItems.Add(mnuSubRALDEVIK_INFO_Dorabotka_GENERATED);
												mnuAllSubReports.DropDownItems.Add(mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED);
												mnuAllSubReports.DropDownItems.Add(mnuSubRALDEVIK_INFO_Otkaz_GENERATED);
												mnuAllSubReports.DropDownItems.Add(mnuSubRALDEVIK_INFO__GENERATED);
											// Помощь is added last, so the strip ends with three
											// top-level items: Файл, Отчёты and Помощь.
											this.MenuStripMain.Items.AddRange(new ToolStripItem[] { Help});
												// About, ViewHelp and mnuChangePassword are added to
												// Помощь in that order.
												Help.DropDownItems.Add(About);
												Help.DropDownItems.Add(ViewHelp);
												Help.DropDownItems.Add(mnuChangePassword);
						}
			
			private void File_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }
			}
			

			/// <summary>
			/// Application.Exit asks every form to close. Any exception it raises is ignored.
			/// </summary>
			private void Exit_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }	      					
				try{
					Application.Exit();
				}
				catch{
				}
			}
			

			private void mnuDocuments_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }
			}
			
			/// <summary>
			/// Holding Ctrl passes InForm=true and holding Alt passes NewForm=true to ShowJournal.
			/// Shift is read but not passed on. The other journal handlers follow the same pattern.
			/// </summary>
			private void TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					// The journal Guid and alias identify which journal opens. The
	    	    					// MenuId must equal this item's Tag so that permissions and
	    	    					// filters are looked up under the right case.
	    	    					String DocumentGuidS = "b1052c3b-4614-443f-8a04-3edbe73f2b2c";
	    	    					// new Guid(string) throws FormatException on text it cannot
	    	    					// parse. This handler has no try block, so such an exception
	    	    					// would leave the click handler.
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "07c4515a-9a1b-429b-87b0-56e07eb36de1";
	    	    					Guid MenuId = new Guid(MenuIdS);
									// mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_Click uses the same
									// alias and journal Guid; only MenuIdS tells the two apart.
									String DocumentAlias = "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт:  'Черновик'";
	    	    					// Every journal handler in this class passes this same type
	    	    					// name.
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					// Example: clicking with Ctrl and Alt held gives control=true
	    	    					// and alt=true, so ShowJournal gets InForm=true and
	    	    					// NewForm=true. A plain click passes false for both.
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);

			}
			
			/// <summary>
			/// Opens journal 3c78f958-d0c9-441b-ba89-46838839040f under the top-level 'Утверждение'
			/// menu Guid. mnuSubApprove_Click opens the same journal under another menu Guid, and
			/// so gets a different ForceMode and filter class.
			/// </summary>
			private void TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "3c78f958-d0c9-441b-ba89-46838839040f";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "bfb95d75-5bbb-41b1-9256-71c27a71d26d";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт:  'Утверждение'";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);

			}
			
			/// <summary>
			/// Shares its journal Guid and alias with
			/// mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_Click. The menu Guid decides whether the
			/// Group4Client or the Group4ClienSubReports filter class is loaded.
			/// </summary>
			private void TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "307654d7-5973-451c-b4ce-ffaea07ca4f2";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "e9795ab2-463a-4343-9774-06f58b4d41d6";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт:  'Доработка'";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);


			}
			
			/// <summary>
			/// Its menu Guid, 9e6fbbc8-d7b1-429d-ba0a-22232645860a, matches the ProcessJornalAllows
			/// case that sets AllowEdit to false as well as AllowAdd and AllowDelete.
			/// </summary>
			private void TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "2bd1e4e2-abcf-4d85-9bc8-c28482ec9bb0";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "9e6fbbc8-d7b1-429d-ba0a-22232645860a";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт:  'Утверждён'";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);



			}
			
			/// <summary>
			/// As with the 'Утверждён' handler, this menu Guid leads to AllowEdit being false in
			/// addition to AllowAdd and AllowDelete.
			/// </summary>
			private void TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "41f0b9fd-7dc2-448b-a3e8-04896beb00e5";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "0f078084-0ec5-4efa-b95c-9d728b829df3";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO_Otkaz_GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт:  'Отказ'";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);

			}
			
			private void separator9_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }
			}
			
			/// <summary>
			/// Opens the general journal, whose caption has no status. Its menu Guid is the one
			/// ProcessJornal gives two combobox filters.
			/// </summary>
			private void TSMIjournal_viewRALDEVIK_INFO__GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "618731c0-0185-4024-8e3c-80c3e0b49ba0";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "b24a3d2a-fe43-447d-a1f3-b1432ffccd82";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO__GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);


			}
			
			private void mnuSubDRAROLIOApprovement_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }
			}
			
			/// <summary>
			/// The only subordinate journal handler wired to an item directly under
			/// mnuSubDRAROLIOApprovement; the other five belong to items inside mnuAllSubReports.
			/// </summary>
			private void mnuSubApprove_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					// This opens the 'Утверждение' journal, with the same Guid and
	    	    					// alias as the top-level item, under its own menu Guid and
	    	    					// caption. As a result it gets ForceMode "EDIT" and the
	    	    					// subordinate filter group.
	    	    					String DocumentGuidS = "3c78f958-d0c9-441b-ba89-46838839040f";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "68290848-8f4a-481d-a438-bbf2138c9271";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED";
	    	    					String DocumentCaption = "Текущее утверждение";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);

			}
			
			private void mnuAllSubReports_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }
			}
			
			/// <summary>
			/// Same journal as the top-level 'Черновик' item, but this menu Guid gets AllowAdd set
			/// to false and no NewReport extender in ProcessJornal.
			/// </summary>
			private void mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "b1052c3b-4614-443f-8a04-3edbe73f2b2c";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "1a3a4335-f847-4c3f-acc8-79753290467f";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт:  'Черновик'";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);
			}
			
			/// <summary>
			/// Same journal as the top-level 'Доработка' item. The permissions are the same; only
			/// the filter class and the last Init argument in the filter methods differ.
			/// </summary>
			private void mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "307654d7-5973-451c-b4ce-ffaea07ca4f2";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "9c9fcf08-6324-4865-9cc4-72cc720513d8";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт:  'Доработка'";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);
			}
			
			/// <summary>
			/// Same journal as the top-level 'Утверждён' item. ProcessJornal attaches three
			/// combobox filters for this menu Guid but none for the top-level one.
			/// </summary>
			private void mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "2bd1e4e2-abcf-4d85-9bc8-c28482ec9bb0";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "2da49824-7502-450a-8741-2362a06ae834";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт:  'Утверждён'";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);
			}
			
			/// <summary>
			/// Same journal as the top-level 'Отказ' item. Both menu Guids switch off Add, Edit and
			/// Delete.
			/// </summary>
			private void mnuSubRALDEVIK_INFO_Otkaz_GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "41f0b9fd-7dc2-448b-a3e8-04896beb00e5";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "bcbab9bc-cc1f-446b-9ea4-5624b4451930";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO_Otkaz_GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт:  'Отказ'";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);

			}
			
			/// <summary>
			/// Same journal as the top-level general item. ProcessJornal gives this one three
			/// combobox filters, while the top-level one gets two.
			/// </summary>
			private void mnuSubRALDEVIK_INFO__GENERATED_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }

	    	    					String DocumentGuidS = "618731c0-0185-4024-8e3c-80c3e0b49ba0";
	    	    					Guid DocumentGuid = new Guid(DocumentGuidS);
									String MenuIdS = "335ea388-f9f1-428b-b065-90d77bd88636";
	    	    					Guid MenuId = new Guid(MenuIdS);
									String DocumentAlias = "journal_viewRALDEVIK_INFO__GENERATED";
	    	    					String DocumentCaption = "Медико-экономический отчёт";
	    	    					String DocumentTypeName = "RALDEVIK";
	    	    					this.ShowJournal(MenuId, DocumentGuid, DocumentAlias, DocumentCaption, DocumentTypeName, control, alt);
			}
			

			private void Help_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }
			}
			

			private void About_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }
				// Any exception from creating or showing the box is swallowed, so a failure leaves
				// the click with no visible effect.
				try{
	    				AboutBox ab = new AboutBox();
	    				// The About box gets the debuggable host only when the forms host
	    				// implements IDebugableFormsHost. Otherwise it keeps its default.
	    				if (formHost_ != null && formHost_ is BELLERIA.GUI.Win.IDebugableFormsHost)
	    				{
	    				    ab.DebugableFormsHost = formHost_ as BELLERIA.GUI.Win.IDebugableFormsHost;
	    				}
	    				// ShowDialog blocks until the About box closes.
	    				ab.ShowDialog();
				}
				catch{
				}
			}
			

			private void ViewHelp_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }
				// Any failure to open the help file is swallowed, so the user sees nothing.
				try{

							// Help files are looked for next to the executable, in the order .doc,
							// .pdf, .html, and the first one found is opened. If none exists, the
							// About box is shown instead.
							if(System.IO.File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Help.doc"))
							{
								// UseShellExecute must be true so the file opens in its associated
								// application. In .NET 5 it defaults to false, and Process.Start
								// would then try to run the document as an executable.
								Process.Start(new ProcessStartInfo(Application.StartupPath + Path.DirectorySeparatorChar + "Help.doc") {UseShellExecute = true});
							}
							else if(System.IO.File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Help.pdf"))
							{
								// Reached only when Help.doc is missing, so a .pdf is preferred
								// over an .html when both exist.
								Process.Start(new ProcessStartInfo(Application.StartupPath + Path.DirectorySeparatorChar + "Help.pdf") {UseShellExecute = true});
							}
							else if(System.IO.File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Help.html"))
							{
								// Tried only when neither Help.doc nor Help.pdf exists in the
								// startup folder.
								Process.Start(new ProcessStartInfo(Application.StartupPath + Path.DirectorySeparatorChar + "Help.html") {UseShellExecute = true});
							}
							else
							{
								// This fallback About box is shown without a debuggable host,
								// whereas About_Click passes one when the forms host supports it.
								AboutBox ab = new AboutBox();
								ab.ShowDialog();
							}
				}
				catch{
				}
			}
			

			private void mnuChangePassword_Click(object sender, EventArgs e)
			{

				bool control = false;
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) { control = true; }
				bool shift = false;
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) { shift = true; }
				bool alt = false;
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) { alt = true; }
				try
				{
					// The password form works through the same document manager given to Init.
					FormChangePassword fcp = new FormChangePassword();
					fcp.Manager = this.manager_;
					// ShowDialog blocks until the password form closes. Exceptions from it are
					// swallowed by the catch below.
					fcp.ShowDialog();
				}
				catch
				{
				}
			}
			
	    		/// <summary>
	    		/// Forwards to the forms host, and throws NotImplementedException when Init has not
	    		/// supplied one.
	    		/// </summary>
	    		public void ShowControl(System.Windows.Forms.Control control, System.Guid menuGuid, string Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
	    		{
	    			// When a host is set, all six arguments are passed through unchanged.
	    			if(formHost_ != null)
	    			{
	    				formHost_.ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
	    			}
	    			else throw new System.NotImplementedException();
	    		}
	    		/// <summary>
	    		/// Forwards to the forms host set in Init, so it must not be called before Init.
	    		/// </summary>
	    		public BELLERIA.GUI.Win.IDocumentControl ShowDocument(System.Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
	    		{
	    			BELLERIA.GUI.Win.IDocumentControl retVal = null;
	    			// The host's return value is handed back as it is; this method adds no checks
	    			// or defaults.
	    			retVal = formHost_.ShowDocument( documentGuid, documentTypeName, documentMode, InForm, NewForm);
	    			return retVal;
	    		}
	    		/// <summary>
	    		/// Forwards to the forms host set in Init. InForm and NewForm come from the Ctrl
	    		/// and Alt keys in the menu handlers.
	    		/// </summary>
	    		public BELLERIA.GUI.Win.IJournalUserControl ShowJournal(System.Guid menuGuid, System.Guid journalGuid, string journalAlias, string journalCaption, string DocumentTypeName, bool InForm, bool NewForm)
	    		{
	    			// The menu handlers in this class call this and discard the return value;
	    			// other callers can keep the journal control it returns.
	    			BELLERIA.GUI.Win.IJournalUserControl retVal = null;
	    			retVal  = formHost_.ShowJournal(menuGuid, journalGuid, journalAlias, journalCaption, DocumentTypeName, InForm, NewForm);
	    			return retVal;
	    		}
			
    		/// <summary>
    		/// Adjusts the permissions of a journal opened from one of this work place's menu
    		/// items, before it is shown. Every listed menu forbids Delete, and all but 'Черновик'
    		/// (whose New opens the new-report dialog) forbid Add. The 'Утверждён'
    		/// and 'Отказ' items, both top-level and subordinate, also forbid Edit. Every other
    		/// flag is assigned to itself, so it keeps whatever the container already held. A menu
    		/// Guid not listed here leaves the container untouched.
    		/// </summary>
    		public void ProcessJornalAllows(System.Guid menuID, BELLERIA.GUI.Win.IGUIJournalManager journalManager)
    		{
        		// The switch key is the menu Guid in "B" format, upper-cased, e.g.
        		// "{07C4515A-9A1B-429B-87B0-56E07EB36DE1}", so each case label must be written in
        		// braces and upper case. Each label equals the Tag set on the matching item in
        		// LoadMenu and the MenuId its click handler passes to ShowJournal. Changing an
        		// item's Guid means changing it in all of these places and in the switches of
        		// GetMandatoryFilter and ProcessJornal.
        		switch (menuID.ToString("B").ToUpper())
        		{
            			// Top-level 'Черновик': only AllowDelete is forced off here. AllowAdd,
            			// AllowEdit and the other flags keep their current values.
            			case "{07C4515A-9A1B-429B-87B0-56E07EB36DE1}":
                			journalManager.JournalParametersContainer.AllowAdd = journalManager.JournalParametersContainer.AllowAdd;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			// ForceMode is written in every case, so a mode already held in the
                			// container is overwritten for all twelve menus.
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// Top-level 'Утверждение': Add and Delete are off, and Edit is left as it was.
				case "{BFB95D75-5BBB-41B1-9256-71C27A71D26D}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// Top-level 'Доработка': Add and Delete are off, and Edit is left as it was.
				case "{E9795AB2-463A-4343-9774-06F58B4D41D6}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// Top-level 'Утверждён': Add, Edit and Delete are all off. Open, Action, Filter,
				// Report, Search and Settings keep their values.
				case "{9E6FBBC8-D7B1-429D-BA0A-22232645860A}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = false;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// Top-level 'Отказ'. Example key: Guid 0f078084-0ec5-4efa-b95c-9d728b829df3
				// becomes "{0F078084-0EC5-4EFA-B95C-9D728B829DF3}" after ToString("B") and
				// ToUpper. The same three flags are off as for 'Утверждён'.
				case "{0F078084-0EC5-4EFA-B95C-9D728B829DF3}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = false;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// Top-level general journal: Add and Delete are off, and Edit is kept.
				case "{B24A3D2A-FE43-447D-A1F3-B1432FFCCD82}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// 'Текущее утверждение': Add and Delete are off and Edit is kept, like the
				// top-level 'Утверждение' case, but ForceMode differs at the end.
				case "{68290848-8F4A-481D-A438-BBF2138C9271}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			// Only "Текущее утверждение" forces the journal into "EDIT" mode. The
                			// other cases set an empty ForceMode, so the journal's own mode
                			// applies.
                			journalManager.JournalParametersContainer.ForceMode = "EDIT";
				break;
				// Subordinate 'Черновик': unlike the top-level 'Черновик' case, AllowAdd is set to
				// false here.
				case "{1A3A4335-F847-4C3F-ACC8-79753290467F}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// Subordinate 'Доработка': the same flag values as the top-level 'Доработка' case.
				case "{9C9FCF08-6324-4865-9CC4-72CC720513D8}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// Subordinate 'Утверждён': Add, Edit and Delete are off, matching the top-level
				// case.
				case "{2DA49824-7502-450A-8741-2362A06AE834}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = false;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// Subordinate 'Отказ': Add, Edit and Delete are off, matching the top-level case.
				case "{BCBAB9BC-CC1F-446B-9EA4-5624B4451930}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = false;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
				// Subordinate general journal: Add and Delete are off and Edit is kept, matching
				// the top-level general case.
				case "{335EA388-F9F1-428B-B065-90D77BD88636}":
                			journalManager.JournalParametersContainer.AllowAdd = false;
                			journalManager.JournalParametersContainer.AllowOpen = journalManager.JournalParametersContainer.AllowOpen;
                			journalManager.JournalParametersContainer.AllowEdit = journalManager.JournalParametersContainer.AllowEdit;
                			journalManager.JournalParametersContainer.AllowDelete = false;
                			journalManager.JournalParametersContainer.AllowAction = journalManager.JournalParametersContainer.AllowAction;
                			journalManager.JournalParametersContainer.AllowFilter = journalManager.JournalParametersContainer.AllowFilter;
                			journalManager.JournalParametersContainer.AllowReport = journalManager.JournalParametersContainer.AllowReport;
                			journalManager.JournalParametersContainer.AllowSearch = journalManager.JournalParametersContainer.AllowSearch;
                			journalManager.JournalParametersContainer.AllowSettings = journalManager.JournalParametersContainer.AllowSettings;
                			journalManager.JournalParametersContainer.ForceMode = "";
				break;
        		}
    		}
    		/// <summary>
    		/// Builds the mandatory filter for a menu item without an open journal. It starts from
    		/// a new empty FDFilter. If the filter-group extender assembly loads and implements
    		/// IFilterGroupExtender, the filter comes back from its CheckFilter. Otherwise the
    		/// empty filter is returned. A menu Guid not listed here gives null, so callers must
    		/// handle a null filter.
    		/// </summary>
    		public BELLERIA.IFDFilter GetMandatoryFilter(System.Guid menuID)
    		{
        		// The matching case overwrites extender and obj. message stays empty and is only
        		// passed into the extender's Init.
        		string extender = string.Empty;
        		Object obj = null;
        		string message = string.Empty;
        		// Uses the same key format as ProcessJornalAllows: braces and upper case.
        		switch (menuID.ToString("B").ToUpper())
        		{
            			// Every case follows one pattern: make a new filter, load the extender
            			// class, Init it with the filter, replace the filter with CheckFilter's
            			// result, and return. Only the class name and the final Init argument
            			// differ between cases.
            			case "{07C4515A-9A1B-429B-87B0-56E07EB36DE1}":
                		// A new filter is created on every call, so nothing is shared between
                		// calls or between menus.
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange == null) TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		// Appends ".dll" only when it is missing after trimming, so
                		// "IXRIFEN.AWP.FilterGroupExtender" becomes "IXRIFEN.AWP.FilterGroupExtender.dll".
                		// A name that already ends in ".dll" is only trimmed.
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		// Top-level journals load the "Group4Client" class. The subordinate-report
                		// journals below load "Group4ClienSubReports" instead. Each name must
                		// match the type in the assembly exactly as spelled.
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		// If the assembly or type cannot be loaded, or does not implement the
                		// interface, this step is skipped silently and the empty filter is
                		// returned.
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange, null, message, @"96807358-dd77-4439-b6b9-952c08005356");
                    		// CheckFilter's result replaces the filter passed to Init. Whatever it
                    		// returns, including null, is what the caller receives.
                    		TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		// Returns the new empty FDFilter when the extender is not available;
                		// otherwise it returns whatever CheckFilter produced.
                		return TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange;
				// Each case's final Init argument is a fixed Guid string. ProcessJornal passes the
				// same string for the same menu Guid, so a change in one method must be matched in
				// the other.
				case "{BFB95D75-5BBB-41B1-9256-71C27A71D26D}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_mandatoryChange == null) TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		// Here Init receives null as its third argument, where ProcessJornal
                		// passes the journal for the same menu.
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_mandatoryChange, null, message, @"52b1ba75-333e-46f2-ac80-c9e11bc1c88b");
                    		TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_mandatoryChange;
				// Top-level 'Доработка': the Group4Client path, with its own final Init argument.
				case "{E9795AB2-463A-4343-9774-06F58B4D41D6}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange == null) TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange, null, message, @"ae16bf3e-18bf-4d65-be8c-9b192fb75b24");
                    		TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange;
				// Top-level 'Утверждён': the Group4Client path, with its own final Init argument.
				case "{9E6FBBC8-D7B1-429D-BA0A-22232645860A}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange == null) TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange, null, message, @"e7e62aa0-a28f-47ff-b959-65d715c1bb2a");
                    		TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange;
				// Top-level 'Отказ': the Group4Client path, with its own final Init argument.
				case "{0F078084-0EC5-4EFA-B95C-9D728B829DF3}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange == null) TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange, null, message, @"0f600f8f-8cf1-4408-b4a9-4619af1aada4");
                    		TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange;
				// Top-level general journal: the last of the six cases that load Group4Client.
				case "{B24A3D2A-FE43-447D-A1F3-B1432FFCCD82}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO__GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (TSMIjournal_viewRALDEVIK_INFO__GENERATED_mandatoryChange == null) TSMIjournal_viewRALDEVIK_INFO__GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO__GENERATED_group = TSMIjournal_viewRALDEVIK_INFO__GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, TSMIjournal_viewRALDEVIK_INFO__GENERATED_mandatoryChange, null, message, @"3c788863-b4c3-4bcb-8803-9e2c87b124d2");
                    		TSMIjournal_viewRALDEVIK_INFO__GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return TSMIjournal_viewRALDEVIK_INFO__GENERATED_mandatoryChange;
				// The six cases from here to the end of the switch load the subordinate class; the
				// six above load Group4Client.
				case "{68290848-8F4A-481D-A438-BBF2138C9271}":
                		BELLERIA.IFDFilter mnuSubApprove_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (mnuSubApprove_mandatoryChange == null) mnuSubApprove_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubApprove_group = mnuSubApprove_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		// Subordinate-report menus use the "Group4ClienSubReports" class, so they
                		// get the subordinate filter group rather than the facility's own.
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, mnuSubApprove_mandatoryChange, null, message, @"e8bfcbd5-1cd4-4524-81e8-a37f9642b781");
                    		mnuSubApprove_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		// Returns an empty filter when the subordinate class cannot be loaded,
                		// just as the top-level cases do.
                		return mnuSubApprove_mandatoryChange;
				// Subordinate 'Черновик': the Group4ClienSubReports path.
				case "{1A3A4335-F847-4C3F-ACC8-79753290467F}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange == null) mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_group = mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange, null, message, @"a1748e93-2bd7-4c7b-bd16-f7dfc985cefc");
                    		mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_mandatoryChange;
				// Subordinate 'Доработка': the Group4ClienSubReports path.
				case "{9C9FCF08-6324-4865-9CC4-72CC720513D8}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange == null) mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_group = mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange, null, message, @"aad76ebb-a913-42c2-bb81-fb9ab386d49c");
                    		mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_mandatoryChange;
				// Subordinate 'Утверждён': the Group4ClienSubReports path.
				case "{2DA49824-7502-450A-8741-2362A06AE834}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange == null) mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_group = mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange, null, message, @"40d73661-55ae-4f8a-96c5-67d3cb0d9062");
                    		mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_mandatoryChange;
				// Subordinate 'Отказ': the Group4ClienSubReports path.
				case "{BCBAB9BC-CC1F-446B-9EA4-5624B4451930}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (mnuSubRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange == null) mnuSubRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO_Otkaz_GENERATED_group = mnuSubRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, mnuSubRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange, null, message, @"62b6960a-13ad-4ce0-a91f-d26ce7a0a9c5");
                    		mnuSubRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return mnuSubRALDEVIK_INFO_Otkaz_GENERATED_mandatoryChange;
				// Subordinate general journal: the last subordinate case.
				case "{335EA388-F9F1-428B-B065-90D77BD88636}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO__GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter();
                		if (mnuSubRALDEVIK_INFO__GENERATED_mandatoryChange == null) mnuSubRALDEVIK_INFO__GENERATED_mandatoryChange = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO__GENERATED_group = mnuSubRALDEVIK_INFO__GENERATED_mandatoryChange;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, mnuSubRALDEVIK_INFO__GENERATED_mandatoryChange, null, message, @"12248120-2c03-4396-9374-2fc1701ba9c2");
                    		mnuSubRALDEVIK_INFO__GENERATED_mandatoryChange = ((obj as BELLERIA.BLL.IFilterGroupExtender)).CheckFilter();
                		}
                		return mnuSubRALDEVIK_INFO__GENERATED_mandatoryChange;
        		}
        		// Reached for any Guid outside the twelve cases, such as File's or Help's. Callers
        		// get null rather than an empty filter.
        		return null;
    		}
    		/// <summary>
    		/// Configures an already created journal for a menu item. It first makes sure the
    		/// journal has a mandatory filter, creating an empty one when it is null and writing it
    		/// back. It then initialises the filter-group extender against the journal. Some menus
    		/// also attach journal extenders. Extenders that fail to load are skipped without any
    		/// message. A menu Guid not listed here leaves the journal unchanged.
    		/// </summary>
    		public void ProcessJornal(System.Guid menuID, BELLERIA.GUI.Win.IJournalUserControl journal)
    		{
        		// Each extender load in a case overwrites extender and obj before using them, so
        		// these locals carry nothing from one load to the next.
        		string extender = string.Empty;
        		Object obj = null;
        		string message = string.Empty;
        		// Uses the same upper-case braced key and the same twelve Guids as the other two
        		// switch methods.
        		switch (menuID.ToString("B").ToUpper())
        		{
            			case "{07C4515A-9A1B-429B-87B0-56E07EB36DE1}":
                		// Reads the journal's current mandatory filter. A non-null filter already
                		// on the journal is kept rather than replaced.
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Change = journal.MandatoryFilter;
                		// A null mandatory filter is replaced with an empty FDFilter. It is stored
                		// back on the journal before any extender runs, so later steps find a
                		// filter to work on.
                		if (TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Change == null) TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Change;
                		journal.MandatoryFilter = TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Change;
                		// These three locals are reset for each case, so nothing from a previous
                		// extender load carries over.
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		// Top-level menus load Group4Client here, matching GetMandatoryFilter for
                		// the same Guid.
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		// Init receives the journal as its third argument, where
                		// GetMandatoryFilter passes null.
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"96807358-dd77-4439-b6b9-952c08005356");
                		}
					                		// Only the top-level 'Черновик' journal attaches the
					                		// NewReport journal dialog extender, which is
					                		// initialised with the GUI manager, the document
					                		// manager and the journal.
					                		extender = "IXRIFEN.GUI.NewReport";
                    						if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                    						// Loaded only after the filter-group extender has been
                    						// given the journal.
                    						obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "NewReportJornalDialog");
                    						if(obj!=null&&obj is BELLERIA.GUI.Win.IJournalExtender) {
                        						((obj as BELLERIA.GUI.Win.IJournalExtender)).Init(guimanager_, manager_, journal.IJournal);
                    						}
                		// Every case ends in return, so no case falls through into the next.
                		return;
				// Top-level 'Утверждение': filter group only, with no journal extenders.
				case "{BFB95D75-5BBB-41B1-9256-71C27A71D26D}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Change = journal.MandatoryFilter;
                		if (TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Change == null) TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Change;
                		journal.MandatoryFilter = TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"52b1ba75-333e-46f2-ac80-c9e11bc1c88b");
                		}
                		return;
				// Top-level 'Доработка': filter group only, with no journal extenders.
				case "{E9795AB2-463A-4343-9774-06F58B4D41D6}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Change = journal.MandatoryFilter;
                		if (TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Change == null) TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Change;
                		journal.MandatoryFilter = TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"ae16bf3e-18bf-4d65-be8c-9b192fb75b24");
                		}
                		return;
				// Top-level 'Утверждён': filter group only. Its subordinate counterpart gets three
				// combobox filters as well.
				case "{9E6FBBC8-D7B1-429D-BA0A-22232645860A}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Change = journal.MandatoryFilter;
                		if (TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Change == null) TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Change;
                		journal.MandatoryFilter = TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"e7e62aa0-a28f-47ff-b959-65d715c1bb2a");
                		}
                		return;
				// Top-level 'Отказ': filter group only, with no journal extenders.
				case "{0F078084-0EC5-4EFA-B95C-9D728B829DF3}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_Change = journal.MandatoryFilter;
                		if (TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_Change == null) TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_group = TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_Change;
                		journal.MandatoryFilter = TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"0f600f8f-8cf1-4408-b4a9-4619af1aada4");
                		}
                		return;
				// Top-level general journal: filter group first, then two combobox filter
				// extenders.
				case "{B24A3D2A-FE43-447D-A1F3-B1432FFCCD82}":
                		BELLERIA.IFDFilter TSMIjournal_viewRALDEVIK_INFO__GENERATED_Change = journal.MandatoryFilter;
                		if (TSMIjournal_viewRALDEVIK_INFO__GENERATED_Change == null) TSMIjournal_viewRALDEVIK_INFO__GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup TSMIjournal_viewRALDEVIK_INFO__GENERATED_group = TSMIjournal_viewRALDEVIK_INFO__GENERATED_Change;
                		journal.MandatoryFilter = TSMIjournal_viewRALDEVIK_INFO__GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4Client");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"3c788863-b4c3-4bcb-8803-9e2c87b124d2");
                		}
							                		// The general report journal gets two combobox
							                		// filter extenders, each created by its own
							                		// GetAssembly call. Each one is given its XML
							                		// configuration, decoded from Base64, before Init.
							                		// XMLConfig has to be set before Init, because Init
							                		// is the call that hands the extender the journal.
							                		extender = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
                			if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                			// If the SimpleFilter assembly or ComboboxFilter class cannot be
                			// loaded, this filter is skipped and the next load is still tried.
                			obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "ComboboxFilter");
                			if(obj!=null&&obj is BELLERIA.GUI.Win.IJournalExtender) {
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIlQ1VSUkVOVCUiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQk9C+0LQiIE1pbldpZHRoPSIxMDAiPg0KICA8UGFydCBuYW1lPSIlWUVBUiUiLz4NCiAgPEZpZWxkIG5hbWU9IjIwMTUiLz4NCiAgPEtleUZpZWxkIG5hbWU9IiIvPg0KICA8U29ydEZpZWxkIG5hbWU9IiIgdHlwZT0iIi8+DQogIDxKb3VybmFsQ29sdW1uIG5hbWU9IlllYXIiIHR5cGU9IkludGVnZXIiIGlkYWJsZT0iZmFsc2UiLz4NCjwvRkRKb3VybmFsRmlsdGVyRXh0ZW5kZXI+");
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, journal.IJournal);
                			}
                			// The second combobox filter comes from a second GetAssembly call with
                			// a different configuration string. The two strings in this case are,
                			// character for character, the first and third of the three used in
                			// the subordinate 'Утверждён' case.
                			extender = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
                			if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                			obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "ComboboxFilter");
                			if(obj!=null&&obj is BELLERIA.GUI.Win.IJournalExtender) {
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQntGC0YfRkdGC0L3QvtGB0YLRjCIgTWluV2lkdGg9IjM1MCI+DQogIDxQYXJ0IG5hbWU9Ik1FSV9TVEFUX1JFUE9SVCIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlTdGF0UmVwb3J0UmVmIiB0eXBlPSJEb2N1bWVudFJlZiIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, journal.IJournal);
                			}
			                		// The journal leaves this case with its filter group and two
			                		// combobox filters attached in that order.
			                		return;
				// 'Текущее утверждение': subordinate filter group only, with no combobox filters,
				// even though it shares its journal with the top-level 'Утверждение'.
				case "{68290848-8F4A-481D-A438-BBF2138C9271}":
                		BELLERIA.IFDFilter mnuSubApprove_Change = journal.MandatoryFilter;
                		if (mnuSubApprove_Change == null) mnuSubApprove_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubApprove_group = mnuSubApprove_Change;
                		journal.MandatoryFilter = mnuSubApprove_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"e8bfcbd5-1cd4-4524-81e8-a37f9642b781");
                		}
                		return;
				// Subordinate 'Черновик': subordinate filter group only, and no NewReport
				// extender, unlike the top-level 'Черновик'.
				case "{1A3A4335-F847-4C3F-ACC8-79753290467F}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_Change = journal.MandatoryFilter;
                		if (mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_Change == null) mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_group = mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_Change;
                		journal.MandatoryFilter = mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"a1748e93-2bd7-4c7b-bd16-f7dfc985cefc");
                		}
                		return;
				// Subordinate 'Доработка': subordinate filter group only.
				case "{9C9FCF08-6324-4865-9CC4-72CC720513D8}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_Change = journal.MandatoryFilter;
                		if (mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_Change == null) mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_group = mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_Change;
                		journal.MandatoryFilter = mnuSubRALDEVIK_INFO_Dorabotka_GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"aad76ebb-a913-42c2-bb81-fb9ab386d49c");
                		}
                		return;
				// Subordinate 'Утверждён': subordinate filter group, then three combobox filters.
				case "{2DA49824-7502-450A-8741-2362A06AE834}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_Change = journal.MandatoryFilter;
                		if (mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_Change == null) mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_group = mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_Change;
                		journal.MandatoryFilter = mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"40d73661-55ae-4f8a-96c5-67d3cb0d9062");
                		}
							                		// The subordinate 'Утверждён' journal attaches three
							                		// combobox filters. The same three, in the same
							                		// order, are attached for the subordinate general
							                		// journal below.
							                		extender = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
                			if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                			obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "ComboboxFilter");
                			if(obj!=null&&obj is BELLERIA.GUI.Win.IJournalExtender) {
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIlQ1VSUkVOVCUiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQk9C+0LQiIE1pbldpZHRoPSIxMDAiPg0KICA8UGFydCBuYW1lPSIlWUVBUiUiLz4NCiAgPEZpZWxkIG5hbWU9IjIwMTUiLz4NCiAgPEtleUZpZWxkIG5hbWU9IiIvPg0KICA8U29ydEZpZWxkIG5hbWU9IiIgdHlwZT0iIi8+DQogIDxKb3VybmFsQ29sdW1uIG5hbWU9IlllYXIiIHR5cGU9IkludGVnZXIiIGlkYWJsZT0iZmFsc2UiLz4NCjwvRkRKb3VybmFsRmlsdGVyRXh0ZW5kZXI+");
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, journal.IJournal);
                			}
                			// This second configuration is the one the top-level general journal
                			// does not use.
                			extender = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
                			if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                			obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "ComboboxFilter");
                			if(obj!=null&&obj is BELLERIA.GUI.Win.IJournalExtender) {
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzUwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9IkNvZGUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, journal.IJournal);
                			}
                			// The third configuration is the same string as the second one in the
                			// top-level general case.
                			extender = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
                			if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                			obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "ComboboxFilter");
                			if(obj!=null&&obj is BELLERIA.GUI.Win.IJournalExtender) {
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQntGC0YfRkdGC0L3QvtGB0YLRjCIgTWluV2lkdGg9IjM1MCI+DQogIDxQYXJ0IG5hbWU9Ik1FSV9TVEFUX1JFUE9SVCIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlTdGF0UmVwb3J0UmVmIiB0eXBlPSJEb2N1bWVudFJlZiIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, journal.IJournal);
                			}
			                		// The journal leaves this case with the subordinate filter
			                		// group and three combobox filters.
			                		return;
				// Subordinate 'Отказ': subordinate filter group only.
				case "{BCBAB9BC-CC1F-446B-9EA4-5624B4451930}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO_Otkaz_GENERATED_Change = journal.MandatoryFilter;
                		if (mnuSubRALDEVIK_INFO_Otkaz_GENERATED_Change == null) mnuSubRALDEVIK_INFO_Otkaz_GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO_Otkaz_GENERATED_group = mnuSubRALDEVIK_INFO_Otkaz_GENERATED_Change;
                		journal.MandatoryFilter = mnuSubRALDEVIK_INFO_Otkaz_GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"62b6960a-13ad-4ce0-a91f-d26ce7a0a9c5");
                		}
                		return;
				// Subordinate general journal: subordinate filter group, then the same three
				// combobox filters as the subordinate 'Утверждён' case.
				case "{335EA388-F9F1-428B-B065-90D77BD88636}":
                		BELLERIA.IFDFilter mnuSubRALDEVIK_INFO__GENERATED_Change = journal.MandatoryFilter;
                		if (mnuSubRALDEVIK_INFO__GENERATED_Change == null) mnuSubRALDEVIK_INFO__GENERATED_Change = new BELLERIA.BLL.Common.FDFilter(); BELLERIA.IFDFilterGroup mnuSubRALDEVIK_INFO__GENERATED_group = mnuSubRALDEVIK_INFO__GENERATED_Change;
                		journal.MandatoryFilter = mnuSubRALDEVIK_INFO__GENERATED_Change;
                		extender = string.Empty;
                		obj = null;       
                		message = string.Empty;
                		extender = "IXRIFEN.AWP.FilterGroupExtender";
                		if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                		obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "Group4ClienSubReports");
                		if(obj!=null&&obj is BELLERIA.BLL.IFilterGroupExtender) {
                    		((obj as BELLERIA.BLL.IFilterGroupExtender)).Init(manager_, journal.IJournal.MandatoryFilter, (object)journal.IJournal, message, @"12248120-2c03-4396-9374-2fc1701ba9c2");
                		}
							                		// This uses the same three combobox filter
							                		// configurations, in the same order, as the
							                		// subordinate 'Утверждён' case above.
							                		extender = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
                			// Each of the three loads is independent; a failed load skips only
                			// that filter.
                			if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                			obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "ComboboxFilter");
                			if(obj!=null&&obj is BELLERIA.GUI.Win.IJournalExtender) {
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIlQ1VSUkVOVCUiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQk9C+0LQiIE1pbldpZHRoPSIxMDAiPg0KICA8UGFydCBuYW1lPSIlWUVBUiUiLz4NCiAgPEZpZWxkIG5hbWU9IjIwMTUiLz4NCiAgPEtleUZpZWxkIG5hbWU9IiIvPg0KICA8U29ydEZpZWxkIG5hbWU9IiIgdHlwZT0iIi8+DQogIDxKb3VybmFsQ29sdW1uIG5hbWU9IlllYXIiIHR5cGU9IkludGVnZXIiIGlkYWJsZT0iZmFsc2UiLz4NCjwvRkRKb3VybmFsRmlsdGVyRXh0ZW5kZXI+");
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, journal.IJournal);
                			}
                			extender = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
                			if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                			obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "ComboboxFilter");
                			if(obj!=null&&obj is BELLERIA.GUI.Win.IJournalExtender) {
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQnNC10LTQuNGG0LjQvdGB0LrQvtC1INGD0YfRgNC10LbQtNC10L3QuNC1IiBNaW5XaWR0aD0iMzUwIj4NCiAgPFBhcnQgbmFtZT0iTUVJX01DRiIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9IkNvZGUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlfTUNGX1JlZiIgdHlwZT0iRG9jdW1lbnRSZWYiIGlkYWJsZT0idHJ1ZSIvPg0KPC9GREpvdXJuYWxGaWx0ZXJFeHRlbmRlcj4=");
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, journal.IJournal);
                			}
                			// The last load uses the configuration that is also the second one in
                			// the top-level general case.
                			extender = "BELLERIA.GUI.Win.Journal.Extender.SimpleFilter";
                			if (!extender.Trim().EndsWith(".dll")) extender = extender.Trim() + ".dll"; else extender = extender.Trim();
                			obj = BELLERIA.Common.SystemUtils.GetAssembly(extender, "ComboboxFilter");
                			if(obj!=null&&obj is BELLERIA.GUI.Win.IJournalExtender) {
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).XMLConfig = BELLERIA.Common.SystemUtils.StringFromBase64String("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+DQo8RkRKb3VybmFsRmlsdGVyRXh0ZW5kZXIgQWxsb3dOdWxsPSJ0cnVlIiBEZWZhdWx0PSIiIFN0YXJ0RmlsdGVyPSJ0cnVlIiBDYXB0aW9uPSLQntGC0YfRkdGC0L3QvtGB0YLRjCIgTWluV2lkdGg9IjM1MCI+DQogIDxQYXJ0IG5hbWU9Ik1FSV9TVEFUX1JFUE9SVCIvPg0KICA8RmllbGQgbmFtZT0iTmFtZSIvPg0KICA8S2V5RmllbGQgbmFtZT0iRG9jdW1lbnRJRCIvPg0KICA8U29ydEZpZWxkIG5hbWU9Ik5hbWUiIHR5cGU9IlN0cmluZyIvPg0KICA8Sm91cm5hbENvbHVtbiBuYW1lPSJNRUlTdGF0UmVwb3J0UmVmIiB0eXBlPSJEb2N1bWVudFJlZiIgaWRhYmxlPSJ0cnVlIi8+DQo8L0ZESm91cm5hbEZpbHRlckV4dGVuZGVyPg==");
                    				(obj as BELLERIA.GUI.Win.IJournalExtender).Init(guimanager_, manager_, journal.IJournal);
                			}
			                		return;
        		}
    		}

			/// <summary>
			/// Typed view of the same instance that NavigatorForm returns; it is null until
			/// LoadNavigator runs.
			/// </summary>
			public BELLERIA.GUI.Win.IWorkPlaceNavigatorForm WorkPlaceNavigatorForm
			{
				get { return navigatorForm; }
			}

			/// <summary>
			/// Creates the navigator with the controller, this extender and the host, then routes
			/// its show requests through the handlers below. Init returns the flag set here.
			/// </summary>
			private void LoadNavigator()
			{
				// Creates a new navigator on each call, replacing the previous reference.
				navigatorForm = new NavigatorForm();
				// The navigator is given the controller created in Init, so LoadNavigator has to
				// run after the controller exists.
				navigatorForm.Init(wpcontroller_, this, formHost_);
				// The navigator's requests pass through the two private handlers below, which
				// choose between external subscribers and the forms host.
				navigatorForm.OnJournalShowEventHandler += new BELLERIA.GUI.Win.JournalShowEventHandler(NavigatorForm_OnJournalShowEventHandler);
				navigatorForm.OnDocumentShowEventHandler += new BELLERIA.GUI.Win.DocumentShowEventHandler(NavigatorForm_OnDocumentShowEventHandler);
				// The navigator's close button is hidden, so the user cannot close the navigator
				// panel.
				navigatorForm.CloseButtonVisible = false;
				// Set last, so an exception in the lines above leaves it false and Init returns
				// false through its catch.
				navigator_loaded_ = true;
			}

			/// <summary>
			/// External subscribers to OnDocumentShowEventHandler take over completely. Only when
			/// there is none does the document open directly in the forms host.
			/// </summary>
			private void NavigatorForm_OnDocumentShowEventHandler(object sender, BELLERIA.GUI.Win.DocumentEventArgument e)
			{
				// Subscribers are checked at the moment of each request, so subscribing after Init
				// still affects later requests.
				if (OnDocumentShowEventHandler != null)
				{
					// The navigator's sender and argument are passed through unchanged.
					OnDocumentShowEventHandler(sender, e);
				}
				else
				{
					// All five values come from the event argument; no menu Guid is involved for
					// documents.
					formHost_.ShowDocument(e.DocumentGuid, e.DocumentTypeName, e.DocumentMode, e.InForm, e.NewForm);
				}
			}

			/// <summary>
			/// External subscribers to OnJournalShowEventHandler take over completely. Only when
			/// there is none does the journal open directly in the forms host, with the menu Guid
			/// from the event.
			/// </summary>
			private void NavigatorForm_OnJournalShowEventHandler(object sender, BELLERIA.GUI.Win.JournalEventArgument e)
			{
				// Subscribers are checked at the moment of each request, as in the document
				// handler.
				if (OnJournalShowEventHandler != null)
				{
					OnJournalShowEventHandler(sender, e);
				}
				else
				{
					// All seven values come from the event argument, including the menu Guid that
					// the navigator supplied.
					formHost_.ShowJournal(e.MenuGuid, e.JournalGuid, e.JournalAlias, e.JournalCaption, e.DocumentTypeName, e.InForm, e.NewForm);
				}
			}
		}
}
