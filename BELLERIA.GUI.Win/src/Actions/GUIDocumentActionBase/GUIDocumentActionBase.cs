using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Actions.GUIDocumentActionBase
{

    /// <summary>
    /// Базовый класс для создания действий над документом
    /// Имеет основной набор методов и свойств
    /// </summary>
    public class GUIDocumentActionBase : IGUIDocumentAction
    {
        
        /// <summary>
        /// Признак того. что действие завершилось с отменой
        /// </summary>
        protected bool CancelEvent_ = false;

        /// <summary>
        /// Признак того. что действие завершилось с отменой
        /// </summary>
        public virtual bool CancelEvent
        {
            get
            {
                // Init does not set this flag, even when it raises OnCancel. Only derived code
                // changes it.
                return CancelEvent_;
            }
        }
        /// <summary>
        /// Заголовок действуия
        /// </summary>
        protected string Caption_ = string.Empty;
        /// <summary>
        /// Заголовок действуия
        /// </summary>
        public virtual string Caption
        {
            get
            {
                return Caption_;
            }
        }

        /// <summary>
        /// Короткое описание действия
        /// </summary>
        protected string Name_ = string.Empty;
        /// <summary>
        /// Короткое описание действия- перегружаем признак
        /// </summary>
        public virtual string Name
        {
            get
            {
                return Name_;
            }
        }

        /// <summary>
        /// Запуск завершен - стандартное завершение формы
        /// </summary>
        public virtual void Close()
        {
            
        }

        /// <summary>
        /// Признак того что запускать действие следует как диалоговое окно
        /// </summary>
        protected bool DialogStyle_ = false;
        /// <summary>
        /// Признак того что запускать действие следует как диалоговое окно
        /// </summary>
        public bool DialogStyle { get => DialogStyle_; set => DialogStyle_=value; }

        /// <summary>
        /// Документ на котором срабатывает действие
        /// </summary>
        protected IDocument document_ = null;

        /// <summary>
        /// Контроллер интерфейса приложения
        /// </summary>
        protected IGUIManager guimanager_ = null;
        /// <summary>
        /// Контроллер интерфейса приложения
        /// </summary>
        public IGUIManager GUIManager
        {
            // Holds the value from the last Init call, or null before Init has run.
            get
            {
                return guimanager_;
            }
        }

        /// <summary>
        /// Получить иконку для кнопки
        /// Всегда одна для всех
        /// </summary>
        /// <returns></returns>
        public virtual Image GetIcon()
        {
            // Every action shares this one icon unless a derived class overrides GetIcon. The
            // toolbar button uses whatever this returns.
            return BELLERIA.Common.IconExManager.FDApplication_Image;
        }

        /// <summary>
        /// Инициализация параметров запускаемого действия
        /// </summary>
        /// <param name="guiManager">Аргумент выполнения действия - контроллер интерфейса приложения</param>
        /// <param name="manager">Аргумент выполнения действия - контроллер документа</param>
        /// <param name="document">Аргумент выполнения действия - документ</param>
        /// <param name="documentControl">Аргумент выполнения действия - контроллер представления</param>
        /// <param name="ReadOnly">Аргумент выполнения действия - признак только для чтения</param>
        public virtual void Init(IGUIManager guiManager, IDocumentManager manager, IDocument document, IDocumentControl documentControl, bool ReadOnly)
        {
            // Init keeps the passed ReadOnly value, so it overrides anything set earlier through
            // the ReadOnly property.
            document_ = document;
            manager_ = manager;
            guimanager_ = guiManager;
            readonly_ = ReadOnly;
            documentControl_ = documentControl;
            // The event fires only when the document manager or GUI manager is null. A null
            // document or view controller does not cancel. The fields are assigned first, so
            // handlers that run here see the values passed in, nulls included.
            if (manager_ == null || guiManager == null)
            if (OnCancel != null)
                OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// Контроллер документа на котором срабатывает действие
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        /// Контроллер документа на котором срабатывает действие
        /// </summary>
        public virtual IDocumentManager Manager
        {
            // Holds the value from the last Init call. A null here is the same condition that
            // raised OnCancel in Init.
            get
            {
                return manager_;
            }
        }

        /// <summary>
        /// Контроллер представления
        /// </summary>
        protected IDocumentControl documentControl_ = null;

        /// <summary>
        /// Признак того, что действие будет доступно в меню
        /// </summary>
        public virtual bool IsActivate(IDocument document, IDocumentControl documentControl)
        {
            // By default the action is offered for any document and view. Derived actions narrow
            // this by overriding.
            return true;
        }

        /// <summary>
        /// Признак того что действие доступно только для чтения
        /// </summary>
        protected bool readonly_ = false;

        /// <summary>
        /// Признак того что действие доступно только для чтения
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readonly_;
            }
            set
            {
                readonly_ = value;
            }
        }

        /// <summary>
        /// Признак выполнения действия
        /// </summary>
        protected bool inited_ = false;

        /// <summary>
        /// Признак выполнения действия
        /// </summary>
        public virtual bool Initialized
        {
            get
            {
                // The base class never sets inited_, so this stays false unless a derived class
                // sets it.
                return inited_;
            }
        }

        /// <summary>
        /// Запуск выполнения действия
        /// </summary>
        public virtual void RunAction()
        {
        }

        /// <summary>
        /// Признак того, что это действие будет доступно в панели инструментов
        /// </summary>
        public virtual ToolStripItem AddToolStripButton(ToolStrip menu)
        {
            // This returns null unless a derived class sets AddToolStripitem_ to true. Callers
            // must expect null and no button added.
            if (!AddToolStripitem_)
                return null;
            else
            {
                // The button text is Name, but the Image display style hides it. Caption reaches
                // the user only as the tooltip.
                ToolStripItem item= menu.Items.Add(Name, GetIcon());
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item.ToolTipText = Caption;
                return item;
            }
        }

        /// <summary>
        /// Событие запускаемое при OK завершении 
        /// действия с формой 
        /// </summary>
        public event System.EventHandler OnOK;

        /// <summary>
        /// Событие запускаемое в конце, с любым завершением
        /// </summary>
        public event System.EventHandler OnCancel;


        /// <summary>
        /// Признак того, что внешняя форма создаётся самим действием
        /// </summary>
        protected bool SelfCreate_ = false;

        /// <summary>
        /// Самостоятельно форму переключает само действие
        /// Необходимо, если устанавливаются масштаб и прокрутка - созданной формы
        /// </summary>
        public virtual bool SelfCreate
        {
            get
            {
                // This always returns false, whatever SelfCreate_ holds. A derived class must
                // override the property for the action to switch the form itself.
                return false; // На данный момент не переключаем форму
            }
        }


        /// <summary>
        /// Добавлять кнопку в панель инструментов или нет
        /// </summary>
        protected bool AddToolStripitem_ = false;

        /// <summary>
        /// Defaults to true. The base class never changes it, so it stays true unless derived code
        /// clears it.
        /// </summary>
        protected bool CloseEvent_ = true;

        public bool CloseEvent {
            get {
                return this.CloseEvent_;
            }
        }
    }
}
