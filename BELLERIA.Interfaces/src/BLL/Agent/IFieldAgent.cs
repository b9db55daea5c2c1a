using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Agent
{
#nullable enable
    //Интерфейс агента поля
    public interface IFieldAgent
    {
        /// <summary>Проверить корректность изменяемого значения</summary>
        bool FieldValueValidate(IRow row, string fieldName, IField value);

        /// <summary>Установить значения опреденённых полей  или другие действия при изменении значения поля</summary>
        void FieldValueChange(IRow row, string fieldName, IField value);

        /// <summary>Активность поля в зависимости от состояния строки</summary>
        bool FieldEnabled(IRow row, string fieldName);

        /// <summary>Видимость поля в зависимости от состояния строки</summary>
        bool FieldVisible(IRow row, string fieldName);

        /// <summary>Действия при создании поля в строке</summary>
        void FieldInit(IRow row, string fieldName, IField value);
    }
}
