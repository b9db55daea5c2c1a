using System.Collections.Generic;


namespace BELLERIA
{
    /// <summary>
    /// Фильтр запроса предоставляет средства
    /// для упрощенного добавления условий запроса
    /// </summary>
    public interface IFDFilter : IFDFilterGroup
    {			    		
        /// <summary>
        /// Очистить условие
        /// </summary>
        void Clear();

        /// <summary>
        /// Перевести состояние фильтра в параметры запроса
        /// </summary>
        /// <param name="parameters">
        /// Что затирать/дополнять в параметрах.
        /// Обобщенные параметры остаются.
        /// В параметрах храняться условия запросов запросом
        /// всех документов.
        ///</param>
        /// <returns>успех/неудача</returns>
        bool FDParameters2Filter(FDParameterCollection parameters);

        /// <summary>
        /// Перевести запрос в параметры
        /// </summary>
        List<FDParameter> Filter2FDParameters();

        /// <summary>
        /// Скопировать фильтр
        /// </summary>
        IFDFilter Copy();
    }
}
