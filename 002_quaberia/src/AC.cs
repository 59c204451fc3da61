using System;
namespace quaberia
{
	
	/// <summary> Writer for the integral element.
	/// </summary>
	public class AC:LC
	{
		public override System.String qD(TJ hx0)
		{
			return (rD(us(), hx0, "&#x222b;"));
		}
		
		/// <summary>
		/// A single VC with one child gives the bare sign; with two it gives the sign, the lower
		/// limit, then "d" and the variable.
		/// </summary>
		public static System.String rD(XP kd, TJ hx0, System.String tag)
		{
			AQ sb = new AQ("");
			LC apply1 = (LC) kd.get(0);
			if (kd.Eba() == 1)
			{
				if (apply1 is VC)
				{
					VC child = (VC) apply1;
					if (child.us().Eba() == 1)
					{
						sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
						sb.append(apply1.qD(hx0.pK(2)));
						sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
					}
					else if (child.us().Eba() == 2)
					{
						LC bvar = (LC) child.us().get(0);
						LC lowlimit = (LC) child.us().get(1);
						
						sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
						sb.append(lowlimit.qD(hx0.pK(2)));
						sb.append(WJ.rL(hx0.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(1)) + "<mi>d</mi" + WJ.sL(">", hx0));
						sb.append(bvar.qD(hx0.pK(1)));
						sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
					}
				}
				else
				{
					sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
					sb.append(apply1.qD(hx0.pK(2)));
					sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
				}
			}
			else
			{
				LC InteExpression = (LC) kd.get(1);
				// With CD limits it needs at least two limits and a VC second child, or writes
				// nothing; with two VC children the integrand comes before the "d" and the
				// variable.
				if (apply1 is CD)
				{
					CD cd = (CD) apply1;
					VC apply2 = null;
					if (InteExpression is VC)
					{
						apply2 = (VC) InteExpression;
					}
					else
					{
						return "";
					}
					
					if (apply2.us().Eba() < 1)
					{
						return "";
					}
					
					if (cd.us().Eba() < 2)
					{
						return "";
					}
					
					LC lowlimit = (LC) cd.us().get(0);
					LC upperLimit = (LC) cd.us().get(1);
					LC var = (LC) apply2.us().get(0);
					if (apply2.us().Eba() == 1)
					{
						sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(1)) + "<msubsup" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
						sb.append(lowlimit.qD(hx0.pK(2)));
						sb.append(upperLimit.qD(hx0.pK(2)));
						sb.append(WJ.rL(hx0.pK(1)) + "</msubsup" + WJ.sL(">", hx0));
						sb.append(var.qD(hx0.pK(1)));
						sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
					}
					else if (apply2.us().Eba() == 2)
					{
						LC bvar = (LC) apply2.us().get(1);
						sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(1)) + "<msubsup" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
						sb.append(lowlimit.qD(hx0.pK(2)));
						sb.append(upperLimit.qD(hx0.pK(2)));
						sb.append(WJ.rL(hx0.pK(1)) + "</msubsup" + WJ.sL(">", hx0));
						sb.append(bvar.qD(hx0.pK(1)));
						sb.append(WJ.rL(hx0.pK(1)) + "<mspace width='0.2em'></mspace" + WJ.sL(">", hx0));
						sb.append(WJ.rL(hx0.pK(1)) + "<mi>d</mi" + WJ.sL(">", hx0));
						sb.append(var.qD(hx0.pK(1)));
						sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
					}
				}
				else if (apply1 is QC)
				{
					QC li = (QC) apply1;
					VC apply2 = null;
					if (InteExpression is VC)
					{
						apply2 = (VC) InteExpression;
					}
					else
					{
						return "";
					}
					
					if (apply2.us().Eba() < 2)
					{
						return "";
					}
					
					LC var = (LC) apply2.us().get(0);
					LC rv = (LC) apply2.us().get(1);
					
					sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(1)) + "<msub" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
					sb.append(li.qD(hx0.pK(2)));
					sb.append(WJ.rL(hx0.pK(1)) + "</msub" + WJ.sL(">", hx0));
					sb.append(rv.qD(hx0.pK(1)));
					sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
				}
				else if (apply1 is RC)
				{
					RC domain = (RC) apply1;
					VC apply2 = null;
					if (InteExpression is VC)
					{
						apply2 = (VC) InteExpression;
					}
					else
					{
						return "";
					}
					
					if (apply2.us().Eba() < 1)
					{
						return "";
					}
					
					// A domain is written as a subscript; this assumes the domain has a child.
					LC DomainEle = (LC) domain.us().get(0);
					LC var = (LC) apply2.us().get(0);
					sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(1)) + "<msub" + WJ.sL(">", hx0));
					sb.append(WJ.rL(hx0.pK(2)) + "<mo>" + tag + "</mo" + WJ.sL(">", hx0));
					sb.append(DomainEle.qD(hx0.pK(2)));
					sb.append(WJ.rL(hx0.pK(1)) + "</msub" + WJ.sL(">", hx0));
					sb.append(var.qD(hx0.pK(1)));
					sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
				}
			}
			return (sb.ex());
		}
	}
}
