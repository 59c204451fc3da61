namespace quaberia
{
	/// <summary>
	/// Builds an EJ node from yE(0) and hands it to wE.
	/// </summary>
	public class VH : UH
	{
		public VH(QJ settings) : base(settings)
		{
		}
		public override void qE()
		{
			EJ node = new EJ(zD());
			node.eH(yE(0));
			wE(node);
		}
	}
	
}
