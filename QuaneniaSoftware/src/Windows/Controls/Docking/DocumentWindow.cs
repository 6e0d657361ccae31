using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

namespace QuaneniaSoftware.Windows.Controls.Docking
{
	/// <summary>
	/// Represents a window that contains document content.
	/// </summary>
	public class DocumentWindow : DockingWindow
	{
		private static Cursor dragCursor;
		private static Cursor rightDragCursor;
		private static readonly DependencyPropertyKey CanEditTitleResolvedPropertyKey;
		/// <summary>
		/// Identifies the <see cref="CanEditTitle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanEditTitleProperty;
		/// <summary>
		/// Identifies the <see cref="CanEditTitleResolved"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanEditTitleResolvedProperty;
		/// <summary>
		/// Identifies the <see cref="FileName"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FileNameProperty;
		/// <summary>
		/// Identifies the <see cref="IsReadOnly"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsReadOnlyProperty;
		/// <summary>
		/// Identifies the <see cref="ReadOnlyContextImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ReadOnlyContextImageSourceProperty;

		/// <summary>
		/// Initializes the <see cref="DocumentWindow"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DocumentWindow()
		{
			CanEditTitleResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanEditTitleResolved", typeof(bool), typeof(DocumentWindow), new FrameworkPropertyMetadata((bool)false));
			CanEditTitleProperty = DependencyProperty.Register("CanEditTitle", typeof(bool?), typeof(DocumentWindow), new FrameworkPropertyMetadata((bool?)null, OnCanEditTitleChanged));
			CanEditTitleResolvedProperty = CanEditTitleResolvedPropertyKey.DependencyProperty;
			FileNameProperty = DependencyProperty.Register("FileName", typeof(string), typeof(DocumentWindow), new FrameworkPropertyMetadata((PropertyChangedCallback)null));
			IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(DocumentWindow), new FrameworkPropertyMetadata((bool)false));
			ReadOnlyContextImageSourceProperty = DependencyProperty.Register("ReadOnlyContextImageSource", typeof(ImageSource), typeof(DocumentWindow), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

			DockingWindow.DefaultStateProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(DockingWindowState.Document));
			DockingWindow.DefaultDockSiteStateProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(DockingWindowState.Document));
			DockSite.CanDocumentWindowsEditTitlesProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(false, OnCanEditTitleChanged));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(typeof(DocumentWindow)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentWindow"/> class.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public DocumentWindow() : this(null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentWindow"/> class.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> to which to add the instance.</param>
		public DocumentWindow(DockSite dockSite) : this(dockSite, null, null, null, null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentWindow"/> class.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> to which to add the instance.</param>
		/// <param name="name">The name.</param>
		/// <param name="title">The title.</param>
		/// <param name="imageSource">The image <see cref="ImageSource"/>.</param>
		/// <param name="content">The content.</param>
		public DocumentWindow(DockSite dockSite, string name, string title, ImageSource imageSource, object content) : this(false) {
			if (name != null)
				Name = name;
			if (title != null)
				Title = title;
			if (imageSource != null)
				ImageSource = imageSource;
			if (content != null)
				Content = content;

			if (dockSite != null)
				dockSite.DocumentWindows.Add(this);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentWindow"/> class.
		/// </summary>
		/// <param name="isDummyInstance">Whether the instance is a dummy instance at initialization.</param>
		internal DocumentWindow(bool isDummyInstance) : base(isDummyInstance) { }

		/// <summary>
		/// Returns the drag cursor.
		/// </summary>
		/// <returns>The drag <see cref="Cursor"/>.</returns>
		internal static Cursor LoadDragCursor() {
			if (dragCursor == null) {
				if (!System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted) {
					using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Legacy.Res.Docking.WindowDragCopy.cur"))
						dragCursor = new Cursor(stream);
				}
			}
			return dragCursor;
		}

		/// <summary>
		/// Returns the right drag cursor.
		/// </summary>
		/// <returns>The right drag <see cref="Cursor"/>.</returns>
		internal static Cursor LoadTitleEditCursor() {
			if (rightDragCursor == null) {
				if (!System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted) {
					using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Legacy.Res.Docking.WindowDragCopyRight.cur"))
						rightDragCursor = new Cursor(stream);
				}
			}
			return rightDragCursor;
		}

		/// <summary>
		/// Occurs when the value of the <see cref="CanEditTitle"/> property changes.
		/// </summary>
		private static void OnCanEditTitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DocumentWindow documentWindow = (DocumentWindow)d;
			documentWindow.ResolveCanEditTitle();
		}

		/// <summary>
		/// Resolves the can edit title state for the document window.
		/// </summary>
		private void ResolveCanEditTitle() {
			if (this.CanEditTitle == null) {
				DockSite dockSite = this.DockSite;
				if (dockSite != null)
					this.CanEditTitleResolved = dockSite.CanDocumentWindowsEditTitles;
				else
					this.CanEditTitleResolved = false;
			}
			else
				this.CanEditTitleResolved = this.CanEditTitle.Value;
		}

		/// <summary>
		/// Gets or sets whether the <see cref="DocumentWindow"/> can be edited directly within the tab by the user.  A value of <see langword="null"/> results in inheriting the value from its parent <see cref="DockSite"/>.
		/// </summary>
		/// <remarks>This behavior can be reflected in the UI by setting a <b>DataTemplate</b> for the <see cref="DocumentWindowLocation.TabTitleTemplate"/> and <see cref="DocumentWindowLocation.InactiveTabTitleTemplate"/> properties.  See the <see cref="DocumentWindowLocation.TabTitleTemplate"/> or <see cref="DocumentWindowLocation.InactiveTabTitleTemplate"/> properties for more information and a code sample.</remarks>
		public bool? CanEditTitle {
			get { return (bool?)GetValue(CanEditTitleProperty); }
			set { SetValue(CanEditTitleProperty, value); }
		}

		/// <summary>
		/// Gets the resolved state of whether the <see cref="DocumentWindow"/> can be edited directly within the tab by the user.
		/// </summary>
		public bool CanEditTitleResolved {
			get { return (bool)GetValue(CanEditTitleResolvedProperty); }
			private set { 
				SetValue(CanEditTitleResolvedPropertyKey, value);
			}
		}

		/// <summary>
		/// Gets or sets the file name.
		/// </summary>
		[Localizability(LocalizationCategory.NeverLocalize)]
		public string FileName {
			get { return (string)GetValue(FileNameProperty); }
			set { SetValue(FileNameProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the content is read-only.
		/// </summary>
		public bool IsReadOnly {
			get { return (bool)GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}

		/// <summary>
		/// Called when this object is initialized.
		/// </summary>
		/// <param name="e">An object that contains data about the initialization.</param>
		protected override void OnInitialized(System.EventArgs e) {
			base.OnInitialized(e);

			if ((this.AutoApplyStyleToInheritedClasses) && (this.GetType() != typeof(DocumentWindow)))
				SetResourceReference(StyleProperty, typeof(DocumentWindow));
		}

		/// <summary>
		/// Occurs when the left mouse button is pressed while the mouse pointer is over this <see cref="DockingWindow"/>.
		/// </summary>
		/// <param name="e">Event data for the event.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);

			if ((!e.Handled) && (e.Source == this)) {
				if (this.ParentContainer == null)
					return;

				DockSite dockSite = this.DockSite;
				if (dockSite != null) {
					if ((e.ClickCount == 1) && (this.CanDragResolved)) {
						IPreviewWindow previewWindow = dockSite.CreatePreview(this);
						previewWindow.EnterMove += new System.EventHandler<Preview.DockingPreviewEventArgs>(PreviewWindowEnterMove);
						previewWindow.Moving += new System.EventHandler<Preview.DockingPreviewEventArgs>(PreviewWindowMoving);
						previewWindow.ExitMove += new System.EventHandler<Preview.DockingPreviewEventArgs>(PreviewWindowExitMove);
						previewWindow.SetupByControl(this, new DocumentRaftingDropTarget());
						previewWindow.StartPreview();
					}
					else if ((e.ClickCount == 2) && (this.CanEditTitleResolved) && (this.IsSelected))
						this.IsEditingTitle = true;
				}

				e.Handled = true;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ImageSource"/> that appears on a <b>DocumentWindow</b> when it is read-only.
		/// </summary>
		public ImageSource ReadOnlyContextImageSource	{
			get { return (ImageSource)GetValue(ReadOnlyContextImageSourceProperty); }
			set { SetValue(ReadOnlyContextImageSourceProperty, value); }
		}
	}
}
