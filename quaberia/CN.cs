/*
 * Holds four mutable settings, each read and written through a pair of virtual accessors with no
 * checks: two prefix strings, a boolean and a StyleContext.
 */
namespace quaberia
{

	public class CN
	{
        /// <summary>
        /// Starts as "m:"; the boolean starts false and the context null until their setters run.
        /// </summary>
        private string mathPrefix = "m:";
        private string otherPrefix = "";
        private bool state;
        private StyleContext context;

		public virtual string mR()
		{
			return mathPrefix;
		}

		public virtual void nR(string n)
		{
			mathPrefix = n;
		}

		public virtual string oR()
		{
			return otherPrefix;
		}

		public virtual void pR(string n)
		{
			otherPrefix = n;
		}

		public virtual StyleContext qR()
		{
			return context;
		}

		public virtual void rR(StyleContext value)
		{
			context = value;
		}

		public virtual bool sR()
		{
			return state;
		}

		public virtual void tR(bool value)
		{
			state = value;
		}
	}

}
