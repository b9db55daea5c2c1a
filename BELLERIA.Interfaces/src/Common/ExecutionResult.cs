using System;
using System.Data;
using System.Data.Common;

using BELLERIA.Constants;
using static BELLERIA.FDParameter;
using BELLERIA.BLL;

namespace BELLERIA.Common
{
    #region Repräsentation des Ergebnisses der Ausführung einer Operation

    /// <summary>
    /// Outcome of an operation without a value. The typed subclasses below add a Result property
    /// and repeat the same constructor pattern. With the parameterless constructor the default
    /// state is success, error code 0 and an empty message, so a new instance reports success
    /// unless set otherwise.
    /// </summary>
    public class ExecutionResult
    {
        public bool Success {get; set;}

        public long ErrorCode {get; set;}

        public string Message {get; set;}

        #region Konstruktoren

        /// <summary>
        /// The default is success, so callers must set Success to false explicitly to report a
        /// failure.
        /// </summary>
        public ExecutionResult()
        {
            Success = true;
            ErrorCode = 0;
            Message = string.Empty;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        public ExecutionResult(bool success)
        {
            // Only the flag is taken from the caller. The error code stays 0 even when success is
            // false, so a failure built this way has no code or message.
            Success = success;
            ErrorCode = 0;
            Message = string.Empty;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResult(bool success, long errorcode, string message)
        {
            Success = success;
            ErrorCode = errorcode;
            // message is stored as given and may be null, whereas the other constructors always
            // use an empty string.
            Message = message;
        }

        #endregion

        /// <summary>
        /// Builds a failed result carrying the exception message, with error code -1 as the fixed
        /// marker for exception-based failures. ex must not be null, because its Message is read
        /// without a check.
        /// </summary>
        public static ExecutionResult FromException(Exception ex)
        {
            return new ExecutionResult(false, -1, ex.Message);
        }

        /// <summary>
        /// Copies only Success, ErrorCode and Message into a new base result, so any typed Result
        /// on a derived instance is dropped. A null argument yields a failure with error code 0 and
        /// an empty message rather than throwing.
        /// </summary>
        public static ExecutionResult FromExecutionResult(ExecutionResult execResult)
        {
            if (execResult != null)
                return new ExecutionResult(execResult.Success, execResult.ErrorCode, execResult.Message);
            else
                return new ExecutionResult(false);
        }
    }



    /// <summary>
    ///  Speichert ein einzelnes Ergebnis
    /// </summary>
    public class ExecutionResultDataView : ExecutionResult
    {
        public DataView Result { set; get; }
        #region Konstruktoren

        /// <summary>
        /// The base parameterless constructor already sets the same defaults, so these assignments
        /// only repeat them. Result is null, and callers must check for null before using the view.
        /// </summary>
        public ExecutionResultDataView()
        {
            Success = true;
            ErrorCode = 0;
            Message = string.Empty;
            Result = null;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        public ExecutionResultDataView(bool success)
            : base(success)
        {
            Result = null;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        public ExecutionResultDataView(bool success, DataView result)
            : base(success)
        {
            Result = result;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultDataView(bool success, long errorcode, string message)
            : base(success, errorcode, message)
        {
            Result = null;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultDataView(bool success, DataView result, long errorcode, string message)
        {
            Success = success;
            ErrorCode = errorcode;
            Message = message;
            Result = result;
        }

        #endregion

        /// <summary>
        /// Hides the base FromException with 'new', so calling it through ExecutionResult returns a
        /// plain result without a Result property. Result stays null for the failure, and the code
        /// is -1 as in the base.
        /// </summary>
        public static new ExecutionResultDataView FromException(Exception ex)
        {
            return new ExecutionResultDataView(false, null, -1, ex.Message);
        }

    }

    /// <summary>
    ///  Speichert ein einzelnes Ergebnis
    /// </summary>
    public class ExecutionResultLong : ExecutionResult
    {
        /// <summary>
        /// Holds a plain number. A failure carries 0, so 0 cannot tell a failure apart from a real
        /// zero; check Success instead.
        /// </summary>
        public long Result { get; set; }

        #region Konstruktoren

        public ExecutionResultLong()
        {
            Success = true;
            ErrorCode = 0;
            Message = string.Empty;
            Result = 0;
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        public ExecutionResultLong(bool success)
            : base(success)
        {
            Result = 0;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        public ExecutionResultLong(bool success, long result)
            : base(success)
        {
            Result = result;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultLong(bool success, long errorcode, string message) : base(success, errorcode, message)
        {
            Result = 0;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultLong(bool success, long result, long errorcode, string message)
        {
            Success = success;
            ErrorCode = errorcode;
            Message = message;
            Result = result;
        }

        #endregion

    }

    /// <summary>
    ///  Speichert ein einzelnes Ergebnis
    /// </summary>
    public class ExecutionResultDateTime : ExecutionResult
    {
        /// <summary>
        /// DateTime.MinValue acts as the "no value" default in every constructor that takes no
        /// result.
        /// </summary>
        public DateTime Result { get; set; }

        #region Konstruktoren

        public ExecutionResultDateTime()
        {
            Success = true;
            ErrorCode = 0;
            Message = string.Empty;
            Result = DateTime.MinValue;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        public ExecutionResultDateTime(bool success)
            : base(success)
        {
            Result = DateTime.MinValue;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        public ExecutionResultDateTime(bool success, DateTime result)
            : base(success)
        {
            Result = result;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultDateTime(bool success, long errorcode, string message)
            : base(success, errorcode, message)
        {
            Result = DateTime.MinValue;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultDateTime(bool success, DateTime result, long errorcode, string message)
        {
            Success = success;
            ErrorCode = errorcode;
            Message = message;
            Result = result;
        }

        #endregion


    }

    /// <summary>
    ///  Speichert ein einzelnes Ergebnis
    /// </summary>
    public class ExecutionResultLockResult : ExecutionResult
    {
        /// <summary>
        /// LockResult.NoLock is the default whenever no result is given, including for failures, so
        /// a failed call reads the same as "no lock" unless Success is checked.
        /// </summary>
        public LockResult Result { get; set; }

        #region Konstruktoren

        public ExecutionResultLockResult()
        {
            Success = true;
            ErrorCode = 0;
            Message = string.Empty;
            Result = LockResult.NoLock;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        public ExecutionResultLockResult(bool success)
            : base(success)
        {
            Result = LockResult.NoLock;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        public ExecutionResultLockResult(bool success, LockResult result)
            : base(success)
        {
            Result = result;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultLockResult(bool success, long errorcode, string message)
            : base(success, errorcode, message)
        {
            Result = LockResult.NoLock;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultLockResult(bool success, LockResult result, long errorcode, string message)
        {
            Success = success;
            ErrorCode = errorcode;
            Message = message;
            Result = result;
        }

        #endregion

    }

    /// <summary>
    ///  Speichert ein einzelnes Ergebnis
    /// </summary>
    public class ExecutionResultBool : ExecutionResult
    {
        /// <summary>
        /// false is the default for both failures and an unset result, so Success must be read
        /// separately from Result.
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// Turns a plain result into a flag result. On success the flag is forced to true and the
        /// source's error code and message are not copied. On failure the flag is false and the
        /// code and message are carried over. Unlike the base FromExecutionResult, a null argument
        /// throws a NullReferenceException here.
        /// </summary>
        public static ExecutionResultBool FromExecutionResult(ExecutionResult execution_result) 
        {
            if (execution_result.Success)
                return new ExecutionResultBool(true, true);
            else
                return new ExecutionResultBool(false, false, execution_result.ErrorCode, execution_result.Message);
        }

        /// <summary>
        /// Hides the base FromException with 'new', so the static type used at the call site
        /// decides which factory runs. This one sets Result to false, and error code -1 and the
        /// exception message match the base convention.
        /// </summary>
        public static new ExecutionResultBool FromException(Exception ex)
        {
            return new ExecutionResultBool(false, false, -1, ex.Message);
        }

        #region Konstruktoren

        public ExecutionResultBool()
        {
            Success = true;
            ErrorCode = 0;
            Message = string.Empty;
            Result = false;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        public ExecutionResultBool(bool success)
            : base(success)
        {
            Result = false;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        public ExecutionResultBool(bool success, bool result)
            : base(success)
        {
            Result = result;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultBool(bool success, long errorcode, string message)
            : base(success, errorcode, message)
        {
            Result = false;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultBool(bool success, bool result, long errorcode, string message)
        {
            Success = success;
            ErrorCode = errorcode;
            Message = message;
            Result = result;
        }

        #endregion

    }

    /// <summary>
    ///  Speichert ein einzelnes Ergebnis
    /// </summary>
    public class ExecutionResultGuid : ExecutionResult
    {
        /// <summary>
        /// Guid.Empty is the default when no identifier is given, including for failures.
        /// </summary>
        public Guid Result { get; set; }

        #region Konstruktoren

        public ExecutionResultGuid()
        {
            Success = true;
            ErrorCode = 0;
            Message = string.Empty;
            Result = Guid.Empty;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        public ExecutionResultGuid(bool success)
            : base(success)
        {
            Result = Guid.Empty;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        public ExecutionResultGuid(bool success, Guid result)
            : base(success)
        {
            Result = result;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultGuid(bool success, long errorcode, string message)
            : base(success, errorcode, message)
        {
            Result = Guid.Empty;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultGuid(bool success, Guid result, long errorcode, string message)
        {
            Success = success;
            ErrorCode = errorcode;
            Message = message;
            Result = result;
        }

        #endregion

    }


    /// <summary>
    ///  Speichert ein einzelnes Ergebnis
    /// </summary>
    public class ExecutionResultFDParameterCollection : ExecutionResult
    {
        /// <summary>
        /// Result is null unless it is passed in, so callers must check for null before using the
        /// collection.
        /// </summary>
        public FDParameterCollection Result { set; get; }
        #region Konstruktoren

        public ExecutionResultFDParameterCollection()
        {
            Success = true;
            ErrorCode = 0;
            Message = string.Empty;
            Result = null;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        public ExecutionResultFDParameterCollection(bool success)
            : base(success)
        {
            Result = null;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        public ExecutionResultFDParameterCollection(bool success, FDParameterCollection result)
            : base(success)
        {
            Result = result;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultFDParameterCollection(bool success, long errorcode, string message)
            : base(success, errorcode, message)
        {
            Result = null;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="success">Ausführung fehlerfrei?</param>
        /// <param name="result">Rückgabewert</param>
        /// <param name="errorcode">Fehlercode</param>
        /// <param name="message">Fehlermeldung</param>
        public ExecutionResultFDParameterCollection(bool success, FDParameterCollection result, long errorcode, string message)
        {
            Success = success;
            ErrorCode = errorcode;
            Message = message;
            Result = result;
        }

        #endregion

    }


    #endregion

}
