using System.Windows.Forms;

namespace QuickCalculator
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.angleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.degreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.decimalSignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autocompletionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intelliKeyboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawFctToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multilineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roundToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.roundToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.writeLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.decimalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exponentialViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.binaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.octalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hexadecimalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.symbolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.constantsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.piToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.g981ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.c3108ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eulerMascheroniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.elementaryChargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.additionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subtractionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.divisionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modulusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.functionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fctDefToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delFctToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clickOnFunctonToDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.delAllFctsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printAllFctsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardFunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.absToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryFactxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sigmaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deltaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.atanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tanhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sincSincxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logarithmusnaturalisLnxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logarithmusdecimalisLgxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logarithmusdualisLdxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sqarerootSqrtxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.variablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valAssignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteVariableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.clickOnVariableToDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.delVarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printAllVarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ansToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.randToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readMeFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeparator2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAngleMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeparator1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelState = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dgvRes = new System.Windows.Forms.DataGridView();
            this.rowNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Entry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rtbInput = new System.Windows.Forms.RichTextBox();
            this.logarithmXLogYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitshiftLeftXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitshiftRightXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotationLeftXRrotYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotationRightXRrotYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lesserXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lesserOrEqualXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greaterXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greaterOrEqualXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equalXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notEqualXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitwiseAndXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitwiseOrXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitwiseXOrXXorYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logicAndXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logicOrXYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.negatexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRes)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.inputToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.symbolsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.calculateToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(624, 24);
            this.menuStrip.TabIndex = 6;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToolStripMenuItem,
            this.saveToFileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadFileToolStripMenuItem
            // 
            this.loadFileToolStripMenuItem.Name = "loadFileToolStripMenuItem";
            this.loadFileToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+L";
            this.loadFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
            this.loadFileToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.loadFileToolStripMenuItem.Text = "&Load file";
            this.loadFileToolStripMenuItem.Click += new System.EventHandler(this.loadFileToolStripMenuItem_Click);
            // 
            // saveToFileToolStripMenuItem
            // 
            this.saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
            this.saveToFileToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
            this.saveToFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.saveToFileToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.saveToFileToolStripMenuItem.Text = "&Save to file";
            this.saveToFileToolStripMenuItem.Click += new System.EventHandler(this.saveToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(168, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Q";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.quitToolStripMenuItem.Text = "&Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // inputToolStripMenuItem
            // 
            this.inputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.angleToolStripMenuItem,
            this.decimalSignToolStripMenuItem,
            this.autocompletionToolStripMenuItem,
            this.intelliKeyboardToolStripMenuItem});
            this.inputToolStripMenuItem.Name = "inputToolStripMenuItem";
            this.inputToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.inputToolStripMenuItem.Text = "&Input";
            // 
            // angleToolStripMenuItem
            // 
            this.angleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.degreeToolStripMenuItem,
            this.radianToolStripMenuItem});
            this.angleToolStripMenuItem.Name = "angleToolStripMenuItem";
            this.angleToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.angleToolStripMenuItem.Text = "&Angle";
            // 
            // degreeToolStripMenuItem
            // 
            this.degreeToolStripMenuItem.Name = "degreeToolStripMenuItem";
            this.degreeToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.degreeToolStripMenuItem.Text = "&Degree";
            this.degreeToolStripMenuItem.Click += new System.EventHandler(this.degreeToolStripMenuItem_Click);
            // 
            // radianToolStripMenuItem
            // 
            this.radianToolStripMenuItem.Checked = true;
            this.radianToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radianToolStripMenuItem.Name = "radianToolStripMenuItem";
            this.radianToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.radianToolStripMenuItem.Text = "&Radian";
            this.radianToolStripMenuItem.Click += new System.EventHandler(this.radianToolStripMenuItem_Click);
            // 
            // decimalSignToolStripMenuItem
            // 
            this.decimalSignToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commaToolStripMenuItem,
            this.pointToolStripMenuItem});
            this.decimalSignToolStripMenuItem.Name = "decimalSignToolStripMenuItem";
            this.decimalSignToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.decimalSignToolStripMenuItem.Text = "&Decimal sign";
            // 
            // commaToolStripMenuItem
            // 
            this.commaToolStripMenuItem.Name = "commaToolStripMenuItem";
            this.commaToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.commaToolStripMenuItem.Text = "&Comma ,";
            this.commaToolStripMenuItem.Click += new System.EventHandler(this.commaToolStripMenuItem_Click);
            // 
            // pointToolStripMenuItem
            // 
            this.pointToolStripMenuItem.Name = "pointToolStripMenuItem";
            this.pointToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.pointToolStripMenuItem.Text = "&Point .";
            this.pointToolStripMenuItem.Click += new System.EventHandler(this.pointToolStripMenuItem_Click);
            // 
            // autocompletionToolStripMenuItem
            // 
            this.autocompletionToolStripMenuItem.Checked = true;
            this.autocompletionToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autocompletionToolStripMenuItem.Name = "autocompletionToolStripMenuItem";
            this.autocompletionToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.autocompletionToolStripMenuItem.Text = "Auto &completion";
            this.autocompletionToolStripMenuItem.Click += new System.EventHandler(this.autocompletionToolStripMenuItem_Click);
            // 
            // intelliKeyboardToolStripMenuItem
            // 
            this.intelliKeyboardToolStripMenuItem.Checked = true;
            this.intelliKeyboardToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.intelliKeyboardToolStripMenuItem.Name = "intelliKeyboardToolStripMenuItem";
            this.intelliKeyboardToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.intelliKeyboardToolStripMenuItem.Text = "Intelli-&Keyboard";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.drawFctToolStripMenuItem,
            this.multilineToolStripMenuItem,
            this.clearListToolStripMenuItem,
            this.roundToToolStripMenuItem,
            this.writeLogToolStripMenuItem,
            this.outputToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // drawFctToolStripMenuItem
            // 
            this.drawFctToolStripMenuItem.Name = "drawFctToolStripMenuItem";
            this.drawFctToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+D";
            this.drawFctToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.drawFctToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.drawFctToolStripMenuItem.Text = "&Draw function";
            this.drawFctToolStripMenuItem.Click += new System.EventHandler(this.drawFunctionToolStripMenuItem_Click);
            // 
            // multilineToolStripMenuItem
            // 
            this.multilineToolStripMenuItem.Name = "multilineToolStripMenuItem";
            this.multilineToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
            this.multilineToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.multilineToolStripMenuItem.Text = "&Multiline";
            this.multilineToolStripMenuItem.Click += new System.EventHandler(this.multilineToolStripMenuItem_Click);
            // 
            // clearListToolStripMenuItem
            // 
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.clearListToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.clearListToolStripMenuItem.Text = "&Clear list";
            this.clearListToolStripMenuItem.Click += new System.EventHandler(this.clearListToolStripMenuItem_Click);
            // 
            // roundToToolStripMenuItem
            // 
            this.roundToToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.roundToolStripTextBox});
            this.roundToToolStripMenuItem.Name = "roundToToolStripMenuItem";
            this.roundToToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.roundToToolStripMenuItem.Text = "&Round to:";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Enabled = false;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem3.Text = "0 - 15";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(157, 6);
            // 
            // roundToolStripTextBox
            // 
            this.roundToolStripTextBox.Name = "roundToolStripTextBox";
            this.roundToolStripTextBox.Size = new System.Drawing.Size(100, 23);
            this.roundToolStripTextBox.Text = "10";
            this.roundToolStripTextBox.TextChanged += new System.EventHandler(this.roundToolStripTextBox_TextChanged);
            // 
            // writeLogToolStripMenuItem
            // 
            this.writeLogToolStripMenuItem.Checked = true;
            this.writeLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.writeLogToolStripMenuItem.Name = "writeLogToolStripMenuItem";
            this.writeLogToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.writeLogToolStripMenuItem.Text = "Write &Log";
            this.writeLogToolStripMenuItem.Click += new System.EventHandler(this.writeLogToolStripMenuItem_Click);
            // 
            // outputToolStripMenuItem
            // 
            this.outputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.decimalToolStripMenuItem,
            this.exponentialViewToolStripMenuItem,
            this.binaryToolStripMenuItem,
            this.octalToolStripMenuItem,
            this.hexadecimalToolStripMenuItem});
            this.outputToolStripMenuItem.Name = "outputToolStripMenuItem";
            this.outputToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.outputToolStripMenuItem.Text = "&Output format";
            // 
            // decimalToolStripMenuItem
            // 
            this.decimalToolStripMenuItem.Checked = true;
            this.decimalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.decimalToolStripMenuItem.Name = "decimalToolStripMenuItem";
            this.decimalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.decimalToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.decimalToolStripMenuItem.Text = "&Decimal";
            this.decimalToolStripMenuItem.Click += new System.EventHandler(this.decimalToolStripMenuItem_Click);
            // 
            // exponentialViewToolStripMenuItem
            // 
            this.exponentialViewToolStripMenuItem.Name = "exponentialViewToolStripMenuItem";
            this.exponentialViewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.exponentialViewToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.exponentialViewToolStripMenuItem.Text = "&Exponential View";
            this.exponentialViewToolStripMenuItem.Click += new System.EventHandler(this.exponentialViewToolStripMenuItem_Click);
            // 
            // binaryToolStripMenuItem
            // 
            this.binaryToolStripMenuItem.Name = "binaryToolStripMenuItem";
            this.binaryToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.binaryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.binaryToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.binaryToolStripMenuItem.Text = "&Binary Integer";
            this.binaryToolStripMenuItem.Click += new System.EventHandler(this.binaryToolStripMenuItem_Click);
            // 
            // octalToolStripMenuItem
            // 
            this.octalToolStripMenuItem.Name = "octalToolStripMenuItem";
            this.octalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.octalToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.octalToolStripMenuItem.Text = "&Octal Integer";
            this.octalToolStripMenuItem.Click += new System.EventHandler(this.octalToolStripMenuItem_Click);
            // 
            // hexadecimalToolStripMenuItem
            // 
            this.hexadecimalToolStripMenuItem.Name = "hexadecimalToolStripMenuItem";
            this.hexadecimalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.hexadecimalToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.hexadecimalToolStripMenuItem.Text = "&Hexadecimal Integer";
            this.hexadecimalToolStripMenuItem.Click += new System.EventHandler(this.hexadecimalToolStripMenuItem_Click);
            // 
            // symbolsToolStripMenuItem
            // 
            this.symbolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.constantsToolStripMenuItem,
            this.operatorsToolStripMenuItem,
            this.functionsToolStripMenuItem,
            this.variablesToolStripMenuItem});
            this.symbolsToolStripMenuItem.Name = "symbolsToolStripMenuItem";
            this.symbolsToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.symbolsToolStripMenuItem.Text = "&Symbols";
            // 
            // constantsToolStripMenuItem
            // 
            this.constantsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.piToolStripMenuItem,
            this.eToolStripMenuItem,
            this.phiToolStripMenuItem,
            this.g981ToolStripMenuItem,
            this.c3108ToolStripMenuItem,
            this.eFieldToolStripMenuItem,
            this.eulerMascheroniToolStripMenuItem,
            this.bFieldToolStripMenuItem,
            this.elementaryChargeToolStripMenuItem});
            this.constantsToolStripMenuItem.Name = "constantsToolStripMenuItem";
            this.constantsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.constantsToolStripMenuItem.Text = "&Constants";
            // 
            // piToolStripMenuItem
            // 
            this.piToolStripMenuItem.Name = "piToolStripMenuItem";
            this.piToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.piToolStripMenuItem.Text = "&Pi: 3.1415...";
            this.piToolStripMenuItem.Click += new System.EventHandler(this.piToolStripMenuItem_Click);
            // 
            // eToolStripMenuItem
            // 
            this.eToolStripMenuItem.Name = "eToolStripMenuItem";
            this.eToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.eToolStripMenuItem.Text = "&e: 2.7182...";
            this.eToolStripMenuItem.Click += new System.EventHandler(this.eToolStripMenuItem_Click);
            // 
            // phiToolStripMenuItem
            // 
            this.phiToolStripMenuItem.Name = "phiToolStripMenuItem";
            this.phiToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.phiToolStripMenuItem.Text = "P&hi: 1.6180...";
            this.phiToolStripMenuItem.Click += new System.EventHandler(this.phiToolStripMenuItem_Click);
            // 
            // g981ToolStripMenuItem
            // 
            this.g981ToolStripMenuItem.Name = "g981ToolStripMenuItem";
            this.g981ToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.g981ToolStripMenuItem.Text = "&g: ~9.81";
            this.g981ToolStripMenuItem.Click += new System.EventHandler(this.g981ToolStripMenuItem_Click);
            // 
            // c3108ToolStripMenuItem
            // 
            this.c3108ToolStripMenuItem.Name = "c3108ToolStripMenuItem";
            this.c3108ToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.c3108ToolStripMenuItem.Text = "c: ~3*10^8";
            this.c3108ToolStripMenuItem.Click += new System.EventHandler(this.c3108ToolStripMenuItem_Click);
            // 
            // eFieldToolStripMenuItem
            // 
            this.eFieldToolStripMenuItem.Name = "eFieldToolStripMenuItem";
            this.eFieldToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.eFieldToolStripMenuItem.Text = "e-Field: 8.85418...^-12";
            this.eFieldToolStripMenuItem.Click += new System.EventHandler(this.eFieldToolStripMenuItem_Click);
            // 
            // eulerMascheroniToolStripMenuItem
            // 
            this.eulerMascheroniToolStripMenuItem.Name = "eulerMascheroniToolStripMenuItem";
            this.eulerMascheroniToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.eulerMascheroniToolStripMenuItem.Text = "Euler-Mascheroni: 0.5772...";
            this.eulerMascheroniToolStripMenuItem.Click += new System.EventHandler(this.eulerMascheroniToolStripMenuItem_Click);
            // 
            // bFieldToolStripMenuItem
            // 
            this.bFieldToolStripMenuItem.Name = "bFieldToolStripMenuItem";
            this.bFieldToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.bFieldToolStripMenuItem.Text = "B-Field: 1.25663...E-6";
            this.bFieldToolStripMenuItem.Click += new System.EventHandler(this.bFieldToolStripMenuItem_Click);
            // 
            // elementaryChargeToolStripMenuItem
            // 
            this.elementaryChargeToolStripMenuItem.Name = "elementaryChargeToolStripMenuItem";
            this.elementaryChargeToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.elementaryChargeToolStripMenuItem.Text = "Electron-Charge: -1.602...E-19";
            this.elementaryChargeToolStripMenuItem.Click += new System.EventHandler(this.elementaryChargeToolStripMenuItem_Click);
            // 
            // operatorsToolStripMenuItem
            // 
            this.operatorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.additionToolStripMenuItem,
            this.subtractionToolStripMenuItem,
            this.multiplicationToolStripMenuItem,
            this.divisionToolStripMenuItem,
            this.modulusToolStripMenuItem,
            this.powerToolStripMenuItem,
            this.radicationToolStripMenuItem,
            this.rndToolStripMenuItem,
            this.logarithmXLogYToolStripMenuItem,
            this.bitshiftLeftXYToolStripMenuItem,
            this.bitshiftRightXYToolStripMenuItem,
            this.rotationLeftXRrotYToolStripMenuItem,
            this.rotationRightXRrotYToolStripMenuItem,
            this.lesserXYToolStripMenuItem,
            this.lesserOrEqualXYToolStripMenuItem,
            this.greaterXYToolStripMenuItem,
            this.greaterOrEqualXYToolStripMenuItem,
            this.equalXYToolStripMenuItem,
            this.notEqualXYToolStripMenuItem,
            this.bitwiseAndXYToolStripMenuItem,
            this.bitwiseOrXYToolStripMenuItem,
            this.bitwiseXOrXXorYToolStripMenuItem,
            this.logicAndXYToolStripMenuItem,
            this.logicOrXYToolStripMenuItem});
            this.operatorsToolStripMenuItem.Name = "operatorsToolStripMenuItem";
            this.operatorsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.operatorsToolStripMenuItem.Text = "&Operators";
            // 
            // additionToolStripMenuItem
            // 
            this.additionToolStripMenuItem.Name = "additionToolStripMenuItem";
            this.additionToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.additionToolStripMenuItem.Text = "&Addition: x + y";
            this.additionToolStripMenuItem.Click += new System.EventHandler(this.plusToolStripMenuItem_Click);
            // 
            // subtractionToolStripMenuItem
            // 
            this.subtractionToolStripMenuItem.Name = "subtractionToolStripMenuItem";
            this.subtractionToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.subtractionToolStripMenuItem.Text = "&Subtraction: x - y";
            this.subtractionToolStripMenuItem.Click += new System.EventHandler(this.minusToolStripMenuItem_Click);
            // 
            // multiplicationToolStripMenuItem
            // 
            this.multiplicationToolStripMenuItem.Name = "multiplicationToolStripMenuItem";
            this.multiplicationToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.multiplicationToolStripMenuItem.Text = "M&ultiplication: x * y";
            this.multiplicationToolStripMenuItem.Click += new System.EventHandler(this.multiplicationToolStripMenuItem_Click);
            // 
            // divisionToolStripMenuItem
            // 
            this.divisionToolStripMenuItem.Name = "divisionToolStripMenuItem";
            this.divisionToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.divisionToolStripMenuItem.Text = "&Division: x / y";
            this.divisionToolStripMenuItem.Click += new System.EventHandler(this.divisionToolStripMenuItem_Click);
            // 
            // modulusToolStripMenuItem
            // 
            this.modulusToolStripMenuItem.Name = "modulusToolStripMenuItem";
            this.modulusToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.modulusToolStripMenuItem.Text = "M&odulus: x mod y";
            this.modulusToolStripMenuItem.Click += new System.EventHandler(this.modulusModToolStripMenuItem_Click);
            // 
            // powerToolStripMenuItem
            // 
            this.powerToolStripMenuItem.Name = "powerToolStripMenuItem";
            this.powerToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.powerToolStripMenuItem.Text = "Po&wer: x ^ y";
            this.powerToolStripMenuItem.Click += new System.EventHandler(this.powerToolStripMenuItem_Click);
            // 
            // radicationToolStripMenuItem
            // 
            this.radicationToolStripMenuItem.Name = "radicationToolStripMenuItem";
            this.radicationToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.radicationToolStripMenuItem.Text = "&Radication: x root y";
            this.radicationToolStripMenuItem.Click += new System.EventHandler(this.radicationToolStripMenuItem_Click);
            // 
            // rndToolStripMenuItem
            // 
            this.rndToolStripMenuItem.Name = "rndToolStripMenuItem";
            this.rndToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.rndToolStripMenuItem.Text = "Rou&nd: Dezimals rnd x";
            this.rndToolStripMenuItem.Click += new System.EventHandler(this.rndToolStripMenuItem_Click);
            // 
            // functionsToolStripMenuItem
            // 
            this.functionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fctDefToolStripMenuItem,
            this.delFctToolStripMenuItem,
            this.delAllFctsToolStripMenuItem,
            this.printAllFctsToolStripMenuItem,
            this.standardFunctionsToolStripMenuItem});
            this.functionsToolStripMenuItem.Name = "functionsToolStripMenuItem";
            this.functionsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.functionsToolStripMenuItem.Text = "&Functions";
            // 
            // fctDefToolStripMenuItem
            // 
            this.fctDefToolStripMenuItem.Name = "fctDefToolStripMenuItem";
            this.fctDefToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.fctDefToolStripMenuItem.Text = "&Function definition: f(x) = y";
            this.fctDefToolStripMenuItem.Click += new System.EventHandler(this.functionDefinitionFxYToolStripMenuItem_Click);
            // 
            // delFctToolStripMenuItem
            // 
            this.delFctToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clickOnFunctonToDeleteToolStripMenuItem,
            this.toolStripSeparator1});
            this.delFctToolStripMenuItem.Name = "delFctToolStripMenuItem";
            this.delFctToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.delFctToolStripMenuItem.Text = "&Delete function";
            this.delFctToolStripMenuItem.DropDownOpening += new System.EventHandler(this.deleteFunctionToolStripMenuItem_DropDownOpening);
            // 
            // clickOnFunctonToDeleteToolStripMenuItem
            // 
            this.clickOnFunctonToDeleteToolStripMenuItem.Enabled = false;
            this.clickOnFunctonToDeleteToolStripMenuItem.Name = "clickOnFunctonToDeleteToolStripMenuItem";
            this.clickOnFunctonToDeleteToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.clickOnFunctonToDeleteToolStripMenuItem.Text = "Click on functon to delete";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // delAllFctsToolStripMenuItem
            // 
            this.delAllFctsToolStripMenuItem.Name = "delAllFctsToolStripMenuItem";
            this.delAllFctsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.delAllFctsToolStripMenuItem.Text = "Delete &all functions";
            this.delAllFctsToolStripMenuItem.Click += new System.EventHandler(this.deleteallFunctionsToolStripMenuItem_Click);
            // 
            // printAllFctsToolStripMenuItem
            // 
            this.printAllFctsToolStripMenuItem.Name = "printAllFctsToolStripMenuItem";
            this.printAllFctsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.printAllFctsToolStripMenuItem.Text = "&Print all functions";
            this.printAllFctsToolStripMenuItem.Click += new System.EventHandler(this.printAllFunctionsToolStripMenuItem_Click);
            // 
            // standardFunctionsToolStripMenuItem
            // 
            this.standardFunctionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.absToolStripMenuItem,
            this.factoryFactxToolStripMenuItem,
            this.logToolStripMenuItem,
            this.sigmaToolStripMenuItem,
            this.deltaxToolStripMenuItem,
            this.sinToolStripMenuItem,
            this.cosToolStripMenuItem,
            this.tanToolStripMenuItem,
            this.asinToolStripMenuItem,
            this.acosToolStripMenuItem,
            this.atanToolStripMenuItem,
            this.sinhToolStripMenuItem,
            this.coshToolStripMenuItem,
            this.tanhToolStripMenuItem,
            this.sincSincxToolStripMenuItem,
            this.logarithmusnaturalisLnxToolStripMenuItem,
            this.logarithmusdecimalisLgxToolStripMenuItem,
            this.logarithmusdualisLdxToolStripMenuItem,
            this.sqarerootSqrtxToolStripMenuItem,
            this.notxToolStripMenuItem,
            this.negatexToolStripMenuItem});
            this.standardFunctionsToolStripMenuItem.Name = "standardFunctionsToolStripMenuItem";
            this.standardFunctionsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.standardFunctionsToolStripMenuItem.Text = "&Standard functions";
            // 
            // absToolStripMenuItem
            // 
            this.absToolStripMenuItem.Name = "absToolStripMenuItem";
            this.absToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.absToolStripMenuItem.Text = "A&bsolute: abs (x)";
            this.absToolStripMenuItem.Click += new System.EventHandler(this.absoluteXAbsYToolStripMenuItem_Click);
            // 
            // factoryFactxToolStripMenuItem
            // 
            this.factoryFactxToolStripMenuItem.Name = "factoryFactxToolStripMenuItem";
            this.factoryFactxToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.factoryFactxToolStripMenuItem.Text = "&Factory: fact (x)";
            this.factoryFactxToolStripMenuItem.Click += new System.EventHandler(this.factoryFactxToolStripMenuItem_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.logToolStripMenuItem.Text = "&Logarithm: Base log x";
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logarithmToolStripMenuItem_Click);
            // 
            // sigmaToolStripMenuItem
            // 
            this.sigmaToolStripMenuItem.Name = "sigmaToolStripMenuItem";
            this.sigmaToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.sigmaToolStripMenuItem.Text = "Heavyside S&igma: sigma (x)";
            this.sigmaToolStripMenuItem.Click += new System.EventHandler(this.sigmaToolStripMenuItem_Click);
            // 
            // deltaxToolStripMenuItem
            // 
            this.deltaxToolStripMenuItem.Name = "deltaxToolStripMenuItem";
            this.deltaxToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.deltaxToolStripMenuItem.Text = "&Dirac Delta: delta (x)";
            this.deltaxToolStripMenuItem.Click += new System.EventHandler(this.deltaxToolStripMenuItem_Click);
            // 
            // sinToolStripMenuItem
            // 
            this.sinToolStripMenuItem.Name = "sinToolStripMenuItem";
            this.sinToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.sinToolStripMenuItem.Text = "&Sine: sin (x)";
            this.sinToolStripMenuItem.Click += new System.EventHandler(this.sinusToolStripMenuItem_Click);
            // 
            // cosToolStripMenuItem
            // 
            this.cosToolStripMenuItem.Name = "cosToolStripMenuItem";
            this.cosToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.cosToolStripMenuItem.Text = "&Cosine: cos (x)";
            this.cosToolStripMenuItem.Click += new System.EventHandler(this.cosinusToolStripMenuItem_Click);
            // 
            // tanToolStripMenuItem
            // 
            this.tanToolStripMenuItem.Name = "tanToolStripMenuItem";
            this.tanToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.tanToolStripMenuItem.Text = "&Tangent: tan (x)";
            this.tanToolStripMenuItem.Click += new System.EventHandler(this.tangentToolStripMenuItem_Click);
            // 
            // asinToolStripMenuItem
            // 
            this.asinToolStripMenuItem.Name = "asinToolStripMenuItem";
            this.asinToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.asinToolStripMenuItem.Text = "Arcus&sine: asin (x)";
            this.asinToolStripMenuItem.Click += new System.EventHandler(this.arcussinusXAsinYToolStripMenuItem_Click);
            // 
            // acosToolStripMenuItem
            // 
            this.acosToolStripMenuItem.Name = "acosToolStripMenuItem";
            this.acosToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.acosToolStripMenuItem.Text = "Arcus&cosine: acos (x)";
            this.acosToolStripMenuItem.Click += new System.EventHandler(this.arcuscosinusXAcosYToolStripMenuItem_Click);
            // 
            // atanToolStripMenuItem
            // 
            this.atanToolStripMenuItem.Name = "atanToolStripMenuItem";
            this.atanToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.atanToolStripMenuItem.Text = "Arcus&tangent: atan (x)";
            this.atanToolStripMenuItem.Click += new System.EventHandler(this.arcustangentToolStripMenuItem_Click);
            // 
            // sinhToolStripMenuItem
            // 
            this.sinhToolStripMenuItem.Name = "sinhToolStripMenuItem";
            this.sinhToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.sinhToolStripMenuItem.Text = "Hyperbolic &sine: sinh (x)";
            this.sinhToolStripMenuItem.Click += new System.EventHandler(this.hyperbelsinusXHsinYToolStripMenuItem_Click);
            // 
            // coshToolStripMenuItem
            // 
            this.coshToolStripMenuItem.Name = "coshToolStripMenuItem";
            this.coshToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.coshToolStripMenuItem.Text = "Hyperbolic &cosine: cosh (x)";
            this.coshToolStripMenuItem.Click += new System.EventHandler(this.hyperbelcosinusXHcosYToolStripMenuItem_Click);
            // 
            // tanhToolStripMenuItem
            // 
            this.tanhToolStripMenuItem.Name = "tanhToolStripMenuItem";
            this.tanhToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.tanhToolStripMenuItem.Text = "Hyperbolic &tangent: tanh (x)";
            this.tanhToolStripMenuItem.Click += new System.EventHandler(this.hyperbeltangentXHtanYToolStripMenuItem_Click);
            // 
            // sincSincxToolStripMenuItem
            // 
            this.sincSincxToolStripMenuItem.Name = "sincSincxToolStripMenuItem";
            this.sincSincxToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.sincSincxToolStripMenuItem.Text = "Si&nus cardinalis: sinc (x)";
            this.sincSincxToolStripMenuItem.Click += new System.EventHandler(this.sincSincxToolStripMenuItem_Click);
            // 
            // logarithmusnaturalisLnxToolStripMenuItem
            // 
            this.logarithmusnaturalisLnxToolStripMenuItem.Name = "logarithmusnaturalisLnxToolStripMenuItem";
            this.logarithmusnaturalisLnxToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.logarithmusnaturalisLnxToolStripMenuItem.Text = "Natural &logarithm: ln (x)";
            this.logarithmusnaturalisLnxToolStripMenuItem.Click += new System.EventHandler(this.logarithmusnaturalisLnxToolStripMenuItem_Click);
            // 
            // logarithmusdecimalisLgxToolStripMenuItem
            // 
            this.logarithmusdecimalisLgxToolStripMenuItem.Name = "logarithmusdecimalisLgxToolStripMenuItem";
            this.logarithmusdecimalisLgxToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.logarithmusdecimalisLgxToolStripMenuItem.Text = "Decimal &logarithm: lg (x)";
            this.logarithmusdecimalisLgxToolStripMenuItem.Click += new System.EventHandler(this.logarithmusdecimalisLgxToolStripMenuItem_Click);
            // 
            // logarithmusdualisLdxToolStripMenuItem
            // 
            this.logarithmusdualisLdxToolStripMenuItem.Name = "logarithmusdualisLdxToolStripMenuItem";
            this.logarithmusdualisLdxToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.logarithmusdualisLdxToolStripMenuItem.Text = "Dual logarithm: ld (x)";
            this.logarithmusdualisLdxToolStripMenuItem.Click += new System.EventHandler(this.logarithmusdualisLdxToolStripMenuItem_Click);
            // 
            // sqarerootSqrtxToolStripMenuItem
            // 
            this.sqarerootSqrtxToolStripMenuItem.Name = "sqarerootSqrtxToolStripMenuItem";
            this.sqarerootSqrtxToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.sqarerootSqrtxToolStripMenuItem.Text = "Square &root: sqrt (x)";
            this.sqarerootSqrtxToolStripMenuItem.Click += new System.EventHandler(this.sqarerootSqrtxToolStripMenuItem_Click);
            // 
            // variablesToolStripMenuItem
            // 
            this.variablesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.valAssignToolStripMenuItem,
            this.deleteVariableToolStripMenuItem1,
            this.delVarToolStripMenuItem,
            this.printAllVarsToolStripMenuItem,
            this.ansToolStripMenuItem,
            this.randToolStripMenuItem});
            this.variablesToolStripMenuItem.Name = "variablesToolStripMenuItem";
            this.variablesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.variablesToolStripMenuItem.Text = "&Variables";
            // 
            // valAssignToolStripMenuItem
            // 
            this.valAssignToolStripMenuItem.Name = "valAssignToolStripMenuItem";
            this.valAssignToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.valAssignToolStripMenuItem.Text = "Value &assignment: VarName = Value";
            this.valAssignToolStripMenuItem.Click += new System.EventHandler(this.valueAssignmentVarNameValueToolStripMenuItem_Click);
            // 
            // deleteVariableToolStripMenuItem1
            // 
            this.deleteVariableToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clickOnVariableToDeleteToolStripMenuItem,
            this.toolStripSeparator2});
            this.deleteVariableToolStripMenuItem1.Name = "deleteVariableToolStripMenuItem1";
            this.deleteVariableToolStripMenuItem1.Size = new System.Drawing.Size(265, 22);
            this.deleteVariableToolStripMenuItem1.Text = "D&elete variable";
            this.deleteVariableToolStripMenuItem1.DropDownOpening += new System.EventHandler(this.deleteVariableToolStripMenuItem1_DropDownOpening);
            // 
            // clickOnVariableToDeleteToolStripMenuItem
            // 
            this.clickOnVariableToDeleteToolStripMenuItem.Enabled = false;
            this.clickOnVariableToDeleteToolStripMenuItem.Name = "clickOnVariableToDeleteToolStripMenuItem";
            this.clickOnVariableToDeleteToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.clickOnVariableToDeleteToolStripMenuItem.Text = "Click on variable to delete";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // delVarToolStripMenuItem
            // 
            this.delVarToolStripMenuItem.Name = "delVarToolStripMenuItem";
            this.delVarToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.delVarToolStripMenuItem.Text = "&Delete all variables";
            this.delVarToolStripMenuItem.Click += new System.EventHandler(this.deleteAllVariablesToolStripMenuItem_Click);
            // 
            // printAllVarsToolStripMenuItem
            // 
            this.printAllVarsToolStripMenuItem.Name = "printAllVarsToolStripMenuItem";
            this.printAllVarsToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.printAllVarsToolStripMenuItem.Text = "&Print all variables";
            this.printAllVarsToolStripMenuItem.Click += new System.EventHandler(this.printAllVariablesToolStripMenuItem_Click);
            // 
            // ansToolStripMenuItem
            // 
            this.ansToolStripMenuItem.Name = "ansToolStripMenuItem";
            this.ansToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.ansToolStripMenuItem.Text = "&Answer: ans";
            this.ansToolStripMenuItem.Click += new System.EventHandler(this.answerAnsToolStripMenuItem_Click);
            // 
            // randToolStripMenuItem
            // 
            this.randToolStripMenuItem.Name = "randToolStripMenuItem";
            this.randToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.randToolStripMenuItem.Text = "&Random number: rand";
            this.randToolStripMenuItem.Click += new System.EventHandler(this.randomNumberRandToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.readMeFileToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // readMeFileToolStripMenuItem
            // 
            this.readMeFileToolStripMenuItem.Name = "readMeFileToolStripMenuItem";
            this.readMeFileToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.readMeFileToolStripMenuItem.Text = "&ReadMe-File";
            this.readMeFileToolStripMenuItem.Click += new System.EventHandler(this.readMeFileToolStripMenuItem_Click);
            // 
            // calculateToolStripMenuItem
            // 
            this.calculateToolStripMenuItem.Name = "calculateToolStripMenuItem";
            this.calculateToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.calculateToolStripMenuItem.Text = "&Calculate";
            this.calculateToolStripMenuItem.Click += new System.EventHandler(this.calculateToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelVersion,
            this.toolStripStatusLabelSeparator2,
            this.toolStripStatusLabelAngleMode,
            this.toolStripStatusLabelSeparator1,
            this.toolStripStatusLabelState});
            this.statusStrip.Location = new System.Drawing.Point(0, 455);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(624, 22);
            this.statusStrip.TabIndex = 86;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelVersion
            // 
            this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
            this.toolStripStatusLabelVersion.Size = new System.Drawing.Size(40, 17);
            this.toolStripStatusLabelVersion.Text = "0.0.0.0";
            // 
            // toolStripStatusLabelSeparator2
            // 
            this.toolStripStatusLabelSeparator2.Font = new System.Drawing.Font("Courier New", 9F);
            this.toolStripStatusLabelSeparator2.Name = "toolStripStatusLabelSeparator2";
            this.toolStripStatusLabelSeparator2.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabelSeparator2.Text = "   |   ";
            // 
            // toolStripStatusLabelAngleMode
            // 
            this.toolStripStatusLabelAngleMode.Font = new System.Drawing.Font("Courier New", 9F);
            this.toolStripStatusLabelAngleMode.Name = "toolStripStatusLabelAngleMode";
            this.toolStripStatusLabelAngleMode.Size = new System.Drawing.Size(28, 17);
            this.toolStripStatusLabelAngleMode.Text = "Rad";
            // 
            // toolStripStatusLabelSeparator1
            // 
            this.toolStripStatusLabelSeparator1.Font = new System.Drawing.Font("Courier New", 9F);
            this.toolStripStatusLabelSeparator1.Name = "toolStripStatusLabelSeparator1";
            this.toolStripStatusLabelSeparator1.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabelSeparator1.Text = "   |   ";
            // 
            // toolStripStatusLabelState
            // 
            this.toolStripStatusLabelState.Font = new System.Drawing.Font("Courier New", 9F);
            this.toolStripStatusLabelState.Name = "toolStripStatusLabelState";
            this.toolStripStatusLabelState.Size = new System.Drawing.Size(42, 17);
            this.toolStripStatusLabelState.Text = "Ready";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "QCalc files|*.qcalc|Text files|*.txt|All files|*.*";
            // 
            // dgvRes
            // 
            this.dgvRes.AllowUserToAddRows = false;
            this.dgvRes.AllowUserToDeleteRows = false;
            this.dgvRes.AllowUserToResizeColumns = false;
            this.dgvRes.AllowUserToResizeRows = false;
            this.dgvRes.BackgroundColor = System.Drawing.Color.White;
            this.dgvRes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRes.ColumnHeadersVisible = false;
            this.dgvRes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowNum,
            this.Entry});
            this.dgvRes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRes.Location = new System.Drawing.Point(9, 77);
            this.dgvRes.MinimumSize = new System.Drawing.Size(50, 100);
            this.dgvRes.MultiSelect = false;
            this.dgvRes.Name = "dgvRes";
            this.dgvRes.RowHeadersVisible = false;
            this.dgvRes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvRes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRes.Size = new System.Drawing.Size(608, 372);
            this.dgvRes.TabIndex = 91;
            this.dgvRes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRes_CellDoubleClick);
            // 
            // rowNum
            // 
            this.rowNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.rowNum.Frozen = true;
            this.rowNum.HeaderText = "Line";
            this.rowNum.Name = "rowNum";
            this.rowNum.ReadOnly = true;
            this.rowNum.Width = 5;
            // 
            // Entry
            // 
            this.Entry.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Entry.HeaderText = "Entry";
            this.Entry.Name = "Entry";
            this.Entry.ReadOnly = true;
            // 
            // rtbInput
            // 
            this.rtbInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbInput.HideSelection = false;
            this.rtbInput.Location = new System.Drawing.Point(9, 33);
            this.rtbInput.Multiline = false;
            this.rtbInput.Name = "rtbInput";
            this.rtbInput.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtbInput.ShowSelectionMargin = true;
            this.rtbInput.Size = new System.Drawing.Size(608, 38);
            this.rtbInput.TabIndex = 0;
            this.rtbInput.Text = "";
            this.rtbInput.TextChanged += new System.EventHandler(this.rtbInput_TextChanged);
            this.rtbInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbInput_KeyDown);
            // 
            // logarithmXLogYToolStripMenuItem
            // 
            this.logarithmXLogYToolStripMenuItem.Name = "logarithmXLogYToolStripMenuItem";
            this.logarithmXLogYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.logarithmXLogYToolStripMenuItem.Text = "&Logarithm: x log y";
            this.logarithmXLogYToolStripMenuItem.Click += new System.EventHandler(this.logarithmXLogYToolStripMenuItem_Click);
            // 
            // bitshiftLeftXYToolStripMenuItem
            // 
            this.bitshiftLeftXYToolStripMenuItem.Name = "bitshiftLeftXYToolStripMenuItem";
            this.bitshiftLeftXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.bitshiftLeftXYToolStripMenuItem.Text = "Bit&shift left: x << y";
            this.bitshiftLeftXYToolStripMenuItem.Click += new System.EventHandler(this.bitshiftLeftXYToolStripMenuItem_Click);
            // 
            // bitshiftRightXYToolStripMenuItem
            // 
            this.bitshiftRightXYToolStripMenuItem.Name = "bitshiftRightXYToolStripMenuItem";
            this.bitshiftRightXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.bitshiftRightXYToolStripMenuItem.Text = "Bit&shift right: x >> y";
            this.bitshiftRightXYToolStripMenuItem.Click += new System.EventHandler(this.bitshiftRightXYToolStripMenuItem_Click);
            // 
            // rotationLeftXRrotYToolStripMenuItem
            // 
            this.rotationLeftXRrotYToolStripMenuItem.Name = "rotationLeftXRrotYToolStripMenuItem";
            this.rotationLeftXRrotYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.rotationLeftXRrotYToolStripMenuItem.Text = "&Rotation left: x lrot y";
            this.rotationLeftXRrotYToolStripMenuItem.Click += new System.EventHandler(this.rotationLeftXRrotYToolStripMenuItem_Click);
            // 
            // rotationRightXRrotYToolStripMenuItem
            // 
            this.rotationRightXRrotYToolStripMenuItem.Name = "rotationRightXRrotYToolStripMenuItem";
            this.rotationRightXRrotYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.rotationRightXRrotYToolStripMenuItem.Text = "&Rotation right: x rrot y";
            this.rotationRightXRrotYToolStripMenuItem.Click += new System.EventHandler(this.rotationRightXRrotYToolStripMenuItem_Click);
            // 
            // lesserXYToolStripMenuItem
            // 
            this.lesserXYToolStripMenuItem.Name = "lesserXYToolStripMenuItem";
            this.lesserXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.lesserXYToolStripMenuItem.Text = "&Lesser: x < y";
            this.lesserXYToolStripMenuItem.Click += new System.EventHandler(this.lesserXYToolStripMenuItem_Click);
            // 
            // lesserOrEqualXYToolStripMenuItem
            // 
            this.lesserOrEqualXYToolStripMenuItem.Name = "lesserOrEqualXYToolStripMenuItem";
            this.lesserOrEqualXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.lesserOrEqualXYToolStripMenuItem.Text = "&Lesser or equal: x <= y";
            this.lesserOrEqualXYToolStripMenuItem.Click += new System.EventHandler(this.lesserOrEqualXYToolStripMenuItem_Click);
            // 
            // greaterXYToolStripMenuItem
            // 
            this.greaterXYToolStripMenuItem.Name = "greaterXYToolStripMenuItem";
            this.greaterXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.greaterXYToolStripMenuItem.Text = "&Greater: x > y";
            this.greaterXYToolStripMenuItem.Click += new System.EventHandler(this.greaterXYToolStripMenuItem_Click);
            // 
            // greaterOrEqualXYToolStripMenuItem
            // 
            this.greaterOrEqualXYToolStripMenuItem.Name = "greaterOrEqualXYToolStripMenuItem";
            this.greaterOrEqualXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.greaterOrEqualXYToolStripMenuItem.Text = "&Greater or equal: x >= y";
            this.greaterOrEqualXYToolStripMenuItem.Click += new System.EventHandler(this.greaterOrEqualXYToolStripMenuItem_Click);
            // 
            // equalXYToolStripMenuItem
            // 
            this.equalXYToolStripMenuItem.Name = "equalXYToolStripMenuItem";
            this.equalXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.equalXYToolStripMenuItem.Text = "Equal: x == y";
            this.equalXYToolStripMenuItem.Click += new System.EventHandler(this.equalXYToolStripMenuItem_Click);
            // 
            // notEqualXYToolStripMenuItem
            // 
            this.notEqualXYToolStripMenuItem.Name = "notEqualXYToolStripMenuItem";
            this.notEqualXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.notEqualXYToolStripMenuItem.Text = "Not equal: x != y";
            this.notEqualXYToolStripMenuItem.Click += new System.EventHandler(this.notEqualXYToolStripMenuItem_Click);
            // 
            // bitwiseAndXYToolStripMenuItem
            // 
            this.bitwiseAndXYToolStripMenuItem.Name = "bitwiseAndXYToolStripMenuItem";
            this.bitwiseAndXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.bitwiseAndXYToolStripMenuItem.Text = "Bitwise &And: x && y";
            this.bitwiseAndXYToolStripMenuItem.Click += new System.EventHandler(this.bitwiseAndXYToolStripMenuItem_Click);
            // 
            // bitwiseOrXYToolStripMenuItem
            // 
            this.bitwiseOrXYToolStripMenuItem.Name = "bitwiseOrXYToolStripMenuItem";
            this.bitwiseOrXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.bitwiseOrXYToolStripMenuItem.Text = "Bitwise &Or: x | y";
            this.bitwiseOrXYToolStripMenuItem.Click += new System.EventHandler(this.bitwiseOrXYToolStripMenuItem_Click);
            // 
            // bitwiseXOrXXorYToolStripMenuItem
            // 
            this.bitwiseXOrXXorYToolStripMenuItem.Name = "bitwiseXOrXXorYToolStripMenuItem";
            this.bitwiseXOrXXorYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.bitwiseXOrXXorYToolStripMenuItem.Text = "Bitwise &XOr: x xor y";
            this.bitwiseXOrXXorYToolStripMenuItem.Click += new System.EventHandler(this.bitwiseXOrXXorYToolStripMenuItem_Click);
            // 
            // logicAndXYToolStripMenuItem
            // 
            this.logicAndXYToolStripMenuItem.Name = "logicAndXYToolStripMenuItem";
            this.logicAndXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.logicAndXYToolStripMenuItem.Text = "Logic &And: x &&&& y";
            this.logicAndXYToolStripMenuItem.Click += new System.EventHandler(this.logicAndXYToolStripMenuItem_Click);
            // 
            // logicOrXYToolStripMenuItem
            // 
            this.logicOrXYToolStripMenuItem.Name = "logicOrXYToolStripMenuItem";
            this.logicOrXYToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.logicOrXYToolStripMenuItem.Text = "Logic &Or: x || y";
            this.logicOrXYToolStripMenuItem.Click += new System.EventHandler(this.logicOrXYToolStripMenuItem_Click);
            // 
            // notxToolStripMenuItem
            // 
            this.notxToolStripMenuItem.Name = "notxToolStripMenuItem";
            this.notxToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.notxToolStripMenuItem.Text = "Logical &Not: !x";
            this.notxToolStripMenuItem.Click += new System.EventHandler(this.notxToolStripMenuItem_Click);
            // 
            // negatexToolStripMenuItem
            // 
            this.negatexToolStripMenuItem.Name = "negatexToolStripMenuItem";
            this.negatexToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.negatexToolStripMenuItem.Text = "Bitwise &Negation: ~x";
            this.negatexToolStripMenuItem.Click += new System.EventHandler(this.negatexToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 477);
            this.Controls.Add(this.dgvRes);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.rtbInput);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Text = "QuickCalculator";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region private variable
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem quitToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem roundToToolStripMenuItem;
        private ToolStripTextBox roundToolStripTextBox;
        private ToolStripMenuItem symbolsToolStripMenuItem;
        private ToolStripMenuItem constantsToolStripMenuItem;
        private ToolStripMenuItem piToolStripMenuItem;
        private ToolStripMenuItem eToolStripMenuItem;
        private ToolStripMenuItem phiToolStripMenuItem;
        private ToolStripMenuItem operatorsToolStripMenuItem;
        private ToolStripMenuItem additionToolStripMenuItem;
        private ToolStripMenuItem subtractionToolStripMenuItem;
        private ToolStripMenuItem multiplicationToolStripMenuItem;
        private ToolStripMenuItem divisionToolStripMenuItem;
        private ToolStripMenuItem modulusToolStripMenuItem;
        private ToolStripMenuItem powerToolStripMenuItem;
        private ToolStripMenuItem radicationToolStripMenuItem;
        private ToolStripMenuItem functionsToolStripMenuItem;
        private ToolStripMenuItem variablesToolStripMenuItem;
        private ToolStripMenuItem valAssignToolStripMenuItem;
        private ToolStripMenuItem delVarToolStripMenuItem;
        private ToolStripMenuItem printAllVarsToolStripMenuItem;
        private ToolStripMenuItem clearListToolStripMenuItem;
        private ToolStripMenuItem deleteVariableToolStripMenuItem1;
        private ToolStripMenuItem fctDefToolStripMenuItem;
        private ToolStripMenuItem delFctToolStripMenuItem;
        private ToolStripMenuItem delAllFctsToolStripMenuItem;
        private ToolStripMenuItem printAllFctsToolStripMenuItem;
        private ToolStripMenuItem drawFctToolStripMenuItem;
        private ToolStripMenuItem ansToolStripMenuItem;
        private ToolStripMenuItem randToolStripMenuItem;
        private ToolStripMenuItem clickOnFunctonToDeleteToolStripMenuItem;
        private ToolStripMenuItem clickOnVariableToDeleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem inputToolStripMenuItem;
        private ToolStripMenuItem angleToolStripMenuItem;
        private ToolStripMenuItem degreeToolStripMenuItem;
        private ToolStripMenuItem radianToolStripMenuItem;
        private ToolStripMenuItem autocompletionToolStripMenuItem;
        private ToolStripMenuItem standardFunctionsToolStripMenuItem;
        private ToolStripMenuItem absToolStripMenuItem;
        private ToolStripMenuItem logToolStripMenuItem;
        private ToolStripMenuItem sinToolStripMenuItem;
        private ToolStripMenuItem cosToolStripMenuItem;
        private ToolStripMenuItem tanToolStripMenuItem;
        private ToolStripMenuItem asinToolStripMenuItem;
        private ToolStripMenuItem acosToolStripMenuItem;
        private ToolStripMenuItem atanToolStripMenuItem;
        private ToolStripMenuItem sinhToolStripMenuItem;
        private ToolStripMenuItem coshToolStripMenuItem;
        private ToolStripMenuItem tanhToolStripMenuItem;
        private ToolStripMenuItem saveToFileToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem intelliKeyboardToolStripMenuItem;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabelState;
        private ToolStripStatusLabel toolStripStatusLabelAngleMode;
        private ToolStripStatusLabel toolStripStatusLabelSeparator1;
        private ToolStripStatusLabel toolStripStatusLabelVersion;
        private ToolStripStatusLabel toolStripStatusLabelSeparator2;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem writeLogToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem loadFileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem readMeFileToolStripMenuItem;
        private ToolStripMenuItem decimalSignToolStripMenuItem;
        private ToolStripMenuItem commaToolStripMenuItem;
        private ToolStripMenuItem pointToolStripMenuItem;
        private DataGridView dgvRes;
        private RichTextBox rtbInput;
        private ToolStripMenuItem multilineToolStripMenuItem;
        private ToolStripMenuItem calculateToolStripMenuItem;
        private ToolStripMenuItem sigmaToolStripMenuItem;
        private ToolStripMenuItem deltaxToolStripMenuItem;
        private ToolStripMenuItem sincSincxToolStripMenuItem;
        private ToolStripMenuItem factoryFactxToolStripMenuItem;
        private ToolStripMenuItem g981ToolStripMenuItem;
        private ToolStripMenuItem c3108ToolStripMenuItem;
        private ToolStripMenuItem eFieldToolStripMenuItem;
        private ToolStripMenuItem eulerMascheroniToolStripMenuItem;
        private ToolStripMenuItem bFieldToolStripMenuItem;
        private ToolStripMenuItem elementaryChargeToolStripMenuItem;
        private ToolStripMenuItem logarithmusnaturalisLnxToolStripMenuItem;
        private ToolStripMenuItem logarithmusdecimalisLgxToolStripMenuItem;
        private ToolStripMenuItem logarithmusdualisLdxToolStripMenuItem;
        private ToolStripMenuItem sqarerootSqrtxToolStripMenuItem;
        private ToolStripMenuItem rndToolStripMenuItem;
        private DataGridViewTextBoxColumn rowNum;
        private DataGridViewTextBoxColumn Entry;
        private ToolStripMenuItem outputToolStripMenuItem;
        private ToolStripMenuItem exponentialViewToolStripMenuItem;
        private ToolStripMenuItem decimalToolStripMenuItem;
        private ToolStripMenuItem binaryToolStripMenuItem;
        private ToolStripMenuItem octalToolStripMenuItem;
        private ToolStripMenuItem hexadecimalToolStripMenuItem;
        private ToolStripMenuItem logarithmXLogYToolStripMenuItem;
        private ToolStripMenuItem bitshiftLeftXYToolStripMenuItem;
        private ToolStripMenuItem bitshiftRightXYToolStripMenuItem;
        private ToolStripMenuItem rotationLeftXRrotYToolStripMenuItem;
        private ToolStripMenuItem rotationRightXRrotYToolStripMenuItem;
        private ToolStripMenuItem lesserXYToolStripMenuItem;
        private ToolStripMenuItem lesserOrEqualXYToolStripMenuItem;
        private ToolStripMenuItem greaterXYToolStripMenuItem;
        private ToolStripMenuItem greaterOrEqualXYToolStripMenuItem;
        private ToolStripMenuItem equalXYToolStripMenuItem;
        private ToolStripMenuItem notEqualXYToolStripMenuItem;
        private ToolStripMenuItem bitwiseAndXYToolStripMenuItem;
        private ToolStripMenuItem bitwiseOrXYToolStripMenuItem;
        private ToolStripMenuItem bitwiseXOrXXorYToolStripMenuItem;
        private ToolStripMenuItem logicAndXYToolStripMenuItem;
        private ToolStripMenuItem logicOrXYToolStripMenuItem;
        private ToolStripMenuItem notxToolStripMenuItem;
        private ToolStripMenuItem negatexToolStripMenuItem;
        #endregion
    }
}
