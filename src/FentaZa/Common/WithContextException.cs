/*
 * An exception that carries extra strings, such as a URL or response text, alongside its message
 * and inner exception, and exposes them through Contexts.
 */
using System;
using System.Collections.Generic;

namespace FentaZa.Common
{
    /// <summary>
    /// 带上下文（如网址、返回的文本）的异常，用于记录日志
    /// </summary>
    public class WithContextException : Exception
    {
        private List<string> _contexts = new List<string>();

        public WithContextException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public WithContextException(string message, Exception innerException, string context)
            : this(message, innerException, new string[] { context })
        {
        }

        public WithContextException(string message, Exception innerException, string[] contexts)
            : base(message, innerException)
        {
            // A null array leaves the list empty, but null entries inside the array, or a null
            // single context, are kept as null items.
            if (contexts != null)
                _contexts.AddRange(contexts);
        }

        public List<string> Contexts
        {
            // The live list is returned, so callers can add context after construction.
            get { return _contexts; }
        }
    }
}
