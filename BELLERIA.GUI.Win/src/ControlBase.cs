/*
 * A WinForms user control base that keeps the GUI object manager given at construction, plus the
 * GUI manager, document manager and read-only flag supplied later through Init. Until Init runs,
 * GUIManager and Manager return null and ReadOnly is false. Localization requests come in through
 * Localize and go to the overridable doLocalize, while IControlLocalizable exposes the two culture
 * fields.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using BELLERIA.BLL;
using System.Drawing;
using System.Globalization;

namespace BELLERIA.GUI.Win
{
	public class ControlBase
		: UserControl, IDisposable, IControlLocalizable
	{
		public IGUIObjectManager GUIObjectManager
		{
			get
			{
				return guiObjectManager_;
			}
		}

		private IGUIObjectManager guiObjectManager_ = null;
		private IGUIManager guiManager = null;
		private IDocumentManager manager = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ControlBase() : this(null)
		{
		}

		/// <summary>
		/// Constructor for using GUIObject mechanism
		/// (see BELLERIA.GUI.Win.GUIObjectManager)
		/// </summary>
		public ControlBase(IGUIObjectManager guiObjectManager)
			: base()
		{
			guiObjectManager_ = guiObjectManager;
			InitializeComponent();
		}

		System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// IControl
			// 
			this.Name = "IControl";
			this.Size = new System.Drawing.Size(226, 102);
			this.ResumeLayout(false);

		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Browsable(false)]
		public IGUIManager GUIManager
		{
			get
			{
				return guiManager;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Browsable(false)]
		public IDocumentManager Manager
		{
			get
			{
				return manager;
			}
		}

		private bool readOnly_ = false;

		/// <summary>
		/// Entry point for editable controls: it passes false, so ReadOnly ends up false, and
		/// derived classes may override it to add their own setup.
		/// </summary>
		public virtual void Init(IGUIManager guiManager, IDocumentManager manager)
		{
			Init(guiManager, manager, false);
		}

		public void Init(IGUIManager guiManager, IDocumentManager manager, bool ReadOnly)
		{
			this.manager = manager;
			this.guiManager = guiManager;
			readOnly_ = ReadOnly;
		}

		public bool ReadOnly
		{
			get
			{
				return readOnly_;
			}
		}

		/// <summary>
		/// Runs when the control is disposed through an IDisposable reference: it drops the manager
		/// references first, then the inherited Dispose() releases components through
		/// Dispose(true).
		/// </summary>
		void IDisposable.Dispose()
		{
			guiManager = null;
			manager = null;
			Dispose();
		}

		internal static bool DesignTimeMode { get; set; }

		// Локализация
		protected CultureInfo currentDataBaseCulture_;
		protected CultureInfo currentInterfaceCulture_;

		// Открытый метод локализации - проксирует вызов защищенному методу doLocalize
		public void Localize(LocalizeParameters localizeParameters)
		{
			doLocalize(localizeParameters);
		}

		/// <summary>
		/// Empty by default, so a subclass overrides it only when it has text to localize.
		/// </summary>
		protected virtual void doLocalize(LocalizeParameters localizeParameters)
		{
			// По умолчанию ничего не выполняется - избавит overrid'ы в методах потомках 
		}

		#region IControlLocalizable Members

		/// <summary>
		/// Returns the protected field as is; it stays null unless a subclass assigns it.
		/// </summary>
		CultureInfo IControlLocalizable.CurrentDataBaseCulture
		{
			get { return currentDataBaseCulture_; }
		}

		CultureInfo IControlLocalizable.CurrentInterfaceCulture
		{
			get
			{
				return currentInterfaceCulture_;
			}
		}

		#endregion
	}
}
