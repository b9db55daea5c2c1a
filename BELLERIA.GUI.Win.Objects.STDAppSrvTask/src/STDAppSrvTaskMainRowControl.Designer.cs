namespace BELLERIA.GUI.Win.Objects.STDAppSrvTask
{
    partial class STDAppSrvTaskMainRowControl
    {
        private System.ComponentModel.IContainer components = null;

        System.Windows.Forms.Panel STDAppSrvTaskRowPanelMain;

        public BELLERIA.GUI.Win.Fields.FieldControlDateTime          fieldControlCreationDT           = null;
        public BELLERIA.GUI.Win.Fields.FieldControlRow               fieldControlCreationAccountRef   = null;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum              fieldControlIsActive             = null;
        public BELLERIA.GUI.Win.Fields.FieldControlRow               fieldControlLIBRef               = null;
        public BELLERIA.GUI.Win.Fields.FieldControlString            fieldControlCLASSName            = null;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument          fieldControlScheduleRef          = null;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime          fieldControlFirstStartDT         = null;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime          fieldControlLastStartDT          = null;
        public BELLERIA.GUI.Win.Fields.FieldControlString            fieldControlName                 = null;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo              fieldControlTheNote              = null;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum              fieldControlIsLOG                = null;
        public BELLERIA.GUI.Win.Fields.FieldControlRow               fieldControlTaskTypeRef          = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
