/*
 * Bundles a keyword's word with its list of analysis records and its list of hpprice records, each
 * list created lazily.
 */
using System.Collections.Generic;

namespace FentaZa.Taobao.Entity.P4P
{
	public class keyword_data
	{
		private string _word;
		private List<keyword_analysis> _analysis;
		private List<keyword_hpprice> _hpprice;
		public string word
		{
			get
			{
				return _word;
			}
			set
			{
				_word = value;
			}
		}
		public List<keyword_analysis> analysis
		{
			get
			{
				// A null assigned through the setter is replaced here on the next read, so the
				// getter never returns null; the hpprice getter works the same way.
				if (_analysis == null)
					_analysis = new List<keyword_analysis>();
				return _analysis;
			}
			set
			{
				_analysis = value;
			}
		}
		public List<keyword_hpprice> hpprice
		{
			get
			{
				if (_hpprice == null)
					_hpprice = new List<keyword_hpprice>();
				return _hpprice;
			}
			set
			{
				_hpprice = value;
			}
		}
	}
}
