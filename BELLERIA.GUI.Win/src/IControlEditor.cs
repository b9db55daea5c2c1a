using System;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
	/// <summary>
	/// Редактор отображающего контрола, для работы с документом
	/// </summary>
    public interface IControlEditor
    {
        /// <summary>
        /// Иницилизация
        /// </summary>
        void Init(String settingsFile);
        /// <summary>
        /// Отредактировать
        /// </summary>
        DialogResult Edit(Control control);

        /// <summary>
        /// Returns the editor's current settings as a string, which LoadSettings should be able to
        /// read back.
        /// </summary>
        string GetSettings();

        /// <summary>
        /// Restores settings produced by GetSettings.
        /// </summary>
        void LoadSettings(string settings);

        /// <summary>
        /// The path given to Init; setting it later points the editor at another file.
        /// </summary>
        string SettingsFile 
        {
            get;
            set;
        }
    }
}
