using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows;
using QuaneniaSoftware.Windows.Themes;

#pragma warning disable 1591

namespace QuaneniaSoftware.Windows.Controls.Docking.Themes
{
	/////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Represents the "RoyaleNormalColor" docking color dictionary.</summary>
	public sealed class DockingRoyaleNormalColorDictionary : DockingCommonDictionary
	{
		
		private static DockingRoyaleNormalColorDictionary instance;
		
		///<summary>Gets the singleton instance of the color dictionary.</summary>
		public static new DockingRoyaleNormalColorDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new DockingRoyaleNormalColorDictionary();
				return instance;
			}
		}
		
		///<summary>Gets the URI to the location of the themed resource dictionary.</summary>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), @"QuaneniaSoftware.Docking.Wpf30"); }
		}

		///<summary>Gets the theme the themed resource dictionary is associated with.</summary>
		[AssociatedResourceDictionaryThemeProperty]
		public override string Theme
		{
			get { return CommonThemeName.RoyaleNormalColor.ToString(); }
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Represents the "Classic" docking color dictionary.</summary>
	public sealed class DockingClassicDictionary : DockingCommonDictionary
	{
		
		private static DockingClassicDictionary instance;
		
		///<summary>Gets the singleton instance of the color dictionary.</summary>
		public static new DockingClassicDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new DockingClassicDictionary();
				return instance;
			}
		}
		
		///<summary>Gets the URI to the location of the themed resource dictionary.</summary>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), @"QuaneniaSoftware.Docking.Wpf30"); }
		}

		///<summary>Gets the theme the themed resource dictionary is associated with.</summary>
		[AssociatedResourceDictionaryThemeProperty]
		public override string Theme
		{
			get { return CommonThemeName.Classic.ToString(); }
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////

	///<summary>Represents the "Office2007Black" docking color dictionary.</summary>
	public sealed class DockingOffice2007BlackDictionary : DockingCommonDictionary
	{
		
		private static DockingOffice2007BlackDictionary instance;
		
		///<summary>Gets the singleton instance of the color dictionary.</summary>
		public static new DockingOffice2007BlackDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new DockingOffice2007BlackDictionary();
				return instance;
			}
		}
		
		///<summary>Gets the URI to the location of the themed resource dictionary.</summary>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), @"QuaneniaSoftware.Docking.Wpf30"); }
		}

		///<summary>Gets the theme the themed resource dictionary is associated with.</summary>
		[AssociatedResourceDictionaryThemeProperty]
		public override string Theme
		{
			get { return CommonThemeName.Office2007Black.ToString(); }
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Represents the "Office2007Silver" docking color dictionary.</summary>
	public sealed class DockingOffice2007SilverDictionary : DockingCommonDictionary
	{
		
		private static DockingOffice2007SilverDictionary instance;
		
		///<summary>Gets the singleton instance of the color dictionary.</summary>
		public static new DockingOffice2007SilverDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new DockingOffice2007SilverDictionary();
				return instance;
			}
		}
		
		///<summary>Gets the URI to the location of the themed resource dictionary.</summary>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), @"QuaneniaSoftware.Docking.Wpf30"); }
		}

		///<summary>Gets the theme the themed resource dictionary is associated with.</summary>
		[AssociatedResourceDictionaryThemeProperty]
		public override string Theme
		{
			get { return CommonThemeName.Office2007Silver.ToString(); }
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Represents the "LunaMetallic" docking color dictionary.</summary>
	public sealed class DockingLunaMetallicDictionary : DockingCommonDictionary
	{
		
		private static DockingLunaMetallicDictionary instance;
		
		///<summary>Gets the singleton instance of the color dictionary.</summary>
		public static new DockingLunaMetallicDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new DockingLunaMetallicDictionary();
				return instance;
			}
		}
		
		///<summary>Gets the URI to the location of the themed resource dictionary.</summary>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), @"QuaneniaSoftware.Docking.Wpf30"); }
		}

		///<summary>Gets the theme the themed resource dictionary is associated with.</summary>
		[AssociatedResourceDictionaryThemeProperty]
		public override string Theme
		{
			get { return CommonThemeName.LunaMetallic.ToString(); }
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Represents the "LunaHomestead" docking color dictionary.</summary>
	public sealed class DockingLunaHomesteadDictionary : DockingCommonDictionary
	{
		
		private static DockingLunaHomesteadDictionary instance;
		
		///<summary>Gets the singleton instance of the color dictionary.</summary>
		public static new DockingLunaHomesteadDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new DockingLunaHomesteadDictionary();
				return instance;
			}
		}
		
		///<summary>Gets the URI to the location of the themed resource dictionary.</summary>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), @"QuaneniaSoftware.Docking.Wpf30"); }
		}

		///<summary>Gets the theme the themed resource dictionary is associated with.</summary>
		[AssociatedResourceDictionaryThemeProperty]
		public override string Theme
		{
			get { return CommonThemeName.LunaHomestead.ToString(); }
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Represents the "AeroNormalColor" docking color dictionary.</summary>
	public sealed class DockingAeroNormalColorDictionary : DockingCommonDictionary
	{
		
		private static DockingAeroNormalColorDictionary instance;
		
		///<summary>Gets the singleton instance of the color dictionary.</summary>
		public static new DockingAeroNormalColorDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new DockingAeroNormalColorDictionary();
				return instance;
			}
		}
		
		///<summary>Gets the URI to the location of the themed resource dictionary.</summary>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), @"QuaneniaSoftware.Docking.Wpf30"); }
		}

		///<summary>Gets the theme the themed resource dictionary is associated with.</summary>
		[AssociatedResourceDictionaryThemeProperty]
		public override string Theme
		{
			get { return CommonThemeName.AeroNormalColor.ToString(); }
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Represents the "Office2007Blue" docking color dictionary.</summary>
	public sealed class DockingOffice2007BlueDictionary : DockingCommonDictionary
	{
		
		private static DockingOffice2007BlueDictionary instance;
		
		///<summary>Gets the singleton instance of the color dictionary.</summary>
		public static new DockingOffice2007BlueDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new DockingOffice2007BlueDictionary();
				return instance;
			}
		}
		
		///<summary>Gets the URI to the location of the themed resource dictionary.</summary>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), @"QuaneniaSoftware.Docking.Wpf30"); }
		}

		///<summary>Gets the theme the themed resource dictionary is associated with.</summary>
		[AssociatedResourceDictionaryThemeProperty]
		public override string Theme
		{
			get { return CommonThemeName.Office2007Blue.ToString(); }
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Registers dictionaries defined in this assembly as available themes.</summary>
	public class DockingAssemblyThemedResourceDictionaryRegistrar : AssemblyThemedResourceDictionaryRegistrar
	{

		private static bool registered = false;
		
		public override void Register()
		{
			if (registered)
				return;
			registered = true;

			ThemeManager.Register(CommonThemeName.AeroNormalColor.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingAeroNormalColorDictionary));
			ThemeManager.Register(CommonThemeName.Classic.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingClassicDictionary));
			ThemeManager.Register(CommonThemeName.LunaBlue.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingClassicDictionary));
			ThemeManager.Register(CommonThemeName.LunaHomestead.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingLunaHomesteadDictionary));
			ThemeManager.Register(CommonThemeName.LunaMetallic.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingLunaMetallicDictionary));
			ThemeManager.Register(CommonThemeName.LunaNormalColor.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingLunaNormalColorDictionary));
			ThemeManager.Register(CommonThemeName.Office2007Black.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingOffice2007BlackDictionary));
			ThemeManager.Register(CommonThemeName.Office2007Blue.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingOffice2007BlueDictionary));
			ThemeManager.Register(CommonThemeName.Office2007Silver.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingOffice2007SilverDictionary));
			ThemeManager.Register(CommonThemeName.RoyaleNormalColor.ToString(), @"QuaneniaSoftware.Docking.Wpf30", typeof(DockingRoyaleNormalColorDictionary));
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////

	///<summary>Represents the "LunaNormalColor" docking color dictionary.</summary>
	public sealed class DockingLunaNormalColorDictionary : DockingCommonDictionary
	{
		
		private static DockingLunaNormalColorDictionary instance;
		
		///<summary>Gets the singleton instance of the color dictionary.</summary>
		public static new DockingLunaNormalColorDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new DockingLunaNormalColorDictionary();
				return instance;
			}
		}
		
		///<summary>Gets the URI to the location of the themed resource dictionary.</summary>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), @"QuaneniaSoftware.Docking.Wpf30"); }
		}

		///<summary>Gets the theme the themed resource dictionary is associated with.</summary>
		[AssociatedResourceDictionaryThemeProperty]
		public override string Theme
		{
			get { return CommonThemeName.LunaNormalColor.ToString(); }
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////

}
