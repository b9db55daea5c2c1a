namespace BELLERIA
{
    public class FDEnum
    {
        /// <summary>
        /// Severity levels; lower values are more severe, and NoEvent (-1) sits below them all to
        /// mean no record is written.
        /// </summary>
        public enum FDEventLevel : int
        {
            /// Ничего не делать с записью
            EventLevel_NoEvent = -1,
            /// Исключительная ситуация. Абсолютно произошла фатальная ситуация, при которой невозможна работа
            EventLevel_Exception=0,
            /// Ошибка исполнения, фатальная для данного приложения
            EventLevel_ApplicationError=1,
            /// Предупреждение исполнения, возможная проблема, но возможна работа приложения
            EventLevel_ApplicationWarning=2,
            /// Информационное сообщение. Операция выолнена успешно
            EventLevel_ApplicationUserInfo=3,
            /// Информационное сообщение. Сообщения для разработчика
            EventLevel_ApplicationSysInfo=4
        };

    }
}
