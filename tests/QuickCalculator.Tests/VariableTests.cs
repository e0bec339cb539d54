using Xunit;
using static QuickCalculator.Tests.Shared;

namespace QuickCalculator.Tests
{
    public class VariableTests
    {
        [Fact]
        public void Calculations_work_after_deleting_all_variables()
        {
            Menu(Form, "delVarToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "1+2", "3" }, Type("1+2"));
            Assert.Equal("x = 3", Calc("x = 3"));
            Assert.Equal("3", Calc("x"));
            Assert.Equal("answer = 4", Calc("answer = 4"));
            Assert.Equal("8", Calc("answer*2"));
        }
    }
}
