/*
 * A WinForms editor for a FieldFile document field: a read-only text box shows the stored file
 * name, and the ".." button opens a menu to pick a file into the field, open a temporary copy with
 * the shell, save a copy elsewhere, or clear the field. Opening writes the copy into a
 * per-document temp folder and watches it, so each write to that copy marks the field changed and
 * raises the change events. Edits go through the base class events: a cancellable before-edit,
 * then data-changed and after-edit. The onload_ flag is raised around programmatic loads so text
 * updates do not count as user edits, and clearAll removes the temp copy when the control is
 * disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Common;
using System.IO;
using System.Diagnostics;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using System.Resources;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.Fields
{
	/// <summary>
	/// Поле с файлом.
	/// </summary>
	public partial class FieldControlFile : FieldControlBase
	{
		internal static bool DesignTimeMode { get; set; }

		/// <summary>
		/// Temp folder and file of the last successful Open, kept so clearAll can delete them;
		/// empty strings mean there is nothing to clean up.
		/// </summary>
		protected string unloaded_path_dir;
		protected string unloaded_path_file;

		/// <summary>
		/// Конструктор.
		/// </summary>
		public FieldControlFile() : this(null)
		{
		}

		/// <summary>
		/// Watches the temp copy made by the latest Open; it is replaced on each Open and disposed
		/// with the control.
		/// </summary>
		protected FileSystemWatcher fileWatcher = null;

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="manager"></param>
		public FieldControlFile(IGUIObjectManager manager)
			: base(manager)
		{
			fileWatcher = null;
			unloaded_path_dir = string.Empty;
			unloaded_path_file = string.Empty;
			InitializeComponent();
			// The watcher is released when the control is disposed, so no change events arrive
			// after that.
			this.Disposed += (s, ev) => { if (fileWatcher != null) fileWatcher.Dispose(); fileWatcher = null; };
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
		}

		/// <summary>
		/// Deletes the temp copy left by Open, then its folder if no files remain in it. The
		/// opening program may still hold the file, so it tries up to 10 times with a 200 ms pause
		/// between tries, blocking for about 2 s at worst. Exceptions are swallowed, and the paths
		/// are cleared only after a try succeeds.
		/// </summary>
		protected void clearAll()
		{
            if (!String.IsNullOrWhiteSpace(unloaded_path_dir) && !String.IsNullOrWhiteSpace(unloaded_path_file))
            {
                bool done = false;
                for (int i = 0; i < 10; i++)
                {
                    try
                    {
                        File.Delete(unloaded_path_file);
                        if (Directory.GetFiles(unloaded_path_dir).LongLength <= 0)
                        {
                            Directory.Delete(unloaded_path_dir);
                        }
                        unloaded_path_file = string.Empty;
                        unloaded_path_dir = string.Empty;
                        done = true;
                    }
                    catch
                    {
                    }
                    if (done) break;
                    System.Threading.Thread.Sleep(200);
                }
            }
		}

		protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
		{
			// The tooltip goes on the value text box through this control's own ToolTip component.
			this.toolTip.SetToolTip(this.textBoxValue, labelToolTip);
		}

        public override bool ControlInit(IGUIManager guiManager, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField FieldValue, bool isFieldReadOnly,
            BELLERIA.BLL.IDocumentManager Manager, bool allowNull, string FieldCaption, ToolTip toolTip, string caption1, string caption2)
		{
            Boolean result = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, toolTip, caption1, caption2);
            // onload_ is set so the text change caused by assigning Value does not raise
            // data-changed or after-edit events.
            this.onload_ = true;
            this.Value = FieldValue as FieldFile;
            this.onload_ = false;
			return result;
		}

		/// <summary>
		/// Получить/установить поле.
		/// </summary>
		public FieldFile Value
		{
			get
			{
				return (FieldFile)this.FieldValue;
			}
			set
			{
				this.FieldValue = value;
				// Assigning null leaves the previous text in the box.
				if (FieldValue != null)
				{
					this.textBoxValue.Text = ((FieldFile)this.FieldValue).FileName;
				}
			}
		}

		public override void ReadOnlyChange()
		{
			// Open and Save as stay enabled in read-only mode because they do not change the
			// field.
			this.menuSelect.Enabled = this.menuClear.Enabled = !this.IsFieldReadOnly;
		}

		private void buttonAction_Click(object sender, EventArgs e)
		{
			this.contextMenuStripValue.Show(this.buttonAction, 0, 0);
		}

		private void menuSelect_Click(object sender, EventArgs e)
		{
			// Событие перед редактированием поля.
			FieldCancelEventArgument argument = new FieldCancelEventArgument(this.FieldValue, this.Row, false);
			this.Rise_OnBeforeEdit(this, argument);
			// A before-edit handler can veto the selection before any dialog is shown.
			if (argument.Cancel) return;

            if (this.openFileValue.ShowDialog(this) == DialogResult.OK)
            {
                String fileName = this.openFileValue.FileName;
                // The field stores the full path, but the text box shows only the name after the
                // last separator.
                Value.Value = this.openFileValue.FileName;
                this.ValidateFieldValue();
                // For "C:\docs\a.pdf" the last separator is at index 7, so the substring starts at
                // 8 and gives "a.pdf"; with no separator, -1 + 1 gives index 0 and the whole
                // string.
                this.textBoxValue.Text = fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar.ToString()) + Path.DirectorySeparatorChar.ToString().Length);
                this.Rise_OnDataChanged(this, new FieldEventArgument(this.FieldValue, this.Row));
                // Событие после редактирования поля.
                this.Rise_OnAfterEdit(this, new FieldEventArgument(this.FieldValue, this.Row));
            }
		}

		private void menuOpen_Click(object sender, EventArgs e)
		{
            if (String.IsNullOrWhiteSpace(Value.FileName)) return;
            String fileName = Path.GetFileName(Value.FileName);
            // Empty names, ".", and ".." are rejected so the copy cannot resolve to the folder
            // itself or to its parent.
            if (String.IsNullOrWhiteSpace(fileName) || fileName == "." || fileName == "..") return;
            // The session temp path is used, or the application start folder if that is blank. A
            // trailing separator is added so that later concatenation forms valid paths.
            String folder = this.Manager.SessionInfo.PathTemp;
            if (String.IsNullOrWhiteSpace(folder))
            {
                folder = Application.StartupPath;
            }
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString())) folder += Path.DirectorySeparatorChar.ToString();
            try
            {
                // A subfolder named "_card_" plus the document ID is used, e.g.
                // "C:\tmp\_card_42\a.pdf". If creating it throws, the open is abandoned.
                Directory.CreateDirectory(folder + "_card_" + this.Row.DocumentID.ToString());
                if (Directory.Exists(folder + "_card_" + this.Row.DocumentID.ToString()))
                {
                    folder += "_card_" + this.Row.DocumentID.ToString() + Path.DirectorySeparatorChar.ToString();
                }
            }
            catch
            {
                return;
            }
            String folderReal = folder;

            folder += fileName;
            String fullFolder = Path.GetFullPath(folderReal);
            String fullFile = Path.GetFullPath(folder);
            // After full-path resolution, the file must sit directly inside the chosen folder;
            // otherwise nothing is written.
            if (!fullFile.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase)
                || !String.Equals(Path.GetDirectoryName(fullFile).TrimEnd(Path.DirectorySeparatorChar), fullFolder.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            // If SaveFile fails but the file already exists, it is reported as busy, for example
            // still held by an application opened earlier.
            if (Value.SaveFile(folder, true))
            {
                if (fileWatcher != null) fileWatcher.Dispose();
                fileWatcher = new FileSystemWatcher(folderReal);
                // Watcher events are marshalled to the UI thread through this control, and only
                // last-write changes to this one file name are reported.
                fileWatcher.SynchronizingObject = this;
                fileWatcher.Filter = fileName;
                fileWatcher.IncludeSubdirectories = false;
                fileWatcher.NotifyFilter = NotifyFilters.LastWrite;
                fileWatcher.Changed += fileWatcher_Changed;
                fileWatcher.EnableRaisingEvents = true;
                Process.Start(new ProcessStartInfo(folder) { UseShellExecute = true });
                // Recorded only after the copy is written and launched, so clearAll knows what to
                // delete.
                unloaded_path_dir = folderReal;
                unloaded_path_file = folder;
            }
            else if (File.Exists(folder))
                MessageBox.Show(Resources.FD.GUI.Win.FieldControlFile.Resource.FILE_BUSY);

		}

        /// <summary>
        /// Each write to the open temp copy marks the field changed and raises the field's own
        /// change event, then the control's data-changed and after-edit events. No before-edit
        /// event is raised, so these changes cannot be vetoed.
        /// </summary>
        void fileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            this.Value.Changed = true;
            this.Value.Rise_OnChange((BELLERIA.BLL.Document.IField)this.Value, new FieldArgs(((BELLERIA.BLL.Fields.FieldBase)this.Value).ParentRow, (BELLERIA.BLL.Document.IField)this.Value));
            this.Rise_OnDataChanged(this, new FieldEventArgument(this.FieldValue, this.Row));
            // Событие после редактирования поля.
            this.Rise_OnAfterEdit(this, new FieldEventArgument(this.FieldValue, this.Row));
        }

		private void menuClear_Click(object sender, EventArgs e)
		{
			// Событие перед редактированием поля.
			FieldCancelEventArgument argument = new FieldCancelEventArgument(this.FieldValue, this.Row, false);
			this.Rise_OnBeforeEdit(this, argument);
			if (argument.Cancel) return;
			this.Value.Clear();
			this.textBoxValue.Text = String.Empty;
			this.ValidateFieldValue();
			this.Rise_OnDataChanged(this, new FieldEventArgument(this.FieldValue, this.Row));
			// Событие после редактирования поля.
			this.Rise_OnAfterEdit(this, new FieldEventArgument(this.FieldValue, this.Row));
		}

		private void textBoxValue_TextChanged(object sender, EventArgs e)
		{
			// Events are raised only after initialisation and outside programmatic loads.
			if (inited_ && !onload_)
			{
				this.Rise_OnDataChanged(this, new FieldEventArgument(this.FieldValue, this.Row));
				// Событие после редактирования поля.
				this.Rise_OnAfterEdit(this, new FieldEventArgument(this.FieldValue, this.Row));
			}
		}

		private void menuSaveAs_Click(object sender, EventArgs e)
		{
            if (String.IsNullOrWhiteSpace(Value.FileName)) return;
            // The dialog starts with the stored file name; the result of SaveFile is not checked.
            this.saveFileDialogValue.FileName = Value.FileName;
            if (this.saveFileDialogValue.ShowDialog(this) == DialogResult.OK)
            {
                String folder = this.saveFileDialogValue.FileName;
                Value.SaveFile(folder, true);
            }
		}

		public override void ChangeField(BELLERIA.BLL.Document.IField field, BELLERIA.BLL.Document.IRow row_)
		{
			base.ChangeField(field, row_);
			// onload_ keeps the refresh from being treated as a user edit.
			onload_ = true;
			this.RefreshData();
			onload_ = false;
		}

		/// <summary>
		/// Обновить данные.
		/// </summary>
		public override void RefreshData()
		{
			base.RefreshData();
			// With no field bound, the value box is hidden instead of showing stale text.
			if (FieldValue == null)
			{
				this.textBoxValue.Visible = false;
			}
			else
			{
				this.textBoxValue.Visible = true;
				this.textBoxValue.Text = ((FieldFile)this.FieldValue).FileName;
			}
		}

		private void textBoxValue_Validated(object sender, EventArgs e)
		{
			base.FieldControlBase_Validated(sender, e);
		}

		private void textBoxValue_Validating(object sender, CancelEventArgs e)
		{
			base.FieldControlBase_Validating(sender, e);
		}

		private void textBoxValue_Leave(object sender, EventArgs e)
		{
			base.FieldControlBase_Leave(sender, e);
		}

		protected override System.Resources.ResourceManager ResourceManager
		{
			get
			{
				return FieldControlFile_ResourceManager.Instance;
			}
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			// Menu texts are reloaded from this control's resources only when interface
			// localisation is requested, using the menu item names as resource keys.
			if (localizeParameters.LocalizeInterface)
			{
				FDComponentResourceManager resources = new FDComponentResourceManager(this.ResourceManager);
				resources.ApplyResources(this.menuClear, "menuClear");
				resources.ApplyResources(this.menuOpen, "menuOpen");
				resources.ApplyResources(this.menuSelect, "menuSelect");
				resources.ApplyResources(this.menuSaveAs, "menuSaveAs");
			}
		}
	}
}
