/*
 * Shows a read-only text value copied from a field of another row, which XML settings in XmlValue
 * pick out. ControlInit runs the base setup and then LoadChildData. LoadChildData reads the
 * settings and picks the source document, which is the row's own or one linked through a GalbeTec
 * field. It then takes the named piece, may narrow it with a temporary filter, and copies the
 * named field of the first matching row into FieldValue. Once a piece is found, its change event
 * and RefreshData both reload the value, while the inherited onload_ flag stops a load from
 * starting another one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BELLERIA.GUI.Win;

using System.Xml;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Fields
{
	/// <summary>
	///Child field: entry field that loads its value from a column of another row
	/// </summary>
	public class FieldControlChildField : FieldControlMemo
	{
		private string ExternalControlName_=string.Empty;
		public string ExternalControlName
		{
            get {return ExternalControlName_;}
            set {ExternalControlName_=value;}
        }

		/// <summary>
		/// XML settings: a ChildField root whose child elements DocumentReference, PieceName,
		/// FilterField, FilterOperand, FilterValue, FilterField2, FilterOperand2, FilterValue2 and
		/// FieldName drive LoadChildData; an empty or whitespace value means nothing is loaded.
		/// </summary>
		private string xmlValue_=string.Empty;
		public string XmlValue
		{
            get {return xmlValue_;}
            set {xmlValue_=value;}
        }

        /// <summary>
        /// A new settings object of the string control kind is built on each read.
        /// </summary>
        protected override ControlSettings getControlSettings
        {
            get 
            {
                return new FieldControlString_ControlSettings();
            }
        }



		/// <summary>
		/// Set once the piece's change handler is attached, so later reloads do not attach it again
		/// and the handler does not run several times for one change.
		/// </summary>
		private bool childFieldValueToEvent=false;
		/// <summary>
		/// Needed Designer variable
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Call this constructor if you are using this control without GUIManager
        /// </summary>
        public FieldControlChildField() : this((IGUIObjectManager)null)
        {
            this.AllowRefresh = true;
        }

		/// <summary>
		/// Default CTOR
		/// </summary>
		public FieldControlChildField(IGUIObjectManager manager):base(manager)
		{
			InitializeComponent();

            this.AllowRefresh = true;
		}

		/// <summary>
		/// Initializing control
		/// </summary>
        /// <param name="guiManager">GUI Manager</param>
		/// <param name="row">row</param>
		/// <param name="FieldValue">FieldValue</param>
		/// <param name="isFieldReadOnly">Is control read only </param>
		/// <param name="Manager">Manager</param>
		/// <param name="allowNull">Does is allow null value</param>
		/// <param name="FieldCaption">FieldCaption</param>
		/// <returns>Initializing status</returns>
        public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue, bool isFieldReadOnly, 
            IDocumentManager Manager, bool allowNull, string FieldCaption, ToolTip toolTip, string caption1, string caption2)
		{
            // LoadChildData reads Row and FieldValue, so it runs after the base setup; the base
            // result is returned as is, whatever loading does.
            bool retval = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, toolTip, caption1, caption2);
			LoadChildData();
			return retval;
		}

		private void LoadChildData()
		{
            // The previous flag value is kept and put back at the end, so a nested call leaves the
            // outer load's guard in place; while the flag is true, RefreshData and the change
            // handlers skip reloading.
            bool oldonload_ = onload_;
            onload_ = true;
            if (!string.IsNullOrWhiteSpace(this.XmlValue) && this.Row != null)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external references in the XML are not fetched during
                    // loading.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(this.XmlValue);

                    string strDocumentReference=string.Empty;
                    string strPieceName=string.Empty;
                    string strFilterField=string.Empty;
                    string strFilterOperand =string.Empty;
                    string strFilterValue=string.Empty;
                    string strFilterField2 =string.Empty;
                    string strFilterOperand2 =string.Empty;
                    string strFilterValue2=string.Empty;
                    string strFieldName =string.Empty;

                    IRowCollection collection=null;
                    IRow row=null;

                    // Settings are read only when the first node is the ChildField element; any
                    // other first node, an XML declaration included, leaves every setting empty,
                    // so nothing is copied.
                    if (xmlDoc.ChildNodes[0].Name == "ChildField")
                    {
                        foreach (XmlNode node in xmlDoc.ChildNodes[0].ChildNodes)
                        {
                            // DocumentReference is tested on its own, outside the else-if chain
                            // that follows; either way, a node name matches at most one setting.
                            if (node.Name == "DocumentReference")
                                strDocumentReference=node.InnerText;

                            if (node.Name == "PieceName")
                                strPieceName=node.InnerText;
                            else if (node.Name == "FilterField")
                                strFilterField=node.InnerText;
                            else if (node.Name == "FilterOperand")
                                strFilterOperand = node.InnerText;
                            else if (node.Name == "FilterValue")
                                strFilterValue=node.InnerText;
                            else if (node.Name == "FilterField2")
                                strFilterField2 = node.InnerText;
                            else if (node.Name == "FilterOperand2")
                                strFilterOperand2 = node.InnerText;
                            else if (node.Name == "FilterValue2")
                                strFilterValue2=node.InnerText;
                            else if (node.Name == "FieldName")
                                strFieldName = node.InnerText;
                        }
                    }

                    BELLERIA.BLL.Document.Document document=this.Row.Document as BELLERIA.BLL.Document.Document;

                    // DocumentReference names a field of this row. Only a GalbeTec field
                    // switches the source to its linked document; otherwise the row's own document
                    // is used.
                    if (!string.IsNullOrWhiteSpace(strDocumentReference))
                    {
                        IField field = this.Row.FieldByName(strDocumentReference);
                        if (field != null && field is BELLERIA.BLL.Fields.GalbeTec)
                            document = (BELLERIA.BLL.Document.Document)(field as BELLERIA.BLL.Fields.GalbeTec).Value;
                    }
                
                    if (!string.IsNullOrWhiteSpace(strPieceName) && document != null)
                    {
                        // A missing or empty piece skips filtering and copying, but a non-null
                        // collection is still subscribed to further down.
                        collection=((PieceCollection)document).PieceByKey(strPieceName);

                        if (collection != null && collection.Count > 0)
                        {

                            BELLERIA.IFDFilter filter = null;

                            // Example: with FilterField2 set, both conditions are joined with AND,
                            // even when the first field is empty; with only FilterField "Code" and
                            // FilterValue "A", a simple filter on Code is built; with FilterValue
                            // empty, no filter is used and the first row of the whole piece is
                            // taken.
                            if (!string.IsNullOrWhiteSpace(strFilterField2))
                            {
                                filter = FilterHelper.CreateFilterGroup(BELLERIA.BLL.FDFilterGroup_operand.AND
                                            , new string[] { strFilterField, strFilterField2 }
                                            , new BELLERIA.BLL.FDFilter_operand[] { FilterHelper.CreateFilterOperand(strFilterOperand), FilterHelper.CreateFilterOperand(strFilterOperand2) }
                                            , new object[] { FilterHelper.CreateFilterValue(strFilterValue), FilterHelper.CreateFilterValue(strFilterValue2) });
                            }
                            else
                            {
                                if (!string.IsNullOrWhiteSpace(strFilterField) && !string.IsNullOrWhiteSpace(strFilterValue))
                                {
                                    filter = FilterHelper.CreateSimpleFilter(strFilterField, FilterHelper.CreateFilterOperand(strFilterOperand), FilterHelper.CreateFilterValue(strFilterValue));
                                }
                            }

                            // Kept so the piece's own filter can be restored once the value has
                            // been read.
                            BELLERIA.IFDFilter oldFilter = collection.Filter;

                            if (filter != null)
                            {
                                collection.Filter = filter;
                                collection.ApplyFilter();
                            }

                            IField field = null;
                            // Filtering can leave no rows; then nothing is copied and the control
                            // keeps its current value and read-only state.
                            if (collection.Count > 0)
                            {
                                row = collection[0];
                                field = row.FieldByName(strFieldName);
                            }

                            if (field != null)
                            {
                                // Enum fields give their text, date fields their string form and
                                // any other field its raw value; each is assigned only when its
                                // string form differs from the current one, so an unchanged value
                                // is not written again.
                                if (field is BELLERIA.BLL.Fields.FieldEnum)
                                {
                                    if (!this.FieldValue.ToString().Equals((field as BELLERIA.BLL.Fields.FieldEnum).ValueText))
                                        this.FieldValue.AssignValue((field as BELLERIA.BLL.Fields.FieldEnum).ValueText);
                                }
                                else if (field is BELLERIA.BLL.Fields.FieldDateTime && !this.FieldValue.ToString().Equals(field.FieldValue.ToString()))
                                {
                                    this.FieldValue.AssignValue(field.FieldValue.ToString());
                                }
                                else if (!this.FieldValue.ToString().Equals(field.FieldValue.ToString())) this.FieldValue.AssignValue(field.FieldValue);

                                // RefreshData does not reload here because onload_ is true; the
                                // control turns read-only once a source field has been found.
                                RefreshData();
                                this.IsFieldReadOnly = true;
                            }

                            // The previous filter is put back whenever a temporary filter was applied.
                            if (filter != null)
                            {
                                collection.Filter = oldFilter;
                                collection.ApplyFilter();
                            }
                        }
                    }

                    // Only the collection found by the first lookup that returns one is watched; a
                    // later load that finds another piece does not subscribe to it.
                    if (!childFieldValueToEvent)
                    {
                        if (collection != null)
                        {
                            (collection as RowCollection).OnChange += new BELLERIA.BLL.Document.Events.RowCollectionEvent(RowsTemplate_OnChange);
                            childFieldValueToEvent = true;
                        }
                    }
                }
                catch(Exception ex)
                {
                    // Any failure, such as malformed XML or a failed cast of the document, is only
                    // written to debug output, and loading stops there.
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            }
            // Runs on every call, even with no settings or no row, so the display follows the
            // current IsFieldReadOnly.
            this.ReadOnlyChange();
            onload_ = oldonload_;
		}//private void LoadChildData()

        private void RowTemplate_OnChange(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
        {
            // The guard stops a change raised by this control's own load from starting another
            // load.
            if (!onload_)
                LoadChildData();
        }

        private void RowsTemplate_OnChange(object sender, BELLERIA.BLL.Document.Events.RowCollectionArgs e)
        {
            if (!onload_)
                LoadChildData();
        }

        public override void RefreshData()
        {
            base.RefreshData();
            // The base refresh runs first, then the value is reloaded unless a load is already
            // running; this is how LoadChildData can call RefreshData without recursing.
            if (!onload_)
                LoadChildData();
        }

		/// <summary>
		/// Refresh button click
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void buttonRefresh_Click(object sender, System.EventArgs e)
		{
            // A click reloads the value from its source through RefreshData.
            RefreshData();
		}//end private void buttonRefresh_Click

		/// <summary>
		/// Clean up used resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.SuspendLayout();
            // 
            // FieldControlChildField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FieldControlChildField";
            this.ResumeLayout(false);

		}
		#endregion
	}//end public class FieldControlChildField 
}//end namespace FD.GUI.Win.Fields
