using System;
using System.ComponentModel;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

namespace BELLERIA.GUI.Win.Journal
{
    /// <summary>
    /// Форма, используемая для отображения в контейнере одного из видов журнала (доска, список, сетка)
    /// </summary>
    public class DockContentForm : DockContent
	{
		#region Public Events
		/// <summary>
		/// Событие, возникающее при изменении размеров формы вызванных не стандартными механизмами
		/// </summary>
		public event EventHandler NonStdResizeEvent;
		#endregion

		#region Public Properties
		/// <summary>
		/// Признак, указывающий, что вложенный или родительский контейнер уже определены
		/// </summary>
		protected bool ParentHasBeenDetected = false;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Control m_watchedParent = null;

		#region Constructor
		public DockContentForm()
        {          

            InitializeComponent();
            // With HideOnClose false, closing the window closes the content instead of hiding it.
            HideOnClose = false;
			if (ParentForm != null)
			{
				ParentForm.Resize += new EventHandler(ParentForm_Resize);
			}
            // If Parent is still null here, the Resize handler calls CheckParent again later.
            CheckParent();
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// The flag makes this subscribe to Parent.Resize at most once. Repeated calls from the
		/// Resize handler would otherwise add duplicate handlers and raise the event several times
		/// per resize. The flag is never cleared, so only the first parent found is watched.
		/// </summary>
		protected void CheckParent()
		{
			if (ParentHasBeenDetected) return;
			if (Parent != null)
			{
				m_watchedParent = Parent;
				m_watchedParent.Resize += new EventHandler(Parent_Resize);
				ParentHasBeenDetected = true;
			}
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Обработчик события - контейнер был изменен нестандартным образом
		/// </summary>
		/// <param name="sender">Откуда пришло событие</param>
		/// <param name="e">Параметры вызова</param>
		private void Parent_Resize(object sender, EventArgs e)
		{
			Rise_NonSTDResize();
		}

		/// <summary>
		/// Обработчик события - контейнер был изменен нестандартным образом
		/// </summary>
		/// <param name="sender">Откуда пришло событие</param>
		/// <param name="e">Параметры вызова</param>
		private void ParentForm_Resize(object sender, EventArgs e)
		{
			Rise_NonSTDResize();
		}

		/// <summary>
		/// Обработчик события - произошло отображение формы
		/// </summary>
		/// <param name="sender">Вызвавший объект</param>
		/// <param name="e">Параметры события</param>
		private void DockContentForm_Shown(object sender, EventArgs e)
		{
			// Raising the event on Shown lets listeners lay out once the form is first displayed.
			Rise_NonSTDResize();
		}

		/// <summary>
		/// Обработчик события - изменились размеры формы
		/// </summary>
		/// <param name="sender">Вызвавший объект</param>
		/// <param name="e">Параметры события</param>
		private void DockContentForm_Resize(object sender, EventArgs e)
		{
			// While floating, Resize raises nothing and does not look for a parent, but
			// SizeChanged still raises. One docked resize can therefore raise the event twice, so
			// listeners must tolerate repeats.
			if (this.DockState != DockState.Float)
			{
				Rise_NonSTDResize();
				CheckParent();
			}
		}

		/// <summary>
		/// Обработчик события - изменились размеры формы
		/// </summary>
		/// <param name="sender">Вызвавший объект</param>
		/// <param name="e">Параметры события</param>
		private void DockContentForm_SizeChanged(object sender, EventArgs e)
		{
			Rise_NonSTDResize();
		}
		#endregion

		#region Public Properties
		private bool m_fixResize = true;
		/// <summary>
		/// Свойство. Задает необходимость воспроизведения исключений при перемещении разделителей на форме
		/// </summary>
		public bool FixResize
		{
			get { return m_fixResize; }
			set { m_fixResize = value; }
		}
		#endregion

		#region Protected and Private Methods
		private void AsyncOnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}

		/// <summary>
		/// The sender is always this form, with empty EventArgs. Nothing happens when no one has
		/// subscribed.
		/// </summary>
		protected void Rise_NonSTDResize()
		{
			if (NonStdResizeEvent != null)
			{
				NonStdResizeEvent(this, new EventArgs());
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing && (m_watchedParent != null))
			{
				m_watchedParent.Resize -= new EventHandler(Parent_Resize);
				m_watchedParent = null;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DockContentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Name = "DockContentForm";
			this.Text = "DockContentForm";
			this.Shown += new System.EventHandler(this.DockContentForm_Shown);
			this.SizeChanged += new System.EventHandler(this.DockContentForm_SizeChanged);
			this.Resize += new System.EventHandler(this.DockContentForm_Resize);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
