/*
 * Supplies the FDDataBaseConfig object control tab as the document control. It resolves a field
 * control by building a row control type name, finding that type by simple name in this assembly,
 * creating it and asking it for the named field.
 */
using System;
using System.ComponentModel.Design;
using BELLERIA.GUI.Win.Fields;
using System.Windows.Forms;
using System.Collections.Specialized;

using BELLERIA.GUI.Win.Common.ObjectRights;

namespace BELLERIA.GUI.Win.Objects.FDDataBaseConfig
{
  public class GUIObjectManager : IGUIObjectManager
  {
    public StringCollection ModeList
    {
      get
      {
        // Each read builds a new empty collection, so items added to it are not kept.
        StringCollection ModeList = new StringCollection();
        return ModeList;
      }
    }

    public IDocumentControl GetDocumentControl(string Mode)
    {

      if (!ModeList.Contains(Mode))
        return new FDDataBaseConfigObjectControlTab(this);


      return null;
    }

    public IDocumentControl GetDefaultDocumentControl()
    {
      return new FDDataBaseConfigObjectControlTab(this);
    }

    public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
    {
      IFieldControl fieldControl = null;

      // For example, struct Order, piece Head and mode Edit give OrderHeadRowControl_Edit, while a
      // blank mode leaves OrderHeadRowControl.
      string RowControlName = DocumentStructName + PieceName + "RowControl";

      if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
      {
        RowControlName = RowControlName + "_" + DocumentTypeMode;
      }
      var assembly = this.GetType().Assembly;

      if (assembly != null)
      {
        var types = assembly.GetTypes();

        string rowControlTypeFullName = string.Empty;

        foreach (var type in types)
        {
          // Only the simple name is compared, so if several namespaces share it, the first type
          // found wins.
          if (type.Name == RowControlName)
          {
            rowControlTypeFullName = type.FullName;
            break;
          }
        }

        if (!string.IsNullOrWhiteSpace(rowControlTypeFullName))
        {
          // The type needs a public parameterless constructor, and the cast throws if it is not an
          // IRowControl.
          IRowControl rowControl = (IRowControl)assembly.CreateInstance(rowControlTypeFullName);

          if (rowControl != null)
          {
            fieldControl = rowControl.GetFieldControl(FieldName);
          }
        }
      }
      // Stays null when no type name matches.
      return fieldControl;
    }
  }
}
