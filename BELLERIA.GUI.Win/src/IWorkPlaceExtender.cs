/*
 * Describes a workplace add-on whose Init takes the same arguments as
 * IWorkPlaceCustomExtender.Init. It handles journals by menu ID, exposes its navigator form and
 * workplace controller, and raises document and journal show events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    public interface IWorkPlaceExtender
    {
        event DocumentShowEventHandler OnDocumentShowEventHandler;
        event JournalShowEventHandler OnJournalShowEventHandler;

        bool Init(IDocumentManager manager, IGUIManager guimanager, IFormsHost formHost, MenuStrip MenuStripMain,
                                  Dictionary<string, Icon> iconsSummary);

        void ProcessJornalAllows(Guid menuID, IGUIJournalManager journalManager);
        void ProcessJornal(Guid menuID, IJournalUserControl journal);
        IWorkPlaceNavigatorForm WorkPlaceNavigatorForm { get; }
        IWorkPlace WorkPlaceController { get; }
    }
}
