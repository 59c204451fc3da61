/*
 * Reads two values from Rw() before the inherited row handling runs: Sz() either shifts the script
 * level or is handed to Tw().Tz, and Uz() is passed through FN.SR, with true as its second
 * argument, to SetDisplayStyle.
 */
namespace quaberia
{
	public class StyleElement : RowElement
	{
		public StyleElement(IMathMLNode parent) : base(parent)
		{
		}

        /// <summary>
        /// A leading '+' or '-' makes the value an offset passed to SetScriptLevelShift, negated for '-'; any other
        /// value is set directly through Tz.
        /// </summary>
        public override void ApplyContext(StyleContext context)
        {
            if (Rw().Sz() != null) {
                string value = Rw().Sz();
                if (value != null) {
                    if (value.IndexOf("+") == 0) {
                        // The sign is cut off first, so "+2" reaches FN.QR as "2" and its result
                        // goes to SetScriptLevelShift unchanged; "-2" takes the same path but the
                        // result is negated.
                        value = value.Substring(1, value.Length - 1);
                        int offset = FN.QR(value, 0);
                        SetScriptLevelShift(offset);
                    } else {
                        if (value.IndexOf("-") == 0) {
                            value = value.Substring(1, value.Length - 1);
                            int offset = FN.QR(value, 0);
                            SetScriptLevelShift(-offset);
                        } else {
                            Tw().Tz(FN.QR(value, 0));
                        }
                    }
                }
            }
            if (Rw().Uz() != null) {
                SetDisplayStyle(FN.SR(Rw().Uz(), true));
            }
            // The inherited pass runs last, so the shift and display style set above are in place
            // when it starts.
            base.ApplyContext(context);
        }
    }
}
