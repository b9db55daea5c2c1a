/// <summary>
/// 
/// Класс для интерфейса позиции строки обрабатывающих процедур сверки ФРМО
/// 
/// Запрашивается литерал: BRARELOR_ITEM
/// Имя документа:         Справочник алгоритмов сверки ФРМО
/// Описание документа:    Правила сверки ФРМО
/// Версия документа:    5.0.0.1
/// 
/// </summary>

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
	public partial class BRARELOR_ITEMRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
        /// 
        /// Класс для интерфейса позиции строки обрабатывающих процедур сверки ФРМО
        /// 
        /// Запрашивается литерал: BRARELOR_ITEM
        /// Имя документа:         Справочник алгоритмов сверки ФРМО
        /// Описание документа:    Правила сверки ФРМО
        /// Версия документа:    5.0.0.1
        /// 
        /// </summary>

		private System.Windows.Forms.Panel BRARELORRowPanelMain;
        /// <summary>
        /// These controls are created in InitializeComponent and stacked 50 pixels apart from y=20
        /// to y=370. Validation checks them in this order and stops at the first invalid one.
        /// GetFieldControl returns them by names such as "Sequence" or "RuleCode", and null for any
        /// other name.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        /// <summary>
        /// TableRef, HeaderRef and RowRef share the row-reference control type, while IsActive and
        /// IsSummary use the enum control.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTableRef;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlRuleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSummary;

        protected override void AfterInit_CustomCode()
        {
        }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        protected override void AfterFormDesign_CustomCode()
        {
        }

        protected override void AfterSetButtons_CustomCode()
        {
        }

        protected override void AfterDelete_CustomCode()
        {
        }

        protected override void AfterEdit_CustomCode()
        {
        }

        protected override void AfterSelection_CustomCode()
        {
        }

        protected override void BeforeEdit_CustomCode()
        {
        }
	}
}
