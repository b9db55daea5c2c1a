/*
 * A Windows Forms field widget that shows and edits an image stored as a byte array in a
 * FieldImage field. A value enters through ControlInit or the Value setter, both of which end in
 * ChangeField; ChangeField and RefreshData decode the bytes into pictureBoxValue. The user edits
 * through a context menu opened by the ".." button: load from a file, paste from the clipboard,
 * clear, toggle full size, or save as. Load, paste and clear write the field first, then raise the
 * data-changed and after-edit events. The field's bytes and the picture box image are kept in
 * step, and oldWeight/oldHeight carry the control size across full-size toggles.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.GUIEvents;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Виджет для ввода изображений
    /// </summary>
    public class FieldControlImage : FieldControlBase
	{
        /// <summary>
        /// Tooltip owned by this control; ToolTipEditFieldSet writes to it rather than to the
        /// tooltip passed in.
        /// </summary>
        private ToolTip toolTip;
        private ContextMenuStrip contextMenuStripValue;
        private ToolStripMenuItem menuSelect;
        private Button buttonAction;
        private OpenFileDialog openFileValue;
        private PictureBox pictureBoxValue;
        private Panel panel1;
        private ToolStripMenuItem menuFullSize;
        private Panel panel2;
        private Panel panel4;
        private Panel panel5;
        private ToolStripMenuItem menuClear;
        private ToolStripMenuItem menuSaveAs;
        private SaveFileDialog saveFileValue;
        private ToolStripMenuItem menuPaste;


        /// <summary>
        /// Chains to the manager constructor with a null manager.
        /// </summary>
        public FieldControlImage() : this(null)
        {
        }

        /// <summary>
        /// Исходная ширина участка на последней непроизводительной картинке
        /// </summary>
        protected int oldWeight = 200;
        /// <summary>
        /// Исходная высота участка на последней непроизводительной картинке
        /// </summary>
        protected int oldHeight = 120;
        /// <summary>
        /// Container that owns the tooltip and the context menu; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manager">Менеджер визуальных объектов</param>
        public FieldControlImage(IGUIObjectManager manager) : base(manager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
		}

        /// <summary>
        /// Инициализация виджета
        /// </summary>
        /// <param name="guiManager">Менеджер визуальных объектов</param>
        /// <param name="row">Запись, куда поле входит</param>
        /// <param name="FieldValue">Поле, представляемое данным виджетом</param>
        /// <param name="isFieldReadOnly">Данное поле только для чтения</param>
        /// <param name="Manager">Менеджер документа</param>
        /// <param name="allowNull">Допустимо ли пустое значение в поле</param>
        /// <param name="FieldCaption">Заголовок поля</param>
        /// <param name="toolTip">Всплывающая подсказка</param>
        /// <param name="caption1">Подпись под полем 1</param>
        /// <param name="caption2">Подпись под полем 2</param>
        /// <returns>Признак успешного завершения операции. False - операция прервана</returns>
        public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue, bool isFieldReadOnly, IDocumentManager Manager, bool allowNull, string FieldCaption, ToolTip toolTip, string caption1, string caption2)
        {
            // The base result is returned unchanged, but the value below is assigned whatever the
            // base returned.
            bool ret = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, toolTip, caption1, caption2);

            // onload_ is raised only while the field is assigned. That assignment can raise
            // data-changed and after-edit events through ChangeField.
            onload_ = true;

            // The "as" cast turns a field of any other type into null, which clears the picture
            // instead of throwing.
            Value = FieldValue as FieldImage;

            onload_ = false;

            return ret;
        }

        /// <summary>
        /// Устанавливает подсказку
        /// </summary>
        /// <param name="toolTip">Подсказка</param>
        /// <param name="labelToolTip">Описательная часть подсказки</param>
        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            // The text is attached to the picture box through this control's own tooltip; the
            // toolTip parameter is not used.
            this.toolTip.SetToolTip(pictureBoxValue, labelToolTip);
        }

        /// <summary>
        /// Поле, атрибутивы которого отображаются средствами данного виджета
        /// </summary>
        public FieldImage Value
        {
            // A direct cast, so reading Value throws InvalidCastException when FieldValue holds a
            // field of another type.
            get { return (FieldImage)FieldValue; }
            set
            {
                // The row comes from the field itself; a null field passes a null row and ends
                // with an empty picture.
                ChangeField(value, value == null ? null : value.ParentRow);
            }
        }

        /// <summary>
        /// Действия при изменении признака readonly для виджета
        /// </summary>
        public override void ReadOnlyChange()
        {
            // Full size and Save as stay enabled in read-only mode because they never change the
            // field.
            menuSelect.Enabled = menuClear.Enabled = menuPaste.Enabled = !IsFieldReadOnly;
        }

        private void buttonAction_Click(object sender, EventArgs e)
        {
            // Opens the menu with zero offset, at the button's top-left corner.
            contextMenuStripValue.Show(buttonAction, 0, 0);
        }

        private void menuSelect_Click(object sender, EventArgs e)
        {
            // Edits are vetoable: if a before-edit handler sets Cancel, the method returns before
            // the dialog opens.
            FieldCancelEventArgument CheckEvents = new FieldCancelEventArgument(FieldValue, Row, false);

            Rise_OnBeforeEdit(this, CheckEvents);
            if (CheckEvents.Cancel)
                return;

            if (openFileValue.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = openFileValue.FileName;
                try
                {
                    // The file is decoded first, so a file that is not an image throws here and
                    // the empty catch leaves the field and picture unchanged. The stored data is
                    // the file's raw bytes, not a re-encoding, so the field keeps the file's own
                    // format.
                    Image _image = Image.FromFile(FileName);
                    byte[] data = System.IO.File.ReadAllBytes(FileName);

                    pictureBoxValue.Image = _image;
                    Value.Value = data;

                    // These events are raised only when both reads succeed.
                    Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                    Rise_OnAfterEdit(this, new FieldEventArgument(FieldValue, Row));
                }
                catch
                {
                }

                // Runs after every confirmed dialog, including one whose load failed.
                ValidateFieldValue();
            }
        }

        private void LoadImageToPictureBox()
        {
        }

        private void menuClear_Click(object sender, EventArgs e)
        {
            FieldCancelEventArgument CheckEvents = new FieldCancelEventArgument(FieldValue, Row, false);

            Rise_OnBeforeEdit(this, CheckEvents);
            if (CheckEvents.Cancel)
                return;

            Value.Clear();
            pictureBoxValue.Image = null;
            ValidateFieldValue();

            Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
            Rise_OnAfterEdit(this, new FieldEventArgument(FieldValue, Row));
        }

        private void menuFullSize_Click(object sender, EventArgs e)
        {
            // The check state flips first, so the branch below acts on the new state.
            menuFullSize.Checked = !menuFullSize.Checked;
            if (menuFullSize.Checked == true)
            {
                // The current size is saved only when entering full size, and restored when
                // leaving it. Example: with a 300×200 picture box the control becomes 340×240, and
                // the next toggle returns it to the saved size.
                oldWeight = Size.Width;
                oldHeight = Size.Height;

                BorderStyle = BorderStyle.FixedSingle;
                Size = new Size(pictureBoxValue.Width + 40, pictureBoxValue.Height + 40);
                // The panel5 icon shows which state the next toggle will switch to.
                panel5.BackgroundImage = Properties.Resources.NormalSize_;
            }
            else
            {
                BorderStyle = BorderStyle.None;
                Size = new Size(oldWeight, oldHeight);
                panel5.BackgroundImage = Properties.Resources.FullSize_;
            }
        }
        void panel5_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the icon panel does the same as the menu item; the handler ignores
            // its sender.
            menuFullSize_Click(null, new EventArgs());
        }
        private void ManuSaveAs_Click(object sender, EventArgs e)
        {
            saveFileValue.AddExtension = true;
            saveFileValue.CheckPathExists = true;

            // With no picture shown there is nothing to save, and the dialog is not opened.
            if (pictureBoxValue.Image == null)
                return;

            // The decoded image's RawFormat selects the default extension and a one-entry filter.
            // A format matching none of the branches keeps the "bmp"/"BMP" defaults.
            Guid g = pictureBoxValue.Image.RawFormat.Guid;
            string ext = "";
            string filter = "bmp";
            string d_text = "BMP";

            if (g == ImageFormat.Jpeg.Guid)
            {
                filter = "jpg";
                d_text = "JPEG Image";
                ext = "." + filter;
            }
            else if (g == ImageFormat.Exif.Guid)
            {
                filter = "Exif";
                d_text = "Exif Image";
                ext += ", ." + filter;
            }
            else if (g == ImageFormat.Bmp.Guid)
            {
                filter = "bmp";
                d_text = "BMP Image";
                ext += ", ." + filter;
            }
            else if (g == ImageFormat.Emf.Guid)
            {
                filter = "emf";
                d_text = "EMF Image";
                ext += ", ." + filter;
            }
            else if (g == ImageFormat.Gif.Guid)
            {
                filter = "gif";
                d_text = "Gif Image";
                ext += ", ." + filter;
            }
            else if (g == ImageFormat.Icon.Guid)
            {
                filter = "ico";
                d_text = "Icon Image";
                ext += ", ." + filter;
            }
            else if (g == ImageFormat.Png.Guid)
            {
                filter = "png";
                d_text = "PNG Image";
                ext += ", ." + filter;
            }
            else if (g == ImageFormat.Tiff.Guid)
            {
                filter = "tif";
                d_text = "Tiff Image";
                ext += ", ." + filter;
            }
            else if (g == ImageFormat.Wmf.Guid)
            {
                filter = "wmf";
                d_text = "Wmf Image";
                ext += ", ." + filter;
            }

            saveFileValue.DefaultExt = filter;
            // Example: a PNG gives "PNG Image (*.png)|*.png" with default extension "png".
            saveFileValue.Filter = d_text + " (*." + filter + ")|*." + filter;

            if (saveFileValue.ShowDialog() == DialogResult.OK)
            {
                string file_name = saveFileValue.FileName;

                ImageFormat _format = ImageFormat.Jpeg;

                // The format is taken from the chosen name's suffix and defaults to JPEG. The
                // two-argument SaveToFile writes the field's stored bytes as they are, so this
                // format does not re-encode them.
                if (file_name.EndsWith("jpg", StringComparison.InvariantCultureIgnoreCase))
                {
                    _format = ImageFormat.Jpeg;
                }
                else if (file_name.EndsWith("bmp", StringComparison.InvariantCultureIgnoreCase))
                {
                    _format = ImageFormat.Bmp;
                }
                else if (file_name.EndsWith("Exif", StringComparison.InvariantCultureIgnoreCase))
                {
                    _format = ImageFormat.Exif;
                }
                else if (file_name.EndsWith("emf", StringComparison.InvariantCultureIgnoreCase))
                {
                    _format = ImageFormat.Emf;
                }
                else if (file_name.EndsWith("gif", StringComparison.InvariantCultureIgnoreCase))
                {
                    _format = ImageFormat.Gif;
                }
                else if (file_name.EndsWith("ico", StringComparison.InvariantCultureIgnoreCase))
                {
                    _format = ImageFormat.Icon;
                }
                else if (file_name.EndsWith("png", StringComparison.InvariantCultureIgnoreCase))
                {
                    _format = ImageFormat.Png;
                }
                else if (file_name.EndsWith("tif", StringComparison.InvariantCultureIgnoreCase))
                {
                    _format = ImageFormat.Tiff;
                }
                else if (file_name.EndsWith("wmf", StringComparison.InvariantCultureIgnoreCase))
                {
                    _format = ImageFormat.Wmf;
                }

                SaveToFile(file_name, _format);
            }
        }

        public bool SaveToFile(string fileName, ImageFormat format)
        {
            try
            {
                // A value that is not a byte array becomes null; WriteAllBytes then throws
                // ArgumentNullException, which is caught and reported as false.
                byte[] b = Value.Value as byte[];

                File.WriteAllBytes(fileName, b);
                return true;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Re-encodes an Image that the caller supplies, in the given format through GDI+. Any
        /// error goes to debug output and the method returns false.
        /// </summary>
        public bool SaveToFile(string fileName, Image image, ImageFormat format)
        {
            bool ret = true;
            try
            {
                image.Save(fileName, format);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Смена значения поля
        /// </summary>
        /// <param name="field">Новое значение поля</param>
        /// <param name="row_">Новая ссылка на запись</param>
        public override void ChangeField(IField field, IRow row_)
        {
            // The base update runs first; FieldValue is then set here as well.
            base.ChangeField(field, row_);

            bool isClear = true;

            FieldValue = field;

            if ( FieldValue != null )
            {
                try
                {
                    // A value that is not a byte array, or bytes that are not an image, throw into
                    // the empty catch. isClear then stays true and the picture is removed.
                    Byte[] b = (Byte[])((FieldImage)FieldValue).Value;

                    if (b != null)
                    {
                        // The stream is left open because an Image made by FromStream needs its
                        // stream for as long as the image lives.
                        MemoryStream _stream = new MemoryStream(b);
                        pictureBoxValue.Image = Image.FromStream(_stream);

                        // Raised on every load of non-null bytes, including the initial load from
                        // ControlInit.
                        Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                        Rise_OnAfterEdit(this, new FieldEventArgument(FieldValue, Row));

                        isClear = false;
                    }
                }
                catch
                {
                }
            }

            if (isClear)
            {
                // The picture is disposed before removal whenever the field is null, empty, or
                // cannot be decoded.
                if (pictureBoxValue.Image != null)
                {
                    pictureBoxValue.Image.Dispose();
                    pictureBoxValue.Image = null;
                }
            }
        }

        /// <summary>
        /// Обновление данных
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();

            // With no field there is nothing to show, so the picture and the menu button are both
            // hidden.
            if (FieldValue == null)
            {
                pictureBoxValue.Visible = false;
                buttonAction.Visible = false;
            }
            else
            {
                pictureBoxValue.Visible = true;
                buttonAction.Visible = true;

                Byte[] b = (Byte[])((FieldImage)FieldValue).Value;

                // Null bytes leave whatever image is already displayed.
                if (b != null)
                {
                    MemoryStream _stream = new MemoryStream(b);
                    try
                    {
                        pictureBoxValue.Image = Image.FromStream(_stream);
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            // Second attempt on the same stream, with embedded colour management
                            // and image-data validation turned off. If it also fails, only the
                            // first exception's message is written.
                            pictureBoxValue.Image = Image.FromStream(_stream, false, false);
                        }
                        catch
                        {
                            Debug.WriteLine(e.Message);
                        }
                    }
                }
            }

        }

		/// <summary>
		/// Флаг однозначно указывающий на режим разработки(необходим для нормального отображения в дизайнере)
		/// </summary>
		internal static bool DesignTimeMode { get; set; }

        private void Control__Click(object sender, EventArgs e)
        {
        }


        
        private void pictureBoxValue_Validated(object sender, EventArgs e)
        {
            // The picture box's validation events are forwarded to the base handlers, so the base
            // class's field validation covers this widget.
            FieldControlBase_Validated(sender, e);
        }

        private void pictureBoxValue_Validating(object sender, CancelEventArgs e)
        {
            FieldControlBase_Validating(sender, e);
        }

        protected override System.Resources.ResourceManager ResourceManager
        {
            // Menu texts are looked up in this control's own resource set, not in the base
            // class's.
            get { return FieldControlImage_ResourceManager.Instance; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            // Menu captions are re-applied only when interface localization is requested, using
            // each item's name as the resource key.
            if (localizeParameters.LocalizeInterface)
            {

                FDComponentResourceManager resources = new FDComponentResourceManager(ResourceManager);
                resources.ApplyResources(this.menuClear, "menuClear");
                resources.ApplyResources(this.menuFullSize, "menuFullSize");
                resources.ApplyResources(this.menuSaveAs, "menuSaveAs");
                resources.ApplyResources(this.menuSelect, "menuSelect");
                resources.ApplyResources(this.menuPaste, "menuPaste");
            }
        }

        private void menuPaste_Click(object sender, EventArgs e)
        {
            Image image = null;
            // If the clipboard holds no image, nothing happens and validation is skipped.
            if (Clipboard.ContainsImage())
            {
                try
                {
                    image = Clipboard.GetImage();
                    MemoryStream ms = new MemoryStream();
                    // The clipboard image is re-encoded as JPEG, so the field stores JPEG bytes
                    // whatever the source. Paste raises no before-edit event and so cannot be
                    // vetoed the way load and clear can.
                    image.Save(ms, ImageFormat.Jpeg);
                    byte[] data = ms.ToArray();

                    pictureBoxValue.Image = image;
                    Value.Value = data;

                    Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                    Rise_OnAfterEdit(this, new FieldEventArgument(FieldValue, Row));
                }
                catch
                {
                }

                ValidateFieldValue();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container owns the tooltip and menu, so disposing it releases them
            // before base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFullSize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonAction = new System.Windows.Forms.Button();
            this.openFileValue = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxValue = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.saveFileValue = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStripValue.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValue)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChild
            // 
            this.panelChild.Margin = new System.Windows.Forms.Padding(4);
            this.panelChild.Size = new System.Drawing.Size(548, 71);
            // 
            // contextMenuStripValue
            // 
            this.contextMenuStripValue.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSelect,
            this.menuClear,
            this.menuPaste,
            this.menuFullSize,
            this.menuSaveAs});
            this.contextMenuStripValue.Name = "contextMenuStripValue";
            this.contextMenuStripValue.ShowImageMargin = false;
            this.contextMenuStripValue.Size = new System.Drawing.Size(151, 162);
            // 
            // menuSelect
            // 
            this.menuSelect.Name = "menuSelect";
            this.menuSelect.Size = new System.Drawing.Size(150, 26);
            this.menuSelect.Text = "Select";
            this.menuSelect.Click += new System.EventHandler(this.menuSelect_Click);
            // 
            // menuClear
            // 
            this.menuClear.Name = "menuClear";
            this.menuClear.Size = new System.Drawing.Size(150, 26);
            this.menuClear.Text = "Clear";
            this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
            // 
            // menuPaste
            // 
            this.menuPaste.Name = "menuPaste";
            this.menuPaste.Size = new System.Drawing.Size(150, 26);
            this.menuPaste.Text = "Paste";
            this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
            // 
            // menuFullSize
            // 
            this.menuFullSize.Name = "menuFullSize";
            this.menuFullSize.Size = new System.Drawing.Size(150, 26);
            this.menuFullSize.Text = "Full size";
            this.menuFullSize.Click += new System.EventHandler(this.menuFullSize_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Name = "menuSaveAs";
            this.menuSaveAs.Size = new System.Drawing.Size(150, 26);
            this.menuSaveAs.Text = "Save as...";
            this.menuSaveAs.Click += new System.EventHandler(this.ManuSaveAs_Click);
            // 
            // buttonAction
            // 
            this.buttonAction.Location = new System.Drawing.Point(3, 0);
            this.buttonAction.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAction.Name = "buttonAction";
            this.buttonAction.Size = new System.Drawing.Size(29, 25);
            this.buttonAction.TabIndex = 4;
            this.buttonAction.Text = "..";
            this.buttonAction.UseVisualStyleBackColor = true;
            this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.CausesValidation = false;
            this.panel1.Controls.Add(this.pictureBoxValue);
            this.panel1.Location = new System.Drawing.Point(0, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(513, 67);
            this.panel1.TabIndex = 6;
            this.panel1.Click += new System.EventHandler(this.Control__Click);
            // 
            // pictureBoxValue
            // 
            this.pictureBoxValue.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxValue.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxValue.Name = "pictureBoxValue";
            this.pictureBoxValue.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxValue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxValue.TabIndex = 5;
            this.pictureBoxValue.TabStop = false;
            this.pictureBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.pictureBoxValue_Validating);
            this.pictureBoxValue.Validated += new System.EventHandler(this.pictureBoxValue_Validated);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 20);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(548, 71);
            this.panel2.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.buttonAction);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(513, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(35, 71);
            this.panel4.TabIndex = 1;
            this.panel4.Click += new System.EventHandler(this.Control__Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 45);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(35, 26);
            this.panel5.TabIndex = 5;
            this.panel5.DoubleClick += new System.EventHandler(this.panel5_DoubleClick);
            // 
            // FieldControlImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FieldControlImage";
            this.Size = new System.Drawing.Size(548, 91);
            this.Controls.SetChildIndex(this.panelChild, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.contextMenuStripValue.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValue)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion



	}
}
