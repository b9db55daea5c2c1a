using BELLERIA;
using BELLERIA.BLL;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel.DataAnnotations;
using System;
namespace BELLERIA.BLL.Common
{
  /// <summary>
  /// Holds one list's settings, permissions, columns and sources; every dictionary is keyed by name
  /// with the default comparer, so names are case-sensitive.
  /// </summary>
  public class FDBLLJournalParametersContainer : IFDBLLJournalParametersContainer, IFDJournalPermissions
  {
    #region SETTINGS
    /// <summary>
    /// Ruta del archivo de las configuraciones del diario
    /// </summary>
    public String SettingsFile
    {
      get
      {
        return settingsFile_;
      }
      set
      {
        settingsFile_ = value;
      }
    }
    /// <summary>
    /// Ruta del archivo de configuración de los filtros del diario 
    /// </summary>
    public String SettingsFilterFile
    {
      get
      {
        return settingsFilterFile_;
      }
      set
      {
        settingsFilterFile_ = value;
      }
    }
    /// <summary>
    /// Ruta del archivo de configuración de datos de los filtros del diario
    /// </summary>
    public String SettingsFilterDataFile
    {
      get
      {
        return settingsFilterDataFile_;
      }
      set
      {
        settingsFilterDataFile_ = value;
      }
    }
    #endregion
    public IDocumentManager DocumentManager
    {
      get
      {
        return documentManager_;
      }
      set
      {
        documentManager_ = value;
      }
    }
    #region General Parameters
    public virtual String DocumentTypeName
    {
      get
      {
        return documentTypeName_;
      }
      set
      {
        documentTypeName_ = value;
      }
    }
    public virtual String CodeName
    {
      get
      {
        return codeName_;
      }
      set
      {
        codeName_ = value;
      }
    }
    public virtual string JournalName
    {
      get
      {
        return journalName_;
      }
      set
      {
        journalName_ = value;
      }
    }
    /// <summary>
    /// Esta propiedad es un booleano que indica si desde un formulario de edicion del documento, cuando guarde los datos, despues hay que refrescar o no los datos desde la base de datos.
    /// Normalmente solo afecta cuando se edita un documento de detalles en un formulario de edicion, pero luego se refresca el detalle desde base de datos, se piede estar seguro que los datos introducidos en campos calculados del detalle seran los correctos
    /// si no que hay detalles que calcula el lenguaje del servidor por su cuenta y luego sobreescribe en la base de datos, por lo que al refrescarse del su cuenta y luego sobreescribe en la base de 
    /// datos, por lo que al refrescar se quedan como los ha dejado el lenguaje de servidor pero con los datos de la tabla, cosa que no coincide con lo que tiene el formualrio en memoria. 
    /// Cuando esto sucede el parámetro RefreshAfterEdit tiene que estar en true para que los datos del formulario de detalle sean los que ha dejado el servidor
    /// y no los que tenia previamente el diario de detalle.
    /// Si no se quieren producir refrescos aunque se edite un registro hay que forzar esta propiedad a false
    /// </summary>
    public bool RefreshOnEdit { get { return refreshOnEdit_; } set { refreshOnEdit_ = value; } }
    #endregion
    #region Journal Permissions
    /// <summary>
    /// Every permission starts as true except AllowDrop, which starts as false.
    /// </summary>
    public bool AllowJournal { get { return allowJournal_; } set { allowJournal_ = value; } }
    public bool AllowAction { get { return allowAction_; } set { allowAction_ = value; } }
    public bool AllowDelete { get { return allowDelete_; } set { allowDelete_ = value; } }
    public bool AllowDrop { get { return allowDrop_; } set { allowDrop_ = value; } }
    public bool AllowFilter { get { return allowFilter_; } set { allowFilter_ = value; } }
    public bool AllowAdd { get { return allowAdd_; } set { allowAdd_ = value; } }
    public bool AllowOpen { get { return allowOpen_; } set { allowOpen_ = value; } }
    public bool AllowEdit { get { return allowEdit_; } set { allowEdit_ = value; } }
    public bool AllowRefresh { get { return allowRefresh_; } set { allowRefresh_ = value; } }
    public bool AllowReport { get { return allowReport_; } set { allowReport_ = value; } }
    public bool AllowSearch { get { return allowSearch_; } set { allowSearch_ = value; } }
    public bool AllowSettings { get { return allowSettings_; } set { allowSettings_ = value; } }
    #endregion
    #region Protected
    protected String settingsFile_ = string.Empty;
    protected String settingsFilterFile_ = string.Empty;
    protected String settingsFilterDataFile_ = string.Empty;
    protected IDocumentManager documentManager_ = null;
    protected String documentTypeName_ = string.Empty;
    protected String codeName_ = string.Empty;
    protected string journalName_ = string.Empty;
    /// <summary>
    /// Starts as true, so each save refreshes from the database unless a caller turns it off.
    /// </summary>
    protected bool refreshOnEdit_ = true;
    protected bool allowJournal_ = true;
    protected bool allowAction_ = true;
    protected bool allowDelete_ = true;
    protected bool allowDrop_ = false;
    protected bool allowFilter_ = true;
    protected bool allowAdd_=true;
    protected bool allowOpen_=true;
    protected bool allowEdit_=true;
    protected bool allowRefresh_=true;
    protected bool allowReport_=true;
    protected bool allowSearch_=true;
    protected bool allowSettings_=true;
    #endregion
    #region View Columns
    protected Dictionary<string, Dictionary<string, IFDJournalParameterViewColumn>> viewColumns_ = new Dictionary<string, Dictionary<string, IFDJournalParameterViewColumn>>();
    #endregion
    /// <summary>
    /// Columnas que mostrará el diario si están en las consultas.
    /// </summary>
    protected Dictionary<string, IFDJournalParameterColumn> columns_ = new Dictionary<string, IFDJournalParameterColumn>();
    private Dictionary<string, IFDJournalParameterSource> sources_ = new Dictionary<string, IFDJournalParameterSource>();
    /// <summary>
    /// The settings file paths start as empty strings and are not set here.
    /// </summary>
    public FDBLLJournalParametersContainer(IDocumentManager documentManager, String documentTypeName)
    {
      documentTypeName_ = documentTypeName;
      documentManager_ = documentManager;
    }
    #region Columns
    public IFDJournalParameterColumn AddJournalColumn(String Name, String DefaultCaption, ColumnSortType sort_type, bool visible, bool system)
    {
      return AddJournalColumn(Name, DefaultCaption, sort_type, visible, system, String.Empty);
    }
    public IFDJournalParameterColumn AddJournalColumn(String Name, String DefaultCaption, ColumnSortType sort_type, bool visible, bool system, String language)
    {
      return AddJournalColumn(Name,DefaultCaption,sort_type,visible,system,language,System.Data.DbType.String);
    }
    /// <summary>
    /// Adding a name that already exists updates that column in place and keeps its view columns,
    /// Sequence and custom attributes. Caption is reset to DefaultCaption, so any caption set
    /// earlier is lost.
    /// </summary>
    public IFDJournalParameterColumn AddJournalColumn(String Name, String DefaultCaption, ColumnSortType sort_type, bool visible, bool system, String language, System.Data.DbType dbType)
    {
      FDJournalParameterColumn fdcolumn = null;
      if (!columns_.ContainsKey(Name))
      {
        // The constructor is passed an empty language, which is then replaced by the language
        // given.
        fdcolumn = new FDJournalParameterColumn(Name, DefaultCaption, sort_type, String.Empty, system, visible, dbType);
        fdcolumn.Language = language;
        columns_.Add(Name, fdcolumn);
        return fdcolumn;
      }
      else
      {
        // Throws if a column stored under this name is not an FDJournalParameterColumn, because
        // the cast gives null.
        fdcolumn = (columns_[Name]) as FDJournalParameterColumn;
        fdcolumn.DefaultCaption = DefaultCaption;
        fdcolumn.Caption = DefaultCaption;
        fdcolumn.Visible = visible;
        fdcolumn.System = system;
        fdcolumn.SortType = sort_type;
        fdcolumn.Language = language;
        // Unlike the overload below, this one leaves an existing FDFieldType as it was.
        fdcolumn.ViewDbType = dbType;
        return fdcolumn;
      }
    }
    /// <summary>
    /// Same as the overload above, but also sets FDFieldType; passing null clears it on an existing
    /// column.
    /// </summary>
    public IFDJournalParameterColumn AddJournalColumn(String Name, String DefaultCaption, ColumnSortType sort_type, bool visible, bool system, String language, System.Data.DbType dbType, Type fdFieldType)
    {
      FDJournalParameterColumn fdcolumn = null;
      if (!columns_.ContainsKey(Name))
      {
        fdcolumn = new FDJournalParameterColumn(Name, DefaultCaption, sort_type, String.Empty, system, visible, dbType);
        fdcolumn.Language = language;
        fdcolumn.FDFieldType = fdFieldType;
        columns_.Add(Name, fdcolumn);
        return fdcolumn;
      }
      else
      {
        fdcolumn = (columns_[Name]) as FDJournalParameterColumn;
        fdcolumn.DefaultCaption = DefaultCaption;
        fdcolumn.Caption = DefaultCaption;
        fdcolumn.Visible = visible;
        fdcolumn.System = system;
        fdcolumn.SortType = sort_type;
        fdcolumn.Language = language;
        fdcolumn.FDFieldType = fdFieldType;
        fdcolumn.ViewDbType = dbType;
        return fdcolumn;
      }
    }
    /// <summary>
    /// Gives a visible, non-system column sorted as a string, with the default string type.
    /// </summary>
    public IFDJournalParameterColumn AddJournalColumn(String Name, String DefaultCaption)
    {
      return AddJournalColumn(Name, DefaultCaption, ColumnSortType.AsString, true, false);
    }
    #endregion
    #region ViewColumns
    /// <summary>
    /// Returns null and adds nothing when the journal column has not been added yet, so columns
    /// must be added before their view columns.
    /// </summary>
    public IFDJournalParameterViewColumn AddViewColumn(String Journal_Column_Name, String ViewName, String Name)
    {
      IFDJournalParameterViewColumn viewcol = null;
      if (columns_.ContainsKey(Journal_Column_Name))
      {
        if (columns_[Journal_Column_Name].ViewColumns.ContainsKey(ViewName))
        {
          //Se ha añadido antes este ViewColumn
          viewcol = columns_[Journal_Column_Name].ViewColumns[ViewName];
        }
        else
        {
          viewcol = new FDJournalParameterViewColumn(ViewName, Name, columns_[Journal_Column_Name].System, columns_[Journal_Column_Name].Visible);
          columns_[Journal_Column_Name].ViewColumns.Add(ViewName, viewcol);
        }
        // These run for both new and existing view columns, so a second call takes the journal
        // column's current System and Visible flags and may rename it.
        viewcol.Name = Name;
        // RenamedName is the journal column's name, so the view's own Name can differ from the
        // name the list shows.
        viewcol.RenamedName = columns_[Journal_Column_Name].Name;
        viewcol.System = columns_[Journal_Column_Name].System;
        viewcol.Visible = columns_[Journal_Column_Name].Visible;

        Dictionary<String, IFDJournalParameterViewColumn> ViewColls = null;
        if (viewColumns_.ContainsKey(ViewName))
        {
          ViewColls = viewColumns_[ViewName];
        }
        else
        {
          ViewColls = new Dictionary<String, IFDJournalParameterViewColumn>();
          viewColumns_.Add(ViewName, ViewColls);
        }
        // The view index is keyed by the view column name; after a rename the old key stays and
        // the new name is only added if it is free.
        if (!ViewColls.ContainsKey(Name))
        {
          ViewColls.Add(Name, viewcol);
        }
      }
      return viewcol;
    }
    public Dictionary<String, Dictionary<String, IFDJournalParameterViewColumn>> ViewColumns
    {
      get
      {
        return viewColumns_;
      }
      set
      {
        viewColumns_ = value;
      }
    }
    #endregion
    public Dictionary<String, IFDJournalParameterColumn> Columns
    {
      get
      {
        return columns_;
      }
      set
      {
        columns_ = value;
      }
    }
    public Dictionary<String, IFDJournalParameterSource> Sources
    {
      get
      {
        return sources_;
      }
      set
      {
        sources_ = value;
      }
    }


    /// <summary>
    /// The first call for a view decides its mandatory filter; later calls return that source and
    /// ignore the filter passed.
    /// </summary>
    public IFDJournalParameterSource AddSource(string viewName, IFDFilter mandatoryFilter)
    {
      IFDJournalParameterSource source = null;
      if (sources_.ContainsKey(viewName))
      {
        source = sources_[viewName];
      }
      else
      {
        source = new FDJournalParameterSource(viewName, mandatoryFilter);
        sources_.Add(viewName, source);
      }
      return source;
    }
  }
}
