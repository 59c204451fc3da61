/*
 * Holds a path as an ordered list of "Move", "Quad" and "Line" segments together with an RgbColor.
 * MW and NW shift the base position and every stored segment coordinate by the same amount.
 */
namespace quaberia
{

	public class PathDrawable : Drawable
	{
		private RgbColor owner;
		private XP segments = new JavaArrayList();

		public PathDrawable(RgbColor M7)
		{
			owner = M7;
		}

		public virtual void WW(double x, double y)
		{
			SP segment = new SP("Move");
			segment.DU(x);
			segment.FU(y);
			segments.@add(segment);
		}

		/// <summary>
		/// A Quad segment stores its first point through DU/FU and its second through TW/VW.
		/// </summary>
		public virtual void XW(double x, double y, double x1, double y1)
		{
			SP segment = new SP("Quad");
			segment.DU(x);
			segment.FU(y);
			segment.TW(x1);
			segment.VW(y1);
			segments.@add(segment);
		}

		public virtual void YW(double x, double y)
		{
			SP segment = new SP("Line");
			segment.DU(x);
			segment.FU(y);
			segments.@add(segment);
		}

		public virtual RgbColor Lt()
		{
			return owner;
		}

		public virtual void tJ(RgbColor M7)
		{
			owner = M7;
		}
		/// <summary>
		/// Returns the segment list itself, not a copy, so changes by callers affect this path.
		/// </summary>
		public virtual XP ZW()
		{
			return segments;
		}

		/// <summary>
		/// Adds V7 to both x fields of every segment, including the second pair on Move and Line
		/// segments. For example, x 10 shifted by 5 becomes 15.
		/// </summary>
		public override void MW(int V7)
		{
			base.MW(V7);
			for (int i = 0; i < segments.size(); i++)
			{
				SP segment = (SP)segments.@get(i);
				segment.DU(segment.CU() + V7);
				segment.TW(segment.SW() + V7);
			}
		}

		/// <summary>
		/// Does the same as MW for the y fields, EU/FU and UW/VW.
		/// </summary>
		public override void NW(int V7)
		{
			base.NW(V7);
			for (int i = 0; i < segments.size(); i++)
			{
				SP segment = (SP)segments.@get(i);
				segment.FU(segment.EU() + V7);
				segment.VW(segment.UW() + V7);
			}
		}

	}

}
