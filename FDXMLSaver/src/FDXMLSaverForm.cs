/*
 * Logs in to a document store and writes its documents to a chosen folder, one file per document,
 * as XML or JSON, named by ID with an optional type prefix. The constructor runs LoadParams, which
 * restores saved login settings and the last folder, logs in interactively (closing the form on
 * failure), persists the settings and builds the GUI manager. buttonSave_Click has two modes:
 * every document of every type, optionally filtered by change date and optionally processed in
 * parallel by a pool of separately logged-in managers; or only the documents selected in the
 * collection control. Both modes skip excluded IDs and, when asked, files that already exist. Log
 * lines are shown in the text box at once in single-thread mode, or gathered under a lock and
 * shown together when a multithreaded run ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.ConfigurationProvider;

namespace FDXMLSaver
{
    public partial class FDXMLSaver : Form
    {
        /// <summary>
        /// Prefix of the window title written by ShowCount; with site "A" and 12 saved documents
        /// the title reads "FD XML Saver - A 12".
        /// </summary>
        const string Caption_x = "FD XML Saver - ";
        /// <summary>
        /// InitializeComponent must run first so pathSelectXMLSave exists before LoadParams sets
        /// its Path; the picker format is set afterwards to the current UI culture's full date and
        /// time pattern, so the filter value shows the time as well as the date.
        /// </summary>
        public FDXMLSaver()
        {
            InitializeComponent();
            LoadParams();
            dateTimePicker1.CustomFormat = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.FullDateTimePattern;
        }

        /// <summary>
        /// The date picker is enabled only while "all documents" is checked, because only that mode
        /// applies the date filter. The collection control starts disabled in the designer and is
        /// initialized just once, with the GUI manager and the main document manager, guarded by
        /// doc_control_inited.
        /// </summary>
        private void InitDocControl()
        {
            if (checkBoxAll.Checked)
                dateTimePicker1.Enabled = true;
            else
                dateTimePicker1.Enabled = false;
            if (doc_control_inited)
                return;
            documentCollectionControl1.Enabled = true;
            documentCollectionControl1.Init(guimanager_, documentManager);
            doc_control_inited = true;
        }

        /// <summary>
        /// Created anew for each multithreaded run; every object it hands out comes from
        /// NewDocManager, and the pool is logged out and cleared when the run ends.
        /// </summary>
        BELLERIA.Utility.FDXMLSaver.ObjectPool<DocumentManager> pool = null;
        /// <summary>
        /// Replaced by the saved parameters in LoadParams, then reused by NewDocManager so that
        /// pooled managers log in with the same settings.
        /// </summary>
        BELLERIA.BLL.ConfigurationProvider.LoginParameters logPars = new LoginParameters();

        /// <summary>
        /// Main manager, used to list types, for single-thread saves and for selection mode;
        /// disposed when the form closes.
        /// </summary>
        DocumentManager documentManager = null;
        private BELLERIA.GUI.Win.IGUIManager guimanager_ = null;
        /// <summary>
        /// Each call to NewDocManager replaces this field with a provider bound to the newly
        /// created manager.
        /// </summary>
        BELLERIA.GUI.Win.ConfigurationProviderXML.LoginProvider lp = null;
        private bool doc_control_inited = false;
       
        /// <summary>
        /// Site name taken from the main manager after login; shown in the title.
        /// </summary>
        string Site = string.Empty;
        /// <summary>
        /// Reset on each click and incremented only by single-thread saves.
        /// </summary>
        int loaded_docs = 0;
        /// <summary>
        /// Snapshot of checkBoxMT taken at the start of a click; AddLog and SaveDocument branch on
        /// it, including from worker threads.
        /// </summary>
        bool multithreading = false;

        private void LoadParams()
        {
            // сохраненные параметры подключения
            if (BELLERIA.Utility.FDXMLSaver.Properties.Settings.Default.FDProviderSettings.Length > 0)
                logPars = (BELLERIA.BLL.ConfigurationProvider.LoginParameters)logPars.Load(BELLERIA.Utility.FDXMLSaver.Properties.Settings.Default.FDProviderSettings);

            // A null result from Load falls back to default parameters so the login call below
            // always gets an instance.
            if (logPars == null)
                logPars = new BELLERIA.BLL.ConfigurationProvider.LoginParameters();

            pathSelectXMLSave.Path = BELLERIA.Utility.FDXMLSaver.Properties.Settings.Default.LastXMLPath;

            // создаем менеджер документов
            documentManager = new DocumentManager(Application.StartupPath);
            lp = new BELLERIA.GUI.Win.ConfigurationProviderXML.LoginProvider(documentManager, this);

            logPars.ShowXMLConfigureDialog = true;
            // On a failed or cancelled login the form closes before SaveParams runs, so nothing is
            // persisted and guimanager_ stays null.
            if (!lp.Login(ref logPars))
            {
                Close();
                return;
            }

            // сохранение параметров подключения
            SaveParams();
            guimanager_ = new BELLERIA.GUI.Win.GUIManager(documentManager); // создаем диспетчер интерфейса

            Localize();
            Site = documentManager.ActualSite;
            // The title shows the site name until ShowCount replaces it during a save.
            Text = Site;
        }

        /// <summary>
        /// Translates the form's control texts using the utility's resource manager and the
        /// application's current culture.
        /// </summary>
        public void Localize()
        {
            BELLERIA.Common.LocalizeHelper.TranslateFormTo(this,
                resourceManager: BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.Instance,
                cultureInfo: Application.CurrentCulture);
        }

        /// <summary>
        /// Stores the serialized login parameters and the current folder, then Save writes them to
        /// the user settings store.
        /// </summary>
        private void SaveParams()
        {
            BELLERIA.Utility.FDXMLSaver.Properties.Settings.Default.FDProviderSettings = logPars.Save();
            BELLERIA.Utility.FDXMLSaver.Properties.Settings.Default.LastXMLPath = pathSelectXMLSave.Path;
            BELLERIA.Utility.FDXMLSaver.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Factory for the pool: builds a manager without a startup path and logs it in
        /// automatically with logPars. A failed login returns null, which the worker treats as
        /// "skip this document".
        /// </summary>
        private BELLERIA.BLL.DocumentManager NewDocManager()
        {
            DocumentManager documentManager = new DocumentManager();
            lp = new BELLERIA.GUI.Win.ConfigurationProviderXML.LoginProvider(documentManager, this);
            if (!lp.Login(ref logPars, null, autologin: true))
                return null;
            else
                return documentManager;
        }

        /// <summary>
        /// Chooses all-documents mode or selection mode, saves documents into the chosen folder,
        /// then logs the elapsed time.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            bool all_docs = false;
            string message = string.Empty;
            loaded_docs = 0;
            multithreading = checkBoxMT.Checked;
            // Read once here; the multithreaded path passes this value on to SaveDocument.
            bool json = checkBoxJSON.Checked;

            // The elapsed time is logged as hours:minutes:seconds at the end; 3725 seconds gives
            // 01:02:05.
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();

            // All-documents mode needs the checkbox and a non-blank path; otherwise selection mode
            // runs if a path is set and something is selected. With neither, only the elapsed time
            // is logged.
            if (checkBoxAll.Checked && !string.IsNullOrWhiteSpace(pathSelectXMLSave.Path))
            {
                all_docs = true;
                string dir_save = pathSelectXMLSave.Path;
                // Disabled for the run and re-enabled at the end, or at once if the folder cannot
                // be created.
                buttonSave.Enabled = false;

                // A folder that cannot be created shows the error and ends the click without
                // saving.
                if (!System.IO.Directory.Exists(dir_save))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(dir_save);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        buttonSave.Enabled = true;
                        return;
                    }
                }

                var manager = documentManager;
                string[] types = manager.TypeList();

                // The multithreaded branch first gathers the document infos of all types on the UI
                // thread with the main manager, then saves them in parallel.
                if (checkBoxMT.Checked)
                {
                    List<IDocumentInfo> all_documents = new List<IDocumentInfo>();
                    foreach (string type in types)
                    {
                        message = string.Format(BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.GetString("PROCESSINGOBJECTTYPE_MESSAGE"), type);
                        AddLog(message);

                        // Types named fdtypelist, compared trimmed and case-insensitively, are not
                        // exported.
                        if (type.ToLower().Trim() == "fdtypelist")
                        {
                            AddLog("skip");
                            continue;
                        }

                        List<IDocumentInfo> list = null;

                        // The date filter applies only when the picker's own checkbox is ticked.
                        // It passes Document_Changed with the greater_or_equal operand against the
                        // picked value.
                        if (dateTimePicker1.Checked && checkBoxAll.Checked)
                            list = manager.DocumentsList(type, FilterHelper.CreateSimpleFilter("Document_Changed", FDFilter_operand.greater_or_equal,dateTimePicker1.Value));
                        else
                            list = manager.DocumentsList(type);

                        // A null list is passed over; the type adds nothing to the batch.
                        if (list != null)
                        {
                            all_documents.AddRange(list);
                        }
                    }

                    // The pool builds managers on demand, so at most about one per concurrent
                    // worker is logged in.
                    pool = new BELLERIA.Utility.FDXMLSaver.ObjectPool<DocumentManager>(() => NewDocManager());

                    // The default of 5 is replaced by the thread count box, which the designer
                    // limits to at least 2 and sets to 8.
                    int maxthreads = 5;
                    maxthreads = (int)numericUpDownMaxThreads.Value;

                    // Each worker borrows a manager from the pool, because documents are loaded
                    // through a per-worker manager rather than the main one.
                    System.Threading.Tasks.Parallel.ForEach(all_documents, new ParallelOptions { MaxDegreeOfParallelism = maxthreads },
                        document_info =>
                        {
                            DocumentManager temp_manager = pool.GetObject();
                            // A failed pooled login (its dialog shows the error) gives no manager: the document is left.
                            if (temp_manager == null) return;
                            
                            bool bsavedocument = true;
                            // The checked path is folder, separator, file name and ".xml"; with
                            // the prefix on, type T and ID g give "T_g.xml".
                            if (System.IO.File.Exists(
                                dir_save + System.IO.Path.DirectorySeparatorChar + getDocNameForXMLSave(document_info.ID, document_info.TypeName) + ".xml")
                                )
                            {
                                if (checkBoxSkipPersists.Checked == true)
                                {
                                    AddLog("skip");
                                    bsavedocument = false;
                                }
                            }

                            // Excluded IDs are checked only if the document was not already
                            // skipped.
                            if (bsavedocument && excludes_.ContainsKey(document_info.ID))
                            {
                                AddLog("skip");
                                bsavedocument = false;
                            }

                            if (bsavedocument)
                            {
                                // A document that fails to load or save is logged and the loop moves on, as in selection mode,
                                // so its manager goes back to the pool.
                                try
                                {
                                    IDocument document = temp_manager.DocumentById(document_info.TypeName, document_info.ID);

                                    if (document != null)
                                    {
                                        // Logs the document's name and ID before saving.
                                        message = string.Format(BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.GetString("DOCUMENT_ID_MESSAGE"), document.Name, document.DocumentID.ToString());
                                        AddLog(message);

                                        SaveDocument(temp_manager, document, dir_save, string.Empty, json);

                                        // The document is closed after saving and before its
                                        // manager goes back to the pool.
                                        temp_manager.DocumentClose(document, true);
                                        document = null;
                                    }
                                    else
                                    {
                                        message = string.Format(BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.GetString("DOCUMENT_ID_MESSAGE"), document_info.Brief, "Failed!!!");
                                        AddLog(message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AddLog(ex.Message);
                                }
                            }

                            // Reached for skipped documents as well, so every borrowed manager is
                            // returned.
                            pool.PutObject(temp_manager);
                        });

                    // Parallel.ForEach has returned here, so every pooled manager is idle; each
                    // one logs out before the pool is emptied.
                    foreach (var man in pool._objects)
                    {
                        man.Logout();
                    }

                    pool.Clear();
                }
                else
                {
                    // The single-thread branch lists and saves each type in turn with the main
                    // manager.
                    foreach (string type in types)
                    {
                        message = string.Format(BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.GetString("PROCESSINGOBJECTTYPE_MESSAGE"), type);
                        AddLog(message);

                        if (type.ToLower().Trim() == "fdtypelist")
                        {
                            AddLog("skip");
                            continue;
                        }

                        List<IDocumentInfo> list = null;

                        if (dateTimePicker1.Checked && checkBoxAll.Checked)
                            list = manager.DocumentsList(type, FilterHelper.CreateSimpleFilter("Document_Changed", FDFilter_operand.greater_or_equal, dateTimePicker1.Value));
                        else
                            list = manager.DocumentsList(type);

                        if (list != null)
                        {
                            foreach (BELLERIA.BLL.Document.IDocumentInfo document_info in list)
                            {

                                if (System.IO.File.Exists(
                                    dir_save + System.IO.Path.DirectorySeparatorChar + getDocNameForXMLSave(document_info.ID, document_info.TypeName) + ".xml")
                                    )
                                {
                                    if (checkBoxSkipPersists.Checked == true)
                                    {
                                        AddLog("skip");
                                        continue;
                                    }
                                }

                                if (excludes_.ContainsKey(document_info.ID))
                                {
                                    AddLog("skip");
                                    continue;
                                }

                                try
                                {
                                    // DocumentById may give null; SaveDocument then logs the brief
                                    // passed here with "Failed!!!", which is why this branch
                                    // passes document_info.Brief.
                                    IDocument document = manager.DocumentById(document_info.TypeName, document_info.ID);

                                    if (document != null)
                                    {
                                        message = string.Format(BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.GetString("DOCUMENT_ID_MESSAGE"), document.Name, document.DocumentID.ToString());
                                        AddLog(message);
                                    }
                                    SaveDocument(manager, document, dir_save, document_info.Brief, checkBoxJSON.Checked);

                                    manager.DocumentClose(document, true);
                                    document = null;
                                }
                                catch (Exception ex)
                                {
                                    AddLog(ex.Message);
                                }
                            }
                           
                        }
                    }
                }

                // Marks the end of all-documents mode in the log.
                AddLog(BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.GetString("DONE_MESSAGE"));
                buttonSave.Enabled = true;
            }
            else
                if (!string.IsNullOrWhiteSpace(pathSelectXMLSave.Path) && documentCollectionControl1.SelectedDocumentCollection.Count > 0)
            {
                string dir_save = pathSelectXMLSave.Path;
                buttonSave.Enabled = false;

                if (!System.IO.Directory.Exists(dir_save))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(dir_save);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        buttonSave.Enabled = true;
                        return;
                    }
                }

                var manager = documentManager;

                // документы из интерфейса
                var selected_documents = documentCollectionControl1.SelectedDocumentCollection;

                // Deduplicates the selection by DocumentID and keeps the first occurrence, so a
                // document selected twice is saved once.
                Dictionary<Guid, IDocument> uniqueDocuments = new Dictionary<Guid, IDocument>();
                foreach (var doc in selected_documents)
                {
                    if (!uniqueDocuments.ContainsKey(doc.DocumentID))
                        uniqueDocuments.Add(doc.DocumentID, doc);
                }

                selected_documents = new List<IDocument>();
                selected_documents.AddRange(uniqueDocuments.Values);

                foreach (var document in selected_documents)
                {
                    message = string.Format(BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.GetString("DOCUMENT_ID_MESSAGE"), document.Name, document.DocumentID.ToString());
                    AddLog(message);

                    // The file name is built from the loaded document itself, using the same
                    // prefix rule.
                    if (System.IO.File.Exists(
                        dir_save + System.IO.Path.DirectorySeparatorChar + getDocNameForXMLSave(document) + ".xml")
                       )
                    {
                        if (checkBoxSkipPersists.Checked == true)
                        {
                            AddLog("skip");
                            continue;
                        }
                    }

                    if (excludes_.ContainsKey(document.DocumentID))
                    {
                        AddLog("skip");
                        continue;
                    }

                     
                    // Save errors are logged and the loop continues; errors from closing the
                    // document are ignored so the remaining documents still get saved.
                    try
                    {
                        SaveDocument(manager, document, dir_save, string.Empty, checkBoxJSON.Checked);
                    }
                    catch (Exception ex)
                    {
                        AddLog(ex.Message);
                    }
                    try
                    {
                        manager.DocumentClose(document, true);
                    }
                    catch
                    {
                        
                    }
                }

                AddLog(BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.GetString("DONE_MESSAGE"));
                buttonSave.Enabled = true;
            }

            TimeSpan ts = stopWatch.Elapsed; 
            // Format and display the TimeSpan value.
            AddLog(String.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds));

            // In multithreaded mode nothing was shown during the run, so the gathered log, newest
            // line first, replaces the text box content.
            if (multithreading)
            {
                textLog.Text = full_log_;
            }
        }

        /// <summary>
        /// Delegates used with Invoke so that a log or count update from a non-UI thread runs on
        /// the UI thread.
        /// </summary>
        private delegate void UpdateAddLog(string value);
        private delegate void UpdateAddCount(int value);

        /// <summary>
        /// Writes the document as JSON text from GetJSON or through SaveXML, with the file name
        /// from getDocNameForXMLSave. A null document is logged as failed using lost_brief.
        /// Exceptions reach the caller, which logs them.
        /// </summary>
        private void SaveDocument(
             IDocumentManager manager,
             IDocument document,
             string dir_save,
             string lost_brief,
             bool json)
        {
            string message = string.Empty;
            if (document != null)
            {


                AddLog(message);

                if (json)
                {
                    System.IO.File.WriteAllText(
                        dir_save + System.IO.Path.DirectorySeparatorChar + getDocNameForXMLSave(document) + ".json", document.GetJSON(string.Empty, true, true));

                }
                else
                {
                    document.SaveXML(
                        dir_save +
                        System.IO.Path.DirectorySeparatorChar + getDocNameForXMLSave(document) + ".xml");
                }
            }
            else
            {
                message = string.Format(BELLERIA.Common.ResourceManager.WinApps_FDXMLSaver_ResourceManager.GetString("DOCUMENT_ID_MESSAGE"), lost_brief, "Failed!!!");
                AddLog(message);
            }


            // The counter and the title are updated only in single-thread mode.
            if (!multithreading)
            {
                loaded_docs++;
                ShowCount(loaded_docs);
            }
        }


        /// <summary>
        /// With the prefix checked the name is type + "_" + ID, otherwise only the ID;
        /// Guid.ToString gives the 36-character hyphenated form.
        /// </summary>
        private string getDocNameForXMLSave(Guid ID, string type_name)
        {
            if (checkBoxPrefix.Checked)
            {
                return type_name + "_" +
                    ID.ToString();
            }
            else
            {
                return ID.ToString();
            }
        }

        /// <summary>
        /// Overload for a loaded document; it uses the document's own ID and type name.
        /// </summary>
        private string getDocNameForXMLSave(IDocument document)
        {
            return getDocNameForXMLSave(document.DocumentID, document.TypeName);
        }
        /// <summary>
        /// In multithreaded mode each line is put in front of full_log_ while holding the lock;
        /// otherwise it goes straight to ShowLog. In both cases the newest line comes first.
        /// </summary>
        private void AddLog(string message)
        {
            if (multithreading)
            {
                lock (lock_string_count)
                    
                {
                    full_log_ = message + Environment.NewLine + full_log_;
                }
                
            }
            else
            {
                ShowLog(message);
                return;
            }

        }

        /// <summary>
        /// A call from a non-UI thread is marshaled back through Invoke. DoEvents pumps messages so
        /// the form repaints during the long loop that runs on the UI thread.
        /// </summary>
        private void ShowCount(int count)
        {
            if (InvokeRequired)
            {
                Application.DoEvents();
                Invoke(new UpdateAddCount(ShowCount), new object[] { count });
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                this.Text = Caption_x + Site + " " + count.ToString();
                System.Diagnostics.Debug.WriteLine(Caption_x + Site + " " + count.ToString());
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Puts the line in front of the whole text box content, marshaling through Invoke when
        /// called off the UI thread.
        /// </summary>
        private void ShowLog(string message)
        {
            if (InvokeRequired)
            {
                Application.DoEvents();
                Invoke(new UpdateAddLog(ShowLog), new object[] { message });
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                this.textLog.Text = message + Environment.NewLine + this.textLog.Text; ;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The designer attaches this handler to both the all-documents and the prefix checkboxes;
        /// either one triggers InitDocControl.
        /// </summary>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            InitDocControl();
        }

        /// <summary>
        /// Only the main manager is disposed here; pooled managers are logged out at the end of
        /// each multithreaded run.
        /// </summary>
        private void FDXMLSaver_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (documentManager != null)
            {
                documentManager.Dispose();
            }
        }

        /// <summary>
        /// Keyed by document ID; adding the same document again overwrites its entry. Both modes
        /// consult it, and it lasts for the life of the form.
        /// </summary>
        Dictionary<Guid, IDocumentInfo> excludes_ = new Dictionary<Guid, IDocumentInfo>();

        /// <summary>
        /// Adds the document picked in the reference dialog to the exclusions and logs its type, ID
        /// and brief; a null result adds nothing.
        /// </summary>
        private void buttonExclude_Click(object sender, EventArgs e)
        {
            var doc = guimanager_.ShowDocumentReferenceDialog();

            if (doc != null)
            {
                excludes_[doc.ID] = doc;

                AddLog("Exclude: " + doc.TypeName + ", " + doc.ID.ToString() + ", " + doc.Brief);
            }
        }

        /// <summary>
        /// The thread count box is visible only while multithreading is checked.
        /// </summary>
        private void checkBoxMT_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMT.Checked)
                numericUpDownMaxThreads.Visible = true;
            else
                numericUpDownMaxThreads.Visible = false;
        }

        /// <summary>
        /// Lines gathered by AddLog during a multithreaded run, newest first.
        /// </summary>
        string full_log_ = string.Empty;
        /// <summary>
        /// Object locked by AddLog so that only one thread at a time prepends to full_log_.
        /// </summary>
        string lock_string_count = "007";
    }
}
