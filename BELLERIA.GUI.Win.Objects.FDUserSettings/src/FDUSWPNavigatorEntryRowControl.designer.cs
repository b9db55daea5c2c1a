namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
    partial class FDUSWPNavigatorEntryRowControl
    {
        private System.Windows.Forms.Panel FDUserSettingsRowPanelMain;

        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlJournal;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDocumentRef;
    }
}
