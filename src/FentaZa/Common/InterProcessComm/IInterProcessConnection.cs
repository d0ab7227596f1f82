using System;

namespace FentaZa.Common.InterProcessComm {
	/// <summary>
	/// One connection to another process on this machine: Connect, then any number of Write/Read
	/// pairs, then Dispose. Each Write sends one message and each Read returns the next one.
	/// </summary>
	public interface IInterProcessConnection : IDisposable {
		void Connect();

		void Write(string text);

		string Read();
	}
}
