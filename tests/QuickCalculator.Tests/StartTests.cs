/*
 * Checks command-line arguments, the About window and the read-me that lies beside the build
 * output.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace QuickCalculator.Tests
{
    public class StartTests
    {
        [Fact]
        public void Arguments_are_calculated_and_files_loaded()
        {
            // Shared.Main is created first so that it stays the first MainForm, the one script
            // commands are bound to.
            MainForm shared = Shared.Main;
            string file = Path.Combine(Path.GetTempPath(), "start_test.qcalc");
            File.WriteAllLines(file, new[] { "a = 2", "a*3" });

            MainForm form = new MainForm(new[] { "1+2*3", file });

            // An expression argument is calculated into the list, while a file argument is loaded
            // into the input.
            Assert.Equal(new[] { "1+2*3", "7" }, Shared.Rows(form));
            Assert.Equal("a = 2\na*3", Shared.Find<RichTextBox>(form, "rtbInput").Text);
            form.Dispose();
        }

        [Fact]
        public void Help_About_opens_the_About_window()
        {
            Shared.Menu(Shared.Main, "aboutToolStripMenuItem").PerformClick();

            Form about = Application.OpenForms["About"];
            Assert.Contains(Shared.Find<Label>(about, "lblVersion").Text, "Version " + CalculationE.CalcGlobals.QCALCVERSION);
            about.Close();
        }

        [Fact]
        public void The_read_me_lies_beside_the_program_and_names_every_command()
        {
            string readMe = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "QuickCalculator ReadMeOrNot.html"));
            string source = File.ReadAllText("../../../../../src/QuickCalculator/MainForm.cs");

            // The source path climbs out of the test build folder. Each of the 13 Add_Fct
            // registrations must appear in the read-me as # followed by its name.
            MatchCollection commands = Regex.Matches(source, "Add_Fct\\(\"(\\w+)\"");
            Assert.Equal(13, commands.Count);
            foreach (Match command in commands)
                Assert.Contains("#" + command.Groups[1].Value, readMe);
        }
    }
}
