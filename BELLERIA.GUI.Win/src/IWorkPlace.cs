/*
 * Defines a workplace bound to a role. After Init with the GUI manager, document manager and role
 * ID, it answers permission lookups either by document or by type name and status ID. It also
 * picks a document mode and a document control, and supplies journal permissions, icons and view
 * field maps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win
{
    public interface IWorkPlace
    {
        bool Initialized { get; }

        IGUIManager GUIManager { get; }
        IDocumentManager Manager { get; }

        //Role entitled to use the workplace
        Guid RoleID { get; }
        
        void Init(IGUIManager guiManager, IDocumentManager manager, Guid roleID);

        IDocumentAllows GetDocumentAllows(IDocument document);
        IDocumentAllows GetDocumentAllows(string TypeName, Guid statusID);

        /// <summary>
        /// Returns the mode string and also passes an IACLItem back through the out parameter.
        /// </summary>
        string GetDocumentMode(IDocument document, out IACLItem virtual_permission);

        Dictionary<Guid, IFDJournalPermissions> JournalAllows { get; }

        IDocumentControl GetDocumentControl(IDocument document, string ModeID, bool ReadOnly);

        Dictionary<string, Icon> ActiveIcons { get; }

        /// <summary>
        /// Field maps can be looked up either by view name or by row type name.
        /// </summary>
        System.Collections.Specialized.StringDictionary GetViewFieldsMap(string ViewName);
        System.Collections.Specialized.StringDictionary GetViewFieldsMapByType(string RowTypeName);

    }
}
