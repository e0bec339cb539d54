using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Linq;

namespace QuickCalculator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The size Switch_To_Multiline applies, so multiline scripts show in a small monospace
        /// font.
        /// </summary>
        const float rtbInputSmallFontSize = 8.25f;
        /// <summary>
        /// The size Switch_To_Singleline applies, giving the one-line input its large font.
        /// </summary>
        const float rtbInputBigFontSize = 20.00f;
        // Windows
        public static frmDrawFunction frmDrawFct;
        public static Form frmAbout;
        // Other
        private UInt32 numEntries = 0;
        // Lists
        private List<ToolStripMenuItem> delVarMenuItems = new List<ToolStripMenuItem>();
        private List<ToolStripMenuItem> delFctMenuItems = new List<ToolStripMenuItem>();
        #region INITIALIZATION
        // Constructor
        public MainForm()
        {
            Init_MainForm();
        }

        // Constructor
        public MainForm(string[] args)
        {
            Init_MainForm();
            // Command line argument parse
            for (int i = 0; i < args.Count(); i++)
            {

                // An argument that names an existing file is only loaded into the input box; it is
                // not run here. Any other argument is run as a single calculation line.
                if (File.Exists(args[i]))
                {
                    Load_File(args[i]);
                }
                else
                {
                    Execute_Line(args[i]);
                }
            }
        }

        // Initialization
        private void Init_MainForm()
        {
            Initialize_MainForm();

            SetScriptFunctions();

            // Startup files must run before Switch_To_Singleline. Load_File switches the input to
            // multiline, and the next call puts the box back into singleline mode.
            Execute_Startup_Files();

            Switch_To_Singleline();
            // Adjust interface
            MainForm_Resize(this, new EventArgs());
        }

        // Execute start up file
        private void Execute_Startup_Files()
        {
            // Standard startup file
            String initFile = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/QCalc/init.qcalc";
            if (File.Exists(initFile))
            {
                Load_File(initFile);
                // Load_File only fills the input box, so its lines are read back out and run here.
                Execute_List(Table_To_List());
                rtbInput.Text = "";
                // When the personal init file exists, the init file in the program folder is
                // skipped.
                return;
            }

            // Folder specific init file
            initFile = Application.StartupPath + "/init.qcalc";
            if (File.Exists(initFile))
            {
                Load_File(initFile);
                // The same load-then-run order as above; the input is emptied afterwards so the
                // script text is not left behind.
                Execute_List(Table_To_List());
                rtbInput.Text = "";
            }
        }

        // Function binding to scripting library
        private void SetScriptFunctions()
        {
            // Bind functions to CalcScript
            CalculationE.CalcScript.Add_Fct("clr", clearList);
            CalculationE.CalcScript.Add_Fct("draw", Open_Window_Draw_Fcts);
            CalculationE.CalcScript.Add_Fct("log", Make_Log_Entry);
            CalculationE.CalcScript.Add_Fct("echo", Write_ListBox_Entry);
            CalculationE.CalcScript.Add_Fct("setorigin", Set_Draw_Origin);
            CalculationE.CalcScript.Add_Fct("setscale", Set_Draw_Scale);
            CalculationE.CalcScript.Add_Fct("redraw", Fct_Redraw);
            CalculationE.CalcScript.Add_Fct("exec", Execute_File);
            CalculationE.CalcScript.Add_Fct("decsign", Set_Decimal_Sign);
            CalculationE.CalcScript.Add_Fct("anglemode", Set_Angle_Mode);
            CalculationE.CalcScript.Add_Fct("multiline", Set_Multiline_State);
            CalculationE.CalcScript.Add_Fct("outformat", Set_Output_Format);
            CalculationE.CalcScript.Add_Fct("exit", Exit_Application);
        }

        // Initialize
        private void Initialize_MainForm()
        {
            InitializeComponent();

            // Initialize state bar version
            toolStripStatusLabelVersion.Text = CalculationE.CalcGlobals.QCALCVERSION;

            // Default log
            writeLogToolStripMenuItem.PerformClick();

            // Actualize decimal sign
            Actualize_DecSign();

            // Set focus to input text box
            rtbInput.Focus();
        }

        // Actualize decimal sign in GUI
        private void Actualize_DecSign()
        {
            if (CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat.NumberDecimalSeparator == ",")
            {
                commaToolStripMenuItem.Checked = true;
                pointToolStripMenuItem.Checked = false;
            }
            else
            {
                commaToolStripMenuItem.Checked = false;
                pointToolStripMenuItem.Checked = true;
            }
        }

        // Check if form is open
        public static bool Is_Form_Open(string formName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == formName)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region SCRIPT_FUNCTIONS
        // Exit application
        private void Exit_Application(string[] args)
        {
            // Exit application
            Application.Exit();
        }
        // Write ListBox Entry
        void Write_ListBox_Entry(string[] input)
        {
        }

        // Make Log Entry
        void Make_Log_Entry(string[] args)
        {
            // The arguments are joined with ", " so that a message containing commas is logged
            // whole.
            CalculationE.CalcEngine.Add_Line_Log(CalculationE.CalcScript.Concat_String_Array(args, ", "));
            // Manually force write of log, since main program does not run in the background
            CalculationE.CalcEngine.Print_Log(Application.StartupPath + "/log.txt");
        }

        // Clear list view
        private void clearList(string[] str)
        {
            // Clear entries
            dgvRes.Rows.Clear();
            // Reset entry counter
            numEntries = 0;
            // Reset alignment and color
            for (int i = 0; i < dgvRes.Rows.Count; i++)
            {
                dgvRes.Rows[i].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvRes.Rows[i].Cells[1].Style.ForeColor = Color.Black;
            }
            // Reset status label
            Reset_Status_Label();
        }

        // Open window to draw functions
        private void Open_Window_Draw_Fcts(string[] args)
        {
            // Switch to draw function window
            Open_DrawForm();
            // Add function to function list
            frmDrawFct.Select_Fcts(args);
        }

        // Set the drawing origin
        void Set_Draw_Origin(string[] args)
        {
            // Both arguments are required and are parsed with the engine's decimal sign. A missing
            // or non-integer argument throws, and the exception goes back to the script caller.
            // The draw window is opened first when it is not open.
            Open_DrawForm();
            frmDrawFct.Set_Origin(Convert.ToInt32(args[0], CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat),
                                 Convert.ToInt32(args[1], CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // Set the scaling
        void Set_Draw_Scale(string[] args)
        {
            // Scale values are parsed as doubles using the current engine decimal sign, so "1,5"
            // is only valid in comma mode.
            Open_DrawForm();
            frmDrawFct.Set_Scale(Convert.ToDouble(args[0], CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat),
                                Convert.ToDouble(args[1], CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // Redraw the functions
        void Fct_Redraw(string[] args)
        {
            Open_DrawForm();
            frmDrawFct.Fct_Redraw();
        }

        // Execute file
        void Execute_File(string[] args)
        {
            // The multiline state is saved here because Execute_List sends every line through
            // Execute_Line, which overwrites the input box.
            bool tmpMultiLineEnabled = multilineToolStripMenuItem.Checked;
            // Clear input
            rtbInput.Text = "";
            // The script engine splits arguments at commas. Joining them again with ", " rebuilds
            // a path that contained commas.
            Execute_List(File_To_String_Array(CalculationE.CalcScript.Concat_String_Array(args, ", ")));
            // Reset multiline
            if (tmpMultiLineEnabled)
            {
                // Restores the mode the user had before the file ran.
                Switch_To_Multiline();
            }
            else
            {
                Switch_To_Singleline();
            }
            // Clear input
            rtbInput.Text = "";
        }

        // Set decimal sign
        void Set_Decimal_Sign(string[] args)
        {
            // Only the start of the argument is compared, so "commaX" also selects comma. The
            // comparison ignores case.
            if (args[0].StartsWith("comma", StringComparison.CurrentCultureIgnoreCase))
                Set_DecSign_Comma();
            else if (args[0].StartsWith("point", StringComparison.CurrentCultureIgnoreCase))
                Set_DecSign_Point();
            else if (args[0].StartsWith("default", StringComparison.CurrentCultureIgnoreCase))
            {
                // "default" follows the decimal separator of the current Windows culture.
                if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                {
                    Set_DecSign_Comma();
                }
                else
                {
                    Set_DecSign_Point();
                }
            }
            else
            {
                // The exception goes back to the script engine, which reports it for the calling
                // line.
                throw new Exception("Invalid decimal sign.");
            }
        }

        // Set angle mode
        void Set_Angle_Mode(string[] args)
        {
            // Matching is by prefix, so "radian" and "degree" work as well as "rad" and "deg".
            if (args[0].StartsWith("rad", StringComparison.CurrentCultureIgnoreCase))
                Set_Angle_Mode_Radiant();
            else if (args[0].StartsWith("deg", StringComparison.CurrentCultureIgnoreCase))
                Set_Angle_Mode_Degree();
            else
                throw new Exception("Invalid angle mode.");
        }

        // Set multiline state
        void Set_Multiline_State(string[] args)
        {
            if (args[0].StartsWith("multi", StringComparison.CurrentCultureIgnoreCase))
                Switch_To_Multiline();
            else if (args[0].StartsWith("single", StringComparison.CurrentCultureIgnoreCase))
                Switch_To_Singleline();
            else
                throw new Exception("Invalid multiline mode.");
        }

        // Set output format
        void Set_Output_Format(string[] args)
        {
            // The format is only reflected in the menu check marks here. The engine receives it
            // through Set_Engine_Output_Format at the start of the next calculation.
            if (args[0].StartsWith("dec", StringComparison.CurrentCultureIgnoreCase))
                setOutputFormat(CalculationE.CalcEngine.OutputFormat.Decimal);
            else if (args[0].StartsWith("exp", StringComparison.CurrentCultureIgnoreCase))
                setOutputFormat(CalculationE.CalcEngine.OutputFormat.Exponential);
            else if (args[0].StartsWith("hex", StringComparison.CurrentCultureIgnoreCase))
                setOutputFormat(CalculationE.CalcEngine.OutputFormat.Hexadecimal);
            else if (args[0].StartsWith("oct", StringComparison.CurrentCultureIgnoreCase))
                setOutputFormat(CalculationE.CalcEngine.OutputFormat.Octal);
            else if (args[0].StartsWith("bin", StringComparison.CurrentCultureIgnoreCase))
                setOutputFormat(CalculationE.CalcEngine.OutputFormat.Binary);
            else
                throw new Exception("Invalid output format.");
        }
        #endregion
        #region CALC_LIST_VIEW
        // Add calculation entry
        private void Add_Calc_List_Entry(String entry)
        {
            // Add entry to list
            if (entry == "") return;

            // Prevent list overflow
            if (dgvRes.Rows.Count > 300)
                dgvRes.Rows.RemoveAt(0);

            // Initial value column
            dgvRes.Rows.Add();
            // numEntries is only reset by clearList.
            numEntries++;

            dgvRes.Rows[dgvRes.Rows.Count - 1].Cells[0].Value = numEntries.ToString();
            dgvRes.Rows[dgvRes.Rows.Count - 1].Cells[1].Value = entry;
            
            // Scroll to bottom of list view
            dgvRes.FirstDisplayedScrollingRowIndex = dgvRes.Rows.Count -1;
        }


        // Copy double clicked list view result to input text box
        private void dgvRes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // This reads the selected row rather than e.RowIndex. It relies on FullRowSelect with
            // MultiSelect off, and it throws if no row is selected.
            String text = dgvRes.SelectedRows[0].Cells[1].Value.ToString();

            // Copy text to multiline input
            if (multilineToolStripMenuItem.Checked)
            {
                Input_Str_Insertion(text);
            }
            // Copy text to singleline input
            else
            {
                // Magic line: This fixes the annoyance that the item that was selected could not be cleared but removed by an update or something else
                dgvRes.ClearSelection();

                // Overwrite input
                rtbInput.Text = text;
                rtbInput.Focus();            
                rtbInput.SelectionStart = rtbInput.Text.Length;
            }
        }

        // Insert string into input string
        private void Input_Str_Insertion(string input)
        {
            if (input == "") return;

            // The caret position must be saved first. Assigning Text moves the caret, so
            // SelectionStart would no longer point at the insertion place.
            int tmpSelectionStart = rtbInput.SelectionStart;
            // Delete selected string
            rtbInput.Text = rtbInput.Text.Remove(rtbInput.SelectionStart, rtbInput.SelectionLength);

            // Insert string
            rtbInput.Text = rtbInput.Text.Insert(tmpSelectionStart, input);
            // The caret is placed after the inserted text. For example, inserting "sin" at
            // position 4 puts the caret at 7.
            rtbInput.SelectionStart = tmpSelectionStart + input.Length;
        }
        #endregion
        #region INPUT_TEXT_BOX
        // Text box Enter key pressed
        private void rtbInput_KeyDown(object sender, KeyEventArgs e)
        {
            // In multiline mode Return inserts a line break instead of calculating, and scripts
            // are run through the Calculate menu. e.Handled stops the key from reaching the box in
            // singleline mode.
            if ((!multilineToolStripMenuItem.Checked) && (e.KeyCode == Keys.Return))
            {
                Start_Calculation();
                e.Handled = true;
            }
        }
        #endregion
        #region CALCULATION
        // Start calculation button clicked
        private void calculateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Start_Calculation();
        }

        // Set the output format
        void Set_Engine_Output_Format()
        {

            // Only the first checked item in this order counts. setOutputFormat keeps exactly one
            // item checked.
            if (exponentialViewToolStripMenuItem.Checked)
                CalculationE.CalcEngine.Set_Output_Format(CalculationE.CalcEngine.OutputFormat.Exponential);
            else if (decimalToolStripMenuItem.Checked)
                CalculationE.CalcEngine.Set_Output_Format(CalculationE.CalcEngine.OutputFormat.Decimal);
            else if (binaryToolStripMenuItem.Checked)
                CalculationE.CalcEngine.Set_Output_Format(CalculationE.CalcEngine.OutputFormat.Binary);
            else if (octalToolStripMenuItem.Checked)
                CalculationE.CalcEngine.Set_Output_Format(CalculationE.CalcEngine.OutputFormat.Octal);
            else if (hexadecimalToolStripMenuItem.Checked)
                CalculationE.CalcEngine.Set_Output_Format(CalculationE.CalcEngine.OutputFormat.Hexadecimal);
        }

        // Add calc list entry
        private void Print_CalcResults(List<CalculationE.OutputElement> results)
        {
            // Display every result
            foreach (var calcResult in results)
            {
                // Show calculation input
                if (calcResult.GetOutputType() == CalculationE.OutputElement.OutputType.CalcInput)
                {
                    Add_Calc_List_Entry(calcResult.GetMsg());
                }
                // Show calculation output
                else if (calcResult.GetOutputType() == CalculationE.OutputElement.OutputType.CalcOutput)
                {
                    Add_Calc_List_Entry(calcResult.GetMsg());
                    // Make Calc output appear right aligned
                    dgvRes.Rows[dgvRes.Rows.Count - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                // Show control structure message
                else if (calcResult.GetOutputType() == CalculationE.OutputElement.OutputType.ControlStructure)
                {
                    Add_Calc_List_Entry(calcResult.GetMsg());
                }
                // Ignore script inputs
                else if (calcResult.GetOutputType() == CalculationE.OutputElement.OutputType.ScriptInput)
                {

                }
                // Show script message
                else if (calcResult.GetOutputType() == CalculationE.OutputElement.OutputType.ScriptMSG)
                {
                    Add_Calc_List_Entry(calcResult.GetMsg());
                }
                // Show helper
                else if (calcResult.GetOutputType() == CalculationE.OutputElement.OutputType.Help)
                {
                    Add_Calc_List_Entry(calcResult.GetMsg());
                }
                // Show error mssg and colorize as error
                else if (calcResult.GetOutputType() == CalculationE.OutputElement.OutputType.Error)
                {
                    Add_Calc_List_Entry(calcResult.GetMsg());
                    // Make Calc output appear right aligned and color red
                    dgvRes.Rows[dgvRes.Rows.Count - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvRes.Rows[dgvRes.Rows.Count - 1].Cells[1].Style.ForeColor = Color.Red;
                }
            }
        }

        // Do the calculation
        private void Start_Calculation()
        {
            // Update status bar
            toolStripStatusLabelState.Text = "Working...";
            // If input is empty reuse last input
            if (rtbInput.Text == "")
            {
                try
                {
                    // An empty input reuses an earlier entry. With one row, that row is used. With
                    // more rows, the second-to-last row is used, because the last row is usually
                    // the previous result rather than its input.
                    if (dgvRes.Rows.Count == 1)
                        rtbInput.Text = dgvRes.Rows[dgvRes.Rows.Count - 1].Cells[1].Value.ToString();
                    else if (dgvRes.Rows.Count > 1)
                        rtbInput.Text = dgvRes.Rows[dgvRes.Rows.Count - 2].Cells[1].Value.ToString();
                }
                catch (Exception)
                {
                    // A row whose value is null throws here; the calculation is then abandoned and
                    // the status reset.
                    toolStripStatusLabelState.Text = "Ready";
                    return;
                }
            }
            // Save current time
            DateTime timeTmp = DateTime.Now;

            // The rounding text is validated first, so the Convert.ToInt32 below always receives
            // an integer from 0 to 15.
            Verify_Round_Decimals();
            // Actualize number decimals local value
            CalculationE.CalcEngine.Set_Num_Decimals(Convert.ToInt32(roundToolStripTextBox.Text));

            // The menu state is pushed to the engine before every run, because menu clicks only
            // change check marks.
            Set_Engine_Output_Format();

            // Write input to script
            String[] script = Table_To_List();

            // The whole input is sent as one script. In singleline mode that is a single line.
            Print_CalcResults(CalculationE.CalcEngine.Exec_Script(script));
            
            // Clear input
            if (multilineToolStripMenuItem.Checked == false)
            {
                // In multiline mode the script stays in the box so it can be edited and run again.
                rtbInput.Clear();
            }
            // Save current time
            DateTime timeCalc = DateTime.Now;

            // Check if calculation was actually succesful
            if (dgvRes.Rows.Count == 0)
                Reset_Status_Label();
            else
            {
                // Update status bar with execution time
                toolStripStatusLabelState.Text = "Calculation time: " + timeCalc.Subtract(timeTmp).TotalMilliseconds.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat) + " ms";

                // Print log 
                CalculationE.CalcEngine.Print_Log(Application.StartupPath + "/log.txt");
            }
            // Focus goes back to the input unless the draw window is active, so a calculation does
            // not pull focus away from the plot.
            if (frmDrawFct != null)
            {
                if (frmDrawFct.ContainsFocus == false)
                    rtbInput.Focus();
            }
            else
            {
                rtbInput.Focus();
            }
        }
        #endregion
        #region FILE_INPUT_OUTPUT
        // Save to file
        private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show save file dialogue
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Write to path
                try
                {
                    File.WriteAllText(saveFileDialog.FileName, rtbInput.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An Error occurred while saving: " + ex.Message);
                }
            }
        }

        // Load file
        private void Load_File(string path)
        {
            string[] fileContent;
            // Try to read fileContent
            try
            {
                // Each failure shows a message and returns without touching the input box or the
                // multiline state.
                fileContent = File.ReadAllLines(path);
            }
            catch (System.IO.FileNotFoundException)
            {
                MessageBox.Show("File not found: " + path);
                return;
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show("You do not have the permission to access the file: " + path);
                return;
            }
            catch (Exception e)
            {
                MessageBox.Show("An Error occurred while loading file: " + e.Message);
                return;
            }
            // Write to file
            Switch_To_Multiline();
            // The file is shown as multiline text. Nothing is executed here.
            rtbInput.Text = CalculationE.CalcScript.Concat_String_Array(fileContent, Environment.NewLine);
        }

        // Convert file to string array
        private String[] File_To_String_Array(string path)
        {
            // Try to read fileContent
            try
            {
                string[] fileContent = File.ReadAllLines(path);

                return fileContent;
            }
            catch (System.IO.FileNotFoundException)
            {
                // Unlike Load_File, errors are thrown so that the exec script call can report
                // them.
                throw new Exception("File not found: " + path);
            }
            catch (System.Security.SecurityException)
            {
                throw new Exception("You do not have the permission to access the file: " + path);
            }
            catch (Exception e)
            {
                throw new Exception("An Error occurred while loading file: " + e.Message);
            }
        }

        // Execute a given calc script file content
        private void Execute_List(String[] list)
        {
            foreach (String line in list)
            {
                // Empty lines are skipped. The first failing line shows a message box and stops
                // the remaining lines.
                if (line != "")
                {
                    try
                    {
                        Execute_Line(line);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: " + ex.Message);
                        break;
                    }
                }
            }
        }

        // String Array from Input Table
        private String[] Table_To_List()
        {
            // RichTextBox stores line breaks as "\n", so splitting on "\n" yields one entry per
            // visible line.
            String[] list = rtbInput.Text.Split(new String[] { "\n" }, StringSplitOptions.None);
            return list;
        }

        // Round value to predefined number of decimals
        private String Print_Rounded_Val(double val)
        {
            Verify_Round_Decimals();
            return Math.Round(val, Convert.ToInt32(roundToolStripTextBox.Text)).ToString();
        }

        // Check for formatting issues
        void Verify_Round_Decimals()
        {
            int num;
            bool isNumeric = int.TryParse(roundToolStripTextBox.Text, out num);

            // The upper limit is 15 because Math.Round(double, int) accepts at most 15 digits. Any
            // invalid entry is replaced with the default of 10.
            if ((isNumeric == false) || (num < 0) || (num > 15))
            {
                // Setting Text raises TextChanged again, which runs this check once more. "10"
                // then passes, so the check does not recurse further.
                roundToolStripTextBox.Text = "10";
            }
        }

        // Execute drag and drop from other form
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // Handle text
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                String tmp = e.Data.GetData(DataFormats.Text).ToString();
                // Check if multiline or singeline is required
                if (tmp.IndexOf(Environment.NewLine) > 0)
                {
                    this.Switch_To_Multiline();
                }
                else
                {
                    this.Switch_To_Singleline();
                }
                // Write to input field
                rtbInput.Text = tmp;
            }
            // Handle files
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Each Load_File replaces the input box, so when several files are dropped, only
                // the last readable one remains.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                foreach (string file in files)
                {
                    if (file != "")
                    {
                        Load_File(file);
                    }
                }
            }
        }
        #endregion
        #region INTELLI_INPUT
        #region TRIGGERS
        // Toggle Multiline state
        private void multilineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!multilineToolStripMenuItem.Checked)
            {
                Switch_To_Multiline();
            }
            else
            {
                Switch_To_Singleline();
            }
        }

        // Switch to multiline
        private void Switch_To_Multiline()
        {
            multilineToolStripMenuItem.Checked = true;
            rtbInput.Font = new Font(FontFamily.GenericMonospace, rtbInputSmallFontSize);
            rtbInput.Multiline = true;
            rtbInput.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            MainForm_Resize(this, new EventArgs());
        }

        // Switch to singleline
        private void Switch_To_Singleline()
        {
            multilineToolStripMenuItem.Checked = false;
            rtbInput.Font = new Font(FontFamily.GenericMonospace, rtbInputBigFontSize);
            rtbInput.Multiline = false;
            rtbInput.ScrollBars = RichTextBoxScrollBars.None;
            MainForm_Resize(this, new EventArgs());
        }

        // Adjust interface size and position
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Update line input and result DataGridView size and position
            if (multilineToolStripMenuItem.Checked)
            {
                rtbInput.Left = 8;
                rtbInput.Top = menuStrip.Size.Height + 8;
                rtbInput.Width = menuStrip.Width - 16;
                // The free height is split in half between the input and the grid. The 24 covers
                // three 8-pixel gaps.
                rtbInput.Height = (statusStrip.Top - menuStrip.Size.Height - 24) / 2;

                dgvRes.Left = 8;
                dgvRes.Top = rtbInput.Bottom + 8;
                dgvRes.Width = menuStrip.Width - 16;
                dgvRes.Height = (statusStrip.Top - menuStrip.Size.Height - 24) / 2;
            }
            else
            {
                rtbInput.Left = 8;
                rtbInput.Top = menuStrip.Size.Height + 8;
                rtbInput.Width = menuStrip.Width - 16;
                // This matches the designer height of the one-line input box.
                rtbInput.Height = 38;

                dgvRes.Left = 8;
                dgvRes.Top = rtbInput.Bottom + 8;
                dgvRes.Width = menuStrip.Width - 16;
                // The grid takes all space left below the one-line input.
                dgvRes.Height = (statusStrip.Top - rtbInput.Height - menuStrip.Size.Height - 24);
            }
        }
        #endregion
        #region ACTIONS
        // Do autocompletion on input
        private void rtbInput_TextChanged(object sender, EventArgs e)
        {
            if (!autocompletionToolStripMenuItem.Checked)
                return;

            // Ignore text change if element is changed via selection or === operator
            if (rtbInput.SelectionStart != rtbInput.Text.Length)
                return;

            // Single line autocompletion only
            if (!multilineToolStripMenuItem.Checked)
            {
                CalculationE.CalcObjectInfo.objectInfo tmpObjI = CalculationE.CalcObjectInfo.Is_Operator_At_Pos(rtbInput.Text, 0);
                // If the whole input is a single operator, "ans" is put in front of it. For
                // example, typing "+" becomes "ans+", so the previous result is continued.
                if (tmpObjI.found && rtbInput.Text == tmpObjI.objectStr)
                {
                    // Setting Text raises this handler again. The new text no longer equals the
                    // operator alone, so no second insertion happens.
                    rtbInput.Text = rtbInput.Text.Insert(0, "ans");
                    rtbInput.SelectionStart = rtbInput.Text.Length;
                }
            }
        }
        #endregion
        #region ANGLE_MODE
        // Set angle mode to degree
        private void degreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_Angle_Mode_Degree();
            // Only menu clicks log the change. The script command anglemode changes the mode
            // without a list entry.
            Add_Calc_List_Entry("Changed angle mode to degree");
        }

        // Set angle mode to radian
        private void radianToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Set_Angle_Mode_Radiant();
            Add_Calc_List_Entry("Changed angle mode to radian");
        }

        // Set angle mode to radiant
        private void Set_Angle_Mode_Radiant()
        {
            degreeToolStripMenuItem.Checked = false;
            radianToolStripMenuItem.Checked = true;
            CalculationE.CalcEngine.Set_Angle_Mode(CalculationE.CalcEngine.angleModes.Radian);
            toolStripStatusLabelAngleMode.Text = "Rad";
        }

        // Set angle mode to degree
        private void Set_Angle_Mode_Degree()
        {
            radianToolStripMenuItem.Checked = false;
            degreeToolStripMenuItem.Checked = true;
            CalculationE.CalcEngine.Set_Angle_Mode(CalculationE.CalcEngine.angleModes.Degree);
            toolStripStatusLabelAngleMode.Text = "Deg";
        }
        #endregion
        #region STATE_BAR
        // Reset stat label from e.g. error showing to its initial Ready
        private void Reset_Status_Label()
        {
            toolStripStatusLabelState.Text = "Ready";
        }
        #endregion
        #region INTELLI_INPUT_BUTTONS
        // Quit app
        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }


        #region CONSTANTS
        // Insert Pi number
        private void piToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Constants are formatted with the engine's decimal sign so that the inserted text
            // parses back in the current mode.
            Input_Str_Insertion(Math.PI.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // Insert e number
        private void eToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(Math.E.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // Insert phi number
        private void phiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(CalculationE.CalcGlobals.Phi.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // Insert earth gravity
        private void g981ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(CalculationE.CalcGlobals.GravEarth.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // Insert speed of light  
        private void c3108ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(CalculationE.CalcGlobals.LightSpeed.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // E-Field of vacuum
        private void eFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(CalculationE.CalcGlobals.ElField.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // Euler-Mascheroni
        private void eulerMascheroniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(CalculationE.CalcGlobals.EulerMascharoni.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // B-Field of vacuum
        private void bFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(CalculationE.CalcGlobals.MagField.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }

        // Electron charge
        private void elementaryChargeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(CalculationE.CalcGlobals.ElecCharge.ToString(CalculationE.CalcEngine.Get_Decimal_Sign().NumberFormat));
        }
        #endregion
        #region OPERATORS
        // Add '+' to input
        private void plusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("+");
        }

        // Add '-' to input
        private void minusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("-");
        }

        // Add '/' to input
        private void divisionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("/");
        }

        // Add '*' to input
        private void multiplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("*");
        }

        // Add radication operator to input
        private void radicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("root");
        }

        // Add power operator to input
        private void powerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("^");
        }

        // Add logarithm operator to input
        private void logarithmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("log");
        }

        // Add sine operator to input
        private void sinusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("sin");
        }

        // Add cosine operator to input
        private void cosinusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("cos");
        }

        // Add tangent operator to input
        private void tangentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("tan");
        }

        // Add arcus tangent operator to input
        private void arcustangentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("atan");
        }

        // Add modulus operator to input
        private void modulusModToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("mod");
        }

        // Add round operator to input
        private void rndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("rnd");
        }

        // Add logarithm operator to input
        private void logarithmXLogYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("log");
        }

        // Add bitshift left operator to input
        private void bitshiftLeftXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("<<");
        }

        // Add bitshift right operator to input
        private void bitshiftRightXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(">>");
        }

        // Add rotation left operator to input
        private void rotationLeftXRrotYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("lrot");
        }

        // Add rotation right operator to input
        private void rotationRightXRrotYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("rrot");
        }

        // Add '<' to input
        private void lesserXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("<");
        }

        // Add '<=' to input
        private void lesserOrEqualXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("<=");
        }

        // Add '>' to input
        private void greaterXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(">");
        }

        // Add '>=' to input
        private void greaterOrEqualXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion(">=");
        }

        // Add '==' to input
        private void equalXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("==");
        }

        // Add '!=' to input
        private void notEqualXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("!=");
        }

        // Add bitwise and operator to input
        private void bitwiseAndXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("&");
        }

        // Add bitwise or operator to input
        private void bitwiseOrXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("|");
        }

        // Add bitwise xor operator to input
        private void bitwiseXOrXXorYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("xor");
        }

        // Add logic and operator to input
        private void logicAndXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("&&");
        }

        // Add logic or operator to input
        private void logicOrXYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("||");
        }

        // Add logical not operator to input
        private void notxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("!");
        }

        // Add bitwise negation operator to input
        private void negatexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("~");
        }
        #endregion
        #region GROUP_SYMBOLS
        // Add '=' to input
        private void valueAssignmentVarNameValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("=");
        }

        // Add SincSincx operator to input
        private void sincSincxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("sinc");
        }

        // Add DeltaX operator to input
        private void deltaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("delta");
        }

        // Add Sigma operator to input
        private void sigmaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("sigma");
        }

        // Add Factorial operator to input
        private void factoryFactxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("fact");
        }

        // Add natural logarithm operator to input
        private void logarithmusnaturalisLnxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("ln");
        }

        // Add decimal logarithm operator to input
        private void logarithmusdecimalisLgxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("lg");
        }

        // Add dual logarithm operator to input
        private void logarithmusdualisLdxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("ld");
        }
        #endregion
        #region VARIABLES
        // Delete variable
        private void deleteAllVariablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Variable and function deletions do not touch the result list; the drop-down menus
            // are rebuilt each time they open.
            CalculationE.CalcVariables.Del_Vars();
        }

        // Print all variables
        private void printAllVariablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show all variables
            MessageBox.Show(CalculationE.CalcVariables.Print_Vars(), "Print variables result");
        }

        // Clear list
        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // clearList ignores its argument, so null is acceptable here.
            clearList(null);
        }

        // Add abs operator to input
        private void absoluteXAbsYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("abs");
        }
        #endregion
        #region FUNCTIONS
        // Insert '()=' to input
        private void functionDefinitionFxYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A template for a function definition; the user types the name before "(" and the
            // body after "=".
            Input_Str_Insertion("( ) = ");
        }

        // Delete all functions
        private void deleteallFunctionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalculationE.CalcFunctions.Del_Functions();
        }

        // Print all functions
        private void printAllFunctionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show all functions
            MessageBox.Show(CalculationE.CalcFunctions.Print_User_Functions(), "Print function result");
        }

        // Show DrawForm
        private void drawFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open_DrawForm();
        }

        // Helper function to open the DrawForm window
        private void Open_DrawForm()
        {
            // Check if anybody called the form already
            if (frmDrawFct == null)
            {
                // frmDrawFct is static and shared, so script functions such as setorigin reach the
                // same window.
                frmDrawFct = new frmDrawFunction();
                frmDrawFct.Show();
            }
            // Double checking if anybody closed the form
            else if (!Is_Form_Open(frmDrawFct.Name))
            {
                frmDrawFct = new frmDrawFunction();
                frmDrawFct.Show();
            }
            // Just load the window as it exists, shown again after Close window hid it
            else
            {
                frmDrawFct.Show();
                frmDrawFct.Focus();
            }
        }
        #endregion
        #region ANS
        // Insert answer variable
        private void answerAnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("ans");
        }
        #endregion
        #region STANDARD_FUNCTIONS
        // Insert arcus sine to input
        private void arcussinusXAsinYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("asin");
        }

        // Insert arcus cosine to input
        private void arcuscosinusXAcosYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("acos");
        }

        // Insert hyperbolic sine to input
        private void hyperbelsinusXHsinYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("sinh");
        }

        // Insert hyperbolic cosine to input
        private void hyperbelcosinusXHcosYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("cosh");
        }

        // Insert hyperbolic tangent to input
        private void hyperbeltangentXHtanYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("tanh");
        }
        #endregion
        #region FURTHER_FUNCTIONS
        // Insert round to decimals to input
        private void roundXRndYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("rnd");
        }

        // Insert random number to input
        private void randomNumberRandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("rand");
        }
        
        // Insert square root to input
        private void sqarerootSqrtxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Input_Str_Insertion("sqrt");
        }
        #endregion
        #endregion
        #endregion
        #region DROP_DOWN_MENUS
        // Update, clean and repopulate DeleteVariable drop down menu
        private void deleteVariableToolStripMenuItem1_DropDownOpening(object sender, EventArgs e)
        {
            // The old items are removed from the drop-down before the new ones are added. The
            // fixed header items added by the designer stay in place.
            int listCount = delVarMenuItems.Count();
            int varCount = CalculationE.CalcVariables.Count();

            // Remove events and items from previous list at first
            for (int i = 0; i < listCount; i++)
            {
                if ((delVarMenuItems == null) || (delVarMenuItems[i] == null))
                    break;
                delVarMenuItems[i].Click -= delVarMenuItems_Click;
                deleteVariableToolStripMenuItem1.DropDownItems.Remove(delVarMenuItems[i]);
            }
            // Delete old items from list
            delVarMenuItems.Clear();

            // Add menu items to drop down
            for (int i = 0; i < varCount; i++)
            {
                String varName = CalculationE.CalcVariables.Print_Var(i);

                // An empty name stops filling the menu, so later variables are not listed.
                if (varName == "") return;

                ToolStripMenuItem tmpItm = new ToolStripMenuItem(varName);
                tmpItm.Click += new EventHandler(delVarMenuItems_Click);
                delVarMenuItems.Add(tmpItm);
                deleteVariableToolStripMenuItem1.DropDownItems.Add(tmpItm);
            }
        }

        // Event: When drop down menu item from DeleteVariable is selected
        private void delVarMenuItems_Click(object sender, EventArgs e)
        {
            int listCount = delVarMenuItems.Count();

            for (int i = 0; i < listCount; i++)
            {
                if (delVarMenuItems[i] == null)
                    return;

                // The position of an item in delVarMenuItems is used as the variable index. Items
                // are added in variable order with none skipped, so the two match.
                if (sender.Equals(delVarMenuItems[i]))
                {
                    CalculationE.CalcVariables.Del_Var(i);
                }
            }
        }

        // Update, clean and repopulate DeleteFunction drop down menu
        private void deleteFunctionToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            int listCount = delFctMenuItems.Count();
            int fctCount = CalculationE.CalcFunctions.Count();

            // Remove events and items from previous list at first
            for (int i = 0; i < listCount; i++)
            {
                if ((delFctMenuItems == null) || (delFctMenuItems[i] == null))
                    break;
                delFctMenuItems[i].Click -= delFctMenuItems_Click;
                delFctToolStripMenuItem.DropDownItems.Remove(delFctMenuItems[i]);
            }
            // Delete old items from list
            delFctMenuItems.Clear();

            // Add menu items to drop down
            for (int i = 0; i < fctCount; i++)
            {
                // Standard functions are left out of the list, so a menu position no longer equals
                // the function index.
                if (CalculationE.CalcFunctions.Is_Std_Fct(i) == false)
                {
                    String fctName = CalculationE.CalcFunctions.Print_Function(i);

                    if (fctName == "") return;

                    ToolStripMenuItem tmpItm = new ToolStripMenuItem(fctName);
                    tmpItm.Click += new EventHandler(delFctMenuItems_Click);
                    // Tag keeps the real function index, because skipping standard functions
                    // shifts the positions.
                    tmpItm.Tag = i;
                    delFctMenuItems.Add(tmpItm);
                    delFctToolStripMenuItem.DropDownItems.Add(tmpItm);
                }
            }
        }

        // Event: When drop down menu item from DeleteFucntion is selected
        private void delFctMenuItems_Click(object sender, EventArgs e)
        {
            int listCount = delFctMenuItems.Count();

            for (int i = 0; i < listCount; i++)
            {
                if (delFctMenuItems[i] == null)
                    return;

                if (sender.Equals(delFctMenuItems[i]))
                {
                    // The stored index from Tag is used rather than the loop position.
                    CalculationE.CalcFunctions.Del_Function((int)delFctMenuItems[i].Tag);
                }
            }
        }
        #endregion
        #region SETTINGS
        // Toggle autocompletion state
        private void autocompletionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (autocompletionToolStripMenuItem.Checked == true)
            {
                autocompletionToolStripMenuItem.Checked = false;
            }
            else
            {
                autocompletionToolStripMenuItem.Checked = true;
            }
        }

        // Round to input validation
        private void roundToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke in the rounding box, so an invalid value is replaced with 10
            // as soon as it is typed.
            Verify_Round_Decimals();
        }

        // Toggle write log
        private void writeLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (writeLogToolStripMenuItem.Checked == true)
            {
                writeLogToolStripMenuItem.Checked = false;
            }
            else
            {
                writeLogToolStripMenuItem.Checked = true;
            }
            // The designer starts this item as checked, and Initialize_MainForm calls PerformClick
            // once. The toggle therefore runs at startup and passes the resulting state to the
            // engine.
            CalculationE.CalcEngine.Set_Write_Log(writeLogToolStripMenuItem.Checked);
        }

        // Set given output format
        private void setOutputFormat(CalculationE.CalcEngine.OutputFormat oF)
        {
            // Set checkbox checked state
            if (oF == CalculationE.CalcEngine.OutputFormat.Binary)
                this.binaryToolStripMenuItem.Checked = true;
            else
                this.binaryToolStripMenuItem.Checked = false;

            // The items are set independently, so exactly one format stays checked.
            if (oF == CalculationE.CalcEngine.OutputFormat.Octal)
                this.octalToolStripMenuItem.Checked = true;
            else
                this.octalToolStripMenuItem.Checked = false;

            if (oF == CalculationE.CalcEngine.OutputFormat.Decimal)
                this.decimalToolStripMenuItem.Checked = true;
            else
                this.decimalToolStripMenuItem.Checked = false;

            if (oF == CalculationE.CalcEngine.OutputFormat.Exponential)
                this.exponentialViewToolStripMenuItem.Checked = true;
            else
                this.exponentialViewToolStripMenuItem.Checked = false;

            if (oF == CalculationE.CalcEngine.OutputFormat.Hexadecimal)
                this.hexadecimalToolStripMenuItem.Checked = true;
            else
                this.hexadecimalToolStripMenuItem.Checked = false;
        }

        // Toggle exponential view state
        private void exponentialViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setOutputFormat(CalculationE.CalcEngine.OutputFormat.Exponential);
        }

        // Toggle decimal view state
        private void decimalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setOutputFormat(CalculationE.CalcEngine.OutputFormat.Decimal);
        }

        // Toggle Binary view state
        private void binaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setOutputFormat(CalculationE.CalcEngine.OutputFormat.Binary);
        }

        // Toggle octal view state
        private void octalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setOutputFormat(CalculationE.CalcEngine.OutputFormat.Octal);
        }

        // Toggle hexadecimal view state
        private void hexadecimalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setOutputFormat(CalculationE.CalcEngine.OutputFormat.Hexadecimal);
        }
        #endregion
        #region FILE_MENU
        // Load file
        private void loadFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show open file dialog
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "QCalc files|*.qcalc|Text files|*.txt|All files|*.*";
            // FilterIndex is 1-based, so 1 selects the QCalc filter.
            fileDialog.FilterIndex = 1; // Set to first index

            // Open file
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Load_File(fileDialog.FileName);
            }
        }
        #endregion
        #region MAIN_FORM
        // Drag a drop enter
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // Only files and text are accepted. Other data leaves the drop effect at None, so
            // DragDrop is not raised.
            if ((e.Data.GetDataPresent(DataFormats.FileDrop)) ||
                (e.Data.GetDataPresent(DataFormats.Text)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        #endregion
        #region EXTERNAL_CALL
        // Execute a single input line
        private void Execute_Line(string line)
        {
            // Execute_Line replaces whatever is in the input box before it runs.
            rtbInput.Text = line;
            Start_Calculation();
        }
        #endregion
        #region MENU_ABOUT
        // Show about menu
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switch to about box window
            frmAbout = new About();
            // A new About window is created on each click.
            frmAbout.Show();
        }

        // Open ReadMe file
        private void readMeFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String readMeFileName = "QuickCalculator ReadMeOrNot.html";
            try
            {
                // Process.Start opens the file with its associated program. A missing file or a
                // missing association is reported through the catches below.
                Process.Start(Application.StartupPath + "/" + readMeFileName);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show("Error while openening readme file: " + ex.Message);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                MessageBox.Show("File not found error: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unknown error: " + ex.Message);
            }
        }
        #endregion
        #region DECIMAL_SIGN
        // Set decimal sign to comma
        private void commaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_DecSign_Comma();
        }

        // Set decimal sign to point
        private void pointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_DecSign_Point();
        }

        // Set decimal sign to point
        private void Set_DecSign_Point()
        {
            CalculationE.CalcEngine.Set_Decimal_Sign(CalculationE.CalcEngine.DecimalSign.point);
            // The menu check marks are read back from the engine, so they always show the sign
            // that is actually in effect.
            Actualize_DecSign();
        }

        // Set decimal sign to comma
        private void Set_DecSign_Comma()
        {
            CalculationE.CalcEngine.Set_Decimal_Sign(CalculationE.CalcEngine.DecimalSign.comma);
            Actualize_DecSign();
        }


        #endregion

    }
}
