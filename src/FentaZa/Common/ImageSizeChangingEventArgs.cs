using System.ComponentModel;

namespace FentaZa.Common {
	/// <summary>
	/// Handlers set Cancel to veto the size change; it starts false.
	/// </summary>
	public class ImageSizeChangingEventArgs : CancelEventArgs {
		private ImageSize m_currentValue;
		private ImageSize m_newValue;

		public ImageSizeChangingEventArgs(ImageSize oldValue, ImageSize newValue)
			: base(false) {
			m_currentValue = oldValue;
			m_newValue = newValue;
		}

		public ImageSize CurrentValue {
			get {
				ImageSize currentvalue = m_currentValue;
				return currentvalue;
			}
		}

		public ImageSize NewValue {
			get {
				ImageSize newvalue = m_newValue;
				return newvalue;
			}
		}

	}
}
