using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	///<summary>
	///This converter trimms the given text to the prefix and suffix length. The trimmed text contains a patch text that
	///indicates the this is trimmed.
	///</summary>
	[ValueConversion(typeof(string), typeof(string))]
	public class TitleConverter : IValueConverter {
		private int prefix;
		private int suffix;
		private string patch;

		///<summary>
		///The length of the prefix.
		///</summary>
		public int Prefix {
			get { return prefix; }
			set { prefix = value; }
		}

		///<summary>
		///The length of the suffix.
		///</summary>
		public int Suffix {
			get { return suffix; }
			set { suffix = value; }
		}

		///<summary>
		///The text that patches the trimmed text.
		///</summary>
		[Localizability(LocalizationCategory.NeverLocalize)]
		public string Patch {
			get { return patch; }
			set { patch = value; }
		}

		public TitleConverter() {
			Patch = "...";
		}

		#region IValueConverter Member
#pragma warning disable 1591
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			int maxLength = Prefix + Suffix;
			string text = value as string;
			if (text != null && text.Length > maxLength) {
				text = text.Substring(0, Prefix) + Patch + text.Substring(text.Length - Suffix);
			}
			return text;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
#pragma warning restore 1591
		#endregion
	}
}
