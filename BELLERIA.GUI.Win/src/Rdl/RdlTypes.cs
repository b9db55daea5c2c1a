/*
 * Describes an RDL report definition as classes that XmlSerializer maps to elements of the 2008
 * reportdefinition namespace. Report is the root, and its Items hold the Body, the DataSets, the
 * DataSources and the Width. Each data source holds connection properties or a reference, each
 * data set holds a query and its fields, and the body holds a height and report items. A report is
 * built by filling these objects from the top down. The serializer writes each Items array in its
 * order, so the order of the entries is the order of the elements in the XML.
 */
namespace Rdl {
    using System.Xml.Serialization;

    // The element classes of the RDL 2008 schema that DRVBuilder fills (the same xsd output as
    // the enums in Rdl.cs): each holds its child elements in Items and, where the schema has a
    // choice, their element names in the parallel ItemsElementName array.

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IsNullable=false)]
    public partial class Report {
        /// <summary>
        /// Each entry is written under the element whose attribute matches its type, and for Report
        /// the ItemsElementName entry at the same index names it. Items and ItemsElementName must
        /// have the same length and order: for example, Items {a BodyType, "11in"} pairs with
        /// {Body, Width}.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Body", typeof(BodyType))]
        [System.Xml.Serialization.XmlElementAttribute("DataSets", typeof(DataSetsType))]
        [System.Xml.Serialization.XmlElementAttribute("DataSources", typeof(DataSourcesType))]
        [System.Xml.Serialization.XmlElementAttribute("Width", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items;

        /// <summary>
        /// XmlIgnore keeps this array out of the XML; it only tells the serializer which element
        /// each Items entry becomes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType80[] ItemsElementName;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema=false)]
    public enum ItemsChoiceType80 {
        /// <summary>
        /// The member names must match the element names in the XmlElement attributes on
        /// Report.Items, because the serializer maps them by name; IncludeInSchema=false keeps the
        /// enum out of any generated schema.
        /// </summary>
        Body,
        DataSets,
        DataSources,
        Width,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class DataSourcesType {
        /// <summary>
        /// Each DataSourceType becomes one DataSource element; a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataSource")]
        public DataSourceType[] DataSource;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class DataSourceType {
        /// <summary>
        /// The two choices have different types, so the type of each entry alone picks
        /// ConnectionProperties or DataSourceReference, and no choice identifier is needed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ConnectionProperties", typeof(ConnectionPropertiesType))]
        [System.Xml.Serialization.XmlElementAttribute("DataSourceReference", typeof(string))]
        public object[] Items;

        /// <summary>
        /// Written as the Name attribute, typed as an xsd normalizedString.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string Name;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class ConnectionPropertiesType {
        /// <summary>
        /// Both choices are strings, so only the ItemsElementName entry at the same index tells a
        /// connect string from a data provider.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ConnectString", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("DataProvider", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items;

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        ConnectString,
        DataProvider,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class DataSetsType {
        [System.Xml.Serialization.XmlElementAttribute("DataSet")]
        public DataSetType[] DataSet;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class DataSetType {
        /// <summary>
        /// A FieldsType entry becomes Fields and a QueryType entry becomes Query; their types tell
        /// them apart.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fields", typeof(FieldsType))]
        [System.Xml.Serialization.XmlElementAttribute("Query", typeof(QueryType))]
        public object[] Items;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string Name;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class QueryType {
        /// <summary>
        /// CommandText and DataSourceName are both strings, so each entry needs its
        /// ItemsElementName partner to get the right element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CommandText", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("DataSourceName", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items;

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        CommandText,
        DataSourceName,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class FieldsType {
        /// <summary>
        /// Each FieldType becomes one Field element inside Fields.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public FieldType[] Field;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class FieldType {
        [System.Xml.Serialization.XmlElementAttribute("DataField", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(string))]
        public object[] Items;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string Name;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class BodyType {
        /// <summary>
        /// A string entry becomes Height and a ReportItemsType entry becomes ReportItems.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Height", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ReportItems", typeof(ReportItemsType))]
        public object[] Items;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class ReportItemsType {
        /// <summary>
        /// Every entry must be a TablixBodyType, which has no members and so is written as an empty
        /// Tablix element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Tablix", typeof(TablixBodyType))]
        public object[] Items;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixBodyType {
    }
}
