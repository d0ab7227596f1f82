/*
 * Strips tabs, line breaks, spaces and NUL characters from both ends of a header name, returning
 * null for null input.
 */
using System;

namespace FentaZa.Common {
	public class HttpHeaderHelper {
		private static readonly char[] HttpTrimCharacters;

		static HttpHeaderHelper() {
			HttpHeaderHelper.HttpTrimCharacters = new char[] {
				'\t',
				'\n',
				'\v',
				'\f',
				'\r',
				' ',
				'\0'
			};
		}

		public static string TrimCharacter(string name) {
			string result;
			if (name == null) {
				result = null;
			}
			else {
				// Only the ends are trimmed, so inner spaces stay.
				result = name.Trim(HttpHeaderHelper.HttpTrimCharacters);
			}
			return result;
		}
	}
}
