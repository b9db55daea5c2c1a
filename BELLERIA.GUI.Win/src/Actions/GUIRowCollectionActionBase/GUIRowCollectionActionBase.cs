using BELLERIA.BLL;


namespace BELLERIA.GUI.Win.Actions.GUIRowCollectionActionBase
{
    public class GUIRowCollectionActionBase : IGUIRowCollectionAction
    {
        public event System.EventHandler OnOK;  // Весь Док будет обновлен (F5)
        public event System.EventHandler OnCancel; // Закроется без сохранения (CTRL+F5)

        public IGUIManager GUIManager => guiManager_;
        protected IGUIManager guiManager_ = null;
        protected IDocumentManager documentManager_ = null;
        protected bool readOnly_ = false;
        protected bool initialized_ = false;
        public bool Initialized => initialized_;
        protected bool rowLoadedLocally_ = false;
        protected bool dialogStyle_ = false;
        protected bool selfCreate_ = false;
        protected bool cancelEvent_ = false;
        protected bool closeEvent_ = false;
        public IDocumentManager Manager => documentManager_;
        protected BELLERIA.BLL.Document.IRowCollection rowCollection_;
        protected BELLERIA.BLL.Document.IRowInfo was_Row_ = null;
        protected BELLERIA.BLL.Document.IRow was_IRow_ = null;

        protected IRowCollectionControl rowCollectionControl_;

        public string Caption => getCaption;
        protected virtual string getCaption => "GUIRowCollectionActionBase"; // Название для подсказки

        public string Name => getName;
        protected virtual string getName => "GUIRowCollectionActionBase"; // Видимое название в меню


        /// <summary>
        /// The image should be 16x16, because it is used directly for toolbar and menu items.
        /// </summary>
        public System.Drawing.Image GetIcon()
        {
            return getLocalIcon;
        }
        /// <summary> иконка 16x16 icon для toolbar and menu используется. Размер иконки должен быть 16x16</summary>
        protected virtual System.Drawing.Image getLocalIcon
        {
            get
            {
                return BELLERIA.Common.IconExManager.Apply_Image;
            }
        }
        /// <summary> В виде диалога (галка) - Запустить в MDI Window</summary>
        public bool DialogStyle
        {
            get { return dialogStyle_; }
            set { dialogStyle_ = value; }
        }
        public bool ReadOnly => readOnly_;

        /// <summary>
        /// The base class never assigns cancelEvent_ or closeEvent_, so both stay false unless a
        /// subclass sets the field or overrides the property.
        /// </summary>
        virtual public bool CancelEvent => cancelEvent_; // документ закроется без сохранения (Cancel)
        virtual public bool CloseEvent => closeEvent_; // документ закроется И сохранится (datagridview.refreshrow())
        public bool SelfCreate => selfCreate_;
        /// <summary>
        /// In the base the action is always available. Override to hide it for a given collection
        /// or control.
        /// </summary>
        virtual public bool IsActivate(BELLERIA.BLL.Document.IRowCollection rowCollection_in, IRowCollectionControl rowCollectionControl_in)
        {
            return true;
        }

        /// <summary> Создать кнопку ToolStripMenu и вернуть ее. Воспользуйтесь библиотекой IconManager get иконку</summary>
        public virtual System.Windows.Forms.ToolStripItem AddToolStripButton(System.Windows.Forms.ToolStrip menu) // кнопка ToolStripMenu
        {
            // Name is passed as the item text but is not shown, because DisplayStyle below is
            // Image only. Caption becomes the tooltip, so both names should be overridden for a
            // readable button.
            System.Windows.Forms.ToolStripItem newAction = menu.Items.Add(this.Name, this.GetIcon());
            newAction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            newAction.ToolTipText = this.Caption;
            return newAction;
        }
        /// <summary>
        /// Принудительное закрытие. Тут нужно отключить события. Реализуйте doClose если нужно делать не свое закрытия.
        /// На вход redRowGUI. Эта редактор может вызвать это из кода. Выполнить закритие.
        /// </summary>
        public void Close()  // принудительно закрыть. Тут нужно отключить события
        {
            doClose();
        }
        /// <summary>
        /// The base does nothing on close, so forced closing only detaches events if a subclass
        /// overrides this.
        /// </summary>
        protected virtual void doClose() { }
        /// <summary>
        /// Close and RunAction are not virtual. Subclasses change their behaviour through doClose
        /// and doRunAction.
        /// </summary>
        public void RunAction()
        {
            doRunAction();
        }
        /// <summary>Virtual перегрузить. Чтобы выполнить действие, например RunMethod для metod'ов</summary>
        protected virtual void doRunAction()
        {
            System.Windows.Forms.MessageBox.Show("GUIRowCollectionActionBase");
        }

        public void Init(IGUIManager guiManager,
                         IDocumentManager manager,
                         BELLERIA.BLL.Document.IRowCollection rowCollection,
                         BELLERIA.BLL.Document.IRowInfo wasRow,
                         IRowCollectionControl rowCollectionControl,
                         System.Boolean ReadOnly)
        {
            this.guiManager_ = guiManager;
            this.documentManager_ = manager;
            this.rowCollection_ = rowCollection;
            this.was_Row_ = wasRow;
            this.rowCollectionControl_ = rowCollectionControl;
            this.readOnly_ = ReadOnly;

            // Init and InitWithRow differ only in which remembered row they set: this one fills
            // was_Row_, InitWithRow fills was_IRow_. Neither clears the other field, so an
            // instance initialised twice can hold both. The flag is set last so Initialized
            // reports true only after every field is assigned.
            this.initialized_ = true;
        }
        public void InitWithRow(IGUIManager guiManager,
                                IDocumentManager manager,
                                BELLERIA.BLL.Document.IRowCollection rowCollection,
                                BELLERIA.BLL.Document.IRow wasRow,
                                IRowCollectionControl rowCollectionControl,
                                System.Boolean ReadOnly)
        {
            this.guiManager_ = guiManager;
            this.documentManager_ = manager;
            this.rowCollection_ = rowCollection;
            // Fills was_IRow_ and leaves was_Row_ untouched. Subclasses should check which of the
            // two is non-null rather than assume one.
            this.was_IRow_ = wasRow;
            this.rowCollectionControl_ = rowCollectionControl;
            this.readOnly_ = ReadOnly;

            this.initialized_ = true;
        }
    }
}
