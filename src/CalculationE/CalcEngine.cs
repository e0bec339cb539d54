/*
 * Evaluates calculator input, either one expression at a time through Calc_Main or a list of
 * script lines through Exec_Script, and keeps the engine-wide settings (angle mode, decimal sign,
 * output format, decimal count, logging) in static fields shared by every call. An expression
 * string is first refined: comments are cut, symbols are rewritten and bin, oct and hex literals
 * become decimal. It is then split into elements that each carry a bracket depth, its unary signs
 * are folded and implicit multiplications are added. Calc_Recursion then reduces it by repeatedly
 * solving the leftmost deepest bracket group, functions first and operators by precedence. The
 * final value is stored as the variable "ans" and formatted with the current output format and
 * culture. Exec_Script first inserts GOTO and JUMPMARK lines so if branches can skip to their
 * endif, then walks the lines with an index that the if, while, break, continue and loop handlers
 * move.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CalculationE
{
    /// <summary>
    /// Every member is static, so the settings held in the fields below are shared by all callers
    /// in the process.
    /// </summary>
    public static class CalcEngine
    {
        /// <summary>
        /// Stored for callers and read back through Get_Angle_Mode; no code in this class branches
        /// on it.
        /// </summary>
        public enum angleModes { Radian, Degree }
        /// <summary>
        /// Chooses which of the two fixed cultures Get_Decimal_Sign returns: comma maps to de-DE,
        /// point to en-US, which also decides the thousands separator used by the Decimal output
        /// format.
        /// </summary>
        public enum DecimalSign { comma, point }
        /// <summary>
        /// Selects the branch in formatOutput; Binary, Octal and Hexadecimal first round the value
        /// to an Int32, so fractions are lost and values outside the Int32 range raise an error.
        /// </summary>
        public enum OutputFormat { Exponential, Decimal, Binary, Octal, Hexadecimal };

        /// <summary>
        /// Keywords are matched as prefixes of the trimmed, lower-cased line, so check order
        /// matters: elseif must be tested before else because "elseif" also starts with "else".
        /// </summary>
        private const string IF = "if";
        private const string ELSEIF = "elseif";
        private const string ELSE = "else";
        private const string ENDIF = "endif";
        private const string WHILE = "while";
        private const string BREAK = "break";
        private const string CONTINUE = "continue";
        private const string LOOP = "loop";

        private static angleModes angleMode;
        private static DecimalSign currCult;
        /// <summary>
        /// Index 0 serves the point decimal sign and index 1 the comma; Get_Decimal_Sign relies on
        /// this order.
        /// </summary>
        private static System.Globalization.CultureInfo[] cultures = { new System.Globalization.CultureInfo("en-US"), new System.Globalization.CultureInfo("de-DE") };

        /// <summary>
        /// Lines are joined with Environment.NewLine; the string only changes while writeLog is
        /// true.
        /// </summary>
        private static string calcLog = "";
        private static bool writeLog = false;

        /// <summary>
        /// Count of '#' digit placeholders after the decimal point in the Decimal and Exponential
        /// formats; Set_Num_Decimals keeps it within 0 to 15.
        /// </summary>
        private static int numRoundDecimals = 10;

        /// <summary>
        /// Line classes returned by CheckForCtrlStruct; Exec_Script acts on IF, ElseIf, While,
        /// Break, Continue, Loop and None, while an EndIf or Else line has no handler and execution
        /// simply moves on to the next line.
        /// </summary>
        private enum CtrlStructType {IF, EndIf, ElseIf, Else, While, Break, Continue, Loop, None};

        private static OutputFormat outputFormat = OutputFormat.Decimal;

        // Static constructor
        static CalcEngine ()
        {
            // Radian is the start mode; the decimal sign follows the machine's current culture
            // until Set_Decimal_Sign changes it.
            angleMode = angleModes.Radian;
            Default_Culture();
        }

        public static void Set_Write_Log(Boolean on)
        {
            CalcEngine.writeLog = on;
        }

        public static Boolean Get_Write_Log()
        {
            return CalcEngine.writeLog;
        }

        /// <summary>
        /// Clearing happens only while logging is on, so text gathered earlier stays until the next
        /// New_Log made with logging enabled.
        /// </summary>
        public static void New_Log()
        {
            if (writeLog)
            {
                calcLog = "";
            }
        }
        /// <summary>
        /// Appends one line, with no leading newline for the very first; the call is ignored while
        /// logging is off.
        /// </summary>
        public static void Add_Line_Log(string line)
        {
            if (writeLog)
            {

                if (calcLog == "")
                {
                    calcLog = line;
                }
                else
                {
                    calcLog = calcLog + Environment.NewLine + line;
                }
            }
        }

        public static void Print_Log(string path)
        {
            if (CalcEngine.writeLog)
            {
                // File.WriteAllText replaces any existing file at the path; nothing is written
                // while logging is off, even if text remains from an earlier session.
                File.WriteAllText(@path, calcLog);
            }

        }

        /// <summary>
        /// Rebuilds readable text from elements for the log, drawing brackets from changes in
        /// NestedLevel, since the list holds no bracket tokens. Example: 2, * at depth 0 and 3, +,
        /// 4 at depth 1 give "2 * (3 + 4)": no opening bracket for depth 0, " (" where the depth
        /// rises to 1, spaces between equal depths, and one closing bracket for the final depth 1.
        /// Only depth changes are drawn, so two neighbouring groups at the same depth print as one
        /// pair. The list must not be empty, since elements[0] is read first.
        /// </summary>
        public static string Element_List_To_String(List<CalculationElement> elements)
        {
            string returnStr = "";

            returnStr += Copy_N_Times("(", elements[0].NestedLevel); //Inserts brackets according to nested level

            for (int i = 0; i < (elements.Count); i++)
            {
                returnStr += elements[i].ToString();

                if (i < (elements.Count - 1)) //Inserts brackets according to nested level
                {
                    int diff = elements[i + 1].NestedLevel - elements[i].NestedLevel;
                    if (diff > 0)
                    {
                        returnStr = returnStr + " " + Copy_N_Times("(", diff);
                    }
                    else if (diff < 0)
                    {
                        returnStr = returnStr + Copy_N_Times(")", Math.Abs(diff)) + " ";
                    }
                    else 
                        returnStr += " ";
                }

            }
            

            returnStr += Copy_N_Times(")", elements[elements.Count - 1].NestedLevel); //Inserts brackets according to nested level

            return returnStr;
            
        }

        /// <summary>
        /// Same bracket layout as Element_List_To_String, but with each element's TypeToString
        /// text, so the log shows element kinds in place of values.
        /// </summary>
        public static string Element_List_Type_To_String(List<CalculationElement> elements)
        {
            string returnStr = "";

            returnStr += Copy_N_Times("(", elements[0].NestedLevel); //Inserts brackets according to nested level

            for (int i = 0; i < (elements.Count); i++)
            {
                returnStr += elements[i].TypeToString();

                if (i < (elements.Count - 1)) //Inserts brackets according to nested level
                {
                    int diff = elements[i + 1].NestedLevel - elements[i].NestedLevel;
                    if (diff > 0)
                    {
                        returnStr = returnStr + " " + Copy_N_Times("(", diff);
                    }
                    else if (diff < 0)
                    {
                        returnStr = returnStr + Copy_N_Times(")", Math.Abs(diff)) + " ";
                    }
                    else
                        returnStr += " ";
                }

            }


            returnStr += Copy_N_Times(")", elements[elements.Count - 1].NestedLevel); //Inserts brackets according to nested level

            return returnStr;

        }

        /// <summary>
        /// Returns copyStr repeated the given number of times; zero or a negative count gives an
        /// empty string. Used both for bracket text and for the '#' placeholders in formatOutput.
        /// </summary>
        public static string Copy_N_Times(string copyStr, int times)
        {
            string returnStr = "";

            for (int i = 0; i < times; i++)
            {
                returnStr += copyStr;
            }

            return returnStr;
        }

        public static void Set_Num_Decimals(int newNumDec)
        {
            // Counts outside 0 to 15 throw and leave the previous setting unchanged.
            if (newNumDec < 0 || newNumDec > 15)
            {
                throw new System.Exception("Invalid number of decimals for number formatting.");
            }
            else
            {
                CalcEngine.numRoundDecimals = newNumDec;
            }
        }

        public static int Get_Num_Decimals()
        {
            return CalcEngine.numRoundDecimals;
        }

        public static void Set_Output_Format(OutputFormat newOF)
        {
            CalcEngine.outputFormat = newOF;
        }

        public static OutputFormat Get_OutputFormat()
        {
            return CalcEngine.outputFormat;
        }

        /// <summary>
        /// Classifies a raw script line by its leading keyword after trimming and lower-casing.
        /// Loop keywords are tested before if keywords, and elseif before else; a line that matches
        /// no keyword is None and is evaluated as an expression.
        /// </summary>
        private static CtrlStructType CheckForCtrlStruct(string inStr)
        {
            inStr = inStr.Trim().ToLower();
            // while
            if (inStr.StartsWith(WHILE, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return CtrlStructType.While;
            }
            if (inStr.StartsWith(BREAK, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return CtrlStructType.Break;
            }
            if (inStr.StartsWith(CONTINUE, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return CtrlStructType.Continue;
            }
            if (inStr.StartsWith(LOOP, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return CtrlStructType.Loop;
            }

            // if
            if (inStr.StartsWith(IF, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return CtrlStructType.IF;
            }
            if (inStr.StartsWith(ELSEIF, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return CtrlStructType.ElseIf;
            }
            if (inStr.StartsWith(ELSE, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return CtrlStructType.Else;
            }
            if (inStr.StartsWith(ENDIF, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return CtrlStructType.EndIf;
            }
            return CtrlStructType.None;
        }

        /// <summary>
        /// Returns the index of the endif that closes the if at currLineNum, counting each nested
        /// if and skipping its endif. Example: lines if, if, endif, endif starting at index 3
        /// return 6, since the inner endif at 5 only lowers the count from 1 to 0. Throws when the
        /// end of the array is reached first.
        /// </summary>
        private static int FindEndOfIf(string[] inStr, int currLineNum)
        {
            int nestedIfs = 0;
            string lineStr;
            for (int i = (currLineNum + 1); i < inStr.Length; i++)
            { 
                lineStr = inStr[i].Trim().ToLower();
                if (lineStr.StartsWith(IF, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    nestedIfs++;
                }
                else if (lineStr.StartsWith(ENDIF, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    if (nestedIfs == 0)
                    {
                        return i; 
                    }
                    else
                    {
                        nestedIfs--;
                    }
                }
            }
            throw new Exception("EndIf missing");

        }

        /// <summary>
        /// Finds where control goes when an if or elseif condition is false: the first elseif, else
        /// or endif at the same depth after currLineNum. Nested ifs are skipped by counting if and
        /// endif lines, and the elseif and else lines of a nested if are passed over while the
        /// count is above zero. Throws when no such line follows.
        /// </summary>
        private static int FindNextIfEl(string[] inStr, int currLineNum)
        {
            int nestedIfs = 0;
            string lineStr;
            for (int i = (currLineNum + 1); i < inStr.Length; i++)
            {
                lineStr = inStr[i].Trim().ToLower();
                if (lineStr.StartsWith(IF, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    nestedIfs++;
                    continue;
                }
                else if (lineStr.StartsWith(ENDIF, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    if (nestedIfs == 0)
                    {
                        return i;
                    }
                    else
                    {
                        nestedIfs--;
                        continue;
                    }
                }
                else if (lineStr.StartsWith(ELSEIF, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    if (nestedIfs == 0)
                    {
                        return i;
                    }
                }
                else if (lineStr.StartsWith(ELSE, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    if (nestedIfs == 0)
                    {
                        return i;
                    }
                }
            }
            throw new Exception("EndIf missing");

        }

        /// <summary>
        /// Makes if branches skippable by inserting lines labelled with the current if depth: "GOTO
        /// jmIFn" before each elseif and else, so a branch that ran jumps out, and "JUMPMARK jmIFn"
        /// before each endif as the target. The extra i++ steps over the original line after an
        /// insert so it is not handled twice. Example: if a / x / else / y / endif at depth 1
        /// becomes if a / x / GOTO jmIF1 / else / y / JUMPMARK jmIF1 / endif. Sibling ifs at one
        /// depth reuse a label, and FindJumpMark takes the first matching mark from the GOTO
        /// onward.
        /// </summary>
        private static string[] AddIfJumpMarks(string[] inStr)
        {
            int level = 0;
            List<string> outList = new List<string>(inStr);

            for (int i = 0; i < outList.Count; i++)
            {
                string currStr = outList[i].Trim().ToLower();
                if (currStr.StartsWith(IF, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    level++;
                }
                else if (currStr.StartsWith(ELSEIF, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    outList.Insert(i, "GOTO jmIF" + level);
                    i++;
                }
                else if (currStr.StartsWith(ELSE, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    outList.Insert(i, "GOTO jmIF" + level);
                    i++;
                }
                else if (currStr.StartsWith(ENDIF, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    outList.Insert(i, "JUMPMARK jmIF" + level);
                    level--;
                    i++;
                }

            }
            return outList.ToArray();
        }

        /// <summary>
        /// Returns the index of the loop line that closes the while at currLineNum, counting nested
        /// while lines and their loop lines. Used both for a false while condition and for break;
        /// Exec_Script then steps to the line after that loop. Throws when no closing loop follows.
        /// </summary>
        private static int FindEndOfWhile(string[] inStr, int currLineNum)
        {
            int nestedWhiles = 0;
            string lineStr;
            for (int i = (currLineNum + 1); i < inStr.Length; i++)
            { 
                lineStr = inStr[i].Trim().ToLower();
                if (lineStr.StartsWith(WHILE, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    nestedWhiles++;
                }
                else if (lineStr.StartsWith(LOOP, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    if (nestedWhiles == 0)
                    {
                        return i; 
                    }
                    else
                    {
                        nestedWhiles--;
                    }
                }
            }
            throw new Exception("Loop missing");
        }

        /// <summary>
        /// Walks backward from the line before currLineNum to the while that opens the enclosing
        /// loop, counting each loop line passed so that whole nested loops are skipped. Any
        /// exception raised here is reported by the catch in Exec_Script.
        /// </summary>
        private static int FindBeginningOfWhile(string[] inStr, int currLineNum)
        {
            int nestedWhiles = 0;
            string lineStr;
            for (int i = (currLineNum - 1); i < inStr.Length; i--)
            {
                lineStr = inStr[i].Trim().ToLower();
                if (lineStr.StartsWith(LOOP, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    nestedWhiles++;
                }
                else if (lineStr.StartsWith(WHILE, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    if (nestedWhiles == 0)
                    {
                        return i;
                    }
                    else
                    {
                        nestedWhiles--;
                    }
                }
            }
            throw new Exception("Loop missing");
        }

        /// <summary>
        /// Returns the first line, starting one before currLineNum and moving forward, whose text
        /// after "jumpmark" begins with the label, compared without case. Exec_Script continues
        /// from there, so its i++ lands on the line after the mark, which is the endif.
        /// </summary>
        private static int FindJumpMark(string[] inStr, int currLineNum, string jumpMark)
        {
            for (int i = (currLineNum - 1); i < inStr.Length; i++)
            {
                string lineStr = inStr[i].Trim().ToLower();
                if (lineStr.StartsWith("jumpMark", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    lineStr = lineStr.Substring("jumpmark".Length).Trim();
                    if (lineStr.StartsWith(jumpMark, System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            throw new Exception("Jump mark missing");
        }

        private static Boolean StrEqualsTrue (string inStr)
        {
            // Only these exact strings count as false, and they match what formatOutput gives for
            // zero in the Decimal, Binary, Octal, Hex and Exponential formats ("0", "0b00000000",
            // "0o0", "0x00", "0E+0"). Every other result string counts as true, including "-0".
            if (inStr == "0" || inStr == "0b00000000" || inStr == "0o0" || inStr == "0x00" || inStr == "0E+0" || inStr == "false")
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Runs script lines in order and returns their inputs, results and messages. The index i
        /// is the program counter: GOTO lines set it to a jump mark, and false if and elseif
        /// conditions move it to the next branch. While, break, continue and loop move it to the
        /// matching while or loop line, often one before the line wanted because the for loop adds
        /// one. A failed refinement, a missing jump mark or endif, an invalid if condition or a
        /// user stop end the run; errors of single expressions are listed and the run goes on.
        /// </summary>
        public static List<OutputElement> Exec_Script(string[] inStr)
        {
            DateTime startTime = DateTime.Now;
            DateTime stopTime;
            // Seconds between endless-loop prompts, measured as wall time since the start or since
            // the last prompt answered No.
            double endlessLoopTreshhold_s = 5;

            List<OutputElement> outList = new List<OutputElement>();

            // Done once before the loop, so every index found below refers to the array with the
            // inserted GOTO and JUMPMARK lines.
            inStr = AddIfJumpMarks(inStr);

            for (int i = 0; i <= inStr.GetUpperBound(0); i++)
            {
                string currStr = inStr[i].Trim();
                try
                {
                    // Refining also cuts comments and checks brackets; an unbalanced line stops
                    // the whole script here.
                    currStr = Refine_Calc_String(currStr).Trim();
                }
                catch (Exception e)
                {
                    outList.Add(new OutputElement(OutputElement.OutputType.Error, e.Message));
                    break;
                }

                // Any refined line starting with goto is a jump, whether it was inserted or
                // written in the script; continue skips the time check, and the i++ lands after
                // the mark.
                if (currStr.StartsWith("goto", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    string jumpMark = currStr.Substring("goto".Length).Trim();
                    try
                    {
                        i = FindJumpMark(inStr, i, jumpMark);
                    }
                    catch (Exception)
                    {

                        outList.Add(new OutputElement(OutputElement.OutputType.Error, "Jumpmark missing: " + jumpMark));
                        break;
                    }
                    continue;
                }
                else if (currStr.StartsWith("jumpmark", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    // Jump marks only serve as targets and produce no output.
                    continue;
                }
                else
                {
                    // Classified from the raw line, while each condition below is cut from the
                    // refined text after its keyword, e.g. "if x>3" evaluates " x>3", which
                    // Calc_Main trims.
                    CtrlStructType ctrlType = CheckForCtrlStruct(inStr[i]);

                    if (ctrlType == CtrlStructType.IF)
                    {
                        OutputElement conditionResult;

                        // A condition that fails to evaluate is recorded and execution continues
                        // into the branch. A true result needs no jump, since the GOTO inserted
                        // before the next elseif or else later skips the remaining branches.
                        conditionResult = Calc_Main(currStr.Substring(IF.Length));
                        if (conditionResult.GetOutputType() == OutputElement.OutputType.Error)
                        {
                            outList.Add(conditionResult);
                        }
                        else if (conditionResult.GetOutputType() == OutputElement.OutputType.CalcOutput)
                        {
                            string conditionStr = conditionResult.GetMsg();
                            // StrEqualsTrue treats only formatted zero and "false" as false, so
                            // any other result, e.g. "0.5" or "-1", enters the branch.
                            if (!StrEqualsTrue(conditionStr))
                            {
                                try
                                {
                                    // Minus one because the for loop's i++ then lands on the
                                    // elseif, else or endif line itself, so an elseif is tested.
                                    i = FindNextIfEl(inStr, i) - 1;
                                }
                                catch (Exception)
                                {

                                    outList.Add(new OutputElement(OutputElement.OutputType.Error, "Endif missing"));
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Other result kinds, such as Nothing for an empty condition or a
                            // script message, cannot be judged true or false, so the run stops.
                            outList.Add(new OutputElement(OutputElement.OutputType.Error, "Invalid condition for: " + currStr));
                            break;
                        }
                    }
                    else if (ctrlType == CtrlStructType.ElseIf)
                    {
                        // An elseif is only reached when every earlier branch was false, because a
                        // true branch ends at the inserted GOTO; on a false condition it jumps on
                        // like an if.
                        OutputElement conditionResult;
                        conditionResult = Calc_Main(currStr.Substring(ELSEIF.Length));
                        if (conditionResult.GetOutputType() == OutputElement.OutputType.Error)
                        {
                            outList.Add(conditionResult);
                        }
                        else if (conditionResult.GetOutputType() == OutputElement.OutputType.CalcOutput)
                        {
                            string conditionStr = conditionResult.GetMsg();
                            if (!StrEqualsTrue(conditionStr))
                            {
                                try
                                {
                                    i = FindNextIfEl(inStr,i) - 1;
                                }
                                catch (Exception)
                                {

                                    outList.Add(new OutputElement(OutputElement.OutputType.Error, "Endif missing"));
                                    break;
                                }
                            }
                        }
                    }
                    else if (ctrlType == CtrlStructType.While)
                    {
                        // Re-evaluated each time a loop or continue line sends control back here;
                        // on false, i becomes the loop line so execution resumes after it.
                        OutputElement conditionResult;
                        conditionResult = Calc_Main(currStr.Substring(WHILE.Length));
                        if (conditionResult.GetOutputType() == OutputElement.OutputType.Error)
                        {
                            outList.Add(conditionResult);
                        }
                        else if (conditionResult.GetOutputType() == OutputElement.OutputType.CalcOutput)
                        {
                            string conditionStr = conditionResult.GetMsg();
                            if (!StrEqualsTrue(conditionStr))
                            {
                                try
                                {
                                    i = FindEndOfWhile(inStr,i);
                                }
                                catch (Exception)
                                {
                                    outList.Add(new OutputElement(OutputElement.OutputType.Error, "While without loop"));
                                    // A while without a matching loop is reported and execution
                                    // goes on with the next line.
                                    continue;
                                }
                            }
                        }
                    }
                    else if (ctrlType == CtrlStructType.Break)
                    {
                        try
                        {
                            // Break sends i to the closing loop line, so the loop is left without
                            // testing the condition again.
                            i = FindEndOfWhile(inStr,i);
                        }
                        catch (Exception )
                        {
                            outList.Add(new OutputElement(OutputElement.OutputType.Error, "Break without loop"));
                            continue;
                        }
                    }
                    else if (ctrlType == CtrlStructType.Continue)
                    {
                        try
                        {
                            // Continue and loop both return to one line before the opening while,
                            // so its condition is tested again on the next pass.
                            i = FindBeginningOfWhile(inStr,i) - 1;
                        }
                        catch (Exception)
                        {
                            outList.Add(new OutputElement(OutputElement.OutputType.Error, "Continue without while"));
                            continue;
                        }
                    }
                    else if (ctrlType == CtrlStructType.Loop)
                    {
                        try
                        {
                            i = FindBeginningOfWhile(inStr, i) - 1;
                        }
                        catch (Exception)
                        {
                            outList.Add(new OutputElement(OutputElement.OutputType.Error, "Loop without while"));
                            continue;
                        }
                    }
                    // neither If, nor while constructs
                    else if (ctrlType == CtrlStructType.None)
                    {
                        // Plain lines: a successful result is listed after its input, while an
                        // error is listed as a script message and the run continues. Empty or
                        // comment-only lines also yield an input entry followed by a Nothing
                        // result.
                        OutputElement result = Calc_Main(currStr);

                        if (result.GetOutputType() != OutputElement.OutputType.Error)
                        {
                            outList.Add(new OutputElement(OutputElement.OutputType.CalcInput, currStr));
                            outList.Add(result);
                        }
                        else
                        {
                            outList.Add(new OutputElement(OutputElement.OutputType.ScriptInput, currStr));
                            outList.Add(new OutputElement(OutputElement.OutputType.ScriptMSG, result.GetMsg()));
                        }
                    }

                }
                // Only lines that reach the end of the loop body are timed; goto, jump-mark and
                // some error lines leave early with continue, but each while pass still reaches
                // this check at its loop line.
                stopTime = DateTime.Now;
                if (stopTime.Subtract(startTime) >= TimeSpan.FromSeconds(endlessLoopTreshhold_s))
                {
                    // The modal prompt defaults to No; answering No restarts the timer, so the
                    // question returns after another five seconds.
                    DialogResult askEndCalc = System.Windows.Forms.MessageBox.Show("The calculation time exceeds the threshold for endless loops." + Environment.NewLine + "Do you want to stop this calculation?",
                                                                                    "Endless loop warning",
                                                                                    MessageBoxButtons.YesNo,
                                                                                    MessageBoxIcon.Asterisk,
                                                                                    MessageBoxDefaultButton.Button2);
                    if (askEndCalc == DialogResult.Yes)
                    {
                        outList.Add(new OutputElement(OutputElement.OutputType.Error, "Calculation stopped"));
                        break;
                    }
                    else
                    {
                        startTime = DateTime.Now;
                    }
                }

            }

            return outList;
        }

            

        /// <summary>
        /// Evaluates one expression, script call or assignment and wraps the result or error text
        /// in an OutputElement. The order is: refine, empty check, script call, assignment, then
        /// parsing and evaluation. Every exception becomes an Error element, so callers only need
        /// to inspect the output type. The log is restarted on each call.
        /// </summary>
        public static OutputElement Calc_Main(string InputString)
        {
            string refinedInput;
            List<CalculationElement> list;
            string assignmentMSG;

            CalcEngine.New_Log();
            CalcEngine.Add_Line_Log("Input: " + InputString);
            try
            {
                refinedInput = CalcEngine.Refine_Calc_String(InputString).Trim();
            }
            catch (Exception e)
            {
                return new OutputElement(OutputElement.OutputType.Error, e.Message);
            }
            CalcEngine.Add_Line_Log("Refined input: " + refinedInput);
            // Blank or comment-only input yields a Nothing element, which Exec_Script treats as an
            // invalid if condition.
            if (refinedInput == "")
            {
                return new OutputElement(OutputElement.OutputType.Nothing, "");
            }

            // Check if Script Call
            if (CalcScript.Is_Script_Fct(refinedInput))
            {
                try
                {
                    // The text after "#echo", trimmed, is returned as the message, e.g. "#echo
                    // done" gives "done"; the keyword is matched without case.
                    if (refinedInput.StartsWith("#echo", System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        return new OutputElement(OutputElement.OutputType.ScriptMSG, refinedInput.Substring("#echo".Length).Trim());
                    }

                    // Other script calls return an empty ScriptMSG on success and an Error naming
                    // the input when Execute_Script reports failure.
                    bool success = CalcScript.Execute_Script(refinedInput);
                    if (success)
                    {
                        return new OutputElement(OutputElement.OutputType.ScriptMSG, "");
                    }
                    else
                    {
                        return new OutputElement (OutputElement.OutputType.Error, "Script execution failed: " + refinedInput);
                    }
                }
                catch (Exception e)
                {
                    return new OutputElement(OutputElement.OutputType.Error, e.Message);
                }
            }
            else
            {

                try
                {
                    // Check if Assignment
                    assignmentMSG = Do_Assignment(refinedInput);
                    // Do_Assignment returns an empty string when the input is not an assignment,
                    // so any other text is the confirmation of a stored variable or function.
                    if (assignmentMSG != "")
                    {
                        return new OutputElement(OutputElement.OutputType.CalcOutput, assignmentMSG);
                    }

                    list = Str_To_CalcElement_List(refinedInput);
                    CalcEngine.Add_Line_Log("Calculation Elements: " + CalcEngine.Element_List_To_String(list));

                    // Unary signs are folded before multiplication signs are added; a sign in
                    // front of a deeper bracket group, as in "2^-(3)", is not folded here and is
                    // rewritten by Add_Multiplication_Signs.
                    Assign_Unary_Sign(list);
                    CalcEngine.Add_Line_Log("Assigned unary minus: " + CalcEngine.Element_List_To_String(list));

                    CalcEngine.Add_Multiplication_Signs(list); //added to allow inputs like (2)(3)
                    CalcEngine.Add_Line_Log("Added multiplication signs: " + CalcEngine.Element_List_To_String(list));

                    CalcEngine.Add_Line_Log("Calc Types: " + CalcEngine.Element_List_Type_To_String(list));

                    CalculationElement result = CalcEngine.Calc_Recursion(list);
                    double resultDouble = result.GetValue();
                    // ans is set before formatting, so it keeps the full double even when the text
                    // is rounded or formatting throws.
                    CalcVariables.Set_Var("ans", resultDouble);
                    string returnStr = formatOutput(resultDouble);

                    return new OutputElement(OutputElement.OutputType.CalcOutput, returnStr);
                }
                catch (Exception e)
                {
                    return new OutputElement(OutputElement.OutputType.Error, e.Message);
                }
            }
        }

        /// <summary>
        /// Turns a result into text for the current output format and decimal sign. These texts are
        /// parsed back by Do_Assignment and tested by StrEqualsTrue, so their shapes matter.
        /// </summary>
        private static string formatOutput(double toFormat)
        {
            string outFormat = Copy_N_Times("#", CalcEngine.numRoundDecimals);
            string outStr;
            if (outputFormat == OutputFormat.Exponential)
            {
                // With 10 decimals the pattern is "0.##########E+0": 12345 gives "1.2345E+4" and
                // zero gives "0E+0".
                outFormat = "0." + outFormat + "E+0";
                outStr = toFormat.ToString(outFormat, CalcEngine.Get_Decimal_Sign().NumberFormat);
            }
            else if (outputFormat == OutputFormat.Decimal)
            {
                //only digit placeholders: meaning trailing zeros are not added
                //use the "0" placeholder instead of "#" if trailing zeros are desired
                outFormat = "#,##0." + outFormat;
                // With 10 decimals the pattern is "#,##0.##########", so 1234.5 becomes "1,234.5"
                // with a point sign or "1.234,5" with a comma sign.
                outStr = toFormat.ToString(outFormat, CalcEngine.Get_Decimal_Sign().NumberFormat);
            }
            else if (outputFormat == OutputFormat.Binary)
            {
                // Math.Round rounds halves to even, so 2.5 becomes 2; values outside the Int32
                // range make Convert.ToInt32 throw, which Calc_Main reports as an error. Example:
                // 5 gives "101", padded to "00000101" and shown as "0b00000101"; a negative value
                // yields its 32-digit two's complement.
                Int32 temp = Convert.ToInt32(Math.Round(toFormat));
                outStr = Convert.ToString(temp, 2);
                while (outStr.Length % 8 != 0)
                    outStr = "0" + outStr;
                outStr = "0b" + outStr;
            }
            else if (outputFormat == OutputFormat.Octal)
            {
                Int32 temp = Convert.ToInt32(Math.Round(toFormat));
                // Example: 8 gives "0o10"; negative values come out as the octal digits of their
                // 32-bit two's complement.
                outStr = Convert.ToString(temp, 8);
                outStr = "0o" + outStr;
            }
            else if (outputFormat == OutputFormat.Hexadecimal)
            {
                Int32 temp = Convert.ToInt32(Math.Round(toFormat));
                // Digits are upper-cased and padded to an even count: 10 gives "A", then "0A" and
                // "0x0A"; zero gives "0x00".
                outStr = Convert.ToString(temp, 16).ToUpper();
                if (outStr.Length % 2 != 0)
                {
                    outStr = "0" + outStr;
                }
                outStr = "0x" + outStr;
            }
            else
            {
                throw new Exception("Invalid output format");
            }
            return outStr;
        }

        /// <summary>
        /// Splits refined input into elements by repeatedly asking CalcObjectInfo.Get_Object for
        /// the object at the front of the remaining text. Brackets are not stored; they only raise
        /// or lower the depth recorded in each following element's NestedLevel. Example: "2*(3+4)"
        /// gives 2 and * at depth 0, then 3, + and 4 at depth 1. Unknown text raises an exception
        /// naming the rest of the input.
        /// </summary>
        public static List<CalculationElement> Str_To_CalcElement_List(string InputStr)
        {
            string tempStr;
            List<CalculationElement> list = new List<CalculationElement>();
            int nestedLevel = 0;

            tempStr = InputStr;
            while (tempStr != "")
            {
                CalcObjectInfo.objectInfo temp = CalcObjectInfo.Get_Object(tempStr, 0);
                if (temp.type == CalcObjectInfo.State.NotFound)
                {
                    throw new Exception("Unknown element at: " + tempStr);
                }

                if (temp.type == CalcObjectInfo.State.OpenBracket)
                {
                    nestedLevel++;
                    // Brackets are taken as one character; Refine_Calc_String has already turned
                    // {, }, [ and ] into round brackets.
                    tempStr = tempStr.Substring(1).TrimStart();
                }
                else if (temp.type == CalcObjectInfo.State.CloseBracket)
                {
                    nestedLevel--;
                    tempStr = tempStr.Substring(1).TrimStart();
                }
                else
                {
                    CalculationElement el = CalcObjectInfo.ObjectInfo_To_CalcElement(temp);
                    el.NestedLevel = nestedLevel;
                    list.Add(el);
                    // Cutting by the object's text length and trimming leading spaces keeps the
                    // front of tempStr at the next object, which the loop needs to reach the empty
                    // string.
                    tempStr = tempStr.Substring(temp.objectStr.Length).TrimStart();
                }
            }

            return list;
        }

        /// <summary>
        /// Same splitting as Str_To_CalcElement_List, but text matching the parameter name becomes
        /// a Parameter element with value 0, for use with function bodies.
        /// </summary>
        public static List<CalculationElement> Str_To_FctExpression_List(string InputStr, string param)
        {
            string tempStr;
            List<CalculationElement> list = new List<CalculationElement>();
            int nestedLevel = 0;

            // Setting a variable named after the parameter lets Get_Object recognise that name as
            // an object.
            CalcVariables.Set_Var(param, 0.0); // added dirty trick to make calc engine recognize function parameter as variable

            tempStr = InputStr;
            while (tempStr != "")
            {
                CalcObjectInfo.objectInfo temp = CalcObjectInfo.Get_Object(tempStr, 0);

                // A name counts as the parameter either when Get_Object finds nothing but the text
                // starts with it, or when the found object's text equals it; it is then cut off by
                // the parameter's own length.
                if ((temp.type == CalcObjectInfo.State.NotFound && tempStr.StartsWith(param)) || temp.objectStr == param) // Check if current object is function parameter
                {
                 list.Add(new CalculationElement(CalculationElement.ElementType.Parameter, 0, nestedLevel));
                 tempStr = tempStr.Substring(param.Length).TrimStart();
                    continue;
                }
                
                // operations as for normal calculation
                if (temp.type == CalcObjectInfo.State.NotFound)
                {
                    throw new Exception("Unknown element at: " + tempStr);
                }

                if (temp.type == CalcObjectInfo.State.OpenBracket)
                {
                    nestedLevel++;
                    tempStr = tempStr.Substring(1).TrimStart();
                }
                else if (temp.type == CalcObjectInfo.State.CloseBracket)
                {
                    nestedLevel--;
                    tempStr = tempStr.Substring(1).TrimStart();
                }
                else
                {
                    CalculationElement el = CalcObjectInfo.ObjectInfo_To_CalcElement(temp);
                    el.NestedLevel = nestedLevel;
                    list.Add(el);
                    tempStr = tempStr.Substring(temp.objectStr.Length).TrimStart();
                }
            }
            return list;
        }

        /// <summary>
        /// Inserts implicit multiplication operators. A Number or Variable followed by a Number,
        /// Variable, Function or Parameter gets a * between them at the smaller of their two
        /// depths, so "2(3)" (2 at depth 0, 3 at depth 1) becomes 2 * 3 with * at depth 0 and the
        /// bracket group intact. After an insert, continue moves i onto the new operator, which
        /// never matches the first rule.
        /// </summary>
        public static void Add_Multiplication_Signs(List<CalculationElement> objects)
        {
            for (int i = 0; i < (objects.Count - 1); i++)
            {
                if ((objects[i].Type == CalculationElement.ElementType.Number ||
                    objects[i].Type == CalculationElement.ElementType.Variable)
                    &&
                    (objects[i + 1].Type == CalculationElement.ElementType.Number || 
                    objects[i + 1].Type == CalculationElement.ElementType.Variable ||
                    objects[i + 1].Type == CalculationElement.ElementType.Function || 
                    objects[i + 1].Type == CalculationElement.ElementType.Parameter))
                {
                    int nestLvl;
                    if (objects[i].NestedLevel <= objects[i+1].NestedLevel)
                    {
                        nestLvl = objects[i].NestedLevel;
                    } else
                    {
                        nestLvl = objects[i + 1].NestedLevel;
                    }
                    CalculationElement temp = new CalculationElement(CalculationElement.ElementType.Operator, (int)CalcOperators.opIndex.mult, nestLvl);
                    objects.Insert(i + 1, temp);
                    continue;
                }
                // Handles a power operator followed by + or - and a bracketed operand. It
                // replaces "sign (group)" with "±1 * (group)", and the group is pushed one level
                // deeper.
                if (i < (objects.Count - 2) &&
                    objects[i].Type == CalculationElement.ElementType.Operator && objects[i].Index == (int)CalcOperators.opIndex.pow &&
                    ((objects[i + 1].Type == CalculationElement.ElementType.Operator && objects[i + 1].Index == (int)CalcOperators.opIndex.minus) ||
                     (objects[i + 1].Type == CalculationElement.ElementType.Operator && objects[i + 1].Index == (int)CalcOperators.opIndex.plus)) &&
                     ((objects[i + 2].Type == CalculationElement.ElementType.Number||
                       objects[i + 2].Type == CalculationElement.ElementType.Variable||
                       objects[i + 2].Type == CalculationElement.ElementType.Function||
                       objects[i + 2].Type == CalculationElement.ElementType.Parameter)))
                {
                    // Example: "2^-(3)" is 2, ^, - at depth 0 and 3 at depth 1. The sign and group
                    // are pushed one level down (depths 1 and 2), then -1 and * are inserted at
                    // depth 1 and the sign removed, leaving 2 ^ (-1 * (3)), so the exponent is
                    // negated as one unit.
                    if (objects[i + 1].NestedLevel < objects[i + 2].NestedLevel)
                    {
                        int temp = objects[i + 2].NestedLevel;
                        int endNestIndex = i + 2;
                        // Finds the first index after the group whose depth is below the group's
                        // start depth, or the list end.
                        while (objects[endNestIndex].NestedLevel >= temp)
                        {
                            endNestIndex++;
                            if (endNestIndex == objects.Count)
                                break;
                        }

                        for (int j = i+1; j < endNestIndex; j++)
                        {
                            objects[j] = new CalculationElement(objects[j], objects[j].NestedLevel + 1);
                        }
                        double addSubIndex = 1.0;
                        if (objects[i + 1].Index == (int)CalcOperators.opIndex.minus)
                            addSubIndex = -1.0;

                        CalculationElement el = new CalculationElement(addSubIndex, objects[i + 1].NestedLevel);
                        objects.Insert(i + 2, el);

                        el = new CalculationElement(CalculationElement.ElementType.Operator, (int)CalcOperators.opIndex.mult, objects[i+1].NestedLevel);
                        objects.Insert(i + 3, el);

                        objects.RemoveAt(i + 1);
                    }
                }

            }
        }
        // assigns unary "-" to following value in the list and removes it
        public static void Assign_Unary_Sign(List<CalculationElement> list)
        {

            // A leading sign is folded only when it shares a depth with the element after it:
            // "-3+2" becomes -3 + 2 by negating the 3, and a leading plus is dropped. Any other
            // leading operator is an error.
            if (list.Count > 1 && list[0].NestedLevel == list[1].NestedLevel )
            {
                if (list[0].Type == CalculationElement.ElementType.Operator)
                {
                    if (list[0].Index == (int)CalcOperators.opIndex.minus) { list[1] = list[1].Negate(); list.RemoveAt(0); }
                    else if (list[0].Index == (int)CalcOperators.opIndex.plus) { list.RemoveAt(0); }
                    else throw new Exception("2 operators in a row.");
                }
            }

            // Starts at 0, so a sign after a function at the start, as in "abs(-3)", is folded too.
            // It needs two elements after i, and since removals shorten the list the bound is
            // re-read each pass.
            for (int i = 0; i < (list.Count-2); i++)
            {
                // Only fires when the sign and its operand share a depth: "2*-3" becomes 2 * -3,
                // while in "2*-(3)" the sign is left because the 3 sits one level deeper.
                if (list[i + 1].NestedLevel == list[i + 2].NestedLevel)
                {

                    if (list[i].Type == CalculationElement.ElementType.Operator)
                    {
                        if (list[i + 1].Type == CalculationElement.ElementType.Operator)
                        {
                            if (list[i + 1].Index == (int)CalcOperators.opIndex.minus)
                            { // unary "-"
                                if (list[i + 2].Type == CalculationElement.ElementType.Operator || list[i + 2].Type == CalculationElement.ElementType.Invalid) { throw new Exception("Unary sign before invalid operand"); }
                                list[i + 2] = list[i + 2].Negate();
                                list.RemoveAt(i + 1);
                            }
                            else if (list[i + 1].Index == (int)CalcOperators.opIndex.plus)
                            {
                                list.RemoveAt(i + 1);
                            }
                            else throw new Exception("2 operators on after the other.");
                        }
                    }
                    // After a function, a plus or minus at the front of its argument is folded the
                    // same way; other operators there are left alone.
                    if (list[i].Type == CalculationElement.ElementType.Function)
                    {
                        if (list[i + 1].Type == CalculationElement.ElementType.Operator)
                        {
                            
                                if (list[i + 1].Index == (int)CalcOperators.opIndex.minus)
                                { // unary "-"
                                    if (list[i + 2].Type == CalculationElement.ElementType.Operator || list[i + 2].Type == CalculationElement.ElementType.Invalid) { throw new Exception("Unary sign before invalid operand"); }
                                    list[i + 2] = list[i + 2].Negate();
                                    list.RemoveAt(i + 1);
                                }
                                else if (list[i + 1].Index == (int)CalcOperators.opIndex.plus)
                                {
                                    list.RemoveAt(i + 1);
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reduces a flat element list by applying the highest-order operator from CalcOperators
        /// each round. The scan keeps only strictly higher orders, so among equal orders the
        /// leftmost wins, giving left-to-right evaluation: "8-3-2" computes 8-3=5, then 5-2=3. The
        /// result replaces the left operand, and the operator and right operand are removed,
        /// shrinking the list by two.
        /// </summary>
        public static void Calc_Operations(List<CalculationElement> list)
        {
            // Stops at two or fewer elements; a leftover pair is rejected by Calc_Element_List.
            while (list.Count > 2)
            {
                int maxOperatorOrder = -1;
                int maxOperatorIndex = -1;

                for (int i = 1; i < list.Count; i++)
                {
                    if (list[i].Type == CalculationElement.ElementType.Operator)
                    {
                        int currOpOrder = CalcOperators.Get_Operator_Order_Value(list[i]);
                        if (currOpOrder > maxOperatorOrder)
                        {
                            maxOperatorOrder = currOpOrder;
                            maxOperatorIndex = i;
                        }
                    }
                }

                // When no operator exists among three or more elements the index stays -1 and
                // "Operand missing" is raised.
                if (maxOperatorIndex < 1 || maxOperatorIndex >= list.Count)
                {
                    throw new Exception("Operand missing");
                }

                try
                {
                    // An operator in last place has no right operand, so the indexer throws; like
                    // any error here it is rethrown as a plain Exception carrying only the
                    // message.
                    list[maxOperatorIndex - 1] = CalcOperators.Simple_Calculation(list[maxOperatorIndex - 1], list[maxOperatorIndex], list[maxOperatorIndex + 1]);
                }

                catch (Exception e)
                {
                    throw new Exception(e.Message);
                }

                // Both removals use the same index because the first one shifts the right operand
                // into that slot.
                list.RemoveAt(maxOperatorIndex);
                list.RemoveAt(maxOperatorIndex);

                CalcEngine.Add_Line_Log("Calculated Operator: " + CalcEngine.Element_List_To_String(list));
            }
        }

        /// <summary>
        /// Solves bracket groups from the inside out until one element is left. Each pass finds the
        /// leftmost group at the greatest depth, evaluates it with Calc_Element_List, and puts the
        /// single result back with its depth lowered by one. Example: 2 and * at depth 0, then 3, +
        /// and 4 at depth 1: the first pass solves 3+4 to 7 at depth 0, and the second solves 2*7
        /// to 14.
        /// </summary>
        public static CalculationElement Calc_Recursion(List<CalculationElement> list)
        {
            List<CalculationElement> calcList = new List<CalculationElement>(); //create pseudo list to use functions like Calc_Operations

            while (list.Count > 1)
            {
                CalculationElement tempCalcElem;
                int tempNestedLevel = -1;
                int maxNestLvl = -1;
                int maxNestLvlStart = -1;
                int maxNestLvlLength = -1;
                // True while the current deepest group is still open; once set false the group's
                // length is fixed, and later groups at the same depth are ignored unless a deeper
                // one appears.
                bool maxNestClosed = false;

                calcList.Clear();

                // Example: (1+2)*(3+4) has depths 1,1,1,0,1,1,1; the start is 0, the drop to depth
                // 0 at index 3 fixes length 3, and the second group waits for the next pass.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].NestedLevel > tempNestedLevel)
                    {
                        tempNestedLevel = list[i].NestedLevel;
                        if (tempNestedLevel > maxNestLvl)
                        {
                            maxNestLvlStart = i;
                            maxNestLvl = tempNestedLevel;
                            maxNestClosed = true;
                        }
                    }
                    else if (list[i].NestedLevel < tempNestedLevel)
                    {
                        tempNestedLevel = list[i].NestedLevel;
                        if (tempNestedLevel < maxNestLvl)
                        {
                            if (maxNestClosed == true)
                            {
                                maxNestLvlLength = i - maxNestLvlStart;
                                maxNestClosed = false;
                            }
                            
                        }
                    }
                }


                if (maxNestLvlStart == -1)
                {
                    maxNestLvlStart = 0;
                    maxNestLvlLength = list.Count;
                }

                // A group still open at the end of the list runs to the last element, e.g. the
                // whole list when all elements share one depth.
                if (maxNestLvlLength == -1 || maxNestClosed)
                {
                    maxNestLvlLength = list.Count - (maxNestLvlStart);
                }


                CalcEngine.Add_Line_Log(Environment.NewLine + "Solve bracket:");

                calcList.AddRange(list.GetRange(maxNestLvlStart, maxNestLvlLength));
               
                // A group with one element, as in "(3)+1", comes back unchanged and only loses a
                // level.
                tempCalcElem = Calc_Element_List(calcList);

                list.RemoveRange(maxNestLvlStart, maxNestLvlLength);
                tempCalcElem.NestedLevel = tempCalcElem.NestedLevel - 1;
                list.Insert(maxNestLvlStart, tempCalcElem);

                if (maxNestLvlStart > 0)
                {
                    if (list[(maxNestLvlStart -1)].Type == CalculationElement.ElementType.Variable || list[(maxNestLvlStart - 1)].Type == CalculationElement.ElementType.Parameter || list[(maxNestLvlStart - 1)].Type == CalculationElement.ElementType.Number)
                    {
                        list.Insert(maxNestLvlStart-1, new CalculationElement(CalculationElement.ElementType.Operator, (int)CalcOperators.opIndex.mult, list[maxNestLvlStart - 1].NestedLevel));
                    }
                }
                if ((list.Count - maxNestLvlStart) > 1)
                {
                    if (list[(maxNestLvlStart + 1)].Type == CalculationElement.ElementType.Variable || list[(maxNestLvlStart + 1)].Type == CalculationElement.ElementType.Parameter || list[(maxNestLvlStart + 1)].Type == CalculationElement.ElementType.Number)
                    {
                        list.Insert(maxNestLvlStart - 1, new CalculationElement(CalculationElement.ElementType.Operator, (int)CalcOperators.opIndex.mult, list[maxNestLvlStart + 1].NestedLevel));
                    }
                }
                CalcEngine.Add_Line_Log("Solve bracket finished" + Environment.NewLine);
                CalcEngine.Add_Line_Log("Solved Bracket: " + CalcEngine.Element_List_To_String(list));
            }

            // Interprete_Variable runs only on the final element, after every group is solved.
            list[0] = list[0].Interprete_Variable();
            return list[0];
        }

        /// <summary>
        /// Normalises raw input before it is split: cuts the comment, trims spaces, checks
        /// brackets, rewrites shorthand symbols, unifies bracket kinds, turns true and false into 1
        /// and 0, and converts 0x, 0o and 0b literals to decimal. An empty result returns before
        /// the bracket check.
        /// </summary>
        public static string Refine_Calc_String(String InputString)
        {
            string tempInput;
            int comm = 0;

            tempInput = InputString;
            
            // Only the first comment sign is examined: at the start it empties the line, after the
            // escape character it is kept along with the rest of the line, otherwise the line is
            // cut there. The escape character itself stays in the text.
            comm = tempInput.IndexOf(CalcGlobals.COMMENT);
            if (comm > 0)
            {
                if (tempInput[comm - 1] != CalcGlobals.ESCAPE_CHAR)
                {
                    tempInput = tempInput.Remove(comm); 
                }
            }
            else if (comm == 0)
            {
                tempInput = tempInput.Remove(comm);
            }
            // Only spaces are trimmed here; Calc_Main and Exec_Script trim other white space from
            // the result.
            tempInput = tempInput.Trim(new char[] { ' ' });

            if (tempInput.Equals(""))
            { return ""; }

            // Checks the text after the comment was cut off, so brackets inside the comment text
            // do not count.
            if (!CalcObjectInfo.All_Brackets_Closed(tempInput))
            {
                throw new Exception("Bracket not closed");
            }

            // Replace substitutions
            tempInput = tempInput.Replace("²", "^2");
            tempInput = tempInput.Replace("³", "^3");
            // Fractions use the current decimal sign so the number parses under that culture: "½"
            // becomes "0.5" or "0,5".
            tempInput = tempInput.Replace("¼", "0" + CalcEngine.Get_Decimal_Sign().NumberFormat.NumberDecimalSeparator + "25");
            tempInput = tempInput.Replace("½", "0" + CalcEngine.Get_Decimal_Sign().NumberFormat.NumberDecimalSeparator + "5");
            tempInput = tempInput.Replace("¾", "0" + CalcEngine.Get_Decimal_Sign().NumberFormat.NumberDecimalSeparator + "75");
            // "50%" becomes "50/100" and "3‰" becomes "3/1000", turning both into divisions.
            tempInput = tempInput.Replace("%", "/100");
            tempInput = tempInput.Replace("‰", "/1000");

            // Wrote character representing brackets to brackets
            tempInput = tempInput.Replace("{", "(");
            tempInput = tempInput.Replace("[", "(");
            tempInput = tempInput.Replace("}", ")");
            tempInput = tempInput.Replace("]", ")");

            // Replace true & false with 1 & 0
            int truePos;
            // Each pass replaces one "true" (matched without case) by 1, and only when none is
            // left one "false" by 0, until neither remains: "True & false" becomes "1 & false",
            // then "1 & 0".
            while (true)
            {
                truePos = tempInput.IndexOf("true", System.StringComparison.CurrentCultureIgnoreCase);
                if (truePos > -1)
                {
                    tempInput = tempInput.Remove(truePos, "true".Length);
                    tempInput = tempInput.Insert(truePos, "1");
                }
                else
                {
                    truePos = tempInput.IndexOf("false", System.StringComparison.CurrentCultureIgnoreCase);
                    if (truePos > -1)
                    {
                        tempInput = tempInput.Remove(truePos, "false".Length);
                        tempInput = tempInput.Insert(truePos, "0");
                    }
                    else if (truePos == -1) // no true, no false
                    {
                        break;
                    }
                }
            }

            // Runs after the substitutions, so its decimal output is what the element splitter
            // receives.
            tempInput = Convert_BinOctHexToDec(tempInput);

            return tempInput;
        }

        /// <summary>
        /// Replaces each 0x, 0o and 0b literal (prefix matched without case) with its decimal
        /// value. Each pass looks for the next hex, octal and binary prefix from its own search
        /// position; after a replacement the string has changed, so that search restarts at 0. A
        /// prefix with no valid digit after it is skipped by moving its position one past it. The
        /// loop ends when all three searches find nothing. Example: "0xFF+0b101" becomes
        /// "255+0b101", then "255+5".
        /// </summary>
        public static string Convert_BinOctHexToDec(string inStr)
        {
            int hexStrPos = 0;
            int octStrPos = 0;
            int binStrPos = 0;

            while (true)
            {
                int hexsubStrStartPos;
                if (hexStrPos < inStr.Length)
                {
                    hexsubStrStartPos = inStr.IndexOf("0x", hexStrPos, StringComparison.CurrentCultureIgnoreCase);
                }
                else
                {
                    hexsubStrStartPos = -1;
                }

                if (hexsubStrStartPos > -1)  // hexadecimal input
                {
                    int end = hexsubStrStartPos + 2;
                    for (; end < inStr.Length; end++)
                    {
                        if ((inStr[end] < '0' || inStr[end] > '9') &&
                            (inStr[end] < 'a' || inStr[end] > 'f') &&
                            (inStr[end] < 'A' || inStr[end] > 'F'))
                        {
                            break;
                        }
                    }

                    // Hex is tried first and its digits include b, so "0x0b1" is read as hex 0B1 =
                    // 177 and never as binary.
                    if (end > hexsubStrStartPos + 2) // hex number found
                    {
                        string hexStr = inStr.Substring(hexsubStrStartPos + 2,
                                                       (end - hexsubStrStartPos - 2));
                        // Convert.ToInt32 with base 16 takes up to eight digits as a 32-bit
                        // pattern, so "0xFFFFFFFF" becomes -1; more digits throw an
                        // OverflowException.
                        Int32 dec = Convert.ToInt32(hexStr, 16);

                        inStr = inStr.Substring(0, hexsubStrStartPos) +
                                dec.ToString() +
                                inStr.Substring(end);
                        hexStrPos = 0;
                        continue;
                    }
                    else
                    {
                        hexStrPos = hexsubStrStartPos + 1;
                    }
                }

                int octsubStrStartPos;
                if (octStrPos < inStr.Length)
                {
                    octsubStrStartPos = inStr.IndexOf("0o", octStrPos, StringComparison.CurrentCultureIgnoreCase);
                }
                else
                {
                    octsubStrStartPos = -1;
                }

                if (octsubStrStartPos > -1)  // octal input
                {
                    int end = (octsubStrStartPos + 2);
                    for (; end < inStr.Length; end++)
                    {
                        if (inStr[end] < '0' || inStr[end] > '7')
                        {
                            break;
                        }
                    }

                    if (end > (octsubStrStartPos + 2)) // octal number found
                    {
                        string octStr = inStr.Substring(octsubStrStartPos + 2,
                                                       (end - octsubStrStartPos - 2));
                        Int32 dec = Convert.ToInt32(octStr, 8);

                        inStr = inStr.Substring(0, octsubStrStartPos) +
                                dec.ToString() +
                                inStr.Substring(end);

                        octStrPos = 0;
                        continue;
                    }
                    else
                    {
                        octStrPos = octsubStrStartPos + 1;
                    }
                }

                int binsubStrStartPos;
                if (binStrPos < inStr.Length)
                {
                    binsubStrStartPos = inStr.IndexOf("0b", binStrPos, StringComparison.CurrentCultureIgnoreCase);
                }
                else
                {
                    binsubStrStartPos = -1;
                }

                if (binsubStrStartPos > -1)  // binary input
                {
                    int end = binsubStrStartPos + 2;
                    for (; end < inStr.Length; end++)
                    {
                        if (inStr[end] != '0' && inStr[end] != '1')
                        {
                            break;
                        }
                    }

                    if (end > binsubStrStartPos + 2) // binary number found
                    {
                        string binStr = inStr.Substring(binsubStrStartPos + 2,
                                                       end - binsubStrStartPos - 2);

                        // Up to 32 digits are read as a 32-bit pattern, so the 32-digit text
                        // formatOutput gives for a negative value converts back to that value.
                        Int32 dec = Convert.ToInt32(binStr, 2); // Int16 fails when input is longer than 16 digits due to overflow

                        inStr = inStr.Substring(0, binsubStrStartPos) +
                                dec.ToString() +
                                inStr.Substring(end);

                        binStrPos = 0;
                        continue;
                    }
                    else
                    {
                        binStrPos = binsubStrStartPos + 1;
                    }
                }

                if (binsubStrStartPos == -1 && octsubStrStartPos == -1 && hexsubStrStartPos == -1)
                {
                    break;
                }
            }

            return inStr;
        }

        /// <summary>
        /// Evaluates one bracket-free group: functions first through CalcFunctions.Calc_Functions,
        /// then operators through Calc_Operations. Any result other than exactly one element is a
        /// syntax error, e.g. "2 +", whose two elements Calc_Operations never reduces. Exceptions
        /// from either step are rethrown as plain Exceptions with the same message.
        /// </summary>
        public static CalculationElement Calc_Element_List(List<CalculationElement> list)
        {
            try
            {
                CalcFunctions.Calc_Functions(list);
                CalcEngine.Add_Line_Log("Calculated functions: " + CalcEngine.Element_List_To_String(list));

                CalcEngine.Calc_Operations(list);
                CalcEngine.Add_Line_Log("Calculated operations: " + CalcEngine.Element_List_To_String(list));
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            if (list.Count > 1)
            {
                throw new Exception("Watch the syntax");
            }

            return list[0];
        }

        public static void Set_Angle_Mode(angleModes IAngleMode)
        {
            angleMode = IAngleMode;
        }

        public static angleModes Get_Angle_Mode()
        {
            return CalcEngine.angleMode;
        }

        private static void Default_Culture()
        {
            // A comma sign is chosen only when the machine's current culture uses a comma; any
            // other separator falls back to point.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
            {
                CalcEngine.currCult = CalcEngine.DecimalSign.comma;
            }
            else
            {
                CalcEngine.currCult = CalcEngine.DecimalSign.point; // Make default culture US culture if decimal sign is neither comma nor point.
            }
        }
        public static void Set_Decimal_Sign(DecimalSign dSign)
        {
            CalcEngine.currCult = dSign;
        }

        /// <summary>
        /// Returns the culture whose NumberFormat is used for all formatting and parsing here:
        /// de-DE for a comma sign, en-US otherwise.
        /// </summary>
        public static System.Globalization.CultureInfo Get_Decimal_Sign()
        {
            if (CalcEngine.currCult == DecimalSign.comma)
            {
                return cultures[1];
            }
            else
            {
                return cultures[0];
            }
        }
        // -------------- helper Funtions

        private static string Do_Assignment(string inputStr)
        {
            // Detects and performs an assignment, returning confirmation text, or an empty string
            // when the input is not one. A left side with both brackets defines a function through
            // CalcFunctions.Set_Function, and one without brackets stores a variable. Names may
            // not clash: a function name cannot be an existing variable, and a variable name
            // cannot be an existing function.
            int assignmentPos;
            int currOpPos;
            int bracketPos;

            // Only the first '=' is considered.
            assignmentPos = inputStr.IndexOf('=');
            if (assignmentPos < 0)
            {
                return "";
            }

            // Exclude Scripting comparison signs
            for (int i = 0; i <= CalcOperators.opCompareStr.GetUpperBound(0); i++)
            {
                // An '=' is not an assignment when it lies within or right after the first
                // occurrence of a comparison operator: for a two-character operator at position 4,
                // an '=' at 4, 5 or 6 returns an empty string so the input is evaluated as an
                // expression.
                currOpPos = inputStr.IndexOf(CalcOperators.opCompareStr[i]);
                if (currOpPos > -1)
                {
                    if (assignmentPos >= currOpPos && assignmentPos <= currOpPos + CalcOperators.opCompareStr[i].Length)
                    {
                        return "";
                    }
                }
            }

            // Brackets are searched only left of the '='. Both present means a function definition
            // such as "f(x)=x^2", named by the text before the first '(' ("f"); a ')' before the
            // '(' is an error.
            bracketPos = inputStr.Remove(assignmentPos).IndexOf("(");
            int bracketPos2 = inputStr.Remove(assignmentPos).IndexOf(")");
            if (bracketPos > -1 && bracketPos2 > -1)
            {
                if (bracketPos > bracketPos2)
                {
                    throw new Exception("Wrong bracket order");
                }

                string beforeAssign = inputStr.Substring(0, assignmentPos);
                string afterAssign = inputStr.Substring(assignmentPos + 1);

                string funcName = beforeAssign.Substring(0, beforeAssign.IndexOf('('));
                if (CalcVariables.Get_Var_Index(funcName) > -1)
                {
                    throw new Exception("\"" + funcName + "\" is already used as a variable");
                }

                try
                {
                    return CalcFunctions.Set_Function(beforeAssign, afterAssign);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);
                }

            }
            else
            {
                // A lone bracket on the left side is an error; with none, the whole trimmed left
                // side is the variable name.
                if (bracketPos2 > -1 || bracketPos > -1)
                {
                    throw new Exception("Bracket missing");
                }

                string varName = inputStr.Substring(0, assignmentPos).Trim();
                int fctIndex = CalcFunctions.Get_Fct_Index(varName);
                if (fctIndex > -1)
                {
                    throw new Exception("\"" + varName + "\" is already used as a function");
                }

                bool assignment_fine = false;
                try
                {

                    string calcStr;
                    // Refining the right side lets it use the same shorthand; Calc_Main also
                    // stores its value as "ans", so "x = 2+3" sets both x and ans to 5.
                    calcStr = CalcEngine.Refine_Calc_String(inputStr.Substring(assignmentPos + 1).Trim());
                    double setVar = 0.0;
                    // The right side is evaluated through Calc_Main and parsed back from its
                    // formatted text, with 0x, 0o and 0b results turned into decimal, with the
                    // current decimal sign. The stored value is therefore rounded to the set
                    // number of decimals. Thousands separators are allowed because the Decimal
                    // format inserts them. A right side that gives no number is an invalid
                    // assignment.
                    assignment_fine = Double.TryParse(CalcEngine.Convert_BinOctHexToDec(CalcEngine.Calc_Main(calcStr).GetMsg()),
                                                        System.Globalization.NumberStyles.AllowLeadingWhite |
                                                        System.Globalization.NumberStyles.AllowTrailingWhite |
                                                        System.Globalization.NumberStyles.AllowLeadingSign |
                                                        System.Globalization.NumberStyles.AllowTrailingSign |
                                                        System.Globalization.NumberStyles.AllowDecimalPoint |
                                                        System.Globalization.NumberStyles.AllowThousands |
                                                        System.Globalization.NumberStyles.AllowExponent,
                                                        CalcEngine.Get_Decimal_Sign().NumberFormat, out setVar);
                    // The catch below turns this and every other failure before a successful parse
                    // into "Invalid assignment" with the input; only errors after parsing keep
                    // their own message.
                    if (!assignment_fine) { throw new Exception("No number"); }
                    CalcVariables.Set_Var(varName, setVar);
                    // Returns text such as "x = 5", with the value as CalcVariables.Get_Var gives
                    // it back.
                    return varName + " = " + CalcVariables.Get_Var(varName);
                }
                catch (Exception e)
                {
                    if (assignment_fine) { throw new Exception(e.Message); }
                    else { throw new Exception("Invalid assignment: " + inputStr); }

                }
            }
        }
    }
}
