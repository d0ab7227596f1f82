/*
 * Holds a result list of keyword_map records and a need_update list of strings. Each getter
 * creates an empty list when its field is null, so neither read returns null, even after null is
 * assigned.
 */
using System.Collections.Generic;

namespace FentaZa.Taobao.Entity.P4P
{
	public class keyword_data2
	{
		private List<keyword_map> _result;
		public List<keyword_map> result
		{
			get
			{
				if (_result == null)
					_result = new List<keyword_map>();
				return _result;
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
				return _need_update;
			}
			set
			{
				_need_update = value;
			}
		}
	}
}
