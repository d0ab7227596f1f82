/*
 * Maps arbitrary keys to image providers and answers image queries by forwarding the requested
 * size to the provider stored under the key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace FentaZa.Common {
	public class ImageProviderCollection : Dictionary<object, IImageProvider>, IMultipleImageProvider {
		#region IMultipleImageProvider Members

		public ImageProviderCollection() {
		}

		public ImageProviderCollection(int capacity)
			: base(capacity) {
		}

		public ImageProviderCollection(ImageProviderCollection collection)
			: base(collection) {
		}

		/// <summary>
		/// Deserialization constructor, letting the base dictionary restore its entries from
		/// serialized data.
		/// </summary>
		public ImageProviderCollection(SerializationInfo info, StreamingContext context)
			: base(info, context) {
		}

		public bool IsImageSupported(object key, ImageSize size) {
			bool isSupported;
			// An unknown key reports the image as unsupported instead of throwing.
			if (!base.ContainsKey(key)) {
				isSupported = false;
			} else {
				isSupported = base[key].IsImageSupported(size);
			}
			return isSupported;

		}

		public Image GetImage(object key, ImageSize size) {
			if (!base.ContainsKey(key)) {
				// A missing key throws NullReferenceException rather than KeyNotFoundException;
				// calling IsImageSupported or ContainsKey first avoids it.
				throw new NullReferenceException();
			}
			return base[key].GetImage(size);
		}

		/// <summary>
		/// Reachable only through the interface, and equals the number of keys.
		/// </summary>
		int IMultipleImageProvider.ImageProviderCount {
			get {
				return base.Count;
			}
		}
		#endregion
	}
}
