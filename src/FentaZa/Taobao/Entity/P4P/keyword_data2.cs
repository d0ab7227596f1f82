using System.Collections.Generic;

namespace FentaZa.Taobao.Entity.P4P
{
	public class keyword_data2
	{
		private List<keyword_map> _result;
		/// <summary>
		/// Like keyword_data, reading result or need_update never returns null, even after null is
		/// assigned.
		/// </summary>
		public List<keyword_map> result
		{
			get
			{
				if (_result == null)
					_result = new List<keyword_map>();
				List<keyword_map> ret = _result;
				return ret;
			}
			set
			{
				_result = value;
			}
		}
		private List<string> _need_update;
		public List<string> need_update
		{
			get
			{
				if (_need_update == null)
					_need_update = new List<string>();
				List<string> ret = _need_update;
				return ret;
			}
			set
			{
				_need_update = value;
			}
		}
	}
}
