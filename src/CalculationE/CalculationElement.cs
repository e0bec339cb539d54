/*
 * Represents one token of a parsed calculation: a number, operator, variable, function, function
 * parameter or invalid marker. Type decides what Index points at: a position in
 * CalcOperators.opCompareStr, in the function registry or in CalcVariables, or the parameter
 * number. The sign is held apart from the stored value, and GetValue, ToInt and ToString apply it.
 * Negate returns a flipped copy, so negating an element shared between lists does not change it in
 * the other list. NestedLevel records nesting depth, which is used to rank operators and to pick
 * functions.
 */
using System;

namespace CalculationE
{
    public class CalculationElement
    {
        public enum ElementType
        {
            Operator,
            Number,
            Variable,
            Function,
            Invalid,
            Parameter
        }

        public ElementType Type;
        /// <summary>
        /// For numbers made by the double constructor this may itself be negative while sign is
        /// still 1.
        /// </summary>
        double Value;
        /// <summary>
        /// -1 for numbers.
        /// </summary>
        public int Index;
        public int NestedLevel;
        /// <summary>
        /// Only ever 1 or -1 in this class. GetValue multiplies Value by it.
        /// </summary>
        private double sign;

        /// <summary>
        /// Constructor
        /// </summary>
        public CalculationElement(double value, int nestedLevel)
        {
            Type = ElementType.Number;
            Value = value;
            Index = -1;
            NestedLevel = nestedLevel;
            sign = 1;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CalculationElement(ElementType eType, int index, int nestedLevel)
        {
            Index = index;
            Type = eType;
            // Non-number elements carry -1 as their value, so GetValue on them returns -1 times
            // the sign.
            Value = -1;
            NestedLevel = nestedLevel;
            sign = 1;
        }

        /// <summary>
        /// copy constructor with new NestedLevel
        /// </summary>
        public CalculationElement(CalculationElement calcE, int nestedLevel)
        {
            Index = calcE.Index;
            Type = calcE.Type;
            Value = calcE.Value;
            NestedLevel = nestedLevel;
            sign = calcE.sign;
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        public CalculationElement(CalculationElement calcE)
        {
            Index = calcE.Index;
            Type = calcE.Type;
            Value = calcE.Value;
            NestedLevel = calcE.NestedLevel;
            sign = calcE.sign;
        }

        public CalculationElement Negate()
        {
            // The receiver is not changed, and negating twice restores the original sign.
            CalculationElement rVal = new CalculationElement(this);
            rVal.sign = this.Sign() * -1.0;
            return rVal;
        }

        public double Sign()
        {
            return sign;
        }

        public double GetValue()
        {
            return sign * Value;
        }

        public Int32 ToInt()
        {
            // Rounds half to even, as Math.Round does by default, so 2.5 gives 2 and 3.5 gives 4.
            // Convert.ToInt32 throws OverflowException outside the Int32 range.
            return Convert.ToInt32(Math.Round(sign * Value));
        }

        public Boolean ToBool()
        {
            // Uses Value without the sign, so only a zero magnitude is false.
            if (Value == 0)
            {
                return false;
            }
            return true;
        }

        public void SetValue(double val)
        {
            // Normalises the value so Value is never negative: -3 stores sign -1 and Value 3.
            if (val < 0)
            {
                sign = -1.0d;
                Value = Math.Abs(val);
            }
            else
            {
                sign = 1.0d;
                Value = val;
            }
        }

        public CalculationElement Interprete_Variable()
        {
            if (this.Type == ElementType.Variable)
            {
                // Reads the variable's current value and applies this element's sign. Other types
                // return this same instance, not a copy.
                double var = CalcVariables.Get_Var(this.Index) * sign;
                return new CalculationElement(var, this.NestedLevel);
            }
            else
            {
                return this;
            }

        }

        public override string ToString()
        {
            switch (Type)
            {
                case ElementType.Function:
                    // Non-number types print a leading '-' when negated. A Parameter with index 0
                    // prints as "x0".
                    if (sign > 0)
                    {
                        return CalcFunctions.Get_Function_Name(Index);
                    }
                    else
                    {
                        return "-" + CalcFunctions.Get_Function_Name(Index);
                    }
                case ElementType.Number:
                    return (Value * Sign()).ToString();
                case ElementType.Invalid:
                    if (sign > 0)
                    {
                        return "Invalid element";
                    }
                    else
                    {
                        return "-Invalid element";
                    }
                case ElementType.Operator:
                    if (sign > 0)
                    {
                        return (CalcOperators.opCompareStr[Index]);
                    }
                    else
                    {
                        return "-" + CalcOperators.opCompareStr[Index];
                    }
                case ElementType.Parameter:
                    if (sign > 0)
                    {
                        return "x" + Index.ToString();
                    }
                    else
                    {
                        return "-x" + Index.ToString();
                    }
                case ElementType.Variable:
                    if (sign > 0)
                    {
                        return CalcVariables.Get_Var_Name(Index);
                    }
                    else
                    {
                        return "-" + CalcVariables.Get_Var_Name(Index);
                    }
                default:
                    return "Invalid type";
            }
        }

        public string TypeToString()
        {
            switch (Type)
            {
                case ElementType.Function:
                    return "Function";
                case ElementType.Number:
                    return "Number";
                case ElementType.Invalid:
                    return "Invalid";
                case ElementType.Operator:
                    return "Operator";
                case ElementType.Parameter:
                    return "Parameter";
                case ElementType.Variable:
                    return "Variable";
                default:
                    return "Invalid type";
            }
        }

    }//class
}
