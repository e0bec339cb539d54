/*
 * Tests script control flow and the # commands, both through CalcEngine.Exec_Script and by typing
 * into the main window. Settings changed by commands are restored in finally blocks because all
 * tests share the engine and the one MainForm.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalculationE;
using Xunit;
using static QuickCalculator.Tests.Shared;

namespace QuickCalculator.Tests
{
    public class ScriptTests
    {
        static string[] Messages(params string[] script)
        {
            // Keeps only script messages, the kind #echo produces, so calculation results are left
            // out.
            return CalcEngine.Exec_Script(script)
                .Where(o => o.GetOutputType() == OutputElement.OutputType.ScriptMSG)
                .Select(o => o.GetMsg()).ToArray();
        }

        [Theory]
        [InlineData("0", "small")]
        [InlineData("3", "medium")]
        [InlineData("9", "big")]
        public void If_elseif_else_runs_one_branch(string s, string expected)
        {
            // s of 0, 3 and 9 each reach a different branch, and only the branch of the first true
            // condition runs.
            Assert.Equal(new[] { expected }, Messages("s = " + s, "if s > 5", "#echo big", "elseif s > 2",
                "#echo medium", "else", "#echo small", "endif"));
        }

        [Fact]
        public void Zero_is_false_in_exponential_output()
        {
            CalcEngine.Set_Output_Format(CalcEngine.OutputFormat.Exponential);
            try
            {
                // In exponential format 0 prints as 0E+0, and if still treats it as false.
                Assert.Equal(new[] { "no" }, Messages("if 0", "#echo yes", "else", "#echo no", "endif"));
            }
            finally
            {
                CalcEngine.Set_Output_Format(CalcEngine.OutputFormat.Decimal);
            }
        }
    
        [Fact]
        public void Multiline_scripts_list_each_line_and_run_loops()
        {
            Menu(Main, "clearListToolStripMenuItem").PerformClick();
            Menu(Main, "multilineToolStripMenuItem").PerformClick();
            Input.Text = "i = 0\nwhile i < 10\ni = i + 1\nif i == 2\ncontinue\nendif\nif i == 3\nbreak\nendif\n#echo i\nloop\ni";
            Menu(Main, "calculateToolStripMenuItem").PerformClick();
            Menu(Main, "multilineToolStripMenuItem").PerformClick();
            Input.Text = "";

            // Only column 1 is listed, and the while, if, endif and loop lines add no rows. At i =
            // 1, #echo lists its text i as written; at i = 2 continue skips the echo; at i = 3
            // break leaves the loop, and the last line shows 3.
            Assert.Equal(new[] { "i = 0", "i = 0", "i = i + 1", "i = 1", "#echo i", "i", "i = i + 1", "i = 2",
                "i = i + 1", "i = 3", "i", "3" }, Rows(Main));
        }

        [Fact]
        public void Script_commands_change_the_calculator()
        {
            string file = Path.Combine(Path.GetTempPath(), "exec_test.qcalc");
            File.WriteAllLines(file, new[] { "e1 = 11", "e1*2" });
            try
            {
                Type("#anglemode deg");
                Assert.Equal("1", Calc("sin 90"));
                Type("#decsign comma");
                Assert.Equal("2,5", Calc("1,5+1"));
                Type("#multiline multi");
                Assert.True(Menu(Main, "multilineToolStripMenuItem").Checked);
                Input.Text = "#multiline single";
                // While multiline is on, the line is run through the Calculate menu item.
                Menu(Main, "calculateToolStripMenuItem").PerformClick();
                Assert.False(Menu(Main, "multilineToolStripMenuItem").Checked);
                // #exec runs the file's lines, and 11*2 = 22 appears among the rows.
                Assert.Contains("22", Type("#exec " + file));
                Type("#outformat bin");
                Assert.Equal(new[] { "5", "0b00000101" }, Type("5"));
                Input.Text = "#clr";
                Press_Enter();
                // #clr empties the list and then lists itself.
                Assert.Equal(new[] { "#clr" }, Rows(Main));
            }
            finally
            {
                Type("#anglemode rad");
                Type("#decsign point");
                Type("#outformat dec");
            }
            // After the restore, the point decimal sign and decimal output are back.
            Assert.Equal(new[] { "1/2", "0.5" }, Type("1/2"));
        }

        [Fact]
        public void Bad_script_commands_show_an_error()
        {
            // Each bad argument lists one message, and an unknown command reports that script
            // execution failed.
            Assert.Equal(new[] { "Invalid angle mode." }, Type("#anglemode grad"));
            Assert.Equal(new[] { "Invalid decimal sign." }, Type("#decsign dot"));
            Assert.Equal(new[] { "Invalid output format." }, Type("#outformat roman"));
            Assert.Equal(new[] { "Script execution failed: #foo" }, Type("#foo"));
            Assert.Contains("File not found", Type("#exec " + Path.Combine(Path.GetTempPath(), "no_such.qcalc"))[0]);
        }
    }
}
