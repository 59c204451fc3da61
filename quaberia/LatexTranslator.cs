/*
 * Converts a LaTeX string into MathML through one fixed pipeline. The input first goes through
 * three string rewrites and is then parsed into a LatexDocument. Next comes a series of
 * markCommands calls, each registering one family's keywords and prefix, followed by the
 * tree-rewriting passes, and output is written from indent level 0. Every pass changes the same
 * LatexDocument, so each pass sees the results of all the earlier ones, and reordering the calls
 * changes the output.
 */
namespace quaberia
{
	public class LatexTranslator
	{
		/// <summary>
		/// Three text passes run before parsing; the parsed LatexDocument then goes through rule passes in a
		/// fixed order and is written from level 0.
		/// </summary>
		public static string translate(string text)
		{
		text = LatexFences.fM(text);
		text = LatexMatrices.fM(text);
		text = LatexCharacters.dM(text);
		// The document is built from the string as rewritten by the three passes above, not from
		// the caller's original text.
		LatexDocument rl = new LatexDocument(text);
		rl.mN();
		LatexMathModes.pM(rl);
		LatexSpaces.fN(rl);
		// Every command family is marked before bracketScriptArguments and the building passes
		// run, so all markers are in place by then.
		LatexCommandMarkers.markCommands(rl, LatexHardcodedCommands.getKeywords(), LatexHardcodedCommands.getPrefix());
		LatexCommandMarkers.markCommands(rl, LatexFractions.getKeywords(), LatexFractions.getPrefix());
		LatexCommandMarkers.markCommands(rl, LatexSubSuperscripts.getKeywords(), LatexSubSuperscripts.getPrefix());
		LatexCommandMarkers.markCommands(rl, LatexFunctions.getKeywords(), LatexFunctions.getPrefix());
		LatexCommandMarkers.markCommands(rl, LatexSpaces.getKeywords(), LatexSpaces.getPrefix());
		LatexCommandMarkers.markCommands(rl, LatexStyles.getKeywords(), LatexStyles.getPrefix());
		LatexCommandMarkers.markCommands(rl, LatexTextModes.getKeywords(), LatexTextModes.getPrefix());
		LatexCommandMarkers.markCommands(rl, LatexPhantoms.getKeywords(), LatexPhantoms.getPrefix());
		LatexCommandMarkers.markCommands(rl, LatexRoots.getKeywords(), LatexRoots.getPrefix());
		// Script arguments are bracketed only after all families are marked and before any block
		// is built.
		LatexSubSuperscripts.bracketScriptArguments(rl);
		LatexBlocks.wL(rl);
		LatexBlocks.xL(rl);
		LatexRoots.bN(rl);
		LatexMatrices.vM(rl);
		LatexFences.hM(rl);
		LatexFunctions.nM(rl);
		LatexHardcodedCommands.oM(rl);
		LatexSpaces.cN(rl);
		LatexStyles.lM(rl);
		LatexTextModes.iN(rl);
		LatexPhantoms.aN(rl);
		// LatexOperators.wM leaves LatexOperator and LatexText nodes untouched, so it splits only
		// what the earlier passes left as plain nodes; fractions and scripts are built after this
		// split.
		LatexOperators.wM(rl);
		LatexFractions.mM(rl);
		LatexSubSuperscripts.buildSubSups(rl);
		LatexSubSuperscripts.buildPrescriptsAndBars(rl);
		LatexBlocks.bM(rl);
		// LatexBlocks.xL runs twice, before and after LatexBlocks.bM.
		LatexBlocks.xL(rl);
		LatexBlocks.zL(rl);
		rl.oN();
		rl.fO(rl.Tw());
		rl.wN();
		// Output begins at indent level 0, the value LatexText.ToMathML passes to fw.
		return rl.ToMathML(0);
		}
	}

}
