/*
 * Keeps a shared list of named command handlers and runs input lines against it. Callers register
 * handlers with Add_Fct and can test a line with Is_Script_Fct. Execute_Script strips the starter
 * prefix and picks the first registered name that begins the remaining text, ignoring case. It
 * then passes the comma-separated, trimmed remainder to that handler as a string array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalculationE
{
    static class CalcScript
    {
        public delegate void FctDelegate(string[] args);
        private struct ScriptFunction
        {
            public ScriptFunction(string name, FctDelegate fct)
            {
                this.Name = name;
                this.fct = fct;
            }
            public string Name;
            public FctDelegate fct;
        }
        /// <summary>
        /// Handlers are kept in registration order, and the lookup stops at the first match, so
        /// that order decides which handler runs.
        /// </summary>
        private static List<ScriptFunction> scriptFcts = new List<ScriptFunction>();
  
        public static void Add_Fct(string name, FctDelegate fct)
        {
            scriptFcts.Add(new ScriptFunction(name, fct));

        }
        public static bool Is_Script_Fct(string inStr)
        {
            string procStr = inStr.Trim();
            return (procStr.StartsWith(CalcGlobals.SCRIPT_STARTER));

        }
        private static string Process_Input_Str(string inStr)
        {
            string procStr = inStr.Trim();
            // Input without the starter still comes back trimmed, so Execute_Script also accepts a
            // command given without the prefix.
            if (!procStr.StartsWith(CalcGlobals.SCRIPT_STARTER))
                return (procStr);
            procStr = procStr.Substring(CalcGlobals.SCRIPT_STARTER.Length).Trim();
            return (procStr);
        }
        /// <summary>
        /// The match is a prefix test: with "set" registered before "setx", the input "setx 1"
        /// selects "set" and passes "x 1" as its argument.
        /// </summary>
        private static int Get_Fct_List_Index(string inStr)
        {
            // Find it.
            for (int i = 0; i< scriptFcts.Count; i++)
                if (inStr.StartsWith(scriptFcts[i].Name, StringComparison.CurrentCultureIgnoreCase))
                    return (i); // Found it.
     
            // Not found.
            return (-1);

        }
        public static bool Execute_Script(string inStr)
        {
            string procStr = Process_Input_Str(inStr);
            int fctIndex = Get_Fct_List_Index(procStr);
            string[] ArgsArray;
            if (fctIndex == -1)
                return (false); // Not a valid script fct.
            // Trace: "sum 1, x ,,2" loses "sum" and becomes "1, x ,,2". The split drops the empty
            // entry between the two commas, and trimming leaves "1", "x", "2". A whitespace-only
            // entry such as ", ," is not empty when split, so it survives as "".
            procStr = procStr.Substring(scriptFcts[fctIndex].Name.Length).Trim();
            char[] argDelim = { ',' };
            // Split into arguments (separated by comma) = number or variable (or function)                
            ArgsArray = procStr.Split(argDelim, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i< ArgsArray.Count(); i++)
                ArgsArray[i] = ArgsArray[i].Trim();


            try
            {
                scriptFcts[fctIndex].fct(ArgsArray); 
                return (true);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }
        /// <summary>
        /// Puts the connector between elements but not after the last one, so {"a","b"} joined with
        /// ", " gives "a, b".
        /// </summary>
        public static string Concat_String_Array(string[] strArr, string connector)
        {
            string ret = "";
            if (strArr == null)
                return (ret);
            // For an empty array GetUpperBound(0) is -1, so the loop never runs and "" is
            // returned, the same as for null.
            for (int i = 0; i <= strArr.GetUpperBound(0); i++)
            {
                ret += strArr[i];
                if (i < strArr.GetUpperBound(0))
                {
                    ret += connector;

                }
            }
            return (ret);


        }

    }
}
