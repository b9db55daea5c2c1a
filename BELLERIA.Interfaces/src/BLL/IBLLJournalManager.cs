/*
 * Contract for a document journal: a mandatory and a current filter, the data as a DataView,
 * refresh calls with a force overload, status info, a parameters container and the time of the
 * last data read.
 */
namespace BELLERIA.BLL
{
    using System;
    using System.Data;

    /// <summary>
    /// Менеджер журнала документов
    /// </summary>
	public interface IBLLJournalManager
	{
		IDocumentManager Manager					{	get;}
		string CallerID								{	get; set; }
		IFDFilter MandatoryFilter					{	get; set; }
		IFDFilter CurrentFilter						{	get; set; }
		DataView DataSource							{	get;}
		bool IsNeedRefresh							{	get;}
		bool RefreshData();
		bool RefreshData(bool force);
		IViewStatusInfo GetJournalStatusInfo();
		IFDBLLJournalParametersContainer
			JournalParametersContainer				{	get;}
        DateTime LastDataRead                       { get; }
    }
}
