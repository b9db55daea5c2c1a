/*
 * Wraps a control being laid out on a design surface. Assigning ControlToTune builds a matching
 * replica inside panelMain_, gives this control the original's bounds and lays out eight small
 * handle buttons on its edges and corners. Pressing a handle raises LayoutMakeUndoRecord, arms one
 * or two edge flags and records the press point. Each later move on that handle turns the cursor
 * offset into top, left, width and height deltas raised through LayoutResize, and release clears
 * the flags; the control never changes its own bounds for a drag. Input on the replica and
 * panelMain_ is re-raised as the Layout* events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Common.FormLayout
{
    public partial class LayoutUserControl : UserControl
    {
        /// <summary>
        /// Fixed by the constructor and exposed read-only; this class never reads it itself.
        /// </summary>
        private bool handAdded = false;
        public bool HandAdded
        {
            get { return handAdded; }
        }
        /// <summary>
        /// Set only by the constructor; nothing in this class reads it.
        /// </summary>
        private LayoutUserControl parentLayout_ = null;
        public LayoutUserControl ParentLayout
        {
            get { return parentLayout_; }
        }
        /// <summary>
        /// This event and the three mouse events below are raised with this wrapper as sender, not
        /// with the replica or panel that received the input.
        /// </summary>
        public event System.EventHandler LayoutClick;
        /// <summary>
        /// Carries the deltas of a handle drag; a listener has to apply them, since nothing here
        /// moves or resizes the wrapper.
        /// </summary>
        public event LayoutResizeEventHandler LayoutResize;
        public event System.Windows.Forms.MouseEventHandler LayoutMouseMove;
        public event System.Windows.Forms.MouseEventHandler LayoutMouseDown;
        public event System.Windows.Forms.MouseEventHandler LayoutMouseUp;
        /// <summary>
        /// Raised on every handle press, before any resize flag is set, so a listener sees the
        /// state from before the drag.
        /// </summary>
        public event System.EventHandler LayoutMakeUndoRecord;
        /// <summary>
        /// Set to true by MakeControl when the tuned control is a Panel or GroupBox; nothing here
        /// sets it back to false.
        /// </summary>
        public bool IsContainer = false;
        /// <summary>
        /// Side length in pixels that ReorderTuneButtons gives every handle, overriding the sizes
        /// set in InitializeComponent.
        /// </summary>
        int btnSize = 6;
        /// <summary>
        /// Only changes the handle colour, ButtonShadow instead of ButtonHighlight, and only while
        /// the wrapper is selected.
        /// </summary>
        private bool sample_ = false;
        public bool Sample
        {
            get { return sample_; }
            set 
            {
                sample_ = value;
                MakeButtonsVisible();
            }
        }

        private bool selected_ = false;
        /// <summary>
        /// Clearing the selection also clears Sample, so a later reselection starts with
        /// highlight-coloured handles. When Tag holds a LayoutControlContainer, its Selected flag
        /// is kept in step with this one.
        /// </summary>
        public bool Selected
        {
            set
            {
                selected_ = value;
                if (!selected_)
                {
                    Sample = false;
                }
                MakeButtonsVisible();
                if (Tag != null && Tag is LayoutControlContainer)
                {
                    (Tag as LayoutControlContainer).Selected = selected_;
                }
            }

            get
            {
                return selected_;
            }
        }

        /// <summary>
        /// Starts as panelMain_; MakeControl replaces it with the replica for a Panel or GroupBox,
        /// so PanelFace then returns that inner container instead of the outer panel.
        /// </summary>
        private Control panelFace_;
        public Control PanelFace
        {
            get { return panelFace_; }
        }
        public Control PanelMain
        {
            get { return panelMain_; }
        }
        /// <summary>
        /// The original control being tuned. MakeControl reads its size and colours through this
        /// field, so it must be assigned before MakeControl runs.
        /// </summary>
        private Control controllToTune_ = null;
        /// <summary>
        /// The replica built by MakeControl and exposed as ControlToSet; stays null when a field
        /// control type cannot be loaded.
        /// </summary>
        private Control newControl = null;
        private BELLERIA.GUI.Win.Fields.ControlSettings controlSettings_;
        public Control ControlToTune
        {
            get 
            { 
                return controllToTune_; 
            }
            set
            {
                // Stored first because MakeControl reads this field as well as its parameter.
                // Assigning null only clears the field; a replica and bounds from an earlier
                // assignment stay as they are.
                controllToTune_ = value;
                if (controllToTune_ != null)
                {
                    MakeControl( controllToTune_ );
                    
                    // The wrapper takes the original's bounds so it covers the area the original
                    // occupied; each size change also fires Resize, which places the handles.
                    Width = MainControlWidth();
                    Height = MainControlHeight();
                    Top = MainControlTop();
                    Left = MainControlLeft();

                    TabIndex = controllToTune_.TabIndex;
                    
                    BringToFront();
                    // Called again explicitly because Resize does not fire when the width and
                    // height already equal the new values.
                    ReorderTuneButtons();
                }
            }
        }

        /// <summary>
        /// Gives "Name: Text" of the replica, for example "labelCity: City"; an empty string when
        /// no replica exists.
        /// </summary>
        public string ControlToSetName
        {
            get 
            {
                string toRet = string.Empty;
                if (ControlToSet != null)
                {
                    toRet = ControlToSet.Name + ": " + ControlToSet.Text;
                }
                return toRet;
            }
        }

        public Control ControlToSet
        {
            get { return newControl; }
        }
        public BELLERIA.GUI.Win.Fields.ControlSettings ControlSettings
        {
            get { return controlSettings_; }
            set { controlSettings_ = value; }
        }
        
        /// <summary>
        /// Builds the replica of one control and hosts it in PanelMain. Field controls are
        /// recreated from their own assembly, put in design mode and take their ControlSettings
        /// from the original; plain WinForms controls are rebuilt by type name with a new
        /// ControlSettings. If a replica exists it then gets the original's size, name, tab index,
        /// enabled state and colours, and its input is routed to the Layout* events.
        /// </summary>
        private void MakeControl( Control controlToTune_ )
        {
            if (controlToTune_ is BELLERIA.GUI.Win.Fields.IFieldControl)
            {
                // Jeżeli kontrola jest BELLERIA to w przypadku ChildEx nazwa wygenerowanej
                // kontrolki jest na podstawie zewnętrznej definicji kontrolki. W
                // przypadku innych kontrolek jest na podstawie nazwy typu.
                string tag = string.Empty;
                if (controlToTune_ is BELLERIA.GUI.Win.Fields.FieldControlChildExField)
                {
                    string name = (controlToTune_ as BELLERIA.GUI.Win.Fields.FieldControlChildExField).ExternalControlName;
                    // Keeps the text after the last dot, so "A.B.PostCode" gives "PostCode"; with
                    // no dot LastIndexOf returns -1 and the whole name is kept.
                    name = name.Substring(name.LastIndexOf(".") + 1);
                    tag = name;
                }
                else
                {
                    tag = controlToTune_.GetType().Name;
                }
                // A null result skips the initialisation below, but the settings are still read
                // from the original field control.
                newControl = FDFieldControlCreate(tag);

                // FDDesignMode is set before ControlInit; of the original's data only the caption
                // is passed, every other argument being null, empty or true.
                if (newControl != null)
                {
                (newControl as BELLERIA.GUI.Win.Fields.IFieldControl).FDDesignMode = true;
                (newControl as BELLERIA.GUI.Win.Fields.IFieldControl).ControlInit(
                    null,
                    null,
                    null,
                    true,
                    null,
                    true,
                    (controlToTune_ as BELLERIA.GUI.Win.Fields.IFieldControl).FieldCaption,
                    null,
                    string.Empty,
                    string.Empty);
                }
                // The settings object is the original field control's own, filled by ReadControl
                // from the original's location, size and visibility.
                ControlSettings = (controlToTune_ as BELLERIA.GUI.Win.Fields.IFieldControl).ControlSettings;
                ControlSettings.ReadControl(controlToTune_, controlToTune_.Location, controlToTune_.Size, controlToTune_.Visible);
            }
            else
            {
                // Matches the exact runtime type name, so a class derived from Label, TextBox or
                // the others lands in the default branch and becomes a bordered Panel.
                switch (controlToTune_.GetType().ToString())
                {
                    case "System.Windows.Forms.Label":
                        newControl = new Label();
                        newControl.Text = controlToTune_.Text;
                        break;
                    // Panel and GroupBox replicas become PanelFace and mark this wrapper as a
                    // container; unlike the other cases they copy no text.
                    case "System.Windows.Forms.Panel":
                        IsContainer = true;
                        newControl = new Panel();
                        panelFace_ = newControl;
                        break;
                    case "System.Windows.Forms.GroupBox":
                        IsContainer = true;
                        newControl = new GroupBox();
                        panelFace_ = newControl;
                        break;
                    case "System.Windows.Forms.CheckBox":
                        newControl = new CheckBox();
                        newControl.Text = controlToTune_.Text;
                        break;
                    case "System.Windows.Forms.Button":
                        newControl = new Button();
                        newControl.Text = controlToTune_.Text;
                        break;
                    // TextBox is the only case that carries over a type-specific property,
                    // Multiline.
                    case "System.Windows.Forms.TextBox":
                        newControl = new TextBox();
                        (newControl as TextBox).Multiline = (controlToTune_ as TextBox).Multiline;
                        newControl.Text = controlToTune_.Text;
                        break;
                    default:
                        newControl = new Panel();
                        (newControl as Panel).BorderStyle = BorderStyle.FixedSingle;
                        newControl.Text = controlToTune_.Text;
                        break;
                }
                // Plain controls get a newly constructed ControlSettings; ReadControl is not
                // called for them.
                ControlSettings = new BELLERIA.GUI.Win.Fields.ControlSettings();
            }

            if (newControl != null)
            {
                // The replica sits at the top-left of PanelMain with the original's size, which
                // the wrapper also takes, so it covers the wrapper's area.
                newControl.Top = 0;
                newControl.Left = 0;
                newControl.Size = new Size(controllToTune_.Width, controllToTune_.Height);
                newControl.Name = controlToTune_.Name;
                newControl.TabIndex = controlToTune_.TabIndex;
                newControl.Enabled = controlToTune_.Enabled;
                newControl.ForeColor = controllToTune_.ForeColor;
                newControl.BackColor = controllToTune_.BackColor;
                
                // Field controls publish their design-time input through the OnFD* events, so
                // those are hooked instead of the standard Click and mouse events.
                if (newControl is BELLERIA.GUI.Win.Fields.IFieldControl)
                {
                    (newControl as BELLERIA.GUI.Win.Fields.IFieldControl).OnFDClick += new EventHandler(Control_Click);
                    (newControl as BELLERIA.GUI.Win.Fields.IFieldControl).OnFDMouseDown += new MouseEventHandler(Control_MouseDown);
                    (newControl as BELLERIA.GUI.Win.Fields.IFieldControl).OnFDMouseUp += new MouseEventHandler(Control_MouseUp);
                    (newControl as BELLERIA.GUI.Win.Fields.IFieldControl).OnFDMouseMove += new MouseEventHandler(Control_MouseMove);
                }
                else
                {
                    newControl.Click += new EventHandler(Control_Click);
                    newControl.MouseDown += new MouseEventHandler(Control_MouseDown);
                    newControl.MouseUp += new MouseEventHandler(Control_MouseUp);
                    newControl.MouseMove += new MouseEventHandler(Control_MouseMove);
                }

                // Brought to front so it lies above any other child already in PanelMain.
                PanelMain.Controls.Add(newControl);
                newControl.BringToFront();
            }
        }
        /// <summary>
        /// Loads a field control by its short type name through SystemUtils.GetAssembly. A null
        /// result is returned as null; a result that is not a Control makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private Control FDFieldControlCreate(string fieldTypeName)
        {
            object toRet = null;
            if (fieldTypeName == "StatusFilterControl")
            {
                toRet = BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.GUI.Win.StatusFilter.dll", "BELLERIA.GUI.Win.StatusFilter.StatusFilterControl");
            }
            else
            {
                // Assemblies follow the pattern BELLERIA.GUI.Win.<type>.dll, and types follow
                // BELLERIA.GUI.Win.Fields.<type>. StatusFilterControl is the one case whose type
                // lies in its own namespace.
                toRet = BELLERIA.Common.SystemUtils.GetAssembly(@"BELLERIA.GUI.Win." + fieldTypeName + ".dll", "BELLERIA.GUI.Win.Fields." + fieldTypeName);
            }
            if (toRet != null)
            {
                return (Control)toRet;
            }
            else return null;
        }

        /// <summary>
        /// InitializeComponent must run first because it creates panelMain_, which PanelFace
        /// defaults to. The panel's click and mouse events are forwarded too, so input on the
        /// wrapper's empty area reaches the same Layout* events as input on the replica.
        /// </summary>
        public LayoutUserControl(LayoutUserControl parentLayout, bool handAdded)
        {
            InitializeComponent();
            panelFace_ = panelMain_;
            parentLayout_ = parentLayout;
            this.handAdded = handAdded;
            PanelMain.Click += new System.EventHandler(this.Control_Click);
            PanelMain.MouseDown += new System.Windows.Forms.MouseEventHandler(Control_MouseDown);
            PanelMain.MouseUp += new System.Windows.Forms.MouseEventHandler(Control_MouseUp);
            PanelMain.MouseMove += new System.Windows.Forms.MouseEventHandler(Control_MouseMove);
        }
        private void FDLayoutUserControl_Resize(object sender, EventArgs e)
        {
            ReorderTuneButtons();
        }
        /// <summary>
        /// Places the eight handles on the current bounds. With Width 257, Height 190 and btnSize
        /// 6: the right column gets Left 251, the middle column Left 128 - 3 = 125, the bottom row
        /// Top 184 and the middle row Top 95 - 3 = 92.
        /// </summary>
        private void ReorderTuneButtons()
        {
            buttonNWSELeft.Width = btnSize;
            buttonNWSELeft.Height = btnSize;
            buttonNWSELeft.Left = 0;
            buttonNWSELeft.Top = 0;

            buttonWELeft.Width = btnSize;
            buttonWELeft.Height = btnSize;
            buttonWELeft.Left = 0;
            buttonWELeft.Top = MiddleButton_Top();

            buttonNESWLeft.Width = btnSize;
            buttonNESWLeft.Height = btnSize;
            buttonNESWLeft.Left = 0;
            buttonNESWLeft.Top = BottomButton_Top();

            buttonNSBottom.Width = btnSize;
            buttonNSBottom.Height = btnSize;
            buttonNSBottom.Left = MiddleButton_Left();
            buttonNSBottom.Top = BottomButton_Top();

            buttonNWSERight.Width = btnSize;
            buttonNWSERight.Height = btnSize;
            buttonNWSERight.Left = RightButton_Left();
            buttonNWSERight.Top = BottomButton_Top();

            buttonWERight.Width = btnSize;
            buttonWERight.Height = btnSize;
            buttonWERight.Left = RightButton_Left();
            buttonWERight.Top = MiddleButton_Top();

            buttonNESWRight.Width = btnSize;
            buttonNESWRight.Height = btnSize;
            buttonNESWRight.Left = RightButton_Left();
            buttonNESWRight.Top = 0;

            buttonNSTop.Width = btnSize;
            buttonNSTop.Height = btnSize;
            buttonNSTop.Left = MiddleButton_Left();
            buttonNSTop.Top = 0;
        }
        private int RightButton_Left() 
        { 
            return Width - btnSize;
        }
        /// <summary>
        /// Integer division, so with an odd Width such as 257 the middle handle rounds toward the
        /// left: 128 - 3 = 125.
        /// </summary>
        private int MiddleButton_Left()
        {
            return Width / 2 - btnSize / 2;
        }
        private int BottomButton_Top()
        {
            return Height - btnSize;
        }
        private int MiddleButton_Top()
        {
            return Height / 2 - btnSize / 2;
        }
        /// <summary>
        /// These four read straight from controllToTune_; the ControlToTune setter calls them only
        /// after its null check.
        /// </summary>
        private int MainControlLeft()
        {
            return controllToTune_.Left;
        }
        private int MainControlTop()
        {
            return controllToTune_.Top;
        }
        private int MainControlWidth()
        {
            return controllToTune_.Width;
        }
        private int MainControlHeight()
        {
            return controllToTune_.Height;
        }
        /// <summary>
        /// Handles are visible only while selected; Sample only picks their colour, and colours are
        /// left unchanged while they are hidden.
        /// </summary>
        private void MakeButtonsVisible()
        {
            bool visible = selected_;
            buttonNWSELeft.Visible = visible;
            buttonWELeft.Visible = visible;
            buttonNESWLeft.Visible = visible;
            buttonNSBottom.Visible = visible;
            buttonNWSERight.Visible = visible;
            buttonWERight.Visible = visible;
            buttonNESWRight.Visible = visible;
            buttonNSTop.Visible = visible;

            if (visible)
            {
                Color btnBackColor = System.Drawing.SystemColors.ButtonHighlight;
                if (Sample)
                {
                    btnBackColor = System.Drawing.SystemColors.ButtonShadow;
                }
                buttonNWSELeft.BackColor = btnBackColor;
                buttonWELeft.BackColor = btnBackColor;
                buttonNESWLeft.BackColor = btnBackColor;
                buttonNSBottom.BackColor = btnBackColor;
                buttonNWSERight.BackColor = btnBackColor;
                buttonWERight.BackColor = btnBackColor;
                buttonNESWRight.BackColor = btnBackColor;
                buttonNSTop.BackColor = btnBackColor;
            }
        }
        /// <summary>
        /// Re-raises with this wrapper as sender but the original MouseEventArgs, so coordinates
        /// stay relative to whichever control received the event, the replica or panelMain_.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (LayoutMouseDown != null)
            {
                LayoutMouseDown(this, e);
            }
        }
        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (LayoutMouseMove != null)
            {
                LayoutMouseMove(this, e);
            }
        }
        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            if (LayoutMouseUp != null)
            {
                LayoutMouseUp(this, e);
            }
        }
        private void Control_MouseClick(object sender, MouseEventArgs e)
        {
            if ( LayoutClick != null )
            {
                LayoutClick( this, new EventArgs() );
            }
        }

        /// <summary>
        /// Each handle press follows the same order: undo record first, then the flag for each edge
        /// the handle moves, then the press point in the handle's own coordinates. The pressed
        /// button captures the mouse, so its moves keep arriving outside it until release.
        /// </summary>
        private void buttonWELeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (LayoutMakeUndoRecord != null)
            {
                LayoutMakeUndoRecord(this, new EventArgs());
            }
            resizeLeft = true;
            p = e.Location;
        }
        private void buttonWELeft_MouseUp(object sender, MouseEventArgs e)
        {
            resizeLeft = false;
        }
        private void buttonWELeft_MouseMove(object sender, MouseEventArgs e)
        {
            // Offsets are measured from the press point, in the handle's coordinates, on every
            // move.
            int xDiff = e.X - p.X;
            int yDiff = e.Y - p.Y;
            if (resizeLeft)
            {
                // Left edge: a press at (3,3) and a move to (13,3) give xDiff 10, so dLeft is 10
                // and dWidth -10; the left edge moves right while the right edge stays put.
                ResizeControl( 0, xDiff, 0, -xDiff );
            }
        }
        /// <summary>
        /// Takes height before width, but LayoutResizeEventArgs receives width before height; keep
        /// that order when adding callers.
        /// </summary>
        private void ResizeControl( int dTop, int dLeft, int dHeight, int dWidth )
        {
            if (LayoutResize != null)
            {
                LayoutResize( this, new LayoutResizeEventArgs( dTop, dLeft, dWidth, dHeight ) );
            }
        }
        private void buttonWERight_MouseDown(object sender, MouseEventArgs e)
        {
            if (LayoutMakeUndoRecord != null)
            {
                LayoutMakeUndoRecord(this, new EventArgs());
            }
            resizeRight = true;
            p = e.Location;
        }
        private void buttonWERight_MouseUp(object sender, MouseEventArgs e)
        {
            resizeRight = false;
        }
        private void buttonWERight_MouseMove(object sender, MouseEventArgs e)
        {
            int xDiff = e.X - p.X;
            int yDiff = e.Y - p.Y;
            if (resizeRight)
            {
                // Right edge: only the width changes, by the horizontal offset, and the left edge
                // stays fixed.
                ResizeControl( 0, 0, 0, xDiff );
            }
        }
        private void buttonNSTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (LayoutMakeUndoRecord != null)
            {
                LayoutMakeUndoRecord(this, new EventArgs());
            }
            resizeTop = true;
            p = e.Location;
        }
        private void buttonNSTop_MouseUp(object sender, MouseEventArgs e)
        {
            resizeTop = false;
        }
        private void buttonNSTop_MouseMove(object sender, MouseEventArgs e)
        {
            int xDiff = e.X - p.X;
            int yDiff = e.Y - p.Y;
            if (resizeTop)
            {
                // Top edge: yDiff -4 moves the top up by 4 and grows the height by 4, so the
                // bottom edge stays fixed.
                ResizeControl( yDiff, 0, -yDiff, 0 );
            }
        }
        private void buttonNSBottom_MouseDown(object sender, MouseEventArgs e)
        {
            if (LayoutMakeUndoRecord != null)
            {
                LayoutMakeUndoRecord(this, new EventArgs());
            }
            resizeBottom = true;
            p = e.Location;
        }
        private void buttonNSBottom_MouseUp(object sender, MouseEventArgs e)
        {
            resizeBottom = false;
        }
        private void buttonNSBottom_MouseMove(object sender, MouseEventArgs e)
        {
            int xDiff = e.X - p.X;
            int yDiff = e.Y - p.Y;
            if (resizeBottom)
            {
                // Bottom edge: only the height changes, by the vertical offset.
                ResizeControl( 0, 0, yDiff, 0 );
            }
        }
        private void buttonNWSELeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (LayoutMakeUndoRecord != null)
            {
                LayoutMakeUndoRecord(this, new EventArgs());
            }
            resizeLeft = true;
            resizeTop = true;
            p = e.Location;
        }
        private void buttonNWSELeft_MouseMove(object sender, MouseEventArgs e)
        {
            int xDiff = e.X - p.X;
            int yDiff = e.Y - p.Y;
            if (resizeLeft && resizeTop)
            {
                // Top-left corner combines the left and top rules, so the position moves and the
                // size shrinks by the same offsets, keeping the bottom-right corner fixed.
                ResizeControl( yDiff, xDiff, -yDiff, -xDiff);
            }
        }
        private void buttonNWSELeft_MouseUp(object sender, MouseEventArgs e)
        {
            resizeLeft = false;
            resizeTop = false;
        }
        private void buttonNESWRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (LayoutMakeUndoRecord != null)
            {
                LayoutMakeUndoRecord(this, new EventArgs());
            }
            resizeRight = true;
            resizeTop = true;
            p = e.Location;
        }
        private void buttonNESWRight_MouseUp(object sender, MouseEventArgs e)
        {
            resizeRight = false;
            resizeTop = false;
        }
        private void buttonNESWRight_MouseMove(object sender, MouseEventArgs e)
        {
            int xDiff = e.X - p.X;
            int yDiff = e.Y - p.Y;
            if (resizeRight && resizeTop)
            {
                // Top-right corner: the top moves with yDiff and the height compensates, while the
                // width grows with xDiff; the bottom-left corner stays fixed.
                ResizeControl( yDiff, 0, -yDiff, xDiff );
            }
        }
        private void buttonNWSERight_MouseDown(object sender, MouseEventArgs e)
        {
            if (LayoutMakeUndoRecord != null)
            {
                LayoutMakeUndoRecord(this, new EventArgs());
            }
            resizeRight = true;
            resizeBottom = true;
            p = e.Location;
        }
        private void buttonNWSERight_MouseUp(object sender, MouseEventArgs e)
        {
            resizeRight = false;
            resizeBottom = false;
        }
        private void buttonNWSERight_MouseMove(object sender, MouseEventArgs e)
        {
            int xDiff = e.X - p.X;
            int yDiff = e.Y - p.Y;
            if (resizeRight && resizeBottom)
            {
                // Bottom-right corner: width and height grow with the offsets and the position is
                // unchanged.
                ResizeControl( 0, 0, yDiff, xDiff );
            }
        }
        private void buttonNESWLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (LayoutMakeUndoRecord != null)
            {
                LayoutMakeUndoRecord(this, new EventArgs());
            }
            resizeLeft = true;
            resizeBottom = true;
            p = e.Location;
        }
        private void buttonNESWLeft_MouseUp(object sender, MouseEventArgs e)
        {
            resizeLeft = false;
            resizeBottom = false;
        }
        private void buttonNESWLeft_MouseMove(object sender, MouseEventArgs e)
        {
            int xDiff = e.X - p.X;
            int yDiff = e.Y - p.Y;
            if (resizeLeft && resizeBottom)
            {
                // Bottom-left corner: the left edge moves with xDiff and the width compensates,
                // while the height grows with yDiff; the top-right corner stays fixed.
                ResizeControl( 0, xDiff, yDiff, -xDiff );
            }
        }

        /// <summary>
        /// Armed by a handle press and cleared by its release; corner handles arm two flags and
        /// resize only while both are set.
        /// </summary>
        bool resizeLeft = false;
        bool resizeRight = false;
        bool resizeTop = false;
        bool resizeBottom = false;
        /// <summary>
        /// Press point of the current drag, in the pressed handle's coordinates.
        /// </summary>
        private Point p;

        /// <summary>
        /// Bound to the Click of panelMain_ and of a plain replica, or OnFDClick of a field
        /// replica, and passes their EventArgs on unchanged.
        /// </summary>
        private void Control_Click(object sender, EventArgs e)
        {
            if (this.LayoutClick != null)
            {
                LayoutClick(this, e);
            }
        }
    }
}
