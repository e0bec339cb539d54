using System;
using System.Linq;

namespace CalculationE
{
    static class CalcOperators
    {
        /// <summary>
        /// Each value is also the position of the operator in opCompareStr and opOrderVal.
        /// </summary>
        public enum opIndex
        {
            plus,
            minus,
            mult,
            div,
            pow,
            radic,
            log,
            mod,
            rnd,
            lshift,
            rshift,
            lrot,
            rrot,
            greater,
            lesser,
            grEqu,
            leEqu,
            equal,
            notEqu,
            bAnd,
            xor,
            bOr,
            lAnd,
            lOr
        }

        /// <summary>
        /// Where an operator was found in a string: its start position, its symbol length and its
        /// kind.
        /// </summary>
        public struct operatorInfo
        {
            public int pos;
            public int length;
            public opIndex type;
        }

        /// <summary>
        /// Finds the leftmost operator symbol in the text, with pos -1 when none occurs. At equal
        /// positions the earlier entry in opCompareStr wins because of the strict &lt;, so
        /// "a&gt;=b" gives "&gt;" with length 1.
        /// </summary>
        static operatorInfo Get_Next_Op(string inputStr)
        {
            operatorInfo rInfo = new operatorInfo();
            rInfo.pos = -1;

            for (int I = 0; I <= opCompareStr.GetUpperBound(0); I++)
            {
                int temp = inputStr.IndexOf(opCompareStr[I]);
                if (temp > -1)
                {
                    if (temp < rInfo.pos || rInfo.pos == -1)
                    {
                        rInfo.pos = temp;
                        rInfo.length = opCompareStr[I].Length;
                        rInfo.type = (opIndex)I;
                    }
                }//if
            }//for
            return rInfo;
        }//Get_Next_Op

        /// <summary>
        /// Finds the operator symbol whose last occurrence lies furthest right. At equal positions
        /// the earlier opCompareStr entry is kept.
        /// </summary>
        static operatorInfo Get_Last_Op(string inputStr)
        {
            operatorInfo rInfo = new operatorInfo();

            for (int I = 0; I <= opCompareStr.GetUpperBound(0); I++)
            {
                int temp = inputStr.LastIndexOf(opCompareStr[I]);
                if (temp > -1 && temp > rInfo.pos)
                {
                    rInfo.pos = temp;
                    rInfo.length = opCompareStr[I].Length;
                    rInfo.type = (opIndex)I;
                }//if
            }//for
            return rInfo;
        }

        /// <summary>
        /// Symbol text for each opIndex value. Matching is exact, and words such as "root" and
        /// "xor" are operators too.
        /// </summary>
        public static string[] opCompareStr = new string[] {"+", "-", "*", "/", "^", "root", "log", "mod", "rnd", "<<", ">>", "lrot", "rrot", ">", "<", ">=", "<=", "==", "!=", "&", "xor", "|", "&&", "||"};

        /// <summary>
        /// Precedence per operator, where higher binds tighter: rnd first, then ^, root and log,
        /// then *, / and mod, then + and -, down to || at 1. Every value stays below 25, and
        /// Get_Operator_Order_Value relies on that.
        /// </summary>
        public static int[] opOrderVal = new int[] { 9,//"+"
                                                      9,//"-"
                                                      10,//"*"
                                                      10,//"/"
                                                      11,//"^"
                                                      11,//"root"
                                                      11,//"log"
                                                      10,//"mod"
                                                      12,//"rnd"
                                                      8,//"<<"
                                                      8,//">>"
                                                      8,//"lrot"
                                                      8,//"rrot"
                                                      7,//">"
                                                      7,//"<"
                                                      7,//">="
                                                      7,//"<="
                                                      6,//"=="
                                                      6,//"!="
                                                      5,//"&"
                                                      4,//"xor"
                                                      3,//"|" 
                                                      2,//"&&"
                                                      1};//"||"

        /// <summary>
        /// Returns the order value of the operator, raised by its nested level
        /// Returns -1 if the operator index is invalid
        /// </summary>
        public static int Get_Operator_Order_Value(CalculationElement operatorInput)
        {
            if (operatorInput.Index < 0 || operatorInput.Index >= opOrderVal.Count())
            {
                return -1;
            }

            // Example: "+" at nesting level 1 scores 9 + 25 * 1 = 34, which is above 12, the
            // highest score at level 0. A deeper level therefore always outranks a shallower one.
            int rVal = opOrderVal[operatorInput.Index];
            return (rVal + (opOrderVal.Count() + 1) * operatorInput.NestedLevel);
        }

        /// <summary>
        /// Get the Index of the input string (e.g. "+", "=")
        /// Returns -1 if Operator not found
        /// </summary>
        public static int Get_Operator_Index(string assumeOp)
        {
            // Example: " XOR " gives 20. The whole trimmed text has to match a symbol.
            assumeOp = assumeOp.Trim().ToLower();

            for (int I = 0; I <= opCompareStr.GetUpperBound(0); I++)
            {
                if (assumeOp == opCompareStr[I])
                {
                    return I;
                }
            }
            return -1;
        }

