using System;
namespace quaberia
{
	public class ContentMathConverter
	{
		private QJ document;
		private int guidCount;

		public ContentMathConverter(QJ doc)
		{
			document = doc;
		}

		public virtual XmlTreeNode bG(XmlTreeNode xml)
		{
			xml = shareCall(xml);
			UH cNextObj = buildNode(xml, null);
			FJ mToken = cNextObj.uE();
			LC mMClass = mToken.cE();
			TJ mContext = new TJ(0, true);
			string mResult = mMClass.qD(mContext);
			return XmlTreeReader.jS(mResult);
		}

		private XmlTreeNode shareCall(XmlTreeNode xml)
		{
			while(true)
			{
				XmlTreeNode node = findShare(xml);
				if(node == null)
				{
					break;
				}
				string href = node.JX("href");
				XmlTreeNode target = null;
				string error = "Error";
				if(href != null)
				{
					if(StringEx.JavaIndexOf(href, "#") == 0)
					{
						href = StringEx.JavaSubstring(href, 1, href.Length);
					}
					target = findId(xml, href);
					if(target != null)
					{
						if(isChild(node, target))
						{
							target = null;
							error = "Cyclical share";
						}
						else
						{
							if(isChild(target, node))
							{
								target = null;
								error = "Cyclical share";
							}
						}
					}
					else
					{
						error = "No element with Id=" + href;
					}
				}
				else
				{
					error = "No attribute href for share";
				}
				XmlTreeNode parent = node.BX();
				if(target != null)
				{
					XmlTreeNode replace = target.copy();
					XmlTreeReader.xmlSetAttribute(replace, "id", href + "-" + guidCount);
					parent.insertChildAfter(node, replace);
				}
				else
				{
					XmlTreeNode replace = XmlTreeReader.jS("<cerror><csymbol cd='arith1error'>" + error + "</csymbol></cerror>");
					parent.insertChildAfter(node, replace);
				}
				XmlTreeReader.xmlDeleteChild(parent, node.sZ());
			}
			return xml;
		}

		private bool isChild(XmlTreeNode child, XmlTreeNode parent)
		{
			if(ReferenceEquals(parent, child))
			{
				return true;
			}
			XmlTreeNode cp = child.BX();
			if(cp != null)
			{
				if(isChild(cp, parent))
				{
					return true;
				}
			}
			return false;
		}

		private XmlTreeNode findId(XmlTreeNode node, string id)
		{
			string curid = node.JX("id");
			if(curid.Equals(id))
			{
				return node;
			}
			for(int i = 0; i < node.mZ().Length; i++)
			{
				XmlTreeNode found = findId(node.mZ()[i], id);
				if(found != null)
				{
					return found;
				}
			}
			return null;
		}

		private XmlTreeNode findShare(XmlTreeNode node)
		{
			string localName = node.localName();
			if(localName != null && StringEx.JavaIndexOf(localName, ":") > -1)
			{
				localName = StringEx.JavaSubstring(localName, StringEx.JavaIndexOf(localName, ":") + 1, localName.Length);
			}
			if("share".Equals(localName))
			{
				return node;
			}
			for(int i = 0; i < node.mZ().Length; i++)
			{
				XmlTreeNode found = findShare(node.mZ()[i]);
				if(found != null)
				{
					return found;
				}
			}
			return null;
		}

