/*
 * Tests variable handling through the calculator's shared helpers. Values are assigned by typing
 * or calling `Calc`, read back in later expressions, and removed through the main window's menus.
 * `CalcVariables` and the `CalcEngine` output format are static, so each test resets what it
 * changes.
 */
using System.Linq;
using System.Windows.Forms;
using CalculationE;
using Xunit;
using static QuickCalculator.Tests.Shared;

namespace QuickCalculator.Tests
{
    public class VariableTests
    {
        [Fact]
        public void Variables_are_set_used_listed_and_deleted_one_by_one()
        {
            Assert.Equal(new[] { "x = 5", "x = 5" }, Type("x = 5"));
            Assert.Equal(new[] { "2x", "10" }, Type("2x"));
            Assert.Contains("x = 5", CalcVariables.Print_Vars());

            // The delete submenu is opened before its entries are searched and hidden again after
            // the click.
            ToolStripMenuItem delete = Menu(Main, "deleteVariableToolStripMenuItem1");
            delete.ShowDropDown();
            // Picks the entry whose text ends with ": x = 5", so any prefix before the colon is
            // ignored.
            delete.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.EndsWith(": x = 5")).PerformClick();
            delete.HideDropDown();
            Assert.DoesNotContain("x = 5", CalcVariables.Print_Vars());
            Assert.Equal("Unknown element at: x", Calc("x"));
        }

        [Fact]
        public void Calculations_work_after_deleting_all_variables()
        {
            // Clears all variables first, so the names reused below start unset.
            Menu(Main, "delVarToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "1+2", "3" }, Type("1+2"));
            Assert.Equal("x = 3", Calc("x = 3"));
            Assert.Equal("3", Calc("x"));
            Assert.Equal("answer = 4", Calc("answer = 4"));
            Assert.Equal("8", Calc("answer*2"));
        }

        [Fact]
        public void Assignments_store_numbers_in_every_output_format_and_refuse_the_rest()
        {
            Assert.Equal("Invalid assignment: y = foo", Calc("y = foo"));
            // Division by zero is refused as an assignment.
            Assert.Equal("Invalid assignment: z = 1/0", Calc("z = 1/0"));
            // The finally block restores decimal output, because the static format would otherwise
            // carry into later tests.
            try
            {
                CalcEngine.Set_Output_Format(CalcEngine.OutputFormat.Hexadecimal);
                // An assignment echoes 0x1F as decimal 31 even in hexadecimal mode.
                Assert.Equal("x = 31", Calc("x = 0x1F"));
                // A plain expression follows the format: 31+1 = 32 prints as 0x20.
                Assert.Equal("0x20", Calc("x+1"));
                CalcEngine.Set_Output_Format(CalcEngine.OutputFormat.Binary);
                Assert.Equal("v = 5", Calc("v = 5"));
            }
            finally
            {
                CalcEngine.Set_Output_Format(CalcEngine.OutputFormat.Decimal);
            }
        }
    }
}
