/*
 * Lists tag kinds: four heading levels, div, span, anchor, and an excluded marker.
 */
namespace VelvoRix.Helpers
{
	public enum TagType
	{
		H1,
		H2,
		H3,
		H4,
		Div,
		Span,
		Anchor,
		ExcludedTag
	}
}
