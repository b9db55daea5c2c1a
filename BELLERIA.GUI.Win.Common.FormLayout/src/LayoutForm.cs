/*
 * Opens a design view of a control: a panel of the same size and colour is filled with one frame
 * per child control, nested for containers, and each frame reports its drag and resize events back
 * here. The mouse handlers share the press point and the moving_/moved_ flags across one drag, and
 * moves and recorded resizes push the frame's old bounds onto an undo stack. Saving walks the
 * frames into a ControlSettingsCollection tree, writes it to file, applies it to the source and
 * closes with OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Common.FormLayout
{
    /// <summary>
    /// The layout designer. Every child control of the source panel is shown through a
    /// LayoutUserControl frame (children of a Panel or GroupBox inside their container's frame),
    /// which the user drags to move and resizes by its handles. Save writes the positions and sizes
    /// as a ControlSettingsCollection to fileNameProperties, the file the forms read back with
    /// ControlSettingsCollection.LoadSettings, and applies them to the source panel at once.
    /// </summary>
    internal class LayoutForm : Form
    {
        /// <summary>
        /// A resize that would leave either side under this many pixels is dropped whole, not
        /// clamped: a 20-pixel-wide frame dragged 10 narrower would be 10 wide, so it keeps its
        /// bounds.
        /// </summary>
        private const int minFrameSize = 12;

        private LayoutFormProviderProperties properties_;
        private Panel panelDesign_;
        private CheckBox checkBoxSaveAndClose_;
        /// <summary>
        /// One entry per frame at every nesting level, kept flat so SelectLayout reaches all of
        /// them.
        /// </summary>
        private List<LayoutControlContainer> containers_ = new List<LayoutControlContainer>();
        /// <summary>
        /// Holds the bounds a frame had before each change; Undo pops the newest, so repeated
        /// presses step back in reverse order.
        /// </summary>
        private Stack<LocationSize> undo_ = new Stack<LocationSize>();
        /// <summary>
        /// Press point in the frame face's coordinates; moving_ lasts from a left press to the next
        /// release, and moved_ limits a drag to one undo record.
        /// </summary>
        private Point pressPoint_;
        private bool moving_ = false;
        private bool moved_ = false;

        public LayoutForm(LayoutFormProviderProperties properties)
        {
            properties_ = properties;
            Control source = properties.sourceControl;

            Text = source.Name;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            if (properties.allIconList != null && properties.allIconList.ContainsKey("formsettings"))
            {
                Icon = properties.allIconList["formsettings"];
            }
            else
            {
                ShowIcon = false;
            }

            Panel panelHost = new Panel();
            panelHost.Dock = DockStyle.Fill;
            panelHost.AutoScroll = true;

            panelDesign_ = new Panel();
            panelDesign_.Location = new Point(0, 0);
            panelDesign_.Size = source.Size;
            panelDesign_.BackColor = source.BackColor;
            panelHost.Controls.Add(panelDesign_);

            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.AutoSize = true;

            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Button buttonSave = new Button();
            buttonSave.Text = "Save";
            buttonSave.Click += new EventHandler(buttonSave_Click);
            Button buttonUndo = new Button();
            buttonUndo.Text = "Undo";
            buttonUndo.Click += new EventHandler(buttonUndo_Click);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Controls.Add(buttonSave);
            panelButtons.Controls.Add(buttonUndo);

            // The Save-and-Close setting is offered only where it can be stored.
            if (!string.IsNullOrEmpty(properties.fileNamePropertiesEx))
            {
                checkBoxSaveAndClose_ = new CheckBox();
                checkBoxSaveAndClose_.Text = "Save and Close button";
                checkBoxSaveAndClose_.AutoSize = true;
                checkBoxSaveAndClose_.Checked = properties.buttonSaveAndCloseVisible;
                panelButtons.Controls.Add(checkBoxSaveAndClose_);
            }

            Controls.Add(panelHost);
            Controls.Add(panelButtons);
            CancelButton = buttonCancel;

            // Fits the window to the source, bounded by its screen: a 300×500 source on a
            // 1920×1040 working area gives 400 wide (the minimum) and 560 high; larger sources get
            // the screen size and the host panel scrolls.
            Rectangle area = Screen.FromControl(source).WorkingArea;
            ClientSize = new Size(
                Math.Min(Math.Max(source.Width + 20, 400), area.Width),
                Math.Min(source.Height + 60, area.Height));

            AddLayouts(source, panelDesign_, null);
        }

        /// <summary>
        /// Builds a frame for every child of source inside target. Children are taken from the
        /// bottom of the z-order up, because each frame brings itself to the front.
        /// </summary>
        private void AddLayouts(Control source, Control target, LayoutUserControl parentLayout)
        {
            for (int i = source.Controls.Count - 1; i >= 0; i--)
            {
                Control child = source.Controls[i];
                LayoutUserControl layout = new LayoutUserControl(parentLayout, false);
                target.Controls.Add(layout);
                layout.ControlToTune = child;
                // Field controls read their own settings; the others get empty ones.
                if (!(child is IFieldControl))
                {
                    layout.ControlSettings.ReadControl(child, child.Location, child.Size, child.Visible);
                }
                // The container pairs the real control with its frame and is reachable from the
                // frame through Tag.
                LayoutControlContainer container = new LayoutControlContainer(child, layout);
                layout.Tag = container;
                containers_.Add(container);

                layout.LayoutClick += new EventHandler(layout_LayoutClick);
                layout.LayoutMouseDown += new MouseEventHandler(layout_LayoutMouseDown);
                layout.LayoutMouseMove += new MouseEventHandler(layout_LayoutMouseMove);
                layout.LayoutMouseUp += new MouseEventHandler(layout_LayoutMouseUp);
                layout.LayoutResize += new LayoutResizeEventHandler(layout_LayoutResize);
                layout.LayoutMakeUndoRecord += new EventHandler(layout_LayoutMakeUndoRecord);

                // Children of a container get frames inside the container frame's face, so they
                // move with it and their positions stay relative to it.
                if (layout.IsContainer)
                {
                    AddLayouts(child, layout.PanelFace, layout);
                }
            }
        }

        /// <summary>
        /// Deselects every other selected frame found through containers_ and then selects this
        /// one, so a click or press leaves one frame selected.
        /// </summary>
        private void SelectLayout(LayoutUserControl layout)
        {
            foreach (LayoutControlContainer container in containers_)
            {
                if (container.Layout != layout && container.Selected)
                {
                    container.Layout.Selected = false;
                }
            }
            if (!layout.Selected)
            {
                layout.Selected = true;
            }
        }

        private void layout_LayoutClick(object sender, EventArgs e)
        {
            SelectLayout((LayoutUserControl)sender);
        }

        private void layout_LayoutMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; moved_ is reset so the first real step of this
            // drag records undo.
            if (e.Button == MouseButtons.Left)
            {
                SelectLayout((LayoutUserControl)sender);
                pressPoint_ = e.Location;
                moving_ = true;
                moved_ = false;
            }
        }

        /// <summary>
        /// The event position is relative to the frame's face, which moves with the frame, so the
        /// offset from the press point is the step to move.
        /// </summary>
        private void layout_LayoutMouseMove(object sender, MouseEventArgs e)
        {
            if (!moving_ || e.Button != MouseButtons.Left)
            {
                return;
            }
            // Example: pressed at (5, 5), an event at (8, 4) moves the frame 3 right and 1 up; the
            // face moves too, so the cursor is back near (5, 5) for the next event.
            int dx = e.X - pressPoint_.X;
            int dy = e.Y - pressPoint_.Y;
            if (dx == 0 && dy == 0)
            {
                return;
            }
            LayoutUserControl layout = (LayoutUserControl)sender;
            if (!moved_)
            {
                // The bounds from before the first step are saved, so one Undo returns the frame
                // to where the whole drag began.
                undo_.Push(new LocationSize(layout, layout.Location, layout.Size));
                moved_ = true;
            }
            layout.Location = new Point(layout.Left + dx, layout.Top + dy);
        }

        private void layout_LayoutMouseUp(object sender, MouseEventArgs e)
        {
            moving_ = false;
        }

        private void layout_LayoutResize(object sender, LayoutResizeEventArgs args)
        {
            LayoutUserControl layout = (LayoutUserControl)sender;
            // The event gives offsets to add to the current bounds: a frame at (10, 10) of 50×30
            // with Left 5 and Width −5 becomes (15, 10) of 45×30.
            int width = layout.Width + args.Width;
            int height = layout.Height + args.Height;
            if (width < minFrameSize || height < minFrameSize)
            {
                return;
            }
            layout.SetBounds(layout.Left + args.Left, layout.Top + args.Top, width, height);
            // ControlToSet, if any, takes the frame's new size; its location is not touched.
            FitControlToSet(layout);
        }

        private void layout_LayoutMakeUndoRecord(object sender, EventArgs e)
        {
            LayoutUserControl layout = (LayoutUserControl)sender;
            // Resizes record undo only when the frame raises this event; the resize handler itself
            // pushes nothing.
            undo_.Push(new LocationSize(layout, layout.Location, layout.Size));
        }

        private void FitControlToSet(LayoutUserControl layout)
        {
            if (layout.ControlToSet != null)
            {
                layout.ControlToSet.Size = layout.Size;
            }
        }

        private void buttonUndo_Click(object sender, EventArgs e)
        {
            if (undo_.Count == 0)
            {
                return;
            }
            LocationSize record = undo_.Pop();
            record.Control.Location = record.Location;
            record.Control.Size = record.Size;
            // Every record comes from a frame, so the cast holds, and the tuned control is resized
            // to match the restored size.
            FitControlToSet((LayoutUserControl)record.Control);
        }

        /// <summary>
        /// The root node holds the source panel itself; its children mirror the frames, nested as
        /// the controls are, in the panel's z-order.
        /// </summary>
        private void FillCollection(ControlSettingsCollection node, Control target)
        {
            // Controls that are not frames are skipped. Each frame first refreshes its settings
            // from its current bounds, so the tree holds the positions at the moment of saving.
            foreach (Control control in target.Controls)
            {
                LayoutUserControl layout = control as LayoutUserControl;
                if (layout == null)
                {
                    continue;
                }
                layout.ControlSettings.ReadControlLocationSize(layout, layout.Location, layout.Size);
                ControlSettingsCollection child = new ControlSettingsCollection();
                child.Name = layout.ControlToTune.Name;
                child.HandAdded = layout.HandAdded;
                child.ControlSettings = layout.ControlSettings;
                node.ControlsCollection.Add(child);
                if (layout.IsContainer)
                {
                    FillCollection(child, layout.PanelFace);
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Control source = properties_.sourceControl;
            ControlSettingsCollection root = new ControlSettingsCollection();
            root.Name = source.Name;
            root.ControlSettings.ReadControl(source, source.Location, source.Size, source.Visible);
            FillCollection(root, panelDesign_);

            string settings = root.GetSettings();
            // An empty result writes nothing and keeps the designer open with the user's changes.
            if (string.IsNullOrEmpty(settings))
            {
                MessageBox.Show(this, "The layout could not be saved.");
                return;
            }
            CreateFolder(properties_.fileNameProperties);
            // The file is written, replacing any existing one, before the source itself is
            // changed.
            File.WriteAllText(properties_.fileNameProperties, settings);

            if (checkBoxSaveAndClose_ != null)
            {
                // Also stored in the shared properties object for the caller; the file holds
                // Buttons/SaveAndClose/Checked as true or false.
                properties_.buttonSaveAndCloseVisible = checkBoxSaveAndClose_.Checked;
                CreateFolder(properties_.fileNamePropertiesEx);
                new XElement("Buttons",
                    new XElement("SaveAndClose",
                        new XElement("Checked", properties_.buttonSaveAndCloseVisible))).Save(properties_.fileNamePropertiesEx);
            }

            Hashtable controlsHandOperated = properties_.controlsHandOperated;
            if (controlsHandOperated == null)
            {
                // A null table is replaced by an empty one, so the write step always receives a
                // table.
                controlsHandOperated = new Hashtable();
            }
            root.ControlSettingsCollectionWrite(root, source, controlsHandOperated);

            DialogResult = DialogResult.OK;
            Close();
        }

        private static void CreateFolder(string fileName)
        {
            // GetFullPath resolves a relative name against the current directory, and
            // CreateDirectory builds every missing level; an empty name makes GetFullPath throw.
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }
    }
}