        /// <summary>
        /// Calculates the a CalcElement of type Number (if possible) with: ValA (operator) ValB
        /// </summary>
        public static CalculationElement Simple_Calculation(CalculationElement ValA, CalculationElement Operator, CalculationElement ValB)
        {
            // Variable operands are first replaced by their current values.
            if (ValA.Type == CalculationElement.ElementType.Variable)
            {
                ValA = ValA.Interprete_Variable();
            }
            if (ValB.Type == CalculationElement.ElementType.Variable)
            {
                ValB = ValB.Interprete_Variable();
            }

            // This check sits outside the try, so the catch below never examines its exception.
            if (ValA.Type != CalculationElement.ElementType.Number || ValB.Type != CalculationElement.ElementType.Number || Operator.Type != CalculationElement.ElementType.Operator)
            {
                throw new Exception("Invalid operation");
            }

            double crVal;//calculated value
            CalculationElement rCalcEle;

            Int32 tmpVal;
            Int32 tmpInt;
            Int32 tmpSbit; //the shifted bit

            try
            {
                // Only division checks for a zero divisor. mod by 0 gives NaN from the double %
                // operator.
                if (ValB.GetValue() == 0 && Operator.Index == (int)opIndex.div)//division by zero
                {
                    throw new Exception("Division by zero");
                }

                if (Operator.Index == (int)opIndex.plus)//plus operator
                {
                    crVal = ValA.GetValue() + ValB.GetValue();
                }
                else if (Operator.Index == (int)opIndex.minus)//minus operator
                {
                    crVal = ValA.GetValue() - ValB.GetValue();
                }
                else if (Operator.Index == (int)opIndex.mult)//multiply operator
                {
                    crVal = ValA.GetValue() * ValB.GetValue();
                }
                else if (Operator.Index == (int)opIndex.div)//divide operator
                {
                    crVal = ValA.GetValue() / ValB.GetValue();
                }
                else if (Operator.Index == (int)opIndex.pow)//power operator
                {
                    // A negative base with a nonzero exponent whose magnitude is below 1 is reported
                    // as a complex result. Its magnitude is computed from |A|.
                    if (ValA.GetValue() < 0 && Math.Abs(ValB.GetValue()) < 1 && ValB.GetValue() != 0)
                    {
                        throw new Exception("Complex result of " + ValA.ToString() + " ^ " + ValB.ToString() + " = " + Math.Pow(Math.Abs(ValA.GetValue()), ValB.GetValue()).ToString()+" i");
                    }
                    // All other cases go to Math.Pow, which gives NaN for a negative base with a
                    // non-integer exponent, as in -8 ^ 1.5.
                    crVal = Math.Pow(ValA.GetValue(), ValB.GetValue());
                }
                else if (Operator.Index == (int)opIndex.radic)//power root
                {
                    // "A root B" is B to the power 1/A, so A is the degree, and a degree of 0
                    // would divide by zero.
                    if (ValA.GetValue() == 0)//division by zero
                    {
                        throw new Exception("Division by zero");
                    }
                    // A negative radicand has a real root only for an odd degree: "3 root -8" is -2.
                    if (ValB.GetValue() < 0 && Math.Abs(ValA.GetValue() % 2) != 1)
                    {
                        throw new Exception("Complex result of " + ValA.ToString() + " root " + ValB.ToString() + " = " + Math.Pow(Math.Abs(ValB.GetValue()), 1 / ValA.GetValue()).ToString() + " i");
                    }
                    // For a negative radicand the root of its magnitude is negated: "-3 root -8"
                    // gives -(8^(-1/3)) = -0.5.
                    crVal = ValB.GetValue() < 0 ? -Math.Pow(-ValB.GetValue(), (1 / ValA.GetValue())) : Math.Pow(ValB.GetValue(), (1 / ValA.GetValue()));
                }
                else if (Operator.Index == (int)opIndex.log)//logarithm
                {
                    // "A log B" is the logarithm of B to base A, so 2 log 8 = 3.
                    crVal = Math.Log(ValB.GetValue(), ValA.GetValue());
                }
                else if (Operator.Index == (int)opIndex.mod)
                {
                    // The result takes the sign of A, so -7 mod 3 is -1.
                    crVal = ValA.GetValue() % ValB.GetValue();//modulus
                }
                else if (Operator.Index == (int)opIndex.rnd)//round "value after a" to "b" digits
                {
                    // The digit count A is rounded first, so "2 rnd 3.14159" gives 3.14.
                    // Math.Round throws ArgumentOutOfRangeException for fewer than 0 or more than
                    // 15 digits.
                    crVal = Math.Round(ValB.GetValue(), Convert.ToInt32(Math.Round(ValA.GetValue())));
                }
                else if (Operator.Index == (int)opIndex.lshift)//left shift
                {
                    // Operands are rounded to Int32. C# uses only the low five bits of the shift
                    // count, so 1 << 33 gives 2.
                    crVal = ValA.ToInt() << ValB.ToInt();
                }
                else if (Operator.Index == (int)opIndex.rshift)//right shift
                {
                    // Arithmetic shift: the sign bit is copied in, so -8 >> 1 gives -4.
                    crVal = ValA.ToInt() >> ValB.ToInt();
                }
                else if (Operator.Index == (int)opIndex.lrot)//left rotate
                {
                    // Rotates left by one bit per pass: the top bit is saved, the value is
                    // shifted, and the saved bit goes into bit 0. -2147483647 (top and bottom bits
                    // set) rotated by 1 gives 3. A count of 0 or less leaves A unchanged.
                    tmpVal = ValB.ToInt();
                    tmpInt = ValA.ToInt();
                    for (int I = 0; I < tmpVal; I++)
                    {
                        tmpSbit = tmpInt & Int32.MinValue;
                        tmpInt = tmpInt << 1;
                        if (tmpSbit != 0) { tmpInt++; }
                    }
                    crVal = tmpInt;
                }
                else if (Operator.Index == (int)opIndex.rrot)//right rotate
                {
                    // Rotates right by one bit per pass: clearing bit 31 after the arithmetic
                    // shift makes it a logical shift, then a saved bit 0 is placed in bit 31. So 1
                    // rrot 1 gives -2147483648.
                    tmpVal = ValB.ToInt();
                    tmpInt = ValA.ToInt();
                    for (int I = 0; I < tmpVal; I++)
                    {
                        tmpSbit = tmpInt & 1;
                        tmpInt = tmpInt >> 1;

                        if (tmpInt < 0) { tmpInt = tmpInt & Int32.MaxValue; }
                        if (tmpSbit != 0) { tmpInt = tmpInt | Int32.MinValue; }
                    }
                    crVal = tmpInt;
                }
                else if (Operator.Index == (int)opIndex.greater)//greater than
                {
                    crVal = Convert.ToDouble(ValA.GetValue() > ValB.GetValue());
                }
                else if (Operator.Index == (int)opIndex.lesser)//lesser than
                {
                    crVal = Convert.ToDouble(ValA.GetValue() < ValB.GetValue());
                }
                else if (Operator.Index == (int)opIndex.grEqu)//greater than or equal to
                {
                    crVal = Convert.ToDouble(ValA.GetValue() >= ValB.GetValue());
                }
                else if (Operator.Index == (int)opIndex.leEqu)//lesser than or equal to
                {
                    crVal = Convert.ToDouble(ValA.GetValue() <= ValB.GetValue());
                }
                else if (Operator.Index == (int)opIndex.equal)//equal to
                {
                    // An exact double comparison, so values that differ only by rounding compare
                    // unequal.
                    crVal = Convert.ToDouble(ValA.GetValue() == ValB.GetValue());
                }
                else if (Operator.Index == (int)opIndex.notEqu)//not equal to
                {
                    crVal = Convert.ToDouble(!(ValA.GetValue() == ValB.GetValue()));
                }
                else if (Operator.Index == (int)opIndex.bAnd)//and
                {
                    // Bitwise operators act on the values rounded to Int32.
                    crVal = ValA.ToInt() & ValB.ToInt();
                }
                else if (Operator.Index == (int)opIndex.xor)//xor
                {
                    crVal = ValA.ToInt() ^ ValB.ToInt();
                }
                else if (Operator.Index == (int)opIndex.bOr)//or
                {
                    crVal = ValA.ToInt() | ValB.ToInt();
                }
                else if (Operator.Index == (int)opIndex.lAnd)//logical and
                {
                    // ToBool treats any nonzero magnitude as true. Both operands are already
                    // numbers, so && skips no evaluation.
                    crVal = Convert.ToDouble(ValA.ToBool() && ValB.ToBool());
                }
                else if (Operator.Index == (int)opIndex.lOr)//logical or
                {
                    crVal = Convert.ToDouble(ValA.ToBool() || ValB.ToBool());
                }
                else//unknown operator
                {
                    throw new Exception("Unknown operator " + Operator.ToString());
                }

                // The result is a number element at the operator's nesting level.
                rCalcEle = new CalculationElement(crVal, Operator.NestedLevel);
            }
            catch (Exception Err)
            {
                //invalid number format
                try
                {
                    // On failure, an operand whose text does not parse as a number is reported as
                    // an unknown variable. Otherwise the original exception is rethrown.
                    Convert.ToDouble(ValA.ToString());
                }
                catch (Exception) { throw new Exception("Unknown variable " + ValA); }

                try
                {
                    Convert.ToDouble(ValB.ToString());
                }
                catch (Exception) { throw new Exception("Unknown variable " + ValB); }

                throw Err;
            }
            return rCalcEle;
        }//Simple_Calculation

    }//class
}
