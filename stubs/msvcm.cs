// Stand-in for the managed C runtime's module support: the exceptions a mixed module throws when
// it fails to load, and the handlers it runs when the process exits.
using System;

namespace c
{
    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message) : base(message) { }
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal Exception NestedException { get; }

        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }

    internal class ModuleUninitializer
    {
        internal static class _ModuleUninitializer
        {
            /// <summary>
            /// Each handler runs once, when the process exits.
            /// </summary>
            internal static void AddHandler(EventHandler handler)
            {
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => handler(sender, e);
            }
        }
    }
}
