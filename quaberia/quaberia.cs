using System;
using System.Text;
using quaberia;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace quaberia
{
	public class LatexBlock : LatexNode
	{
		public LatexBlock(string tagName) : base(tagName)
		{
		}

		public override string ToMathML(int level)
		{
			AQ builder = new AQ("");
			if (kq() == null && us().size() > 0)
			{
				builder.append(fw(level) + "<mrow" + rN() + ">\n");
				dO(builder, level);
				builder.append(fw(level) + "</mrow>\n");
			}
			else
			{
				string text = lN(kq());
				if (FN.NR(text))
				{
					builder.append(fw(level) + "<mn" + rN() + ">");
					builder.append(text);
					builder.append("</mn>\n");
				}
				else if (text.Length == 1)
				{
					builder.append(fw(level) + "<mi" + rN() + ">");
					builder.append(text);
					builder.append("</mi>\n");
				}
				else
				{
					builder.append(fw(level) + "<mtext" + rN() + ">");
					builder.append(text);
					builder.append("</mtext>\n");
				}
			}
			return builder.ex();
		}

		public virtual string lN(string text)
		{
			if (text == null)
			{
				return "";
			}
			return text;
		}
	}
}

namespace quaberia
{

	public class LatexOperator : LatexBlock
	{
		public LatexOperator(string operatorText) : base("mo")
		{
			cD(operatorText);
		}

		public override string ToMathML(int level)
		{
			AQ builder = new AQ("");
			string value = "";
			if (OperatorTables.Ru(kq()))
			{
				value = " maxsize='1'";
			}
			builder.append(new StringBuilder().Append(fw(level)).Append("<mo")
				.Append(value)
				.Append(rN())
				.Append(">")
				.Append(kq())
				.Append("</mo>\n")
				.ToString());
			return builder.ex();
		}
	}
}

namespace WinMathML.Properties
{
	[System.Runtime.CompilerServices.CompilerGenerated()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	internal sealed class Settings
	{
		public Settings()
		{
		}
		private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e)
		{
		}
		private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
	}
}

namespace System
{
	public static class StringEx
	{
		public static string JavaSubstring(this string self, int start, int end)
		{
			if (end <= self.Length)
			{
				return self.Substring(start, end - start);
			}
			else
			{
				return self.Substring(start);
			}
		}
		public static string JavaSubstring(this string self, int start)
		{
			return self.Substring(start);
		}
		public static int JavaIndexOf(this string self, string text, int index)
		{
			if (index < 0)
			{
				index = 0;
			}
			if (index > self.Length)
			{
				index = self.Length;
			}
			return self.IndexOf(text, index, StringComparison.Ordinal);
		}
		public static int JavaIndexOf(this string self, string text)
		{
			return self.IndexOf(text, StringComparison.Ordinal);
		}
	}

}

namespace quaberia
{

	public class DerivativeWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			XP children = getArguments();
			AQ sb = new AQ("");
			OpenMathWriter argument = (OpenMathWriter)children.@get(0);
			if (children.size() == 1)
			{
				if (argument is LambdaWriter)
				{
					LambdaWriter pair = (LambdaWriter)argument;
					if (pair.getArguments().size() == 2)
					{
						OpenMathWriter first = (OpenMathWriter)pair.getArguments().@get(0);
						OpenMathWriter second = (OpenMathWriter)pair.getArguments().@get(1);
						sb.append(new StringBuilder().Append(WJ.rL(context)).Append("<mfrac").Append(WJ.sL(">", context)).ToString());
						sb.append(new StringBuilder().Append(WJ.rL(context.pK(1))).Append("<mrow").Append(WJ.sL(">", context)).ToString());
						sb.append(new StringBuilder().Append(WJ.rL(context.pK(2))).Append("<mi>d</mi").Append(WJ.sL(">", context)).ToString());
						sb.append(second.toMathML(context.pK(2)));
						sb.append(new StringBuilder().Append(WJ.rL(context.pK(1))).Append("</mrow").Append(WJ.sL(">", context)).ToString());
						sb.append(new StringBuilder().Append(WJ.rL(context.pK(1))).Append("<mrow").Append(WJ.sL(">", context)).ToString());
						sb.append(new StringBuilder().Append(WJ.rL(context.pK(2))).Append("<mi>d</mi").Append(WJ.sL(">", context)).ToString());
						sb.append(first.toMathML(context.pK(2)));
						sb.append(new StringBuilder().Append(WJ.rL(context.pK(1))).Append("</mrow").Append(WJ.sL(">", context)).ToString());
						sb.append(new StringBuilder().Append(WJ.rL(context)).Append("</mfrac").Append(WJ.sL(">", context)).ToString());
					}
				}
				else
				{
					sb.append(new StringBuilder().Append(WJ.rL(context)).Append("<msup").Append(WJ.sL(">", context)).ToString());
					sb.append(argument.toMathML(context.pK(2)));
					sb.append(new StringBuilder().Append(WJ.rL(context.pK(2))).Append("<mo>&#x2032;</mo").Append(WJ.sL(">", context)).ToString());
					sb.append(new StringBuilder().Append(WJ.rL(context)).Append("</msup").Append(WJ.sL(">", context)).ToString());
				}
			}
			return sb.ex();
		}
	}

}

