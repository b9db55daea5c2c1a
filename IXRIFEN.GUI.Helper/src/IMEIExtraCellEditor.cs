using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// Signature shared by the created and changed extra-cell events below.
    /// </summary>
    public delegate void ExtraCellEvent(object sender, ExtraCellArgs e);

    /// <summary>
    /// Not public, so only this assembly can implement it.
    /// </summary>
    interface IMEIExtraCellEditor
    {
        void InitEx(JCellTagEx cell_data);
        void ChangeExtraCell(IXRIFEN_RPORT_EXTRA_CELLS extraCell);

        //Событие при вызове формы
        event System.EventHandler OnShow;
        //Событие при создании новой доп. ячейки
        event ExtraCellEvent OnExtraCellCreated;
        //Событие при изменении доп. ячейки
        event ExtraCellEvent OnExtraCellChanged;
    }
}
