/*
 * Turns a fully buffered HTTP reply stream, which may hold several header blocks in a row, into a
 * status code, headers and decoded body. Read first copies the whole source into one memory
 * buffer. ReadHeaders then takes CRLF-terminated lines off that buffer's cursor, repeating past
 * interim, redirect or tunnel blocks. Whatever bytes remain become the body, which ReadBodyText
 * inflates if the last block names gzip or deflate and then decodes with the given encoding.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.IO.Compression;

namespace FentaZa.Common
{
	/// <summary>
	/// Buffers a whole captured reply, skips 100/301/302 blocks, then exposes the last status code,
	/// its headers and the decoded body. Call Read or BeginRead before using the properties.
	/// </summary>
	public class CurlStreamReader
	{
		/// <summary>
		/// This delegate is for async read process
		/// </summary>
		delegate bool ReadDelegate();
		/// <summary>
		/// Set by BeginRead so that EndRead can finish the same invocation.
		/// </summary>
		private ReadDelegate _readDelegate;
				
		private Stream _baseStream;
		
		/// <summary>
		/// Holds the entire source. Its position is shared state: ReadLine advances it, and the
		/// header loop leaves it at the start of the body for FillBodyStream.
		/// </summary>
		private MemoryStream _mStream;
		
		private MemoryStream _bodyStream;
		
		/// <summary>
		/// Used only to decode the body; header lines are turned into chars byte by byte in
		/// ReadLine.
		/// </summary>
		private Encoding _encoding;

		public string StatusCode
		{
			get { return _StatusCode; }
		}
		
		public WebHeaderCollection Headers
		{
			get { return _Headers; }
		}
		
		public string RawHeaders
		{
			get { return _RawHeaders; }
		}
		
		public string Body
		{
			get { return _Body; }
		}
		
		public Stream BaseStream
		{ 
			get { return _baseStream; }
		}
		
		private string _StatusCode;
		
		private WebHeaderCollection _Headers;
		
		private string _RawHeaders;
		
		private string _Body;

		/// <summary>
		/// True when the latest status line contained "Connection established", which makes Read
		/// treat that block as a preamble and keep reading.
		/// </summary>
		private bool _connectAnswer;

		public CurlStreamReader(Stream stream, Encoding encoding)
		{
			_baseStream = stream;
			_encoding = encoding;
		}

		private void ReadBaseStream()
		{
			if(_baseStream != null && _baseStream.CanRead)
			{
				_mStream = new MemoryStream();
				
				// Copies byte by byte until end of stream, so the source must finish; a socket
				// stream blocks until closed.
				int b = -1;
				while ((b = _baseStream.ReadByte()) != -1)
				{
					_mStream.WriteByte((byte)b);
				}

				_mStream.Seek(0, SeekOrigin.Begin);
			}
		}

		//分割_mStream,一部分写入Header,另一部分写入_bodyStream
		private void FillBodyStream()
		{
			// Copies from the current position, not from the start, so it must run after the
			// header loop in Read; the result is every byte after the last blank header line.
			if(_mStream != null && _mStream.CanRead)
			{
				_bodyStream = new MemoryStream();
				
				int b = -1;
 				while ((b = _mStream.ReadByte()) != -1)
				{
					_bodyStream.WriteByte((byte)b);
				}
				_bodyStream.Seek(0, SeekOrigin.Begin);
			}
		}
		
		private string ReadLine()
		{
			if (_mStream == null)
				return null;

			StringBuilder builder = new StringBuilder();

			char c = '\x0';
			char pc = '\x0';
			while (true)
			{
				int b = _mStream.ReadByte();
				if (b == -1)
				{
					break;
				}
				pc = c;
				// Each byte becomes one char directly, so header bytes above 0x7F map to
				// U+0080..U+00FF instead of going through _encoding.
				c = (char)b;
				builder.Append(c);
				// A line ends only on CRLF; a lone LF stays inside the line. The returned line
				// keeps its CRLF.
				if ((pc == '\r') && (c == '\n'))
				{
					break;
				}
			}
			return builder.ToString();
		}

		public bool Read()
		{
			// If the base stream is null or unreadable, the buffer stays null and every later step
			// returns early, so Read still returns true with StatusCode and Body null.
			try
			{				
				ReadBaseStream();

				//对取自百度的网页进行测试时，ReadHeaders方法只会读取一次头信息，（GET接口）需要做个循环
				//http://www.fiddler2.com/Fiddler/Help/HttpResponses.asp
//				The Response Header
//				An HTTP response, therefore, is divided into two parts:
//				
//				  (a) the Headers, which is metadata that describes the returned resource, and must include the Status-Line, and
//				
//				  (b) the data (the message body).
				while(true)
				{
					// Take a capture holding "HTTP/1.1 100 Continue", a blank line, then a
					// "HTTP/1.1 200 OK" block: the first pass yields 100 and loops, the second
					// yields 200 and stops, and the body starts after the second blank line.
					ReadHeaders();

					//对于301,100状态下 应该继续读取
					// So is a proxy's answer to curl's CONNECT for https ("200 Connection established").
					if (StatusCode != "100" && StatusCode != "301" && StatusCode != "302" && !_connectAnswer)
						break;	

					// Stops when no bytes remain so a capture that ends after a redirect does not
					// loop forever.
					if (_mStream == null || _mStream.Position >= _mStream.Length)
						break;
				}

				FillBodyStream();

				ReadBodyText();
				
				return true;
			}
			catch
			{
				// Any exception, including WebHeaderCollection.Add rejecting a header line without
				// a colon, is swallowed and reported only as false.
				return false;
			}
		}
		
		public IAsyncResult BeginRead(AsyncCallback callback,object state)
		{
			// Only one pending background read is tracked; a second BeginRead replaces the
			// delegate EndRead uses.
			_readDelegate = new ReadDelegate(Read);
			// Runs Read on a thread-pool thread through the delegate; the callback receives the
			// same IAsyncResult to pass to EndRead.
			return _readDelegate.BeginInvoke(callback, state);
		}

		public bool EndRead(IAsyncResult asyncResult)
		{
			return _readDelegate.EndInvoke(asyncResult);
		}

		private void ReadHeaders()
		{
			if(_mStream == null)
				return ;

			StringBuilder builder = new StringBuilder();
				// Recreated for each block, so after skipped blocks only the last block's headers
				// remain.
				_Headers = new WebHeaderCollection();
				int index = 0;
				while (true)
				{
					string line = ReadLine();
					// A bare CRLF marks the end of a header block. Null or empty means the stream
					// ran out first.
					if (line == null || line == string.Empty || line == "\r\n")
					{
						break;
					}
					if (index == 0)
					{
						_StatusCode = ParseStatusCode(line);
						_connectAnswer = line.IndexOf("Connection established", StringComparison.OrdinalIgnoreCase) > 0;
						index++;
					}
					else
					{
						builder.Append(line);
						Headers.Add(line);
					}
				}
				// Each line keeps its CRLF, so the Content-Encoding match in ReadBodyText picks up
				// a trailing CR that its Trim removes.
				_RawHeaders = builder.ToString();
		}
		
		private string ParseStatusCode(string status)
		{
			if (string.IsNullOrEmpty(status))
				return "";
			
			string statusCode = "";
			// "HTTP/1.1 200 OK" splits to give "200". A line with no space yields an empty code.
			string[] segment = status.Split(new char[]{' '});
			if(segment.Length>1)
				statusCode = segment[1];
			return statusCode;
		}
		
		private void ReadBodyText()
		{
			if(_bodyStream == null)
				return ;
			
			string contentEncoding = "";

			//regex pattern for matching the header line
			string pattern = @"Content-Encoding:(.+)";
			// Matches against the headers of the last block only, since earlier blocks were
			// discarded.
			Match m = Regex.Match(RawHeaders, pattern, RegexOptions.IgnoreCase);
			// For "Content-Encoding: gzip\r\n" the group is " gzip\r", because . stops only at \n,
			// and Trim leaves "gzip".
			if(m.Success)
				contentEncoding = m.Groups[1].Value.Trim();
			
			Stream sourceStream = null;

			// Any other Content-Encoding value is read as plain text.
			if(contentEncoding.Equals("gzip", StringComparison.CurrentCultureIgnoreCase))
			{
				sourceStream = new GZipStream(_bodyStream, CompressionMode.Decompress);
			}
			else if(contentEncoding.Equals("deflate", StringComparison.CurrentCultureIgnoreCase))
			{
				sourceStream = new DeflateStream(_bodyStream, CompressionMode.Decompress);
			}
			else
				sourceStream = _bodyStream;

			StreamReader reader = new StreamReader(sourceStream, _encoding);
			_Body = reader.ReadToEnd();
			// Closing the reader also closes the stream it wraps, and with it _bodyStream.
			reader.Close();
		}

		public void Close()
		{
			if (_mStream != null)
				_mStream.Close();
			if (_bodyStream != null)
				_bodyStream.Close();
			// Closes the caller's stream as well, so that stream cannot be reused after Close.
			if (_baseStream != null)
				_baseStream.Close();
		}
	}
}
