using System;
using System.Globalization;

namespace CalculationE
{

	/// <summary>
	/// Diese Klasse ermittelt den 'CalculationElement'-typ aus einem ObjectInfo
	/// Ausserdem wird der Klammerlevel zu einem Zeichen ermittelt
	/// </summary>
	static class CalcObjectInfo
	{

		/// <summary>
		/// Analysiert einen ObjectInfo und bestimmt welche Art von Rechenobjekt gemeint ist.
		/// Startet evtl. eine Exception.
		/// </summary>
		/// <param name="oInfo">Zu analysierendes objectInfo-Element</param>
		/// <returns>CalculationElement mit enthaltener Information</returns>
		public static CalculationElement ObjectInfo_To_CalcElement(objectInfo oInfo)
		{
			//Neuen Rechenzeichen-element erzeugen und alles auf Invalid setzen
			CalculationElement output = new CalculationElement(CalculationElement.ElementType.Invalid, -1, -1);
			// oInfo is a struct passed by value, so the trimmed and lower-cased text changes only
			// this local copy and never the caller's value.
			oInfo.objectStr = oInfo.objectStr.Trim();
			//Falls die Eingabe leer ist, wird das Ganze abgebrochen
			if (oInfo.objectStr == "")
				return output;
			
			oInfo.objectStr = oInfo.objectStr.ToLower();

			//Double?
			double doubleNum = 0.0;
			// The number test runs first, so any text that parses as a double, such as "1e5",
			// becomes a Number before the operator, function or variable lookup. The format comes
			// from CalcEngine.Get_Decimal_Sign(), so group and decimal separators follow that
			// culture, not the thread culture.
			if (double.TryParse(oInfo.objectStr,NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite|
                    NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint |
                    NumberStyles.AllowThousands | NumberStyles.AllowExponent, CalcEngine.Get_Decimal_Sign().NumberFormat, out doubleNum))
            {
                output.SetValue(doubleNum);
				output.Type = CalculationElement.ElementType.Number;
				return output;
			}
			
			//Operator?
			int opIndex = CalcOperators.Get_Operator_Index(oInfo.objectStr);
			if (opIndex != -1)
            {
				output.Index = opIndex;
				output.Type = CalculationElement.ElementType.Operator;
				return output;
			}

			//Funktion?
			int fctIndex = CalcFunctions.Get_Fct_Index(oInfo.objectStr);
			if (fctIndex != -1) 
            {
				output.Index = fctIndex;
				output.Type = CalculationElement.ElementType.Function;
				return output;
			}

			//Variable?
			int varIndex = CalcVariables.Get_Var_Index(oInfo.objectStr);
			if (varIndex != -1)
            {
				output.Index = varIndex;
				output.Type = CalculationElement.ElementType.Variable;
				return output;
			}

			//Fehler-exception anstoßen
			throw new Exception("Unknown Object " + oInfo.objectStr);
		}

		/// <summary>
        /// Findet die Klammer-ebene an der übergebenen Stelle im String 
        /// </summary>
		/// <param name="inputStr"></param>
		/// <param name="pos">Stelle an der der Klammerlevel zu bestimmen ist: Muss &gt;= 0 oder &lt;= inputStr.Length sein.</param>
		/// <returns></returns>
		public static int Get_Nested_Level(string inputStr, int pos)
        {

			// Counts only the characters before pos, so a bracket at pos itself is not included.
			// For "(a(b)" and pos 5 the count is 1 + 1 - 1 = 1. The level goes negative if more
			// ")" than "(" come first.
			int curLevel = 0;
			if (pos < 0)
				throw new Exception(string.Format("Pos = {0}; Pos must be >= 0",pos));
			// pos equal to inputStr.Length is allowed and means the level after the whole string.
			if (pos > inputStr.Length)
				throw new Exception(string.Format("Pos = {0}; Pos must be < inputStr.Length [{1}]", pos, inputStr.Length));

			for (int charNr = 0; charNr < pos; charNr++) 
            {
				//An Position pos hat man einen neuen Level erreicht
				if (inputStr.Substring(charNr, 1) == "(")
                    curLevel++;
				else if (inputStr.Substring(charNr, 1) == ")")
                    curLevel--;
			}
			return curLevel;
		}

		/// <summary>
		/// Zähle wie oft ein Zeichen in einem String vorkommt. 
		/// </summary>
		/// <param name="searchStr">Zu durchsuchender String</param>
		/// <param name="lookForThis">Zu suchendes Zeichen</param>
		/// <returns></returns>
		public static int Get_Num_Char_In_Str(string searchStr, char lookForThis)
        {
			int charCount = 0;
			for (int charNr = 0; charNr < searchStr.Length; charNr++) 
            {
				if (searchStr.Substring(charNr, 1) == lookForThis.ToString())
                    charCount++;
			}
			return charCount;
		}
		#region Check States
		
		/// <summary>
		/// Prüft ob alle Klameren-klammern geschlossen sind
		/// </summary>
		/// <param name="inputStr">Geparster String</param>
		/// <returns></returns>
		public static bool All_Brackets_Closed(string inputStr) 
        {
			// Only the counts are compared, not the order, so ")(" also counts as all brackets
			// closed.
			return (Get_Num_Char_In_Str(inputStr, '(') == Get_Num_Char_In_Str(inputStr, ')'));
		}

