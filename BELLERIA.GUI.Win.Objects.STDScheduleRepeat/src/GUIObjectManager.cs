/*
 * Supplies the schedule-repeat object's controls to the GUI. Document controls come back as a new
 * tab control. Field controls are found by building a row-control type name, finding that type in
 * this assembly by reflection, creating it and asking it for the named field.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;

using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.
    STDScheduleRepeat
{
  public class GUIObjectManager: IGUIObjectManager
  {

    /// <summary>
    /// Builds a new empty collection on every read, so callers see no modes and changes to it are
    /// not kept.
    /// </summary>
    public StringCollection ModeList
    {
      get
      {
        StringCollection lModeList =
          new StringCollection();

        return lModeList;
      }
    }

    public IDocumentControl GetDocumentControl
      (String Mode)
    {
      // With the mode list empty, this test is false, so the tab control is returned for any mode.
      if (ModeList.Contains(Mode))
      {
        String lMode;

        switch (Mode)
        {
          case "":
          default:
            {
              lMode = Mode;
            }
            break;
        }

      }
      else
        return new STDScheduleRepeatObjectControlTab(this);

      return null;
    }

    public IDocumentControl GetDefaultDocumentControl()
    {
      return new STDScheduleRepeatObjectControlTab(this);
    }

    public Fields.IFieldControl GetFieldControl
      (String PieceName, String DocumentStructName, String DocumentTypeMode, String FieldName)
    {
      Fields.IFieldControl lFieldControl = null;

      // For example, struct "Order", piece "Head" and mode "Edit" give "OrderHeadRowControl_Edit";
      // a blank mode leaves "OrderHeadRowControl".
      String lRowControlName = DocumentStructName + PieceName + "RowControl";

      if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
      {
        lRowControlName = lRowControlName + "_" + DocumentTypeMode;
      }

      Assembly lAssembly = this.GetType().Assembly;

      if (lAssembly != null)
      {
        Type[] lRowTypes = lAssembly.GetTypes();

        String lRowClassName = String.Empty;

        // Matches on the simple name, so the first type with that name wins whatever its
        // namespace.
        foreach (Type lRowType in lRowTypes)
        {
          if (lRowType.Name == lRowControlName)
          {
            lRowClassName = lRowType.FullName;
            break;
          }
        }

        if (!String.IsNullOrWhiteSpace(lRowClassName))
        {
          IRowControl lRowControl;

          // The cast throws if the type does not implement IRowControl.
          lRowControl = (IRowControl)lAssembly.CreateInstance(lRowClassName);

          if (lRowControl != null)
          {
            lFieldControl = lRowControl.GetFieldControl(FieldName);
          }
        }
      }

      // Null when no matching row type is found.
      return lFieldControl;
    }
  }
}
