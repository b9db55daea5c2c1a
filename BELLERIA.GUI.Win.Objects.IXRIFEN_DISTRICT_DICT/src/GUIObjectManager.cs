using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Linq;

namespace BELLERIA.GUI.Win.Objects.IXRIFEN_DISTRICT_DICT
{
	/// <summary>
	/// Реализация интерфейса IGUIObjectManager для объекта IXRIFEN_DISTRICT_DICT
	/// </summary>
	public class GUIObjectManager : IGUIObjectManager
	{
		/// <summary>
		/// Список режимов поддерживаемых данной реализацей интерфейса IGUIObjectManager
		/// </summary>
		public StringCollection ModeList
		{
			get
			{
				// The list is always empty, so every mode falls through to the default tab.
				StringCollection Result = new StringCollection(); 

            return Result;
			}
		}

		/// <summary>
		/// Возвращает интерфейс управляющего элемента управления Документом относящегося к данному объекту
		/// </summary>
		/// <param name="Mode">UI режим работы</param>
		/// <returns></returns>
		public IDocumentControl GetDocumentControl(string Mode)
		{
			if (this.ModeList.Contains(Mode))
			{
            switch (Mode)
            {
               default:
                  break;
            }
			}
			else return GetDefaultDocumentControl();

			return null;
		}

		/// <summary>
		/// Возвращает интерфейс управляющего элемента управления Документом относящегося к данному объекту по умолчанию
		/// </summary>
		/// <returns></returns>
		public IDocumentControl GetDefaultDocumentControl()
		{
			return new IXRIFEN_DISTRICT_DICTObjectControlTab(this);
		}

        /// <summary>
        /// Возвращает интерфейс управляющего элемента управления полем
        /// </summary>
        /// <param name="PieceName">Имя строки таблици</param>
        /// <param name="DocumentStructName">Имя структуры документа содержащий данную строку (точка или детализация)</param>
        /// <param name="DocumentTypeMode">UI режим для типа документа</param>
        /// <param name="FieldName">Имя поля</param>
        /// <returns>Элемент управления полем или null, если он не найден</returns>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl Result = null;

            // The row editor is found by type name alone: struct name, then piece name, then
            // "RowControl", e.g. "Main" + "District" gives "MainDistrictRowControl".
            string RowControlName = DocumentStructName + PieceName + "RowControl";

            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                // A non-blank mode picks a mode-specific editor, e.g.
                // "MainDistrictRowControl_Edit"; blank or whitespace modes use the plain name.
                RowControlName = RowControlName + "_" + DocumentTypeMode;
            }

            Assembly asm = this.GetType().Assembly;
            if (asm != null)
            {
                // Only this assembly is searched, so row editors defined elsewhere are never
                // found.
                Type[] types = asm.GetTypes();
                string rowControlFullName = string.Empty;
                foreach (Type type in types)
                {
                    // The match is exact and case-sensitive on the short name; the first type
                    // found wins if two namespaces share the name.
                    if (type.Name == RowControlName)
                    {
                        rowControlFullName = type.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(rowControlFullName))
                {
                    // The editor needs a public parameterless constructor; a type that does not
                    // implement IRowControl throws here instead of returning null.
                    IRowControl RowControl = (IRowControl)(asm.CreateInstance(rowControlFullName));
                    if (RowControl != null)
                    {
                        Result = RowControl.GetFieldControl(FieldName);
                    }
                }
            }
            return Result;
        }

    }
}
