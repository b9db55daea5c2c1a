/*
 * Supplies GUI controls for FDLanguages documents. No mode is listed, so GetDocumentControl
 * returns a new FDLanguagesObjectControlTab for any mode, the same control
 * GetDefaultDocumentControl builds. GetFieldControl turns the structure, piece and mode names into
 * a row control class name and finds that class in this assembly by reflection. It then creates
 * the row control and asks it for the named field's control.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDLanguages;
using BELLERIA.GUI.Win.Fields;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
  /// <summary>
  /// Основная рабочая сборка GUI для FDLanguages
  /// </summary>
  public class GUIObjectManager : IGUIObjectManager
  {

    /// <summary>
    /// Поддерживаемые режимы типов документа
    /// </summary>
    public StringCollection ModeList
    {
      get
      {
        // A new empty collection is built on each read, so Contains returns false for every Mode.
        StringCollection list = new StringCollection();
        return list;
      }
    }

    /// <summary>
    /// Возвращает документы для документа FDLanguages согласно Mode
    /// </summary>
    public IDocumentControl GetDocumentControl(string Mode)
    {
      if (ModeList.Contains(Mode))
      {
        switch (Mode)
        {
        }
      }
      else
        return new FDLanguagesObjectControlTab(this);
      // Reached only when Mode is listed and the switch returns nothing, so a listed mode without
      // a case yields null.
      return null;
    }
    
    /// <summary>
    /// Возвращает дефолтный контрол документа соответствующий классу документа
    /// </summary>
    public IDocumentControl GetDefaultDocumentControl()
    {
      return new FDLanguages.FDLanguagesObjectControlTab(this);
    }

    /// <summary>
    /// Возвращает контрол поля соотвтетствующего классу документа
    /// </summary>
    public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)    
    {
      IFieldControl result = null;

      // For example, "FDLanguages" + "FDLanguage" gives "FDLanguagesFDLanguageRowControl", and
      // mode "Edit" adds "_Edit". A mode that is null, empty or whitespace adds no suffix.
      string rowControlClassName = DocumentStructName + PieceName + "RowControl";
      if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
      {
        rowControlClassName += "_" + DocumentTypeMode;
      }

      var asm = GetType().Assembly;
      if (asm != null)
      {
        var asm_types = asm.GetTypes();
        var rowControlName = string.Empty;
        // Compares short type names and stops at the first match. Its FullName is kept because
        // CreateInstance needs the namespace-qualified name.
        foreach (var type in asm_types)
        {
          if (type.Name == rowControlClassName)
          {
            rowControlName = type.FullName;
            break;
          }
        }

        // If no class matched, the method returns null without creating anything.
        if (!string.IsNullOrWhiteSpace(rowControlName))
        {
          // Creates a new row control on every call, which needs a public parameterless
          // constructor. The cast throws if the class does not implement IRowControl.
          IRowControl rowcontrol = (IRowControl)asm.CreateInstance(rowControlName);
          if (rowcontrol != null)
          {
            result = rowcontrol.GetFieldControl(FieldName);
          }
        }
      }
      return result;
    }
  }

}