namespace quaberia
{

	public class YA
	{
		private string attribute01 = "true";
		private string attribute02 = "0";
		private string attribute03 = "0.2em";
		private string attribute04 = "100%";
		private string attribute05;
		private double numericValue;
		private string attribute06;
		private string attribute07;
		private string attribute08;
		private string attribute09;
		private string attribute10;
		private string attribute11;
		private string attribute12;
		private string attribute13;
		private string attribute14;
		private string attribute15;
		private string attribute16;
		private string attribute17;
		private string attribute18;
		private string attribute19;
		private string attribute20;
		private string attribute21;
		private string attribute22;
		private string attribute23;
		private string attribute24;
		private string attribute25;
		private string dir;
		private string attribute26;
		private string attribute27;
		private string attribute28;
		private string attribute29;
		private string attribute30;
		private string attribute31;
		private string attribute32;
		private string attribute33;
		private string attribute34;
		private string attribute35;
		private string attribute36;
		private string attribute37;
		private string attribute38;
		private string attribute39;
		private string attribute40;
		private string attribute41;
		private string attribute42;
		private string attribute43;
		private string attribute44;
		private string attribute45;
		private string attribute46;
		private string attribute47;
		private string attribute48;
		private string attribute49;
		private string attribute50;
		private string attribute51;
		private string attribute52;
		private string attribute53;
		private string attribute54;
		private string attribute55;
		private string attribute56;
		private string attribute57;
		private string attribute58;
		private string attribute59;
		private string attribute60;
		private string attribute61;
		private string attribute62;
		private string attribute63;
		private string attribute64;
		private string attribute65;
		private string attribute66;
		private string attribute67;
		private string attribute68;
		private string attribute69;
		private string attribute70;
		private string attribute71;
		private string attribute72;
		private string attribute73;
		private string attribute74;
		private string attribute75;
		private string attribute76;
		private string attribute77;
		private string attribute78;
		private string attribute79;
		private string attribute80;
		private string attribute81;
		private string attribute82;
		private bool flag1;
		private bool flag2;
		private bool flag3;
		private bool flag4;
		private string attribute83;
		private string attribute84;
		private string attribute85;
		private bool flag5;
		public YA Rz()
		{
			YA copy = new YA();
			copy.attribute05 = attribute05;
			copy.attribute01 = attribute01;
			copy.numericValue = numericValue;
			copy.attribute06 = attribute06;
			copy.attribute07 = attribute07;
			copy.attribute08 = attribute08;
			copy.attribute09 = attribute09;
			copy.attribute10 = attribute10;
			copy.attribute11 = attribute11;
			copy.attribute12 = attribute12;
			copy.attribute13 = attribute13;
			copy.attribute14 = attribute14;
			copy.attribute15 = attribute15;
			copy.attribute16 = attribute16;
			copy.attribute17 = attribute17;
			copy.attribute18 = attribute18;
			copy.attribute19 = attribute19;
			copy.attribute20 = attribute20;
			copy.attribute21 = attribute21;
			copy.attribute22 = attribute22;
			copy.attribute24 = attribute24;
			copy.attribute25 = attribute25;
			copy.dir = dir;
			copy.attribute26 = attribute26;
			copy.attribute27 = attribute27;
			copy.attribute28 = attribute28;
			copy.attribute29 = attribute29;
			copy.attribute30 = attribute30;
			copy.attribute31 = attribute31;
			copy.attribute32 = attribute32;
			copy.attribute33 = attribute33;
			copy.attribute34 = attribute34;
			copy.attribute35 = attribute35;
			copy.attribute36 = attribute36;
			copy.attribute37 = attribute37;
			copy.attribute38 = attribute38;
			copy.attribute39 = attribute39;
			copy.attribute40 = attribute40;
			copy.attribute41 = attribute41;
			copy.attribute42 = attribute42;
			copy.attribute43 = attribute43;
			copy.attribute44 = attribute44;
			copy.attribute45 = attribute45;
			copy.attribute46 = attribute46;
			copy.attribute47 = attribute47;
			copy.attribute48 = attribute48;
			copy.attribute49 = attribute49;
			copy.attribute50 = attribute50;
			copy.attribute51 = attribute51;
			copy.attribute52 = attribute52;
			copy.attribute53 = attribute53;
			copy.attribute54 = attribute54;
			copy.attribute55 = attribute55;
			copy.attribute56 = attribute56;
			copy.attribute57 = attribute57;
			copy.attribute58 = attribute58;
			copy.attribute59 = attribute59;
			copy.attribute60 = attribute60;
			copy.attribute61 = attribute61;
			copy.attribute62 = attribute62;
			copy.attribute63 = attribute63;
			copy.attribute64 = attribute64;
			copy.attribute65 = attribute65;
			copy.attribute66 = attribute66;
			copy.attribute67 = attribute67;
			copy.attribute68 = attribute68;
			copy.attribute69 = attribute69;
			copy.attribute70 = attribute70;
			copy.attribute71 = attribute71;
			copy.attribute72 = attribute72;
			copy.attribute73 = attribute73;
			copy.attribute74 = attribute74;
			copy.attribute75 = attribute75;
			copy.attribute76 = attribute76;
			copy.attribute77 = attribute77;
			copy.attribute78 = attribute78;
			copy.attribute79 = attribute79;
			copy.attribute80 = attribute80;
			copy.attribute82 = attribute82;
			copy.flag5 = flag5;
			copy.attribute03 = attribute03;
			copy.attribute04 = attribute04;
			return copy;
		}

