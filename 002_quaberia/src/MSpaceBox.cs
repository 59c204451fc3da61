namespace quaberia {
    public class MSpaceBox : LayoutBox {


		public MSpaceBox(MathMLElement E1, LayoutBox raa) : base(E1, raa) {
		}

		 public override void OT() {
			SpaceElement node = (SpaceElement) uv();
			QN box = GU();
			// A missing attribute counts as zero; the (int) cast truncates fractional lengths.
			string widthText = "0";
			if (node.Ou() != null) {
				widthText = node.Ou();
			}
			box.DT((int) M.dv(widthText, node.Tw().rI()));
		}

		 public override void PT() {
			SpaceElement node = (SpaceElement) uv();
			QN box = GU();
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
			// Height and depth are summed, e.g. 10 and 4 give 14.
			box.FT(height + depth);
		}

		public override void RT() {
			SpaceElement node = (SpaceElement) uv();
			QN box = GU();
			string heightText = "0";
			if (node.Pu() != null) {
				heightText = node.Pu();
			}
			int height = (int) M.dv(heightText, node.Tw().rI());
			// Depth is left out here, unlike PT.
			box.JT(height);
		}
	}
}
