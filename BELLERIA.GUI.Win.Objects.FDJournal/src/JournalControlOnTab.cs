/*
 * Hosts a journal row control that stays hidden behind a loading label until it has been
 * initialised. At runtime, when a manager is given, the constructor swaps the designer-created row
 * control for a fresh one with the same settings and forwards its language-change events. ShowData
 * initialises either on the calling thread or once on a BackgroundWorker. Both paths end in
 * InitFDControls, which initialises the row control with the collection's first row and localizes
 * it. OnEnd_Loading then switches to the UI thread to show the row control and set the loaded
 * flag.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournal;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.DocumentControl;


namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    public partial class JournalControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        private System.ComponentModel.BackgroundWorker init_worker = null;
        
        /// <summary>
        /// Design-time constructor; with a null manager the designer-created row control is kept as
        /// it is.
        /// </summary>
        public JournalControlOnTab() : this(null, null)
        {
        }
        public JournalControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            InitializeComponent();
            documentControl_ = documentControl;

            // At design time, or without a manager, the designer layout is left untouched.
            if (!DesignMode)
            {
                if (guiObjectManager != null)
                {
                    // The old instance is taken out of Controls before the field is reassigned, so
                    // only the replacement stays on the control.
                    Controls.Remove(rowControlJournal);
                    
                    if (documentControl_ == null)
                    {
                        rowControlJournal = new JournalRowControl(GUIObjectManager);
                    }
                    else
                    {
                        string typename = documentControl_.Mode;

                        rowControlJournal = new JournalRowControl(GUIObjectManager);
                    }
                    // These repeat the designer settings so the replacement matches it: filling
                    // the area, hidden until loading ends, close hidden and save shown.
                    rowControlJournal.Dock = System.Windows.Forms.DockStyle.Fill;
                    rowControlJournal.Location = new System.Drawing.Point(0, 0);
                    rowControlJournal.Name = "rowControlJournal";
                    rowControlJournal.Size = new System.Drawing.Size(663, 320);
                    rowControlJournal.TabIndex = 1;
                    rowControlJournal.Visible = false;
                    rowControlJournal.ShowClose = false;
                    rowControlJournal.ShowSave = true;
                    Controls.Add(rowControlJournal);

                    // Language changes inside the row control are re-raised as this control's own
                    // event.
                    rowControlJournal.OnLanguageChanged += new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                }
            }
        }
        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }



        private bool loaded_ = false;
        /// <summary>
        /// Becomes true only after OnEnd_Loading has run on the UI thread.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// Once loaded, every call returns at once. With false, the worker is created only on the
        /// first call, so repeated asynchronous calls start at most one load.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_) return;

            if (synchronized)
            {
                // While the background load is running, it finishes the initialisation itself.
                if (init_worker == null || !init_worker.IsBusy)
                {
                    InitFDControls();
                }
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }

            }
        }
        /// <summary>
        /// The worker thread does not share the UI thread's culture, so it is set to the interface
        /// culture before localizing; otherwise texts would come from the thread's default culture.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = manager_.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = manager_.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = manager_.InterfaceCultureInfo;
            InitFDControls();
        }

        // Осуществляем корректное отображение элементо
        public delegate void OnEndHandler();

        /// <summary>
        /// When called from the worker, Invoke blocks it until this method has run again on the UI
        /// thread, so the label and row control change only there.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler callInitUI = new OnEndHandler(OnEnd_Loading);
                Invoke(callInitUI);
                return;
            }

            this.labelProcessInfo.Visible = false;
            rowControlJournal.Visible = true;

            loaded_ = true;

            this.Refresh();

            // The item-select event is raised only when this control has focus, so a tab loaded in
            // the background does not claim the active item.
            if (this.Focused)
            {
                Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }

        }

        
        /// <summary>
        /// Reads element 0 of the collection as the current row, so the collection is expected to
        /// hold a row by the time loading starts.
        /// </summary>
        private void InitFDControls()
        {
            rowControlJournal.Init(guiManager_, rowCollection_[0], rowCollection_, documentControl_, readOnly_);
            // Selection events from the row control reach the owner through Piece_OnItemSelect.
            rowControlJournal.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
                    false, true, false, manager_.MultiLanguage_System));

            lock (this)
            {
                OnEnd_Loading();
            }
         }

        
        /// <summary>
        /// Процедура, которая передает информацию о том, что на форме сменилося активный элемент - закладка, общая информация, секция и т д
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
            }
        }

        /// <summary>
        /// The control's own read-only state is passed along with each new row.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            rowControlJournal.ChangeRow(row,this.ReadOnly);
        }

    }
}