		public virtual string Sz()
		{
			return attribute05;
		}

		public virtual void Tz(string value)
		{
			attribute05 = value;
		}

		public virtual string Uz()
		{
			return attribute01;
		}

		public virtual void Vz(string value)
		{
			attribute01 = value;
		}

		public virtual double yz()
		{
			return numericValue;
		}

		public virtual void zz(double value)
		{
			numericValue = value;
		}

		public virtual string Wz()
		{
			return attribute06;
		}

		public virtual void Xz(string value)
		{
			attribute06 = value;
		}

		public virtual string Yz()
		{
			return attribute07;
		}

		public virtual void Zz(string value)
		{
			attribute07 = value;
		}

		public virtual string aA()
		{
			return attribute08;
		}

		public virtual void bA(string value)
		{
			attribute08 = value;
		}

		public virtual string Hy()
		{
			return attribute09;
		}

		public virtual void Iy(string value)
		{
			attribute09 = value;
		}

		public virtual string cA()
		{
			return attribute10;
		}

		public virtual void dA(string value)
		{
			attribute10 = value;
		}

		public virtual string ox()
		{
			return attribute11;
		}

		public virtual void px(string value)
		{
			attribute11 = value;
		}

		public virtual string eA()
		{
			return attribute12;
		}

		public virtual void fA(string value)
		{
			attribute12 = value;
		}

		public virtual string gA()
		{
			return attribute13;
		}

		public virtual void ew(string value)
		{
			attribute13 = value;
		}