		/// <summary>
		/// Überprüft ob die Klammern an der betreffenden Position geschlossen wurden
		/// True=offen
		/// False=geschlossen
		/// </summary>
		/// <param name="inputStr">Parsestring</param>
		/// <param name="pos">Zu untersuchende Position</param>
		/// <returns></returns>
		private static bool Get_Bracket_State(string inputStr, int pos) 
        {
			//Parsestring ab von der Stelle an der der User grade positioniert ist
			string parseStr=inputStr;
			// Remove(pos+1) keeps the characters 0..pos, so the bracket at the cursor itself is
			// included. For "f(x" and pos 1 the text checked is "f(", with one open bracket and
			// none closed.
			if (pos+1 < inputStr.Length)
                parseStr = inputStr.Remove(pos+1);
			
			//Zählen wie viele ( ) benutzt wurden. 
			//Wenn nur ( existiert, wurde gerade noch eine benutzte Klammer geöffnet
			//-> Funktion hat ein Argument
			int nr_open_brackets = Get_Num_Char_In_Str(parseStr, '(');
			int nr_close_brackets = Get_Num_Char_In_Str(parseStr, ')');
			if (nr_open_brackets > nr_close_brackets)
				return true;
			return false;
		}

		/// <summary>
		/// überprüft, ob die Umgebung der angegebenen Position im gesamten Calculation-String sich innerhalb eines 
        /// Klammerausdrucks befindet.
		/// </summary>
		/// <param name="inputStr">Calculation-String</param>
		/// <param name="pos">Zu untersuchende Position</param>
		/// <returns>Gibt ein Struct mit allen Zustandsinformationen an übergebener Position zurück</returns>
		public static StateInfo Get_State_At_Pos(string inputStr, int pos) 
        {
			StateInfo state = new StateInfo();
			// Empty or blank input returns the Beginning state before pos is checked, so any pos
			// is accepted here.
			if (inputStr.Trim()=="")
            {
				state.thisObject=new objectInfo(true,0,0,"",State.Beginning);
				state.bracketMissing=false;
				state.argument=false;
				state.assignment=false;
				state.dezimalSign=false;
				state.withinObject=false;
				return state;
			}
			
			//Gibt es ein Fehler bei der Rechnung
			if ((pos<0) || (pos>inputStr.Length))
				throw new Exception("Position invalid");
			// The cursor's own position, since pos moves onto the character left of it below
			int cursorPos = pos;
			
			//Wenn die Eingabemarke am Ende des Strings ist wird kurz nachgesehen ob links ein Leerzeichen ist
			if ((pos==inputStr.Length) && (pos>0))
                pos--;
			//Falls ein Rechts-Klick auf einem Leerzeichen ist, so wird das Leerzeichen übersprungen
			while (inputStr[pos]==' ') 
            {
				pos--;
				if (pos<0)
					throw new Exception("Position invalid");
			}
			
			//Zustandsvariablen initialisieren
			state.argument=false;
			
			//Falls der String ein =-Zeichen enthält befindet der Calculator sich in der Assignment-Phase
			if (inputStr.IndexOf('=')>-1)
                state.assignment=true;
			else
                state.assignment=false;
			
			//prüfen ob alle Klammern an der gegebenen Position geschlossen wurden
			state.bracketMissing=Get_Bracket_State(inputStr,pos);
			
			//Zustände initialisieren
			state.dezimalSign=false;
			state.withinObject=false;
			
			//an der gegebenen Position das type-Objekt bestimmen
			// A not-found result has pos 0, so searchPos becomes -1 and the argument check below
			// is skipped.
			state.thisObject=Separate_Object(inputStr,pos);
			// The argument check looks at the character just left of the object under the cursor,
			// skipping spaces.
			int searchPos = state.thisObject.pos-1;
			if (searchPos>-1) 
            {
				//vor dem Zeichen etwaige Leerzeichen überspringen
				while (Is_Space_At_Pos(inputStr, searchPos).found) 
                {
					searchPos--;
					if (searchPos<0) 
                        break;
				}
				if (searchPos>-1) 
                {
					//Stelle fest or ein Funktionsname vor dem type-Ojekt steht
					//wenn ja, so wird ein Argument verlangt
					if (Is_User_Function_At_Pos(inputStr,searchPos).found) 
                    {
						state.argument=true;
					}
					else 
                    {
						//Eine mögliche nicht abgeschlossene Standardfunktion muss auch entdeckt werden.
						//das klappt aber nur wenn links _unmittelbar_ neben der Klammer eine Standardfunktion 
                        //steht. ---> x:=-1; x*cos(
						int  startOfFuncName=-1;
						int  lengthOfFunctionName=-1;
						
						// Only the text left of the cursor is searched. LastIndexOf picks the
						// rightmost occurrence of each name, and the strict ">" keeps the first
						// name in the list when two start at the same index. Example: in "x:=-1;
						// x*cos(" the name "cos" is found at 9.
						string parsedStr=inputStr.Remove(pos).ToLower();
						if (parsedStr!="")
							for (int nr =0;nr < CalcFunctions.Count();nr++)
								{
									int curPosOfFuncName = parsedStr.LastIndexOf(CalcFunctions.Get_Function_Name(nr));
									if (curPosOfFuncName>startOfFuncName) 
                                    {
										lengthOfFunctionName=CalcFunctions.Get_Function_Name(nr).Length;
										startOfFuncName=curPosOfFuncName;
									}
								}
								
						//wenn die im string letzte gefundene Funktion<0 ist, ist keine Funktion vorhanden
						//ist die Funktion nicht von Klammern abgeschlossen muss nach einem Argument
                        // gefragt werden
						if (startOfFuncName>-1) 
                        {
							//Suche nach der ( hinter dem Funktionsnamen
							int open_bracket_pos=startOfFuncName + lengthOfFunctionName + inputStr.Substring(startOfFuncName + lengthOfFunctionName).IndexOf('(');
							
							//Abfrage...
							//1. Ist die Klammer vorhanden
							//2. Wird die Klammer nicht von der Mausposition überschritten (weil dann Mauspos und Klammer auf der selben nested-level sind)
							//3. Gibt es in der Mitte zwischen Klammer und Funktionsname noch fremde Zeichen...Wenn nicht ist es ok.
							//Falls ja, bedeutet das das der letzte gefundene Funktionsname nur zum überdecken gekommen ist
							//und nicht in der Nähe von der Maus ist.
							
							//2. überprüfen
							if ((open_bracket_pos > -1) && (open_bracket_pos < pos) && (open_bracket_pos>=startOfFuncName+lengthOfFunctionName) && (inputStr.Substring(startOfFuncName+lengthOfFunctionName,open_bracket_pos-(startOfFuncName+lengthOfFunctionName))==""))
							{
                                //Wenn die offene Klammer nicht abgeschlossen ist...der Parser ein Argument verlangt.  
									
								//Im folgenden wird geprüft, ob das die Position der Maus nicht bereits innerhalb eines noch nicht abgeschlossenen
                                //Klammerausdrucks eines Argumentes einer Funktion ist.
								int mouseNestedLevel=Get_Nested_Level(inputStr, open_bracket_pos);
								int curBracketPos=open_bracket_pos+1;
								
								// Each pass finds the next ")" after curBracketPos. The search
								// stops at a ")" whose closing level differs from the function's
								// level, at one that is not right of the cursor, or when the end
								// of the string is reached.
								while (curBracketPos>-1) 
                                {
                                    //1. Test ob max. erreicht: inputStr.Length - suche ab curBracketPos+1; funktion gibt index-pos zurück --> index-pos-1 fehlt
                                    if (curBracketPos < inputStr.Length-1)
                                        curBracketPos = inputStr.IndexOf(')', curBracketPos + 1);
									else 
                                        {curBracketPos = -1; break;}
									
									//Prüfen ob die Klammer auch auf der Hauptebene der Funktion steht
									//und hinter der Mausposition liegt, sonst ist die Suche beendet
									if (Get_Nested_Level(inputStr, curBracketPos + 1) != mouseNestedLevel || curBracketPos <= pos) 
                                    {
										break;
									}
									state.argument=true;//signalisieren das der rechner noch was haben will
								}
								
								
								// No closing ")" was found after the function's "(", so the
								// function still waits for its argument.
								if (curBracketPos<0) 
                                {
									state.argument=true;//Wenn am Ende nichts mehr gefunden wurde wird ein Fehler gemeldet
								}
							}
						}
					}
				}
			}
			
			//Die Beschreibung des Objektes der aktuellen Cursor-Position muss noch vernünftig aufgeräumt werden
			//wenns ein einzelnes Dezimalzeichen ist muss die umgebende Zahl berechnet werden und ob es schon ein Dezimalzeichen beinhaltet
			if (state.thisObject.type == State.Number) 
            {
				// A digit alone says nothing about the whole number, so the object is widened to
				// the full run of digits, separators and exponent around pos. Only then can the
				// decimal-point check below see the whole number.
				state.thisObject=Get_Number_At_Pos(inputStr,pos);
				if (state.thisObject.objectStr.Contains(CalcEngine.Get_Decimal_Sign().NumberFormat.NumberDecimalSeparator))
                    state.dezimalSign=true;
			}

            //Falls der Cursor _innerhalb_ eines Objektes steht soll eine Zustandsmeldung kommen
			if (cursorPos!=state.thisObject.pos+state.thisObject.len) 
            {
				state.withinObject=true;
            }

			return state;
         
		}

