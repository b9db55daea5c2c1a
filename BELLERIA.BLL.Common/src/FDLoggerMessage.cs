/*
 * Builds a log message from a class name, a function name, text, a line number and an optional
 * dictionary of named string parameters. The static creators fill these fields from plain text, an
 * exception or a StackFrame. The Set and Add methods return the same instance, so calls can be
 * chained. Parameters stays null until the first AddParameter creates it, and adding a name that
 * already exists overwrites its value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace BELLERIA.BLL.Common
{
    public class FDLoggerMessage : IFDLoggerMessage
    {
        public long Line { get; set; } = 0;
        public string ClassName { get; set; } = string.Empty;
        public string Function { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;
        /// <summary>
        /// Null until something is added, so readers must allow for a message with no parameters.
        /// </summary>
        public Dictionary<string, string> Parameters { get; set; } = null;
        #region Message Creators
        public static IFDLoggerMessage CreateLoggerMessage(string message)
        {
            FDLoggerMessage ret = new FDLoggerMessage(message);
            return ret;
        }
        public static IFDLoggerMessage CreateLoggerMessage(string classname,string functionName,string message)
        {
            FDLoggerMessage ret = new FDLoggerMessage(classname,functionName,message);
            return ret;
        }
        public static IFDLoggerMessage CreateLoggerMessage(string classname,string functionName,Exception ex)
        {
            // Only ex.Message is kept; the exception type and stack trace are not recorded.
            FDLoggerMessage ret = new FDLoggerMessage(classname, functionName, ex.Message);
            return ret;
        }
        public static IFDLoggerMessage CreateLoggerMessage(StackFrame stackFrame, string message)
        {
            // The class is the full name of the method's declaring type. The file line goes into
            // the FileLine parameter rather than Line, and it is 0 when the frame has no file
            // information.
            FDLoggerMessage ret = new FDLoggerMessage(stackFrame.GetMethod().DeclaringType.FullName, stackFrame.GetMethod().Name, message);
            ret.AddParameter("FileLine", stackFrame.GetFileLineNumber());
            return ret;
        }
        #endregion
        public FDLoggerMessage(string classname, string functionName, string message)
        {
            ClassName = classname;
            Function = functionName;
            Message = message;
        }
        public FDLoggerMessage(string message)
        {
            Message = message;
        }
        public IFDLoggerMessage AddParameter(string Name, string Value)
        {
            if (Parameters == null) Parameters = new Dictionary<string, string>();
            if (Parameters.ContainsKey(Name))
            {
                Parameters[Name] = Value;
            }else
            {
                Parameters.Add(Name, Value);
            }
            return this;
        }

        public IFDLoggerMessage AddParameter(string Name, object Value)
        {
            if (Parameters == null) Parameters = new Dictionary<string, string>();
            // A null value is stored as the text "null"; any other value is stored as its ToString
            // result.
            if (Value == null) return AddParameter(Name, "null");
            return AddParameter(Name, Value.ToString());
        }

        /// <summary>
        /// Adds every parameter by name. A repeated name overwrites, so only the last value
        /// survives: for example, a whole filter leaves one FDFILTER_GROUP_OPERAND entry.
        /// </summary>
        public IFDLoggerMessage AddFDParameterCollection(FDParameterCollection param_collection)
        {
            foreach(FDParameter p in param_collection)
            {
                if (p.Value != null) AddParameter(p.ParameterName, p.Value.ToString());
                else AddParameter(p.ParameterName, "null");
            }
            return this;
        }

        public IFDLoggerMessage SetClass(string className)
        {
            ClassName = className;
            return this;
        }
        public IFDLoggerMessage SetFunction(string functionName)
        {
            Function = functionName;
            return this;
        }
        public IFDLoggerMessage SetMessage(string message)
        {
            Message = message;
            return this;
        }
        public IFDLoggerMessage SetLine(long line)
        {
            Line = line;
            return this;
        }
    }
}