		public virtual string sx()
		{
			return attribute14;
		}

		public virtual void tx(string value)
		{
			attribute14 = value;
		}

		public virtual string ux()
		{
			return attribute15;
		}

		public virtual void vx(string value)
		{
			attribute15 = value;
		}

		public virtual string Pv()
		{
			return attribute16;
		}

		public virtual void Qv(string value)
		{
			attribute16 = value;
		}

		public virtual string hA()
		{
			return attribute17;
		}

		public virtual void iA(string value)
		{
			attribute17 = value;
		}

		public virtual string jA()
		{
			return attribute18;
		}

		public virtual void kA(string value)
		{
			attribute18 = value;
		}

		public virtual string lA()
		{
			return attribute19;
		}

		public virtual void mA(string value)
		{
			attribute19 = value;
		}

		public virtual string nA()
		{
			return attribute20;
		}

		public virtual void oA(string value)
		{
			attribute20 = value;
		}

		public virtual string pA()
		{
			return attribute21;
		}

		public virtual void qA(string value)
		{
			attribute21 = value;
		}

		public virtual string wz()
		{
			return attribute22;
		}

		public virtual void xz(string value)
		{
			attribute22 = value;
		}

		public virtual string Xv()
		{
			return attribute24;
		}

		public virtual void Yv(string value)
		{
			attribute24 = value;
		}

		public virtual string Xy()
		{
			return attribute25;
		}

		public virtual void Yy(string value)
		{
			attribute25 = value;
		}

		public virtual string rA()
		{
			return dir;
		}

		public virtual void sA(string value)
		{
			dir = value;
		}

		public virtual string ov()
		{
			return attribute26;
		}

		public virtual void pv(string value)
		{
			attribute26 = value;
		}

		public virtual string tA()
		{
			return attribute27;
		}

		public virtual void uA(string value)
		{
			attribute27 = value;
		}

		public virtual string vA()
		{
			return attribute28;
		}

		public virtual void wA(string value)
		{
			attribute28 = value;
		}

		public virtual string gy()
		{
			return attribute29;
		}

		public virtual void hy(string value)
		{
			attribute29 = value;
		}

		public virtual string cy()
		{
			return attribute30;
		}

		public virtual void dy(string value)
		{
			attribute30 = value;
		}

		public virtual string xA()
		{
			return attribute31;
		}

		public virtual void yA(string value)
		{
			attribute31 = value;
		}

		public virtual string zA()
		{
			return attribute32;
		}

		public virtual void aB(string value)
		{
			attribute32 = value;
		}

		public virtual string mv()
		{
			return attribute33;
		}

		public virtual void nv(string value)
		{
			attribute33 = value;
		}

		public virtual string Pu()
		{
			return attribute34;
		}

		public virtual void kw(string value)
		{
			attribute34 = value;
		}

		public virtual string tw()
		{
			return attribute35;
		}

		public virtual void uw(string value)
		{
			attribute35 = value;
		}

		public virtual string zw()
		{
			return attribute36;
		}

		public virtual void Aw(string value)
		{
			attribute36 = value;
		}

		public virtual string Dw()
		{
			return attribute37;
		}

		public virtual void Ew(string value)
		{
			attribute37 = value;
		}

		public virtual string vw()
		{
			return attribute38;
		}

		public virtual void ww(string value)
		{
			attribute38 = value;
		}

		public virtual string Bw()
		{
			return attribute39;
		}

		public virtual void Cw(string value)
		{
			attribute39 = value;
		}

		public virtual string Fw()
		{
			return attribute40;
		}

		public virtual void Gw(string value)
		{
			attribute40 = value;
		}

		public virtual string xw()
		{
			return attribute41;
		}

		public virtual void yw(string value)
		{
			attribute41 = value;
		}

		public virtual string Cy()
		{
			return attribute42;
		}

		public virtual void Dy(string value)
		{
			attribute42 = value;
		}

		public virtual string Jz()
		{
			return attribute43;
		}

		public virtual void Kz(string value)
		{
			attribute43 = value;
		}

		public virtual string dv()
		{
			return attribute44;
		}

		public virtual void Iz(string value)
		{
			attribute44 = value;
		}