		#endregion

		#region Separate objects within Calculation-String

		/// <summary>
		/// Es wird eine Position inputStr befohlen. Von der ausgehend wird der 'Maus' positioniertes Calculations-Zeichen
		/// gesucht. 
		/// </summary>
		/// <param name="inputStr">String in dem geprüft werden soll</param>
		/// <param name="pos">Position 0<=pos<=inputStr.Length</param>
		/// <returns>Information zum gefundenen Zeichen</returns>
		public static objectInfo Separate_Object(string inputStr , int pos) 
        {
			// The test order decides ties. A digit is a Number before anything else, and user
			// functions are tested before standard functions and variables, so a name found by
			// both is typed as a function.
			// Every Is_*_At_Pos helper indexes inputStr[pos], so pos must be less than
			// inputStr.Length here even though the summary allows pos == Length.
			objectInfo output=Is_Space_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Number_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Dezimal_Sign_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Thousand_Sign_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Assignment_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Close_Bracket_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Open_Bracket_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Operator_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_User_Function_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Standard_Function_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Variable_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			
			//Falls via dem Calculation-String keine Mouseposition bekommen wird (sonst würde oben was gefunden)
			//dann wird objektinfo "notfound" returned
			return new objectInfo(false);
		}

		/// <summary>
        /// Sucht in der Stelle neben der Mausposition nach dem Calculation-Objekt
		/// </summary>
		/// <param name="inputStr">String in dem gesucht wird</param>
		/// <param name="pos">Position an der Pos. 0<=pos-1<=inputStr.Length</param>
		/// <returns>ObjectInfo mit definierten Eigentschaften</returns>
		public static objectInfo Get_Object(string inputStr , int pos) 
        {
			//Sortierung... ist wichtig wegen gleichen Anfangsbuchstaben bei verschiedenen Objekten	
			objectInfo output = Is_Space_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Dezimal_Sign_At_Pos(inputStr,pos);
			if (output.found) 
                return Get_Number_At_Pos(inputStr,pos);
			output=Is_Thousand_Sign_At_Pos(inputStr,pos);
			if (output.found)
                return Get_Number_At_Pos(inputStr,pos);
			output=Is_Close_Bracket_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Open_Bracket_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Operator_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_User_Function_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Standard_Function_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			// Parameter names are reported with the Function state, not a separate state.
			output=Is_Fct_Parameter_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Variable_At_Pos(inputStr,pos);
			if (output.found)
                return output;
			output=Is_Number_At_Pos(inputStr,pos);
			if (output.found) 
                return Get_Number_At_Pos(inputStr,pos);
			return new objectInfo(false);
		}

