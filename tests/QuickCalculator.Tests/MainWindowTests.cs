/*
 * Drives the main window through the Shared helpers: typed lines and Enter, the result grid, the
 * symbol and settings menus, auto completion, the log file and drag-and-drop. A test that changes
 * a setting restores it in a finally block, since every test uses the one shared MainForm and the
 * engine's static state.
 */
using System.IO;
using System.Windows.Forms;
using CalculationE;
using Xunit;
using static QuickCalculator.Tests.Shared;

namespace QuickCalculator.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Enter_lists_input_and_result_and_stores_ans()
        {
            Assert.Equal(new[] { "2*(3+4)", "14" }, Type("2*(3+4)"));
            // ans holds the previous result, 14, so ans+1 gives 15.
            Assert.Equal(new[] { "ans+1", "15" }, Type("ans+1"));
        }

        [Fact]
        public void Errors_and_echo_messages_are_listed()
        {
            // A failing line lists only its error message, while #echo lists the line followed by
            // its text.
            Assert.Equal(new[] { "Division by zero" }, Type("1/0"));
            Assert.Equal(new[] { "Watch the syntax" }, Type("2+"));
            Assert.Equal(new[] { "#echo hello", "hello" }, Type("#echo hello"));
        }

        [Fact]
        public void Result_list_rows_are_reused_copied_and_cleared()
        {
            Type("6*7");
            // Pressing Enter again without clearing appends a second input and result pair, so the
            // line stays in the input after the first Enter.
            Press_Enter();
            Assert.Equal(new[] { "6*7", "42", "6*7", "42" }, Rows(Main));

            DataGridView list = Find<DataGridView>(Main, "dgvRes");
            list.Rows[1].Selected = true;
            // Double-clicking column 1 of the selected result row copies its value, 42, into the
            // input.
            Raise(list, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 1));
            Assert.Equal("42", Input.Text);

            Menu(Main, "clearListToolStripMenuItem").PerformClick();
            Assert.Empty(Rows(Main));
            Input.Text = "";
        }

        [Fact]
        public void Symbols_menu_inserts_at_the_caret()
        {
            Input.Text = "2*";
            Input.SelectionStart = 1;
            Menu(Main, "sqarerootSqrtxToolStripMenuItem").PerformClick();
            // With the caret after 2, sqrt goes in between the 2 and the star.
            Assert.Equal("2sqrt*", Input.Text);

            Input.Text = "";
            Menu(Main, "piToolStripMenuItem").PerformClick();
            Menu(Main, "additionToolStripMenuItem").PerformClick();
            Menu(Main, "ansToolStripMenuItem").PerformClick();
            // Pi is inserted as its digits. Each item lands at the caret, which sits after the
            // previous insertion.
            Assert.Equal("3.14159265358979+ans", Input.Text);
            Input.Text = "";
        }

        [Fact]
        public void Settings_menus_change_how_lines_are_calculated()
        {
            try
            {
                Menu(Main, "degreeToolStripMenuItem").PerformClick();
                // Degree mode shows Deg in the status strip and makes sin 90 equal 1.
                Assert.Equal("Deg", Find<StatusStrip>(Main, "statusStrip").Items["toolStripStatusLabelAngleMode"].Text);
                Assert.Equal(new[] { "sin 90", "1" }, Type("sin 90"));

                Menu(Main, "commaToolStripMenuItem").PerformClick();
                // With the comma setting, the comma is the decimal sign in both the input and the
                // result.
                Assert.Equal(new[] { "1,5*3", "4,5" }, Type("1,5*3"));

                ((ToolStripTextBox)Menu(Main, "roundToToolStripMenuItem").DropDownItems["roundToolStripTextBox"]).Text = "2";
                // Rounding to 2 decimals gives 2/3 as 0,67, still with the comma.
                Assert.Equal(new[] { "2/3", "0,67" }, Type("2/3"));

                Menu(Main, "hexadecimalToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "255", "0xFF" }, Type("255"));
            }
            finally
            {
                Menu(Main, "radianToolStripMenuItem").PerformClick();
                Menu(Main, "pointToolStripMenuItem").PerformClick();
                ((ToolStripTextBox)Menu(Main, "roundToToolStripMenuItem").DropDownItems["roundToolStripTextBox"]).Text = "10";
                Menu(Main, "decimalToolStripMenuItem").PerformClick();
                // Restores radian mode, the point, 10 decimals and decimal output, then runs one
                // line under them.
                Type("0");
            }
        }

        [Fact]
        public void Auto_completion_and_write_log()
        {
            Input.Text = "";
            Input.SelectedText = "*";
            // With auto completion on, an operator typed into an empty input gets ans put in front
            // of it.
            Assert.Equal("ans*", Input.Text);

            Menu(Main, "autocompletionToolStripMenuItem").PerformClick();
            Input.Text = "";
            Input.SelectedText = "*";
            Assert.Equal("*", Input.Text);
            // Toggled back on, since the first assert shows it starts on.
            Menu(Main, "autocompletionToolStripMenuItem").PerformClick();

            string log = Path.Combine(Application.StartupPath, "log.txt");
            File.Delete(log);
            Menu(Main, "writeLogToolStripMenuItem").PerformClick();
            try
            {
                Type("40+2");
                // Each calculated line is logged as "Input:" followed by the line, and #log writes
                // its arguments to the same file.
                Assert.Contains("Input: 40+2", File.ReadAllText(log));
                Type("#log a, b");
                Assert.Contains("a, b", File.ReadAllText(log));
            }
            finally
            {
                // Logging is toggled off before the file is deleted.
                Menu(Main, "writeLogToolStripMenuItem").PerformClick();
                File.Delete(log);
            }
        }

        [Fact]
        public void Dropped_text_and_files_fill_the_input()
        {
            Raise(Main, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.Text, "1+1"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal("1+1", Input.Text);
            // Dropped text fills the input and leaves single-line mode unchanged.
            Assert.False(Menu(Main, "multilineToolStripMenuItem").Checked);

            string file = Path.Combine(Path.GetTempPath(), "drop_test.qcalc");
            File.WriteAllLines(file, new[] { "a = 1", "a+1" });
            Raise(Main, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            // A dropped file's lines are joined with newlines in the input, and multiline mode is
            // switched on. The menu item then switches it off again.
            Assert.Equal("a = 1\na+1", Input.Text);
            Assert.True(Menu(Main, "multilineToolStripMenuItem").Checked);

            Menu(Main, "multilineToolStripMenuItem").PerformClick();
            Input.Text = "";
        }
    }
}
