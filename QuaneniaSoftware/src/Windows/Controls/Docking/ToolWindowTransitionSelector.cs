using System.Windows.Input;
using QuaneniaSoftware.Windows.Media.Animation;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Selects transitions between the tool windows of a <see cref="ToolWindowContainer"/>.
	/// </summary>
	public class ToolWindowTransitionSelector : MultiTransitionSelector {

		/// <summary>
		/// Selects a new <see cref="Transition" /> instance based on the specified presenter and transition content.
		/// </summary>
		/// <param name="presenter">The <see cref="TransitionPresenter" /> that will host the transition.</param>
		/// <param name="fromContent">The from transition content.</param>
		/// <param name="toContent">The to transition content.</param>
		/// <returns>
		/// A new <see cref="Transition" /> instance or null if no transition applies to the specified parameters.
		/// </returns>
		public override Transition SelectTransition(TransitionPresenter presenter, object fromContent, object toContent) {
			if (Mouse.PrimaryDevice.RightButton == MouseButtonState.Pressed)
				return null;

			ToolWindowContainer container = presenter.TemplatedParent as ToolWindowContainer;
			if ((container != null) && (container.IsInitializing))
				return null;

			// Use the configured transitions if there are any
			if (this.Transitions.Count > 0)
				return base.SelectTransition(presenter, fromContent, toContent);

			// When transitioning between two list box items, determine the transition based
			//  on the direction the user is moving to select the item.
			if (container != null) {
				DependencyObject newObject = fromContent as DependencyObject;
				DependencyObject oldObject = toContent as DependencyObject;
				if (newObject != null && oldObject != null) {

					ToolWindow oldItemContainer = LogicalTreeHelper.GetParent(newObject) as ToolWindow;
					ToolWindow newItemContainer = LogicalTreeHelper.GetParent(oldObject) as ToolWindow;
					if ((oldItemContainer != null) && (newItemContainer != null)) {

						// Get old and new indices
						int oldIndex = container.ItemContainerGenerator.IndexFromContainer(oldItemContainer);
						int newIndex = container.ItemContainerGenerator.IndexFromContainer(newItemContainer);

						if ((oldIndex != -1) && (newIndex != -1)) {
							if (newIndex > oldIndex) {
								SlideTransition slideTransition = new SlideTransition();
								slideTransition.Direction = TransitionDirection.Left;
								slideTransition.IsFromContentPushed = true;
								return slideTransition;
							}
							else if (newIndex < oldIndex) {
								SlideTransition slideTransition = new SlideTransition();
								slideTransition.Direction = TransitionDirection.Right;
								slideTransition.IsFromContentPushed = true;
								return slideTransition;
							}
						}
					}
				}
			}

			// Default to a fade
			return new FadeTransition();
		}
	}
}
