using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.SHAREDMETHOD
{
	/// <summary>
	/// Тип ссылки параметра
	/// </summary>
    public enum enumReferenceType
    {
		
		/// <summary>
		/// Скалярное полеИлиСсылка
		/// </summary>
	    Skalyarnoepolenessilka = 0 ,
		
		/// <summary>
		/// На объект
		/// </summary>
	    Naobjekt = 1 ,
		
		/// <summary>
		/// На поле справочника документации
		/// </summary>
	    Nastrokurazdela = 2 ,
		
		/// <summary>
		/// На источник данных
		/// </summary>
	    Naistochnikdannih = 3 
    }
    
    /// <summary>
    /// Логический тип: Да / Нет
    /// </summary>
    public enum enumBoolean
    {
		/// <summary>
		/// Да
		/// </summary>
        Yes = -1,
		/// <summary>
		/// Нет
		/// </summary>
        No = 0
    }
}
