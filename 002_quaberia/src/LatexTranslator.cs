namespace quaberia
{
	public class LatexTranslator
	{
		/// <summary>
		/// Three text passes run before parsing; the parsed SK then goes through rule passes in a
		/// fixed order and is written from level 0.
		/// </summary>
		public static string translate(string text)
		{
		text = DK.fM(text);
		text = JK.fM(text);
		text = CK.dM(text);
		LatexDocument rl = new LatexDocument(text);
		rl.mN();
		IK.pM(rl);
		OK.fN(rl);
		LK.yM(rl, HK.jM(), HK.kM());
		LK.yM(rl, FK.jM(), FK.kM());
		LK.yM(rl, PK.getKeywords(), PK.getPrefix());
		LK.yM(rl, GK.jM(), GK.kM());
		LK.yM(rl, OK.jM(), OK.kM());
		LK.yM(rl, EK.jM(), EK.kM());
		LK.yM(rl, QK.jM(), QK.kM());
		LK.yM(rl, MK.jM(), MK.kM());
		LK.yM(rl, NK.jM(), NK.kM());
		PK.bracketScriptArguments(rl);
		BK.wL(rl);
		BK.xL(rl);
		NK.bN(rl);
		JK.vM(rl);
		DK.hM(rl);
		GK.nM(rl);
		HK.oM(rl);
		OK.cN(rl);
		EK.lM(rl);
		QK.iN(rl);
		MK.aN(rl);
		KK.wM(rl);
		FK.mM(rl);
		PK.buildSubSups(rl);
		PK.buildPrescriptsAndBars(rl);
		BK.bM(rl);
		// BK.xL runs twice, before and after BK.bM.
		BK.xL(rl);
		BK.zL(rl);
		rl.oN();
		rl.fO(rl.Tw());
		rl.wN();
		return rl.ToMathML(0);
		}
	}

}
