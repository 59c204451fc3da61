/*
 * Sizes a space from its element: each missing width, height or depth is read as "0", and every
 * value goes through M.dv with the element's Tw().rI().
 */
namespace quaberia {
    public class MSpaceBox : LayoutBox {


		public MSpaceBox(MathMLElement E1, LayoutBox raa) : base(E1, raa) {
		}

		 public override void MeasureWidth() {
			SpaceElement node = (SpaceElement) GetElement();
			MathLayoutManager box = GetLayout();
			string widthText = "0";
			if (node.Ou() != null) {
				widthText = node.Ou();
			}
			box.DT((int) M.dv(widthText, node.Tw().rI()));
		}

		 public override void MeasureHeight() {
			SpaceElement node = (SpaceElement) GetElement();
			MathLayoutManager box = GetLayout();
			string heightText = "0";
			if (node.Pu() != null) {
				heightText = node.Pu();
			}
			int height = (int) M.dv(heightText, node.Tw().rI());
			string depthText = "0";
			if (node.Xy() != null) {
				depthText = node.Xy();
			}
			int depth = (int) M.dv(depthText, node.Tw().rI());
			// FT takes height plus depth while FindBaseline sets JT from height alone, so height 8
			// and depth 3 give FT 11 and JT 8.
			box.FT(height + depth);
		}

		public override void FindBaseline() {
			SpaceElement node = (SpaceElement) GetElement();
			MathLayoutManager box = GetLayout();
			string heightText = "0";
			if (node.Pu() != null) {
				heightText = node.Pu();
			}
			int height = (int) M.dv(heightText, node.Tw().rI());
			box.JT(height);
		}
	}
}
