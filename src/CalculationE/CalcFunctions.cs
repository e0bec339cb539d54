/*
 * Keeps one shared registry of named one-argument functions and evaluates them inside element
 * lists. The static constructor fills the list with the twenty built-in names in stdFunctions
 * order, so built-ins hold positions 0 to 19 and user functions are appended after them.
 * Set_Function parses a text definition into an element list through CalcEngine. Calc_Functions
 * walks an element list, picks the deepest function element and hands it to Calc_Function, which
 * either computes a built-in with System.Math or substitutes the argument into the stored
 * expression and evaluates that through CalcEngine. Function elements refer to entries by list
 * position, so removing an entry shifts the positions of every later one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// functions have the format fctNme(paramter) = expression
// function.expression holds a CalcElement-list
namespace CalculationE
{
    static class CalcFunctions
    {
        /// <summary>
        /// One registry entry. The expression is kept as parsed elements, and parameter is the
        /// element that Calc_Function looks for, by type and index, when it substitutes the
        /// argument.
        /// </summary>
        public struct function
        {
            public string name;
            public CalculationElement parameter;
            public List<CalculationElement> expression;


            public function(string name, CalculationElement parameter, List<CalculationElement> expression)
            {
                this.name = name;
                this.parameter = parameter;
                this.expression = expression;
            }

            /// <summary>
            /// True when the entry's name is one of the built-in names. Del_Functions and
            /// Del_Function use this to keep built-ins. The comparison is exact and case-sensitive.
            /// </summary>
            public Boolean Is_Std_Fct()
            {
                for (int I = 0; I < stdFunctions.Count(); I++)
                {
                    if (name == stdFunctions[I])
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        // update if changing functions!!!!
        const int MAX_Functs = 50;//number of maximum function, variables, constants
        public static string[] stdFunctions = new string[] {
             "sin",//0
             "cos",//1
             "tan",//2
             "asin",//3
             "acos",//4
             "atan",//5
             "sinh",//6
             "cosh",//7
             "tanh",//8
             "abs",//9
             "sigma",//10
             "delta",//11
             "sinc",//12
             "fact",//13
             "ln",//14
             "lg",//15
             "ld",//16
             "sqrt",//17
             "!",//18
             "~"//19
         };

        /// <summary>
        /// Mirrors stdFunctions member by member. A new built-in needs an entry here, a name there
        /// at the same position, and a branch in Try_Calc_Standard_Function.
        /// </summary>
        private enum StdFcts
        {
            sin,
            cos,
            tan,
            asin,
            acos,
            atan,
            sinh,
            cosh,
            tanh,
            abs,
            sigma,
            delta,
            sinc,
            fact,
            ln,
            lg,
            ld,
            sqrt,
            not,
            neg
        }

        /// <summary>
        /// The position of an entry in this list is the Index carried by Function elements that
        /// refer to it.
        /// </summary>
        static List<function> calcFcts;

        static CalcFunctions()
        {
            calcFcts = new List<function>();

            // add standard functions
            for (int I = 0; I < stdFunctions.Count(); I++)
            {
                Set_Std_Function((StdFcts)I);
            }
        }

        /// <summary>
        /// The three overloads do the same name check against stdFunctions, for a stored entry, for
        /// a registry position and for a raw name.
        /// </summary>
        private static Boolean Is_Std_Fct(function fct)
        {
            for (int I = 0; I < stdFunctions.Count(); I++)
            {
                if (fct.name == stdFunctions[I])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// There is no bounds check here, so an index outside the registry makes the List indexer
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public static Boolean Is_Std_Fct(int fctIndex)
        {
            for (int I = 0; I < stdFunctions.Count(); I++)
            {
                if (calcFcts[fctIndex].name == stdFunctions[I])
                {
                    return true;
                }
            }
            return false;
        }

        private static Boolean Is_Std_Fct(string fctName)
        {
            for (int I = 0; I < stdFunctions.Count(); I++)
            {
                if (fctName == stdFunctions[I])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Defines or replaces a user function from text such as "f(x)" and "x^2" and returns its
        /// printed definition. Built-in names are never replaced; their current definition is
        /// printed instead. The expression is parsed before the registry is touched, so a parse
        /// exception leaves the list unchanged.
        /// </summary>
        public static string Set_Function(string functionDef, string functionExpr)
        {
            int brac_openIndex = -1;        //index of opening paranthesis in function def
            int brac_closeIndex = -1;           //index of closing paranthesis in function def
            int fIndex = -1;            //index in functions
            string fctParameter;
            string fctName;
            string fctExpr;
            List<CalculationElement> fctExpression;

            functionDef = functionDef.Trim();
            functionExpr = functionExpr.Trim();

            if (functionDef == "")
            {
                throw new Exception("Missing function definition");
            }
            if (functionExpr == "")
            {
                throw new Exception("Missing function expression");
            }

            // Only the first '(' and the first ')' are used, and the text between them is taken as
            // the parameter name.
            brac_openIndex = functionDef.IndexOf('(');
            brac_closeIndex = functionDef.IndexOf(')');

            // Rejects a missing bracket, an empty pair as in "f()", and a ')' that comes before
            // '('.
            if (brac_openIndex == -1 || brac_closeIndex == -1 || Math.Abs(brac_closeIndex - brac_openIndex) == 1 || brac_openIndex > brac_closeIndex || brac_closeIndex == 0)
            {
                throw new Exception("Missing function parameter");
            }

            // Worked example for "f(x)": '(' is at 1 and ')' at 3. The name is "f". Remove(0, 2)
            // leaves "x)" and Remove(1) leaves "x". The parameter text is lowercased but not
            // trimmed.
            fctName = functionDef.Remove(brac_openIndex).ToLower().Trim();
            fctParameter = functionDef.Remove(0, brac_openIndex + 1).Remove(brac_closeIndex - brac_openIndex - 1).ToLower();

            fctExpr = functionExpr.ToLower();

            // Both sides are lowercased, so an exact match is enough. The first match becomes the
            // position to overwrite, which keeps the function's index stable.
            for (int I = 0; I <= calcFcts.Count - 1; I++)
            {
                if (calcFcts[I].name == fctName)
                {
                    // standard functions are not overwritten
                    if (Is_Std_Fct(fctName))
                    {
                        return Print_Function(I);
                    }

                    fIndex = I;
                    break;
                }
            }

            //add function
            CalculationElement tempFParam = new CalculationElement(CalculationElement.ElementType.Parameter, 0, 0);
            // The stored parameter is always Parameter index 0 and prints as "x0", whatever name
            // the user wrote. The user's name is only handed to
            // CalcEngine.Str_To_FctExpression_List.
            fctExpression = CalcEngine.Str_To_FctExpression_List(fctExpr, fctParameter);
            if (fIndex == -1)//add
            {
                calcFcts.Add(new function(fctName, tempFParam, fctExpression));
                fIndex = calcFcts.Count - 1;
            }
            else//overwrite
            {
                // Overwriting in place keeps the index, so Function elements that already hold
                // this position now use the new expression.
                calcFcts[fIndex] = new function(fctName, tempFParam, fctExpression);
            }
            return Print_Function(fIndex);
        }

        /// <summary>
        /// Appends a built-in entry unless the name already exists. Its expression is the function
        /// element followed by its parameter. That Function element's index is calcFcts.Count,
        /// which is the position the entry takes on Add. Calc_Function never evaluates this
        /// expression for built-ins, because Try_Calc_Standard_Function has a branch for each of
        /// them.
        /// </summary>
        private static void Set_Std_Function(StdFcts fct)
        {
            string name = stdFunctions[(int)fct];
            for (int I = 0; I <= calcFcts.Count - 1; I++)
            {
                if (calcFcts[I].name == name)
                {
                    return;
                }
            }
            CalculationElement fParam = new CalculationElement(CalculationElement.ElementType.Parameter, 0, 0);
            List<CalculationElement> eList = new List<CalculationElement>();
            eList.Add(new CalculationElement(CalculationElement.ElementType.Function, calcFcts.Count, 0));
            eList.Add(fParam);

            calcFcts.Add(new function(name, fParam, eList));
        }

        public static int Count()
        {
            return calcFcts.Count();
        }

        /// <summary>
        /// Deletes all functions
        /// </summary>
        public static void Del_Functions()
        {
            // Walks backwards so that each RemoveAt cannot shift an entry that has not been
            // visited yet. Built-ins stay, so only they remain afterwards.
            for (int I = calcFcts.Count() - 1; I >= 0; I--)
            {
                if (!calcFcts[I].Is_Std_Fct())
                {
                    calcFcts.RemoveAt(I);
                }
            }
        }

        /// <summary>
        /// Out-of-range indices and built-ins are ignored without an error. Removing a user
        /// function moves every later entry down by one position.
        /// </summary>
        public static void Del_Function(int index)
        {
            if (index < 0 || index > calcFcts.Count - 1)
            {
                return;
            }
            if (!calcFcts[index].Is_Std_Fct())
            {
                calcFcts.RemoveAt(index);
            }
        }

        /// <summary>
        /// Returns list of functions
        /// </summary>
        /// <returns>Returns list of functions if there are functions. If there are no function it returns an empty string.</returns>
        public static string Print_Functions()
        {
            // The result always starts with this header and then lists every entry, built-ins
            // included, one per line.
            string temp = "Function list:";

            for (int I = 0; I <= calcFcts.Count - 1; I++)
            {
                temp += Environment.NewLine + Print_Function(I);
            }
            return temp;
        }

        /// <summary>
        /// Like Print_Functions, but lists only user functions, joined with newlines by
        /// CalcScript.Concat_String_Array after the header.
        /// </summary>
        public static string Print_User_Functions()
        {
            List<string> printedFcts = Get_User_Functions();
            return "Function list:" + Environment.NewLine + CalcScript.Concat_String_Array(printedFcts.ToArray(), Environment.NewLine);
        }

        /// <summary>
        /// Returns all non standard functions in a list
        /// </summary>
        public static List<string> Get_User_Functions()
        {
            List<string> fctList = new List<string>();
            for (int I = 0; I <= calcFcts.Count - 1; I++)
            {
                if (!Is_Std_Fct(calcFcts[I]))
                {
                    // Built the same way as the text from Print_Function.
                    string temp = calcFcts[I].name + "(" + calcFcts[I].parameter.ToString() + ") = " + CalcEngine.Element_List_To_String(calcFcts[I].expression);
                    fctList.Add(temp);
                }
            }
            return fctList;
        }

        public static List<string> Get_User_Function_Names()
        {
            List<string> fctList = new List<string>();
            for (int I = 0; I <= calcFcts.Count - 1; I++)
            {
                if (!Is_Std_Fct(calcFcts[I]))
                {
                    fctList.Add(calcFcts[I].name);
                }
            }
            return fctList;
        }

        /// <summary>
        /// These are positions in calcFcts and stay valid only until the next removal.
        /// </summary>
        public static List<int> Get_User_Function_Indiezes()
        {
            List<int> fctList = new List<int>();
            for (int I = 0; I <= calcFcts.Count - 1; I++)
            {
                if (!Is_Std_Fct(calcFcts[I]))
                {
                    fctList.Add(I);
                }
            }
            return fctList;
        }

        /// <summary>
        /// Prints the specified element
        /// </summary>
        public static string Print_Function(int FunctionIndex)
        {
            // An index out of range gives an empty string instead of an exception.
            if (FunctionIndex < 0 || FunctionIndex > calcFcts.Count - 1)
            {
                return "";
            }
            return calcFcts[FunctionIndex].name + "(" + calcFcts[FunctionIndex].parameter.ToString() + ") = " + CalcEngine.Element_List_To_String(calcFcts[FunctionIndex].expression);
        }

        /// <summary>
        /// Unlike Print_Function, this does no bounds check. CalculationElement.ToString calls it
        /// for Function elements.
        /// </summary>
        public static string Get_Function_Name(int Index)
        {
            return calcFcts[Index].name;
        }

        public static string Get_Function_Parameter(int Index)
        {
            // The parameter's name as the function prints it.
            return calcFcts[Index].parameter.ToString();
        }

        /// <summary>
        /// Returns the index of the function named name
        /// If function not found -1 is returned
        /// </summary>
        public static int Get_Fct_Index(string name)
        {
            int rIndex = -1;

            // The input is trimmed and lowercased to match the stored names, and the first
            // matching position wins.
            name = name.Trim().ToLower();

            for (int I = 0; I <= calcFcts.Count - 1; I++)
            {
                if (calcFcts[I].name == name)
                {
                    rIndex = I;
                    break;
                }
            }

            return rIndex;
        }

        /// <summary>
        /// the input name has to follow the style : x10
        /// returns the number of the parameter "10"
        /// Return -1 if it's not a valid parameter
        /// </summary>
        public static int Get_Fct_Param_Index(string name)
        {
            int rIndex = -1;

            name = name.Trim().ToLower();

            // Examples: "x10" gives 10, and " X3 " gives 3 after trimming and lowercasing. "x" and
            // "xa" give -1, and a name that does not start with x keeps the initial -1.
            // int.TryParse accepts a sign, so "x-2" gives -2.
            if (name.StartsWith("x"))
            {
                name = name.Substring(1);
                bool isInt = int.TryParse(name, out rIndex);

                if (isInt)
                {
                    return rIndex;
                }
                else
                {
                    // On failure TryParse sets rIndex to 0, so -1 has to be returned explicitly.
                    return -1;
                }
            }
            return rIndex;
        }

        /// <summary>
        /// Results in a simple CalcElement: fct(argVal)
        /// </summary>
        public static CalculationElement Calc_Function(CalculationElement fct, double argVal)
        {
            // fct must be a Function element whose Index is a registry position. Built-ins are
            // computed directly, and any other function is evaluated by substitution below.
            CalculationElement funcStdCalc;
            //try standard calc
            funcStdCalc = Try_Calc_Standard_Function(fct, argVal);
            if (funcStdCalc.Type != CalculationElement.ElementType.Invalid)
            {
                // A negated function gives its value negated, as a user function's does.
                if (fct.Sign() == -1.0)
                {
                    funcStdCalc = funcStdCalc.Negate();
                }
                return funcStdCalc;
            }

            //no standard expression: replace parameter with value
            List<CalculationElement> tempList = new List<CalculationElement>();
            // Works on a copy so the stored expression keeps its parameter elements for the next
            // call. The copy is shallow and holds the same element objects; Replace_Arg_By_Value
            // swaps list entries rather than changing those objects.
            Copy_To_Temp_List(calcFcts[fct.Index].expression, tempList);
            Replace_Arg_By_Value(tempList, calcFcts[fct.Index].parameter, argVal);

            //assign unary + and - signs
            CalcEngine.Assign_Unary_Sign(tempList);

            //add missing multiplication signs
            CalcEngine.Add_Multiplication_Signs(tempList);

            // The value takes the function's place, as a standard function's value does.
            CalculationElement rEl = new CalculationElement(CalcEngine.Calc_Recursion(tempList), fct.NestedLevel);
            // Example: with f(x) = x^2, "-f(3)" arrives with a negated function element. The
            // expression gives 9, and negation turns it into -9.
            if (fct.Sign() == -1.0)
            {
                rEl = rEl.Negate();
            }
            return rEl;
        }

        ///<summary>
        /// replaces every element in the list "list" with the value "val",
        /// if its equal to arg
        /// </summary>
        private static void Replace_Arg_By_Value(List<CalculationElement> list, CalculationElement arg, double val)
        {
            // Elements match by type and index only, so the sign of a parameter element carries
            // over to the number: "-x0" with val 5 becomes -5. Insert followed by RemoveAt(I + 1)
            // puts the new element at position I.
            for (int I = 0; I < list.Count; I++)
            {
                if (list[I].Type == arg.Type && list[I].Index == arg.Index)
                {
                    CalculationElement tmpArg = new CalculationElement(val, list[I].NestedLevel);
                    if (list[I].Sign() == -1.0)
                    {
                        tmpArg = tmpArg.Negate();
                    }
                    list.Insert(I, tmpArg);
                    list.RemoveAt(I + 1);
                }
            }
        }

        private static void Copy_To_Temp_List(List<CalculationElement> oldList, List<CalculationElement> destList)
        {
            for (int I = 0; I <= oldList.Count - 1; I++) { destList.Add(oldList[I]); }
        }

        /// <summary>
        /// Input element has to be a function, check if function is standard function, if not "false" will be returned
        /// </summary>
        public static Boolean Element_Is_Standard_Function(CalculationElement el)
        {
            // Compares the element's index with the current registry position of each built-in
            // name, so the check follows positions, not names.
            if (el.Type != CalculationElement.ElementType.Function)
            {
                throw new Exception("No Function given");
            }

            //check if function is standard
            for (int I = 0; I < stdFunctions.Count(); I++)
            {
                if (Get_Fct_Index(stdFunctions[I]) == el.Index)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns calculated value in a calcElement, tries to calculate "fct(arg)" if fct is a standard function.
        /// If its not a standard function, the returned type will be "Invalid"
        /// </summary>
        private static CalculationElement Try_Calc_Standard_Function(CalculationElement fct, double arg)
        {
            double crVal;//calculated value
            // Each branch looks up the registry position of a built-in by name and compares it
            // with fct.Index. The first match decides the computation.
            if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.sin]))//sin
            {
                // In degree mode the argument is converted to radians before System.Math is
                // called. For example, sin 90 becomes Math.Sin(π/2) = 1.
                if (CalcEngine.Get_Angle_Mode() == CalcEngine.angleModes.Degree)
                {
                    arg = arg * Math.PI / 180;
                }

                crVal = Math.Sin(arg);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.cos]))//cos
            {
                if (CalcEngine.Get_Angle_Mode() == CalcEngine.angleModes.Degree)
                {
                    arg = arg * Math.PI / 180;
                }
                crVal = Math.Cos(arg);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.tan]))//tan
            {
                if (CalcEngine.Get_Angle_Mode() == CalcEngine.angleModes.Degree)
                {
                    arg = arg * Math.PI / 180;
                }
                crVal = Math.Tan(arg);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.asin]))//asin
            {
                // The inverse functions convert their result instead: asin 1 gives π/2, which
                // becomes 90 in degree mode. Math returns NaN for arguments outside [-1, 1].
                crVal = Math.Asin(arg);
                if (CalcEngine.Get_Angle_Mode() == CalcEngine.angleModes.Degree)
                {
                    crVal = crVal * 180 / Math.PI;
                }
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.acos]))//acos
            {
                crVal = Math.Acos(arg);
                if (CalcEngine.Get_Angle_Mode() == CalcEngine.angleModes.Degree)
                {
                    crVal = crVal * 180 / Math.PI;
                }
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.atan]))//atan
            {
                crVal = Math.Atan(arg);
                if (CalcEngine.Get_Angle_Mode() == CalcEngine.angleModes.Degree)
                {
                    crVal = crVal * 180 / Math.PI;
                }
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.sinh]))//sinh
            {
                crVal = Math.Sinh(arg);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.cosh]))//cosh
            {
                crVal = Math.Cosh(arg);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.tanh]))//tanh
            {
                crVal = Math.Tanh(arg);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.abs]))//abs
            {
                crVal = Math.Abs(arg);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.sinc]))//sinc
            {
                // A zero argument is rejected with an exception instead of producing a value.
                if (arg == 0)
                {
                    throw new Exception("Division by zero");
                }
                crVal = Math.Sin(arg) / arg;
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.delta]))//Dirac-Impulse
            {
                // Gives 1 only for an argument of exactly 0.
                if (arg == 0)
                {
                    crVal = 1;
                }
                else
                {
                    crVal = 0;
                }
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.sigma]))//unit step
            {
                // sigma 0 gives 1, and only negative arguments give 0.
                if (arg < 0)
                {
                    crVal = 0;
                }
                else
                {
                    crVal = 1;
                }
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.fact]))//factorial
            {
                // The argument is rounded first, so fact 4.6 is fact 5 = 120. Convert.ToInt32
                // throws OverflowException outside the Int32 range.
                long castedToLong = Convert.ToInt32(Math.Round(arg, 0));

                if (castedToLong < 0)
                {
                    throw new Exception("No factorial for negative numbers");
                }

                crVal = Convert.ToDouble(Factorial(castedToLong));
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.ln]))//ln
            {
                // Math.Log gives NaN for negative arguments and negative infinity for 0. lg and ld
                // behave the same way, and Math.Sqrt gives NaN for negatives.
                crVal = Math.Log(arg, Math.E);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.lg]))//lg 
            {
                crVal = Math.Log10(arg);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.ld]))//ld
            {
                crVal = Math.Log(arg, 2);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.sqrt]))//sqrt
            {
                crVal = Math.Sqrt(arg);
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.not]))//!
            {
                // Logical not: only 0 gives 1.
                if (arg == 0)
                {
                    crVal = 1;
                }
                else
                {
                    crVal = 0;
                }
            }
            else if (fct.Index == Get_Fct_Index(stdFunctions[(int)StdFcts.neg]))//~
            {
                // Bitwise complement of the rounded value as a 64-bit integer, so ~5 is -6.
                long intval = Convert.ToInt64(Math.Round(arg));
                intval = ~intval;
                crVal = Convert.ToDouble(intval);

            }
            else
            {
                // Not a built-in. The Invalid type tells Calc_Function to evaluate a user
                // expression instead.
                return new CalculationElement(CalculationElement.ElementType.Invalid, -1, -1);
            }
            // The value is stored with sign 1 at the function's nesting level. Calc_Function
            // applies the sign of a negated function afterwards.
            return new CalculationElement(crVal, fct.NestedLevel);
        }//Try_Calc_Standard_Function

        /// <summary>
        /// Multiplies 2 through number, so 0 and 1 give 1. 20! is the largest factorial that fits
        /// in a long.
        /// </summary>
        private static long Factorial(long number)
        {
            long ergebnis = 1;
            for (long i = 2; i <= number; i++)
            {
                ergebnis = ergebnis * i;
            }
            return (ergebnis);
        }

        /// <summary>
        /// Calculates the functions within an calculation (no functions allowed with functions after calculation)
        /// </summary>
        /// <exception cref="Exception">if format is invalid</exception>
        /// <list type="bullet">
        /// <term>at the end of argument</term>
        /// <term>unary operator argument not allowed</term>
        /// <term>unvalid element after/within argument</term>
        /// </list>
        public static void Calc_Functions(List<CalculationElement> list)
        {
            // An empty list makes the List indexer throw. A function as the last element has
            // nothing to apply to.
            if (list[list.Count - 1].Type == CalculationElement.ElementType.Function)
            {
                throw new Exception("Argument missing");
            }

            // Each pass replaces one function and its argument with one number, so the list
            // shrinks and the loop ends when no function is left.
            while (true)
            {
                //find main function
                int mainFct = -1;
                int mainFctOrder = -1;
                for (int I = 0; I < list.Count - 1; I++)
                {

                    // The deepest nesting level wins, and >= sends ties to the rightmost function,
                    // so chained functions are applied inside-out. For example, [sin, cos, 0]
                    // first computes cos 0 = 1, which leaves [sin, 1]. The last element is not
                    // scanned, since it was checked above.
                    if (list[I].NestedLevel >= mainFctOrder && list[I].Type == CalculationElement.ElementType.Function)
                    {
                        mainFct = I;
                        mainFctOrder = list[I].NestedLevel;
                    }
                }

                if (mainFct == -1)
                {
                    break;
                }

                if (list[mainFct + 1].Type == CalculationElement.ElementType.Operator)
                {
                    // A unary sign after a function is removed; a minus negates the argument that
                    // follows it.
                    if (list[mainFct + 1].Index == (int)CalcOperators.opIndex.plus)
                    {
                        // A sign as the last element leaves no argument.
                        if (mainFct + 2 >= list.Count)
                        {
                            throw new Exception("Argument missing");
                        }
                        list.RemoveAt(mainFct + 1);
                    }
                    else if (list[mainFct + 1].Index == (int)CalcOperators.opIndex.minus)
                    {
                        if (mainFct + 2 >= list.Count)
                        {
                            throw new Exception("Argument missing");
                        }
                        list.RemoveAt(mainFct + 1);
                        // After the removal the argument sits at mainFct + 1, so "sin - 0.5"
                        // becomes sin applied to -0.5.
                        list[mainFct + 1] = list[mainFct + 1].Negate();
                    }
                }

                // Any other operator, another function or an invalid element directly after the
                // function is an error.
                if (list[mainFct + 1].Type == CalculationElement.ElementType.Invalid || list[mainFct + 1].Type == CalculationElement.ElementType.Function || list[mainFct + 1].Type == CalculationElement.ElementType.Operator)
                {
                    throw new Exception("Invalid argument at: " + list[mainFct].ToString() + list[mainFct + 1].ToString());
                }

                //calculate function
                CalculationElement rVal = Calc_Function(list[mainFct], list[mainFct + 1].Interprete_Variable().GetValue());
                // One insert and two removals leave the result where the function was and drop the
                // function and its argument.
                list.Insert(mainFct, rVal);
                list.RemoveAt(mainFct + 1);
                list.RemoveAt(mainFct + 1);
            }
        }
    }
}
