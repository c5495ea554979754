/*
 * Describes a tap by the number of taps and touches it needs, both defaulting to 1. ToString
 * reports them together with the inherited State.
 */
namespace VelvoRix.MarkupExtensions.Gestures
{
	public class TapGestureRecognizer : BaseGestureRecognizer
	{
		public TapGestureRecognizer() : base()
		{
			NumberOfTapsRequired = 1; 
			NumberOfTouchesRequired = 1; 
		}

		public int NumberOfTapsRequired
		{
			get;
			set;
		}

		public int NumberOfTouchesRequired
		{
			get;
			set;
		}

		public override string ToString()
		{
			return string.Format("[TapGestureRecognizer: NumberOfTapsRequired={0}, NumberOfTouchesRequired={1}, State={2}]", NumberOfTapsRequired, NumberOfTouchesRequired, State);
		}
	}
}
