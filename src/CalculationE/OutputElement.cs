/*
 * Holds one piece of output text paired with a category from the nested enum, with get and set
 * accessors for both; ToString yields only the text.
 */
using System;

namespace CalculationE
{
    public class OutputElement
    {
        private OutputType oType;
        private String msg;

        public enum OutputType
        {
            ScriptMSG,
            ScriptInput,
            CalcInput,
            CalcOutput,
            ControlStructure,
            Error,
            Help,
            Nothing
        }

        public OutputElement( OutputType ioType, String imsg )
        {
            oType = ioType;
            msg = imsg;
        }

        public OutputType GetOutputType()
        {
            return oType;
        }

        public void SetOutputType( OutputType ioType )
        {
            oType = ioType;
        }

        public String GetMsg()
        {
            return msg;
        }

        public void SetMsg( String imsg )
        {
            msg = imsg;
        }

        public override String ToString()
        {
            // Only the message is returned, so a list or control that displays these elements
            // shows the text without its category.
            return msg;   
        }
    }
}