		public virtual string rw()
		{
			return attribute45;
		}

		public virtual void sw(string value)
		{
			attribute45 = value;
		}

		public virtual string Ly()
		{
			return attribute46;
		}

		public virtual void My(string value)
		{
			attribute46 = value;
		}

		public virtual string Jw()
		{
			return attribute47;
		}

		public virtual void Kw(string value)
		{
			attribute47 = value;
		}

		public virtual string Hw()
		{
			return attribute48;
		}

		public virtual void Iw(string value)
		{
			attribute48 = value;
		}

		public virtual string Zv()
		{
			return attribute49;
		}

		public virtual void aw(string value)
		{
			attribute49 = value;
		}

		public virtual string uz()
		{
			return attribute50;
		}

		public virtual void vz(string value)
		{
			attribute50 = value;
		}

		public virtual string kx()
		{
			return attribute51;
		}

		public virtual void lx(string value)
		{
			attribute51 = value;
		}

		public virtual string qz()
		{
			return attribute52;
		}

		public virtual void rz(string value)
		{
			attribute52 = value;
		}

		public virtual string my()
		{
			return attribute53;
		}

		public virtual void ny(string value)
		{
			attribute53 = value;
		}

		public virtual string xy()
		{
			return attribute54;
		}

		public virtual void yy(string value)
		{
			attribute54 = value;
		}

		public virtual string bB()
		{
			return attribute55;
		}

		public virtual void cB(string value)
		{
			attribute55 = value;
		}

		public virtual string zy()
		{
			return attribute56;
		}

		public virtual void Ay(string value)
		{
			attribute56 = value;
		}

		public virtual string Yw()
		{
			return attribute57;
		}

		public virtual void Fy(string value)
		{
			attribute57 = value;
		}

		public virtual string Nz()
		{
			return attribute58;
		}

		public virtual void Oz(string value)
		{
			attribute58 = value;
		}

		public virtual string fx()
		{
			return attribute59;
		}

		public virtual void gx(string value)
		{
			attribute59 = value;
		}

		public virtual string Vv()
		{
			return attribute60;
		}

		public virtual void Wv(string value)
		{
			attribute60 = value;
		}

		public virtual string Nv()
		{
			return attribute61;
		}

		public virtual void Ov(string value)
		{
			attribute61 = value;
		}

		public virtual string Ez()
		{
			return attribute62;
		}

		public virtual void Fz(string value)
		{
			attribute62 = value;
		}

		public virtual string Lz()
		{
			return attribute63;
		}

		public virtual void Mz(string value)
		{
			attribute63 = value;
		}

		public virtual string kz()
		{
			return attribute64;
		}

		public virtual void lz(string value)
		{
			attribute64 = value;
		}

		public virtual string dB()
		{
			return attribute65;
		}

		public virtual void eB(string value)
		{
			attribute65 = value;
		}

		public virtual string wx()
		{
			return attribute66;
		}

		public virtual void xx(string value)
		{
			attribute66 = value;
		}

		public virtual string fB()
		{
			return attribute67;
		}

		public virtual void gB(string value)
		{
			attribute67 = value;
		}

		public virtual string sz()
		{
			return attribute68;
		}

		public virtual void tz(string value)
		{
			attribute68 = value;
		}

		public virtual string py()
		{
			return attribute69;
		}

		public virtual void qy(string value)
		{
			attribute69 = value;
		}

		public virtual string kv()
		{
			return attribute70;
		}

		public virtual void lv(string value)
		{
			attribute70 = value;
		}

		public virtual string jy()
		{
			return attribute71;
		}

		public virtual void ky(string value)
		{
			attribute71 = value;
		}

		public virtual string Rv()
		{
			return attribute72;
		}

		public virtual void Sv(string value)
		{
			attribute72 = value;
		}

		public virtual string Cz()
		{
			return attribute73;
		}

		public virtual void Dz(string value)
		{
			attribute73 = value;
		}

		public virtual string hB()
		{
			return attribute74;
		}

		public virtual void iB(string value)
		{
			attribute74 = value;
		}

