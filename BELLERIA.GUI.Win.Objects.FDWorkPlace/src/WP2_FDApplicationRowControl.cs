/*
 * Edits one WP2_FDApplication row in a WinForms panel through three field controls: an integer, a
 * document reference and an enum. Init builds a LayoutHelper from the row, or from the parent
 * collection's document when the row is null, and then hands off to the base Init. The properties
 * file names are read from that helper, so they depend on Init having run. ControlCollectionInit
 * binds each control to the matching FIELD_ member, wires its events, registers it in
 * FieldControls and, when a document control exists, subscribes it there. The set, change,
 * validate and clear methods then work over those same three controls.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using Resources = System.Resources;

using BELLERIA.Common;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
///<summary>
/// Строка в представлении типа документа
/// <para>
/// Привязанные поля:
/// <ul>      
/// <li> <see cref="BELLERIA.GUI.Win.Fields.FieldControlInt"/> <see cref="BELLERIA.BLL.Fields.FieldInt"/> &quot;Порядок&quot; Sequence</li>
/// <li> <see cref="BELLERIA.GUI.Win.Fields.FieldControlDocument"/> <see cref="BELLERIA.BLL.Fields.GalbeTec"/> &quot;Приложение&quot; FDApplicationRef</li>
/// <li> <see cref="BELLERIA.GUI.Win.Fields.FieldControlEnum"/> <see cref="BELLERIA.BLL.Fields.FieldEnum"/> &quot;Отображать в меню&quot; ShowInWP</li>
/// </ul>
/// </para>
/// </summary>

public class WP2_FDApplicationRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
{
#region Constructors

///<summary>
/// Создает экземпляр класса WP2_FDApplicationRowControl.
/// </summary>
public WP2_FDApplicationRowControl() : this(null)
{
}

#region Private/protected members

/// <summary>
/// Holds the prefix passed to setPropertiesPrefix and starts as an empty string.
/// </summary>
protected string prop_extra_prefix = String.Empty;
/// <summary>
/// Container that Dispose releases when it is not null.
/// </summary>
private System.ComponentModel.IContainer components = null;
#endregion

///<summary>
/// Создает экземпляр класса WP2_FDApplicationRowControl c параметром менеджера представлений GUI.
/// </summary>
/// <param name="manager"> Менеджер представлений GUI, который будет использоваться данным представлением строки документа
/// <para>Тип: <see cref="BELLERIA.GUI.Win.IGUIObjectManager"/></para>
///</param>
public WP2_FDApplicationRowControl(IGUIObjectManager manager) : base(manager)
{
    // Creates the field controls before Localize runs, because doLocalize hands resources to those
    // controls and skips any that are null.
    InitializeComponent();

    // Localization is skipped in the designer and when no manager is given, as with the
    // parameterless constructor, which passes null.
    if ( !DesignMode && manager != null )
    {
        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
    }
}
#endregion

#region IRowControl implementation
///<summary>
/// Инициализация панели
///</summary>
///<param name="guiManager"> Менеджер представления GUI, внутри которого открывается формы представления документа
///<para>Тип: <see cref="BELLERIA.GUI.Win.IGUIManager"/></para>
///</param>
///<param name="rowToEdit"> Строка документа, которую должно представлять данная панель
///<para>Тип: <see cref="BELLERIA.BLL.Document.IRow"/></para>
///</param>
///<param name="parentRowCollection"> Родительская коллекция строк, которая представляет коллекцию строк, к которой будет относиться представляемая данной панелью строка документа
///<para>Тип: <see cref="BELLERIA.BLL.Document.IRowCollection"/></para>
///</param>
///<param name="documentControl"> Представление документа
///<para>Тип: <see cref="BELLERIA.GUI.Win.IDocumentControl"/></para>
///</param>
///<param name="readOnly"> Признак только для чтения
///<para>Тип: bool</para>
///</param>
public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
{
    // With no row to edit, the language and layout path come from the parent collection's
    // document, so parentRowCollection must then be non-null or this line throws
    // NullReferenceException.
    if ( rowToEdit == null )
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,"WP2_FDApplication",String.Empty,parentRowCollection.Document.Language ,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
    else
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,"WP2_FDApplication",String.Empty,rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);

    // layoutHelper_ is assigned before base.Init, so the propertiesFileName and
    // propertiesFullFileName overrides, which dereference it, already have a value if they are
    // read during that call.
    base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
}

public void setPropertiesPrefix(string prefix)
{
    prop_extra_prefix = prefix;
}

/// <summary>
/// Delegates to the LayoutHelper built in Init; reading it before Init sets layoutHelper_
/// dereferences whatever that field held.
/// </summary>
protected override string propertiesFileName
{
    get
    {
        return layoutHelper_.GetSettingsFileName();
    }
}

protected override string propertiesFullFileName
{
    get
    {
        return layoutHelper_.FileName;
    }
}

protected override void ControlCollectionSetValues(IRow Row)
{
    // Row is cast with as, so a row of another type gives null and the property access throws
    // NullReferenceException. Each control gets its field plus the document mode and struct name,
    // and only then is the base called.
    fieldControlSequence.FieldValue = (Row as WP2_FDApplication).FIELD_Sequence;
    fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
    fieldControlSequence.DocumentStructName = DocumentStructName;

    fieldControlFDApplicationRef.FieldValue = (Row as WP2_FDApplication).FIELD_FDApplicationRef;
    fieldControlFDApplicationRef.DocumentTypeMode = DocumentTypeMode;
    fieldControlFDApplicationRef.DocumentStructName = DocumentStructName;

    fieldControlShowInWP.FieldValue = (Row as WP2_FDApplication).FIELD_ShowInWP;
    fieldControlShowInWP.DocumentTypeMode = DocumentTypeMode;
    fieldControlShowInWP.DocumentStructName = DocumentStructName;

    base.ControlCollectionSetValues(Row);
}

/// <summary>
/// Maps a field name to its control with a case-sensitive exact match; any other name, including
/// null, returns null.
/// </summary>
public override IFieldControl GetFieldControl(string fieldName)
{
    IFieldControl result = null;

    switch (fieldName)
    {
        case "Sequence":
            result = this.fieldControlSequence;
            break;
        case "FDApplicationRef":
            result = this.fieldControlFDApplicationRef;
            break;
        case "ShowInWP":
            result = this.fieldControlShowInWP;
            break;
    }

    return result;
}

protected override void ControlCollectionChangeValues(IRow Row)
{
    // Passes each field, together with the row, to its control's ChangeField in the order
    // Sequence, FDApplicationRef, ShowInWP; the base call runs last.
    fieldControlSequence.ChangeField((Row as WP2_FDApplication).FIELD_Sequence, Row);
    fieldControlFDApplicationRef.ChangeField((Row as WP2_FDApplication).FIELD_FDApplicationRef, Row);
    fieldControlShowInWP.ChangeField((Row as WP2_FDApplication).FIELD_ShowInWP, Row);
    base.ControlCollectionChangeValues(Row);
}

//Инициализация строковых полей контролов
protected override void ControlCollectionInit()
{
    // Tooltip texts are looked up under the keys "<control name>.FieldCaptionToolTip" and
    // "<control name>.FieldEditToolTip"; ResourceManager.GetString returns null for a missing key.
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FDApplicationRowControl));
    string fieldCaption = String.Empty, fieldCaptionToolTip = String.Empty, fieldEditToolTip = String.Empty;
    ///<summary>
    /// Порядок
    ///</summary>
    fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
    fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
    fieldControlSequence.XmlValue = "";
    fieldControlSequence.ParentControl = this;
    // Null allowance and caption are taken from the row's field itself, and the control also
    // receives the shared toolTip1 and the two tooltip strings read above.
    fieldControlSequence.ControlInit(GUIManager, Row, ((WP2_FDApplication) Row).FIELD_Sequence, ReadOnly, Manager, ((WP2_FDApplication)Row).FIELD_Sequence.AllowDBNull, ((WP2_FDApplication)Row).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
    fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlSequence.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
    // Registers the control under the field's Name, which is the collection
    // doControlCollectionClear walks. The document-control subscription only happens when
    // documentControl_ was supplied.
    FieldControls.Add(((WP2_FDApplication)Row).FIELD_Sequence.Name, fieldControlSequence); if ( documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((WP2_FDApplication)Row).FIELD_Sequence);

    fieldCaptionToolTip = resources.GetString("fieldControlFDApplicationRef.FieldCaptionToolTip");
    fieldEditToolTip = resources.GetString("fieldControlFDApplicationRef.FieldEditToolTip");
    fieldControlFDApplicationRef.XmlValue = "";
    fieldControlFDApplicationRef.ParentControl = this;
    fieldControlFDApplicationRef.ControlInit(GUIManager, Row, ((WP2_FDApplication) Row).FIELD_FDApplicationRef, ReadOnly, Manager, ((WP2_FDApplication)Row).FIELD_FDApplicationRef.AllowDBNull, ((WP2_FDApplication)Row).FIELD_FDApplicationRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
    fieldControlFDApplicationRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlFDApplicationRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
    FieldControls.Add(((WP2_FDApplication)Row).FIELD_FDApplicationRef.Name, fieldControlFDApplicationRef); if ( documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlFDApplicationRef, ((WP2_FDApplication)Row).FIELD_FDApplicationRef);

    fieldCaptionToolTip = resources.GetString("fieldControlShowInWP.FieldCaptionToolTip");
    fieldEditToolTip = resources.GetString("fieldControlShowInWP.FieldEditToolTip");
    fieldControlShowInWP.XmlValue = "";
    fieldControlShowInWP.ParentControl = this;
    fieldControlShowInWP.ControlInit(GUIManager, Row, ((WP2_FDApplication) Row).FIELD_ShowInWP, ReadOnly, Manager, ((WP2_FDApplication)Row).FIELD_ShowInWP.AllowDBNull, ((WP2_FDApplication)Row).FIELD_ShowInWP.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
    fieldControlShowInWP.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
    fieldControlShowInWP.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
    FieldControls.Add(((WP2_FDApplication)Row).FIELD_ShowInWP.Name, fieldControlShowInWP); if ( documentControl_ != null ) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlShowInWP, ((WP2_FDApplication)Row).FIELD_ShowInWP);

    // Base initialization runs only after all three controls are bound and registered.
    base.ControlCollectionInit();
}

protected override bool doControlCollectionClear()
{
    // Returns false if any step throws. Controls handled before the failure are already removed
    // and disposed, and FieldControls is cleared only when the loop finishes.
    bool result=true;

    try
    {
        foreach (DictionaryEntry FldCtrl in FieldControls)
        {
            // Each entry must hold a FieldControlBase; any other value makes the cast throw and
            // the method returns false.
            FieldControlBase FldCtrlBase = (FieldControlBase) FldCtrl.Value;
            FldCtrlBase.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
            FDWorkPlaceRowPanelMain.Controls.Remove(FldCtrlBase);
            FldCtrlBase.Dispose();
        }
        FieldControls.Clear();
    }
    catch
    {result = false;}

    return result;
}


//Валидация строковых полей контролов
protected override bool ControlCollectionValidate()
{
    // The && chain short-circuits. For example, if Sequence fails, ValidateFieldValue is not
    // called on FDApplicationRef or ShowInWP, and the result is false.
    bool result = true;
    ///<summary>
    /// Порядок
    ///</summary>
    result = result && fieldControlSequence.ValidateFieldValue();
    ///<summary>
    /// Приложение
    ///</summary>
    result = result && fieldControlFDApplicationRef.ValidateFieldValue();
    ///<summary>
    /// Отображать в меню
    ///</summary>
    result = result && fieldControlShowInWP.ValidateFieldValue();
    // Runs whether or not validation passed.
    AfterControlCollectionValidate();
    return result;
}
#endregion

#region Panel events

private void panelMain_Enter(object sender, EventArgs e)
{
    // In the designer the selection event is not raised.
    if ( DesignMode ) return;

    // Entering the panel reports this control as the active IRowControl item.
    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
}
#endregion

/// <summary>
/// Exposes the panel that InitializeComponent fills with the three field controls.
/// </summary>
protected override Panel PanelMain
{
    get{return this.FDWorkPlaceRowPanelMain;}
}
///<summary>
/// Метод локализации и приведения внешнего вида (цветовой схемы, настроек шрифтов и т.д.) к настройкам системы. 
/// <para> Вызывает рекурсивно методы Localize() составляющих его контролов.
/// </para>
///</summary>
///<param name="localizeParameters"> Параметры локализации
///<para>Тип: <see cref="BELLERIA.GUI.Win.LocalizeParameters"/></para>
///</param>
protected override void doLocalize(LocalizeParameters localizeParameters)
{
    // The base runs first. The row's SummaryTemplate is then set from the "SummaryTemplate"
    // resource only when a row is attached.
    base.doLocalize(localizeParameters);
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FDApplicationRowControl));
    if ( Row != null ) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

    // Each control receives this class's resources before its own Localize, and controls that were
    // not created are skipped.
    if ( fieldControlSequence != null )
        { fieldControlSequence.InterfaceResourceSet = resources; fieldControlSequence.Localize(localizeParameters); }
    if ( fieldControlFDApplicationRef != null )
        { fieldControlFDApplicationRef.InterfaceResourceSet = resources; fieldControlFDApplicationRef.Localize(localizeParameters); }
    if ( fieldControlShowInWP != null )
        { fieldControlShowInWP.InterfaceResourceSet = resources; fieldControlShowInWP.Localize(localizeParameters); }
}

protected override void Dispose(bool disposing)
{
    // The base Dispose runs whether or not components is null.
    if (disposing && (components != null))
    {
        components.Dispose();
    }
    base.Dispose(disposing);
}

/// <summary>
/// Builds the layout with layout suspended: three 450x50 controls at x=20 and y=20, 70 and 120,
/// stacked one above the next, each with TabIndex 1. Their captions come from Base64 text through
/// SystemUtils.StringFromBase64String. The panel fills the 734x320 control, and its Enter event
/// drives item selection.
/// </summary>
private void InitializeComponent()
{
    this.FDWorkPlaceRowPanelMain = new System.Windows.Forms.Panel();
    this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
    this.fieldControlFDApplicationRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
    this.fieldControlShowInWP = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
    this.FDWorkPlaceRowPanelMain.SuspendLayout();
    this.SuspendLayout();
    // 
    // FDWorkPlaceRowPanelMain
    // 
    this.FDWorkPlaceRowPanelMain.AutoScroll = true;
    this.FDWorkPlaceRowPanelMain.Controls.Add(fieldControlSequence);
    this.FDWorkPlaceRowPanelMain.Controls.Add(fieldControlFDApplicationRef);
    this.FDWorkPlaceRowPanelMain.Controls.Add(fieldControlShowInWP);
    this.FDWorkPlaceRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.FDWorkPlaceRowPanelMain.Location = new System.Drawing.Point(0, 0);
    this.FDWorkPlaceRowPanelMain.Name = "FDWorkPlaceRowPanelMain";
    this.FDWorkPlaceRowPanelMain.Size = new System.Drawing.Size(734, 320);
    this.FDWorkPlaceRowPanelMain.TabIndex = 0;
    this.FDWorkPlaceRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
    // 
    // fieldControlSequence
    // 
    this.fieldControlSequence.AllowNull = true;
    this.fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
    this.fieldControlSequence.IsFieldReadOnly = false;
    this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
    this.fieldControlSequence.Name = "fieldControlSequence";
    this.fieldControlSequence.Row = null;
    this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
    this.fieldControlSequence.TabIndex = 1;
    this.fieldControlSequence.Value = null;
    // 
    // fieldControlFDApplicationRef
    // 
    this.fieldControlFDApplicationRef.AllowNull = true;
    this.fieldControlFDApplicationRef.FieldCaption = SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
    this.fieldControlFDApplicationRef.IsFieldReadOnly = false;
    this.fieldControlFDApplicationRef.Location = new System.Drawing.Point(20, 70);
    this.fieldControlFDApplicationRef.Name = "fieldControlFDApplicationRef";
    this.fieldControlFDApplicationRef.Row = null;
    this.fieldControlFDApplicationRef.Size = new System.Drawing.Size(450, 50);
    this.fieldControlFDApplicationRef.TabIndex = 1;
    this.fieldControlFDApplicationRef.Value = null;
    // 
    // fieldControlShowInWP
    // 
    this.fieldControlShowInWP.AllowNull = true;
    this.fieldControlShowInWP.FieldCaption = SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQsNGC0Ywg0LIg0LzQtdC90Y4=");
    this.fieldControlShowInWP.IsFieldReadOnly = false;
    this.fieldControlShowInWP.Location = new System.Drawing.Point(20, 120);
    this.fieldControlShowInWP.Name = "fieldControlShowInWP";
    this.fieldControlShowInWP.Row = null;
    this.fieldControlShowInWP.Size = new System.Drawing.Size(450, 50);
    this.fieldControlShowInWP.TabIndex = 1;
    this.fieldControlShowInWP.Value = null;
    // 
    // WP2_FDApplicationRowControl
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.FDWorkPlaceRowPanelMain);
    this.Name = "WP2_FDApplicationRowControl";
    this.Size = new System.Drawing.Size(734, 320);
    this.Controls.SetChildIndex(this.FDWorkPlaceRowPanelMain, 0);
    this.FDWorkPlaceRowPanelMain.ResumeLayout(false);
    this.ResumeLayout(false);

}

/// <summary>
/// Panel returned by PanelMain and searched by doControlCollectionClear when removing controls.
/// </summary>
private System.Windows.Forms.Panel FDWorkPlaceRowPanelMain;
/// <summary>
/// The field controls are public; GetFieldControl returns them by field name.
/// </summary>
public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlFDApplicationRef;
public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlShowInWP;

/// <summary>
/// Empty override, so nothing extra happens at this hook; the same holds for each of the hooks
/// below.
/// </summary>
protected override void AfterInit_CustomCode()
{
}

protected override void BeforeClose_CustomCode(CancelEventArgs args)
{
}

protected override void AfterControlCollectionValidate_CustomCode()
{
}

protected override void AfterFormDesign_CustomCode()
{
}

protected override void AfterSetButtons_CustomCode()
{
}

protected override void AfterDelete_CustomCode()
{
}

protected override void AfterEdit_CustomCode()
{
}
/// <summary>
/// Empty override; selection needs no extra handling here.
/// </summary>
protected override void AfterSelection_CustomCode()
{
}
/// <summary>
/// Empty override; nothing runs before editing starts.
/// </summary>
protected override void BeforeEdit_CustomCode()
{
}
}
}
