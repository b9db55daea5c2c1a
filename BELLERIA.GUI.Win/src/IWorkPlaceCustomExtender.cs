/*
 * Describes a custom workplace add-on: Init takes managers, the forms host, the main menu strip
 * and icons and returns bool; content comes from GetControl or ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    public interface IWorkPlaceCustomExtender
    {
        string Caption { get; }
        bool IsDialog { get; }
        bool SingleInstance { get; }

        //Alternative Process
        bool ExternalForm { get; }

        bool NewForm { get; }

        bool Init(IDocumentManager manager, IGUIManager guimanager, IFormsHost formHost, MenuStrip MenuStripMain,
                                  Dictionary<string, Icon> iconsSummary);

        event EventHandler ForceClose;

        Control GetControl();

        void ShowDialog();

        void ClearResources();
    }
}
