namespace quaberia
{
	/// <summary>
	/// The MathLayoutManager class manages lays of MathElements.
	/// </summary>
	public class MathLayoutManager
	{

		/// <summary>
		/// Width of a displayed this MathLayoutManager
		/// </summary>
		private int width;

		/// <summary>
		/// Height of a displayed this MathLayoutManager
		/// </summary>
		private int height;

		/// <summary>
		/// SubExpression object this MathLayoutManager relates to
		/// </summary>
		private MathMLElement subExpression;

		/// <summary>
		/// SubExpressions for arrangement
		/// </summary>
		private XP elements = new JavaArrayList();

		/// <summary>
		/// SubSubExpressions for arrangement
		/// </summary>
		private XP subElements = new JavaArrayList();

		/// <summary>
		/// A baseline of this MathLayoutManager
		/// </summary>
		private int baseline = BoxFactory.Unset;

		/// <summary>
		/// A gap between this MathLayoutManager and an upper element of this
		/// </summary>
		private int gapForUpperItem = BoxFactory.Unset;

		/// <summary>
		/// A gap between this MathLayoutManager and a lower element of this
		/// </summary>
		private int gapForLowerItem = BoxFactory.Unset;

		/// <summary>
		/// Constructs a MathLayoutManager object.
		/// </summary>
		/// <param name="E1">  an SubExpression object. </param>
		public MathLayoutManager(MathMLElement E1)
		{
			subExpression = E1;
		}

		/// <summary>
		/// 要素を生成します。
		/// </summary>
		/// <param name="V9">  a parent MathView object </param>
		public virtual void fT(LayoutBox V9)
		{
			// One child view is built per child of the subexpression, in child order; a null child
			// list leaves the element list empty.
			XP hba = subExpression.us();
			if (hba != null)
			{
				for (int i = 0; i < hba.size(); i++)
				{
					MathMLElement hi = (MathMLElement) hba.@get(i);
					LayoutBox llO = BoxFactory.CreateBox(hi, V9);
					elements.@add(llO);
				}
			}
		}

		/// <summary>
		/// 要素を横に並べます。
		/// </summary>
		public virtual void iT()
		{
			// Left to right: each x is the sum of the widths before it, e.g. widths 10 and 20 give
			// x 0 and 10; y is reset to 0.
			int wid = 0;
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				ev.DU(wid);
				wid += ev.Ou();
				ev.FU(0);
			}
		}

