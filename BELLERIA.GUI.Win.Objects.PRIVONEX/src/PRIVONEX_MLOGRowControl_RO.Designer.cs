namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	partial class PRIVONEX_MLOGRowControl_RO
	{
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFLDCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRefAcc;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlLog;
    }
}
