namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod
{
	public partial class STDScheduleRepeatPeriodObjectControlTab
	{
		/// <summary>
		/// Shows the document the Document setter has just stored. Before Init has set the control up
		/// there is nothing to show yet: Init shows the document it is given. Once set up, the tab is
		/// moved to the periods of the new document.
		/// </summary>
		private void LoadDocument()
		{
			if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document))
				return;
			document_typed = (BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document)document_;
			control_STDScheduleRepeatPeriodMain.ChangeRowCollection(document_typed.STDScheduleRepeatPeriodMainCollection);
		}
	}
}
