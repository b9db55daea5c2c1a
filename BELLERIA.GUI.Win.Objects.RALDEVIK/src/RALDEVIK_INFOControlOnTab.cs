/*
 * Hosts the single editor for the first row of the RALDEVIK_INFO collection. ShowData creates that
 * editor through RALDEVIKPieceControlTab.CreateRowControl, only once and only after initialized_
 * is set. After that, ChangeRow and ChangeRowCollection pass the new row on to it, and its
 * item-select and language events are raised again from this control. Until ShowData succeeds, row
 * changes and localization have nothing to pass on to.
 */
using System;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// RALDEVIK_INFO holds the one header row of the report. This control shows that row in the
    /// INFO row control of the document mode (RALDEVIK_INFORowControl_&lt;Mode&gt;, or
    /// RALDEVIK_INFORowControl), built on the first ShowData.
    /// </summary>
    public class RALDEVIK_INFOControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Stays null until ShowData builds the editor; Loaded reports whether it exists.
        /// </summary>
        private PieceRowControlBase RALDEVIK_INFORowControl_onTab = null;

        public RALDEVIK_INFOControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_INFOControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
        {
            documentControl_ = documentControl;
            typeName_ = "RALDEVIK_INFO";
            Name = "RALDEVIK_INFO";
        }

        public bool Loaded
        {
            get { return RALDEVIK_INFORowControl_onTab != null; }
        }

        /// <summary>
        /// Builds the row control once; with an empty collection the row control starts a new row.
        /// </summary>
        public void ShowData()
        {
            // rowCollection_, guiManager_ and readOnly_ are read below, so nothing is built before
            // initialized_ is set.
            if (RALDEVIK_INFORowControl_onTab != null || !initialized_)
                return;
            PieceRowControlBase rowControl = RALDEVIKPieceControlTab.CreateRowControl(GUIObjectManager, documentControl_, "RALDEVIK_INFO");
            // When no row control is available, nothing is kept, Loaded stays false and a later
            // call tries again.
            if (rowControl == null)
                return;
            rowControl.Dock = DockStyle.Fill;
            rowControl.Name = "RALDEVIK_INFORowControl_onTab";
            rowControl.ShowClose = false;
            // The editor never offers Close, and offers Save only when this control is editable.
            rowControl.ShowSave = !readOnly_;
            Controls.Add(rowControl);
            if (InterfaceResource != null)
                rowControl.InterfaceResource = InterfaceResource;
            rowControl.ParentRowCollectionControl = this;
            // With an empty collection the editor gets a null row and must work from the
            // collection alone.
            rowControl.Init(guiManager_, rowCollection_.Count > 0 ? rowCollection_[0] : null, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)rowControl).OnItemSelect += new ActiveItemHandler(rowControl_OnItemSelect);
            rowControl.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
            RALDEVIK_INFORowControl_onTab = rowControl;
        }

        private void rowControl_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            // A null row is kept by the base class but not passed on, so the editor keeps showing
            // its earlier row.
            if (RALDEVIK_INFORowControl_onTab != null && row != null)
                RALDEVIK_INFORowControl_onTab.ChangeRow(row, readOnly_);
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            // An empty or null collection leaves the editor on its current row.
            if (RALDEVIK_INFORowControl_onTab != null && rowCollection != null && rowCollection.Count > 0)
                RALDEVIK_INFORowControl_onTab.ChangeRow(rowCollection[0], readOnly_);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Only the hosted editor is localized; without it this does nothing.
            if (RALDEVIK_INFORowControl_onTab != null)
                RALDEVIK_INFORowControl_onTab.Localize(localizeParameters);
        }
    }
}
