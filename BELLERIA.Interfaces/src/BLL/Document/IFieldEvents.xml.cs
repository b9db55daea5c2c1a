
/*
 * Declares the events a field raises (load, before change, change, save, validate, information,
 * field filter), each paired with a public Rise_ method taking the field as sender and the
 * matching args type.
 */
namespace BELLERIA.BLL.Document
{
    public interface IFieldEvents
    {
        #region Public -

        event Events.FieldEvent OnLoad;
        void Rise_OnLoad(IField sender, Events.FieldArgs e);

        /// <summary>
        /// Before-change and validate use cancel args types, unlike the plain FieldArgs of load,
        /// change and save.
        /// </summary>
        event Events.FieldValueCancelEvent OnBeforeChange;
        void Rise_OnBeforeChange(IField sender, Events.FieldValueCancelArgs e);

        event Events.FieldEvent OnChange;
        void Rise_OnChange(IField sender, Events.FieldArgs e);

        event Events.FieldEvent OnSave;
        void Rise_OnSave(IField sender, Events.FieldArgs e);

        event Events.FieldCancelEvent OnValidate;
        void Rise_OnValidate(IField sender, Events.FieldCancelArgs e);

        event Events.InfoEvent OnInformation;
        void Rise_OnInformation(IField sender, Events.InfoEventArg e);

        event Events.FieldFilterEvent OnFieldFilter;
        void Rise_OnFieldFilter(IField sender, Events.FieldFilterArgs e);

        #endregion
    }
}
