/*
 * Edits the default value of a row-reference field, using the row editor's resources, and stores
 * the chosen reference as the string produced by ToComplexBase64String.
 */
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.GUI.Win.Fields
{
    public partial class FieldControlRow_DefaultValue : FieldControlBase_DefaultValue
    {
        public FieldControlRow_DefaultValue()
        {


            InitializeComponent();

            //Localize control (if localize parameters are correct its will be translate).
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, true, true));
        }
        /// <summary>
        /// Writes only when a default field exists and the editor is visible; otherwise
        /// FieldDefault keeps its previous value.
        /// </summary>
        protected override void setResult()
        {
            if (FieldDefault != null && FieldControl.Visible)
            {
                IRowInfo RowInfo = ((FieldRow)FieldControl.FieldValue).RowInfo;
                string result = RowInfo.ToComplexBase64String();
                FieldDefault.Value = result;
            }
        }

        protected override System.Resources.ResourceManager ResourceManager
        {
            get { return BELLERIA.Common.ResourceManager.FieldControlRow_ResourceManager.Instance; }
        }
    }
}
