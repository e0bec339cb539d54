using System.Linq;
using CalculationE;
using Xunit;

namespace QuickCalculator.Tests
{
    public class ScriptTests
    {
        static string[] Messages(params string[] script)
        {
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
            Assert.Equal(new[] { expected }, Messages("s = " + s, "if s > 5", "#echo big", "elseif s > 2",
                "#echo medium", "else", "#echo small", "endif"));
        }

        [Fact]
        public void Zero_is_false_in_exponential_output()
        {
            CalcEngine.Set_Output_Format(CalcEngine.OutputFormat.Exponential);
            try
            {
                Assert.Equal(new[] { "no" }, Messages("if 0", "#echo yes", "else", "#echo no", "endif"));
            }
            finally
            {
                CalcEngine.Set_Output_Format(CalcEngine.OutputFormat.Decimal);
            }
        }
    }
}
