/*
 * Turns the visible columns of a DataGridView into an RDL report definition and either shows it in
 * a Report window or renders it to a MemoryStream as Excel, PDF, Word or Image. The constructor
 * orders the visible columns by DisplayIndex into visible_fields (column Name to header text) and
 * can let the user narrow them in ReportColumnsChoose. ShowReport and RenderReport each call
 * GenerateXMLCode, unwrap a DataView source to its table and bind it under "DRVBDS". That name
 * must match the data source and data set the XML declares. The private Rdl-typed methods build
 * the same data source, data set and field parts as serializer objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Linq;

namespace BELLERIA.GUI.Win.Common.DRVBuilder
{
	public class DRVBuilder
	{
		public enum RenderType
		{
			Excel,
			PDF,
			Word,
			Image
		}

		public DRVBuilder(DataGridView source, bool showConfig) : this(source, showConfig, null)
		{

		}

		private DataGridView grid_ = null;
		private ListDictionary visible_fields = new ListDictionary();
		private bool inited = false;
        private Dictionary<string, Icon> allIconList_ = null;
		
        /// <summary>
        /// Keeps the grid reference and builds visible_fields in on-screen order. inited becomes
        /// true only when showConfig is true and the dialog returns OK. With showConfig false or a
        /// cancelled dialog, ShowReport does nothing and RenderReport returns null.
        /// </summary>
        public DRVBuilder(DataGridView source, bool showConfig, Dictionary<string, Icon> allIconList)
		{
            allIconList_ = allIconList;
			grid_ = source;

			// Keying by DisplayIndex sorts the columns by where the user sees them, not by their
			// position in the Columns collection; hidden columns are left out.
			SortedList<int, DataGridViewColumn> gridColumns = new SortedList<int, DataGridViewColumn>();

			foreach (DataGridViewColumn column in grid_.Columns)
			{
				if (column.Visible)
				{
					gridColumns.Add(column.DisplayIndex, column);
				}
			}
			foreach (var gridColumn in gridColumns)
			{
				// The key is the column Name, which GenerateXMLCode later uses to look each column
				// up again, and the value is the header text shown in the report.
				visible_fields.Add(gridColumn.Value.Name, gridColumn.Value.HeaderText);
			}

			if (showConfig)
			{
                // The dialog gets the same ListDictionary instance; on OK it clears it and re-adds
                // only the checked entries in list order, so visible_fields holds the user's
                // choice afterwards.
                ReportColumnsChoose choose = new ReportColumnsChoose(visible_fields);
                choose.AllIconList = allIconList_;
				if(choose.ShowDialog() == DialogResult.OK)
				{
					inited = true;
					visible_fields = choose.Fields;
				}
			}
		}

		public void ShowReport()
		{
			ShowReport(string.Empty, false);
		}

		public void ShowReport(bool modal)
		{
			ShowReport(string.Empty, modal);
		}

		public void ShowReport(string header)
		{
			ShowReport(header, false);
		}

		public void ShowReport(string header, bool modal)
		{
			// Without a confirmed column choice there is no report to build.
			if (!inited) return;
			
			XmlDocument doc = GenerateXMLCode();

			object obj = null;
			// A DataView is replaced by its underlying DataTable, so the report receives the table
			// rather than the view object.
			if(grid_.DataSource is DataView)
			{
				obj = ((DataView) grid_.DataSource).Table;
			}
			else
			{
				obj = grid_.DataSource;
			}

			Report form = new Report(doc, obj);

			// A blank or whitespace header keeps the form's own title.
			if (!string.IsNullOrWhiteSpace(header))
			{
				form.Text = header;
			}

			if (modal)
				form.ShowDialog();
			else
				form.Show();
		}

		/// <summary>
		/// Maps the enum to the format name LocalReport.Render expects; any value outside the four
		/// members falls back to "Excel".
		/// </summary>
		private string renderTypeToString(RenderType type)
		{
			switch (type)
			{
				case RenderType.Excel:
					return "Excel";
				case RenderType.PDF:
					return "PDF";
				case RenderType.Word:
					return "Word";
				case RenderType.Image:
					return "Image";
				default:
					return "Excel";
			}
		}

		/// <summary>
		/// Builds the same definition as ShowReport but renders it off screen with a ReportViewer
		/// that is never shown. The caller must handle null, which comes back both when no columns
		/// were confirmed and when any step throws.
		/// </summary>
		public MemoryStream RenderReport(RenderType type)
		{
			if (!inited) return null;

		    try
		    {
                XmlDocument doc = GenerateXMLCode();
		        Microsoft.Reporting.WinForms.ReportViewer viewer = new Microsoft.Reporting.WinForms.ReportViewer();
		        object obj = null;
		        if (grid_.DataSource is DataView)
		        {
		            obj = ((DataView) grid_.DataSource).Table;
		        }
		        else
		        {
		            obj = grid_.DataSource;
		        }

                viewer.Reset();
                // The data source name added next must equal the "DRVBDS" name inside the
                // definition, or the report finds no data.
                viewer.LocalReport.LoadReportDefinition(new StringReader(doc.OuterXml));
                viewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DRVBDS", obj));

                // A MemoryStream built over the rendered byte array starts at position 0, so it
                // can be read straight away.
                var stream = new MemoryStream(viewer.LocalReport.Render(renderTypeToString(type)));
                return stream;
            }
		    catch (Exception ex)
		    {
		        // Errors go only to the debug output; the caller sees just the null result.
		        Debug.WriteLine(ex.Message);
		    }
		    return null;
		}

		/// <summary>
		/// Adds a child element and returns it. Plain names are created in the 2008/01 report
		/// definition namespace so they match the root's default namespace instead of landing in no
		/// namespace.
		/// </summary>
		public XmlElement AddElement(XmlElement parent, string prefix, string name, string value)
		{
			XmlElement element;

		    if (string.IsNullOrWhiteSpace(prefix))
		    {
		        element =
		            parent.OwnerDocument.CreateElement(name,
		                                               "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition");
		    }
		    else
		    {
		        // Prefixed elements are added by appending text to InnerXml, which works only
		        // because the prefix (for example "rd") is declared on the root. The value is
		        // inserted as raw markup, not escaped. Reassigning InnerXml rebuilds all of the
		        // parent's children, so any earlier references to them no longer point into the
		        // document.
		        parent.InnerXml += ("<" + prefix + ":" + name + ">" + value + "</" + prefix + ":" + name + ">");
		        return (XmlElement) parent.LastChild;
		    }


            parent.AppendChild(element);
			if (value != null) element.InnerText = value;

			return element;
		}

		public XmlElement AddElement(XmlElement parent, string name, string value)
		{
			return AddElement(parent,string.Empty, name, value);
		}

        /// <summary>
        /// Alpha is dropped and RGB is written as six hex digits. For example, ARGB FF336699 masked
        /// with 0x00FFFFFF gives 0x336699, so the result is "#336699". Only a color equal to
        /// Color.Transparent gets the named value.
        /// </summary>
        private string ColorToHtml(System.Drawing.Color color) 
        {
            if (Color.Transparent == color)
                return "Transparent";
            else
                return "#" + (color.ToArgb() & 0x00ffffff).ToString("X6");
        } 

		/// <summary>
		/// Builds the whole report definition in memory: one data source and data set named
		/// "DRVBDS", one field per visible column, and a two-row tablix with a header row and a
		/// detail row on an A4 page.
		/// </summary>
		private XmlDocument GenerateXMLCode()
		{
			XmlDocument doc = new XmlDocument();

			string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report xmlns:rd=\"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner\" xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\"></Report>";

			doc.Load(new StringReader(xml));

			// The XML declaration is the first child, so LastChild is the Report root element.
			XmlElement reportElement = (XmlElement) doc.LastChild;

            #region DataSource
			XmlElement dataSourcesElement = AddElement(reportElement,"DataSources", null);
			XmlElement dataSourceElement = AddElement(dataSourcesElement, "DataSource", null);
			XmlAttribute nameAttribute = dataSourceElement.Attributes.Append(doc.CreateAttribute("Name"));
			nameAttribute.Value = "DRVBDS";
			XmlElement connectionPropertiesElement = AddElement(dataSourceElement, "ConnectionProperties", null);
			AddElement(connectionPropertiesElement,"DataProvider","System.Data.DataSet");
			AddElement(connectionPropertiesElement, "ConnectString", "/* Local Connection */");
			// This prefixed element is added after the other children of the data source are
			// complete, since it rebuilds that element's children.
			AddElement(dataSourceElement, "rd", "DataSourceID", Guid.NewGuid().ToString());
            #endregion

            #region DataSets
		    XmlElement dataSetsElement = AddElement(reportElement, "DataSets", null);
			XmlElement dataSetElement = AddElement(dataSetsElement, "DataSet", null);
			nameAttribute = dataSetElement.Attributes.Append(doc.CreateAttribute("Name"));
			nameAttribute.Value = "DRVBDS";
		    XmlElement queryElement = AddElement(dataSetElement, "Query", null);
			AddElement(queryElement, "DataSourceName", "DRVBDS");
			AddElement(queryElement, "CommandText", "/* Local Query */");
			XmlElement fieldsElement = AddElement(dataSetElement,"Fields", null);
			foreach (DictionaryEntry field in visible_fields)
			{
				XmlElement fieldElement = AddElement(fieldsElement,"Field", null);
				nameAttribute = fieldElement.Attributes.Append(doc.CreateAttribute("Name"));
				nameAttribute.Value = field.Key.ToString();
				AddElement(fieldElement, "DataField", field.Key.ToString());
				// Each key is a grid column Name, so the Columns indexer finds the same column.
				// ValueType's full name, such as System.Int32, becomes the field type.
				string typeName = grid_.Columns[field.Key.ToString()].ValueType.ToString();
				XmlElement datatypeElement = AddElement(fieldElement,"rd","TypeName",typeName);
			}
            #endregion

            #region Body
			XmlElement bodyElement = AddElement(reportElement, "Body", null);
			AddElement(bodyElement, "Height", "1.2cm");
			AddElement(bodyElement,"Style","");
			XmlElement reportItemsElement = AddElement(bodyElement,"ReportItems",null);
			XmlElement tablixElement = AddElement(reportItemsElement, "Tablix", null);
			nameAttribute = tablixElement.Attributes.Append(doc.CreateAttribute("Name"));
			nameAttribute.Value = "Tablix1";
			AddElement(tablixElement, "DataSetName", "DRVBDS");
			AddElement(tablixElement, "Top", "0.635cm");
			AddElement(tablixElement, "Height", "1.2cm");
			AddElement(tablixElement, "Width", "5.60854cm");
			XmlElement tablixBody = AddElement(tablixElement, "TablixBody", null);
			XmlElement tablixColumns = AddElement(tablixBody, "TablixColumns", null);

			// This loop, the header, detail and column-hierarchy loops all walk visible_fields in
			// the same order, which keeps widths, cells and members aligned column by column.
			foreach (DictionaryEntry field in visible_fields)
			{
				XmlElement tablixColumnElement = AddElement(tablixColumns, "TablixColumn", null);
				DataGridViewColumn column = grid_.Columns[field.Key.ToString()];
				// The grid's pixel width is written as points, so a 120-pixel column becomes
				// "120pt".
				AddElement(tablixColumnElement,"Width",column.Width.ToString()+"pt");

			}
			XmlElement tablixRows = AddElement(tablixBody, "TablixRows", null);
			XmlElement tablixRow = AddElement(tablixRows, "TablixRow", null);
			AddElement(tablixRow, "Height", "17pt");
			XmlElement tablixCells = AddElement(tablixRow, "TablixCells", null);

			// Header row: one textbox per column named "Header" plus the column name, showing the
			// header text in the header cell's inherited colors.
			foreach (DictionaryEntry field in visible_fields)
			{
				XmlElement tablixCellElement = AddElement(tablixCells, "TablixCell", null);
				XmlElement cellContentsElement = AddElement(tablixCellElement, "CellContents", null);
				XmlElement textboxElement = AddElement(cellContentsElement, "Textbox", null);
				nameAttribute = textboxElement.Attributes.Append(doc.CreateAttribute("Name"));
				nameAttribute.Value = "Header" + field.Key.ToString();
				AddElement(textboxElement, "CanGrow", "true");
				AddElement(textboxElement, "KeepTogether", "true");
				XmlElement paragraphsElements = AddElement(textboxElement, "Paragraphs", null);
				XmlElement paragraphElement = AddElement(paragraphsElements, "Paragraph", null);
				XmlElement textRunsElement = AddElement(paragraphElement, "TextRuns", null);
				XmlElement textRunElement = AddElement(textRunsElement, "TextRun", null);
				AddElement(textRunElement, "Value", field.Value.ToString());
				XmlElement textStyle = AddElement(textRunElement, "Style", null);
				DataGridViewColumn column = grid_.Columns[field.Key.ToString()];
				AddElement(textStyle, "Color", ColorToHtml(column.HeaderCell.InheritedStyle.ForeColor));
				textStyle = AddElement(textboxElement, "Style", null);
				AddElement(textStyle,"BackgroundColor", ColorToHtml(column.HeaderCell.InheritedStyle.BackColor));
			}

			// Detail row: each textbox is named after the column itself, so it stays distinct from
			// the "Header" textboxes above.
			tablixRow = AddElement(tablixRows, "TablixRow", null);
			AddElement(tablixRow, "Height", "0.5in");
			tablixCells = AddElement(tablixRow, "TablixCells", null);

            foreach (DictionaryEntry field in visible_fields)
            {
                XmlElement tablixCellElement = AddElement(tablixCells, "TablixCell", null);
                XmlElement cellContentsElement = AddElement(tablixCellElement, "CellContents", null);
                XmlElement textboxElement = AddElement(cellContentsElement, "Textbox", null);
                nameAttribute = textboxElement.Attributes.Append(doc.CreateAttribute("Name"));
                nameAttribute.Value = field.Key.ToString();
                AddElement(textboxElement, "CanGrow", "true");
                AddElement(textboxElement, "KeepTogether", "true");
                XmlElement paragraphsElements = AddElement(textboxElement, "Paragraphs", null);
                XmlElement paragraphElement = AddElement(paragraphsElements, "Paragraph", null);
                XmlElement textRunsElement = AddElement(paragraphElement, "TextRuns", null);
                XmlElement textRunElement = AddElement(textRunsElement, "TextRun", null);
                XmlElement textStyle = AddElement(paragraphElement, "Style", null);
                // The expression reads the data set field whose name is the column Name, matching
                // the Field elements declared earlier.
                AddElement(textRunElement, "Value", "=Fields!" + field.Key.ToString()+".Value");
                textStyle = AddElement(textRunElement, "Style", null);
                DataGridViewColumn column = grid_.Columns[field.Key.ToString()];
                AddElement(textStyle, "Color", ColorToHtml(column.InheritedStyle.ForeColor));
                // The rd element is added before the textbox's Style, so the later Style and its
                // border and padding are not rebuilt by the InnerXml append.
                XmlElement datarow = AddElement(textboxElement, "rd", "DefaultName", field.Key.ToString());
                textStyle = AddElement(textboxElement, "Style", null);
                AddElement(textStyle, "BackgroundColor", ColorToHtml(column.InheritedStyle.BackColor));
                XmlElement border = AddElement(textStyle, "Border", null);
                AddElement(border,"Color","LightGrey");
                AddElement(border,"Style","Solid");
                AddElement(textStyle,"PaddingLeft","2pt");
                AddElement(textStyle,"PaddingRight","2pt");
                AddElement(textStyle,"PaddingTop","2pt");
                AddElement(textStyle,"PaddingBottom","2pt");
            }

			// One empty member per visible column, the same count as TablixColumns, as the tablix
			// layout requires.
			XmlElement tablixColumnHierarchy = AddElement(tablixElement, "TablixColumnHierarchy", null);
			XmlElement tablixMembers = AddElement(tablixColumnHierarchy, "TablixMembers", null);
			foreach (DictionaryEntry field in visible_fields)
			{
				AddElement(tablixMembers, "TablixMember", null);
			}

			// The row hierarchy lists members in the same order as TablixRows. The first member
			// keeps the header row with what follows it. The second holds the "Details" group,
			// which repeats the detail row once per data row.
			XmlElement tablixRowHierarchy = AddElement(tablixElement, "TablixRowHierarchy", null);
			tablixMembers = AddElement(tablixRowHierarchy, "TablixMembers", null);
			XmlElement tablixMember = AddElement(tablixMembers, "TablixMember", null);
			AddElement(tablixMember,"KeepWithGroup","After");
			tablixMember = AddElement(tablixMembers, "TablixMember", null);
			XmlElement groupElement = AddElement(tablixMember, "Group", null);
			nameAttribute = groupElement.Attributes.Append(doc.CreateAttribute("Name"));
			nameAttribute.Value = "Details";
			

			AddElement(reportElement, "Width", "5.60854cm");
			XmlElement pageElement = AddElement(reportElement, "Page", null);
			// A4 portrait page size with 2 cm margins on every side.
			AddElement(pageElement, "PageWidth", "21cm");
			AddElement(pageElement, "PageHeight","29.7cm");
			AddElement(pageElement,"LeftMargin","2cm");
			AddElement(pageElement,"RightMargin","2cm");
			AddElement(pageElement,"TopMargin","2cm");
			AddElement(pageElement,"BottomMargin","2cm");
			AddElement(pageElement,"ColumnSpacing","0.13cm");
			AddElement(pageElement, "Style", null);
            #endregion

			return doc;
		}

	    /// <summary>
	    /// The report's Items and ItemsElementName arrays are read in parallel: each position's
	    /// element name tells XmlSerializer which RDL element to write for the item there. "468pt"
	    /// therefore becomes the report Width.
	    /// </summary>
	    private void RDLStyleReport()
	    {
	        MemoryStream memoryStream = new MemoryStream();
            Rdl.Report report = new Rdl.Report();
            
            // The order here is DataSources, DataSets, Body, Width, and the element-name array
            // below must keep that same order.
            report.Items = new object[] {InsertDataSources(), InsertDataSets(), InsertBody(),"468pt"};
            report.ItemsElementName = new Rdl.ItemsChoiceType80[] {Rdl.ItemsChoiceType80.DataSources,Rdl.ItemsChoiceType80.DataSets,Rdl.ItemsChoiceType80.Body,Rdl.ItemsChoiceType80.Width};
	        System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Rdl.Report));
	        xmlSerializer.Serialize(memoryStream, report);
	        memoryStream.Position = 0;
	    }

        private Rdl.DataSetsType InsertDataSets()
        {
            Rdl.DataSetsType dataSetsType;

            dataSetsType = new Rdl.DataSetsType();
            dataSetsType.DataSet = new Rdl.DataSetType[] { InsertDataSet() };
            return dataSetsType;
        }

        private Rdl.DataSetType InsertDataSet()
        {
            Rdl.DataSetType dataSetType = new Rdl.DataSetType();
            dataSetType.Name = "DRVBDS";
            // The data set's Items hold the query first and the field list second.
            dataSetType.Items = new object[] { InsertQuery(), InsertFields() };
            return dataSetType;
        }

        private Rdl.QueryType InsertQuery()
        {
            Rdl.QueryType queryType;

            queryType = new Rdl.QueryType();
            queryType.Items = new object[] {"DRVBDS", "/* Local Query */"};
            // Positions pair up: "DRVBDS" is written as DataSourceName and the comment string as
            // CommandText.
            queryType.ItemsElementName = new Rdl.ItemsChoiceType1[] {Rdl.ItemsChoiceType1.DataSourceName, Rdl.ItemsChoiceType1.CommandText};
            return queryType;
        }

        private Rdl.FieldsType InsertFields()
        {
            Rdl.FieldsType fieldsType = new Rdl.FieldsType();
            // The array is sized to the current column count and filled in visible_fields order
            // through the running index.
            fieldsType.Field = new Rdl.FieldType[visible_fields.Count];
            int count = 0;
            foreach (DictionaryEntry field in visible_fields)
            {
                fieldsType.Field[count] = InsertField(field.Key.ToString());
                count++;
            }
            return fieldsType;
        }

        private Rdl.FieldType InsertField(string fieldName)
        {
            Rdl.FieldType fieldType = new Rdl.FieldType();
            fieldType.Name = fieldName;
            // The single item holds the field name as its data value, so each field reads the
            // column of the same name.
            fieldType.Items = new object[] { fieldName };
            return fieldType;
        }

        private Rdl.BodyType InsertBody()
        {
            Rdl.BodyType bodyType = new Rdl.BodyType();
            bodyType.Items = new object[] { InsertReportItems() };
            return bodyType;
        }

        private Rdl.ReportItemsType InsertReportItems()
        {
            Rdl.ReportItemsType reportItemsType = new Rdl.ReportItemsType();
            reportItemsType.Items = new object[] { InsertTablix() };
            return reportItemsType;
        }

	    private Rdl.TablixBodyType InsertTablix()
	    {
            Rdl.TablixBodyType tablixBodyType = new Rdl.TablixBodyType();

            return tablixBodyType;
	    }

        private Rdl.DataSourcesType InsertDataSources()
        {
            Rdl.DataSourcesType dataSourcesType ;
            
            dataSourcesType = new Rdl.DataSourcesType();
            dataSourcesType.DataSource = new Rdl.DataSourceType[] { InsertDataSource() };
            return dataSourcesType;
        }

        private Rdl.DataSourceType InsertDataSource()
        {
            Rdl.DataSourceType dataSourceType = new Rdl.DataSourceType();
            dataSourceType.Name = "DRVBDS";
            dataSourceType.Items = new object[] { InsertConnectionProperties() };
            return dataSourceType;
        }

        private Rdl.ConnectionPropertiesType InsertConnectionProperties()
        {
            Rdl.ConnectionPropertiesType connectionPropertiesType;
            connectionPropertiesType = new Rdl.ConnectionPropertiesType();
            connectionPropertiesType.Items = new object[] { "/* Local Connection */", "System.Data.DataSet" };
            // ConnectString and DataProvider match the two Items by position, which is reverse
            // order from GenerateXMLCode's elements.
            connectionPropertiesType.ItemsElementName = new Rdl.ItemsChoiceType[] { Rdl.ItemsChoiceType.ConnectString, Rdl.ItemsChoiceType.DataProvider };
            return connectionPropertiesType;
        }
	}
}
