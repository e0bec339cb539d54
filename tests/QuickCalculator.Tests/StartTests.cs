using System.IO;
using System.Windows.Forms;
using Xunit;

namespace QuickCalculator.Tests
{
    public class StartTests
    {
        [Fact]
        public void Arguments_are_calculated_and_files_loaded()
        {
            MainForm shared = Shared.Form;
            string file = Path.Combine(Path.GetTempPath(), "start_test.qcalc");
            File.WriteAllLines(file, new[] { "a = 2", "a*3" });

            MainForm form = new MainForm(new[] { "1+2*3", file });

            Assert.Equal(new[] { "1+2*3", "7" }, Shared.Rows(form));
            Assert.Equal("a = 2\na*3", Shared.Find<RichTextBox>(form, "rtbInput").Text);
            form.Dispose();
        }

        [Fact]
        public void Help_About_opens_the_About_window()
        {
            Shared.Menu(Shared.Form, "aboutToolStripMenuItem").PerformClick();

            Form about = Application.OpenForms["About"];
            Assert.Contains(Shared.Find<Label>(about, "lblVersion").Text, "Version " + CalculationE.CalcGlobals.QCALCVERSION);
            about.Close();
        }
    }
}
