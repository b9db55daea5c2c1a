using System.ComponentModel;

namespace BELLERIA
{
    /// <summary>
    /// Содержит описатель для настрокойки 
    /// пользовательских параметров
    /// </summary>
    public interface ICustomAttribute
	{
    	/// <summary>
		/// Ключ, использемый для получения базового параметра
		/// </summary>
        string Key { get; set; }

		/// <summary>
		/// Значение по умолчанию
		/// </summary>
        string Value { get; set; }

		/// <summary>
		/// Описатель для пользователя
		/// </summary>
        string Caption { get; set; }

		/// <summary>
		/// Имя класса контрола (из этой вкладки)
		/// </summary>
        string Control { get; set; }

		/// <summary>
		/// Имя класса контрола (из откуда эта вкладка, если их несколько, или из какого файла)
		/// </summary>
        string ControlAssembly { get; set; }

		/// <summary>
		/// Строка формата, которая заменяет имя %AttributeValue%
		/// на текущее значение пользовательской настройки.
		///
		/// Если значение контрола Value пусто, то ControlPropertyValue не присваивается.
		///
		/// Присваивается сразу после создания контрола проиндецированного по имени Control.
		/// </summary>
        string ControlPropertyValue { get; set; }

		/// <summary>
		/// Описание пользовательского параметра
		/// </summary>
        string Description { get; set; }

        /// <summary>
        /// Порядок, в котором значения CustomAttributes будут отображены, 
        /// т.е. в порядке увеличения значения Order
        /// </summary>
        int Order { get; set; }

        /// <summary>
        /// Преобразовать текущее значение настройки к определенному типу
        /// </summary>
        string ConvertTypeName { get; set; }

		/// <summary>
		/// Значения для ComboBoxa (разделенный запятой)
		/// </summary>
        string ComboBoxValues { get; set; }
        
        /// <summary>
        /// Выполнить указанное к выполнению событие
        /// указав при этом текущее значение атрибута.
        /// </summary>
        string ChangeEvent { get; set; }
    }
}
