namespace QuaneniaSoftware.Products.Docking {
	using QuaneniaSoftware.Properties.Shared;
	using QuaneniaSoftware.Windows.Controls.Docking.Themes;
	using QuaneniaSoftware.Windows.Themes;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics;
	using System.Globalization;
	using System.Reflection;
	using System.Resources;
	using System.Security;
	using System.Windows.Controls.Primitives;
	using System.Windows.Markup;
	using System.Windows.Media.Animation;
	using System.Windows.Shapes;
	using System.Windows.Controls;
	using System.Windows;
	
	/// <summary>
	/// Represents a binary license token.
	/// </summary>
	/// <remarks>DO NOT USE. This is for internal use only.</remarks>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class DockingLicenseToken : QuaneniaLicenseToken {
		
		/// <summary>
		/// Initializes a new instance of the LicenseToken class.
		/// </summary>
		public DockingLicenseToken() : this(null) {}
		
		/// <summary>
		/// Initializes a new instance of the LicenseToken class for the specified owner.
		/// </summary>
		/// <param name="owner">The owner of the license token.</param>
		public DockingLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			
			License = LicenseManager.Validate(typeof(DockingLicenseToken), this) as QuaneniaLicense;
		}
	}
	
	/// <summary>
	/// Represents the logo that appears when no documents are loaded into a
	/// <see cref="DocumentManager"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockingLogo : Canvas, IComponentConnector {
		
		internal Rectangle FirstRectangle;
		internal Rectangle SecondRectangle;
		internal Rectangle ThirdRectangle;
		internal Rectangle FourthRectangle;
		private bool contentLoaded;
		
		
		/// <summary>
		/// Initializes a new instance of the DockingLogo class.
		/// </summary>
		public DockingLogo() {
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Initializes the component.
		/// </summary>
		[DebuggerNonUserCode()]
		public void InitializeComponent() {
			if (this.contentLoaded) {
				return;
			}
			this.contentLoaded = true;
			System.Uri resourceLocater = new System.Uri("/QuaneniaSoftware.Docking.Wpf30.v4.5;component/shared/res/controls/docking/logo.xam" +
					"l", System.UriKind.Relative);
			System.Windows.Application.LoadComponent(this, resourceLocater);
		}
		
		[DebuggerNonUserCode()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void IComponentConnector.Connect(int connectionId, object target) {
			switch (connectionId) {
			case 1:
				this.FirstRectangle = ((System.Windows.Shapes.Rectangle)(target));
				return;
			case 2:
				this.SecondRectangle = ((System.Windows.Shapes.Rectangle)(target));
				return;
			case 3:
				this.ThirdRectangle = ((System.Windows.Shapes.Rectangle)(target));
				return;
			case 4:
				this.FourthRectangle = ((System.Windows.Shapes.Rectangle)(target));
				return;
			}
			this.contentLoaded = true;
		}
	}
	
	/// <summary>
	/// Represents a container for component string resources.
	/// </summary>
	public sealed class SR : SRBase {
		
		private static volatile SR instance;
		
		/// <summary>
		/// Initializes a new instance of the SR class.
		/// </summary>
		private SR() {
		}
		
		/// <summary>
		/// Gets the singleton instance.
		/// </summary>
		private static SR Instance {
			get {
				if (instance == null) instance = new SR();
				return instance;
			}
		}
		
		/// <summary>
		/// Clears all custom string values.
		/// </summary>
		public static void ClearCustomStrings() {
			Instance.ClearCustomStringsCore();
		}
		
		/// <summary>
		/// Determines whether the specified custom string value exists.
		/// </summary>
		/// <param name="name">The unique name for the string.</param>
		/// <returns>
		/// 	<c>true</c> if the item exists; otherwise, <c>false</c>.
		/// </returns>
		public static bool ContainsCustomString(string name) {
			return Instance.ContainsCustomStringCore(name);
		}
		
		/// <summary>
		/// Gets the value of a custom string resource.
		/// </summary>
		/// <param name="name">The unique name for the string.</param>
		/// <returns>The custom string value.</returns>
		public static string GetCustomString(string name) {
			return Instance.GetCustomStringCore(name);
		}
		
		/// <summary>
		/// Gets the value of a string resource.
		/// </summary>
		/// <param name="name">The unique name for the string.</param>
		/// <returns>The string resource value.</returns>
		public static string GetString(string name) {
			return Instance.GetStringCore(name, null);
		}
		
		/// <summary>
		/// Gets the value of a string resource.
		/// </summary>
		/// <param name="name">The unique name for the string.</param>
		/// <returns>The string resource value.</returns>
		public static string GetString(SRName name) {
			return GetString(name.ToString());
		}
		
		/// <summary>
		/// Gets the value of a formatted string resource.
		/// </summary>
		/// <param name="name">The unique name for the string.</param>
		/// <param name="args">The arguments to substitute into the formatted string if needed.</param>
		/// <returns>The string resource value.</returns>
		public static string GetString(string name, params object[] args) {
			return Instance.GetStringCore(name, args);
		}
		
		/// <summary>
		/// Gets the value of a formatted string resource.
		/// </summary>
		/// <param name="name">The unique name for the string.</param>
		/// <param name="args">The arguments to substitute into the formatted string if needed.</param>
		/// <returns>The string resource value.</returns>
		public static string GetString(SRName name, params object[] args) {
			return GetString(name.ToString(), args);
		}
		
		/// <summary>
		/// Removes the custom string value.
		/// </summary>
		/// <param name="name">The unique name for the string.</param>
		public static void RemoveCustomString(string name) {
			Instance.RemoveCustomStringCore(name);
		}
		
		/// <summary>
		/// Gets the resource manager for this provider.
		/// </summary>
		/// <value>The <see cref="ResourceManager"/> instance associated with this localizer.</value>
		public override ResourceManager ResourceManager {
			get {
				return Resources.ResourceManager;
			}
		}
		
		/// <summary>
		/// Sets custom string value.
		/// </summary>
		/// <param name="name">The unique name for the string.</param>
		/// <param name="value">The string value.</param>
		public static void SetCustomString(string name, string value) {
			Instance.SetCustomStringCore(name, value);
		}
	}
	
	/// <summary>
	/// Provides a string resource value from markup.
	/// </summary>
	[TypeConverter(typeof(SRExtension.SRExtensionTypeConverter))]
	[MarkupExtensionReturnType(typeof(string))]
	public class SRExtension : MarkupExtension {
		
		private string _name;
		
		/// <summary>
		/// Initializes a new instance of the SRExtension class.
		/// </summary>
		public SRExtension() {}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SRExtension"/> class with the specified name.
		/// </summary>
		/// <param name="name">The name.</param>
		public SRExtension(string name) {
			if (name == null) throw new ArgumentNullException("name");
			this._name = name;
		}
		
		/// <summary>
		/// Gets or sets the name.  This is a positional constructor argument.
		/// </summary>
		[ConstructorArgument("name")]
		public string Name {
			get {
				return this._name;
			}
			set {
				if (value == null) throw new ArgumentNullException("value");
				this._name = value;
			}
		}
		
		/// <summary>
		/// When implemented in a derived class, returns an object that is provided as the value of the target property for this markup extension.
		/// </summary>
		/// <param name="serviceProvider">A service provider helper that can provide services for the markup extension.</param>
		/// <returns>
		/// The object value to set on the property where the extension is applied.
		/// </returns>
		public override object ProvideValue(IServiceProvider serviceProvider) {
			if (_name == null) throw new ArgumentException(SRExtensionException.MissingNameOrKey);
			
			// Attempt to convert to a valid known enum value for compile validation - may throw an ArgumentException
			try {
				Enum.Parse(typeof(SRName), _name);
			}
			catch (ArgumentException) {
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, SRExtensionException.InvalidName, _name));
			}
			
			// Return the string
			return SR.GetString(_name);
		}

		/// <summary>
		/// A customized converter for the <see cref="SRExtension"/> class.
		/// </summary>
		internal class SRExtensionTypeConverter : TypeConverter {
			
			/// <summary>
			/// Determines if a conversion is possible from an object of this type to an object of the specified type.
			/// </summary>
			/// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
			/// <param name="destinationType">The <see cref="Type"/> to which the conversion is being checked.</param>
			/// <returns>true if a conversion is possible; otherwise, false.</returns>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
				return (destinationType == typeof(InstanceDescriptor)) || base.CanConvertTo(context, destinationType);
			}
			
			/// <summary>
			/// Converts an object to a different type using the specified context.
			/// </summary>
			/// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
			/// <param name="culture">A <see cref="CultureInfo"/>.</param>
			/// <param name="value">The object value to convert.</param>
			/// <param name="destinationType">The <see cref="Type"/> to convert the value object to.</param>
			/// <returns>The converted object.</returns>
			/// <exception cref="ArgumentException">Cannot convert to the destination type.</exception>
			[SecurityCritical, SecurityTreatAsSafe]
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
				if (destinationType == typeof(InstanceDescriptor)) {
					// Create an initializer to return since we can construct this object from code
					SRExtension extension = value as SRExtension;
					if (extension != null) {
						ConstructorInfo constructorInfo = typeof(SRExtension).GetConstructor(new Type[] { typeof(string) });
						if (constructorInfo != null) return new InstanceDescriptor(constructorInfo, new object[] { extension.Name });
					}
				}
				
				// Attempt to call the base implementation
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
	}
}

namespace QuaneniaSoftware.Windows.Controls.Docking.Themes {
	using QuaneniaSoftware.Windows.Themes;
	using System;
	
	/// <summary>
	/// Represents the base for theme dictionary content of the docking controls.
	/// </summary>
	public abstract class DockingBaseDictionary : ThemedResourceDictionary {
		
		/// <summary>
		/// Initializes a new instance of the DockingBaseDictionary class.
		/// </summary>
		protected DockingBaseDictionary() {}
		
		/// <summary>
		/// Gets the theme group name.
		/// </summary>
		/// <remarks>If the group is specified, the all themes for a given group can be set together.</remarks>
		public override string Group { get { return GroupName; } }
		
		/// <summary>
		/// The theme group name.
		/// </summary>
		/// <remarks>If the group is specified, the all themes for a given group can be set together.</remarks>
		public const string GroupName = "Docking";
	}
}
