/*
 * Stores named double values in a static list, which the static constructor seeds with "ans" at 0
 * and "rand" at a random number. Every name passes through Set_Var, which lowercases it, so stored
 * names are all lowercase and name lookups ignore case. Set_Var adds or overwrites a variable,
 * Get_Var reads by name or list index, and the Del methods remove entries. Reading "rand" first
 * stores a fresh random value and then returns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalculationE
{
    static class CalcVariables
    {
        private const int MAX_Vars = 100;
        /// <summary>
        /// A variable's list position is what the index-based methods use, and removing an entry
        /// shifts every later index down by one.
        /// </summary>
        private static List<variable> calcVars;

        static CalcVariables()
        {
            calcVars = new List<variable>();
            Set_Var("ans", 0);
            Set_Var("rand", CalcGlobals.Randoms.NextDouble());

        }
        // Add or Modify variable (set value)
        public static void Set_Var(string name, double value)
        {
            int VarNum = -1;
            double temp;
            // No name - Exception
            if (name == "")
                throw new Exception("No name given");

            // A leading minus moves into the value: Set_Var("-x", 5) stores x = -5. A lone "-" is
            // left as the name.
            if (name.StartsWith("-"))
                if (name.Length > 1) // Actualy a variable that starts with negative sign.
                {
                    name = name.Substring(1);
                    value = -value;
                }

            // Make sure name is not a number
            if (double.TryParse(name, out temp))
                throw new Exception("Variable names cannot be numbers");

            // Make sure name is not an operator
            for (int i = 0; i <= CalcOperators.opCompareStr.GetUpperBound(0); i++)
            {
                // This is a substring test, so an operator string anywhere in the name rejects it,
                // not only an exact match.
                if (name.IndexOf(CalcOperators.opCompareStr[i]) > -1)
                    throw new Exception("Operators cannot be part of the name of a variable");
            }

            // Get list index if variable exists
            name = name.ToLower();
            // The lowercase comparison finds existing entries because each stored name was
            // lowercased at this same step.
            for (int i = 0; i < calcVars.Count; i++)
            {
                if (calcVars[i].name == name)
                {
                    VarNum = i;
                    break;
                }
            }
            // The entry is replaced as a whole struct because the List indexer returns a copy, and
            // a field of that copy cannot be assigned.
            if (VarNum == -1) // Add.
            {
                calcVars.Add(new variable(name, value));
            }
            else // Just Modify.
                calcVars[VarNum] = new variable(name, value);


        }
        // Return count.
        public static int Count()
        {
            return calcVars.Count();
        }
        // Get a variable
        public static double Get_Var(string name)
        {
            int VarNum = -1;
            if (name == null)
                throw new Exception("No name given");

            if (name == "")
                throw new Exception("No name given");

            // The refresh runs only for the exact string "rand": "Rand" still finds the variable
            // but returns its previous value. If "rand" was deleted, this Set_Var call adds it
            // again at the end of the list.
            if (name == "rand")
                Set_Var("rand", CalcGlobals.Randoms.NextDouble());

            name = name.ToLower();
            // Get the var number. -1 = bad.
            for (int i = 0; i <= calcVars.Count - 1; i++)
            {
                if (calcVars[i].name.ToLower() == name)
                {
                    VarNum = i;
                    break;
                }
            }

            if (VarNum != -1)
                return (calcVars[VarNum].value);
            else
                throw new Exception("Variable " + name + " not found");
        }
        /// <summary>
        /// Reads by position and refreshes "rand" the same way the name-based overload does.
        /// </summary>
        public static double Get_Var(int index)
        {
            if ((index < 0) || (index >= calcVars.Count()))
                throw new Exception("Invalid Index");

            if (calcVars[index].name == "rand")
                Set_Var("rand", CalcGlobals.Randoms.NextDouble());

            return (calcVars[index].value);
            
        }
        /// <summary>
        /// Returns -1 for an unknown name instead of throwing, so callers can test whether a
        /// variable exists.
        /// </summary>
        public static int Get_Var_Index(string name)
        {
            int VarNum = -1;
            name = name.ToLower();
            for (int i = 0; i <= calcVars.Count - 1; i++)
            {
                if (calcVars[i].name == name)
                {
                    VarNum = i;
                    break;
                }
            }
            return (VarNum);
        }
        // Remove a variable
        public static void Del_Var(string name)
        {
            int VarNum = -1;
            // A name that is not found throws, while the index overload below ignores an
            // out-of-range index.
            if (name == "")
                throw new Exception("No name given");

            name = name.ToLower();
            for (int i = 0; i <= (calcVars.Count - 1); i++)
            {
                if (calcVars[i].name == name)
                {
                    VarNum = i;
                    break;
                }
            }

            if (VarNum == -1)
                throw new Exception("Variable " + name + " not found");

            calcVars.RemoveAt(VarNum);
        }
        public static void Del_Var(int index)
        {
            if ((index < 0) || (index > (calcVars.Count - 1)))
                return;
            calcVars.RemoveAt(index);
        }
        public static void Del_Vars()
        {
            // This also removes "ans" and "rand", and the static constructor does not run again to
            // restore them.
            calcVars.Clear();

        }
        // Return the list of variables in a string, with line breaks.
        public static string Print_Vars()
        {
            string ret;

            ret = "Variable list:";

            // Each entry goes on its own line after the header as "name = value", with the double
            // in its default string form.
            for (int i = 0; i <= (calcVars.Count - 1); i++)
                ret += "\r\n" + calcVars[i].name + " = " + calcVars[i].value;
            return ret;

        }
        public static string Print_Var(int VarIndex)
        {
            string p;
            p = VarIndex.ToString() + ": ";
            // An out-of-range index gives "", not the numbered prefix. Index 0 gives "0: ans = 0"
            // while ans is still first in the list.
            if ((VarIndex < 0) || (VarIndex > (calcVars.Count - 1)))
                return "";
            p +=
                calcVars[VarIndex].name + " = " + calcVars[VarIndex].value;

            return p;
        }
        public static string Get_Var_Name(int Index)
        {
            // There is no range check here, so a bad index throws the List's
            // ArgumentOutOfRangeException.
            return (calcVars[Index].name);
        }
        //one variable can store a name (string) and value
        public struct variable
        {
            public String name;
            public double value;
            public variable(String name, double val)
            {
                this.name = name;
                this.value = val;
            }
        }
    }
}