		/// <summary>
		/// 要素を横に並べます。(rtl)
		/// </summary>
		public virtual void jT()
		{
			int wid = 0;
			// Same packing in reverse order, so the last element gets x 0 for right-to-left
			// layout.
			for (int i = zT().size() - 1;i >  - 1; i--)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				ev.DU(wid);
				wid += ev.Ou();
				ev.FU(0);
			}
		}

		/// <summary>
		/// 要素をその要素が属する行の要素の高さに合わせます。
		/// </summary>
		public virtual void kT()
		{
			// Only elements whose baseline is unset are moved, so they line up with the common
			// baseline.
			int la = CommonBaseline();
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (ev.IT() == BoxFactory.Unset)
				{
					ev.FU(la - ev.EU() - ev.GT());
				}
			}
		}

		/// <summary>
		/// OperatorMOの演算子を他の数字を持つ要素にぶつからないように調整します。
		/// </summary>
		public virtual void lT()
		{
			// Starting from -BoxFactory.Unset, the smallest top of non-operator elements is found; if it
			// stays at the start value no such element exists and nothing moves.
			int min_upper = -BoxFactory.Unset;
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (!ev.IsStretched() && ev.EU() < min_upper)
				{
					min_upper = ev.EU();
				}
			}
			if (min_upper ==  - BoxFactory.Unset)
			{
				return;
			}
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (ev.IsStretched())
				{
					// Every operator is moved to that top so it does not overlap neighbouring
					// elements.
					ev.FU(min_upper);
				}
			}
		}

		/// <summary>
		/// 共通ベースラインを計算します。
		/// </summary>
		/// <returns> y </returns>
		private int CommonBaseline()
		{
			int maxbline = BoxFactory.Unset;
			int y = 0;
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (ev.IT() != BoxFactory.Unset)
				{
					// An element flagged by HasBaselineAttribute() decides the baseline at once; otherwise the one
					// with the largest baseline value wins.
					if (ev.HasBaselineAttribute())
					{
						return ev.EU() + ev.GT();
					}
					if (ev.IT() > maxbline)
					{
						maxbline = ev.IT();
						y = ev.EU() + ev.GT();
					}
				}
			}
			// Returns 0 when no element has a set baseline.
			return y;
		}

		/// <summary>
		/// 要素にy座標を設定します。
		/// </summary>
		/// <param name="hba">  y座標 </param>
		public virtual void nT(int hba)
		{
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				ev.FU(hba);
			}
		}

		/// <summary>
		/// 要素にx座標を設定します。
		/// </summary>
		/// <param name="iba">  x座標 </param>
		public virtual void oT(int iba)
		{
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				ev.DU(iba);
			}
		}

		/// <summary>
		/// y座標を設定します。
		/// </summary>
		/// <param name="hba"> y座標 </param>
		public virtual void pT(LayoutBox P5, int hba)
		{
			P5.FU(hba);
		}

		/// <summary>
		/// 要素のx座標をずらします。
		/// </summary>
		public virtual void qT(int V7)
		{
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				ev.DU(ev.CU() + V7);
			}
		}

		/// <summary>
		/// 要素のy座標をずらします。
		/// </summary>
		public virtual void rT(int V7)
		{
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				ev.FU(ev.EU() + V7);
			}
		}

		/// <summary>
		/// 付属要素の位置をずらします。
		/// </summary>
		public virtual void sT(int V7)
		{
			for (int i = 0; i < dD().size(); i++)
			{
				Drawable tab = (Drawable) dD().@get(i);
				tab.MW(V7);
			}
		}

		/// <summary>
		/// 付属要素の位置をずらします。
		/// </summary>
		public virtual void tT(int V7)
		{
			for (int i = 0; i < dD().size(); i++)
			{
				Drawable tab = (Drawable) dD().@get(i);
				tab.NW(V7);
			}
		}

		public virtual void uT()
		{
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				// Centres each element vertically within this manager's height; integer division
				// rounds down.
				ev.FU((ET() - ev.Pu()) / 2);
			}
		}

		/// <summary>
		/// ベースラインに合わせてy座標を設定します。
		/// </summary>
		public virtual void vT(int jba)
		{
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (ev.IT() != BoxFactory.Unset)
				{
					// Elements with an unset baseline keep their y.
					ev.FU(jba - ev.IT());
				}
			}
		}

		/// <summary>
		/// 最初にベースラインを持つ要素からベースラインを設定します。
		/// </summary>
		public virtual void wT()
		{
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (ev.IT() != BoxFactory.Unset)
				{
					// Only the first element with a set baseline decides this manager's baseline.
					JT(ev.EU() + ev.IT());
					break;
				}
			}
		}

		/// <summary>
		/// 見切れた長さを修正します。
		/// </summary>
		public virtual int xT()
		{
			// Finds the smallest top over elements and sub elements, then shifts all of them down
			// so the smallest top becomes 0; e.g. a top of -5 moves everything by 5.
			int lap = -BoxFactory.Unset;
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (ev.EU() < lap)
				{
					lap = ev.EU();
				}
			}
			for (int i = 0; i < dD().size(); i++)
			{
				Drawable tab = (Drawable) dD().@get(i);
				if (tab.EU() < lap)
				{
					lap = tab.EU();
				}
			}
			// Returns the shift applied; 0 means no change.
			if (lap != 0)
			{
				for (int i = 0; i < zT().size(); i++)
				{
					LayoutBox ev = (LayoutBox) zT().@get(i);
					ev.FU(ev.EU() - lap);
				}
				for (int i = 0; i < dD().size(); i++)
				{
					Drawable tab = (Drawable) dD().@get(i);
					tab.NW(-lap);
				}
			}
			return lap;
		}

		/// <summary>
		/// 見切れた長さを修正します。
		/// </summary>
		public virtual int yT()
		{
			// Same correction on x: the smallest left edge is moved to 0.
			int lap = -BoxFactory.Unset;
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (lap > ev.CU())
				{
					lap = ev.CU();
				}
			}
			for (int i = 0; i < dD().size(); i++)
			{
				Drawable tab = (Drawable) dD().@get(i);
				if (tab.CU() < lap)
				{
					lap = tab.CU();
				}
			}
			if (lap != 0)
			{
				for (int i = 0; i < zT().size(); i++)
				{
					LayoutBox ev = (LayoutBox) zT().@get(i);
					ev.DU(ev.CU() - lap);
				}
				for (int i = 0; i < dD().size(); i++)
				{
					Drawable tab = (Drawable) dD().@get(i);
					tab.MW(-lap);
				}
			}
			return lap;
		}

		/// <summary>
		/// Gets a Z object this possesses.
		/// </summary>
		/// <returns> a Z object this possesses. </returns>
		public virtual MathMLElement uv()
		{
			return subExpression;
		}

		/// <summary>
		/// Sets a Z object this possesses.
		/// </summary>
		/// <param name="E1">  a Z object this possesses. </param>
		public virtual void wE(MathMLElement E1)
		{
			subExpression = E1;
		}

		/// <summary>
		/// 配置する要素を返します。
		/// </summary>
		public virtual XP zT()
		{
			return elements;
		}

		/// <summary>
		/// Set the SubExpressions for arrangement.
		/// </summary>
		/// <param name="kba">  the SubExpressions for arrangement. </param>
		public virtual void AT(XP kba)
		{
			elements = kba;
		}

		/// <summary>
		/// 付属要素を返します。
		/// </summary>
		public virtual XP dD()
		{
			return subElements;
		}

		/// <summary>
		/// Set the ItsMathElements object.
		/// </summary>
		/// <param name="lba">  a ItsMathElements object. </param>
		public virtual void BT(XP lba)
		{
			subElements = lba;
		}

		/// <summary>
		/// Gets the width of a displayed MathLayoutManager object.
		/// </summary>
		/// <returns> a width of a displayed MathLayoutManager object. </returns>
		public virtual int CT()
		{
			return width;
		}

		/// <summary>
		/// Sets the width of a displayed MathLayoutManager object.
		/// </summary>
		/// <param name="UZ">  a width of a displayed MathLayoutManager object. </param>
		public virtual void DT(int UZ)
		{
			width = UZ;
		}

		/// <summary>
		/// Gets a height of a displayed MathLayoutManager object.
		/// </summary>
		/// <returns> a height of a displayed MathLayoutManager object. </returns>
		public virtual int ET()
		{
			return height;
		}

		/// <summary>
		/// Sets the height of a displayed MathLayoutManager object.
		/// </summary>
		/// <param name="VZ">  a height of a displayed MathLayoutManager object. </param>
		public virtual void FT(int VZ)
		{
			height = VZ;
		}

		/// <summary>
		/// Gets the gap between this MathLayoutManager and an upper element of this.
		/// </summary>
		/// <returns> the gap between this MathLayoutManager and the upper element of this. </returns>
		public virtual int GT()
		{
			return gapForUpperItem;
		}

		/// <summary>
		/// Sets the gap between this MathLayoutManager and the upper element of this.
		/// </summary>
		/// <param name="mba">  the gap between this MathLayoutManager and the upper element of this. </param>
		public virtual void HT(int mba)
		{
			gapForUpperItem = mba;
		}

		/// <summary>
		/// Gets a baseline of this MathLayoutManager.
		/// </summary>
		/// <returns> a baseline of this MathLayoutManager. </returns>
		public virtual int IT()
		{
			return baseline;
		}

		/// <summary>
		/// Sets the baseline of this MathLayoutManager object.
		/// </summary>
		/// <param name="nba">  a baseline of this MathLayoutManager. </param>
		public virtual void JT(int nba)
		{
			baseline = nba;
		}

		/// <summary>
		/// Gets a gap between this MathLayoutManager and the lower element of this.
		/// </summary>
		/// <returns> the gap between this MathLayoutManager and the lower element of this. </returns>
		public virtual int KT()
		{
			return gapForLowerItem;
		}

		/// <summary>
		/// Sets a gap between this MathLayoutManager and the lower element of this.
		/// </summary>
		/// <param name="oba">  the gap between this MathLayoutManager and the lower element of this. </param>
		public virtual void LT(int oba)
		{
			gapForLowerItem = oba;
		}

		/// <summary>
		/// 要素の上端の最小値を返します。
		/// </summary>
		public virtual int MT()
		{
			// Elements for which StretchesVertically() is true are ignored; with no element left, -BoxFactory.Unset is
			// returned.
			int min_upper = -BoxFactory.Unset;
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (!ev.StretchesVertically() && min_upper > ev.EU())
				{
					min_upper = ev.EU();
				}
			}
			return min_upper;
		}

		/// <summary>
		/// 要素の下端の最大値を返します。
		/// </summary>
		public virtual int NT()
		{
			// Starts at 0, so the result is never below 0 even when every bottom is above it.
			int min_lower = 0;
			for (int i = 0; i < zT().size(); i++)
			{
				LayoutBox ev = (LayoutBox) zT().@get(i);
				if (!ev.StretchesVertically() && min_lower < ev.EU() + ev.Pu())
				{
					min_lower = ev.EU() + ev.Pu();
				}
			}
			return min_lower;
		}
	}
}
