/*
 * Maps an EnvironmentVariableType to a current value, and returns it boxed as object for the
 * caller to cast. The value is a clock reading, a week or month boundary worked out by
 * SystemUtils, or session, user or account data read from the IDocumentManager passed in.
 */
using BELLERIA.BLL;
using BELLERIA.Common;
using System;
namespace BELLERIA.BLL.Common
{
  public static class EnvironmentHelper
  {
    /// <summary>
    /// None and Empty have no case in the switch, so they give null just as NULLValue does.
    /// </summary>
    public enum EnvironmentVariableType
    {
      None = 0,
      CurrentUser = 1,
      CurrentDate = 2,
      CurrentDateTime = 3,
      CurrentTime = 4,
      CurrentSessionID = 5,
      CurrentWeekFirstDay = 6,
      CurrentWeekLastDay = 7,
      CurrentMonthFirstDay = 8,
      CurrentMonthLastDay = 9,
      CurrentSTDAccount= 10,
      CurrentLoggedSTDAccount = 11,
      NULLValue = 99,
      Empty = 999
    }
    /// <summary>
    /// Dates are read from the local clock on every call, so two calls made either side of midnight
    /// can give different days.
    /// </summary>
    public static object GetEnvironmentVariable(IDocumentManager manager, EnvironmentVariableType varType)
    {
      // Starts as null, so any enum value without its own case returns null.
      object b = null;
      switch (varType)
      {
        case EnvironmentVariableType.CurrentDate:
          // Date drops the time of day; a call at 14:30 returns midnight at the start of that same
          // day.
          b = System.DateTime.Now.Date;
          break;
        case EnvironmentVariableType.CurrentDateTime:
          b = System.DateTime.Now;
          break;
        case EnvironmentVariableType.CurrentLoggedSTDAccount:
          b=manager.CurrentLoggedAccount;
          break;
        case EnvironmentVariableType.CurrentMonthFirstDay:
          b = SystemUtils.FirstDayOfMonth(System.DateTime.Now);
          break;
        case EnvironmentVariableType.CurrentMonthLastDay:
          b = SystemUtils.LastDayOfMonth(System.DateTime.Now);
          break;
        // Only the session, user and account cases read manager, so the clock-based cases still
        // work when manager is null.
        case EnvironmentVariableType.CurrentSessionID:
          b = manager.SessionInfo.SessionID;
          break;
        case EnvironmentVariableType.CurrentSTDAccount:
          b=manager.CurrentAccount;
          break;
        case EnvironmentVariableType.CurrentTime:
          // CurrentTime returns the full date and time, the same value as CurrentDateTime.
          b = System.DateTime.Now;
          break;
        case EnvironmentVariableType.CurrentUser:
          b = manager.CurrentUser;
          break;
        case EnvironmentVariableType.CurrentWeekFirstDay:
          b = SystemUtils.FirstDayOfWeek(System.DateTime.Now);
          break;
        case EnvironmentVariableType.CurrentWeekLastDay:
          b = SystemUtils.LastDayOfWeek(System.DateTime.Now);
          break;
        case EnvironmentVariableType.NULLValue:
          b = null;
          break;
      }
      return b;
    }
  }
}
