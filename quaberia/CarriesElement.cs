/*
 * Stores four text attributes. When a style context is applied, the base gets the context from Rz
 * with sI set to rI times the number M.dv returns for the seqEnd text, with 1.0 as its other
 * argument. Children go into a list created on first use.
 */
using System;

namespace quaberia

{
	
	public class CarriesElement:StackRowElement
	{
		private System.String bulletSymbol;
		private System.String indexName;
		private System.String seqEnd;
		private System.String seqStart;
		
		public CarriesElement(IMathMLNode yZ):base(yZ)
		{
		}
		
		override public void  ApplyContext(StyleContext dZ)
		{
			// Work on the context Rz returns and pass that one to the base instead of dZ.
			StyleContext td0 = dZ.Rz();
			double d_doubleleft = M.dv(seqEnd, 1.0);
			td0.sI(d_doubleleft * td0.rI());
			base.ApplyContext(td0);
		}
		
		override public void  AddChild(IMathMLNode rZ)
		{
			// The list may be missing until the first child arrives, so it is made here.
			if (us() == null)
			{
				SetChildren(new JavaArrayList());
			}
			rZ.SetParent(this);
			
			us().@add(rZ);
		}
		
		virtual public System.String uz()
		{
			return bulletSymbol;
		}
		
		virtual public void  vz(System.String bulletSymbol)
		{
			this.bulletSymbol = bulletSymbol;
		}
		
		virtual public System.String wz()
		{
			return indexName;
		}
		
		virtual public void  xz(System.String indexName)
		{
			this.indexName = indexName;
		}
		
		virtual public System.String yz()
		{
			return seqEnd;
		}
		
		virtual public void  zz(System.String seqEnd)
		{
			this.seqEnd = seqEnd;
		}
		
		virtual public System.String Az()
		{
			return seqStart;
		}
		
		virtual public void  Bz(System.String seqStart)
		{
			this.seqStart = seqStart;
		}
	}
}
