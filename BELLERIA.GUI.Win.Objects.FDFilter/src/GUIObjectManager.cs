/*
 * Supplies this module's document controls and resolves a field control by building a row-control
 * type name, finding that type in this assembly by reflection, creating it and asking it for the
 * named field.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDFilter
{
  public class GUIObjectManager : IGUIObjectManager
  {
    public StringCollection ModeList
    {
      get
      {
        StringCollection result = new StringCollection();
        return result;
      }
    }

    /// <summary>
    /// ModeList is always empty, so Contains is false for every Mode and each call returns a new
    /// FDFilterObjectControlTab.
    /// </summary>
    public IDocumentControl GetDocumentControl(string Mode)
    {
      if (!ModeList.Contains(Mode))
        return new FDFilterObjectControlTab(this);
      return null;
    }

    public IDocumentControl GetDefaultDocumentControl()
    {
      return new FDFilterObjectControlTab(this);
    }

    public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
    {
      IFieldControl resultControl = null;

      // Example: struct "A", piece "B" and mode "M" give "ABRowControl_M"; a blank mode gives
      // "ABRowControl".
      string gettingObjectName = DocumentStructName + PieceName + "RowControl";
      if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
      {
        gettingObjectName = gettingObjectName + "_" + DocumentTypeMode;
      }
      Assembly assembly = this.GetType().Assembly;
      if (assembly != null)
      {
        Type[] types = assembly.GetTypes();
        string fullName = string.Empty;
        // Only the short type name is compared, so the first type with that name wins; with no
        // match the result stays null.
        foreach (Type t in types)
        {
          if (t.Name == gettingObjectName)
          {
            fullName = t.FullName;
            break;
          }
        }
        if (!string.IsNullOrWhiteSpace(fullName))
        {
          // CreateInstance needs a public parameterless constructor, and the cast throws if the
          // type is not an IRowControl.
          IRowControl o = (IRowControl)assembly.CreateInstance(fullName);
          if (o != null)
          {
            resultControl = o.GetFieldControl(FieldName);
          }
        }
      }
      return resultControl;
    }
  }
}
