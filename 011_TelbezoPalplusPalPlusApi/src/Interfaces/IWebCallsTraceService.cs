/*
 * Records web method calls for tracing, covering entry with or without arguments, frequent and
 * obsolete calls, completion, and return values.
 */
namespace Telbezo.Palplus.PalPlusApi.Interfaces
{
   using System;

   public interface IWebCallsTraceService
   {
      void LogWebMethodCalled(string methodName);

      void LogWebMethodCalledWithArguments(string methodName, params Object[] argument);

      void LogFrequentWebMethodCalled(string methodName, params Object[] arguments);

      void LogWebMethodFinished(string methodName);

      T LogWebMethodReturnValue<T>(string methodName, T returnValue);

      /// <summary>
      /// This array overload covers methods returning several values.
      /// </summary>
      T[] LogWebMethodReturnValue<T>(string methodName, T[] returnValues);

      void LogObsoleteWebMethodCalled(string methodName);
   }
}
