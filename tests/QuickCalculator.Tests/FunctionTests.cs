/*
 * Checks built-in functions, prefix operators, user functions used inside other calls, and the
 * Functions menu, through Calc and the main window.
 */
using System.Linq;
using System.Windows.Forms;
using CalculationE;
using Xunit;
using static QuickCalculator.Tests.Shared;

namespace QuickCalculator.Tests
{
    public class FunctionTests
    {
        [Fact]
        public void Standard_functions_with_and_without_brackets()
        {
            // An argument may follow a function without brackets, or be a bracketed, nested call.
            Assert.Equal(new[] { "sqrt 16", "4" }, Type("sqrt 16"));
            Assert.Equal(new[] { "sin(cos(0))", "0.8414709848" }, Type("sin(cos(0))"));
            Assert.Equal("120", Calc("fact(5)"));
            Assert.Equal("3", Calc("ld 8"));
            Assert.Equal("1", Calc("delta 0"));
            Assert.Equal("1", Calc("!0"));
            // !0 is a logical not, and ~5 is a bitwise complement: -5 - 1 = -6 in two's
            // complement.
            Assert.Equal("-6", Calc("~5"));
            Assert.Equal("-3", Calc("-abs(3)"));
            // An error comes back as its message text in place of a result.
            Assert.Equal("No factorial for negative numbers", Calc("fact(-1)"));
        }

        [Fact]
        public void A_sign_after_a_leading_function_belongs_to_its_argument()
        {
            // A minus after a function name is part of its argument, so abs(-3) is 3 and not
            // -abs(3).
            Assert.Equal("3", Calc("abs(-3)"));
            Assert.Equal("0", Calc("sigma(-1)"));
            Assert.Equal("0", Calc("sin(-0)"));
            Assert.Equal("6", Calc("2*abs(-3)"));
        }

        [Fact]
        public void User_functions_work_inside_functions()
        {
            // A definition answers with its normalised form, with the parameter renamed x0.
            Assert.Equal("f(x0) = x0 + 1", Calc("f(x)=x+1"));
            Assert.Equal("2", Calc("sqrt(f(3))"));
            Assert.Equal("3", Calc("f(f(1))"));
            Assert.Equal("8", Calc("f(3)*2"));
        }

        [Fact]
        public void Functions_menu_inserts_lists_and_deletes_user_functions()
        {
            Input.Text = "q";
            Input.SelectionStart = 1;
            Menu(Main, "fctDefToolStripMenuItem").PerformClick();
            // With the caret after q, the menu item inserts a definition template.
            Assert.Equal("q( ) = ", Input.Text);
            Input.Text = "q(x) = x^2+1";
            Press_Enter();
            Assert.Equal("10", Calc("q(3)"));
            Calc("h(x) = 2x");
            Assert.Contains("q(x0) = x0 ^ 2 + 1", CalcFunctions.Print_User_Functions());

            ToolStripMenuItem delete = Menu(Main, "delFctToolStripMenuItem");
            delete.ShowDropDown();
            // Opens the delete submenu and clicks q's entry; h still giving 6 shows that only q
            // was removed.
            delete.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.StartsWith("q(")).PerformClick();
            delete.HideDropDown();
            Assert.DoesNotContain("q(", CalcFunctions.Print_User_Functions());
            Assert.Equal("6", Calc("h(3)"));

            Menu(Main, "delAllFctsToolStripMenuItem").PerformClick();
            Assert.Empty(CalcFunctions.Get_User_Function_Names());
            // Built-in functions keep working after all user functions are deleted.
            Assert.Equal("4", Calc("sqrt(16)"));
        }
    }
}
