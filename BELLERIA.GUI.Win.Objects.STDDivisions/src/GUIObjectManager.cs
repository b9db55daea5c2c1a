using System.Collections.Specialized;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDDivisions
{
	/// <summary>
	/// Создание контролов для ГУИ объектов
	/// </summary>
	public class GUIObjectManager : IGUIObjectManager
	{
		/// <summary>
		/// Обработчики форм для ГУИ объектов.
		/// </summary>
		public StringCollection ModeList
		{
			get
			{
				// The list is rebuilt empty on every read, so no mode is ever excluded here.
				var result = new StringCollection();
				return result;
			}
		}

		/// <summary>
		/// Получить документ для обработки определённой формой
		/// </summary>
		/// <param name="Mode">Код формы обработчика</param>
		/// <returns></returns>
		public IDocumentControl GetDocumentControl(string Mode)
		{
			// With an empty mode list this branch never returns null; every mode gets the tabbed
			// control.
			if (ModeList.Contains(Mode))
				return null;
			else
				return new STDDivisionsObjectControlTab(this);
		}

		/// <summary>
		/// Получает контрол для отображения документа по умолчанию
		/// </summary>
		/// <returns></returns>
		public IDocumentControl GetDefaultDocumentControl()
		{
			return new STDDivisionsObjectControlTab(this);
		}

		/// <summary>
		/// Контрол строкового блока для работы с полем
		/// </summary>
		/// <param name="PieceName">Имя блока</param>
		/// <param name="DocumentStructName">наименование структуры</param>
		/// <param name="DocumentTypeMode">код типа структуры документа</param>
		/// <param name="FieldName">Наименование поля</param>
		/// <returns></returns>
		public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode,
			string FieldName)
		{
			IFieldControl result = null;

			// The row-control class name is built as struct name + piece name + "RowControl", with
			// "_" + mode appended only when a mode is given; e.g. struct "Div", piece "Head", mode
			// "A" gives "DivHeadRowControl_A".
			string structured = DocumentStructName + PieceName + "RowControl";
			if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
			{
				structured = structured + "_" + DocumentTypeMode;
			}
			var executingAssembly = GetType().Assembly;
			if (executingAssembly != null)
			{
				var types = executingAssembly.GetTypes();
				string rowControlType = string.Empty;
				foreach (var t in types)
				{
					// The match is on the short type name, so the first type with that name in
					// this assembly wins regardless of namespace.
					if (t.Name == structured)
					{
						rowControlType = t.FullName;
						break;
					}
				}
				// When no class matches, or it cannot be created as a row control, the method
				// returns null.
				if (!string.IsNullOrWhiteSpace(rowControlType))
				{
					var rowControl =
						(IRowControl) executingAssembly.CreateInstance(rowControlType);
					if (rowControl != null)
					{
						result = rowControl.GetFieldControl(FieldName);
					}
				}
			}

			return result;
		}
		
	}
}