        #endregion

		#region Additional Functions

		/// <summary>
		/// Nachschauen ob ein String in einen numenischen wert umgewandelt werden kann
		/// </summary>
		/// <param name="numberStr"></param>
		/// <returns></returns>
		public static bool Is_Numeric(string numberStr) 
        {
			try {
				System.Convert.ToDouble(numberStr);
				return true;
			}catch (Exception) {
				return false;
			}
		}
		#endregion

		#region Internal Object Functions

		/// <summary>
		/// Sucht nach der Position an der sich ein substring innerhalb eines strings befindet. Dieser
		/// substring muss die Stelle pos überdecken. 
		/// </summary>
		/// <param name="inputStr">String in dem gesucht wird</param>
		/// <param name="compStr">String der gefunden werden soll, ausgehend von position pos</param>
		/// <param name="pos">Ausgangposition</param>
		/// <returns>Wenn nichts gefunden wird, wird objectInfo.found=false zurückgegeben. Pos und Len werden dann bei 0 gesetzt</returns>
		public static objectInfo Is_String_At_Pos (string inputStr, string compStr, int  pos) 
        {
			// Every occurrence of compStr is tried until one covers pos, meaning lastPos <= pos <
			// lastPos+length. For "2*sin(x)" and "sin" at pos 3, the match is at 2 with len 3.
			for (int lastPos = inputStr.IndexOf(compStr, System.StringComparison.CurrentCultureIgnoreCase); lastPos > -1; lastPos = inputStr.IndexOf(compStr, lastPos + 1, System.StringComparison.CurrentCultureIgnoreCase)) 
            {
				if (pos >= lastPos && pos < lastPos + compStr.Length) 
                {
					// The State here is always NotFound. Callers that need a type build a new
					// objectInfo with their own state.
					return new objectInfo(true, lastPos, compStr.Length, inputStr.Substring(lastPos, compStr.Length), CalcObjectInfo.State.NotFound);
				}
			}
			return new objectInfo(false);
		}

		public static objectInfo Is_Space_At_Pos(string inputStr , int pos) 
        {
			// Like all single-character tests here, pos must be a valid index. pos == Length
			// throws IndexOutOfRangeException.
			if (inputStr[pos] == ' ') 
            {
				return new objectInfo(true, pos, 1, inputStr.Substring(pos, 1), CalcObjectInfo.State.NotFound);
			}
			return new objectInfo(false);
		}

		public static objectInfo Is_Open_Bracket_At_Pos(string inputStr , int pos) 
        {
			if (inputStr[pos] == '(') 
            {
				return new objectInfo(true, pos, 1, inputStr.Substring(pos, 1), CalcObjectInfo.State.OpenBracket);
			}
			return new objectInfo(false);
		}

		public static objectInfo Is_Close_Bracket_At_Pos(string inputStr , int pos) 
        {
			if (inputStr[pos] == ')') 
            {
				return new objectInfo(true, pos, 1, inputStr.Substring(pos, 1), CalcObjectInfo.State.CloseBracket);
			}
			return new objectInfo(false);
		}

		public static objectInfo Is_Assignment_At_Pos(string inputStr , int pos) 
        {
			if (inputStr[pos] == '=') 
            {
				return new objectInfo(true, pos, 1, inputStr.Substring(pos, 1), CalcObjectInfo.State.Assignment);
			}
			return new objectInfo(false);
		}

		public static objectInfo Is_Number_At_Pos(string inputStr , int pos) 
        {
			// Only ASCII 0-9 count as digits; other Unicode digits do not.
			if (inputStr[pos] >= '0' && inputStr[pos] <= '9') 
            {
				return new objectInfo(true, pos, 1, inputStr.Substring(pos, 1), CalcObjectInfo.State.Number);
			}
			return new objectInfo(false);
		}

