/*
 * Supplies this row control's overrides of PieceRowControlBase hooks for init, close, validation,
 * layout, buttons, delete, edit and selection. Each body is empty and does not call the base
 * method, so none of these points adds row-specific behaviour.
 */
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	partial class WP2_2EntryPointsRowControl
	{
		#region События компонентов
		#endregion

		#region Методы событий UI (Add, Edit, Read, Del,...)
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// The args are left untouched, so this hook never cancels the close.
		/// </summary>
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
		}

		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}

		protected override void AfterFormDesign_CustomCode()
		{
		}
		#endregion

		#region Методы отдельных действий (кнопок)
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
		#endregion
	}
}
