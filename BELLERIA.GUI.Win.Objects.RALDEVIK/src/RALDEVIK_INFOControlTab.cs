/*
 * Wraps one RALDEVIK_INFOControlOnTab that fills the whole control and drives its one-time load.
 * ShowData checks access rights, which may make the tab read-only, and points SettingsFile at a
 * layout file for the current mode. It then initializes and shows the inner control, and Loaded
 * stays true from then on. Row changes, collection changes and localization are passed straight
 * down, and the inner control's language and item-select events are raised again from this tab.
 */
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the report header. It hosts one RALDEVIK_INFOControlOnTab docked to fill the panel
    /// and passes on that editor's item-select and language events.
    /// </summary>
    public class RALDEVIK_INFOControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created in InitializeComponent, before the constructor subscribes to its language event.
        /// </summary>
        private RALDEVIK_INFOControlOnTab RALDEVIK_INFOControl;
        /// <summary>
        /// Holds the rights entry once found, so the lookup is not repeated.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        private bool loaded_ = false;

        public RALDEVIK_INFOControlTab() : this(null, null)
        {
        }

        public RALDEVIK_INFOControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) : base(guiObjectManager)
        {
            documentControl_ = documentControl;
            // documentControl_ is assigned first because InitializeComponent passes it to the
            // inner control's constructor.
            InitializeComponent();
            // In the designer, or without an object manager, language events from the inner
            // control are not passed on.
            if (!DesignMode && GUIObjectManager_ != null)
                RALDEVIK_INFOControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// The header is loaded once, on the calling thread whatever synchronized says.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;
            // Runs before Init so that readOnly_, as passed to the inner control, already reflects
            // the user's rights.
            checkAllows();
            string path = manager_.SessionInfo.PathLayouts;
            // PathLayouts "Layouts" with mode RO gives
            // "Layouts\RALDEVIK.RALDEVIK_INFOTabControl_RO_.xml"; a path that already ends in a
            // backslash gets no second one.
            SettingsFile = path + (path.EndsWith("\\") ? string.Empty : "\\") + "RALDEVIK.RALDEVIK_INFOTabControl_" + documentControl_.Mode + "_.xml";

            // Resources come from this tab's runtime type, so the header strings are taken from
            // the tab's resources.
            RALDEVIK_INFOControl.InterfaceResourceSet = new ComponentResourceManager(GetType());
            RALDEVIK_INFOControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            RALDEVIK_INFOControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_INFOControl.ShowData();
            // Set even when the inner ShowData built no editor, so this method does not call it
            // again.
            loaded_ = true;
            Refresh();
            // The tab reports itself as the active item only when it holds focus.
            if (Focused)
                Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// Rights can only make the tab read-only.
        /// </summary>
        private bool checkAllows()
        {
            // A collection missing from AllowedCollections leaves currentAllows null, so a later
            // call looks it up again.
            if (currentAllows == null && documentControl_ != null && documentControl_.AllowedCollections.ContainsKey(typeName_))
            {
                currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                if (!readOnly_)
                    readOnly_ = !currentAllows.AllowEdit;
            }
            return currentAllows != null;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            RALDEVIK_INFOControl.Localize(localizeParameters);
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // The base class is updated first, then the inner control gets the same collection.
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_INFOControl.ChangeRowCollection(rowCollection);
        }

        public override void ChangeRow(IRow row)
        {
            // A null row still reaches the inner control, which ignores it.
            base.ChangeRow(row);
            RALDEVIK_INFOControl.ChangeRow(row);
        }

        /// <summary>
        /// Name takes the runtime type's name, so each subclass gets its own name.
        /// </summary>
        private void InitializeComponent()
        {
            RALDEVIK_INFOControl = new RALDEVIK_INFOControlOnTab(GUIObjectManager, documentControl_);
            SuspendLayout();
            RALDEVIK_INFOControl.Dock = DockStyle.Fill;
            RALDEVIK_INFOControl.Location = new System.Drawing.Point(0, 0);
            RALDEVIK_INFOControl.Name = "RALDEVIK_INFOControl";
            RALDEVIK_INFOControl.Size = new System.Drawing.Size(518, 258);
            RALDEVIK_INFOControl.TabIndex = 0;
            RALDEVIK_INFOControl.ExternalRowEditor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(RALDEVIK_INFOControl);
            Name = GetType().Name;
            Size = new System.Drawing.Size(518, 258);
            ResumeLayout(false);
        }
    }
}