		/// <summary>
		/// States of the character-by-character number scanner in Get_Double_At_Pos, from an
		/// optional sign through the integer part, the decimal sign and the exponent.
		/// </summary>
		private enum DoubleParseState 
        {
			start,
			sign,
			beforeDecimalSign,
			decimalSign,
			afterDecimalSign,
			exponentStart,
			exponentSign,
			exponentDigits
		}

        /// <summary>
        /// setzt ausgehend von pos alle zulässigen type-Zeichen bis zum Ende des gültigen Doubles 
        /// zusammen. Diese Funktion führt also jeden Buchstaben einzeln durch den state-Automaten und es 
        /// kommt ein bzw. kein Resultat heraus.
        /// </summary>
		/// <param name="inputStr"></param>
		/// <param name="pos"></param>
		/// <returns>Gibt ein Objectinfo zurück. objectinfo.found=true wenn was gefunden wurde.</returns>
		public static objectInfo Get_Double_At_Pos(string inputStr, int pos) 
        {
			//inital state for double parsing
			DoubleParseState curState = DoubleParseState.start;
			int charPos;
			int lastPos = -1;
			bool numFound = false;
			bool isBad = false;
			string checkStr = inputStr.Substring(pos);
			
			// thousandCount stays -1 until the first group separator, is set to 0 there, and then
			// counts the integer digits after it. Another group separator or the decimal sign is
			// accepted only while it is -1 or exactly 3. Example: "1,234.5" passes with 3 digits
			// before ".", while "1,23.5" stops at ".".
			int thousandCount=-1;//-1:noch nicht gesetzt   0-3 gesetzt  //wird danach benutzt um auf korrektes Auftreten von Tausenden-zeichen zu prüfen
			
			if (inputStr==null)
				return new objectInfo(false);
			
			if ((inputStr.Trim()=="") || (pos<0) || (pos>inputStr.Length))  
				return new objectInfo(false);
			
			// The scan stops at the first character no state accepts, through isBad. numFound and
			// lastPos keep the last point where the text still formed a number.
			for (charPos=0; charPos < checkStr.Length; charPos++) 
            {
				//check each state
				switch (curState) 
                {
					case DoubleParseState.start:
                            //sign possible
                            if (checkStr[charPos] == '+' || checkStr[charPos] == '-')
                            {
                                curState = DoubleParseState.sign;
                            }
                            	//first number found
                            else if (Is_Number_At_Pos(checkStr, charPos).found)
                            {
                                curState = DoubleParseState.beforeDecimalSign;
                                numFound = true;
                                lastPos = charPos;
                            }
                            else if (checkStr[charPos] != ' ')
                            {
                                //Wenn bis jetzt noch nicht 3 Tausenderzeichen im Integerteil aufgetreten sind...
                                if (thousandCount == 3 || thousandCount == -1)
                                {
                                    //Prüfen ob dezimalpunkt
                                    if (Is_Dezimal_Sign_At_Pos(checkStr, charPos).found)
                                    {
                                        curState = DoubleParseState.decimalSign;
                                        break;
                                    }
                                }
                                //Wenn vor kommastring kein einziges Tausenderzeichen, dann kann später auch keines mehr kommen..
                                //also wird am Anfang überprüft,ob 1000er Sep auftritt...wenn ja, dann wird in beforeDezimal auf 1000er
							    //Sep geprüft
                                if (thousandCount==3 || thousandCount==-1)
                                {
                                    if (Is_Thousand_Sign_At_Pos(checkStr,charPos).found)
                                    {
                                        thousandCount=0;
                                        break;
                                    }
                                }
                                isBad=true;	
                            }
                            break;
					case DoubleParseState.sign:
                            //one number needed after sign
                            if (Is_Number_At_Pos(checkStr,charPos).found) 
                            {
                                curState=DoubleParseState.beforeDecimalSign;
                                numFound=true;
                                lastPos=charPos;
                            } 
                            else
                            {
                                //Wenn bis jetzt noch nicht 3 Tausenderzeichen im Integerteil aufgetreten sind...
                                if (thousandCount == 3 || thousandCount == -1)
                                {
                                    //Prüfen ob dezimalpunkt
                                    if (Is_Dezimal_Sign_At_Pos(checkStr, charPos).found)
                                    {
                                        curState = DoubleParseState.decimalSign;
                                        break;
                                    }
                                }
                                //Wenn vor kommastring kein einziges Tausenderzeichen, dann kann später auch keines mehr kommen..
                                //also wird am Anfang überprüft,ob 1000er Sep auftritt...wenn ja, dann wird in beforeDezimal auf 1000er
							    //Sep geprüft
                                if (thousandCount==3 || thousandCount==-1)
                                {
                                    if (Is_Thousand_Sign_At_Pos(checkStr,charPos).found)
                                    {
                                        thousandCount=0;
                                        break;
                                    }
                                }
                                isBad=true;	
                            }
                            break;
					case DoubleParseState.beforeDecimalSign:
						if (Is_Number_At_Pos(checkStr,charPos).found) 
                        {
                            //Ziffern im Integerteil zählen wenn nur Ziffern vorkommen soll gezählt werden können, thausandCount fängt beim ersten
                            //Tausenderzeichen mit setzen an... und wird von dort aus hochgezählt 
                            if (thousandCount > -1)
                                thousandCount++;
							curState=DoubleParseState.beforeDecimalSign;
							numFound=true;
							lastPos=charPos;
						}
						else 
                        {
                            //Wenn vor kommastring kein einziges Tausenderzeichen, dann kann später auch keines mehr kommen..
                            //also wird am Anfang überprüft,ob 1000er Sep auftritt...wenn ja, dann wird in beforeDezimal auf 1000er
							//Sep geprüft
							if (thousandCount==3 || thousandCount==-1)
                            {
								if (Is_Thousand_Sign_At_Pos(checkStr,charPos).found)
                                {
									thousandCount=0;
									break;
								}
							}
							if (thousandCount==3 || thousandCount==-1)
                            {
                                if (Is_Dezimal_Sign_At_Pos(checkStr, charPos).found)
                                {
									curState=DoubleParseState.decimalSign;
									numFound=true;
									lastPos=charPos;
									break;
								}
							}
							isBad=true;
						}
						break;
					case DoubleParseState.decimalSign:
						//one number needed after decimal point
                            if (Is_Number_At_Pos(checkStr, charPos).found)
                            {
                            curState=DoubleParseState.afterDecimalSign;
                            numFound=true;
                            // lastPos is the position of the number's last digit, here as in the
                            // integer part.
                            lastPos=charPos;
                            }
                            //check for exponent sign
                            else if (checkStr[charPos] == 'e' || checkStr[charPos] == 'E')
                            {
                            curState=DoubleParseState.exponentStart;
                            }
                            else
                            {
                            isBad=true;
                            }
                            break;
                            case DoubleParseState.afterDecimalSign:
                            if (Is_Number_At_Pos(checkStr, charPos).found)
                            {
								curState=DoubleParseState.afterDecimalSign;
								numFound=true;
								lastPos=charPos;
                            }
                            //check for exponent sign
                            else if (checkStr[charPos] == 'e' || checkStr[charPos] == 'E')
                            {
                            curState=DoubleParseState.exponentStart;
                            }
                            else
                            {
                            isBad=true;
                            }
                            break;
					case DoubleParseState.exponentStart:
                            //exponent could have a sign or not (starts with numbers)
                            if (checkStr[charPos] == '+' || checkStr[charPos] == '-')
                            {
                            curState=DoubleParseState.exponentSign;
                            }
                            else if (Is_Number_At_Pos(checkStr,charPos).found)
                            {
                            curState=DoubleParseState.afterDecimalSign;
                            numFound=true;
                            lastPos=charPos;
                            }
                            else 
                            {
                            isBad=true;
                            }
                            break;
                            case DoubleParseState.exponentSign:
                            //one number needed after exponent sign
                            if (Is_Number_At_Pos(checkStr,charPos).found)
                            {
                            curState=DoubleParseState.afterDecimalSign;
                            numFound=true;
                            lastPos=charPos;
                            }
                            else
                            {
                            isBad=true;
                            }
                            break;
                            case DoubleParseState.exponentDigits:
                            //more numbers after exponent
                            if (Is_Number_At_Pos(checkStr,charPos).found)
                            {
                            curState=DoubleParseState.afterDecimalSign;
                            numFound=true;
                            lastPos=charPos;
                            }
                            else 
                            {
                            isBad=true;
                            }
                            break;
				}
				//we got a bad number in the buffer so parsing should stop
				if (isBad) 
                {
					break;
				}
			}
			if (numFound) 
            {
				if (lastPos+1<checkStr.Length) 
                    return new objectInfo(true, pos, lastPos+1, checkStr.Remove(lastPos+1), CalcObjectInfo.State.Number);
				return new objectInfo(true, pos, lastPos+1, checkStr, CalcObjectInfo.State.Number);
			}
			return new objectInfo(false);
		}

