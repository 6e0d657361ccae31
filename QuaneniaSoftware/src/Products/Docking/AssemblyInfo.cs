using QuaneniaSoftware.Products;
using QuaneniaSoftware.Windows.Controls.Docking;
using System;
using System.Windows.Controls;

namespace QuaneniaSoftware.Products.Docking {

	/// <summary>
	/// Represents reflected assembly metadata.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Assembly metadata instantiated through reflection")]
	public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo {

		private static AssemblyInfo _instance;
		private AssemblyInfo() { }

		/// <summary>
		/// Gets the types within the assembly that are components.
		/// </summary>
		/// <value>An array of component types.</value>
		public override Type[] Components {
			get { return new Type[]{typeof(DockSite),} ; }
		}
		
		/// <summary>
		/// Returns an image by name from the assembly resources.
		/// </summary>
		/// <param name="image">A <see cref="ImageResource"/> value indicating the image to retrieve.</param>
		/// <returns>An <see cref="Image"/> instance.</returns>
		public System.Windows.Controls.Image GetImage(ImageResource image) {
			return base.GetImage(image.ToString() + ".png");
		}

		/// <summary>
		/// Gets an <see cref="AssemblyInfo"/> instance that represents information about this assembly.
		/// </summary>
		/// <value>An <see cref="AssemblyInfo"/> instance.</value>
		public static AssemblyInfo Instance {
			get {
				if (_instance == null) _instance = new AssemblyInfo();
				return _instance;
			}
		}

		/// <summary>
		/// Gets an image that can be used on license end user agreement forms.
		/// </summary>
		/// <value>An <see cref="Image"/> object, or <c>null</c> to indicate there is no form image.</value>
		public override Image LicenseFormProductLogo {
			get { return this.GetImage(ImageResource.LicenseFormProductLogo); }
		}

		/// <summary>
		/// Gets the <see cref="AssemblyLicenseType"/> indicating how this assembly is licensed.
		/// </summary>
		/// <value>An <see cref="AssemblyLicenseType"/> value.</value>
		public override AssemblyLicenseType LicenseType {
			get { return AssemblyLicenseType.Commercial; }
		}

		/// <summary>
		/// Gets the <see cref="AssemblyPlatform"/> indicating what platforms are supported by this assembly.
		/// </summary>
		/// <value>An <see cref="AssemblyPlatform"/> value.</value>
		public override AssemblyPlatform Platform {
			get { return AssemblyPlatform.Wpf30And35; }
		}
		
		/// <summary>
		/// Gets the product code associated with the assembly's product.
		/// </summary>
		/// <value>A product code.</value>
		public sealed override string ProductCode {
			get { return "DKW"; }
		}

		/// <summary>
		/// Gets the product ID associated with the assembly's product.
		/// </summary>
		/// <value>A product ID.</value>
		public sealed override int ProductId {
			get { return 32; }	// 00100000b
		}

		/// <summary>
		/// Gets a list of redistributable file names that may not be located in the GAC.
		/// </summary>
		/// <value>An array of file name full paths for files that should be redistributed as part of this product.</value>
		public override string[] RedistributableFiles {
			get { return new string[]{"Redist/Infragistics.Microsoft.Windows.Shell.dll", "Redist/License.txt",} ; }
		}

	}

}
