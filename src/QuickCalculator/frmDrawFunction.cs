/*
 * Shows the functions from FunctionDrawing.FunctionDraw in a list, lets the user pick which ones
 * to plot, and draws them on a PictureBox with adjustable scale, origin and draw accuracy. Text
 * boxes, +/- buttons, mouse drags and menu items all write these settings into the drawer;
 * Calc_Functions then recomputes the points and Invalidate makes picDraw_Paint draw them through
 * Draw_All. The form and the drawer share one pen list, indexed like the grid rows, so row n is
 * drawn with pen n. The flag selChangeByCode tells the grid's SelectionChanged handler to skip
 * recalculation when the code, not the user, changed the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QuickCalculator
{
    /// <summary>
    /// Window that plots the calculator's functions and keeps the settings boxes and the drawer's
    /// state in step.
    /// </summary>
    public class frmDrawFunction : Form
    {
        //----------------------
        //-local variables-------
        //-for the Windows-Form-
        //----------------------
        private IContainer components;
        /// <summary>
        /// Drawing surface; every graph is drawn in its Paint handler, and mouse drags on it zoom
        /// or move the origin.
        /// </summary>
        private PictureBox picDraw;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Both scale boxes start at "20", the same value the standard view and the parse fallback
        /// use.
        /// </summary>
        private TextBox txtScaleX;
        private TextBox txtScaleY;
        private ToolStripMenuItem closeWindowToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem actualizeToolStripMenuItem;
        private Label label3;
        private TextBox txtOMovX;
        private TextBox txtOMovY;
        private Label label4;
        private StatusStrip statusStrip1;
        /// <summary>
        /// Handed to the drawer in the constructor, so the drawer can report progress on it.
        /// </summary>
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStripStatusLabel toolStripStatusLabelState;
        /// <summary>
        /// Receives the X coordinate under the mouse from Get_Mouse_Coord_X; toolStripMouseY does
        /// the same for Y.
        /// </summary>
        private ToolStripStatusLabel toolStripMouseX;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripMouseY;
        private Label label5;
        /// <summary>
        /// Starts at "1", the value the standard view restores; the parse fallback writes "5"
        /// instead.
        /// </summary>
        private TextBox txtaccuracy;
        private Button butScaleXIn;
        private Button butScaleXDe;
        private Button butScaleYDe;
        private Button butScaleYIn;
        private Button butOriginXDe;
        private Button butOriginXIn;
        private Button butOriginYDe;
        private Button butOriginYIn;
        private Button butAccurDe;
        private Button butAccurIn;
        private ToolStripMenuItem inverseYAxisToolStripMenuItem;
        private ToolStripMenuItem actualizefunctionsToolStripMenuItem;
        private ToolStripMenuItem standardViewToolStripMenuItem;
        private ToolStripMenuItem saveGraphToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private SaveFileDialog saveFileDialog;
        private ColorDialog colorDialog;

        /// <summary>
        /// Row n shows function n: column 0 holds its text in its colour, column 1 is a button
        /// showing that colour.
        /// </summary>
        private DataGridView dataGridFct;
        private DataGridViewTextBoxColumn colFct;
        private DataGridViewButtonColumn colCol;

        //-Function-drawer-------
        private FunctionDrawing.FunctionDraw fctDraw;

        //-external-variable-for-function-list//pen
        private List<Pen> fctPens = new List<Pen>();

        //-specific-variables-
        private bool selChangeByCode;

        //----------------------
        //-constructor----------
        //----------------------
        public frmDrawFunction()
        {
            //initialize form
            InitializeComponent();

            //default function-drawing
            fctDraw = new FunctionDrawing.FunctionDraw(picDraw.Width, picDraw.Height);
            // The drawer keeps this very list, so later changes to fctPens must clear and refill
            // it or replace items in place, never assign a new list.
            fctDraw.Set_Progress_Bar(toolStripProgressBar);
            fctDraw.Set_Fct_Pens(fctPens);

            //display first graph
            Actualize_Function_Data();
            // Draws only the scale once with a temporary Graphics; the full picture comes later
            // from picDraw_Paint.
            using (Graphics g = picDraw.CreateGraphics())
            {
                fctDraw.Draw_Scale(g);
            }
        }

        //----Form-components------
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //This Methode is Generated!
        private void InitializeComponent()
        {
            picDraw = new System.Windows.Forms.PictureBox();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            closeWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            actualizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            actualizefunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            inverseYAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            standardViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            txtScaleX = new System.Windows.Forms.TextBox();
            txtScaleY = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            txtOMovX = new System.Windows.Forms.TextBox();
            txtOMovY = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            toolStripStatusLabelState = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripMouseX = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripMouseY = new System.Windows.Forms.ToolStripStatusLabel();
            label5 = new System.Windows.Forms.Label();
            txtaccuracy = new System.Windows.Forms.TextBox();
            butScaleXIn = new System.Windows.Forms.Button();
            butScaleXDe = new System.Windows.Forms.Button();
            butScaleYDe = new System.Windows.Forms.Button();
            butScaleYIn = new System.Windows.Forms.Button();
            butOriginXDe = new System.Windows.Forms.Button();
            butOriginXIn = new System.Windows.Forms.Button();
            butOriginYDe = new System.Windows.Forms.Button();
            butOriginYIn = new System.Windows.Forms.Button();
            butAccurDe = new System.Windows.Forms.Button();
            butAccurIn = new System.Windows.Forms.Button();
            saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            colorDialog = new System.Windows.Forms.ColorDialog();
            dataGridFct = new System.Windows.Forms.DataGridView();
            colFct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCol = new System.Windows.Forms.DataGridViewButtonColumn();


            ((System.ComponentModel.ISupportInitialize)(this.picDraw)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFct)).BeginInit();
            this.SuspendLayout();
            // 
            // picDraw
            // 
            this.picDraw.BackColor = System.Drawing.Color.White;
            this.picDraw.Cursor = System.Windows.Forms.Cursors.Cross;
            this.picDraw.Location = new System.Drawing.Point(12, 41);
            this.picDraw.Name = "picDraw";
            this.picDraw.Size = new System.Drawing.Size(500, 500);
            this.picDraw.TabIndex = 0;
            this.picDraw.TabStop = false;
            this.picDraw.WaitOnLoad = true;
            this.picDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.picDraw_Paint);
            this.picDraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDraw_MouseDown);
            this.picDraw.MouseLeave += new System.EventHandler(this.picDraw_MouseLeave);
            this.picDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picDraw_MouseMove);
            this.picDraw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picDraw_MouseUp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(759, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveGraphToolStripMenuItem,
            this.toolStripMenuItem1,
            this.closeWindowToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveGraphToolStripMenuItem
            // 
            this.saveGraphToolStripMenuItem.Name = "saveGraphToolStripMenuItem";
            this.saveGraphToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.saveGraphToolStripMenuItem.Text = "&Save graph";
            this.saveGraphToolStripMenuItem.Click += new System.EventHandler(this.saveGraphToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // closeWindowToolStripMenuItem
            // 
            this.closeWindowToolStripMenuItem.Name = "closeWindowToolStripMenuItem";
            this.closeWindowToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.closeWindowToolStripMenuItem.Text = "&Close window";
            this.closeWindowToolStripMenuItem.Click += new System.EventHandler(this.closeWindowToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.exitToolStripMenuItem.Text = "&Quit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actualizeToolStripMenuItem,
            this.actualizefunctionsToolStripMenuItem,
            this.inverseYAxisToolStripMenuItem,
            this.standardViewToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // actualizeToolStripMenuItem
            // 
            this.actualizeToolStripMenuItem.Name = "actualizeToolStripMenuItem";
            this.actualizeToolStripMenuItem.ShortcutKeyDisplayString = "F5";
            this.actualizeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.actualizeToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.actualizeToolStripMenuItem.Text = "&Actualize view";
            this.actualizeToolStripMenuItem.Click += new System.EventHandler(this.actualizeToolStripMenuItem_Click);
            // 
            // actualizefunctionsToolStripMenuItem
            // 
            this.actualizefunctionsToolStripMenuItem.Name = "actualizefunctionsToolStripMenuItem";
            this.actualizefunctionsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.actualizefunctionsToolStripMenuItem.Text = "Actualize &functions";
            this.actualizefunctionsToolStripMenuItem.Click += new System.EventHandler(this.actualizefunctionsToolStripMenuItem_Click);
            // 
            // inverseYAxisToolStripMenuItem
            // 
            this.inverseYAxisToolStripMenuItem.Name = "inverseYAxisToolStripMenuItem";
            this.inverseYAxisToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.inverseYAxisToolStripMenuItem.Text = "&Inverse Y - axis";
            this.inverseYAxisToolStripMenuItem.Click += new System.EventHandler(this.inverseYAxisToolStripMenuItem_Click);
            // 
            // standardViewToolStripMenuItem
            // 
            this.standardViewToolStripMenuItem.Name = "standardViewToolStripMenuItem";
            this.standardViewToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.standardViewToolStripMenuItem.Text = "&Standard view";
            this.standardViewToolStripMenuItem.Click += new System.EventHandler(this.standardViewToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(562, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Scalemax X:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(562, 232);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Scalemax Y:";
            // 
            // txtScaleX
            // 
            this.txtScaleX.Location = new System.Drawing.Point(650, 203);
            this.txtScaleX.Name = "txtScaleX";
            this.txtScaleX.Size = new System.Drawing.Size(97, 20);
            this.txtScaleX.TabIndex = 5;
            this.txtScaleX.Text = "20";
            this.txtScaleX.TextChanged += new System.EventHandler(this.txtScaleX_TextChanged);
            // 
            // txtScaleY
            // 
            this.txtScaleY.Location = new System.Drawing.Point(650, 229);
            this.txtScaleY.Name = "txtScaleY";
            this.txtScaleY.Size = new System.Drawing.Size(97, 20);
            this.txtScaleY.TabIndex = 6;
            this.txtScaleY.Text = "20";
            this.txtScaleY.TextChanged += new System.EventHandler(this.txtScaleY_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(562, 258);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Origin move X:";
            // 
            // txtOMovX
            // 
            this.txtOMovX.Location = new System.Drawing.Point(650, 255);
            this.txtOMovX.Name = "txtOMovX";
            this.txtOMovX.Size = new System.Drawing.Size(97, 20);
            this.txtOMovX.TabIndex = 8;
            this.txtOMovX.Text = "0";
            this.txtOMovX.TextChanged += new System.EventHandler(this.txtOMovX_TextChanged);
            // 
            // txtOMovY
            // 
            this.txtOMovY.Location = new System.Drawing.Point(650, 281);
            this.txtOMovY.Name = "txtOMovY";
            this.txtOMovY.Size = new System.Drawing.Size(97, 20);
            this.txtOMovY.TabIndex = 9;
            this.txtOMovY.Text = "0";
            this.txtOMovY.TextChanged += new System.EventHandler(this.txtOMovY_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(562, 284);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Origin move Y:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabelState,
            this.toolStripMouseX,
            this.toolStripStatusLabel2,
            this.toolStripMouseY});
            this.statusStrip1.Location = new System.Drawing.Point(0, 551);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(759, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar.Step = 1;
            // 
            // toolStripStatusLabelState
            // 
            this.toolStripStatusLabelState.Font = new System.Drawing.Font("Courier New", 9F);
            this.toolStripStatusLabelState.Name = "toolStripStatusLabelState";
            this.toolStripStatusLabelState.Size = new System.Drawing.Size(168, 17);
            this.toolStripStatusLabelState.Text = "       |      Mouse X: ";
            // 
            // toolStripMouseX
            // 
            this.toolStripMouseX.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMouseX.Name = "toolStripMouseX";
            this.toolStripMouseX.Size = new System.Drawing.Size(77, 17);
            this.toolStripMouseX.Text = "+0000.0000";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("Courier New", 9F);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(161, 17);
            this.toolStripStatusLabel2.Text = "      |      Mouse Y: ";
            // 
            // toolStripMouseY
            // 
            this.toolStripMouseY.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMouseY.Name = "toolStripMouseY";
            this.toolStripMouseY.Size = new System.Drawing.Size(77, 17);
            this.toolStripMouseY.Text = "+0000.0000";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(562, 310);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Draw accuracy:";
            // 
            // txtaccuracy
            // 
            this.txtaccuracy.Location = new System.Drawing.Point(650, 307);
            this.txtaccuracy.Name = "txtaccuracy";
            this.txtaccuracy.Size = new System.Drawing.Size(97, 20);
            this.txtaccuracy.TabIndex = 13;
            this.txtaccuracy.Text = "1";
            this.txtaccuracy.TextChanged += new System.EventHandler(this.txtaccuracy_TextChanged);
            // 
            // butScaleXIn
            // 
            this.butScaleXIn.Location = new System.Drawing.Point(540, 204);
            this.butScaleXIn.Name = "butScaleXIn";
            this.butScaleXIn.Size = new System.Drawing.Size(16, 17);
            this.butScaleXIn.TabIndex = 14;
            this.butScaleXIn.Text = "+";
            this.butScaleXIn.UseVisualStyleBackColor = true;
            this.butScaleXIn.Click += new System.EventHandler(this.butScaleXIn_Click);
            // 
            // butScaleXDe
            // 
            this.butScaleXDe.Location = new System.Drawing.Point(518, 204);
            this.butScaleXDe.Name = "butScaleXDe";
            this.butScaleXDe.Size = new System.Drawing.Size(16, 17);
            this.butScaleXDe.TabIndex = 15;
            this.butScaleXDe.Text = "-";
            this.butScaleXDe.UseVisualStyleBackColor = true;
            this.butScaleXDe.Click += new System.EventHandler(this.butScaleXDe_Click);
            // 
            // butScaleYDe
            // 
            this.butScaleYDe.Location = new System.Drawing.Point(518, 230);
            this.butScaleYDe.Name = "butScaleYDe";
            this.butScaleYDe.Size = new System.Drawing.Size(16, 17);
            this.butScaleYDe.TabIndex = 17;
            this.butScaleYDe.Text = "-";
            this.butScaleYDe.UseVisualStyleBackColor = true;
            this.butScaleYDe.Click += new System.EventHandler(this.butScaleYDe_Click);
            // 
            // butScaleYIn
            // 
            this.butScaleYIn.Location = new System.Drawing.Point(540, 230);
            this.butScaleYIn.Name = "butScaleYIn";
            this.butScaleYIn.Size = new System.Drawing.Size(16, 17);
            this.butScaleYIn.TabIndex = 16;
            this.butScaleYIn.Text = "+";
            this.butScaleYIn.UseVisualStyleBackColor = true;
            this.butScaleYIn.Click += new System.EventHandler(this.butScaleYIn_Click);
            // 
            // butOriginXDe
            // 
            this.butOriginXDe.Location = new System.Drawing.Point(518, 256);
            this.butOriginXDe.Name = "butOriginXDe";
            this.butOriginXDe.Size = new System.Drawing.Size(16, 17);
            this.butOriginXDe.TabIndex = 19;
            this.butOriginXDe.Text = "-";
            this.butOriginXDe.UseVisualStyleBackColor = true;
            this.butOriginXDe.Click += new System.EventHandler(this.butOriginXDe_Click);
            // 
            // butOriginXIn
            // 
            this.butOriginXIn.Location = new System.Drawing.Point(540, 256);
            this.butOriginXIn.Name = "butOriginXIn";
            this.butOriginXIn.Size = new System.Drawing.Size(16, 17);
            this.butOriginXIn.TabIndex = 18;
            this.butOriginXIn.Text = "+";
            this.butOriginXIn.UseVisualStyleBackColor = true;
            this.butOriginXIn.Click += new System.EventHandler(this.butOriginXIn_Click);
            // 
            // butOriginYDe
            // 
            this.butOriginYDe.Location = new System.Drawing.Point(518, 282);
            this.butOriginYDe.Name = "butOriginYDe";
            this.butOriginYDe.Size = new System.Drawing.Size(16, 17);
            this.butOriginYDe.TabIndex = 21;
            this.butOriginYDe.Text = "-";
            this.butOriginYDe.UseVisualStyleBackColor = true;
            this.butOriginYDe.Click += new System.EventHandler(this.butOriginYDe_Click);
            // 
            // butOriginYIn
            // 
            this.butOriginYIn.Location = new System.Drawing.Point(540, 282);
            this.butOriginYIn.Name = "butOriginYIn";
            this.butOriginYIn.Size = new System.Drawing.Size(16, 17);
            this.butOriginYIn.TabIndex = 20;
            this.butOriginYIn.Text = "+";
            this.butOriginYIn.UseVisualStyleBackColor = true;
            this.butOriginYIn.Click += new System.EventHandler(this.butOriginYIn_Click);
            // 
            // butAccurDe
            // 
            this.butAccurDe.Location = new System.Drawing.Point(518, 308);
            this.butAccurDe.Name = "butAccurDe";
            this.butAccurDe.Size = new System.Drawing.Size(16, 17);
            this.butAccurDe.TabIndex = 23;
            this.butAccurDe.Text = "-";
            this.butAccurDe.UseVisualStyleBackColor = true;
            this.butAccurDe.Click += new System.EventHandler(this.butAccurDe_Click);
            // 
            // butAccurIn
            // 
            this.butAccurIn.Location = new System.Drawing.Point(540, 308);
            this.butAccurIn.Name = "butAccurIn";
            this.butAccurIn.Size = new System.Drawing.Size(16, 17);
            this.butAccurIn.TabIndex = 22;
            this.butAccurIn.Text = "+";
            this.butAccurIn.UseVisualStyleBackColor = true;
            this.butAccurIn.Click += new System.EventHandler(this.butAccurIn_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Bitmap|*.bmp|Graphics Interchange Format|*.gif|Joint Photographic Experts Group|*." +
                "jpeg|Portable Network Graphics|*.png|Tagged Image File Format|*.tiff";
            this.saveFileDialog.FilterIndex = 4;
            // 
            // dataGridFct
            // 
            this.dataGridFct.AllowUserToAddRows = false;
            this.dataGridFct.AllowUserToDeleteRows = false;
            this.dataGridFct.AllowUserToResizeColumns = false;
            this.dataGridFct.AllowUserToResizeRows = false;
            this.dataGridFct.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridFct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridFct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFct,
            this.colCol});
            this.dataGridFct.Location = new System.Drawing.Point(518, 41);
            this.dataGridFct.Name = "dataGridFct";
            this.dataGridFct.ReadOnly = true;
            this.dataGridFct.RowHeadersVisible = false;
            this.dataGridFct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridFct.Size = new System.Drawing.Size(229, 156);
            this.dataGridFct.TabIndex = 25;
            this.dataGridFct.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridFct_CellContentClick);
            this.dataGridFct.SelectionChanged += new System.EventHandler(this.dataGridFct_SelectionChanged);

            // 
            // colFct
            // 
            this.colFct.FillWeight = 169.5432F;
            this.colFct.HeaderText = "Functions";
            this.colFct.Name = "colFct";
            this.colFct.ReadOnly = true;
            this.colFct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCol
            // 
            this.colCol.FillWeight = 30.45685F;
            this.colCol.HeaderText = "Color";
            this.colCol.Name = "colCol";
            this.colCol.ReadOnly = true;

            // 
            // frmDrawFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 573);
            this.Controls.Add(this.dataGridFct);
            this.Controls.Add(this.picDraw);
            this.Controls.Add(this.butAccurDe);
            this.Controls.Add(this.butAccurIn);
            this.Controls.Add(this.butOriginYDe);
            this.Controls.Add(this.butOriginYIn);
            this.Controls.Add(this.butOriginXDe);
            this.Controls.Add(this.butOriginXIn);
            this.Controls.Add(this.butScaleYDe);
            this.Controls.Add(this.butScaleYIn);
            this.Controls.Add(this.butScaleXDe);
            this.Controls.Add(this.butScaleXIn);
            this.Controls.Add(this.txtaccuracy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtOMovY);
            this.Controls.Add(this.txtOMovX);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtScaleY);
            this.Controls.Add(this.txtScaleX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmDrawFunction";
            this.Text = "QuickCalculator - Draw functions";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDrawFunction_FormClosed);
            this.Shown += new System.EventHandler(this.frmDrawFunction_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picDraw)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Reloads the functions, then selects each row whose name equals one of fcts, ignoring
        /// case. Example: fcts {"F","g"} with names ["f","g","f"] selects rows 0 and 1; only the
        /// first match of each name counts, and names not in the list are skipped.
        /// </summary>
        public void Select_Fcts(string[] fcts)
        {
            Actualize_Function_Data();

            //compare
            selChangeByCode = true;

            // ClearSelection comes first so only the requested functions end up selected.
            dataGridFct.ClearSelection();
            for (int i = 0; i <= fcts.GetUpperBound(0); i++)
            {
                //einzelne f(x) durchlaufen
                for (int n = 0; n < fctDraw.fctNames.Count; n++)
                {
                    // The grid row index n is taken to be the same as the index in fctNames.
                    if (string.Equals(fctDraw.fctNames[n], fcts[i], StringComparison.CurrentCultureIgnoreCase) == true)
                    {
                        //compare
                        selChangeByCode = true;

                        // Each selection raises SelectionChanged, which consumes the flag set just
                        // before, so the recalculation happens once at the end.
                        dataGridFct.Rows[n].Selected = true;
                        break;  //wenn es diese Funktion in der liste gibt wird beim ersten vorkommnis abgebrochen
                    }
                }
            }
            //set new graph
            Actualize_Function_Selection();
        }

        //set origin methodes
        public void Set_Origin(int x, int y)
        {
            // Sets the drawer directly, then the boxes; their TextChanged handlers store the same
            // parsed value again.
            fctDraw.Set_Origin_X(x);
            fctDraw.Set_Origin_Y(y);

            // Fct_Redraw reads these boxes back, so they must hold the new values before it runs.
            txtOMovX.Text = x.ToString();
            txtOMovY.Text = y.ToString();

            Fct_Redraw();
        }

        //set scale methodes
        public void Set_Scale(double x, double y)
        {
            fctDraw.Set_Scale_X(x);
            fctDraw.Set_Scale_Y(y);

            txtScaleX.Text = x.ToString();
            txtScaleY.Text = y.ToString();

            Fct_Redraw();
        }

        /// <summary>
        /// Re-reads all settings boxes, recalculates the selected functions and schedules a
        /// repaint.
        /// </summary>
        public void Fct_Redraw()
        {
            Actualize_OriginAndScale();
            fctDraw.Calc_Functions();
            picDraw.Invalidate();
        }


        /// <summary>
        /// Order matters: the list must be rebuilt from the new functions before the selection is
        /// copied back into the drawer.
        /// </summary>
        private void Actualize_Function_Data()
        {
            //get functions
            fctDraw.Actualize_Functions();

            Actualize_Function_ListBox();
            Actualize_Function_Selection();
        }

        /// <summary>
        /// Copies each row's Selected state into fctSelect by row index, then recalculates only
        /// with the selected graphs.
        /// </summary>
        private void Actualize_Function_Selection()
        {
            //update list
            for (int count = 0; count < dataGridFct.Rows.Count; count++)
            {
                fctDraw.fctSelect[count] = dataGridFct.Rows[count].Selected;
            }

            fctDraw.Calc_Functions();           //calc with other selected graphs
            picDraw.Invalidate();
        }


        /// <summary>
        /// Rebuilds the grid rows and the shared pens from fctPrint, colouring each row, then
        /// restores the selection kept in fctSelect.
        /// </summary>
        public void Actualize_Function_ListBox()
        {
            System.Random rand = new System.Random();

            // Adding rows raises SelectionChanged. The flag makes the handler skip the
            // recalculation each time.
            selChangeByCode = true;

            // The pen list is cleared, not replaced, because the drawer was given this same list
            // instance through Set_Fct_Pens. Clearing may raise SelectionChanged once per selected
            // row, so the handler is detached while the old rows go.
            dataGridFct.SelectionChanged -= dataGridFct_SelectionChanged;
            // Clearing the rows while the handler is detached raises no recalculation.
            dataGridFct.Rows.Clear();
            dataGridFct.SelectionChanged += dataGridFct_SelectionChanged;
            // The old pens are disposed before the list is emptied, as nothing else holds them
            // after the rebuild.
            foreach (Pen pen in fctPens)
            {
                pen.Dispose();
            }
            fctPens.Clear();

            ////////////////////////////////////////
            //Create View///////////////////////////
            ////////////////////////////////////////
            for (int z = 0; z < fctDraw.fctPrint.Count(); z++)
            {
                // An empty string marks the end of the used entries; rows past it are not created.
                if (fctDraw.fctPrint[z] == "")  //no more functions -> break
                {
                    break;
                }

                selChangeByCode = true;
                // After this Add, row z is the last row, so the index z lines up with fctPrint and
                // the pen added below.
                dataGridFct.Rows.Add();
                dataGridFct.Rows[z].Cells[0].Value = fctDraw.fctPrint[z];

                //color it
                switch (z)
                {
                    // The first six functions get fixed colours; from index 6 on the colour is
                    // random.
                    case 0:
                        dataGridFct.Rows[z].Cells[0].Style.ForeColor = Color.FromKnownColor(KnownColor.Red);
                        break;
                    case 1:
                        dataGridFct.Rows[z].Cells[0].Style.ForeColor = Color.FromKnownColor(KnownColor.Blue);
                        break;
                    case 2:
                        dataGridFct.Rows[z].Cells[0].Style.ForeColor = Color.FromKnownColor(KnownColor.Yellow);
                        break;
                    case 3:
                        dataGridFct.Rows[z].Cells[0].Style.ForeColor = Color.FromKnownColor(KnownColor.Green);
                        break;
                    case 4:
                        dataGridFct.Rows[z].Cells[0].Style.ForeColor = Color.FromKnownColor(KnownColor.Orange);
                        break;
                    case 5:
                        dataGridFct.Rows[z].Cells[0].Style.ForeColor = Color.FromKnownColor(KnownColor.Purple);
                        break;
                    default:
                        // A new Random is made on each rebuild, so these colours can change every
                        // time the list is rebuilt.
                        dataGridFct.Rows[z].Cells[0].Style.ForeColor = Color.FromArgb(rand.Next(256), rand.Next(256), rand.Next(256));
                        break;
                }
                // The colour button cell mirrors the text colour so the user sees which pen
                // belongs to the row.
                dataGridFct.Rows[z].Cells[1].Style.BackColor = dataGridFct.Rows[z].Cells[0].Style.ForeColor;

                //create a new pen for the drawing
                fctPens.Add(new Pen(dataGridFct.Rows[z].Cells[0].Style.ForeColor));  //add new pen to pen list :) now the pen can be gotten over draw_function
            }

            ////////////////////////////
            //Select Old Selection//////
            ////////////////////////////
            for (int z = 0; z < fctDraw.fctSelect.Count; z++)
            {
                selChangeByCode = true;
                // Indexes rows by position in fctSelect, so fctSelect must not have more entries
                // than there are rows.
                dataGridFct.Rows[z].Selected = fctDraw.fctSelect[z]; //Select functions
            }

            // Cleared at the end so a user click afterwards is treated as a real selection change.
            selChangeByCode = false;
        }


        /// <summary>
        /// Lets the user pick a new colour for one function by clicking its colour button.
        /// </summary>
        private void dataGridFct_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 is the colour button column. Clicks on the function text and on the
            // column header are ignored.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0) //open color select
            {
                // When the dialog is cancelled, the row keeps its colour but the repaint below
                // still runs.
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    //actualize pen list
                    dataGridFct.Rows[e.RowIndex].Cells[0].Style.ForeColor = colorDialog.Color;
                    // The old pen is disposed and replaced at the same index, so the drawer's list
                    // shows the new colour.
                    fctPens[e.RowIndex].Dispose();
                    fctPens[e.RowIndex] = new Pen(dataGridFct.Rows[e.RowIndex].Cells[0].Style.ForeColor);
                }
                actualizeToolStripMenuItem.PerformClick(); //repaint
            }
        }

        ///////////////////////////////////////////
        //Select=Change with mouse/////////////////
        ///////////////////////////////////////////
        private void dataGridFct_SelectionChanged(object sender, EventArgs e)
        {
            // Only a user change recalculates; a change from code consumes the flag once and
            // resets it.
            if (selChangeByCode == false)
            {
                Actualize_Function_Selection();
            }
            else
            {
                selChangeByCode = false;
            }
        }

        ///////////////////////////////////////
        //Forms-Eventhandler///////////////////
        ///////////////////////////////////////
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not only this window.
            Application.Exit();
        }

        private void closeWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the form keeps its settings, functions and pens for the
            // next time it is shown.
            Hide();
        }

        ///////////////////////////////////////
        //Actualize the Drawing////////////////
        ///////////////////////////////////////
        public void actualizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //refresh accuracy and scale
            Actualize_OriginAndScale();

            // Actualize_OriginAndScale must run first so the points are computed with the settings
            // now in the boxes.
            fctDraw.Calc_Functions();
            picDraw.Invalidate();
        }

        ///////////////////////////////////////////////////
        //Mouse - Events //////////////////////////////////
        ///////////////////////////////////////////////////
        private void picDraw_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the function coordinates under the cursor in the status bar.
            toolStripMouseX.Text = fctDraw.Get_Mouse_Coord_X(e.X);
            toolStripMouseY.Text = fctDraw.Get_Mouse_Coord_Y(e.Y);

            // While a drag is in progress the drawer's zoom box follows the mouse; the repaint on
            // every move shows it.
            fctDraw.Actualize_Zoom_Box(e.X, e.Y);  //live actualize of zoom->box
            picDraw.Invalidate();   //fast update
        }

        //////////////////////////////////////////////////////////
        //Refresh values from scale and origin////////////////////
        //////////////////////////////////////////////////////////
        private void Actualize_OriginAndScale()
        {
            // Convert throws FormatException on text that does not parse; the TextChanged handlers
            // normally keep the boxes numeric.
            fctDraw.Set_Scale_X(Convert.ToDouble(txtScaleX.Text));
            fctDraw.Set_Scale_Y(Convert.ToDouble(txtScaleY.Text));

            // Origin and accuracy are whole numbers, scale may be fractional.
            fctDraw.Set_Origin_X(Convert.ToInt32(txtOMovX.Text));
            fctDraw.Set_Origin_Y(Convert.ToInt32(txtOMovY.Text));

            fctDraw.Set_Accurracy(Convert.ToInt32(txtaccuracy.Text));
        }

        /////////////////////////////////////////////
        //Change Picture Size////////////////////////
        /////////////////////////////////////////////
        private void butScaleXIn_Click(object sender, EventArgs e)
        {
            // Each click grows the scale by 10 %, e.g. 20 × 1.1 gives 22.000000000000004, which
            // the rounding below turns into 22.
            fctDraw.Set_Scale_X(fctDraw.Get_Scale_X() * 1.1);

            //optimize recalc, so that there are no .56 (they is caused by the x1.1
            if (fctDraw.Get_Scale_X() > 10)
            {
                // Rounding only above 10 keeps small scales fractional: 5 × 1.1 stays 5.5.
                fctDraw.Set_Scale_X(Math.Round(fctDraw.Get_Scale_X()));
            }
            // Writing the box raises txtScaleX_TextChanged, which stores the same value and
            // repaints; this handler itself calls no Calc_Functions.
            txtScaleX.Text = fctDraw.Get_Scale_X().ToString();
        }

        private void butScaleXDe_Click(object sender, EventArgs e)
        {
            // Shrinks by 10 %, e.g. 20 → 18; 11 × 0.9 = 9.9 is not above 10, so it stays
            // fractional.
            fctDraw.Set_Scale_X(fctDraw.Get_Scale_X() * 0.9);

            //optimize recalc
            if (fctDraw.Get_Scale_X() > 10)
            {
                fctDraw.Set_Scale_X(Math.Round(fctDraw.Get_Scale_X()));
            }
            txtScaleX.Text = fctDraw.Get_Scale_X().ToString();
        }

        private void butScaleYIn_Click(object sender, EventArgs e)
        {
            // Same 10 % step and rounding rule as for X, applied to the Y scale.
            fctDraw.Set_Scale_Y(fctDraw.Get_Scale_Y() * 1.1);

            //optimize recalc
            if (fctDraw.Get_Scale_Y() > 10)
            {
                fctDraw.Set_Scale_Y(Math.Round(fctDraw.Get_Scale_Y()));
            }
            txtScaleY.Text = fctDraw.Get_Scale_Y().ToString();
        }

        private void butScaleYDe_Click(object sender, EventArgs e)
        {
            // Same as the X decrease: e.g. 20 × 0.9 = 18 on the Y scale.
            fctDraw.Set_Scale_Y(fctDraw.Get_Scale_Y() * 0.9);

            //optimize recalc
            if (fctDraw.Get_Scale_Y() > 10)
            {
                fctDraw.Set_Scale_Y(Math.Round(fctDraw.Get_Scale_Y()));
            }
            txtScaleY.Text = fctDraw.Get_Scale_Y().ToString();
        }

        private void butOriginXIn_Click(object sender, EventArgs e)
        {
            // The origin moves in steps of 50, e.g. 0 → 50 → 100.
            fctDraw.Set_Origin_X(fctDraw.Get_Origin_X() + 50);
            txtOMovX.Text = fctDraw.Get_Origin_X().ToString();
        }

        private void butOriginXDe_Click(object sender, EventArgs e)
        {
            // Same 50 step, downwards, e.g. 0 → -50.
            fctDraw.Set_Origin_X(fctDraw.Get_Origin_X() - 50);
            txtOMovX.Text = fctDraw.Get_Origin_X().ToString();
        }

        private void butOriginYIn_Click(object sender, EventArgs e)
        {
            // Moves the Y origin by +50, shown in txtOMovY.
            fctDraw.Set_Origin_Y(fctDraw.Get_Origin_Y() + 50);
            txtOMovY.Text = fctDraw.Get_Origin_Y().ToString();
        }

        private void butOriginYDe_Click(object sender, EventArgs e)
        {
            // Moves the Y origin by -50, shown in txtOMovY.
            fctDraw.Set_Origin_Y(fctDraw.Get_Origin_Y() - 50);
            txtOMovY.Text = fctDraw.Get_Origin_Y().ToString();
        }

        private void butAccurIn_Click(object sender, EventArgs e)
        {
            // Steps of one; this form applies no bound of its own to the accuracy.
            fctDraw.Set_Accurracy(fctDraw.Get_Accurracy() + 1);
            txtaccuracy.Text = fctDraw.Get_Accurracy().ToString();
        }

        private void butAccurDe_Click(object sender, EventArgs e)
        {
            // Steps of one down, passed as is to Set_Accurracy.
            fctDraw.Set_Accurracy(fctDraw.Get_Accurracy() - 1);
            txtaccuracy.Text = fctDraw.Get_Accurracy().ToString();
        }

        ////////////////////////////////
        //Live-Changes of the Settings//
        ////////////////////////////////

        private void txtaccuracy_TextChanged(object sender, EventArgs e)
        {
            // Text that is not a whole number, including an empty box, is replaced by "5" at once;
            // writing it raises this handler again with valid text.
            try
            {
                // Unlike the origin and scale handlers, this one does not repaint.
                fctDraw.Set_Accurracy(Convert.ToInt32(txtaccuracy.Text));
            }
            catch (Exception)
            {
                txtaccuracy.Text = "5";   //default setting
                fctDraw.Set_Accurracy(5);
            }
        }

        private void txtOMovY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Invalid or empty text resets the Y origin to 0 and writes "0", which raises this
                // handler once more with valid text.
                fctDraw.Set_Origin_Y(Convert.ToInt32(txtOMovY.Text));
            }
            catch (Exception)
            {
                fctDraw.Set_Origin_Y(0);            //default setting
                txtOMovY.Text = "0";
            }
            picDraw.Invalidate();
        }

        private void txtOMovX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as for Y: anything that is not a whole number becomes 0.
                fctDraw.Set_Origin_X(Convert.ToInt32(txtOMovX.Text));
            }
            catch (Exception)
            {
                fctDraw.Set_Origin_X(0);            //default setting
                txtOMovX.Text = "0";
            }
            picDraw.Invalidate();
        }

        private void txtScaleY_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // Invalid or empty text falls back to a scale of 20.
                fctDraw.Set_Scale_Y(Convert.ToDouble(txtScaleY.Text));  //no parseing -> the more the scale, the more unsteady
            }
            catch (Exception)
            {
                fctDraw.Set_Scale_Y(20);            //default setting
                txtScaleY.Text = "20";
            }
            picDraw.Invalidate();
        }

        private void txtScaleX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same fallback to 20 as for Y, then a repaint.
                fctDraw.Set_Scale_X(Convert.ToDouble(txtScaleX.Text));  //no parseing -> the more the scale, the more unsteady
            }
            catch (Exception)
            {
                fctDraw.Set_Scale_X(20);            //default setting
                txtScaleX.Text = "20";
            }
            picDraw.Invalidate();
        }


        ///////////////////////////////////
        //Change Y axis from inverse///////
        //////////////////////////////////
        private void inverseYAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the Y factor between -1 and 1; any value other than -1 is treated as the
            // unchecked state and becomes -1.
            if (fctDraw.Get_Inverse_Factor() == -1)
            {
                fctDraw.Set_Inverse_Factor(1);
                // The menu check mark is set when the factor is 1.
                inverseYAxisToolStripMenuItem.Checked = true;
            }
            else
            {
                fctDraw.Set_Inverse_Factor(-1);
                inverseYAxisToolStripMenuItem.Checked = false;
            }

            //actualize
            picDraw.Invalidate();
        }

        ///////////////////////////////
        //Calculate the new functions//
        ///////////////////////////////
        private void actualizefunctionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fetches the functions again and rebuilds the list, pens and selection.
            Actualize_Function_Data();
        }

        /// <summary>
        /// Handles the Shown event and does no work in it.
        /// </summary>
        private void frmDrawFunction_Shown(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Starts a drag: the box begins at the press point with zero size.
        /// </summary>
        private void picDraw_MouseDown(object sender, MouseEventArgs e)
        {
            //set cur. position
            fctDraw.Set_Zoom_Box_X(e.X);
            fctDraw.Set_Zoom_Box_Y(e.Y);

            //set box show min, if isn't!
            fctDraw.Set_Zoom_Box_Width(0);
            fctDraw.Set_Zoom_Box_Height(0);

            //set mouse state 
            if (e.Button == MouseButtons.Left)
            {
                // The left button draws a zoom box, the right one moves the origin; other buttons
                // leave the mouse state unchanged.
                fctDraw.Set_Mouse_State(FunctionDrawing.MouseState.ZoomBox);
            }
            else if (e.Button == MouseButtons.Right)
            {
                fctDraw.Set_Mouse_State(FunctionDrawing.MouseState.MoveOrigin);
            }
        }


        /// <summary>
        /// Ends a drag: width and height are end minus start, so they are negative when dragging
        /// left or up.
        /// </summary>
        private void picDraw_MouseUp(object sender, MouseEventArgs e)
        {
            //calc box width and hegiht
            fctDraw.Set_Zoom_Box_Width(e.X - fctDraw.Get_Zoom_Box_X());
            fctDraw.Set_Zoom_Box_Height(e.Y - fctDraw.Get_Zoom_Box_Y());

            //check if zoom box is visible
            if (Math.Abs(fctDraw.Get_Zoom_Box_Width()) < 5 && Math.Abs(fctDraw.Get_Zoom_Box_Height()) < 5)
            {
                // Both sides must be under 5 pixels; a 2 × 40 drag still goes on.
                fctDraw.Set_Mouse_State(FunctionDrawing.MouseState.Nothing);
                return;
            }

            // With state Nothing, such as after leaving the picture, neither branch runs.
            if (fctDraw.Get_Mouse_State() == FunctionDrawing.MouseState.ZoomBox)
            {
                //zoom in / out /magnifying
                fctDraw.Resolve_Zoom_Box();
                // The boxes are written first and then read back, so the drawer holds exactly the
                // values the boxes show.
                txtScaleX.Text = fctDraw.Get_Scale_X().ToString();
                txtScaleY.Text = fctDraw.Get_Scale_Y().ToString();
                txtOMovX.Text = fctDraw.Get_Origin_X().ToString();
                txtOMovY.Text = fctDraw.Get_Origin_Y().ToString();
                Actualize_OriginAndScale();

                fctDraw.Calc_Functions();
                picDraw.Invalidate();
            }
            else if (fctDraw.Get_Mouse_State() == FunctionDrawing.MouseState.MoveOrigin)
            {
                // Lets the drawer compute the new origin from the drag, then shows and re-reads it
                // like the zoom case.
                fctDraw.Resolve_Move_Origin();
                txtOMovX.Text = fctDraw.Get_Origin_X().ToString();
                txtOMovY.Text = fctDraw.Get_Origin_Y().ToString();
                Actualize_OriginAndScale();

                fctDraw.Calc_Functions();
                picDraw.Invalidate();
            }
        }

        private void picDraw_Paint(object sender, PaintEventArgs e)
        {
            // Every Invalidate in this form ends here; all drawing is done by the drawer on the
            // given Graphics.
            fctDraw.Draw_All(e.Graphics);
        }

        private void picDraw_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the picture cancels a running drag; the repaint redraws with state Nothing.
            fctDraw.Set_Mouse_State(FunctionDrawing.MouseState.Nothing);
            picDraw.Invalidate();
        }

        //////////////////////////////////
        //Set standard view///////////////
        //////////////////////////////////
        private void standardViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores the start-up values: origin 0/0, scale 20/20 and accuracy 1.
            fctDraw.Set_Origin_X(0);
            fctDraw.Set_Origin_Y(0);
            txtOMovX.Text = fctDraw.Get_Origin_X().ToString();
            txtOMovY.Text = fctDraw.Get_Origin_Y().ToString();

            fctDraw.Set_Scale_X(20);
            fctDraw.Set_Scale_Y(20);
            txtScaleX.Text = fctDraw.Get_Scale_X().ToString();
            txtScaleY.Text = fctDraw.Get_Scale_Y().ToString();

            // Writing the boxes raises their TextChanged handlers, which store the same values
            // again.
            fctDraw.Set_Accurracy(1);
            txtaccuracy.Text = fctDraw.Get_Accurracy().ToString();

            //refresh picturebox
            actualizeToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Restores the main window to normal size when this window closes.
        /// </summary>
        private void frmDrawFunction_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any exception here is swallowed so closing this window cannot fail.
            try
            {
                if (Program.frmMain.WindowState != FormWindowState.Normal)
                {
                    Program.frmMain.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception)
            {
                //e.g has been opened from an other Programm
            }
        }

        ////////////////////////
        //Save graph////////////
        ////////////////////////
        private void saveGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //create bitmap
            Bitmap bmp = new Bitmap(picDraw.Width, picDraw.Height);
            // PNG is the default, matching FilterIndex 4 set in the designer.
            System.Drawing.Imaging.ImageFormat picFormat = System.Drawing.Imaging.ImageFormat.Png;

            //draw into il
            picDraw.DrawToBitmap(bmp, new Rectangle(0, 0, picDraw.Width, picDraw.Height));

            // The picture is captured before the dialog opens, so the file shows the graph as it
            // was when the menu was chosen.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //get format
                if (saveFileDialog.FilterIndex == 1)
                {
                    picFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                }
                else if (saveFileDialog.FilterIndex == 2)
                {
                    picFormat = System.Drawing.Imaging.ImageFormat.Gif;
                }
                else if (saveFileDialog.FilterIndex == 3)
                {
                    picFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                }
                else if (saveFileDialog.FilterIndex == 5)
                {
                    picFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                }

                //save
                try
                {
                    // Save errors, such as a path that cannot be written, are shown to the user
                    // instead of being thrown.
                    bmp.Save(saveFileDialog.FileName, picFormat);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An Error occurred while saving: " + ex.Message);
                }
            }
            // The bitmap is disposed whether the dialog was cancelled, the save worked or it
            // failed.
            bmp.Dispose();
        }
    }

}
