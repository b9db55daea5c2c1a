/*
 * Holds one filter field's settings as plain read-write properties with no checks: a field name, a
 * checked flag, a value kept as a string, and an environment variable type. Its public properties
 * and parameterless constructor let XmlSerializer read and write it, and FilterDataContainerList
 * names it in XmlInclude so it can appear in the saved "CustomRoot" settings text.
 */
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED
{
   public class FilterDataFieldContainer
   {
      #region Property

      private string fieldName_;
      private bool checked_;
      private string xmlValue_;
      private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

      #endregion

      #region PropertyAccess

      /// <summary>
      /// Setters store whatever they are given, including null, so the empty-string defaults set in
      /// the constructor hold only until another value is assigned.
      /// </summary>
      public string FieldName
      {
         get
         {
            return fieldName_;
         }
         set
         {
            fieldName_ = value;
         }
      }
      public bool Checked
      {
         get
         {
            return checked_;
         }
         set
         {
            checked_ = value;
         }
      }
      public string XMLValue
      {
         get
         {
            return xmlValue_;
         }
         set
         {
            xmlValue_ = value;
         }
      }

      public EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
      {
         get
         {
            return environmentVariable_;
         }
         set
         {
            environmentVariable_ = value;
         }
      }

      #endregion

      /// <summary>
      /// Defaults are empty strings and NONE, not null, so a field created without values still
      /// serializes with known content.
      /// </summary>
      public FilterDataFieldContainer()
      {
         fieldName_ = string.Empty;
         checked_ = false;
         xmlValue_ = string.Empty;
         environmentVariable_ = EnvironmentHelper.EnvironmentVariableType.None;
      }
   }

}
