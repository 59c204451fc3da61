/*
 * Turns a MathML content-markup tree into presentation MathML. bG runs two passes over the input.
 * First, shareCall rewrites the tree in place, replacing every share element with a copy of the
 * element its href names or with a cerror element carrying a message. Then buildNode walks the
 * result depth-first, choosing a ContentElement subclass for each tag, attaching children through
 * descend and calling Build on each element after its children. The writer reached from the root
 * renders MathML text, which is parsed back into an XmlTreeNode; the FormulaSettings given to the
 * constructor is passed to every element created.
 */
using System;
namespace quaberia
{
	public class ContentMathConverter
	{
		/// <summary>
		/// Handed to every ContentElement the converter creates; the converter itself never reads
		/// it.
		/// </summary>
		private FormulaSettings document;
		/// <summary>
		/// Appended, after the href and a hyphen, to the id of each copy that shareCall inserts for
		/// a share.
		/// </summary>
		private int guidCount;

		public ContentMathConverter(FormulaSettings doc)
		{
			document = doc;
		}

		/// <summary>
		/// The returned tree is new, but the input tree is changed in place by the share pass,
		/// since shareCall edits and returns the same object. The root must be an element, because
		/// buildNode returns null for a text node and the next steps call uE on the result.
		/// </summary>
		public virtual XmlTreeNode bG(XmlTreeNode xml)
		{
			xml = shareCall(xml);
			ContentElement cNextObj = buildNode(xml, null);
			// uE is called on the root; the OpenMathNode it returns gives the writer through
			// GetValue.
			OpenMathNode mToken = cNextObj.uE();
			OpenMathWriter mMClass = mToken.GetValue();
			// Rendering starts from a TJ built from 0 and true, which the writers pass down,
			// derived, to their children.
			TJ mContext = new TJ(0, true);
			string mResult = mMClass.toMathML(mContext);
			// The writer's output is text, so it is parsed again to hand back a tree.
			return XmlTreeReader.Parse(mResult);
		}

