/*
 * Supplies controls for the STDAccount object: document requests return a new
 * STDAccountObjectControlTab bound to this manager, and field requests build a row-control type
 * name, find that type in this assembly, create it and ask it for the field.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDAccount
{
  public class GUIObjectManager: IGUIObjectManager
  {
    public StringCollection ModeList
    {
      get
      {
        // A fresh empty collection is built on each read, so the Contains check in
        // GetDocumentControl fails and a new tab is returned.
        StringCollection ModeList = new StringCollection();
        return ModeList;
      }
    }

    public IDocumentControl GetDocumentControl(string Mode)
    {
      if (ModeList.Contains(Mode))
      {
        string modeControlName = Mode;
      }
      else
        return new STDAccountObjectControlTab(this);
      return null;
    }

    public IDocumentControl GetDefaultDocumentControl()
    {
      return new STDAccountObjectControlTab(this);
    }

    public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
    {
      IFieldControl ret = null;
      // For example, struct "Acc", piece "Head" and mode "X" give "AccHeadRowControl_X"; a blank
      // mode drops the suffix.
      string rowControlName = DocumentStructName + PieceName + "RowControl";
      if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
        rowControlName = rowControlName + "_" + DocumentTypeMode;

      Assembly asm = this.GetType().Assembly;
      if (asm != null)
      {
        Type[] types = asm.GetTypes();
        string rowControlTypeName = string.Empty;
        foreach (Type type in types)
        {
          // Only the simple name is compared, so the first such type in any namespace wins.
          if (type.Name == rowControlName)
          {
            rowControlTypeName = type.FullName;
            break;
          }
        }
        if (!string.IsNullOrWhiteSpace(rowControlTypeName))
        {
          IRowControl rowControl = (IRowControl)asm.CreateInstance(rowControlTypeName);
          if (rowControl != null)
          {
            ret = rowControl.GetFieldControl(FieldName);
          }
        }
      }
      // Stays null when no type matches or creation yields null.
      return ret;
    }
  }
}
