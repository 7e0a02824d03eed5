/*
 * Writes an exception to standard error and, when asked, rethrows it, which resets its stack
 * trace.
 */
using System;

namespace Welravia.Web.Utils
{
    public static class CUtils
    {
        public static void Log(Exception exception, bool throwException)
        {
            Console.Error.WriteLine(exception);

            if (throwException)
            {
                throw exception;
            }
        }
    }
}