		public virtual string qx()
		{
			return attribute75;
		}

		public virtual void rx(string value)
		{
			attribute75 = value;
		}

		public virtual string sy()
		{
			return attribute76;
		}

		public virtual void ty(string value)
		{
			attribute76 = value;
		}

		public virtual string Ex()
		{
			return attribute77;
		}

		public virtual void Hx(string value)
		{
			attribute77 = value;
		}

		public virtual string jB()
		{
			return attribute78;
		}

		public virtual void kB(string value)
		{
			attribute78 = value;
		}

		public virtual string vy()
		{
			return attribute79;
		}

		public virtual void wy(string value)
		{
			attribute79 = value;
		}

		public virtual string lw()
		{
			return attribute80;
		}

		public virtual void mw(string value)
		{
			attribute80 = value;
		}

		public virtual string Ou()
		{
			return attribute82;
		}

		public virtual void jw(string value)
		{
			attribute82 = value;
		}

		public virtual bool lB()
		{
			return flag1;
		}

		public virtual void mB(bool value)
		{
			flag1 = value;
		}

		public virtual bool nB()
		{
			return flag2;
		}

		public virtual void oB(bool value)
		{
			flag2 = value;
		}

		public virtual bool pB()
		{
			return flag3;
		}

		public virtual void qB(bool value)
		{
			flag3 = value;
		}

		public virtual bool rB()
		{
			return flag4;
		}

		public virtual void sB(bool value)
		{
			flag4 = value;
		}

		public virtual string tB()
		{
			return attribute02;
		}

		public virtual void uB(string value)
		{
			attribute02 = value;
		}

		public virtual string Az()
		{
			return attribute23;
		}

		public virtual void Bz(string value)
		{
			attribute23 = value;
		}

		public virtual string vB()
		{
			return attribute83;
		}

		public virtual void wB(string value)
		{
			attribute83 = value;
		}

		public virtual string xB()
		{
			return attribute84;
		}

		public virtual void yB(string value)
		{
			attribute84 = value;
		}

		public virtual string Zy()
		{
			return attribute81;
		}

		public virtual void az(string value)
		{
			attribute81 = value;
		}

		public virtual string zB()
		{
			return attribute85;
		}

		public virtual void aC(string value)
		{
			attribute85 = value;
		}

		public virtual string bC()
		{
			return attribute44;
		}

		public virtual void cC(string value)
		{
			attribute44 = value;
		}

		public virtual bool dC()
		{
			return flag5;
		}

		public virtual void eC(bool value)
		{
			flag5 = value;
		}

		public virtual string fC()
		{
			return attribute03;
		}

		public virtual void gC(string value)
		{
			attribute03 = value;
		}

		public virtual string hC()
		{
			return attribute04;
		}

		public virtual void iC(string value)
		{
			attribute04 = value;
		}
	}

}

namespace quaberia
{

	public abstract class XP
	{
		public abstract int size();

		public abstract object @get(int index);

		public abstract void @add(object obj);

		public abstract void @add(int index, object obj);

		public abstract void @remove(int index);

		public abstract void clear();

		public abstract T[] toArray<T>(T[] array);
	}

}

namespace quaberia
{

	public class JavaArrayList : XP
	{
		private System.Collections.ArrayList items = new System.Collections.ArrayList();

		public override int size()
		{
			return items.Count;
		}

		public override object @get(int index)
		{
			return items[index];
		}

		public override void @add(object obj)
		{
			items.Add(obj);
		}

		public override void @add(int index, object obj)
		{
			items.Insert(index, obj);
		}

		public override void @remove(int index)
		{
			items.RemoveAt(index);
		}

		public override void clear()
		{
			items.Clear();
		}

		public override T[] toArray<T>(T[] array)
		{
			T[] result = new T[size()];
			for (int i = 0; i < size(); i++)
			{
				result[i] = (T)@get(i);
			}
			return result;
		}
	}

}

namespace quaberia
{

	public class MsRowBox : LayoutBox
	{
		private StackRowElement element;
		private MathLayoutManager box;
		private int offset;
		public MsRowBox(MathMLElement node, LayoutBox parent) : base(node, parent)
		{
			element = (StackRowElement)(GetElement());
			box = GetLayout();
			offset = -1 * element.Ez();
		}