		private UH buildNode(XmlTreeNode n, UH parent)
		{
			UH mNextObj = null;
			string mTag = n.localName();
			if(mTag == null)
			{ // text node
				mNextObj = appendText(n, parent);
			}
			else
			{
				mTag = mTag.ToLower();
				if(StringEx.JavaIndexOf(mTag, ":") > -1)
				{
					mTag = StringEx.JavaSubstring(mTag, StringEx.JavaIndexOf(mTag, ":") + 1, mTag.Length);
				}
				if(MathMLTranslator.isElement(mTag))
				{
					mNextObj = mmlTerminal(n, parent, mTag);
				}
				else
				{
					if(mTag.Equals("cn"))
					{
						mNextObj = _cn(n, parent);
					}
					else
					{
						if(mTag.Equals("cs"))
						{
							mNextObj = _cs(n, parent);
						}
						else
						{
							if(mTag.Equals("ci"))
							{
								mNextObj = _ci(n, parent);
							}
							else
							{
								if(mTag.Equals("sep"))
								{
									mNextObj = _sep(n, parent);
								}
								else
								{
									if(mTag.Equals("apply") || mTag.Equals("bind"))
									{
										mNextObj = _apply(n, parent);
									}
									else
									{
										if(mTag.Equals("csymbol"))
										{
											mNextObj = _csymbol(n, parent);
										}
										else
										{
											if(mTag.Equals("semantics"))
											{
												mNextObj = _semantics(n, parent);
											}
											else
											{
												if(mTag.Equals("annotation-xml"))
												{
													mNextObj = _annotationXML(n, parent);
												}
												else
												{
													if(mTag.Equals("bvar"))
													{
														mNextObj = _bvar(n, parent);
													}
													else
													{
														if(mTag.Equals("cerror"))
														{
															mNextObj = _cerror(n, parent);
														}
														else
														{
															if(mTag.Equals("cbytes"))
															{
																mNextObj = _cbytes(n, parent);
															}
															else
															{
																if(mTag.Equals("int"))
																{
																	mNextObj = new NH(document);
																}
																else
																{
																	if(mTag.Equals("diff"))
																	{
																		mNextObj = new MH(document);
																	}
																	else
																	{
																		if(mTag.Equals("partialdiff"))
																		{
																			mNextObj = new OH(document);
																		}
																		else
																		{
																			if(mTag.Equals("list"))
																			{
																				mNextObj = new LI(document);
																			}
																			else
																			{
																				if(mTag.Equals("set"))
																				{
																					mNextObj = new UI(document, mTag);
																				}
																				else
																				{
																					if(mTag.Equals("union") || mTag.Equals("intersect"))
																					{
																						mNextObj = new VI(document, mTag);
																					}
																					else
																					{
																						if(mTag.Equals("in") || mTag.Equals("setdiff") || mTag.Equals("subset") || mTag.Equals("prsubset") || mTag.Equals("notsubset") || mTag.Equals("notprsubset") || mTag.Equals("notin") || mTag.Equals("emptyset") || mTag.Equals("cartesianproduct") || mTag.Equals("card"))
																						{
																							mNextObj = new PI(document, "set1", mTag);
																						}
																						else
																						{
																							if(mTag.Equals("exponentiale"))
																							{
																								mNextObj = new PI(document, "nums1", "e");
																							}
																							else
																							{
																								if(mTag.Equals("imaginaryi"))
																								{
																									mNextObj = new PI(document, "nums1", "i");
																								}
																								else
																								{
																									if(mTag.Equals("notanumber"))
																									{
																										mNextObj = new PI(document, "nums1", "NaN");
																									}
																									else
																									{
																										if(mTag.Equals("eulergamma"))
																										{
																											mNextObj = new PI(document, "nums1", "gamma");
																										}
																										else
																										{
																											if(mTag.Equals("pi") || mTag.Equals("infinity"))
																											{
																												mNextObj = new PI(document, "nums1", mTag);
																											}
																											else
																											{
																												if(mTag.Equals("and") || mTag.Equals("or") || mTag.Equals("equivalent") || mTag.Equals("true") || mTag.Equals("false") || mTag.Equals("xor") || mTag.Equals("not") || mTag.Equals("implies"))
																												{
																													mNextObj = new MI(document, mTag);
																												}
																												else
																												{
																													if(mTag.Equals("max") || mTag.Equals("min"))
																													{
																														mNextObj = new NI(document, mTag);
																													}
																													else
																													{
																														if(mTag.Equals("forall") || mTag.Equals("exists"))
																														{
																															mNextObj = new PI(document, "quant1", mTag);
																														}
																														else
																														{
																															if(mTag.Equals("conjugate") || mTag.Equals("arg") || mTag.Equals("real") || mTag.Equals("imaginary"))
																															{
																																mNextObj = new PI(document, "complex1", mTag);
																															}
																															else
																															{
																																if(mTag.Equals("trunc") || mTag.Equals("floor") || mTag.Equals("ceiling") || mTag.Equals("round"))
																																{
																																	mNextObj = new PI(document, "rounding1", mTag);
																																}
																																else
																																{
																																	if(mTag.Equals("eq") || mTag.Equals("lt") || mTag.Equals("gt") || mTag.Equals("neq") || mTag.Equals("leq") || mTag.Equals("geq") || mTag.Equals("approx"))
																																	{
																																		mNextObj = new PI(document, "relation1", mTag);
																																	}
																																	else
																																	{
																																		if(mTag.Equals("vectorproduct") || mTag.Equals("scalarproduct") || mTag.Equals("outerproduct") || mTag.Equals("transpose") || mTag.Equals("determinant") || mTag.Equals("selector"))
																																		{
																																			mNextObj = new PI(document, "linalg1", mTag);
																																		}
																																		else
																																		{
																																			if(mTag.Equals("vector") || mTag.Equals("matrixrow"))
																																			{
																																				mNextObj = new RH(document, "linalg2", mTag);
																																			}
																																			else
																																			{
																																				if(mTag.Equals("matrix"))
																																				{
																																					mNextObj = new KI(document);
																																				}
																																				else
																																				{
																																					if(mTag.Equals("lcm") || mTag.Equals("gcd") || mTag.Equals("plus") || mTag.Equals("minus") || mTag.Equals("times") || mTag.Equals("divide") || mTag.Equals("power") || mTag.Equals("abs") || mTag.Equals("root"))
																																					{
																																						mNextObj = new IH(document, mTag);
																																					}
																																					else
																																					{
																																						if(mTag.Equals("sum"))
																																						{
																																							mNextObj = new KH(document);
																																						}
																																						else
																																						{
																																							if(mTag.Equals("product"))
																																							{
																																								mNextObj = new JH(document);
																																							}
																																							else
																																							{
																																								if(mTag.Equals("limit"))
																																								{
																																									mNextObj = new II(document);
																																								}
																																								else
																																								{
																																									if(mTag.Equals("tendsto"))
																																									{
																																										mNextObj = tendsto(n, parent);
																																									}
																																									else
																																									{
																																										if(mTag.Equals("domainofapplication"))
																																										{
																																											mNextObj = new DI(document);
																																										}
																																										else
																																										{
																																											if(mTag.Equals("interval"))
																																											{
																																												mNextObj = interval(n, parent);
																																											}
																																											else
																																											{
																																												if(mTag.Equals("condition"))
																																												{
																																													mNextObj = new CI(document);
																																												}
																																												else
																																												{
																																													if(mTag.Equals("lowlimit"))
																																													{
																																														mNextObj = new FI(document);
																																													}
																																													else
																																													{
																																														if(mTag.Equals("uplimit"))
																																														{
																																															mNextObj = new GI(document);
																																														}
																																														else
																																														{
																																															if(mTag.Equals("degree"))
																																															{
																																																mNextObj = new WH(document);
																																															}
																																															else
																																															{
																																																if(mTag.Equals("integers"))
																																																{
																																																	mNextObj = new WI(document, "Z");
																																																}
																																																else
																																																{
																																																	if(mTag.Equals("reals"))
																																																	{
																																																		mNextObj = new WI(document, "R");
																																																	}
																																																	else
																																																	{
																																																		if(mTag.Equals("rationals"))
																																																		{
																																																			mNextObj = new WI(document, "Q");
																																																		}
																																																		else
																																																		{
																																																			if(mTag.Equals("naturalnumbers"))
																																																			{
																																																				mNextObj = new WI(document, "N");
																																																			}
																																																			else
																																																			{
																																																				if(mTag.Equals("complexes"))
																																																				{
																																																					mNextObj = new WI(document, "C");
																																																				}
																																																				else
																																																				{
																																																					if(mTag.Equals("primes"))
																																																					{
																																																						mNextObj = new WI(document, "P");
																																																					}
																																																					else
																																																					{
																																																						if(mTag.Equals("inverse"))
																																																						{
																																																							mNextObj = inverse(n, parent);
																																																						}
																																																						else
																																																						{
																																																							if(mTag.Equals("lambda"))
																																																							{
																																																								mNextObj = lambda(n, parent);
																																																							}
																																																							else
																																																							{
																																																								if(mTag.Equals("compose"))
																																																								{
																																																									mNextObj = new XH(document);
																																																								}
																																																								else
																																																								{
																																																									if(mTag.Equals("ident"))
																																																									{
																																																										mNextObj = new YH(document);
																																																									}
																																																									else
																																																									{
																																																										if(mTag.Equals("domain") || mTag.Equals("codomain") || mTag.Equals("image"))
																																																										{
																																																											mNextObj = new PI(document, "fns1", mTag);
																																																										}
																																																										else
																																																										{
																																																											if(mTag.Equals("piecewise") || mTag.Equals("piece") || mTag.Equals("otherwise"))
																																																											{
																																																												mNextObj = new RH(document, "piece1", mTag);
																																																											}
																																																											else
																																																											{
																																																												if(mTag.Equals("quotient") || mTag.Equals("rem") || mTag.Equals("factorial") || mTag.Equals("factorof"))
																																																												{
																																																													mNextObj = new PI(document, "integer1", mTag);
																																																												}
																																																												else
																																																												{
																																																													if(mTag.Equals("divergence") || mTag.Equals("grad") || mTag.Equals("curl") || mTag.Equals("laplacian"))
																																																													{
																																																														mNextObj = new PI(document, "veccalc1", mTag);
																																																													}
																																																													else
																																																													{
																																																														if(mTag.Equals("mean") || mTag.Equals("sdev") || mTag.Equals("variance") || mTag.Equals("mode") || mTag.Equals("median"))
																																																														{
																																																															mNextObj = new PI(document, "s_dist1", mTag);
																																																														}
																																																														else
																																																														{
																																																															if(mTag.Equals("ln") || mTag.Equals("log") || mTag.Equals("exp") || mTag.Equals("sin") || mTag.Equals("cos") || mTag.Equals("tan") || mTag.Equals("sec") || mTag.Equals("csc") || mTag.Equals("cot") || mTag.Equals("arcsin") || mTag.Equals("arccos") || mTag.Equals("arctan") || mTag.Equals("arcsec") || mTag.Equals("arccsc") || mTag.Equals("arccot") || mTag.Equals("sinh") || mTag.Equals("cosh") || mTag.Equals("tanh") || mTag.Equals("sech") || mTag.Equals("csch") || mTag.Equals("coth") || mTag.Equals("arcsinh") || mTag.Equals("arccosh") || mTag.Equals("arctanh") || mTag.Equals("arcsech") || mTag.Equals("arccsch") || mTag.Equals("arccoth"))
																																															{
																																																mNextObj = new PI(document, "transc1", mTag);
																																															}
																																															else
																																															{
																																																if(mTag.Equals("logbase"))
																																																{
																																																	mNextObj = new RH(document, "transc1", mTag);
																																																}
																																																else
																																																{
																																																	mNextObj = new YI(mTag, document);
																																																}
																																															}
																																														}
																																													}
																																												}
																																											}
																																										}
																																									}
																																								}
																																							}
																																						}
																																					}
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				}
				}
				}
				}
				}
				}
				}
				}
				}
				}
				}
				}
				}
				}
				}
				}
				if(mNextObj != null)
				{
					descend(n, mNextObj);
					mNextObj.qE();
				}
			}
			return mNextObj;
		}

		private UH tendsto(XmlTreeNode node, UH parent)
		{
			JI mNextObj = new JI(document);
			if(node.JX("type").Length > 0)
			{
				mNextObj.iE(node.JX("type"));
			}
			return mNextObj;
		}

		private UH inverse(XmlTreeNode node, UH parent)
		{
			ZH mNextObj = new ZH(document);
			return mNextObj;
		}

		private UH lambda(XmlTreeNode node, UH parent)
		{
			AI mNextObj = new AI(document);
			return mNextObj;
		}

		private UH interval(XmlTreeNode node, UH parent)
		{
			EI mNextObj = new EI(document);
			if(node.JX("closure").Length > 0)
			{
				mNextObj.nF(node.JX("closure"));
			}
			return mNextObj;
		}

		private UH _bvar(XmlTreeNode node, UH parent)
		{
			LH mNextObj = new LH(document);
			return mNextObj;
		}

		private UH _cbytes(XmlTreeNode node, UH parent)
		{
			PH mNextObj = new PH(document);
			return mNextObj;
		}

		private UH _cerror(XmlTreeNode node, UH parent)
		{
			QH mNextObj = new QH(document);
			return mNextObj;
		}

		private UH _annotationXML(XmlTreeNode node, UH parent)
		{
			GH mNextObj = new GH(document);
			if(node.JX("encoding").Length > 0)
			{
				mNextObj.pE(node.JX("encoding"));
			}
			return mNextObj;
		}

		private UH _semantics(XmlTreeNode node, UH parent)
		{
			SI mNextObj = new SI(document);
			return mNextObj;
		}

		private UH _apply(XmlTreeNode node, UH parent)
		{
			HH mNextObj = new HH(document);
			return mNextObj;
		}

		private UH _csymbol(XmlTreeNode node, UH parent)
		{
			XI mNextObj = new XI(document);
			if(node.JX("cd").Length > 0)
			{
				mNextObj.yF(node.JX("cd"));
			}
			return mNextObj;
		}

		private UH _sep(XmlTreeNode node, UH parent)
		{
			TI mNextObj = new TI(document);
			return mNextObj;
		}

		private UH appendText(XmlTreeNode n, UH po)
		{ // display copy of text node
			string mText = getData(n);
			if(mText == null)
			{
				return null;
			}
			po.zE(mText);
			return null;
		}

		private string getData(XmlTreeNode n)
		{
			string mText = n.ex();
			mText = WJ.eL(mText);
			// A no-break space stays encoded through the clean-up, so a space kept at the edge of
			// a text is not trimmed away.
			mText = I.iu(mText, ",&nbsp;,");
			if(mText == null || mText.Length == 0)
			{
				return null;
			}
			return mText;
		}

		private UH mmlTerminal(XmlTreeNode n, UH po, string mTag)
		{ // display copy of __mml leaf__ nodes
			QI mNextObj = new QI(document);
			mNextObj.kE(mTag);
			foreach(string attr in n.E8())
			{
				string val = n.JX(attr);
				mNextObj.Cv(attr, val);
			}
			return mNextObj;
		}

		private UH _cn(XmlTreeNode n, UH po)
		{ // put out type, if __any__
			TH mNextObj = new TH(document);
			if(n.JX("type").Length > 0)
			{
				mNextObj.iE(n.JX("type"));
			}
			if(n.JX("base").Length > 0)
			{
				mNextObj.tE(n.JX("base"));
			}
			return mNextObj;
		}

		private UH _cs(XmlTreeNode n, UH po)
		{
			VH mNextObj = new VH(document);
			return mNextObj;
		}

		private UH _ci(XmlTreeNode n, UH po)
		{ // put out type, if __any__
			SH mNextObj = new SH(document);
			if(n.JX("type").Length > 0)
			{
				mNextObj.iE(n.JX("type"));
			}
			return mNextObj;
		}

		private void descend(XmlTreeNode n, UH po)
		{
			for(int x = 0; x < n.mZ().Length; x++)
			{
				UH newObj = buildNode(n.mZ()[x], po);
				if(newObj != null)
				{
					po.sv(newObj);
				}
			}
		}
	}
}
