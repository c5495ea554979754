/*
 * Describes a swipe by the number of touches it needs and its direction. The touch count defaults
 * to 1, and ToString adds the inherited State for logging.
 */
namespace VelvoRix.MarkupExtensions.Gestures
{
	public class SwipeGestureRecognizer : BaseGestureRecognizer
	{
		public SwipeGestureRecognizer() : base()
		{
			NumberOfTouchesRequired = 1; 
		}

		public int NumberOfTouchesRequired
		{
			get;
			set;
		}

		public SwipeGestureRecognizerDirection Direction
		{
			get;
			set;
		}

		public override string ToString()
		{
			return string.Format("[SwipeGestureRecognizer: NumberOfTouchesRequired={0}, Direction={1} State={2}]", NumberOfTouchesRequired, Direction, State);
		}
	}
}
