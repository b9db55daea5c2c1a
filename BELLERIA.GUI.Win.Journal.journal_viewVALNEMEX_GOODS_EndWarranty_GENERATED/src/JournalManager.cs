/*
 * Builds a journal of purchase records from viewVALNEMEX_GOODS whose Document_StatusID equals one
 * fixed GUID. It also creates the forms and user controls that display and filter that journal.
 * The shared state is the document manager, the GUI manager, and a parameters container built on
 * first use, which holds the columns, the source, the view-column mapping, the permissions and the
 * layout file paths. Both managers must be set by the constructor or by Init first; until then
 * every form property returns null and the show methods do nothing or return Abort. Setting
 * CallerID ties the container's code name and layout files to that caller.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED;
using Microsoft.Win32;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Common.Types;
using BELLERIA.Constants;



namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED
{
   public partial class JournalManager : IGUIJournalManager
   {
      /// <summary>
      /// Built on the first read of JournalParametersContainer and reused afterwards; the CallerID
      /// setter changes it in place instead of rebuilding it.
      /// </summary>
      protected IFDJournalParametersContainer journalParametersContainer_ = null;
      protected IDocumentManager manager_ = null;
      protected IGUIManager guiManager_ = null;
      protected string documentType_ = string.Empty;
      protected string callerID_ = string.Empty;
      #region CommonProperties
      public IDocumentManager Manager
      {
         get
         {
            return manager_;
         }
         set
         {
            manager_ = value;
         }
      }
      public IGUIManager GUIManager
      {
         get
         {
            return guiManager_;
         }
         set
         {
            guiManager_ = value;
         }
      }
      public string DocumentType
      {
         get
         {
            return documentType_;
         }
      }
      public string CallerID
      {
         get
         {
            return callerID_;
         }
         set
         {
            callerID_ = value;

            // Reading JournalParametersContainer here builds the container if needed, and because
            // callerID_ has already been assigned, a fresh container's code name already ends with
            // this ID, so the block is skipped. The block runs only for a container built for
            // another ID. For example, setting "X" after "" gives the code name the prefix plus
            // "_X" and rebuilds both layout helpers and the three settings paths. Setting the same
            // ID twice changes nothing.
            if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
            {
               JournalParametersContainer.CodeName = "journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_" + callerID_;
               layoutHelper_ = null;
               // The helpers are recreated first because the three settings paths below are read
               // from them.
               layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
               layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

               journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
               journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
               journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
            }
         }
      }
      #endregion
      /// <summary>
      /// Both helpers are always created together from the same code name and are replaced whenever
      /// the caller ID changes.
      /// </summary>
      protected LayoutHelper layoutHelper_ = null;
      protected LayoutHelper layoutHelper_FilterData_ = null;
      #region Init
      public JournalManager(IDocumentManager manager, IGUIManager guiManager)
      {
         manager_ = manager;
         guiManager_ = guiManager;
      }
      /// <summary>
      /// Unlike the constructor, this rejects null arguments and then keeps the managers already
      /// held.
      /// </summary>
      public bool Init(IDocumentManager manager, IGUIManager guiManager)
      {
         if (manager == null || guiManager == null)
            return false;

         manager_ = manager;
         guiManager_ = guiManager;

         return true;
      }
      #endregion
      #region JournalFormShow
      public void JournalFormShow()
      {
         if (manager_ == null || guiManager_ == null)
            return;

         // Each call shows a new form, because JournalForm builds one on every read.
         Form variable = JournalForm;
         variable.ShowDialog();
      }
      #endregion
      #region JournalForm
      public Form JournalForm
      {
         get
         {
            if (manager_ == null || guiManager_ == null)
               return null;

            // The journal form receives this manager itself, while the filter form and filter
            // control below receive only the parameters container.
            JournalForm variable = new JournalForm();
            variable.Init(this);
            return variable;
         }
      }
      #endregion
      #region JournalUserControl
      public UserControl JournalUserControl
      {
         get
         {
            if (manager_ == null || guiManager_ == null)
               return null;

            JournalUserControl variable = new JournalUserControl();
            variable.Init(this);
            return variable;
         }
      }
      #endregion
      #region JournalFilterFormShow
      public DialogResult JournalFilterFormShow()
      {
         // Abort tells the caller the dialog was never shown because a manager is missing.
         if (manager_ == null || guiManager_ == null)
            return DialogResult.Abort;

         Form variable = JournalFilterForm;
         return variable.ShowDialog();
      }
      #endregion
      #region JournalFilterForm
      public Form JournalFilterForm
      {
         get
         {
            if (manager_ == null || guiManager_ == null)
               return null;

            JournalFilterForm variable = new JournalFilterForm();
            variable.Init(JournalParametersContainer);
            return variable;
         }
      }
      #endregion
      #region JournalFilterUserControl
      public UserControl JournalFilterUserControl
      {
         get
         {
            if (manager_ == null || guiManager_ == null)
               return null;

            JournalFilterUserControl variable = new JournalFilterUserControl();
            variable.Init(JournalParametersContainer);
            return variable;
         }
      }
      #endregion
      #region JournalResourceManager
      public ResourceManager JournalResourceManager
      {
         get
         {
            return Properties.Resources.ResourceManager;
         }
      }
      #endregion
      #region JournalParametersContainer
      /// <summary>
      /// Needs manager_ to be set, because the layout helpers read its session's layout path;
      /// unlike the form properties, this getter does not check for null.
      /// </summary>
      public IFDJournalParametersContainer JournalParametersContainer
      {
         get
         {
            if (journalParametersContainer_ != null)
               return journalParametersContainer_;

            // Layout file names come from the code name that includes callerID_, so each caller
            // gets its own journal layout file and filter-data file.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
            layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

            var resources = new ComponentResourceManager(typeof(JournalUserControl));
            string journalName = string.Empty;
            journalName = "VALNEMEX_GOODS";
            journalParametersContainer_ = new FDJournalParametersContainer(manager_, guiManager_, journalName);
            // Every Allow flag below is set to false for this journal.
            journalParametersContainer_.AllowAdd = false;
            journalParametersContainer_.AllowOpen = false;
            journalParametersContainer_.AllowEdit = false;
            journalParametersContainer_.AllowDelete = false;
            journalParametersContainer_.AllowAction = false;
            journalParametersContainer_.AllowFilter = false;
            journalParametersContainer_.AllowReport = false;
            journalParametersContainer_.AllowSearch = false;
            journalParametersContainer_.AllowSettings = false;
            journalParametersContainer_.AllowDrop = false;
            journalParametersContainer_.AllowRefresh = false;

            journalParametersContainer_.CodeName = "journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_" + callerID_;

            journalParametersContainer_.JournalName = "Покупка:  'Гарантийный срок вышел'";

            // The first two paths come from the journal layout helper (its main file and its
            // extra-properties file), and the filter-data path comes from the second helper; the
            // CallerID setter repeats these three assignments.
            journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
            journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
            journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

            string tempString = string.Empty;


            #region Journal Columns
            // Each block looks up a localized header in the JournalUserControl resources under the
            // prefix, the column name and ".HeaderText", and falls back to built-in text when the
            // entry is blank. A lookup that throws is ignored, and the column is still added.
            // AddJournalColumn then receives the field name, the literal header and a sort type.
            try
            {
               tempString = resources.GetString("journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_TheTypeRef.HeaderText");
               if (string.IsNullOrWhiteSpace(tempString))
               {
                  tempString = "Тип";
               }
            }
            catch
            { }
            journalParametersContainer_.AddJournalColumn("TheTypeRef", "Тип", ColumnSortType.AsString, true, false, string.Empty);

            try
            {
               tempString = resources.GetString("journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_DTByedAt.HeaderText");
               if (string.IsNullOrWhiteSpace(tempString))
               {
                  tempString = "Дата и время покупки";
               }
            }
            catch
            { }
            journalParametersContainer_.AddJournalColumn("DTByedAt", "Дата и время покупки", ColumnSortType.AsDate, true, false, string.Empty);

            try
            {
               tempString = resources.GetString("journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_WarrantyEnd.HeaderText");
               if (string.IsNullOrWhiteSpace(tempString))
               {
                  tempString = "Оконачание гарантии";
               }
            }
            catch
            { }
            journalParametersContainer_.AddJournalColumn("WarrantyEnd", "Оконачание гарантии", ColumnSortType.AsDate, true, false, string.Empty);

            try
            {
               tempString = resources.GetString("journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_ShopInfoEx.HeaderText");
               if (string.IsNullOrWhiteSpace(tempString))
               {
                  tempString = "Магазин - дополнительно";
               }
            }
            catch
            { }
            journalParametersContainer_.AddJournalColumn("ShopInfoEx", "Магазин - дополнительно", ColumnSortType.AsString, true, false, string.Empty);

            try
            {
               tempString = resources.GetString("journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_Sequence.HeaderText");
               if (string.IsNullOrWhiteSpace(tempString))
               {
                  tempString = "№";
               }
            }
            catch
            { }
            // Sequence is the only column sorted as a number; the two date fields sort as dates
            // and the remaining columns sort as strings.
            journalParametersContainer_.AddJournalColumn("Sequence", "№", ColumnSortType.AsNumeric, true, false, string.Empty);

            try
            {
               tempString = resources.GetString("journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_TheShopRef.HeaderText");
               if (string.IsNullOrWhiteSpace(tempString))
               {
                  tempString = "Магазин";
               }
            }
            catch
            { }
            journalParametersContainer_.AddJournalColumn("TheShopRef", "Магазин", ColumnSortType.AsString, true, false, string.Empty);

            try
            {
               tempString = resources.GetString("journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED_Name.HeaderText");
               if (string.IsNullOrWhiteSpace(tempString))
               {
                  tempString = "Название";
               }
            }
            catch
            { }
            journalParametersContainer_.AddJournalColumn("Name", "Название", ColumnSortType.AsString, true, false, string.Empty);

            #endregion

            #region Sources and Field
            IFDFilter filter = null;
            // The source limits rows to a Document_StatusID equal to the fixed GUID; the filter
            // variable holds the result of CreateSimpleFilter, which is passed null here as its
            // starting filter.
            journalParametersContainer_.AddSource("viewVALNEMEX_GOODS", filter = FilterHelper.CreateSimpleFilter(filter, "Document_StatusID", FDFilter_operand.equal, new Guid("{fed89875-1eba-4fa9-b9e0-e49bef27110a}")));
            // Each journal column is mapped to the column of the same name in viewVALNEMEX_GOODS;
            // the first argument repeats a name given to AddJournalColumn above.
            journalParametersContainer_.AddViewColumn("TheTypeRef", "viewVALNEMEX_GOODS", "TheTypeRef");
            journalParametersContainer_.AddViewColumn("DTByedAt", "viewVALNEMEX_GOODS", "DTByedAt");
            journalParametersContainer_.AddViewColumn("WarrantyEnd", "viewVALNEMEX_GOODS", "WarrantyEnd");
            journalParametersContainer_.AddViewColumn("ShopInfoEx", "viewVALNEMEX_GOODS", "ShopInfoEx");
            journalParametersContainer_.AddViewColumn("Sequence", "viewVALNEMEX_GOODS", "Sequence");
            journalParametersContainer_.AddViewColumn("TheShopRef", "viewVALNEMEX_GOODS", "TheShopRef");
            journalParametersContainer_.AddViewColumn("Name", "viewVALNEMEX_GOODS", "Name");
            #endregion
            // The filter form is created last and gets the container after its columns and source
            // are in place, and it is then stored back on the container as its FilterForm.
            JournalFilter _JournalFilter = new JournalFilter();
            _JournalFilter.Init(journalParametersContainer_);
            journalParametersContainer_.FilterForm = _JournalFilter;

            return journalParametersContainer_;
         }
      }
      #endregion
   }
}
