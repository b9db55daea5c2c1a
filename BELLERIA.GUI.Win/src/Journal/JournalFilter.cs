using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using BELLERIA;

namespace BELLERIA.GUI.Win.Journal
{
    /// <summary>
    /// The filter of a journal, as its JournalManager puts it into the parameter container. It
    /// creates the JournalFilterForm of the journal assembly that creates it and passes the
    /// IGUIFilter2 calls on to it; JournalControl docks that form through DirectFilterForm.
    /// </summary>
    public class JournalFilter : IGUIFilter2
    {
        private const string FILTER_FORM_NAME = "JournalFilterForm";

        private readonly Assembly journalAssembly_;
        private IGUIFilter2 filterForm_ = null;
        private IFDFilter filter_ = null;

        public event EventHandler OnClose;
        public event EventHandler OnCancel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JournalFilter()
        {
            journalAssembly_ = Assembly.GetCallingAssembly();
        }

        /// <summary>The culture the journal's form was opened under.</summary>
        public System.Globalization.CultureInfo CurrentApplicationCulture { get; set; }

        /// <summary>
        /// The journal's own filter form; null when the journal has none.
        /// </summary>
        public IGUIFilter2 DirectFilterForm
        {
            get { return filterForm_; }
        }

        public IFDFilter Filter
        {
            get { return filterForm_ != null ? filterForm_.Filter : filter_; }
            set
            {
                filter_ = value;
                if (filterForm_ != null) filterForm_.Filter = value;
            }
        }

        /// <summary>
        /// Creates the journal's filter form once and initialises it with the journal parameters.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            if (filterForm_ == null)
            {
                Type formType = findFormType();
                if (formType == null) return;
                filterForm_ = (IGUIFilter2)Activator.CreateInstance(formType);
                filterForm_.OnClose += filterForm_OnClose;
                filterForm_.OnCancel += filterForm_OnCancel;
                if (filter_ != null) filterForm_.Filter = filter_;
            }
            filterForm_.Init(journalParametersContainer);
        }

        /// <summary>
        /// Shows the filter form as a dialog; without one there is nothing to choose.
        /// </summary>
        public DialogResult ShowFilterDialog()
        {
            Form form = filterForm_ as Form;
            if (form == null) return DialogResult.Cancel;
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK) filter_ = filterForm_.Filter;
            return result;
        }

        private Type findFormType()
        {
            Type found = null;
            foreach (Type type in journalAssembly_.GetTypes())
            {
                if (type.Name != FILTER_FORM_NAME || type.IsAbstract || !typeof(IGUIFilter2).IsAssignableFrom(type)) continue;
                if (type.GetConstructor(Type.EmptyTypes) == null) continue;
                found = type;
                break;
            }
            return found;
        }

        private void filterForm_OnClose(object sender, EventArgs e)
        {
            filter_ = filterForm_.Filter;
            if (OnClose != null) OnClose(this, e);
        }

        private void filterForm_OnCancel(object sender, EventArgs e)
        {
            if (OnCancel != null) OnCancel(this, e);
        }
    }
}
