/*
 * Exception for inter-process I/O failures, carrying a numeric error code that starts at zero and
 * a server-availability flag that starts true.
 */
using System;
using System.Runtime.Serialization;

namespace FentaZa.Common.InterProcessComm {
	public class InterProcessIOException : Exception {
		public bool IsServerAvailable = true;

		public UInt32 ErrorCode = 0;

		public InterProcessIOException(string text)
			: base(text)
		{
		}

		protected InterProcessIOException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
