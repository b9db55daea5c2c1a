using System.ComponentModel;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
    /// <summary>
    /// FD.GUI.Win.Objects.FDPartJournal. FDPJFilterGroupRowControl
    /// </summary>
    public partial class FDPJFilterGroupRowControl
    {

       
        #region Базовые функции, вызываемые каркасом

        /// <summary>
        /// FDPJFilterGroupRowControl - Custom code for AfterInit event
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }


        /// <summary>
        /// FDPJFilterGroupRowControl - Событие перед закрытием формы.
        /// </summary>        
        /// <param name="args">Аргументы события. Отмена закрытия формы</param>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }
        

        /// <summary>
        /// FDPJFilterGroupRowControl - Событие после проверки корректности введённых данных.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        #endregion

 
        #region Function HELP Буду использовать в CustomCode
        /// <summary>
        /// FDPJFilterGroupRowControl - Event after design
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        { 
        }
      #endregion

 
        #region Базовые функции, вызываемые документом

        /// <summary>
        /// FDPJFilterGroupRowControl -  Установить функциональность кнопок (недоступны на блок разработчиков)
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
            
            
        }

        #endregion

        
        /// <summary>
        /// FDPJFilterGroupRowControl - Custom code for AfterDelete event
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        
        
        /// <summary>
        /// FDPJFilterGroupRowControl - Custom code for AfterEdit event
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// FDPJFilterGroupRowControl - Custom code for AfterSelection event
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

		

        /// <summary>
        /// FDPJFilterGroupRowControl - Custom code for BeforeEdit event
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

        
    }
}