        /// <summary>
        /// Ermittelt die gesamte umliegende Zahl am an der Stelle pos befindlichen Inputstring der Calculation.
        /// Punkte, exponenten, Ziffern werden herausgesucht. Die Funktionswerte sind unabhängig von den 
        /// Rechenoperatoren!
        /// </summary>
		/// <param name="inputStr">Zu prüfender string</param>
		/// <param name="pos">Position im String an der sich umliegendes Objekt befindet; pos muss innerhalb des Strings liegen.</param>
		public static objectInfo Get_Number_At_Pos(string inputStr , int pos) 
        {
			//Stelle pos muss im inputstring der Calculation sein
			if (!Is_Number_At_Pos(inputStr,pos).found)
				return new objectInfo(false);
			
			//Positionsmarken ermitteln, sprich links und rechts auf die 'Grenzen' untersuchen
			int startPos = pos;
			// Walks left while the previous character belongs to a number: a digit, a separator,
			// or an exponent "e" or its sign. For "12.5e3+1" at pos 1, startPos goes to 0.
			while (startPos>0 && (Is_Number_At_Pos(inputStr,startPos-1).found || Is_Dezimal_Sign_At_Pos(inputStr,startPos-1).found || Is_Thousand_Sign_At_Pos(inputStr,startPos-1).found || Is_Exponent_Sign_At_Pos(inputStr,startPos-1).found))
                startPos--;
			
			//ab pos rechts schauen bis das Objekt zuende ist. ist die letzte Stelle erreicht so wird stopPos 1 Weiter hinausgesetzt
			//also an die Stelle nach dem letzten stopPos
			int stopPos = pos;
			// stopPos ends one past the last number character, so stopPos - startPos is the
			// length. In the example above stopPos is 6 and the result is "12.5e3".
			while (stopPos < inputStr.Length && (Is_Number_At_Pos(inputStr, stopPos).found || Is_Dezimal_Sign_At_Pos(inputStr, stopPos).found || Is_Thousand_Sign_At_Pos(inputStr, stopPos).found || Is_Exponent_Sign_At_Pos(inputStr, stopPos).found))
                stopPos++;

			return (new objectInfo(true, startPos, stopPos - startPos, inputStr.Substring(startPos, stopPos - startPos), CalcObjectInfo.State.Number));
		}

