using System.Collections.Generic;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.PathBuilder
{
    /// <summary>
    /// tool for building path strings
    /// </summary>
    public class PathBuilder
    {
        public IDocumentManager Manager { get; set; }
        public IGUIManager GUIManager { get; set; }

        public List<Step> Steps { get; set; }

        /// <summary>
        /// CTor
        /// </summary>
        public PathBuilder()
        {
            Steps = null;
            Manager = null;
            GUIManager = null;
        }

        /// <summary>
        /// open path builder
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="guiManager"></param>
        /// <param name="row"></param>
        public bool DoPath(IDocumentManager manager, IGUIManager guiManager, IRow row)
        {
            Manager = manager;
            GUIManager = guiManager;

            // start wizard for path building
            PBuilderWizard wizard = new PBuilderWizard();
            // The managers must be assigned before init, which receives the row.
            wizard.Manager = Manager;
            wizard.GUIManager = GUIManager;
            wizard.init(row);
            // ShowDialog blocks until the wizard closes, so Steps and Result are read only after
            // the user finishes or cancels.
            wizard.ShowDialog();

            // Steps is only populated after DoPath runs; before that it stays null, so callers
            // must not read it until the wizard has closed.
            Steps = wizard.Steps;
            return wizard.Result;
        }


    }
}