		public override void PlaceChildren()
		{
			LineBox.WU(this, "baseline");
		}

		public override void FindBaseline()
		{
			for (int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().@get(i);
				if (child.IT() != BoxFactory.Unset)
				{
					box.JT(child.EU() + child.IT());
					return;
				}
			}
		}

		public override void FindSuperscriptLine()
		{
			if (box.IT() != BoxFactory.Unset)
			{
				box.LT(box.IT());
				return;
			}
			box.LT(box.ET());
		}

		public virtual int dV(int position, int columnWidth, int columnSpacing, int trailing, string alignment)
		{
			int x = 0;
			for (int i = 0; i < offset; i++)
			{
				x = x + columnWidth + columnSpacing;
			}
			for (int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().@get(i);
				int shift = (columnWidth - child.Ou()) / 2;
				if ("right".Equals(alignment) || alignment == null)
				{
					shift = columnWidth - child.Ou();
				}
				else if ("left".Equals(alignment))
				{
					shift = 0;
				}
				child.DU(x);
				if (shift > 0)
				{
					child.GetLayout().qT(shift);
					child.SetInsetRight(columnWidth - child.Ou() - shift);
					child.MeasureWidth();
				}
				x = x + columnWidth + columnSpacing;
			}
			MeasureWidth();
			return position + Pu() + trailing;
		}

		public virtual int mV()
		{
			int max = 0;
			for (int i = 0; i < box.zT().size(); i++)
			{
				LayoutBox child = (LayoutBox)box.zT().@get(i);
				int width = child.Ou();
				if (width > max)
				{
					max = width;
				}
			}
			return max;
		}

		public virtual int EV()
		{
			return element.Pz();
		}

		public virtual int Ez()
		{
			return offset;
		}

		public virtual void Fz(int value)
		{
			offset = value;
		}

		public virtual LayoutBox FV(int index)
		{
			if (index < Ez())
			{
				return null;
			}
			index = index - Ez();
			if (index > box.zT().size() - 1)
			{
				return null;
			}
			LayoutBox child = (LayoutBox)box.zT().@get(index);
			if (child is NoneBox)
			{
				return null;
			}
			return child;
		}
	}

}

namespace quaberia
{

	public class TableWriter : ElementWriter
	{
		public override string ToLatex(MathMLElement node, DN options)
		{
			TableElement table = (TableElement)(node);
			string body = mQ(table, options);
			body = "\\begin{array}" + BuildColumnSpec(table) + body + "\\end{array}";
			return WithColor(table, body);
		}

		public static string mQ(TableElement table, DN options)
		{
			AQ builder = new AQ("");
			XP rows = table.us();
			for (int i = 0; i < rows.size(); i++)
			{
				MathMLElement row = (MathMLElement)rows.@get(i);
				string text = LatexDispatcher.ToLatex(row, options);
				text = WJ.eL(text);
				if (builder.ex().Length > 0)
				{
					text = " \\\\ " + text;
				}
				builder.append(text);
			}
			return builder.ex();
		}

		private string BuildColumnSpec(TableElement table)
		{
			string spec = qQ(table);
			spec = AddColumnLines(table, spec);
			if (spec.Length == 0)
			{
				return "{c}";
			}
			return "{" + spec + "}";
		}

		private string AddColumnLines(TableElement table, string spec)
		{
			if (table.jA() != null)
			{
				string lines = table.jA();
				lines = WJ.eL(lines);
				if (lines.Length > 0 && !"none".Equals(lines))
				{
					string[] parts = lines.Split(new char[]
                    {
                        ' '
                    });
					int count = parts.Length;
					if (count < spec.Length)
					{
						count = spec.Length;
					}
					AQ builder = new AQ("");
					for (int i = 0; i < count; i++)
					{
						AppendColumn(i, parts, spec, builder);
					}
					spec = builder.ex();
				}
			}
			if (table.Vw().it(100d) > 0)
			{
				spec = "|" + spec;
			}
			if (table.Vw().lt(100d) > 0)
			{
				spec = spec + "|";
			}
			return spec;
		}

