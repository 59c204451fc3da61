namespace quaberia
{
	/// <summary>
	/// The box of the math element, the root of a layout. After the layout
	/// it breaks the lines that are wider than the maxwidth attribute (unless overflow says
	/// otherwise) and lays the rows out again, then adds the frames, backgrounds and guides of
	/// all boxes (BoxDecorations).
	/// </summary>
	public class MathBox : MRowBox
	{
		public MathBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		public override void LayOut()
		{
			base.LayOut();
			MathElement math = (MathElement)GetElement();
			string overflow = math.Nw();
			if (math.Lw() != null && (overflow == null || "linebreak".Equals(overflow)))
			{
				int maxWidth = (int)M.dv(math.Lw(), math.Tw().rI());
				if (maxWidth > 0 && Ou() > maxWidth)
				{
					cV(maxWidth - ContentLeft() - ContentRight(), maxWidth - ContentLeft() - ContentRight());
					PlaceChildren();
					MeasureWidth();
					MeasureHeight();
					FindBaseline();
					FindAxis();
					FindSuperscriptLine();
					SetDirty(false);
				}
			}
			BoxDecorations.kS(this);
		}
	}
}
