/*
 * Models one node of a markup tree: a tag name, optional text, a DisplayAttributes style and a
 * list of child nodes, and prints the subtree as indented tags. ToMathML writes an opening tag
 * carrying rN's style attributes, then bO's body, then the closing tag. bO prints the node's own
 * text when present, and otherwise recurses into the children one level deeper. wN, oN and fO are
 * separate depth-first passes: wN rewrites every text through LatexCharacters.eM, oN reaches every
 * node through eO, and fO pushes mathvariant values down the tree.
 */
using System;

namespace quaberia
{
	public class LatexNode
	{
		private string tagName;
        private string attribute;
        private DisplayAttributes style = new DisplayAttributes();
        /// <summary>
        /// Starts empty and may be replaced wholesale by vv or shared with another node through aO.
        /// </summary>
        private XP children = new JavaArrayList();
        private bool marked;
        private string text;

        public LatexNode(string name)
        {
            tagName = name;
        }

		virtual public bool yN()
		{
			return marked;
		}

		virtual public void zN(bool value)
		{
			marked = value;
		}

		virtual public void mN()
		{
		}

		public virtual void kE(string name)
		{
			tagName = name;
		}

		public virtual string oF()
		{
			return tagName;
		}

        public virtual string kq()
        {
            return text;
        }

        public virtual void cD(string value)
        {
            text = value;
        }

        public virtual XP us()
		{
			return children;
		}

		public virtual void vv(XP value)
		{
			children = value;
		}

		public virtual DisplayAttributes Tw()
		{
			return style;
		}

		public virtual void Uw(DisplayAttributes value)
		{
			style = value;
		}

		public virtual string hE()
		{
			return attribute;
		}

		public virtual void iE(string value)
		{
			attribute = value;
		}

        /// <summary>
        /// Shares the other node's child list rather than copying it, and merges its style through
        /// DisplayAttributes.aO.
        /// </summary>
        public virtual void aO(LatexNode other)
        {
            // tagName, attribute and marked are left as they were; only text, children and style
            // come from other.
            text = other.text;
            children = other.us();
            style.aO(other.Tw());
        }

        public virtual string ex()
        {
            // Level 0 puts the root tag at the left margin, and each nested level adds four spaces
            // through fw.
            return ToMathML(0);
        }

        public virtual void wN()
        {
            text = LatexCharacters.eM(text);
            for(int i = 0; i < children.size(); i++) 
            {
                LatexNode child = (LatexNode)children.@get(i);
                child.wN();
            }
        }

        public virtual string ToMathML(int level)
		{
            AQ appender = new AQ("");
            // Example: a bold node with tag mi at level 1 opens as four spaces followed by <mi
            // mathvariant='bold'>.
            appender.append(fw(level) + "<" + tagName + rN() + ">\n");
            bO(appender, level);
            appender.append(fw(level) + "</" + tagName + ">\n");
            return appender.ex();
        }

        public virtual string rN()
        {
            AQ appender = new AQ("");
            if (style.cP() != null) 
            {
                appender.append(" mathvariant='" + style.cP() + "'");
            }
            // Any size of zero or more is written; -1 or lower means no size attribute.
            if (style.eP() > - 1) 
            {
                appender.append(" mathsize='" + style.eP() + "'");
            }
            if (style.Lt() != null) 
            {
                appender.append(" mathcolor='" + style.Lt() + "'");
            }
            return appender.ex();
        }

        public virtual void bO(AQ sb, int level)
        {
            // A non-null text wins: the node prints that text and none of its children, even if it
            // has some.
            if (kq() == null)
            {
                dO(sb, level);
            }
            else
            {
                cO(sb, level);
            }
		}

        public virtual void cO(AQ sb, int level)
        {
            sb.append(fw(level + 1) + text + "\n");
		}

        public virtual void dO(AQ sb, int level)
        {
            for (int i = 0; i < children.size(); i++)
            {
                LatexNode child = (LatexNode)children.@get(i);
                sb.append(child.ToMathML(level + 1));
            }
        }

        public virtual string fw(int level)
        {
            AQ appender = new AQ("");
            // Four spaces per level; a level of zero or less yields an empty string.
            for (int i = 0; i < level; i++) 
            {
                appender.append("    ");
            }
            return appender.ex();
        }

        public virtual void oN()
        {
            eO();
        }

        public virtual void eO()
        {
            for (int i = 0; i < children.size(); i++)
            {
                LatexNode child = (LatexNode)children.@get(i);
                child.oN();
            }
        }

        public virtual void fO(DisplayAttributes parentStyle)
        {
            for (int i = 0; i < children.size(); i++)
            {
                LatexNode child = (LatexNode)children.@get(i);
                DisplayAttributes childStyle = parentStyle.iP();
                string parentVariant = childStyle.cP();
                string childVariant = child.Tw().cP();
                // Example: if the inherited variant is bold, a bold child has its own variant
                // cleared, so rN writes none for it. An italic child keeps italic, and its subtree
                // is compared against italic. A child with no variant passes bold on unchanged.
                if (childVariant != null)
                {
                    if (childVariant.Equals(parentVariant))
                    {
                        child.Tw().dP(null);
                    }
                    else
                    {
                        childStyle.dP(childVariant);
                    }
                }
                child.fO(childStyle);
            }
        }
    }
}
