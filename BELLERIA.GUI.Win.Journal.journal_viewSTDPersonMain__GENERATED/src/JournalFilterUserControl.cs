/*
 * Hosts a scrollable filter panel whose field layout is restored from a settings file and can be
 * edited in the layout designer. Init stores the journal parameters container and then applies the
 * settings file named by that container to the panel, but only while no field controls are
 * registered. The field controls are matched by their control names. DesignFilter opens the
 * designer on the same panel, and localization applies this control's resources to itself.
 */
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;


namespace  BELLERIA.GUI.Win.Journal.journal_viewSTDPersonMain__GENERATED
{

	public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
	{
		private System.Windows.Forms.Panel panelFilter;

		public IFDFilter Filter
		{
			get { return filter_; }
			set { filter_ = value; }
		}

		/// <summary>
		/// Public and mutable. FieldHashTable copies it on first read, so controls added afterwards
		/// are not in the table.
		/// </summary>
		public List<IFieldControl> Field_controls = new List<IFieldControl> ();

		#region FDJournalParametersContainer journalParametersContainer_

		private IFDJournalParametersContainer journalParametersContainer_ = null;

		#endregion

		protected IFDFilter filter_ = null;
		/// <summary>
		/// Cache for SettingsFileName. It stays empty until the getter finds a non-blank path in
		/// the container.
		/// </summary>
		protected string settingsFileName_ = string.Empty;


		public JournalFilterUserControl()
		{
			InitializeComponent();
			// Localization runs only after InitializeComponent, so doLocalize applies resources to
			// a fully built control.
			Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}

		public string SettingsFileName
		{
			get
			{
				// Before Init there is no container, so the empty path is returned and nothing is
				// cached.
				if (journalParametersContainer_ == null) return string.Empty;
				if (!string.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;

				// A blank value from the container is stored but not treated as cached, so the
				// next read asks the container again.
				settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
				return settingsFileName_;
			}
		}

		private System.Collections.Hashtable fieldHashTable_ = null;

		public System.Collections.Hashtable FieldHashTable
		{
			get
			{
				if (fieldHashTable_ != null) return fieldHashTable_;

				// Built once and then reused. Hashtable.Add throws ArgumentException on a
				// duplicate control name. Each entry must be a Control deriving from
				// FieldControlBase, or the cast fails.
				fieldHashTable_ = new Hashtable();

				foreach (IFieldControl p in Field_controls)
				{
					fieldHashTable_.Add((p as Control).Name, (FieldControlBase)p);
				}
				return fieldHashTable_;
			}
		}


		#region Методы работы с настоечным файлом

		public void DesignFilter(string file_name)
		{
			DesignFilter(file_name, null);
		}

		public void DesignFilter(string file_name, System.Collections.Generic.Dictionary<string, System.Drawing.Icon> icons)
		{
			//Основная панель формы-контейнера, панель фильтрации
			System.Windows.Forms.Panel sourcePanel = this.panelFilter;
			// When the filter panel is hidden, the call does nothing.
			if (this.panelFilter.Visible)
			{
				bool buttonSaveAndCloseVisible = false;
				LayoutFormProviderProperties p = new LayoutFormProviderProperties();
				p.sourceControl = sourcePanel;
				p.fileNameProperties = file_name;
				p.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;
				p.allIconList = icons;
				// An empty table is passed, so the designer gets no controls marked as handled by
				// hand.
				p.controlsHandOperated = new Hashtable();
				LayoutFormProvider.Edit(p);
			}
		}

		#endregion

        #region Init
		public void Init(IFDJournalParametersContainer journalParametersContainer)
		{
			journalParametersContainer_ = journalParametersContainer;
			InitFields();
		}

		private void InitFields()
		{
			var manager = journalParametersContainer_.DocumentManager;

			ResourceManager resources = new ResourceManager(typeof(JournalFilterUserControl));

			// Settings are applied only when no field controls are registered yet. If any are
			// present, the file is not read.
			if (Field_controls != null && Field_controls.Count > 0) return;

			FormSettingsSetFromFile(SettingsFileName);
		}

		private bool FormSettingsSetFromFile(string fileName)
		{
			bool Applied = false;

			// File.Exists returns false for an empty path, so before a settings file is known
			// nothing is read and false is returned.
			if (File.Exists(fileName))
			{
				// Any failure while reading, parsing or applying the file is swallowed and leaves
				// the result false.
				try
				{
					string text = File.ReadAllText(fileName);
					ControlSettingsCollection cols = ControlSettingsCollection.LoadSettings(text);
					if (cols != null)
					{
						if (cols is ControlSettingsCollection)
						{
							ControlSettingsCollection tcontrols = cols as ControlSettingsCollection;
							// Writes the stored settings onto the panel's controls, matching them
							// through FieldHashTable.
							tcontrols.ControlSettingsCollectionWrite(tcontrols, panelFilter, FieldHashTable);
							Applied = true;
						}
					}
				}
				catch { }
			}

			return Applied;
		}

		#endregion

		/// <summary>
		/// Локализует содержимое визуальных компонент формы и всех её дочерних элементов.
		/// </summary>		
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Only interface localization is handled here. Resources are applied to the control
			// itself under the designer's "$this" key.
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
				manager.ApplyResources(this, "$this");
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components=null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelFilter = new System.Windows.Forms.Panel();
			this.panelFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelFilter
			// 
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFilter.Location = new System.Drawing.Point(0, 0);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(623, 372);
			this.panelFilter.TabIndex = 1;
			this.panelFilter.AutoScroll = true;
			this.panelFilter.Name = "panelFilter";
			// 
			// JournalFilterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(623, 438);
			this.Controls.Add(this.panelFilter);
			this.Name = "JournalFilterForm";
			this.panelFilter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
