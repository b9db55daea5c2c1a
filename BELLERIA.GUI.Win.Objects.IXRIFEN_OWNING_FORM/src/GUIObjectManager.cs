/*
 * Supplies the controls for one document kind. Every document-control request returns a new tab
 * control bound to this manager. Field controls are found by scanning this class's own assembly
 * for a row-control type named from the struct, piece and optional mode, then asking a new
 * instance of that type for the field; if no type matches, the result is null.
 */
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Specialized;
using System.Reflection;
namespace BELLERIA.GUI.Win.Objects.IXRIFEN_OWNING_FORM
{
  public class GUIObjectManager : BELLERIA.GUI.Win.IGUIObjectManager
  {

    public StringCollection ModeList
    {
      get
      {
        // A new, empty collection is built on every read.
        StringCollection list = new StringCollection();
        return list;
      }
    }


    public BELLERIA.GUI.Win.IDocumentControl GetDocumentControl(string Mode)
    {
      // ModeList is always empty, so this test is false and every mode falls through to the tab
      // control.
      if (ModeList.Contains(Mode))
      {
        switch (Mode)
        {

          default:
            break;
        }
      }
      else
      {
        return new IXRIFEN_OWNING_FORMObjectControlTab(this);
      }
      return null;
    }



    public BELLERIA.GUI.Win.IDocumentControl GetDefaultDocumentControl()
    {
      return new IXRIFEN_OWNING_FORMObjectControlTab(this);
    }



    public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
    {
      IFieldControl res = null;
      // For example, struct "Order", piece "Head" and mode "X" give "OrderHeadRowControl_X".
      string typeName = DocumentStructName + PieceName + "RowControl";
      if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
      {
        typeName = typeName + "_" + DocumentTypeMode;
      }
      Assembly asm = base.GetType().Assembly;
      if (asm != null)
      {
        Type[] types = asm.GetTypes();
        string findedTypeName = string.Empty;
        foreach (Type type in types)
        {
          // Only the simple name is compared, so the first match in any namespace wins.
          if (type.Name == typeName)
          {
            findedTypeName = type.FullName;
            break;
          }
        }
        if (!string.IsNullOrWhiteSpace(findedTypeName))
        {
          // The cast throws if the matched type does not implement IRowControl.
          IRowControl rc = (IRowControl)asm.CreateInstance(findedTypeName);
          if (rc != null)
          {
            res = rc.GetFieldControl(FieldName);
          }
        }
      }
      return res;
    }
  }
}