		private void AppendColumn(int i, string[] lines, string spec, AQ sb)
		{
			if (i < spec.Length)
			{
				sb.append(spec[i] + "");
			}
			else
			{
				sb.append("c");
			}
			if (i < lines.Length)
			{
				if ("none".Equals(lines[i]))
				{
					return;
				}
				sb.append("|");
			}
		}

		public static string qQ(TableElement table)
		{
			string alignments = ReadAlignments(table);
			alignments = TrimRepeatedEnd(alignments);
			return alignments;
		}

		private static string TrimRepeatedEnd(string spec)
		{
			if (spec.Length > 1)
			{
				char last = spec[spec.Length - 1];
				char previous = spec[spec.Length - 2];
				if (last == previous)
				{
					spec = spec.JavaSubstring(0, spec.Length - 1);
					return TrimRepeatedEnd(spec);
				}
			}
			return spec;
		}

		private static string ReadAlignments(TableElement table)
		{
			bool hasCellAlignment = false;
			if (table.hA() != null)
			{
				return ParseAlignments(table.hA());
			}
			XP rows = table.us();
			if (rows.size() > 0)
			{
				TableRowElement firstRow = (TableRowElement)rows.@get(0);
				if (firstRow.hA() != null)
				{
					return ParseAlignments(firstRow.hA());
				}
				XP cells = firstRow.us();
				for (int i = 0; i < cells.size(); i++)
				{
					TableCellElement cell = (TableCellElement)cells.@get(i);
					if (cell.hA() != null)
					{
						hasCellAlignment = true;
					}
				}
			}
			if (!hasCellAlignment)
			{
				return "";
			}
			string result = "";
			TableRowElement row = (TableRowElement)rows.@get(0);
			XP rowCells = row.us();
			for (int j = 0; j < rowCells.size(); j++)
			{
				TableCellElement rowCell = (TableCellElement)rowCells.@get(j);
				result += AlignmentLetter(rowCell.hA());
			}
			return result;
		}

		private static string ParseAlignments(string alignments)
		{
			string result = "";
			string[] parts = alignments.Split(new char[]
			{
				' '
			});
			for (int i = 0; i < parts.Length; i++)
			{
				result += AlignmentLetter(parts[i]);
			}
			return result;
		}

		private static string AlignmentLetter(string alignment)
		{
			if (alignment == null)
			{
				return "c";
			}
			if ("left".Equals(alignment))
			{
				return "l";
			}
			if ("right".Equals(alignment))
			{
				return "r";
			}
			return "c";
		}

		public override string parseMath(MathMLElement node, int level, CN options)
		{
			AQ builder = new AQ("");
			builder.append(rL(level) + "<" + options.mR() + "eqArr>\n");
			builder.append(rL(level + 1) + "<" + options.mR() + "eqArrPr>\n");
			builder.append(rL(level + 2) + "<" + options.mR() + "ctrlPr>\n");
			builder.append(rL(level + 2) + "</" + options.mR() + "ctrlPr>\n");
			builder.append(rL(level + 1) + "</" + options.mR() + "eqArrPr>\n");
			for (int i = 0; i < node.us().size(); i++)
			{
				TableRowElement row = (TableRowElement)node.us().@get(i);
				builder.append(rL(level + 1) + "<" + options.mR() + "e>\n");
				options.tR(true);
				for (int j = 0; j < row.us().size(); j++)
				{
					TableCellElement cell = (TableCellElement)row.us().@get(j);
					for (int k = 0; k < cell.us().size(); k++)
					{
						MathMLElement child = (MathMLElement)cell.us().@get(k);
						builder.append(OfficeMathConverter.ToOfficeMath(child, level + 2, NestedSettings(options)));
					}
				}
				builder.append(rL(level + 1) + "</" + options.mR() + "e>\n");
			}
			builder.append(rL(level) + "</" + options.mR() + "eqArr>\n");
			options.tR(false);
			return builder.ex();
		}
	}

}

namespace quaberia
{

	public class LongDivisionWriter : ElementWriter
	{
	}

}
