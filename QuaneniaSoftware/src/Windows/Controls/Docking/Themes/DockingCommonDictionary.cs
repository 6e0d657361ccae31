using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Themes {
	/// <summary>
	/// Represents a common external resource dictionary inherited by all docking themes.
	/// </summary>
	public abstract class DockingCommonDictionary : DockingBaseDictionary
	{
		private static ComponentResourceKey autoHidePopupSplitterBackgroundBrushKey;
		private static ComponentResourceKey autoHideTabItemBackgroundHoverBrushKey;
		private static ComponentResourceKey autoHideTabItemBackgroundHoverOppositeBrushKey;
		private static ComponentResourceKey autoHideTabItemBackgroundNormalBrushKey;
		private static ComponentResourceKey autoHideTabItemBackgroundNormalOppositeBrushKey;
		private static ComponentResourceKey autoHideTabItemBorderBrushKey;
		private static ComponentResourceKey autoHideTabItemForegroundBrushKey;
		private static ComponentResourceKey autoHideTabItemHighlightBrushKey;
		private static ComponentResourceKey autoHideTabStripBackgroundBrushKey;
		private static ComponentResourceKey dockSiteBackgroundBrushKey;
		private static ComponentResourceKey dockSiteBorderBrushKey;
		private static ComponentResourceKey documentTabBackgroundHoverBrushKey;
		private static ComponentResourceKey documentTabBackgroundNormalBrushKey;
		private static ComponentResourceKey documentTabBackgroundSelectedBrushKey;
		private static ComponentResourceKey documentTabBorderHoverBrushKey;
		private static ComponentResourceKey documentTabBorderNormalBrushKey;
		private static ComponentResourceKey documentTabBorderSelectedBrushKey;
		private static ComponentResourceKey documentTabForegroundDisabledBrushKey;
		private static ComponentResourceKey documentTabForegroundNormalBrushKey;
		private static ComponentResourceKey tabbedMdiHostBackgroundBrushKey;
		private static ComponentResourceKey raftingHostBackgroundBrushKey;
		private static ComponentResourceKey splitterBackgroundBrushKey;
		private static ComponentResourceKey splitterPreviewBrushKey;
		private static ComponentResourceKey tabbedMdiContainerBackgroundBrushKey;
		private static ComponentResourceKey tabbedMdiContainerInnerBorderBrushKey;
		private static ComponentResourceKey tabbedMdiContainerOuterBorderBrushKey;
		private static ComponentResourceKey tabbedMdiContainerButtonForegroundNormalBrushKey;
		private static ComponentResourceKey tabbedMdiContainerButtonBackgroundHoverBrushKey;
		private static ComponentResourceKey tabbedMdiContainerButtonBorderHoverBrushKey;
		private static ComponentResourceKey tabbedMdiContainerButtonForegroundHoverBrushKey;
		private static ComponentResourceKey toolWindowContainerBackgroundBrushKey;
		private static ComponentResourceKey toolWindowContainerBorderBrushKey;
		private static ComponentResourceKey toolWindowContainerTabBarSpacerBackgroundBrushKey;
		private static ComponentResourceKey toolWindowContainerTabBarSpacerBorderBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarBackgroundActiveBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarBorderActiveBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarForegroundActiveBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarButtonBorderActivePressedBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarBackgroundInactiveBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarBorderInactiveBrushKey;
		private static ComponentResourceKey toolWindowContainerTitleBarForegroundInactiveBrushKey;
		private static ComponentResourceKey toolWindowTabBackgroundHoverBrushKey;
		private static ComponentResourceKey toolWindowTabBackgroundNormalBrushKey;
		private static ComponentResourceKey toolWindowTabBackgroundSelectedBrushKey;
		private static ComponentResourceKey toolWindowTabBorderHoverBrushKey;
		private static ComponentResourceKey toolWindowTabBorderNormalBrushKey;
		private static ComponentResourceKey toolWindowTabBorderSelectedBrushKey;
		private static ComponentResourceKey toolWindowTabForegroundHoverBrushKey;
		private static ComponentResourceKey toolWindowTabForegroundNormalBrushKey;
		private static ComponentResourceKey toolWindowTabForegroundSelectedBrushKey;
		private static ComponentResourceKey toolWindowTabHighlightBrushKey;
		private static ComponentResourceKey toolWindowTabStripBackgroundBrushKey;
		private static ComponentResourceKey workspaceBackgroundBrushKey;
		private static ComponentResourceKey windowBorderActiveBrushKey;
		private static ComponentResourceKey windowInnerTopBorderActiveBrushKey;
		private static ComponentResourceKey windowInnerLeftBorderActiveBrushKey;
		private static ComponentResourceKey windowInnerRightBorderActiveBrushKey;
		private static ComponentResourceKey windowInnerBottomBorderActiveBrushKey;
		private static ComponentResourceKey windowBorderInactiveBrushKey;
		private static ComponentResourceKey windowInnerTopBorderInactiveBrushKey;
		private static ComponentResourceKey windowInnerLeftBorderInactiveBrushKey;
		private static ComponentResourceKey windowInnerRightBorderInactiveBrushKey;
		private static ComponentResourceKey windowInnerBottomBorderInactiveBrushKey;
		private static ComponentResourceKey windowTitleBarBackgroundActiveBrushKey;
		private static ComponentResourceKey windowTitleBarInnerBorderActiveBrushKey;
		private static ComponentResourceKey windowTitleBarDocumentNameForegroundActiveBrushKey;
		private static ComponentResourceKey windowTitleBarForegroundShadowActiveBrushKey;
		private static ComponentResourceKey windowTitleBarBackgroundInactiveBrushKey;
		private static ComponentResourceKey windowTitleBarInnerBorderInactiveBrushKey;
		private static ComponentResourceKey windowTitleBarDocumentNameForegroundInactiveBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveDisabledBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveDisabledBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveDisabledBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveDisabledBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveHoverBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveHoverBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveHoverBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveNormalBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveNormalBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveNormalBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveNormalBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActivePressedBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActivePressedBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedHighlightBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundActivePressedBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveDisabledBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveDisabledBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveDisabledBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveDisabledBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveHoverBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveHoverBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveHoverBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveNormalBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveNormalBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveNormalBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveNormalBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundActivePressedAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarFontWeightKey;
		private static ComponentResourceKey standardMdiDocumentStyleKey;
		private static ComponentResourceKey tabbedMdiDocumentStyleKey;
		private static ComponentResourceKey toolWindowStyleKey;
		private static ComponentResourceKey toolWindowTitleBarButtonAlternateStyleKey;
		private static ComponentResourceKey windowTitleBarButtonStyleKey;
		private static ComponentResourceKey windowTitleBarButtonAlternateStyleKey;

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="DockSitePopup"/> <see cref="AutoHideTabStrip"/> <see cref="Splitter"/> object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="DockSitePopup"/> <see cref="AutoHideTabStrip"/> <see cref="Splitter"/> object.</value>
		public static ResourceKey AutoHidePopupSplitterBackgroundBrushKey {
			get {
				if (autoHidePopupSplitterBackgroundBrushKey == null) autoHidePopupSplitterBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHidePopupSplitterBackgroundBrushKey");
				return autoHidePopupSplitterBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a hovered TabItem object within an <see cref="AutoHideTabStrip"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a hovered TabItem object within an <see cref="AutoHideTabStrip"/>.</value>
		public static ResourceKey AutoHideTabItemBackgroundHoverBrushKey {
			get {
				if (autoHideTabItemBackgroundHoverBrushKey == null) autoHideTabItemBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBackgroundHoverBrushKey");
				return autoHideTabItemBackgroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a hovered TabItem object within an <see cref="AutoHideTabStrip"/> when toggled to a larger opposite orientation.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a hovered TabItem object within an <see cref="AutoHideTabStrip"/> when toggled to a larger opposite orientation.</value>
		public static ResourceKey AutoHideTabItemBackgroundHoverOppositeBrushKey {
			get {
				if (autoHideTabItemBackgroundHoverOppositeBrushKey == null) autoHideTabItemBackgroundHoverOppositeBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBackgroundHoverOppositeBrushKey");
				return autoHideTabItemBackgroundHoverOppositeBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a normal TabItem object within an <see cref="AutoHideTabStrip"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a normal TabItem object within an <see cref="AutoHideTabStrip"/>.</value>
		public static ResourceKey AutoHideTabItemBackgroundNormalBrushKey {
			get {
				if (autoHideTabItemBackgroundNormalBrushKey == null) autoHideTabItemBackgroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBackgroundNormalBrushKey");
				return autoHideTabItemBackgroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a normal TabItem object within an <see cref="AutoHideTabStrip"/> when toggled to a larger opposite orientation.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a normal TabItem object within an <see cref="AutoHideTabStrip"/> when toggled to a larger opposite orientation.</value>
		public static ResourceKey AutoHideTabItemBackgroundNormalOppositeBrushKey {
			get {
				if (autoHideTabItemBackgroundNormalOppositeBrushKey == null) autoHideTabItemBackgroundNormalOppositeBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBackgroundNormalOppositeBrushKey");
				return autoHideTabItemBackgroundNormalOppositeBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border used for <see cref="AutoHideTabStrip"/> TabItem objects.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border used for <see cref="AutoHideTabStrip"/> TabItem objects.</value>
		public static ResourceKey AutoHideTabItemBorderBrushKey {
			get {
				if (autoHideTabItemBorderBrushKey == null) autoHideTabItemBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBorderBrushKey");
				return autoHideTabItemBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an <see cref="AutoHideTabStrip"/> TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an <see cref="AutoHideTabStrip"/> TabItem object.</value>
		public static ResourceKey AutoHideTabItemForegroundBrushKey {
			get {
				if (autoHideTabItemForegroundBrushKey == null) autoHideTabItemForegroundBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemForegroundBrushKey");
				return autoHideTabItemForegroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the color used to highlight the <see cref="AutoHideTabStrip"/> TabItem objects.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the color used to highlight the <see cref="AutoHideTabStrip"/> TabItem objects.</value>
		public static ResourceKey AutoHideTabItemHighlightBrushKey {
			get {
				if (autoHideTabItemHighlightBrushKey == null) autoHideTabItemHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemHighlightBrushKey");
				return autoHideTabItemHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for <see cref="AutoHideTabStrip"/> objects.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for <see cref="AutoHideTabStrip"/> objects.</value>
		public static ResourceKey AutoHideTabStripBackgroundBrushKey {
			get {
				if (autoHideTabStripBackgroundBrushKey == null) autoHideTabStripBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabStripBackgroundBrushKey");
				return autoHideTabStripBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for <see cref="DockSite"/> content.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for <see cref="DockSite"/> content.</value>
		/// <remarks>
		/// This is most noticeably used by a <see cref="TabbedMdiHost"/>, but it also serves as the background color for inner docking and pop-up content.
		/// </remarks>
		public static ResourceKey DockSiteBackgroundBrushKey {
			get {
				if (dockSiteBackgroundBrushKey == null) dockSiteBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "DockSiteBackgroundBrushKey");
				return dockSiteBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border around a <see cref="DockSite"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border around a <see cref="DockSite"/>.</value>
		public static ResourceKey DockSiteBorderBrushKey {
			get {
				if (dockSiteBorderBrushKey == null) dockSiteBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "DockSiteBorderBrushKey");
				return dockSiteBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a hovered document TabItem object within a <see cref="DockSite"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a hovered document TabItem object within a <see cref="DockSite"/>.</value>
		public static ResourceKey DocumentTabBackgroundHoverBrushKey {
			get {
				if (documentTabBackgroundHoverBrushKey == null) documentTabBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBackgroundHoverBrushKey");
				return documentTabBackgroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a normal document TabItem object within a <see cref="DockSite"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a normal document TabItem object within a <see cref="DockSite"/>.</value>
		public static ResourceKey DocumentTabBackgroundNormalBrushKey {
			get {
				if (documentTabBackgroundNormalBrushKey == null) documentTabBackgroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBackgroundNormalBrushKey");
				return documentTabBackgroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a selected document TabItem object within a <see cref="DockSite"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a selected document TabItem object within a <see cref="DockSite"/>.</value>
		public static ResourceKey DocumentTabBackgroundSelectedBrushKey {
			get {
				if (documentTabBackgroundSelectedBrushKey == null) documentTabBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBackgroundSelectedBrushKey");
				return documentTabBackgroundSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border for a hovered document TabItem object within a <see cref="DockSite"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border for a hovered document TabItem object within a <see cref="DockSite"/>.</value>
		public static ResourceKey DocumentTabBorderHoverBrushKey {
			get {
				if (documentTabBorderHoverBrushKey == null) documentTabBorderHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBorderHoverBrushKey");
				return documentTabBorderHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border for a normal document TabItem object within a <see cref="DockSite"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border for a normal document TabItem object within a <see cref="DockSite"/>.</value>
		public static ResourceKey DocumentTabBorderNormalBrushKey {
			get {
				if (documentTabBorderNormalBrushKey == null) documentTabBorderNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBorderNormalBrushKey");
				return documentTabBorderNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border for a selected document TabItem object within a <see cref="DockSite"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border for a selected document TabItem object within a <see cref="DockSite"/>.</value>
		public static ResourceKey DocumentTabBorderSelectedBrushKey {
			get {
				if (documentTabBorderSelectedBrushKey == null) documentTabBorderSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBorderSelectedBrushKey");
				return documentTabBorderSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color used for a disabled document TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color used for a disabled document TabItem object.</value>
		public static ResourceKey DocumentTabForegroundDisabledBrushKey {
			get {
				if (documentTabForegroundDisabledBrushKey == null) documentTabForegroundDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabForegroundDisabledBrushKey");
				return documentTabForegroundDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for normal and hovered document TabItem objects within a <see cref="DockSite"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for normal and hovered document TabItem objects within a <see cref="DockSite"/>.</value>
		public static ResourceKey DocumentTabForegroundNormalBrushKey {
			get {
				if (documentTabForegroundNormalBrushKey == null) documentTabForegroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabForegroundNormalBrushKey");
				return documentTabForegroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="TabbedMdiHost"/> object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="TabbedMdiHost"/> object.</value>
		public static ResourceKey TabbedMdiHostBackgroundBrushKey {
			get {
				if (tabbedMdiHostBackgroundBrushKey == null) tabbedMdiHostBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiHostBackgroundBrushKey");
				return tabbedMdiHostBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="RaftingHost"/> object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="RaftingHost"/> object.</value>
		public static ResourceKey RaftingHostBackgroundBrushKey {
			get {
				if (raftingHostBackgroundBrushKey == null) raftingHostBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "RaftingHostBackgroundBrushKey");
				return raftingHostBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="Splitter"/> object that is not previewing.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="Splitter"/> object that is not previewing.</value>
		public static ResourceKey SplitterBackgroundBrushKey {
			get {
				if (splitterBackgroundBrushKey == null) splitterBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "SplitterBackgroundBrushKey");
				return splitterBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="Splitter"/> object that is previewing.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a <see cref="Splitter"/> object that is previewing.</value>
		public static ResourceKey SplitterPreviewBrushKey {
			get {
				if (splitterPreviewBrushKey == null) splitterPreviewBrushKey = new ComponentResourceKey(typeof(DockSite), "SplitterPreviewBrushKey");
				return splitterPreviewBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a docking/MDI container.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a docking/MDI container.</value>
		public static ResourceKey TabbedMdiContainerBackgroundBrushKey {
			get {
				if (tabbedMdiContainerBackgroundBrushKey == null) tabbedMdiContainerBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerBackgroundBrushKey");
				return tabbedMdiContainerBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the inner border color for a docking/MDI container.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the inner border color for a docking/MDI container.</value>
		public static ResourceKey TabbedMdiContainerInnerBorderBrushKey {
			get {
				if (tabbedMdiContainerInnerBorderBrushKey == null) tabbedMdiContainerInnerBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerInnerBorderBrushKey");
				return tabbedMdiContainerInnerBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the outer border color for a docking/MDI container.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the outer border color for a docking/MDI container.</value>
		public static ResourceKey TabbedMdiContainerOuterBorderBrushKey {
			get {
				if (tabbedMdiContainerOuterBorderBrushKey == null) tabbedMdiContainerOuterBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerOuterBorderBrushKey");
				return tabbedMdiContainerOuterBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the normal foreground color for a docking/MDI container button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the normal foreground color for a docking/MDI container button.</value>
		public static ResourceKey TabbedMdiContainerButtonForegroundNormalBrushKey {
			get {
				if (tabbedMdiContainerButtonForegroundNormalBrushKey == null) tabbedMdiContainerButtonForegroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerButtonForegroundNormalBrushKey");
				return tabbedMdiContainerButtonForegroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key used to identify the <see cref="Brush"/> which defines the background color for a hovered docking/MDI container button.
		/// </summary>
		/// <value>The key used to identify the <see cref="Brush"/> which defines the background color for a hovered docking/MDI container button.</value>
		/// <remarks>This color is also used for the borders when in high contrast mode.</remarks>
		public static ResourceKey TabbedMdiContainerButtonBackgroundHoverBrushKey {
			get {
				if (tabbedMdiContainerButtonBackgroundHoverBrushKey == null) tabbedMdiContainerButtonBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerButtonBackgroundHoverBrushKey");
				return tabbedMdiContainerButtonBackgroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key used to identify the <see cref="Brush"/> which defines the border color around a hovered docking/MDI container button.
		/// </summary>
		/// <value>The key used to identify the <see cref="Brush"/> which defines the border color around a hovered docking/MDI container button.</value>
		public static ResourceKey TabbedMdiContainerButtonBorderHoverBrushKey {
			get {
				if (tabbedMdiContainerButtonBorderHoverBrushKey == null) tabbedMdiContainerButtonBorderHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerButtonBorderHoverBrushKey");
				return tabbedMdiContainerButtonBorderHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key used to identify the <see cref="Brush"/> which defines the foreground color for a hovered docking/MDI container button.
		/// </summary>
		/// <value>The key used to identify the <see cref="Brush"/> which defines the foreground color for a hovered docking/MDI container button.</value>
		public static ResourceKey TabbedMdiContainerButtonForegroundHoverBrushKey {
			get {
				if (tabbedMdiContainerButtonForegroundHoverBrushKey == null) tabbedMdiContainerButtonForegroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerButtonForegroundHoverBrushKey");
				return tabbedMdiContainerButtonForegroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a docking/tool window container.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a docking/tool window container.</value>
		public static ResourceKey ToolWindowContainerBackgroundBrushKey {
			get {
				if (toolWindowContainerBackgroundBrushKey == null) toolWindowContainerBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerBackgroundBrushKey");
				return toolWindowContainerBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border color for a docking/tool window container.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border color for a docking/tool window container.</value>
		public static ResourceKey ToolWindowContainerBorderBrushKey {
			get {
				if (toolWindowContainerBorderBrushKey == null) toolWindowContainerBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerBorderBrushKey");
				return toolWindowContainerBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for the vertical spacer on a <see cref="VerticalTabControl"/> used for <see cref="DockSite"/> tool windows.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for the vertical spacer on a <see cref="VerticalTabControl"/> used for <see cref="DockSite"/> tool windows.</value>
		public static ResourceKey ToolWindowContainerTabBarSpacerBackgroundBrushKey {
			get {
				if (toolWindowContainerTabBarSpacerBackgroundBrushKey == null) toolWindowContainerTabBarSpacerBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTabBarSpacerBackgroundBrushKey");
				return toolWindowContainerTabBarSpacerBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border color for the vertical spacer on a <see cref="VerticalTabControl"/> used for <see cref="DockSite"/> tool windows.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border color for the vertical spacer on a <see cref="VerticalTabControl"/> used for <see cref="DockSite"/> tool windows.</value>
		public static ResourceKey ToolWindowContainerTabBarSpacerBorderBrushKey {
			get {
				if (toolWindowContainerTabBarSpacerBorderBrushKey == null) toolWindowContainerTabBarSpacerBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTabBarSpacerBorderBrushKey");
				return toolWindowContainerTabBarSpacerBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for the title bar of a docking/tool window container when it is active.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for the title bar of a docking/tool window container when it is active.</value>
		public static ResourceKey ToolWindowContainerTitleBarBackgroundActiveBrushKey {
			get {
				if (toolWindowContainerTitleBarBackgroundActiveBrushKey == null) toolWindowContainerTitleBarBackgroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarBackgroundActiveBrushKey");
				return toolWindowContainerTitleBarBackgroundActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border color for the title bar of a docking/tool window container when it is active.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border color for the title bar of a docking/tool window container when it is active.</value>
		public static ResourceKey ToolWindowContainerTitleBarBorderActiveBrushKey {
			get {
				if (toolWindowContainerTitleBarBorderActiveBrushKey == null) toolWindowContainerTitleBarBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarBorderActiveBrushKey");
				return toolWindowContainerTitleBarBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for the title bar of a docking/tool window container when it is active.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for the title bar of a docking/tool window container when it is active.</value>
		public static ResourceKey ToolWindowContainerTitleBarForegroundActiveBrushKey {
			get {
				if (toolWindowContainerTitleBarForegroundActiveBrushKey == null) toolWindowContainerTitleBarForegroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarForegroundActiveBrushKey");
				return toolWindowContainerTitleBarForegroundActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color used for the title bar buttons in a dock/tool window container that is active and hovered.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color used for the title bar buttons in a dock/tool window container that is active and hovered.</value>
		public static ResourceKey ToolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey {
			get {
				if (toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey == null) toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey");
				return toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color used for the title bar buttons in a dock/tool window container that is inactive and hovered.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color used for the title bar buttons in a dock/tool window container that is inactive and hovered.</value>
		public static ResourceKey ToolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey {
			get {
				if (toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey == null) toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey");
				return toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color used for the title bar buttons in a dock/tool window container that is active and pressed.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color used for the title bar buttons in a dock/tool window container that is active and pressed.</value>
		public static ResourceKey ToolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey {
			get {
				if (toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey == null) toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey");
				return toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border color used for the title bar buttons in a dock/tool window container that is active and hovered.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border color used for the title bar buttons in a dock/tool window container that is active and hovered.</value>
		public static ResourceKey ToolWindowContainerTitleBarButtonBorderActiveHoverBrushKey {
			get {
				if (toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey == null) toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBorderActiveHoverBrushKey");
				return toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border color used for the title bar buttons in a dock/tool window container that is active and pressed.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border color used for the title bar buttons in a dock/tool window container that is active and pressed.</value>
		public static ResourceKey ToolWindowContainerTitleBarButtonBorderActivePressedBrushKey {
			get {
				if (toolWindowContainerTitleBarButtonBorderActivePressedBrushKey == null) toolWindowContainerTitleBarButtonBorderActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBorderActivePressedBrushKey");
				return toolWindowContainerTitleBarButtonBorderActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border color used for the title bar buttons in a dock/tool window container that is inactive and hovered.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border color used for the title bar buttons in a dock/tool window container that is inactive and hovered.</value>
		public static ResourceKey ToolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey {
			get {
				if (toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey == null) toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey");
				return toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for the title bar of an inactive docking/tool window container.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for the title bar of an inactive docking/tool window container.</value>
		public static ResourceKey ToolWindowContainerTitleBarBackgroundInactiveBrushKey {
			get {
				if (toolWindowContainerTitleBarBackgroundInactiveBrushKey == null) toolWindowContainerTitleBarBackgroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarBackgroundInactiveBrushKey");
				return toolWindowContainerTitleBarBackgroundInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border color for the title bar of an inactive docking/tool window container.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border color for the title bar of an inactive docking/tool window container.</value>
		public static ResourceKey ToolWindowContainerTitleBarBorderInactiveBrushKey {
			get {
				if (toolWindowContainerTitleBarBorderInactiveBrushKey == null) toolWindowContainerTitleBarBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarBorderInactiveBrushKey");
				return toolWindowContainerTitleBarBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for the title bar of an inactive docking/tool window container.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for the title bar of an inactive docking/tool window container.</value>
		public static ResourceKey ToolWindowContainerTitleBarForegroundInactiveBrushKey {
			get {
				if (toolWindowContainerTitleBarForegroundInactiveBrushKey == null) toolWindowContainerTitleBarForegroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarForegroundInactiveBrushKey");
				return toolWindowContainerTitleBarForegroundInactiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a hovered <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a hovered <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabBackgroundHoverBrushKey {
			get {
				if (toolWindowTabBackgroundHoverBrushKey == null) toolWindowTabBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBackgroundHoverBrushKey");
				return toolWindowTabBackgroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a normal <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a normal <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabBackgroundNormalBrushKey {
			get {
				if (toolWindowTabBackgroundNormalBrushKey == null) toolWindowTabBackgroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBackgroundNormalBrushKey");
				return toolWindowTabBackgroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for a selected <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for a selected <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabBackgroundSelectedBrushKey {
			get {
				if (toolWindowTabBackgroundSelectedBrushKey == null) toolWindowTabBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBackgroundSelectedBrushKey");
				return toolWindowTabBackgroundSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border for a hovered <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border for a hovered <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabBorderHoverBrushKey {
			get {
				if (toolWindowTabBorderHoverBrushKey == null) toolWindowTabBorderHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBorderHoverBrushKey");
				return toolWindowTabBorderHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border for a normal <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border for a normal <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabBorderNormalBrushKey {
			get {
				if (toolWindowTabBorderNormalBrushKey == null) toolWindowTabBorderNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBorderNormalBrushKey");
				return toolWindowTabBorderNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the border for a selected <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the border for a selected <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabBorderSelectedBrushKey {
			get {
				if (toolWindowTabBorderSelectedBrushKey == null) toolWindowTabBorderSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBorderSelectedBrushKey");
				return toolWindowTabBorderSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for a hovered <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for a hovered <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabForegroundHoverBrushKey {
			get {
				if (toolWindowTabForegroundHoverBrushKey == null) toolWindowTabForegroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabForegroundHoverBrushKey");
				return toolWindowTabForegroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for a normal <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for a normal <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabForegroundNormalBrushKey {
			get {
				if (toolWindowTabForegroundNormalBrushKey == null) toolWindowTabForegroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabForegroundNormalBrushKey");
				return toolWindowTabForegroundNormalBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for a selected <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for a selected <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabForegroundSelectedBrushKey {
			get {
				if (toolWindowTabForegroundSelectedBrushKey == null) toolWindowTabForegroundSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabForegroundSelectedBrushKey");
				return toolWindowTabForegroundSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the color used to highlight a <see cref="DockSite"/> tool window TabItem object.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the color used to highlight a <see cref="DockSite"/> tool window TabItem object.</value>
		public static ResourceKey ToolWindowTabHighlightBrushKey {
			get {
				if (toolWindowTabHighlightBrushKey == null) toolWindowTabHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabHighlightBrushKey");
				return toolWindowTabHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background for a <see cref="DockSite"/> tool window <see cref="TabStrip"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background for a <see cref="DockSite"/> tool window <see cref="TabStrip"/>.</value>
		public static ResourceKey ToolWindowTabStripBackgroundBrushKey {
			get {
				if (toolWindowTabStripBackgroundBrushKey == null) toolWindowTabStripBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabStripBackgroundBrushKey");
				return toolWindowTabStripBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an <see cref="Workspace"/> object that does not contain any <see cref="DockSiteStructure"/>.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for an <see cref="Workspace"/> object that does not contain any <see cref="DockSiteStructure"/>.</value>
		public static ResourceKey WorkspaceBackgroundBrushKey {
			get {
				if (workspaceBackgroundBrushKey == null) workspaceBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "WorkspaceBackgroundBrushKey");
				return workspaceBackgroundBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for window border for an active MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for window border for an active MDI document.</value>
		public static ResourceKey WindowBorderActiveBrushKey {
			get {
				if (windowBorderActiveBrushKey == null) windowBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowBorderActiveBrushKey");
				return windowBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for the top portion of the inner window border for an active MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for the top portion of the inner window border for an active MDI document.</value>
		public static ResourceKey WindowInnerTopBorderActiveBrushKey {
			get {
				if (windowInnerTopBorderActiveBrushKey == null) windowInnerTopBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerTopBorderActiveBrushKey");
				return windowInnerTopBorderActiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for left side of the inner window border for an active MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for left side of the inner window border for an active MDI document.</value>
		public static ResourceKey WindowInnerLeftBorderActiveBrushKey {
			get {
				if (windowInnerLeftBorderActiveBrushKey == null) windowInnerLeftBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerLeftBorderActiveBrushKey");
				return windowInnerLeftBorderActiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for right side of the inner window border for an active MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for right side of the inner window border for an active MDI document.</value>
		public static ResourceKey WindowInnerRightBorderActiveBrushKey {
			get {
				if (windowInnerRightBorderActiveBrushKey == null) windowInnerRightBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerRightBorderActiveBrushKey");
				return windowInnerRightBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for bottom portion of the inner window border for an active MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for bottom portion of the inner window border for an active MDI document.</value>
		public static ResourceKey WindowInnerBottomBorderActiveBrushKey {
			get {
				if (windowInnerBottomBorderActiveBrushKey == null) windowInnerBottomBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerBottomBorderActiveBrushKey");
				return windowInnerBottomBorderActiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for window border for an inactive MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for window border for an inactive MDI document.</value>
		public static ResourceKey WindowBorderInactiveBrushKey {
			get {
				if (windowBorderInactiveBrushKey == null) windowBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowBorderInactiveBrushKey");
				return windowBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for the top portion of the inner window border for an inactive MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for the top portion of the inner window border for an inactive MDI document.</value>
		public static ResourceKey WindowInnerTopBorderInactiveBrushKey {
			get {
				if (windowInnerTopBorderInactiveBrushKey == null) windowInnerTopBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerTopBorderInactiveBrushKey");
				return windowInnerTopBorderInactiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for left side of the inner window border for an inactive MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for left side of the inner window border for an inactive MDI document.</value>
		public static ResourceKey WindowInnerLeftBorderInactiveBrushKey {
			get {
				if (windowInnerLeftBorderInactiveBrushKey == null) windowInnerLeftBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerLeftBorderInactiveBrushKey");
				return windowInnerLeftBorderInactiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for right side of the inner window border for an inactive MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for right side of the inner window border for an inactive MDI document.</value>
		public static ResourceKey WindowInnerRightBorderInactiveBrushKey {
			get {
				if (windowInnerRightBorderInactiveBrushKey == null) windowInnerRightBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerRightBorderInactiveBrushKey");
				return windowInnerRightBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for bottom portion of the inner window border for an inactive MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for bottom portion of the inner window border for an inactive MDI document.</value>
		public static ResourceKey WindowInnerBottomBorderInactiveBrushKey {
			get {
				if (windowInnerBottomBorderInactiveBrushKey == null) windowInnerBottomBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerBottomBorderInactiveBrushKey");
				return windowInnerBottomBorderInactiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for the title bar of an active MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for the title bar of an active MDI document.</value>
		public static ResourceKey WindowTitleBarBackgroundActiveBrushKey {
			get {
				if (windowTitleBarBackgroundActiveBrushKey == null) windowTitleBarBackgroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarBackgroundActiveBrushKey");
				return windowTitleBarBackgroundActiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the color of the inner border of the title bar of an active MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the color of the inner border of the title bar of an active MDI document.</value>
		public static ResourceKey WindowTitleBarInnerBorderActiveBrushKey {
			get {
				if (windowTitleBarInnerBorderActiveBrushKey == null) windowTitleBarInnerBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarInnerBorderActiveBrushKey");
				return windowTitleBarInnerBorderActiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an active MDI document's name in the title bar.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an active MDI document's name in the title bar.</value>
		public static ResourceKey WindowTitleBarDocumentNameForegroundActiveBrushKey {
			get {
				if (windowTitleBarDocumentNameForegroundActiveBrushKey == null) windowTitleBarDocumentNameForegroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarDocumentNameForegroundActiveBrushKey");
				return windowTitleBarDocumentNameForegroundActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the shadow foreground color for an active MDI document's name in the title bar.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the shadow foreground color for an active MDI document's name in the title bar.</value>
		public static ResourceKey WindowTitleBarForegroundShadowActiveBrushKey {
			get {
				if (windowTitleBarForegroundShadowActiveBrushKey == null) windowTitleBarForegroundShadowActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarForegroundShadowActiveBrushKey");
				return windowTitleBarForegroundShadowActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for the title bar of an inactive MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for the title bar of an inactive MDI document.</value>
		public static ResourceKey WindowTitleBarBackgroundInactiveBrushKey {
			get {
				if (windowTitleBarBackgroundInactiveBrushKey == null) windowTitleBarBackgroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarBackgroundInactiveBrushKey");
				return windowTitleBarBackgroundInactiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the color of the inner border of the title bar of an inactive MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the color of the inner border of the title bar of an inactive MDI document.</value>
		public static ResourceKey WindowTitleBarInnerBorderInactiveBrushKey {
			get {
				if (windowTitleBarInnerBorderInactiveBrushKey == null) windowTitleBarInnerBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarInnerBorderInactiveBrushKey");
				return windowTitleBarInnerBorderInactiveBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an inactive MDI document's name in the title bar.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an inactive MDI document's name in the title bar.</value>
		public static ResourceKey WindowTitleBarDocumentNameForegroundInactiveBrushKey {
			get {
				if (windowTitleBarDocumentNameForegroundInactiveBrushKey == null) windowTitleBarDocumentNameForegroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarDocumentNameForegroundInactiveBrushKey");
				return windowTitleBarDocumentNameForegroundInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the outer border color for an active and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the outer border color for an active and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveDisabledBrushKey == null) windowTitleBarButtonOuterBorderActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveDisabledBrushKey");
				return windowTitleBarButtonOuterBorderActiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the inner border color for an active and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the inner border color for an active and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveDisabledBrushKey == null) windowTitleBarButtonInnerBorderActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveDisabledBrushKey");
				return windowTitleBarButtonInnerBorderActiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an active and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for an active and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveDisabledBrushKey == null) windowTitleBarButtonBackgroundActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveDisabledBrushKey");
				return windowTitleBarButtonBackgroundActiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an active and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an active and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveDisabledBrushKey == null) windowTitleBarButtonForegroundActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveDisabledBrushKey");
				return windowTitleBarButtonForegroundActiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the outer border color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the outer border color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveHoverBrushKey == null) windowTitleBarButtonOuterBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveHoverBrushKey");
				return windowTitleBarButtonOuterBorderActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the inner border color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the inner border color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveHoverBrushKey == null) windowTitleBarButtonInnerBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveHoverBrushKey");
				return windowTitleBarButtonInnerBorderActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveHoverBrushKey == null) windowTitleBarButtonBackgroundActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveHoverBrushKey");
				return windowTitleBarButtonBackgroundActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the highlight background color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the highlight background color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey == null) windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveHoverHighlightBrushKey");
				return windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundActiveHoverBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveHoverBrushKey == null) windowTitleBarButtonForegroundActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveHoverBrushKey");
				return windowTitleBarButtonForegroundActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the outer border color for an active and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the outer border color for an active and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveNormalBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveNormalBrushKey == null) windowTitleBarButtonOuterBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveNormalBrushKey");
				return windowTitleBarButtonOuterBorderActiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the inner border color for an active and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the inner border color for an active and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveNormalBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveNormalBrushKey == null) windowTitleBarButtonInnerBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveNormalBrushKey");
				return windowTitleBarButtonInnerBorderActiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an active and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for an active and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveNormalBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveNormalBrushKey == null) windowTitleBarButtonBackgroundActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveNormalBrushKey");
				return windowTitleBarButtonBackgroundActiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an active and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an active and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundActiveNormalBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveNormalBrushKey == null) windowTitleBarButtonForegroundActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveNormalBrushKey");
				return windowTitleBarButtonForegroundActiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the outer border color for an active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the outer border color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderActivePressedBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActivePressedBrushKey == null) windowTitleBarButtonOuterBorderActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActivePressedBrushKey");
				return windowTitleBarButtonOuterBorderActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the inner border color for an active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the inner border color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderActivePressedBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActivePressedBrushKey == null) windowTitleBarButtonInnerBorderActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActivePressedBrushKey");
				return windowTitleBarButtonInnerBorderActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActivePressedBrushKey == null) windowTitleBarButtonBackgroundActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActivePressedBrushKey");
				return windowTitleBarButtonBackgroundActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the highlight background color for an active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the highlight background color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActivePressedHighlightBrushKey == null) windowTitleBarButtonBackgroundActivePressedHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActivePressedHighlightBrushKey");
				return windowTitleBarButtonBackgroundActivePressedHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundActivePressedBrushKey {
			get {
				if (windowTitleBarButtonForegroundActivePressedBrushKey == null) windowTitleBarButtonForegroundActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActivePressedBrushKey");
				return windowTitleBarButtonForegroundActivePressedBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the outer border color for an inactive and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the outer border color for an inactive and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveDisabledBrushKey == null) windowTitleBarButtonOuterBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveDisabledBrushKey");
				return windowTitleBarButtonOuterBorderInactiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the inner border color for an inactive and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the inner border color for an inactive and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveDisabledBrushKey == null) windowTitleBarButtonInnerBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveDisabledBrushKey");
				return windowTitleBarButtonInnerBorderInactiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an inactive and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for an inactive and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveDisabledBrushKey == null) windowTitleBarButtonBackgroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveDisabledBrushKey");
				return windowTitleBarButtonBackgroundInactiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an inactive and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an inactive and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveDisabledBrushKey == null) windowTitleBarButtonForegroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveDisabledBrushKey");
				return windowTitleBarButtonForegroundInactiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the outer border color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the outer border color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveHoverBrushKey == null) windowTitleBarButtonOuterBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveHoverBrushKey");
				return windowTitleBarButtonOuterBorderInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the inner border color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the inner border color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveHoverBrushKey == null) windowTitleBarButtonInnerBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveHoverBrushKey");
				return windowTitleBarButtonInnerBorderInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveHoverBrushKey == null) windowTitleBarButtonBackgroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveHoverBrushKey");
				return windowTitleBarButtonBackgroundInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the highlight background color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the highlight background color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey == null) windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey");
				return windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveHoverBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveHoverBrushKey == null) windowTitleBarButtonForegroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveHoverBrushKey");
				return windowTitleBarButtonForegroundInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the outer border color for an inactive and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the outer border color for an inactive and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveNormalBrushKey == null) windowTitleBarButtonOuterBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveNormalBrushKey");
				return windowTitleBarButtonOuterBorderInactiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the inner border color for an inactive and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the inner border color for an inactive and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveNormalBrushKey == null) windowTitleBarButtonInnerBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveNormalBrushKey");
				return windowTitleBarButtonInnerBorderInactiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an inactive and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the background color for an inactive and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveNormalBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveNormalBrushKey == null) windowTitleBarButtonBackgroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveNormalBrushKey");
				return windowTitleBarButtonBackgroundInactiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the foreground color for an inactive and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the foreground color for an inactive and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveNormalBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveNormalBrushKey == null) windowTitleBarButtonForegroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveNormalBrushKey");
				return windowTitleBarButtonForegroundInactiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an active and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an active and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey == null) windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey");
				return windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an active and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an active and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey == null) windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey");
				return windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate background color for an active and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate background color for an active and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey == null) windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey");
				return windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an active and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an active and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey == null) windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveDisabledAlternateBrushKey");
				return windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey == null) windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey");
				return windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey == null) windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey");
				return windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate background color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate background color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey == null) windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveHoverAlternateBrushKey");
				return windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate highlight background color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate highlight background color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey == null) windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey");
				return windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an active and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an active and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundActiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveHoverAlternateBrushKey == null) windowTitleBarButtonForegroundActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveHoverAlternateBrushKey");
				return windowTitleBarButtonForegroundActiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an active and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an active and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey == null) windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey");
				return windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an active and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an active and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey == null) windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey");
				return windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an alternate active and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate background color for an active and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey == null) windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveNormalAlternateBrushKey");
				return windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an active and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an active and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundActiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveNormalAlternateBrushKey == null) windowTitleBarButtonForegroundActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveNormalAlternateBrushKey");
				return windowTitleBarButtonForegroundActiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderActivePressedAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey == null) windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActivePressedAlternateBrushKey");
				return windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderActivePressedAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey == null) windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActivePressedAlternateBrushKey");
				return windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the background color for an alternate active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate background color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActivePressedAlternateBrushKey == null) windowTitleBarButtonBackgroundActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActivePressedAlternateBrushKey");
				return windowTitleBarButtonBackgroundActivePressedAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate highlight background color for an active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate highlight background color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey == null) windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey");
				return windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an active and pressed MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an active and pressed MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundActivePressedAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundActivePressedAlternateBrushKey == null) windowTitleBarButtonForegroundActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActivePressedAlternateBrushKey");
				return windowTitleBarButtonForegroundActivePressedAlternateBrushKey;
			}
		}
		
		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an inactive and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an inactive and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey == null) windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey");
				return windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an inactive and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an inactive and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey == null) windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey");
				return windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate background color for an inactive and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate background color for an inactive and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey == null) windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey");
				return windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an inactive and disabled MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an inactive and disabled MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey == null) windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey");
				return windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey == null) windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey");
				return windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey == null) windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey");
				return windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate background color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate background color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey == null) windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey");
				return windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate highlight background color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate highlight background color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey == null) windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey");
				return windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an inactive and hovered MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an inactive and hovered MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey == null) windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveHoverAlternateBrushKey");
				return windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an inactive and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate outer border color for an inactive and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey == null) windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey");
				return windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an inactive and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate inner border color for an inactive and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey == null) windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey");
				return windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate background color for an inactive and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate background color for an inactive and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey == null) windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey");
				return windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an inactive and normal MDI document window button.
		/// </summary>
		/// <value>The key that identifies the <see cref="Brush"/> which represents the alternate foreground color for an inactive and normal MDI document window button.</value>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey == null) windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveNormalAlternateBrushKey");
				return windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="FontWeight"/> used to display the MDI window title bar text.
		/// </summary>
		/// <value>The key that identifies the <see cref="FontWeight"/> used to display the MDI window title bar text.</value>
		public static ResourceKey WindowTitleBarFontWeightKey {
			get {
				if (windowTitleBarFontWeightKey == null) windowTitleBarFontWeightKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarFontWeightKey");
				return windowTitleBarFontWeightKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Style"/> used to skin a standard MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Style"/> used to skin a standard MDI document.</value>
		public static ResourceKey StandardMdiDocumentStyleKey {
			get {
				if (standardMdiDocumentStyleKey == null) standardMdiDocumentStyleKey = new ComponentResourceKey(typeof(DockSite), "StandardMdiDocumentStyleKey");
				return standardMdiDocumentStyleKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Style"/> used to skin a tabbed MDI document.
		/// </summary>
		/// <value>The key that identifies the <see cref="Style"/> used to skin a tabbed MDI document.</value>
		public static ResourceKey TabbedMdiDocumentStyleKey {
			get {
				if (tabbedMdiDocumentStyleKey == null) tabbedMdiDocumentStyleKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiDocumentStyleKey");
				return tabbedMdiDocumentStyleKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Style"/> used to skin a tool window.
		/// </summary>
		/// <value>The key that identifies the <see cref="Style"/> used to skin a tool window.</value>
		public static ResourceKey ToolWindowStyleKey {
			get {
				if (toolWindowStyleKey == null) toolWindowStyleKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowStyleKey");
				return toolWindowStyleKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the alternate title bar <see cref="Style"/> used to skin a tool window.
		/// </summary>
		/// <value>The key that identifies the alternate title bar <see cref="Style"/> used to skin a tool window.</value>
		public static ResourceKey ToolWindowTitleBarButtonAlternateStyleKey {
			get {
				if (toolWindowTitleBarButtonAlternateStyleKey == null) toolWindowTitleBarButtonAlternateStyleKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTitleBarButtonAlternateStyleKey");
				return toolWindowTitleBarButtonAlternateStyleKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the <see cref="Style"/> used to skin an MDI window buttons.
		/// </summary>
		/// <value>The key that identifies the <see cref="Style"/> used to skin an MDI window buttons.</value>
		public static ResourceKey WindowTitleBarButtonStyleKey {
			get {
				if (windowTitleBarButtonStyleKey == null) windowTitleBarButtonStyleKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonStyleKey");
				return windowTitleBarButtonStyleKey;
			}
		}

		/// <summary>
		/// Gets the key that identifies the alternate <see cref="Style"/> used to skin an MDI window buttons.
		/// </summary>
		/// <value>The key that identifies the alternate <see cref="Style"/> used to skin an MDI window buttons.</value>
		public static ResourceKey WindowTitleBarButtonAlternateStyleKey {
			get {
				if (windowTitleBarButtonAlternateStyleKey == null) windowTitleBarButtonAlternateStyleKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonAlternateStyleKey");
				return windowTitleBarButtonAlternateStyleKey;
			}
		}
	}
}
