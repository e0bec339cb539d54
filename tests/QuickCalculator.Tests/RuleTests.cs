/*
 * Checks the engine's rules directly through Calc and CalcEngine: operator ranks, number literals,
 * output formats, decimal sign, angle mode, rounding, and the error text for bad lines and
 * scripts. Settings are put back at the end because the engine's state is shared by all tests.
 */
using System;
using System.Linq;
using CalculationE;
using Xunit;
using static QuickCalculator.Tests.Shared;

namespace QuickCalculator.Tests
{
    // Rules of the engine that the jobs rest on
    public class RuleTests
    {
        static void Each(params string[] inputAndResult)
        {
            // Reads input and expected result in pairs, so the array needs an even count. It
            // compares "input = result" strings, so a failing assert names the input as well.
            for (int i = 0; i < inputAndResult.Length; i += 2)
                Assert.Equal(inputAndResult[i] + " = " + inputAndResult[i + 1], inputAndResult[i] + " = " + Calc(inputAndResult[i]));
        }

        [Fact]
        public void Operators_bind_by_rank_then_from_the_left()
        {
            // 2+3*4^2 is 2+48 = 50, 10-4-3 is 3, and 2^3^2 is (2^3)^2 = 64, so equal ranks group
            // from the left, ^ included. Comparisons and logic give 1 or 0, square and curly
            // brackets group like round ones, a number before a bracket multiplies, and // starts
            // a comment.
            Each("2+3*4^2", "50", "10-4-3", "3", "2^3^2", "64", "1+2==3", "1", "1<2 && 3>4 || 2>=2", "1",
                 "2 root 9", "3", "2 log 8", "3", "7 mod 3", "1", "2 rnd 3.14159", "3.14",
                 "1<<4", "16", "16>>2", "4", "1 lrot 1", "2", "2 rrot 1", "1", "2<=1", "0", "2!=2", "0",
                 "6&3", "2", "6 xor 3", "5", "6|3", "7", "1&&0", "0",
                 "[1+2]*{3}", "9", "2(3)", "6", "(2)(3)", "6", "2(3+4)", "14", "2^-(1+1)", "0.25", "2*-3", "-6", "(0-2)^0", "1",
                 "50%", "0.5", "3‰", "0.003", "3²", "9", "2³", "8", "½+¼+¾", "1.5", "1+1 // one", "2");
        }

        [Fact]
        public void Number_literals()
        {
            // 0x1F, 0b11 and 0o17 are 31, 3 and 15, so the total is 49. With the point setting, a
            // comma separates thousands in both input and output.
            Each("0x1F+0b11+0o17", "49", "true+true", "2", "false", "0", "1,000+1", "1,001", "1.5e3", "1,500");
        }

        [Fact]
        public void Output_formats()
        {
            string[] results = new string[5];
            foreach (CalcEngine.OutputFormat format in Enum.GetValues(typeof(CalcEngine.OutputFormat)))
            {
                CalcEngine.Set_Output_Format(format);
                // Each result is stored at its format's enum value, so the expected array assumes
                // five values numbered 0 to 4 in the order exponential, decimal, binary, octal,
                // hexadecimal.
                results[(int)format] = Calc("1234.5") + " " + Calc("-1") + " " + Calc("0");
            }
            // -1 shows as 0xFFFFFFFF, so the integer formats are 32 bits wide. 2^40 taken in
            // hexadecimal answers with the overflow message instead of a number.
            string tooBig = Calc("2^40");
            CalcEngine.Set_Output_Format(CalcEngine.OutputFormat.Decimal);

            // The integer formats drop the fraction of 1234.5 and show -1 in two's complement.
            // Binary and hexadecimal are padded to whole bytes; octal is not padded.
            Assert.Equal(new[] { "1.2345E+3 -1E+0 0E+0", "1,234.5 -1 0", "0b0000010011010010 0b11111111111111111111111111111111 0b00000000",
                                 "0o2322 0o37777777777 0o0", "0x04D2 0xFFFFFFFF 0x00" }, results);
            Assert.Contains("Value was either too large or too small", tooBig);
        }

        [Fact]
        public void Decimal_sign_angle_mode_and_rounding()
        {
            try
            {
                CalcEngine.Set_Decimal_Sign(CalcEngine.DecimalSign.comma);
                // With the comma as decimal sign, the point becomes the thousands separator.
                Each("1234,5", "1.234,5", "½", "0,5");
                CalcEngine.Set_Decimal_Sign(CalcEngine.DecimalSign.point);

                CalcEngine.Set_Angle_Mode(CalcEngine.angleModes.Degree);
                // Degree mode changes cos and asin but not sinh, which still gives its radian
                // value.
                Each("cos 180", "-1", "asin 1", "90", "sinh 1", "1.1752011936");
                CalcEngine.Set_Angle_Mode(CalcEngine.angleModes.Radian);
                Each("asin 1", "1.5707963268");

                CalcEngine.Set_Num_Decimals(2);
                Each("2/3", "0.67");
                // 2 decimals are accepted, but 16 are refused with an exception.
                Assert.Throws<Exception>(() => CalcEngine.Set_Num_Decimals(16));
            }
            finally
            {
                CalcEngine.Set_Decimal_Sign(CalcEngine.DecimalSign.point);
                CalcEngine.Set_Angle_Mode(CalcEngine.angleModes.Radian);
                CalcEngine.Set_Num_Decimals(10);
            }
        }

        [Fact]
        public void Bad_lines_answer_with_their_error()
        {
            // sinc(0) reports division by zero rather than a limit. A negative base raised to a
            // fractional power reports the complex result.
            Each("(1", "Bracket not closed", "zzz", "Unknown element at: zzz", "1/0", "Division by zero",
                 "sinc(0)", "Division by zero", "(0-8)^0.5", "Complex result of -8 ^ 0.5 = 2.82842712474619 i",
                 "f(x)=", "Missing function expression", "g()=1", "Missing function parameter", "2+sin", "Argument missing");
        }

        [Fact]
        public void Script_structure_errors()
        {
            // Runs a script and keeps only the error messages.
            Func<string[], string[]> errors = script => CalcEngine.Exec_Script(script)
                .Where(o => o.GetOutputType() == OutputElement.OutputType.Error).Select(o => o.GetMsg()).ToArray();

            Assert.Equal(new[] { "Endif missing" }, errors(new[] { "if 0", "1" }));
            Assert.Equal(new[] { "Loop without while" }, errors(new[] { "loop" }));
            Assert.Equal(new[] { "Break without loop" }, errors(new[] { "break" }));
            Assert.Equal(new[] { "While without loop" }, errors(new[] { "while 0" }));
            // An error in line one adds no errors for later lines; "2" itself is valid.
            Assert.Equal(new[] { "Bracket not closed" }, errors(new[] { "(1", "2" }));
        }
    }
}
