/*
 * Recalculates the methodics of a given report while a progress form is open. The form is bound to
 * the same builder that performs the calculation and is shown first. Once the calculation returns,
 * the form gets a table-update log line and is closed.
 */
using BELLERIA.BLL.Objects.RALDEVIK;
using Localizer = IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource;
using IXRIFEN.GUI.Helper.Common;
using IXRIFEN.Report.Helper;
namespace IXRIFEN.GUI.Helper.Actions.CalculateMethodics
{
	public static class GUIReCalculateMethodics
	{
		public static void RecalculateMTD(DataReadHelper DataReadHelper, Document report)
		{
			FormInformerClient _progressInformer = new FormInformerClient();
			CalculateReportBuilder calculateReportBuilder = new CalculateReportBuilder();
			_progressInformer.Init(calculateReportBuilder, IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MTDRebuild_INFORMER);
			_progressInformer.Show();
			calculateReportBuilder.CalculateReportMethodics(DataReadHelper, report);
			_progressInformer.AddLog(IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_NITChanged_UpdateTables);
			_progressInformer.Close();
		}
	}
}
