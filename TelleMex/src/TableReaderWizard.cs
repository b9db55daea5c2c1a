/*
 * A multi-step wizard form in which each step is a panel, and moving forward hides the current
 * panel and docks the next one to fill the window. On load, the start, header and rows panels get
 * their prompt text and picture from string resources, and the parameter and process panels are
 * hidden. The first Next button shows the parameter panel together with the header step. The
 * header Next button moves on to the rows step only when doGetHeaderFromExcel returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using IXRIFEN.Resources.IXRIFEN.Strings;
using BELLERIA.BLL.Document;



namespace TelleMex
{
    public partial class TableReaderWizard : Form
    {
        public IRow row = null;

        
        /// <summary>
        /// The escaped backslash makes the stored value the three characters brace, backslash,
        /// brace.
        /// </summary>
        public const string H_DELIMETER = "{\\}";
        private const string new_4replcae_delimeter = "/";

        private Panel panelFirst;
        private Label labelFirst1;
        private CheckBox checkBoxRenumber;
        private CheckBox checkBoxBuildTrees;
        private CheckBox checkBoxDeleteRows;
        private CheckBox checkBoxDeleteHeaders;
        private Button buttonFirstNext;
        private PictureBox pictureBoxFirst;
        private Panel panelHeader;
        private Button buttonNextHeader;
        private PictureBox pictureBoxHeader;
        private Panel panelParams;
        private Label label7;
        private Label label6;
        private TextBox textBoxColumnEnd;
        private TextBox textBoxCollumnStart;
        private TextBox textBoxRowEnd;
        private TextBox textBoxRowStart;
        private TextBox textBoxLastY;
        private Label label2;
        private TextBox textBoxAddRows4Mask;
        private TextBox textBoxFirstHWithData;
        private Label label10;
        private TextBox textBoxHCount;
        private Label label8;
        private Label label1;
        private TextBox labelFirst;
        private TextBox textBoxHeaders;
        private Panel panelRows;
        private TextBox textBoxRows;
        private Button buttonGetNextRows;
        private PictureBox pictureBoxRows;
        private CheckBox checkBoxLoadRows;
        private CheckBox checkBoxAutoAddOneRow;
        private CheckBox checkBoxTerapeft;
        private Panel panelProcess;
        private Button buttonCloseThis;
        private Label labelCurrentAction;
        private TextBox textBoxLog;
        private TextBox textBoxFirtsRow;
        private Label label9;
        private TextBox textBoxExtraRow;
        private Label label3;
        private TextBox textBoxLastRow;
        private Label label4;
        private NumericUpDown numericUpDownFirstColumn;
        private Label label5;
        private Button buttonExtraCell;


        private Excel.Application excelApp = null;

        /// <summary>
        /// Designer-managed container holding components that are disposed along with the form.
        /// </summary>
        private IContainer components = null;

        public TableReaderWizard()
        {
            InitializeComponent();
            
            // The icon and fill docking are applied only outside the designer, so the design
            // surface keeps the layout from InitializeComponent.
            if (!DesignMode)
            {
                // Иконка окна
                this.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTLoadDefinitionExcel;

                // Первый шаг показываем
                panelFirst.Dock = DockStyle.Fill;
            }
        }

        private void TableReaderWizard_Load(object sender, EventArgs e)
        {
            // The parameter panel stays hidden until the first Next button shows it; the start
            // panel is already docked to fill by the constructor.
            panelParams.Visible = false;

            labelFirst.Text = IXRIFEN.Resources.IXRIFEN.Strings.Resource.TableReader_FIRST_PRETEXT;
            pictureBoxFirst.Image = IXRIFEN.Resources.IXRIFEN.Strings.Resource.TableReader_FIRST_IMAGE;


            textBoxHeaders.Text = IXRIFEN.Resources.IXRIFEN.Strings.Resource.TableReader_HEADER_PRETEXT;
            pictureBoxHeader.Image = IXRIFEN.Resources.IXRIFEN.Strings.Resource.TableReader_HEADER_IMAGE;

            

            textBoxRows.Text = IXRIFEN.Resources.IXRIFEN.Strings.Resource.TableReader_ROWS_PRETEXT;
            pictureBoxRows.Image = IXRIFEN.Resources.IXRIFEN.Strings.Resource.TableReader_ROWS_IMAGE;

           
            panelProcess.Visible = false;
        }

        private void buttonFirstNext_Click(object sender, EventArgs e)
        {
            panelParams.Visible = true;
            panelFirst.Visible = false;
            // Fill docking is set only when the step becomes active, so the header panel takes the
            // space left by hiding the start panel.
            panelHeader.Dock = DockStyle.Fill ;
            panelHeader.Visible = true;
            
            panelProcess.Visible = false;
        }

        

        /// <summary>
        /// Начинаем обработку заголовка
        /// </summary>
        private void buttonNextHeader_Click(object sender, EventArgs e)
        {
            // A false result returns before any panel changes, so the user stays on the header
            // step and can press Next again.
            if (!doGetHeaderFromExcel())
            {
                return;
            }

            panelHeader.Visible = false;
            panelRows.Dock = DockStyle.Fill;
            panelRows.Visible = true;
        }

        
    }
}
