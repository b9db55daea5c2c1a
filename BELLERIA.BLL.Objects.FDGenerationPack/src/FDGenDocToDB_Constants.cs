using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.FDGenerationPack.Resources;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
    /// <summary>
    /// Класс, содержащий константы и статические методы, описывающие тип документа "FDGenDocToDB". 
    /// Класс автоматически генерируется поисстеме автоматически при каждой загрузке или обновлении конфигурации.
    /// Настройка правил генерации класса описаны в свойствах объекта раздела.
    /// Класс содержит вспомогательные константы и метод, позволяяющих работать с типом документа средствами
    /// языка программирования C#, с поддержкой опций времени разработки (IntelliSense, compile time error checking)
    /// Данный класс не рекомендуется модифицировать ввиду автоматического обновления класса при записи объекта раздела.
    /// Все изменения будут записаны. Для запрета перезаписи класса следует выставить опцию <b>AllowModifyDocumentClass</b>  объекта раздела конфигурации (ветвь Folders) в состояние FALSE.
    /// </summary>
    public static class FDGenDocToDB_Constants
    {
        /// <summary>
        /// Имя типа документа "FDGenDocToDB" (см. Кодовое имя Class в свойствах строки документа)
        /// </summary>
        public const string FDGenDocToDB_TypeName = "FDGenDocToDB";

        /// <summary>
        /// Константа с именем колонки DocumentRef для отображения в журнале документа типа: FDGenDocToDB
        /// </summary>
        public const string DocumentRef = "DocumentRef";

        /// <summary>
        /// Константа с именем параметра для фильтрации или указания отображаемых данных в журнале документа типа: FDGenDocToDB    
        /// </summary>
        public const string DocumentRef_Filter = "DocumentRef_ID";

        /// <summary>
        /// Выдает заглавие типа документа из ресурсов документа на языке культуры Culture
        /// </summary>
        /// <param name="Culture">Культура, на языке которой требуется заглавие; NULL - культура по умолчанию</param>
        /// <returns>текст заглавия в на язык культуры Culture</returns>		
		public static string FDGenDocToDB_Caption(System.Globalization.CultureInfo Culture)
		{						
		
			// The caption is read from the shared Document resources with the key "Caption", the
			// same key Document_Constants.Caption uses. Both methods therefore return the same
			// text.
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDGenerationPack.Resources.Document.ResourceManager;	
			// A null culture makes ResourceManager use the current UI culture. A missing key
			// returns null.
			return  rm.GetString("Caption",  Culture);								
		}		
				
        /// <summary>
        /// Выдает список колонок вида для журнала документа типа: "FDGenDocToDB"    
        /// </summary>					
        ///<param name="culture">культура, для вывода локализованных данных</param>
        ///<returns>Список колонок вида в журнале</returns>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture) 
		{		
			IFDJournalParameterColumn column = null;
			// The system columns come first and the DocumentRef column is appended after them, so
			// it is always the last column.
			System.Collections.Generic.List<IFDJournalParameterColumn> colums = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            ResourceManager rm = BELLERIA.BLL.Objects.FDGenerationPack.Resources.FDGenDocToDB_DefView.ResourceManager;
            // The header is looked up in the FDGenDocToDB_DefView resources under the column name.
            // The column is unsorted and typed as a document field, and a null culture passes a
            // null culture name.
            column = new FDJournalParameterColumn(DocumentRef, rm.GetString(DocumentRef, culture), ColumnSortType.None, culture!=null ? culture.Name : null,  false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec)); 
            colums.Add(column);
            return colums;
		}
    }
}