        /// <summary>
        /// Überprüft ob am Position ein dezimalzeichen ist
        /// </summary>
        /// <param name="inputStr"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
		public static objectInfo Is_Dezimal_Sign_At_Pos(string inputStr , int pos) 
        {
			string sign = CalcEngine.Get_Decimal_Sign().NumberFormat.NumberDecimalSeparator;
			// One character is compared with the separator string, so a separator longer than one
			// character never matches.
			if (inputStr[pos].ToString() == sign) 
            {
				return new objectInfo(true, pos, sign.Length, inputStr.Substring(pos, sign.Length) , CalcObjectInfo.State.Dezimalsign);
			}
			return new objectInfo(false);
		}

		public static objectInfo Is_Thousand_Sign_At_Pos(string inputStr , int pos) 
        {
			string sign = CalcEngine.Get_Decimal_Sign().NumberFormat.NumberGroupSeparator;
			if (inputStr[pos].ToString() == sign) 
            {
				return new objectInfo(true, pos, sign.Length, inputStr.Substring(pos, sign.Length) , State.Thousandsign);
			}
			return new objectInfo(false);
		}

		public static objectInfo Is_Exponent_Sign_At_Pos(string inputStr , int pos) 
        {
            //pos muss innerhalb des strings liegen ansonsten kommt ein falsey zurück

            //Wenn die position innerhalb des decimal-stings liegt muss es noch einen nachfolger geben
            if (pos >= inputStr.Length-1)
                return (new objectInfo(false));


			//im String aktuell e oder E
			//danach müssen noch Ziffern oder ein +/- kommen
			if(inputStr[pos] == 'e' || inputStr[pos] == 'E')
            {
                // An "e" counts only if a digit, "+" or "-" follows it. This keeps letters in
                // names such as "exp" from joining a number.
                if ((Is_Number_At_Pos(inputStr, pos + 1).found) || (inputStr[pos + 1] == '+') || (inputStr[pos + 1] == '-'))
                {
                    return (new objectInfo(true, pos, 1, inputStr.Substring(pos, 1), CalcObjectInfo.State.Exponent));
                }


			}

            //wenn aktuell links davon ein e ist dann muss innerhalb des strings stehen muss. ein +/- muss auch abgefangen werden
            if (pos>0)
            {
			    // The character right after such an "e" is also part of the exponent. This lets
			    // Get_Number_At_Pos widen across "e-3", since "-" on its own is not a number
			    // character.
			    if(inputStr[pos-1] == 'e' || inputStr[pos-1] == 'E')
			    {
				    if ((Is_Number_At_Pos(inputStr, pos).found) || (inputStr[pos] == '+') || (inputStr[pos] == '-'))
                    {
                        return (new objectInfo(true, pos, 1, inputStr.Substring(pos, 1), CalcObjectInfo.State.Exponent));
                    }
			    }
			    return (new objectInfo(false));
            }
            else
            {
                return (new objectInfo(false));
            }
		}

		public static objectInfo Is_Operator_At_Pos(string inputStr , int pos) 
        {
			//es wird das längste type gesucht, sonst findet er "^2" auch wenn "^2=" steht
			objectInfo output = new objectInfo(false);
			// The longest match covering pos wins, so "^2=" is found rather than "^2". With equal
			// lengths the strict ">" keeps the earlier operator.
			for (int opNr = 0; opNr <= CalcOperators.opOrderVal.GetUpperBound(0); opNr++) {
				objectInfo opInfo = Is_String_At_Pos(inputStr, CalcOperators.opCompareStr[opNr], pos);
				if (opInfo.found && opInfo.len > output.len) {
					output = new objectInfo (true, opInfo.pos, opInfo.len,
						inputStr.Substring(opInfo.pos, opInfo.len), CalcObjectInfo.State.Operator);
				}
			}
			return output;
		}

		public static objectInfo Is_Standard_Function_At_Pos(string inputStr , int pos) 
        {
			objectInfo output = new objectInfo(false);
			// Runs from the last entry down, so with equal lengths the entry with the higher index
			// wins.
			for (int counter = CalcFunctions.stdFunctions.GetUpperBound(0); counter >= 0; counter--) 
            {
				objectInfo stdFctInfo = Is_String_At_Pos(inputStr, CalcFunctions.stdFunctions[counter], pos);
				if (stdFctInfo.found && stdFctInfo.len > output.len) 
                {
					output = new objectInfo (true, stdFctInfo.pos, stdFctInfo.len,
						inputStr.Substring(stdFctInfo.pos, stdFctInfo.len), CalcObjectInfo.State.Function);
				}
			}
			return output;
		}

