using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using FentaZa.Common.InterProcessComm;

namespace FentaZa.Common.NamedPipes {
	/// <summary>
	/// Client end of a named pipe (System.IO.Pipes). A message is one line of UTF-8 text ended by
	/// "\n", in both directions, so a message itself must hold no line break.
	/// </summary>
	public class ClientPipeConnection : IInterProcessConnection {
		/// <summary>
		/// Milliseconds Connect waits for the server before it gives up.
		/// </summary>
		public int ConnectTimeout = 2000;

		private NamedPipeClientStream _pipe;

		private StreamReader _reader;

		private StreamWriter _writer;

		/// <summary>
		/// serverName "." is this machine. Nothing is opened until Connect.
		/// </summary>
		public ClientPipeConnection(string pipeName, string serverName) {
			this._pipe = new NamedPipeClientStream(serverName, pipeName, PipeDirection.InOut);
		}

		/// <summary>
		/// Throws InterProcessIOException with IsServerAvailable false when no server takes the
		/// connection within ConnectTimeout.
		/// </summary>
		public void Connect() {
			try {
				this._pipe.Connect(this.ConnectTimeout);
			}
			catch (TimeoutException) {
				InterProcessIOException ex = new InterProcessIOException("No server on the pipe.");
				ex.IsServerAvailable = false;
				throw ex;
			}
			Encoding utf8 = new UTF8Encoding(false);
			this._reader = new StreamReader(this._pipe, utf8, false);
			this._writer = new StreamWriter(this._pipe, utf8);
			this._writer.NewLine = "\n";
			this._writer.AutoFlush = true;
		}

		public void Write(string text) {
			this._writer.WriteLine(text);
		}

		/// <summary>
		/// Waits for the next message. Throws InterProcessIOException when the server closes the
		/// pipe first.
		/// </summary>
		public string Read() {
			string text = this._reader.ReadLine();
			if (text == null) {
				throw new InterProcessIOException("The pipe was closed before a message came.");
			}
			return text;
		}

		public void Dispose() {
			this._pipe.Dispose();
		}
	}
}
