/*
 * Loads XML document exports into a database through a DocumentManager, from a Windows Forms
 * window that can also run unattended. At construction the form logs in, either from five
 * command-line arguments or through an interactive login dialog, and fills the language lists. The
 * Load button, or timer1 in command-line mode, then handles one of three modes: extended language
 * saving for chosen files, plain loading of chosen files, or loading every file in a directory.
 * Each XML file is read for the TypeName of its FDDocument element and checked against the
 * database's type list. It is then loaded into a document object, deleted from the database unless
 * append mode is on, and saved. A directory run first reloads language and database-settings
 * files, and it can process files in parallel with a pool of separately logged-in managers, whose
 * log lines are buffered and shown at the end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.Common.ResourceManager;
using System.Runtime.InteropServices.ComTypes;
using BELLERIA.Common;
namespace FDXMLLoader
{
    public partial class FDXMLLoader : Form
    {
        /// <summary>
        /// Prefix of the window title while documents are counted; ShowCount appends the site name
        /// and the running count.
        /// </summary>
        const string Caption_x = "FD XML Loader - ";

        /// <summary>
        /// In interactive mode these are restored from user settings and saved back to them as a
        /// string; NewDocManager reuses them for every pooled login.
        /// </summary>
        private BELLERIA.BLL.ConfigurationProvider.LoginParameters logPars = new BELLERIA.BLL.ConfigurationProvider.LoginParameters();
        /// <summary>
        /// Created only for a multithreaded directory run, and emptied again at the end of that
        /// run.
        /// </summary>
        ObjectPool<BELLERIA.BLL.DocumentManager> pool = null;
        /// <summary>
        /// Main manager used by every single-threaded path; LoadParams logs it out and replaces it
        /// each time it runs.
        /// </summary>
        private BELLERIA.BLL.DocumentManager documentManager = null;
        private BELLERIA.GUI.Win.ConfigurationProviderXML.LoginProvider lp = null;
        private string Site = string.Empty;
        /// <summary>
        /// Type names reported by the database, refreshed at each Load click; LoadXMLFile rejects
        /// any file whose TypeName is not in this list, so the list must be filled before any load.
        /// </summary>
        List<string> types_inbd;
        /// <summary>
        /// Number of documents that have passed through LoadXMLFile in single-threaded mode, shown
        /// in the title bar.
        /// </summary>
        int loaded_docs = 0;
        object loaded_docs_object = new object();
        
        public FDXMLLoader()
        {
            // LoadParams must run before the language lists are built, because it creates
            // documentManager.
            InitializeComponent();
            LoadParams();
            
            System.Collections.Generic.List<string> d = this.documentManager.Languages();
            comboBoxLanguagesForce.Items.Clear();
            // Index 0 of both lists is "<default>", which processFile_extended turns into an empty
            // language string.
            comboBoxLanguagesForce.Items.Add("<default>");
            this.comboBoxLanguagesForce.SelectedIndex = 0;

            comboBoxLanguagesTo.Items.Clear();
            comboBoxLanguagesTo.Items.Add("<default>");
            this.comboBoxLanguagesTo.SelectedIndex = 0;

            // Each database language is added to both lists in its system-language form, so after
            // the default entry the two lists hold the same items in the same order.
            foreach (var item in d)
            {
                comboBoxLanguagesForce.Items.Add(this.documentManager.Language2SystemLanguage(item));
                comboBoxLanguagesTo.Items.Add(this.documentManager.Language2SystemLanguage(item));
            }
        }

        /// <summary>
        /// Filled from the command line; UseAutoLogin becomes true only after a successful login,
        /// and it switches on unattended mode: automatic start, no settings save and automatic
        /// close.
        /// </summary>
        public bool UseAutoLogin = false;
        public string Config_file = string.Empty;
        public string Site_name = string.Empty;
        public string User_name = string.Empty;
        public string User_password = string.Empty;
        public string XML_Path_in = string.Empty;
        /// <summary>
        /// Runs from the constructor and again after a directory pre-pass has reloaded both the
        /// language and the database-settings files, so a fresh manager is logged in after those
        /// changes.
        /// </summary>
        private void LoadParams()
        {
            if (this.documentManager != null)
            {
                try
                {
                    // The finally block clears the field even if logout throws, so that a new
                    // manager is always built below.
                    this.documentManager.CloseAllDocuments();
                    this.documentManager.Logout();
                }
                finally
                {
                    this.documentManager = null;
                }
            }

			// Index 0 holds the executable path, so six entries mean five user arguments: config
			// file, site, user, password and XML directory. Example: "app.exe cfg.xml site1 user
			// pass C:\xml" gives Length 6, and args[5] is "C:\xml".
			string[] args = Environment.GetCommandLineArgs();
			if (args != null && args.Length >= 6) {// нет уверенности, что такие параметры будут только у нашего процесса, но мы вроде туда не передаем
                Config_file = args[1];
                Site_name = args[2];
                User_name = args[3];
                User_password = args[4];
                XML_Path_in = args[5];
                this.documentManager = new BELLERIA.BLL.DocumentManager();
                // On a failed connection or login the form is closed and UseAutoLogin stays false.
                if (!this.documentManager.ConfigurationFileConnect(Config_file))
                {
                    Close();
                }
                else
                {
                    BELLERIA.BLL.LoginResult loginResult = this.documentManager.Login(Site_name, User_name, User_password, false);
                    if(loginResult != BELLERIA.BLL.LoginResult.Success)
                    {
                        Close();
                    }
                    else UseAutoLogin = true;
                }
			}
			else {
				// The stored settings string is parsed only when it is non-empty, and a null
				// result from Load falls back to fresh parameters.
				if (BELLERIA.Utility.FDXMLLoader.Properties.Settings.Default.FDProviderSettings.Length > 0)
					logPars = (BELLERIA.BLL.ConfigurationProvider.LoginParameters)logPars.Load(BELLERIA.Utility.FDXMLLoader.Properties.Settings.Default.FDProviderSettings);
				if (logPars == null)
					logPars = new BELLERIA.BLL.ConfigurationProvider.LoginParameters();
				pathSelectGeneratorTemplate.Path = BELLERIA.Utility.FDXMLLoader.Properties.Settings.Default.LastXMLPath;

				this.documentManager = new BELLERIA.BLL.DocumentManager();

				this.logPars.ShowXMLConfigureDialog = true;

				lp = new BELLERIA.GUI.Win.ConfigurationProviderXML.LoginProvider(this.documentManager, this);
				if (!lp.Login(ref logPars))
				{
					Close();
				}
			}
            // The title is set to the active site here; ShowCount replaces it with the prefixed
            // form once counting starts.
            Localize();
            Site = this.documentManager.ActualSite;
            Text = Site;
        }

        private void Localize()
        {
            LocalizeHelper.TranslateFormTo(this, BELLERIA.Common.ResourceManager.WinApps_FDXMLLoader_ResourceManager.Instance, System.Windows.Forms.Application.CurrentCulture);
        }

        /// <summary>
        /// Called at each Load click and on close, but only in interactive mode, where these
        /// settings were read in the first place.
        /// </summary>
        private void SaveParams()
        {
			BELLERIA.Utility.FDXMLLoader.Properties.Settings.Default.FDProviderSettings = logPars.Save();
			BELLERIA.Utility.FDXMLLoader.Properties.Settings.Default.LastXMLPath = pathSelectGeneratorTemplate.Path;
			BELLERIA.Utility.FDXMLLoader.Properties.Settings.Default.Save();            
        }

        /// <summary>
        /// Settings are saved on close unless in command-line mode, where they were never read, and the main
        /// manager is logged out.
        /// </summary>
        private void FDXMLLoader_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!UseAutoLogin) SaveParams();
            if (documentManager != null)
            {
                this.documentManager.Logout();
            }
        }
        /// <summary>
        /// Loads the file twice in replace mode, with a forced refresh of the manager's language
        /// list in between, so the second pass runs against the languages that the first pass
        /// stored.
        /// </summary>
        private void ReLoadLanguagesDocument(BELLERIA.BLL.DocumentManager manager, string file)
        {
            this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.PROCESSINGFILE, file));
            LoadXMLFile(manager, file, false);
            manager.Languages(true);
            LoadXMLFile(manager, file, false);
            this.AddLog(global::FDXMLLoader.Properties.Resources.PROCESSINGFILEDONE);
        }
        
        /// <summary>
        /// A missing file is skipped without a log line; existing files load with no type filter
        /// and no forced languages.
        /// </summary>
        private void processFile(BELLERIA.BLL.DocumentManager manager, string fileName, bool append_mode)
        {
            if (File.Exists(fileName))
            {
                this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.PROCESSINGFILE, fileName));
                LoadXMLFile(manager, fileName, string.Empty, new List<string>(), append_mode);
                this.AddLog(global::FDXMLLoader.Properties.Resources.PROCESSINGFILEDONE);
            }
        }

        /// <summary>
        /// Factory for the pool: each manager gets its own login from the shared logPars. It
        /// returns null when that login fails, and the parallel loop checks for that; each call
        /// also replaces lp.
        /// </summary>
        BELLERIA.BLL.DocumentManager NewDocManager()
        {
            BELLERIA.BLL.DocumentManager docManager = new BELLERIA.BLL.DocumentManager();
            lp = new BELLERIA.GUI.Win.ConfigurationProviderXML.LoginProvider(docManager, this);
            if (!lp.Login(ref logPars, null, true)) return null;
            return docManager;
        }


        /// <summary>
        /// Read from the database only when "Extend on all languages" is checked; used as the
        /// forced-language list only on the one-type directory path.
        /// </summary>
        List<string> Languages = new List<string>();
        /// <summary>
        /// Copied from the checkbox at each click; when true, AddLog buffers its messages and
        /// LoadXMLFile stops updating the title counter.
        /// </summary>
        bool multithreading = false;
        /// <summary>
        /// Set by the directory pre-pass when a file name matches, and read right after that pass.
        /// </summary>
        bool lng_done = false;
        bool dbs_done = false;
        /// <summary>
        /// Handles a Load click in one of three modes: extended language saving for the selected
        /// files, plain loading of the selected files, or loading a directory. The type list is
        /// refreshed before any mode runs.
        /// </summary>
        private void cbLoadXML_Click(object sender, EventArgs e)
        {
            Stopwatch st = new Stopwatch();
            st.Start();
            multithreading = checkBoxMT.Checked;
            if( !UseAutoLogin ) SaveParams();
            // Without a logged-in manager nothing is loaded.
            if (this.documentManager == null) return;
            string[] types = this.documentManager.TypeList();
            types_inbd = new List<string>();
            types_inbd.AddRange(types);

            if (checkBoxExtendAllLanguages.Checked)
            {
                Languages = this.documentManager.Languages();
            }
            if (this.checkBoxExtended.Checked)
            {
                Load_Xml_Extended();
            }
            else
            {
                // The designer sets Multiselect to true, so the FileNames loop is the branch
                // normally taken.
                if (this.checkBoxFile.Checked)
                {
                    if (!this.ctlfileSelect.Multiselect)
                    {
                        if (File.Exists(ctlfileSelect.FilePath))
                        {
                            this.processFile(this.documentManager, ctlfileSelect.FilePath, checkBoxAppend.Checked);
                        }
                    }
                    else
                    {
                        foreach (string fileName in ctlfileSelect.FileNames)
                        {
                            if (File.Exists(fileName))
                            {
                                this.processFile(this.documentManager, fileName, checkBoxAppend.Checked);
                            }
                        }
                    }
                }

                else
                {
                    if (this.checkBoxDirectory.Checked)
                    {
                        // A missing directory ends the click early, so the done message, the
                        // elapsed time and the command-line auto close are all skipped.
                        if (!Directory.Exists(this.pathSelectGeneratorTemplate.Path)) return;
                        // Only files at the top level of the directory are taken, in the order the
                        // file system returns them.
                        string[] ffiles = Directory.GetFiles(this.pathSelectGeneratorTemplate.Path);

                        #region Предварительная загрузка языков и настроек баз данных
                        
                        // The pre-pass is skipped in one-type mode.
                        if (!this.checkBoxOneType.Checked)
                        {
                            
                            foreach (var @file in ffiles)
                            {
                                // The match is a substring test on the full path, so the first
                                // path containing the text is used, even when the text appears
                                // only in a directory name.
                                if (@file.Contains("FDLanguages_"))
                                {
                                    this.ReLoadLanguagesDocument(this.documentManager, @file);
                                    lng_done = true;
                                    break;
                                }
                            }

                            bool terminate = false;
                            foreach (var @file in ffiles)
                            {
                                if (@file.Contains("FDDBSettings_"))
                                {
                                    this.ReDataBaseSettingsDocument(this.documentManager, @file);
                                    dbs_done = true;
                                    break;
                                }
                            }

                            // With both the language and the settings files loaded, LoadParams
                            // logs out and builds a new main manager; in interactive mode this
                            // shows the login dialog again.
                            if (dbs_done && lng_done)
                            {
                                LoadParams();
                                terminate = true;
                            }else if(!dbs_done && lng_done)
                            {
                                terminate = true;
                            }

                            // When no file name matched, the XML files are opened one by one, and
                            // the first one whose FDDocument TypeName is "FDLanguages" is
                            // reloaded; lng_done is not set on this path.
                            if (!lng_done)
                            {
                                foreach (var @file in ffiles)
                                {
                                    if (Path.GetExtension(@file).ToUpper() == ".XML")
                                    {
                                        XmlDocument doc = new XmlDocument();
                                        doc.Load(@file);
                                        // XmlNodeList's indexer returns null when the list is
                                        // empty, so a file without an FDDocument element is
                                        // skipped rather than failing.
                                        XmlElement e_doc = (XmlElement)doc.GetElementsByTagName("FDDocument")[0];
                                        if (e_doc == null)
                                        {
                                            continue;
                                        }
                                        string doctype2 = e_doc.GetAttribute("TypeName");
                                        doc = null;
                                        if (string.IsNullOrWhiteSpace(doctype2))
                                        {
                                            continue;
                                        }

                                        if (doctype2 == "FDLanguages")
                                        {
                                            this.ReLoadLanguagesDocument(this.documentManager, file);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        
                        if (this.multithreading)
                        {

                            // The pool gets NewDocManager as its factory, so every manager it
                            // creates has its own login and session.
                            pool = new ObjectPool<BELLERIA.BLL.DocumentManager>(()=>NewDocManager());
                            int MaxLoadThreads = 5;
                            // The numeric box has a minimum of 2 and a designer default of 8, and
                            // its value replaces the 5 above.
                            MaxLoadThreads = (int)numericUpDownMaxThreads.Value;
                            Parallel.ForEach(ffiles, new ParallelOptions { MaxDegreeOfParallelism = MaxLoadThreads }, (file)=>
                            {
                                BELLERIA.BLL.DocumentManager _documentManager = pool.GetObject();
                                // A failed pooled login (its dialog shows the error) gives no manager: the file is left.
                                if (_documentManager == null) return;

                                if (this.checkBoxOneType.Checked)
                                {
                                    if (string.IsNullOrWhiteSpace(this.comboBoxType.Text))
                                    {
                                        this.AddLog(global::FDXMLLoader.Properties.Resources.UNSELECTEDTYPE);
                                        // Inside Parallel.ForEach, return ends only this file's
                                        // iteration, not the loop.
                                        return;
                                    }

                                    if (Path.GetExtension(@file).ToUpper() == ".XML")
                                    {
                                        this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.PROCESSINGFILE, file));
                                        var res = LoadXMLFile(_documentManager, @file, this.comboBoxType.Text, Languages, checkBoxAppend.Checked);
                                        if (!res)
                                        {
                                            this.AddLog(global::FDXMLLoader.Properties.Resources.SKIPBYFILTER);
                                        } 
                                    }
                                    else
                                    {
                                        this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.UNKNOWNFILE, file));
                                    }
                                }
                                else
                                {
                                    if (Path.GetExtension(@file).ToUpper() == ".XML")
                                    {
                                        this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.PROCESSINGFILE, file));
                                        LoadXMLFile(_documentManager, file, checkBoxAppend.Checked);
                                    }
                                    else
                                    {
                                        this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.UNKNOWNFILE, file));
                                    }
                                }

                                // The manager is handed back so that a later file can reuse its
                                // login.
                                pool.PutObject(_documentManager);
                            });
                            // Once every iteration has finished, each manager kept by the pool is
                            // logged out and the pool is emptied; the main manager is not touched.
                            foreach (var item in pool._objects)
                            {
                                item.Logout();
                            }
                            pool.Clear();
                        }
                        else
                        {

                            // The sequential branch runs every file through the main manager on
                            // the UI thread.
                            foreach (var file in ffiles)
                            {
                                if (this.checkBoxOneType.Checked)
                                {
                                    if (string.IsNullOrWhiteSpace(this.comboBoxType.Text))
                                    {
                                        this.AddLog(global::FDXMLLoader.Properties.Resources.UNSELECTEDTYPE);
                                        // Here return leaves the whole click handler, so the
                                        // remaining files, the done message and the auto close are
                                        // skipped.
                                        return;
                                    }

                                    if (Path.GetExtension(@file).ToUpper() == ".XML")
                                    {
                                        this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.PROCESSINGFILE, file));
                                        // Every false result, a type mismatch or any other
                                        // rejection, is logged with the same skip message.
                                        var res = LoadXMLFile(this.documentManager, @file, this.comboBoxType.Text, Languages, checkBoxAppend.Checked);
                                        if (!res)
                                        {
                                            this.AddLog(global::FDXMLLoader.Properties.Resources.SKIPBYFILTER);
                                        } 
                                    }
                                    else
                                    {
                                        this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.UNKNOWNFILE, file));
                                    }
                                }
                                else
                                {
                                    if (Path.GetExtension(@file).ToUpper() == ".XML")
                                    {
                                        this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.PROCESSINGFILE, file));

                                        LoadXMLFile(this.documentManager, file, checkBoxAppend.Checked);
                                    }
                                    else
                                    {
                                        this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.UNKNOWNFILE, file));
                                    }
                                }
                            }

                        }
                    }


                    // Reached whenever the File box is unchecked, whether or not a directory was
                    // loaded.
                    this.AddLog(global::FDXMLLoader.Properties.Resources.PROCESSINGFILEDONE);
                    var elapsedTime = st.Elapsed;
                    // TimeSpan.Hours is the hour part within a day, so a run of 1 h 5 min 3 s
                    // prints "01:05:03", and a run of 26 h prints "02" for the hours.
                    this.AddLog(string.Format("{0:00}:{1:00}:{2:00}", elapsedTime.Hours, elapsedTime.Minutes, elapsedTime.Seconds));
                    if (this.multithreading)
                    {
                        // In parallel mode the buffered log, newest line first, is written to the
                        // text box in one call here.
                        ShowLog(full_log_);
                    }
                    // In command-line mode timer2 closes the form five seconds later.
                    if (UseAutoLogin) timer2.Enabled = true;

                }
            }
        }

        /// <summary>
        /// Loads the settings file in the same two passes as the language document, with a refresh
        /// of the language list in between.
        /// </summary>
        private void ReDataBaseSettingsDocument(BELLERIA.BLL.DocumentManager manager, string file)
        {
            this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.PROCESSINGFILE, file));
            LoadXMLFile(manager, file, false);
            manager.Languages(true);
            LoadXMLFile(manager, file, false);
            this.AddLog(global::FDXMLLoader.Properties.Resources.PROCESSINGFILEDONE);
        }

        #region EXTENDED_LANGUAGES

        /// <summary>
        /// Uses the two language lists and the append and default options for every selected file.
        /// In single-select mode, once an existing file is processed the method returns before the
        /// done message.
        /// </summary>
        private void Load_Xml_Extended()
        {
            if (!this.ctlfileSelect.Multiselect)
            {
                if (File.Exists(ctlfileSelect.FilePath))
                {
                    processFile_extended(this.documentManager, ctlfileSelect.FilePath, this.comboBoxLanguagesForce.Text, this.comboBoxLanguagesTo.Text, checkBoxAppend.Checked, checkBoxSaveDefault.Checked);
                    return;
                }
            }
            else
            {
                foreach (string fileName in ctlfileSelect.FileNames)
                {
                    if (File.Exists(fileName))
                    {
                        processFile_extended(this.documentManager, fileName, this.comboBoxLanguagesForce.Text, this.comboBoxLanguagesTo.Text, checkBoxAppend.Checked, checkBoxSaveDefault.Checked);
                    }
                }
            }
            this.AddLog(global::FDXMLLoader.Properties.Resources.PROCESSINGFILEDONE);
        }

        /// <summary>
        /// Reads the TypeName and loads the document as LoadXMLFile does, but it does not check
        /// types_inbd or close the document. A failed delete is only logged here, and saving goes
        /// through the language-aware path below.
        /// </summary>
        private bool processFile_extended(BELLERIA.BLL.DocumentManager manager, string file, string language_from, string force_system_language, bool append, bool save_as_default)
        {
            if (!File.Exists(file)) return false;

            ExecutionResult execResult = null;

            this.AddLog(string.Format(global::FDXMLLoader.Properties.Resources.PROCESSINGFILE, file));
            bool res = false;

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement e_doc = (XmlElement)doc.GetElementsByTagName("FDDocument")[0];
            if (e_doc == null)
            {
                return false;
            }
            string doctype = e_doc.GetAttribute("TypeName");

            if (string.IsNullOrWhiteSpace(doctype))
            {
                return false;
            }

            var document = manager.GetDocumentAssembly(doctype);
            if (document == null)
            {
                return false;
            }

            res = true;
            res = document.LoadXML(file);
            if (res && !append)
            {
                // Unless in append mode, the stored document with the ID read from the file is
                // deleted before the save.
                manager.DocumentDelete(document.TypeName, document.DocumentID, out execResult);
                if (!execResult.Success)
                {
                    this.AddLog(global::FDXMLLoader.Properties.Resources.FAILED_DELETE + "; " + execResult.Message);
                }
            }

            string lng_from = language_from;
            // "<default>" from either list means no language, which is passed on as an empty
            // string.
            if (lng_from == "<default>") lng_from = string.Empty;

            string target_lng = force_system_language;
            if (target_lng == "<default>") target_lng = string.Empty;
            
            // When LoadXML fails, the && skips the save, and false is returned.
            res = res && document_save_from_xml_to_db(manager, document, lng_from, target_lng, save_as_default);
            return res;
        }

        /// <summary>
        /// Saves the document in the source language: directly when its language already matches,
        /// otherwise through its localized definition, and returns false when no localized
        /// definition exists. After that, the rows of every piece are saved recursively.
        /// </summary>
        private bool document_save_from_xml_to_db(BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, string language_from, string force_system_language, bool save_default)
        {
            bool result = false;
            ExecutionResult execResult = null;
            if (document.Language == language_from)
            {
                result = manager.DocumentSave(document, force_system_language, save_default, out execResult);
                if (!execResult.Success)
                {
                    this.AddLog(execResult.Message);
                }
            }
            else
            {
                IDocument localized_doc = document.GetLocalizedDefinition(language_from);
                if (localized_doc != null)
                {
                    result = manager.DocumentSave(localized_doc, force_system_language, save_default, out execResult);
                    if (!execResult.Success)
                    {
                        this.AddLog(execResult.Message);
                    }
                }
            }

            // The rows are not saved when the document itself did not save.
            if (!result) return result;


            foreach (IRowCollection piece in (document as IPieceCollection).PieceList)
            {
                // Once result is false, the && skips the remaining pieces.
                result = result && rowcollection_save_from_xml_to_db(manager, piece, language_from, force_system_language, save_default);
            }
            return result;
        }

        /// <summary>
        /// Applies the same language rule to each row as the document save above, then recurses
        /// into the row's own pieces. Because res starts true and is combined with &amp;&amp;, the
        /// first failed save makes every later save call in this collection be skipped.
        /// </summary>
        private bool rowcollection_save_from_xml_to_db(BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IRowCollection row_coll, string language_from, string force_system_language, bool save_default)
        {
            bool res = true;
            ExecutionResult execResult = null;
            foreach (IRow row in row_coll.Rows)
            {
                if (row.Language == language_from)
                {
                    res = res && manager.RowSave(row, force_system_language, save_default, out execResult);
                    if (!execResult.Success)
                    {
                        this.AddLog(execResult.Message);
                    }
                }
                else
                {
                    IRow localized = row.GetLocalized(language_from,false,false,false);
                    if (localized != null)
                    {
                        res = res && manager.RowSave(localized, force_system_language, save_default, out execResult);
                        if (!execResult.Success)
                        {
                            this.AddLog(execResult.Message);
                        }
                    }
                }

                // The recursion goes as deep as the pieces are nested within the rows.
                foreach (IRowCollection piece in ((row as IPieceCollection)).PieceList)
                {
                    res = res && rowcollection_save_from_xml_to_db(manager, piece, language_from, force_system_language, save_default);
                }
                
            }
            return res;
        }

        #endregion

        /// <summary>
        /// Loads the file with no type filter and no forced languages.
        /// </summary>
        private bool LoadXMLFile(BELLERIA.BLL.DocumentManager use_manager, string file, bool appendMode)
        {
            return LoadXMLFile(use_manager, file, string.Empty, new List<string>(), appendMode);
        }

        /// <summary>
        /// Returns false without saving when the file is missing, has no FDDocument element or
        /// TypeName, fails the type filter, has a type unknown to the database, has no document
        /// assembly, or fails the delete. Otherwise it returns the combined result of LoadXML and
        /// Save.
        /// </summary>
        private bool LoadXMLFile(BELLERIA.BLL.DocumentManager use_manager, string file, string onlyType, List<string> Forcelngs, bool appendMode)
        {
            ExecutionResult execResult = null;

            if (!File.Exists(file)) return false;

            

            XmlDocument doc = new XmlDocument();
            // A malformed file makes Load throw, and the exception passes out of this method.
            doc.Load(file);
            XmlElement e_doc = (XmlElement)doc.GetElementsByTagName("FDDocument")[0];
            if (e_doc == null)
            {
                return false;
            }
            string doctype = e_doc.GetAttribute("TypeName");

            if (string.IsNullOrWhiteSpace(doctype))
            {
                return false;
            }

            // The filter compares in upper case, so onlyType "invoice" matches TypeName "Invoice";
            // the check against types_inbd below is case-sensitive.
            if (!string.IsNullOrWhiteSpace(onlyType) && onlyType.ToUpper() != doctype.ToUpper())
            {
                return false;
            }

            if (!types_inbd.Contains(doctype)) {
                this.AddLog("->" + doctype + " does not persits in database");
				doc = null;
				GC.Collect();
				return false;
            }

            BELLERIA.BLL.Document.IDocument document = use_manager.GetDocumentAssembly(doctype);
            if (document == null)
            {
                AddLog(global::FDXMLLoader.Properties.Resources.FAILED_GETASM + " (" + doctype + ")");
				doc = null;
				GC.Collect();
				return false;
            }

            bool res = true;
            
            res = document.LoadXML(file);
            if (res && !appendMode)
            {
                // The delete uses the DocumentID read from the file, so the stored copy is removed
                // before Save writes the loaded one.
                use_manager.DocumentDelete(document.TypeName, document.DocumentID, out execResult);
                if (!execResult.Success)
                {
                    this.AddLog(global::FDXMLLoader.Properties.Resources.FAILED_DELETE + "; " + execResult.Message);
                    return false;
                }
            }

            res = res && document.Save();
            // For each forced language, the document's language is switched, and the document is
            // saved again only if the property reads back the value just set. These saves do not
            // change the returned result.
            if (Forcelngs.Count > 0)
            {
                foreach (var lng in Forcelngs)
                {
                    document.Language = lng;
                    if (document.Language == lng)
                    {
                        this.AddLog(lng);
                        document.Save();
                    }
                }
            }

            
            // The document is closed and force-disposed after every file, so that each loaded
            // document is released before the next file.
            use_manager.DocumentClose(document);

            document.FDDisposable.ForceDispose();
            document = null;
			doc = null;
			GC.Collect();

            // Counts every call that reaches this point, including those whose save returned
            // false.
            if (!multithreading)
            {
                loaded_docs += 1;
                ShowCount(loaded_docs);
            }

             return res;
        }

        #region PRIVATE_FUNCTIONS

        private void ctlfileSelect_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The type list is filled from the database only the first time, while the combo box is
        /// still empty.
        /// </summary>
        private void CheckTypes()
        {
            if (this.comboBoxType.Items.Count <= 0)
            {
                this.comboBoxType.Items.AddRange(this.documentManager.TypeList());
            }
        }
        #endregion

        /// <summary>
        /// The designer also wires "Extend on all languages" to this handler, which reads only the
        /// One type box.
        /// </summary>
        private void checkBoxOneType_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxOneType.Checked)
            {
                this.comboBoxType.Enabled = true;
                this.CheckTypes();
            }
            else
            {
                this.comboBoxType.Enabled = false;
            }
        }
        /// <summary>
        /// Directory and File exclude each other, but both can be unchecked.
        /// </summary>
        private void checkBoxDirectory_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxDirectory.Checked)
            {
                this.checkBoxFile.Checked = false;
            }
        }

        /// <summary>
        /// Extended settings are available only in file mode, and they are reset to unchecked each
        /// time File is checked.
        /// </summary>
        private void checkBoxFile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxFile.Checked)
            {
                this.checkBoxDirectory.Checked = false;
            }

            if (this.checkBoxFile.Checked)
            {
                checkBoxExtended.Enabled = true;
				checkBoxExtended.Checked = false;
            }
            else checkBoxExtended.Enabled = false;
        }

        private void checkBoxExtended_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxExtended.Checked) panelExtendedLanguage.Visible = true;
            else panelExtendedLanguage.Visible = false;
        }

        private void labelFile_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Error and warning messages get a fixed label in front; info and any other type pass
        /// through unchanged.
        /// </summary>
        private void AddLog(InfoEventArg.InfoEventType infoType, string information)
        {
            switch (infoType)
            {
                case InfoEventArg.InfoEventType.info: this.AddLog(information); break;
                case InfoEventArg.InfoEventType.error: this.AddLog("ОШИБКА: " + information); break;
                case InfoEventArg.InfoEventType.warning: this.AddLog("ПРЕДУПРЕЖДЕНИЕ: " + information); break;
                default: this.AddLog(information); break;
            }
        }
        string full_log_ = string.Empty;
        readonly object full_log_lock = new object();
        /// <summary>
        /// In multithreaded mode the message is put in front of the shared buffer under a lock, so
        /// worker threads do not overwrite each other; otherwise it is shown at once.
        /// </summary>
        private void AddLog(string message)
        {
            if (multithreading)
            {
                lock (full_log_lock)
                {
                    full_log_ = message + Environment.NewLine + full_log_;
                }
            }
            else
            {
                ShowLog(message);
            }
        }

        private delegate void UpdateAddCount(int value);

        /// <summary>
        /// When called from another thread it calls itself again through Invoke on the UI thread.
        /// The DoEvents calls let the window repaint while a long single-threaded load keeps the UI
        /// thread busy.
        /// </summary>
        private void ShowCount(int count)
        {
            if (this.InvokeRequired)
            {
                System.Windows.Forms.Application.DoEvents();
                base.Invoke(new UpdateAddCount(ShowCount), new object[] { count });
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {

                System.Windows.Forms.Application.DoEvents();
                Text = Caption_x + Site + " " + count.ToString();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private delegate void UpdateAddLog(string value);
        /// <summary>
        /// Each message is put in front of the whole text, so the newest line is on top; the full
        /// text is reassigned on every call, so each update costs more as the log grows.
        /// </summary>
        private void ShowLog(string message)
        {
            if (this.InvokeRequired)
            {
                System.Windows.Forms.Application.DoEvents();
                base.Invoke(new UpdateAddLog(ShowLog), new object[] { message });
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                System.Windows.Forms.Application.DoEvents();
                ebInfo.Text = message + Environment.NewLine + ebInfo.Text;
                System.Windows.Forms.Application.DoEvents();
            }
        }

		/// <summary>
		/// In command-line mode, directory mode and the given path are set, and timer1 starts the
		/// run one second after the form loads.
		/// </summary>
		private void FDXMLLoader_Load(object sender, EventArgs e) {
			if (UseAutoLogin) {
                checkBoxDirectory.Checked = true;
                pathSelectGeneratorTemplate.Path = XML_Path_in;
                timer1.Enabled = true;
			}
		}

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before the click runs, so the load starts only once.
            timer1.Enabled = false;
            cbLoadXML_Click(this, EventArgs.Empty);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so the close is requested only once.
            timer2.Enabled = false;
            Close();
        }

        private void checkBoxMT_CheckedChanged(object sender, EventArgs e)
        {
            // The thread-count box is shown only while multithreading is checked.
            if ( checkBoxMT.Checked ) numericUpDownMaxThreads.Visible = true;
            else numericUpDownMaxThreads.Visible = false;
        }
    }
}
