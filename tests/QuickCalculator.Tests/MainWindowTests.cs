using System.Windows.Forms;
using Xunit;

namespace QuickCalculator.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Calculate_lists_input_and_result_and_stores_ans()
        {
            Assert.Equal(new[] { "2*(3+4)", "14" }, Shared.Type("2*(3+4)"));
            Assert.Equal(new[] { "ans+1", "15" }, Shared.Type("ans+1"));
        }

        [Fact]
        public void Errors_and_echo_messages_are_listed()
        {
            Assert.Equal(new[] { "Division by zero" }, Shared.Type("1/0"));
            Assert.Equal(new[] { "Watch the syntax" }, Shared.Type("2+"));
            Assert.Equal(new[] { "#echo hello", "hello" }, Shared.Type("#echo hello"));
        }
    }
}