		/// <summary>
		/// Resolves share elements one at a time until findShare finds none. Each round takes the
		/// first share in document order, removes a leading '#' from its href and looks up the
		/// element with that id. The target is rejected when the share lies inside it or it lies
		/// inside the share, because a copy would then contain the share being replaced. A copied
		/// target may itself contain share elements, and later rounds handle them like any other.
		/// </summary>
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
				// error only matters when no target is used, and every such path below sets a
				// specific message.
				string error = "Error";
				if(href != null)
				{
					// Only a '#' at the very start is removed, so '#a' and 'a' both look up id a.
					if(StringEx.JavaIndexOf(href, "#") == 0)
					{
						href = StringEx.JavaSubstring(href, 1, href.Length);
					}
					target = findId(xml, href);
					if(target != null)
					{
						// isChild(node, target) is true when target is the share itself or one of
						// its ancestors, for example a share placed inside the very element it
						// points to.
						if(isChild(node, target))
						{
							target = null;
							error = "Cyclical share";
						}
						else
						{
							// The reverse test catches a target found inside the share element.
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
				XmlTreeNode parent = node.GetParent();
				if(target != null)
				{
					// The copy, not the target, is inserted, so the original stays where it is and
					// other shares naming the same href still find it.
					XmlTreeNode replace = target.copy();
					// The copy gets a new id: href a becomes a- followed by guidCount. findId
					// returns the first match in document order, so it keeps resolving a to the
					// original rather than to a copy placed before it.
					XmlTreeReader.xmlSetAttribute(replace, "id", href + "-" + guidCount);
					parent.insertChildAfter(node, replace);
				}
				else
				{
					// The message becomes the text of a csymbol with cd arith1error inside a
					// cerror, which buildNode later turns into a CErrorElement.
					XmlTreeNode replace = XmlTreeReader.Parse("<cerror><csymbol cd='arith1error'>" + error + "</csymbol></cerror>");
					parent.insertChildAfter(node, replace);
				}
				// Deletion comes after insertion. The replacement sits after the share, so the
				// share's index is unchanged; deleting first would leave no node for
				// insertChildAfter to anchor on.
				XmlTreeReader.xmlDeleteChild(parent, node.GetIndex());
			}
			return xml;
		}

		/// <summary>
		/// Returns true when parent is child itself or any of child's ancestors, found by recursing
		/// up the GetParent chain until it ends at null; the recursion is as deep as child's depth
		/// in the tree.
		/// </summary>
		private bool isChild(XmlTreeNode child, XmlTreeNode parent)
		{
			if(ReferenceEquals(parent, child))
			{
				return true;
			}
			XmlTreeNode cp = child.GetParent();
			if(cp != null)
			{
				if(isChild(cp, parent))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Searches depth-first in pre-order and returns the first node whose id attribute equals
		/// id exactly, or null when none does; with duplicate ids, the one earliest in document
		/// order wins.
		/// </summary>
		private XmlTreeNode findId(XmlTreeNode node, string id)
		{
			string curid = node.JX("id");
			if(curid.Equals(id))
			{
				return node;
			}
			// Children are tried in order, and the first hit in any subtree ends the search.
			for(int i = 0; i < node.GetChildren().Length; i++)
			{
				XmlTreeNode found = findId(node.GetChildren()[i], id);
				if(found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first share element in pre-order, or null. A namespace prefix is removed
		/// first, so m:share matches too. Unlike buildNode, this comparison does not lower-case the
		/// name.
		/// </summary>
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
			for(int i = 0; i < node.GetChildren().Length; i++)
			{
				XmlTreeNode found = findShare(node.GetChildren()[i]);
				if(found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds the ContentElement for one node and, through descend, for its whole subtree. A
		/// text node is not turned into an element: its text goes to parent as a label, and null is
		/// returned. For KeyedSymbolElement and KeyedApplicationElement, the two strings are a
		/// content dictionary name and a symbol name, using the same dictionary names that
		/// ContentDictionaries.WriterFor tests.
		/// </summary>
		private ContentElement buildNode(XmlTreeNode n, ContentElement parent)
		{
			ContentElement mNextObj = null;
			string mTag = n.localName();
			if(mTag == null)
			{ // text node
				mNextObj = appendText(n, parent);
			}
			else
			{
				// Lower-casing happens before the prefix is cut, and only the text after the first
				// colon is kept, so M:CN becomes cn.
				mTag = mTag.ToLower();
				if(StringEx.JavaIndexOf(mTag, ":") > -1)
				{
					mTag = StringEx.JavaSubstring(mTag, StringEx.JavaIndexOf(mTag, ":") + 1, mTag.Length);
				}
				// Because this test comes first, a tag that MathMLTranslator.isElement accepts is
				// copied as a presentation leaf even if a content branch below also names it.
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
									// bind is handled exactly like apply.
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
																// int, diff and partialdiff, like sum, product and
																// limit further down, get dedicated classes that
																// take no tag.
																if(mTag.Equals("int"))
																{
																	mNextObj = new IntegralOperator(document);
																}
																else
																{
																	if(mTag.Equals("diff"))
																	{
																		mNextObj = new DerivativeOperator(document);
																	}
																	else
																	{
																		if(mTag.Equals("partialdiff"))
																		{
																			mNextObj = new PartialDerivativeOperator(document);
																		}
																		else
																		{
																			if(mTag.Equals("list"))
																			{
																				mNextObj = new ListElement(document);
																			}
																			else
																			{
																				if(mTag.Equals("set"))
																				{
																					mNextObj = new SetElement(document, mTag);
																				}
																				else
																				{
																					// union and intersect share SetOperator, which
																					// receives the tag.
																					if(mTag.Equals("union") || mTag.Equals("intersect"))
																					{
																						mNextObj = new SetOperator(document, mTag);
																					}
																					else
																					{
																						// These set relations and operators all become set1
																						// symbols named by the tag itself.
																						if(mTag.Equals("in") || mTag.Equals("setdiff") || mTag.Equals("subset") || mTag.Equals("prsubset") || mTag.Equals("notsubset") || mTag.Equals("notprsubset") || mTag.Equals("notin") || mTag.Equals("emptyset") || mTag.Equals("cartesianproduct") || mTag.Equals("card"))
																						{
																							mNextObj = new KeyedSymbolElement(document, "set1", mTag);
																						}
																						else
																						{
																							// The constants below are renamed for nums1:
																							// exponentiale becomes e, imaginaryi becomes i,
																							// notanumber becomes NaN and eulergamma becomes
																							// gamma, while pi and infinity keep their tag.
																							if(mTag.Equals("exponentiale"))
																							{
																								mNextObj = new KeyedSymbolElement(document, "nums1", "e");
																							}
																							else
																							{
																								if(mTag.Equals("imaginaryi"))
																								{
																									mNextObj = new KeyedSymbolElement(document, "nums1", "i");
																								}
																								else
																								{
																									if(mTag.Equals("notanumber"))
																									{
																										mNextObj = new KeyedSymbolElement(document, "nums1", "NaN");
																									}
																									else
																									{
																										if(mTag.Equals("eulergamma"))
																										{
																											mNextObj = new KeyedSymbolElement(document, "nums1", "gamma");
																										}
																										else
																										{
																											if(mTag.Equals("pi") || mTag.Equals("infinity"))
																											{
																												mNextObj = new KeyedSymbolElement(document, "nums1", mTag);
																											}
																											else
																											{
																												// The logical operators and the constants true and
																												// false all go to LogicOperator with the tag.
																												if(mTag.Equals("and") || mTag.Equals("or") || mTag.Equals("equivalent") || mTag.Equals("true") || mTag.Equals("false") || mTag.Equals("xor") || mTag.Equals("not") || mTag.Equals("implies"))
																												{
																													mNextObj = new LogicOperator(document, mTag);
																												}
																												else
																												{
																													if(mTag.Equals("max") || mTag.Equals("min"))
																													{
																														mNextObj = new MinMaxOperator(document, mTag);
																													}
																													else
																													{
																														if(mTag.Equals("forall") || mTag.Equals("exists"))
																														{
																															mNextObj = new KeyedSymbolElement(document, "quant1", mTag);
																														}
																														else
																														{
																															if(mTag.Equals("conjugate") || mTag.Equals("arg") || mTag.Equals("real") || mTag.Equals("imaginary"))
																															{
																																mNextObj = new KeyedSymbolElement(document, "complex1", mTag);
																															}
																															else
																															{
																																if(mTag.Equals("trunc") || mTag.Equals("floor") || mTag.Equals("ceiling") || mTag.Equals("round"))
																																{
																																	mNextObj = new KeyedSymbolElement(document, "rounding1", mTag);
																																}
																																else
																																{
																																	// Relations keep their tag as the relation1 symbol
																																	// name, so leq stays leq.
																																	if(mTag.Equals("eq") || mTag.Equals("lt") || mTag.Equals("gt") || mTag.Equals("neq") || mTag.Equals("leq") || mTag.Equals("geq") || mTag.Equals("approx"))
																																	{
																																		mNextObj = new KeyedSymbolElement(document, "relation1", mTag);
																																	}
																																	else
																																	{
																																		if(mTag.Equals("vectorproduct") || mTag.Equals("scalarproduct") || mTag.Equals("outerproduct") || mTag.Equals("transpose") || mTag.Equals("determinant") || mTag.Equals("selector"))
																																		{
																																			mNextObj = new KeyedSymbolElement(document, "linalg1", mTag);
																																		}
																																		else
																																		{
																																			// vector and matrixrow use KeyedApplicationElement
																																			// under linalg2 rather than KeyedSymbolElement;
																																			// piecewise, piece, otherwise and logbase do the
																																			// same with their dictionaries.
																																			if(mTag.Equals("vector") || mTag.Equals("matrixrow"))
																																			{
																																				mNextObj = new KeyedApplicationElement(document, "linalg2", mTag);
																																			}
																																			else
																																			{
																																				if(mTag.Equals("matrix"))
																																				{
																																					mNextObj = new MatrixElement(document);
																																				}
																																				else
																																				{
																																					if(mTag.Equals("lcm") || mTag.Equals("gcd") || mTag.Equals("plus") || mTag.Equals("minus") || mTag.Equals("times") || mTag.Equals("divide") || mTag.Equals("power") || mTag.Equals("abs") || mTag.Equals("root"))
																																					{
																																						mNextObj = new ArithmeticOperator(document, mTag);
																																					}
																																					else
																																					{
																																						if(mTag.Equals("sum"))
																																						{
																																							mNextObj = new SumOperator(document);
																																						}
																																						else
																																						{
																																							if(mTag.Equals("product"))
																																							{
																																								mNextObj = new ProductOperator(document);
																																							}
																																							else
																																							{
																																								if(mTag.Equals("limit"))
																																								{
																																									mNextObj = new LimitOperator(document);
																																								}
																																								else
																																								{
																																									if(mTag.Equals("tendsto"))
																																									{
																																										// tendsto, interval, inverse and lambda go through
																																										// helper methods, and the first two read an
																																										// attribute there.
																																										mNextObj = tendsto(n, parent);
																																									}
																																									else
																																									{
																																										if(mTag.Equals("domainofapplication"))
																																										{
																																											mNextObj = new DomainOfApplicationElement(document);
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
																																													mNextObj = new ConditionElement(document);
																																												}
																																												else
																																												{
																																													if(mTag.Equals("lowlimit"))
																																													{
																																														mNextObj = new LowLimitElement(document);
																																													}
																																													else
																																													{
																																														if(mTag.Equals("uplimit"))
																																														{
																																															mNextObj = new UpLimitElement(document);
																																														}
																																														else
																																														{
																																															if(mTag.Equals("degree"))
																																															{
																																																mNextObj = new DegreeElement(document);
																																															}
																																															else
																																															{
																																																// Number sets carry a single letter instead of the
																																																// tag: integers Z, reals R, rationals Q,
																																																// naturalnumbers N, complexes C and primes P.
																																																if(mTag.Equals("integers"))
																																																{
																																																	mNextObj = new NumberSetElement(document, "Z");
																																																}
																																																else
																																																{
																																																	if(mTag.Equals("reals"))
																																																	{
																																																		mNextObj = new NumberSetElement(document, "R");
																																																	}
																																																	else
																																																	{
																																																		if(mTag.Equals("rationals"))
																																																		{
																																																			mNextObj = new NumberSetElement(document, "Q");
																																																		}
																																																		else
																																																		{
																																																			if(mTag.Equals("naturalnumbers"))
																																																			{
																																																				mNextObj = new NumberSetElement(document, "N");
																																																			}
																																																			else
																																																			{
																																																				if(mTag.Equals("complexes"))
																																																				{
																																																					mNextObj = new NumberSetElement(document, "C");
																																																				}
																																																				else
																																																				{
																																																					if(mTag.Equals("primes"))
																																																					{
																																																						mNextObj = new NumberSetElement(document, "P");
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
																																																									mNextObj = new ComposeElement(document);
																																																								}
																																																								else
																																																								{
																																																									if(mTag.Equals("ident"))
																																																									{
																																																										mNextObj = new IdentityElement(document);
																																																									}
																																																									else
																																																									{
																																																										if(mTag.Equals("domain") || mTag.Equals("codomain") || mTag.Equals("image"))
																																																										{
																																																											mNextObj = new KeyedSymbolElement(document, "fns1", mTag);
																																																										}
																																																										else
																																																										{
																																																											if(mTag.Equals("piecewise") || mTag.Equals("piece") || mTag.Equals("otherwise"))
																																																											{
																																																												mNextObj = new KeyedApplicationElement(document, "piece1", mTag);
																																																											}
																																																											else
																																																											{
																																																												if(mTag.Equals("quotient") || mTag.Equals("rem") || mTag.Equals("factorial") || mTag.Equals("factorof"))
																																																												{
																																																													mNextObj = new KeyedSymbolElement(document, "integer1", mTag);
																																																												}
																																																												else
																																																												{
																																																													if(mTag.Equals("divergence") || mTag.Equals("grad") || mTag.Equals("curl") || mTag.Equals("laplacian"))
																																																													{
																																																														mNextObj = new KeyedSymbolElement(document, "veccalc1", mTag);
																																																													}
																																																													else
																																																													{
																																																														// All five statistics tags are sent to s_dist1; none
																																																														// is given s_data1 here.
																																																														if(mTag.Equals("mean") || mTag.Equals("sdev") || mTag.Equals("variance") || mTag.Equals("mode") || mTag.Equals("median"))
																																																														{
																																																															mNextObj = new KeyedSymbolElement(document, "s_dist1", mTag);
																																																														}
																																																														else
																																																														{
																																																															if(mTag.Equals("ln") || mTag.Equals("log") || mTag.Equals("exp") || mTag.Equals("sin") || mTag.Equals("cos") || mTag.Equals("tan") || mTag.Equals("sec") || mTag.Equals("csc") || mTag.Equals("cot") || mTag.Equals("arcsin") || mTag.Equals("arccos") || mTag.Equals("arctan") || mTag.Equals("arcsec") || mTag.Equals("arccsc") || mTag.Equals("arccot") || mTag.Equals("sinh") || mTag.Equals("cosh") || mTag.Equals("tanh") || mTag.Equals("sech") || mTag.Equals("csch") || mTag.Equals("coth") || mTag.Equals("arcsinh") || mTag.Equals("arccosh") || mTag.Equals("arctanh") || mTag.Equals("arcsech") || mTag.Equals("arccsch") || mTag.Equals("arccoth"))
																																															{
																																																mNextObj = new KeyedSymbolElement(document, "transc1", mTag);
																																															}
																																															else
																																															{
																																																if(mTag.Equals("logbase"))
																																																{
																																																	mNextObj = new KeyedApplicationElement(document, "transc1", mTag);
																																																}
																																																else
																																																{
																																																	// Any tag not listed above, including a misspelled
																																																	// one, becomes an UnknownElement that receives the
																																																	// tag.
																																																	mNextObj = new UnknownElement(mTag, document);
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
				// descend attaches every child before Build runs, so each element is built after
				// its whole subtree; the attributes set by the helper methods are also in place by
				// then.
				if(mNextObj != null)
				{
					descend(n, mNextObj);
					mNextObj.Build();
				}
			}
			return mNextObj;
		}

		/// <summary>
		/// type is copied only when non-empty, so an empty value leaves iE uncalled; _cn, _ci,
		/// interval, _annotationXML and _csymbol treat their attributes the same way.
		/// </summary>
		private ContentElement tendsto(XmlTreeNode node, ContentElement parent)
		{
			TendsToElement mNextObj = new TendsToElement(document);
			if(node.JX("type").Length > 0)
			{
				mNextObj.iE(node.JX("type"));
			}
			return mNextObj;
		}

		/// <summary>
		/// node and parent are not consulted here; the children of inverse are attached later by
		/// descend in buildNode. The other factories without attributes work the same way.
		/// </summary>
		private ContentElement inverse(XmlTreeNode node, ContentElement parent)
		{
			InverseElement mNextObj = new InverseElement(document);
			return mNextObj;
		}

		private ContentElement lambda(XmlTreeNode node, ContentElement parent)
		{
			LambdaElement mNextObj = new LambdaElement(document);
			return mNextObj;
		}

		private ContentElement interval(XmlTreeNode node, ContentElement parent)
		{
			IntervalElement mNextObj = new IntervalElement(document);
			if(node.JX("closure").Length > 0)
			{
				mNextObj.nF(node.JX("closure"));
			}
			return mNextObj;
		}

		private ContentElement _bvar(XmlTreeNode node, ContentElement parent)
		{
			BoundVariableElement mNextObj = new BoundVariableElement(document);
			return mNextObj;
		}

		private ContentElement _cbytes(XmlTreeNode node, ContentElement parent)
		{
			CBytesElement mNextObj = new CBytesElement(document);
			return mNextObj;
		}

		private ContentElement _cerror(XmlTreeNode node, ContentElement parent)
		{
			CErrorElement mNextObj = new CErrorElement(document);
			return mNextObj;
		}

		private ContentElement _annotationXML(XmlTreeNode node, ContentElement parent)
		{
			AnnotationXmlElement mNextObj = new AnnotationXmlElement(document);
			if(node.JX("encoding").Length > 0)
			{
				mNextObj.pE(node.JX("encoding"));
			}
			return mNextObj;
		}

		private ContentElement _semantics(XmlTreeNode node, ContentElement parent)
		{
			SemanticsElement mNextObj = new SemanticsElement(document);
			return mNextObj;
		}

		private ContentElement _apply(XmlTreeNode node, ContentElement parent)
		{
			ApplyElement mNextObj = new ApplyElement(document);
			return mNextObj;
		}

		/// <summary>
		/// The cd attribute, such as arith1error on the csymbol that shareCall writes into a
		/// cerror, is passed to yF when non-empty.
		/// </summary>
		private ContentElement _csymbol(XmlTreeNode node, ContentElement parent)
		{
			CSymbolElement mNextObj = new CSymbolElement(document);
			if(node.JX("cd").Length > 0)
			{
				mNextObj.yF(node.JX("cd"));
			}
			return mNextObj;
		}

		private ContentElement _sep(XmlTreeNode node, ContentElement parent)
		{
			SeparatorElement mNextObj = new SeparatorElement(document);
			return mNextObj;
		}

		/// <summary>
		/// Always returns null, so descend never adds text as a child; non-empty text reaches the
		/// tree only through AddLabel on the parent element. Empty text leaves the parent
		/// untouched, while non-empty text needs a non-null parent.
		/// </summary>
		private ContentElement appendText(XmlTreeNode n, ContentElement po)
		{ // display copy of text node
			string mText = getData(n);
			if(mText == null)
			{
				return null;
			}
			po.AddLabel(mText);
			return null;
		}

		/// <summary>
		/// Returns the node's text after WJ.eL and CharacterEntities.iu, or null when nothing is
		/// left, so that appendText can skip it.
		/// </summary>
		private string getData(XmlTreeNode n)
		{
			string mText = n.GetText();
			mText = WJ.eL(mText);
			// A no-break space stays encoded through the clean-up, so a space kept at the edge of
			// a text is not trimmed away.
			mText = CharacterEntities.iu(mText, ",&nbsp;,");
			// Both a null and an empty result come back as null.
			if(mText == null || mText.Length == 0)
			{
				return null;
			}
			return mText;
		}

		/// <summary>
		/// Records the already lower-cased, prefix-free tag and copies every attribute name and
		/// value through Cv; the leaf's text and child nodes are added afterwards by descend.
		/// </summary>
		private ContentElement mmlTerminal(XmlTreeNode n, ContentElement po, string mTag)
		{ // display copy of __mml leaf__ nodes
			PresentationLeafElement mNextObj = new PresentationLeafElement(document);
			mNextObj.kE(mTag);
			// Attribute values are copied as the node returns them, without lower-casing.
			foreach(string attr in n.GetAttributeNames())
			{
				string val = n.JX(attr);
				mNextObj.Cv(attr, val);
			}
			return mNextObj;
		}

		/// <summary>
		/// type and base are each copied only when non-empty, so a cn with just a base still gets
		/// tE without iE.
		/// </summary>
		private ContentElement _cn(XmlTreeNode n, ContentElement po)
		{ // put out type, if __any__
			ContentNumberElement mNextObj = new ContentNumberElement(document);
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

		private ContentElement _cs(XmlTreeNode n, ContentElement po)
		{
			ContentStringElement mNextObj = new ContentStringElement(document);
			return mNextObj;
		}

		private ContentElement _ci(XmlTreeNode n, ContentElement po)
		{ // put out type, if __any__
			ContentIdentifierElement mNextObj = new ContentIdentifierElement(document);
			if(n.JX("type").Length > 0)
			{
				mNextObj.iE(n.JX("type"));
			}
			return mNextObj;
		}

		/// <summary>
		/// Builds the children in document order with po as their parent and adds each non-null
		/// result in that order; null results are text nodes whose text buildNode has already
		/// passed to po as a label.
		/// </summary>
		private void descend(XmlTreeNode n, ContentElement po)
		{
			for(int x = 0; x < n.GetChildren().Length; x++)
			{
				ContentElement newObj = buildNode(n.GetChildren()[x], po);
				if(newObj != null)
				{
					po.AddChild(newObj);
				}
			}
		}
	}
}
