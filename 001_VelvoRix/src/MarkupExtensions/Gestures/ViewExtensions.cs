/*
 * Walks up the Parent chain from an element and returns the nearest ancestor Page. It returns null
 * for a null element or when no ancestor is a Page.
 */
using Xamarin.Forms;

namespace VelvoRix.MarkupExtensions.Gestures
{
	public static class ViewExtensions
	{
		public static Page GetParentPage(this VisualElement element)
		{
			if (element != null)
			{
				// Starting at Parent means the element itself is never returned, even when it is a
				// Page.
				var view = element.Parent;
				while (view != null)
				{
					if (view is Page)
						return (view as Page);

					view = view.Parent;
				}
			}

			return null;
		}
	}
}