		public static objectInfo Is_User_Function_At_Pos(string inputStr , int pos) 
        {
			objectInfo output = new objectInfo(false);
			
			// The longest user function name covering pos wins, so a name that is the prefix of a
			// longer one does not hide it.
			for (int ufIndex = 0; ufIndex <= CalcFunctions.Count() - 1; ufIndex++) 
            {
				objectInfo curUserFctInfo = Is_String_At_Pos(inputStr, CalcFunctions.Get_Function_Name(ufIndex), pos);
				if (curUserFctInfo.found && curUserFctInfo.len > output.len )
                {
					output = new objectInfo (true, curUserFctInfo.pos, curUserFctInfo.len,
						inputStr.Substring(curUserFctInfo.pos, curUserFctInfo.len), CalcObjectInfo.State.Function);
				}
			}
			return output;
		}

		public static objectInfo Is_Fct_Parameter_At_Pos(string inputStr , int pos) 
        {
			objectInfo output = new objectInfo(false);
			for (int ufNum = 0; ufNum <= CalcFunctions.Count() - 1; ufNum++) 
            {
				objectInfo curUfParameterInfo = (Is_String_At_Pos(inputStr, CalcFunctions.Get_Function_Parameter(ufNum), pos));
				if (curUfParameterInfo.found && curUfParameterInfo.len > output.len) 
                {
					output = new objectInfo (true, curUfParameterInfo.pos, curUfParameterInfo.len,
						inputStr.Substring(curUfParameterInfo.pos, curUfParameterInfo.len), CalcObjectInfo.State.Function);
				}
			}
			return output;
		}

		public static objectInfo Is_Variable_At_Pos(string inputStr , int pos) 
        {
			objectInfo output = new objectInfo(false);
			for (int varNr = 0; varNr <= CalcVariables.Count() - 1; varNr++) 
            {
				objectInfo varInfo = Is_String_At_Pos(inputStr, CalcVariables.Get_Var_Name(varNr), pos);
				if (varInfo.found && varInfo.len > output.len ) 
                {
					output = new objectInfo (true, varInfo.pos, varInfo.len,
						inputStr.Substring(varInfo.pos, varInfo.len), CalcObjectInfo.State.Variable);
				}
			}
			return output;
		}
		#endregion

        /// <summary>
        /// Struct für Erkennung von Objekten innerhalb des Calculation-Strings
        /// </summary>
		public struct objectInfo
        {
			/// <summary>
			/// found false means the other fields are defaults: pos 0, len 0, an empty string and
			/// NotFound.
			/// </summary>
			public bool found;
			public int pos;
			public int len;
			public string objectStr;
			public State type;

            /// <summary>
            /// Konstruktor für Objekt-Info
            /// </summary>
            /// <param name="found">Erkennung ob ein Objekt gefunden wurde</param>
			/// <param name="pos">Position des Startes des Objektes im Calculation-String</param>
            /// <param name="len">Länge des gefundenen Objektes</param>
            /// <param name="objectStr">String des Objektes</param>
            /// <param name="type">Typ des Objektes</param>
			public objectInfo(bool found, int pos, int len, string objectStr, State type)
            {
				this.found = found;
				this.pos = pos;
				this.len = len;
				this.objectStr = objectStr;
				this.type = type;
			}

            /// <summary>
            /// konstruktor für den Objektinfo mit Vorgabewerten
            /// </summary>
            /// <param name="found">Erkennung ob ein Objekt gefunden wurde</param>
			public objectInfo(bool found)
            {
				this.found = found;
				this.len = 0;
				this.pos = 0;
				this.objectStr = "";
				this.type = State.NotFound;
			}

            /// <summary>
            /// konstruktor für den Objektinfo mit Vorgabewerten
            /// </summary>
            /// <param name="objectStr">String des Objektes</param>
			public objectInfo(string objectStr)
            {
				this.objectStr = objectStr;
				this.found = true;
				// pos -1 marks an object with no position in a calculation string, even though
				// found is true.
				this.pos = -1;
				this.len = objectStr.Length;
				this.type = State.NotFound;
			}

		}

        /// <summary>
        /// Zustände in welchem das Objekt vorliegen kann
        /// </summary>
		public enum State 
        {
			Beginning,
			Operator,
			Dezimalsign,
			Thousandsign,
			Assignment,
			Function,
			Variable,
			Number,
			OpenBracket,
			CloseBracket,
			Exponent,
			Hex,
			Oct,
			Bin,
			NotFound
		}

        /// <summary>
        /// Zustandsinformation des Strings Calculation
        /// </summary>
		public struct StateInfo 
		{
            /// <summary>
			/// Gibt Information ob noch Klammern offen sind, die geschlossen werden müssen
			/// </summary>
			public bool bracketMissing;
            /// <summary>
			/// Gibt an ob die Zahl an der Cursorposition bereits ein Dezimalzeichen enthält
            /// </summary>
			public bool dezimalSign;
            /// <summary>
			/// Information ob der Cursor sich inerhalb eines Objektes innerhalb des Calculation-Strings befindet
            /// </summary>
			public bool withinObject;
            /// <summary>
			/// Informationen zum Objekt innerhalb des Calculation-String
            /// </summary>
			public objectInfo thisObject;
            /// <summary>
            /// Gibt bescheid ob der Calculation-String eine Zuweisung beinhaltet
            /// </summary>
			public bool assignment;
            /// <summary>
			/// Gibt an ob der Calculation- noch ein Argument benötigt
            /// </summary>
            public bool argument;
		}
	}

}
