/*
 * Holds one row of a stack. AddChild splits a number element into one number element per character
 * and records where the alignment character falls. ApplyContext fills in the alignment position
 * when none was found. Column align, row align and frame are only stored.
 */
using System;

namespace quaberia
{

	public class StackRowElement : MathMLElement
	{

		private string columnAlign;
		private string rowAlign;
		private int frame;
		private bool hasSplitText;
		/// <summary>
		/// -1 means no position yet; Pz returns it, and after ApplyContext it is 0 or a child index
		/// up to the child count.
		/// </summary>
		private int alignIndex = -1;

		public StackRowElement(IMathMLNode yZ) : base(yZ)
		{
		}

		/// <summary>
		/// Adds a child element. Text elements are split into one element
		/// per character.
		/// </summary>
		public override void AddChild(IMathMLNode rZ)
		{
			// The original number element is not added; one new number element per character of
			// kq() takes its place, styled like this row.
			if (rZ is NumberElement)
			{
			  NumberElement textElement = (NumberElement)rZ;
			  string text = textElement.kq();
			  string alignChar = Rw().aA();
			  for (int index = 0; index < text.Length; index++)
			  {
				char character = text[index];
				string letter = Convert.ToString(character);
				NumberElement letterElement = new NumberElement(textElement.GetParent());
				letterElement.Sw(Rw());
				textElement.Jv(letterElement);
				TextNode letterText = new TextNode(letterElement);
				letterText.Sw(Rw());
				letterText.cD(letter);
				letterElement.AddChild(letterText);
				hasSplitText = true;
				base.AddChild(letterElement);
				// The last matching character wins: with no earlier children, text "12.5" and
				// align character "." gives index 2.
				if (letter.Equals(alignChar))
				{
					alignIndex = us().size() - 1;
				}
			  }
			}
			else
			{
				// After a split number, any other child sets the position to its own index,
				// replacing one found from the align character.
				if (hasSplitText)
				{
					alignIndex = us().size();
				}
				base.AddChild(rZ);
				if (rZ is OperatorElement)
				{
					OperatorElement child = (OperatorElement)rZ;
					// Nested OperatorElement children get both values set to "0" when added here.
					child.ny("0");
					child.qy("0");
				}
			}
		}

		public override void ApplyContext(StyleContext dZ)
		{
			// The fallback runs after base.ApplyContext: no children list gives 0, and a row with
			// no align position takes the child count.
			base.ApplyContext(dZ);
			XP children = us();
			if (children == null)
			{
				alignIndex = 0;
			}
			else
			{
			  if (alignIndex == -1)
			  {
				  alignIndex = children.size();
			  }
			}
		}

		public virtual string sx()
		{
			return columnAlign;
		}

		public virtual void tx(string Q1)
		{
			columnAlign = Q1;
		}

		public virtual string ux()
		{
			return rowAlign;
		}

		public virtual void vx(string R1)
		{
			rowAlign = R1;
		}

		public virtual int Ez()
		{
			return frame;
		}

		public virtual void Fz(int K3)
		{
			frame = K3;
		}

		public virtual int Pz()
		{
			return alignIndex;
		}
	}

}
