using Xunit;
using static QuickCalculator.Tests.Shared;

namespace QuickCalculator.Tests
{
    public class FunctionTests
    {
        [Fact]
        public void A_sign_after_a_leading_function_belongs_to_its_argument()
        {
            Assert.Equal("3", Calc("abs(-3)"));
            Assert.Equal("0", Calc("sigma(-1)"));
            Assert.Equal("0", Calc("sin(-0)"));
            Assert.Equal("6", Calc("2*abs(-3)"));
        }

        [Fact]
        public void User_functions_work_inside_functions()
        {
            Assert.Equal("f(x0) = x0 + 1", Calc("f(x)=x+1"));
            Assert.Equal("2", Calc("sqrt(f(3))"));
            Assert.Equal("3", Calc("f(f(1))"));
            Assert.Equal("8", Calc("f(3)*2"));
        }
    }
}
