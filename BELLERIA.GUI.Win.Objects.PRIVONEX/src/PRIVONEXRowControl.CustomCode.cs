using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;

using BELLERIA.Constants;

using BELLERIA.Common;
using static BELLERIA.Common.IconManager;


using BELLERIA.GUI.Common;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.GUI.Win.Common;




using Timer = System.Windows.Forms.Timer;

using BELLERIA.BLL.Objects;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
  /// <summary>
  /// Представление объекта PRIVONEX грида
  /// </summary>
  public partial class PRIVONEXRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {

    /// <summary>
    ///  Здесь можете добавить свой код  
    /// </summary>
    protected override void AfterInit_CustomCode()
    {
    }


    /// <summary>
    ///  Перед закрытием можно вставить свой код  
    /// </summary>
    protected override void BeforeClose_CustomCode(CancelEventArgs args)
    {
      
    }


    /// <summary>
    ///  Пользовательский код, вызывается, когда FormLayout уже был провалидан  
    /// </summary>
    protected override void AfterControlCollectionValidate_CustomCode()
    {
      
    }


    /// <summary>
    ///  Вызывается после того как была завершена загрузка/создание документа и все компоненты на форме были созданы. Здесь можно писать свой код. 
    /// </summary>
    protected override void AfterFormDesign_CustomCode()
    {

    }


    /// <summary>
    ///  Вызывается после того как к документу были добавлены кнопки. Здесь можно изменить или добавить новые кнопки на тулбар локально.
    /// </summary>
    protected override void AfterSetButtons_CustomCode()
    {
    }


    /// <summary>
    ///  Пользовательский код, вызывается после удаления документа  
    /// </summary>
    protected override void AfterDelete_CustomCode()
    {

    }


    /// <summary>
    ///  Пользовательский код, вызывается после редактирования и перед показом  
    /// </summary>
    protected override void AfterEdit_CustomCode()
    {

    }


    /// <summary>
    ///  Пользовательский код, вызывается когда документ выбрали, можно добавить свой код  
    /// </summary>
    protected override void AfterSelection_CustomCode()
    {

    }


    /// <summary>
    ///  Пользовательский код, вызывается перед редактированием  
    /// </summary>
    protected override void BeforeEdit_CustomCode()
    {

    }

  }
}
