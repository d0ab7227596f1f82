/*
 * Event data sent before an image size changes, carrying the current and proposed sizes; handlers
 * can set Cancel, which starts false.
 */
using System.ComponentModel;

namespace FentaZa.Common {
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
				return m_currentValue;
			}
		}

		public ImageSize NewValue {
			get {
				return m_newValue;
			}
		}

	}
}
