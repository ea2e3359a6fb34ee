/*
 * Reads and writes one slide's question metadata, which is stored as a `<POWERCLICK>` XML block in
 * that slide's PowerPoint notes page. The two-argument constructor first fills `questionItem` with
 * defaults. It then calls `LoadSlideNotesPage`, which passes the notes page to `ParseNotesPage`.
 * That method joins the text of every text-bearing shape, cuts out the tagged block and overwrites
 * the defaults with the child elements it finds. Any rejected or failed parse clears
 * `bIsNotesXMLLegal`. `WriteToNotespage` turns `questionItem` back into XML and replaces the text
 * of the notes page's second placeholder. It reads `questionItem` and `presentation`, which only
 * the two-argument constructor sets.
 */
using System;
using System.Xml;

class PptMetaOperation : System.IDisposable
{
	/// <summary>
	/// Lets `Dispose(bool)` do its work only once, however many times it is called.
	/// </summary>
	private bool bDisposed = false;
	
	// 处理单个Slide中的问题结构
	public TorroLin.Generic.DataType.QuestionItem questionItem = null;

	// 处理小组问题结构
	private TorroLin.Generic.DataType.QuestionGroupItem groupQuestion = null;

	/// <summary>
	/// Only the parameterless constructor creates the group item, so this returns null on instances
	/// built for a single slide.
	/// </summary>
	public TorroLin.Generic.DataType.QuestionGroupItem QuestionGroup
	{
		get 
		{
			return groupQuestion;
		}
	}

	// 处理演示文生
	private Microsoft.Office.Interop.PowerPoint.Presentation presentation = null;

	/// <summary>
	/// Starts true and is only ever set to false, so once any parse on this instance fails it stays
	/// false.
	/// </summary>
	public bool bIsNotesXMLLegal = true;		// 用于判断某页幻灯片的备注页是否包含有合法的XML文件

	// 当前的备注页Range
	private Microsoft.Office.Interop.PowerPoint.SlideRange CurNotesPage;

	// 无参构造函数用于形成IRF交互元数据.
	public PptMetaOperation()
	{
		// `questionItem` and `presentation` stay null here, so the parsing and writing methods
		// cannot be used on this instance.
		groupQuestion = new TorroLin.Generic.DataType.QuestionGroupItem();
	}

	// 有参构造函数用于在学生管理的时候形成此Slide的元数据
	// 每一个实例完成一页Slide的元数据操作
	public PptMetaOperation(Microsoft.Office.Interop.PowerPoint.Presentation TargetPresentation, int i)
	{
		//初始化为缺省数据,要不出现NULL.
		questionItem = new TorroLin.Generic.DataType.QuestionItem();

		// These defaults survive for any element the notes omit, and also when parsing stops part
		// way. For example, if OPTION is read and ANSWER is missing, only QuestionOrder changes.
		questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Quiz;

		questionItem.Point = 0;

		questionItem.CorrectStringAnswer = "";

		questionItem.QuestionOrder = 1;

		questionItem.QuestionDurationTime = System.TimeSpan.FromSeconds(60);

		questionItem.DifficultyLevel = 3;

		questionItem.QuestionAnswerType = TorroLin.Generic.DataType.EQuestionAnswerType.SingleAnswer;

		// The three knowledge-point strings are left unset here; `ParseNotesPage` fills them only
		// when SUBJECT, BLOCK or STANDARD are present.
		questionItem.QuestionKnowledgePoint = new TorroLin.Generic.DataType.KnowledgePointStruct();

		// 加载指定页的备注页
		LoadSlideNotesPage(TargetPresentation, i);

		//保存当前操作的演示文稿实例.用于以后加载备注页时候使用.
		presentation = TargetPresentation;
	}

	//在释放托管资源的时候拒绝执行此析构函数
	~PptMetaOperation()
	{
		Dispose(true);
	}

	// 释放托管资源的处理过程
	public void Dispose()
	{
		// `SuppressFinalize` follows the disposal so the finalizer does not run it again.
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}

	// 执行释放资源的具体操作过程
	protected virtual void Dispose(bool IsDisposing)
	{
		// The body releases nothing; it only records that disposal has happened.
		if (bDisposed == true)
			return;

		if (IsDisposing == true)
		{
			// Free other managed resource
		}
		//Free unmanaged resources
		bDisposed = true;
	}


	// 加载指定序号的备注页
	public void LoadSlideNotesPage(Microsoft.Office.Interop.PowerPoint.Presentation TargetPresentation, int i)
	{
		// 加载当前备注页
		CurNotesPage = TargetPresentation.Slides[i].NotesPage;

		// 解析此备注页,获取其中的XML数据
		ParseNotesPage(TargetPresentation.Slides[i].NotesPage);
	}

	// 解析指定备注页中的XML数据
	public void ParseNotesPage(Microsoft.Office.Interop.PowerPoint.SlideRange notesPage)
	{
		// Clearing `XmlResolver` stops `LoadXml` from resolving external DTDs or entities named in
		// the notes text.
		System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
		xmldoc.XmlResolver = null;
		System.Xml.XmlElement xmlRoot = null;
		System.Xml.XmlNode xmlNode = null;

		// Both strings start null. `+=` on a null string yields just the appended text. If no
		// shape has text, `text` stays null, `IndexOf` throws, and the outer catch marks the notes
		// as illegal.
		string text = null;
		string powerclickXml = null;
		
		try
		{
			// PowerPoint shape collections are 1-based, so the loop runs from 1 to Count
			// inclusive.
			for (int j = 1; j <= notesPage.Shapes.Count; j++)
			{
				// 形状是一个字符串,存储在.Text中
				if (notesPage.Shapes[j].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
				{
					if (notesPage.Shapes[j].TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
					{
						// 用Text记录字符串
						text += notesPage.Shapes[j].TextFrame.TextRange.Text;
						// An upper-cased copy of the same concatenation, searched only when the
						// exact-case tags are not found in order.
						powerclickXml += notesPage.Shapes[j].TextFrame.TextRange.Text.ToUpper();
					}
				}
			}

			// 在解析之前需要进行XML合法性检查.

			int startIndex = text.IndexOf("<POWERCLICK>");
			// `IndexOf` here is case-sensitive and finds only the first occurrence of each tag.
			int stopIndex = text.IndexOf("</POWERCLICK>");

			// If both tags are missing, both indices are -1 and the case-insensitive branch runs.
			// If only the start tag is missing, `Substring(-1, …)` throws and the outer catch
			// handles it.
			if(stopIndex > startIndex)
			{
				// 13 is the length of `</POWERCLICK>`, so the cut includes the closing tag. With
				// the start tag at 5 and the closing tag at 40, the length is 48, covering
				// characters 5 to 52.
				text = text.Substring(startIndex, (stopIndex-startIndex+13));

				// The bare `<POWERCLICK></POWERCLICK>` pair is 25 characters, so this requires at
				// least some content between the tags.
				if(text.Length>30)
				{
					try
					{
						// 解析所得的XML元数据
						xmldoc.LoadXml(text);
						// The relative `SelectSingleNode` names select direct children of the
						// root, and element names must match case exactly. An element with no
						// content makes `Item(0)` null and throws. Non-numeric text makes
						// `Convert.ToInt32` throw `FormatException`. Neither is an `XmlException`,
						// so both reach the outer catch.
						xmlRoot = xmldoc.DocumentElement; // xmlnode
						xmlNode = xmlRoot.SelectSingleNode("OPTION");
						if (xmlNode != null)
						{
							questionItem.QuestionOrder = Convert.ToInt32(xmlNode.ChildNodes.Item(0).InnerText);
						}
						else
						{
							//缺少必要的信息:例如题序.
							//XML信息不合法!
							bIsNotesXMLLegal = false;
							return;
						}

						xmlNode = xmlRoot.SelectSingleNode("ANSWER");
						if (xmlNode != null)
						{
							string tempStr = xmlNode.ChildNodes.Item(0).InnerText;
							// "NOANSWER" and "0" both leave the answer empty; `WriteToNotespage`
							// writes "0" for an empty answer, so this round-trips.
							if (tempStr != "NOANSWER" && tempStr != "0")
							{
								questionItem.CorrectStringAnswer = xmlNode.ChildNodes.Item(0).InnerText;
							}
						}
						else
						{
							//XML信息不合法!
							bIsNotesXMLLegal = false;
							return;
						}

						xmlNode = xmlRoot.SelectSingleNode("ANSTYPE");
						if (xmlNode != null)
						{
							string answerType = xmlNode.ChildNodes.Item(0).InnerText;
							// An unrecognised ANSTYPE value leaves the default SingleAnswer in
							// place.
							if (answerType == "NOANSWER")
								questionItem.QuestionAnswerType = TorroLin.Generic.DataType.EQuestionAnswerType.NoAnswer;
							else if (answerType == "SINGLEANSWER")
								questionItem.QuestionAnswerType = TorroLin.Generic.DataType.EQuestionAnswerType.SingleAnswer;
							else if (answerType == "MULTINOANSWER")
								questionItem.QuestionAnswerType = TorroLin.Generic.DataType.EQuestionAnswerType.MultiAnswerNoCorrect;
							else if (answerType == "MULTIANSWER")
								questionItem.QuestionAnswerType = TorroLin.Generic.DataType.EQuestionAnswerType.MultiAnswer;
						}
						else
						{
							questionItem.QuestionAnswerType = TorroLin.Generic.DataType.EQuestionAnswerType.SingleAnswer;
						}

						xmlNode = xmlRoot.SelectSingleNode("POINT");
						if (xmlNode != null)
						{
							// NOPOINT keeps the current Point, which is 0 from the constructor.
							if (xmlNode.ChildNodes.Item(0).InnerText  == "NOPOINT")
							{
								// 不需要赋值了.
							}
							else
							{
								questionItem.Point = Convert.ToInt32(xmlNode.ChildNodes.Item(0).InnerText);
							}
						}
						else
						{
							//XML信息不合法!
							bIsNotesXMLLegal = false;
							return;
						}

						xmlNode = xmlRoot.SelectSingleNode("TIME");
						if (xmlNode != null)
						{
							// TIME must be whole seconds as integer text; "60" gives a 60-second
							// duration.
							questionItem.QuestionDurationTime = System.TimeSpan.FromSeconds(Convert.ToInt32(xmlNode.ChildNodes.Item(0).InnerText));
						}
						else
						{
							questionItem.QuestionDurationTime = System.TimeSpan.FromSeconds(60);
						}

						xmlNode = xmlRoot.SelectSingleNode("DIFFICULTY");
						if (xmlNode != null)
						{
							questionItem.DifficultyLevel = Convert.ToInt32(xmlNode.ChildNodes.Item(0).InnerText);
						}
						else
						{
							questionItem.DifficultyLevel = 3;
						}

						xmlNode = xmlRoot.SelectSingleNode("QUESTYPE");
						if (xmlNode != null)
						{
							// An unlisted value leaves the type unchanged. "POWERCLICK" is read as
							// Quiz.
							switch (xmlNode.ChildNodes.Item(0).InnerText)
							{
								case "PRESENTATION":
									questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Presentation;
									break;

								case "COMPETITION":
									questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Competition;
									break;

								case "BUZZIN":
									questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Buzzin;
									break;

								case "PROMPTQA":
									questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.PromptQA;
									break;

								case "PICKOUT":
									questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Pickout;
									break;

								case "PEERINSTRUCTION":
									questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.PeerInstruction;
									break;

								case "ANONYMOUS":
									questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Anonymous;
									break;

								case "QUIZ":
									questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Quiz;
									break;

								case "POWERCLICK":
									questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Quiz;
									break;
							}
						}
						else
						{
							questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Quiz;
						}

						// 新加知识点信息:第1、2、3级知识点
						xmlNode = xmlRoot.SelectSingleNode("SUBJECT");
						if (xmlNode != null)
						{
							// Unlike the fields above, the knowledge points take the element's
							// full InnerText rather than its first child node.
							questionItem.QuestionKnowledgePoint.UserDefinedGrp = xmlNode.InnerText;  // 第一级知识点
						}

						xmlNode = xmlRoot.SelectSingleNode("BLOCK");
						if (xmlNode != null)
						{
							questionItem.QuestionKnowledgePoint.UserDefinedKnowledgeBlock = xmlNode.InnerText;	// 第二级知识点
						}

						xmlNode = xmlRoot.SelectSingleNode("STANDARD");
						if (xmlNode != null)
						{
							questionItem.QuestionKnowledgePoint.UserDefinedKnowledge = xmlNode.InnerText;		// 第三级知识点
						}
					}
					catch (System.Xml.XmlException er)
					{
						//XML信息不合法!
						bIsNotesXMLLegal = false;
					}
				}
				else
				{
					//XML信息不合法!
					bIsNotesXMLLegal = false;
					return;
				}
			}
			else // XML的元素出现了大小写错误
			{
				// 进行大小写兼容性检查
				startIndex = powerclickXml.IndexOf("<POWERCLICK>");
				stopIndex = powerclickXml.IndexOf("</POWERCLICK>");

				if(stopIndex > startIndex)
				{
					powerclickXml = powerclickXml.Substring(startIndex, (stopIndex-startIndex+13));

					if(powerclickXml.Length>30)
					{
						try
						{
							// 解析所得的XML元数据
							xmldoc.LoadXml(powerclickXml);
							xmlRoot = xmldoc.DocumentElement; // xmlnode
							xmlNode = xmlRoot.SelectSingleNode("OPTION");
							if (xmlNode != null)
							{
								questionItem.QuestionOrder = Convert.ToInt32(xmlNode.ChildNodes.Item(0).InnerText);
							}
							else
							{
								//缺少必要的信息:例如题序.
								//XML信息不合法!
								bIsNotesXMLLegal = false;
								return;
							}

							xmlNode = xmlRoot.SelectSingleNode("ANSWER");
							if (xmlNode != null)
							{
								string tempStr = xmlNode.ChildNodes.Item(0).InnerText;
								if (tempStr != "NOANSWER" && tempStr != "0")
								{
									questionItem.CorrectStringAnswer = xmlNode.ChildNodes.Item(0).InnerText;
								}
							}
							else
							{
								//XML信息不合法!
								bIsNotesXMLLegal = false;
								return;
							}


							// This branch handles POINT differently from the exact-case branch: a
							// missing POINT gives 10 rather than failing, and NOPOINT sets 0
							// explicitly. ANSTYPE is not read here, so the answer type keeps its
							// default.
							xmlNode = xmlRoot.SelectSingleNode("POINT");
							if (xmlNode != null)
							{
								if (xmlNode.ChildNodes.Item(0).InnerText  == "NOPOINT")
								{
									questionItem.Point = 0;
								}
								else
								{
									questionItem.Point = Convert.ToInt32(xmlNode.ChildNodes.Item(0).InnerText);
								}
							}
							else
							{
								questionItem.Point = 10;
							}

							// TIME and DIFFICULTY, when missing, keep their current values instead
							// of being reset.
							xmlNode = xmlRoot.SelectSingleNode("TIME");
							if (xmlNode != null)
							{
								questionItem.QuestionDurationTime = System.TimeSpan.FromSeconds(Convert.ToInt32(xmlNode.ChildNodes.Item(0).InnerText));
							}

							xmlNode = xmlRoot.SelectSingleNode("DIFFICULTY");
							if (xmlNode != null)
							{
								questionItem.DifficultyLevel = Convert.ToInt32(xmlNode.ChildNodes.Item(0).InnerText);
							}

							xmlNode = xmlRoot.SelectSingleNode("QUESTYPE");
							if (xmlNode != null)
							{
								switch (xmlNode.ChildNodes.Item(0).InnerText)
								{
									case "PRESENTATION":
										questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Presentation;
										break;

									case "COMPETITION":
										questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Competition;
										break;

									case "BUZZIN":
										questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Buzzin;
										break;

									case "PROMPTQA":
										questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.PromptQA;
										break;

									case "PICKOUT":
										questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Pickout;
										break;

									case "PEERINSTRUCTION":
										questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.PeerInstruction;
										break;

									case "ANONYMOUS":
										questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Anonymous;
										break;

									case "QUIZ":
										questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Quiz;
										break;

									case "POWERCLICK":
										questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Quiz;
										break;
								}
							}
							else
							{
								questionItem.ContentQuestionType = TorroLin.Generic.DataType.EContentQuestionType.Quiz;
							}

							// 新加知识点信息:第1、2、3级知识点
							xmlNode = xmlRoot.SelectSingleNode("SUBJECT");
							if (xmlNode != null)
							{
								questionItem.QuestionKnowledgePoint.UserDefinedGrp = xmlNode.InnerText;  // 第一级知识点
							}

							xmlNode = xmlRoot.SelectSingleNode("BLOCK");
							if (xmlNode != null)
							{
								questionItem.QuestionKnowledgePoint.UserDefinedKnowledgeBlock = xmlNode.InnerText;	// 第二级知识点
							}

							xmlNode = xmlRoot.SelectSingleNode("STANDARD");
							if (xmlNode != null)
							{
								questionItem.QuestionKnowledgePoint.UserDefinedKnowledge = xmlNode.InnerText;		// 第三级知识点
							}
						}
						catch (System.Xml.XmlException er)
						{
							//XML信息不合法!
							bIsNotesXMLLegal = false;
						}
					}
					else
					{
						//XML信息不合法!
						bIsNotesXMLLegal = false;
						return;
					}
				}
				else
				{
					// 任何大小写都没有PowerClick元素:XML信息不合法!
					bIsNotesXMLLegal = false;
				}
			}
		}
		catch(System.Exception er)
		{
			// Turns every other failure into an illegal-notes result. This covers null text, bad
			// indices, empty elements, non-numeric values and COM errors.
			bIsNotesXMLLegal = false;
		}			
	}
	
	// 在指定的第i+1页备注页中写入元数据
	public void WriteToNotespage(int i)
	{
		// `i` indexes `Slides` the same way as in `LoadSlideNotesPage`.
		System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

		System.Xml.XmlElement rootElement = xmlDoc.CreateElement("POWERCLICK");
		xmlDoc.AppendChild(rootElement);

		// 写题型
		System.Xml.XmlElement typeElement = xmlDoc.CreateElement("QUESTYPE");

		// A type outside these eight cases leaves QUESTYPE without text. Reading that element back
		// then throws, so the notes are marked illegal.
		switch(questionItem.ContentQuestionType)
		{
			case TorroLin.Generic.DataType.EContentQuestionType.Presentation:
				typeElement.InnerText = "PRESENTATION";
				break;

			case TorroLin.Generic.DataType.EContentQuestionType.Competition:
				typeElement.InnerText = "COMPETITION";
				break;

			case TorroLin.Generic.DataType.EContentQuestionType.Buzzin:
				typeElement.InnerText = "BUZZIN";
				break;

			case TorroLin.Generic.DataType.EContentQuestionType.PromptQA:
				typeElement.InnerText = "PROMPTQA";
				break;

			case TorroLin.Generic.DataType.EContentQuestionType.Pickout:
				typeElement.InnerText = "PICKOUT";
				break;

			case TorroLin.Generic.DataType.EContentQuestionType.PeerInstruction:
				typeElement.InnerText = "PEERINSTRUCTION";
				break;

			case TorroLin.Generic.DataType.EContentQuestionType.Anonymous:
				typeElement.InnerText = "ANONYMOUS";
				break;

			case TorroLin.Generic.DataType.EContentQuestionType.Quiz:
				typeElement.InnerText = "QUIZ";
				break;
		}

		rootElement.AppendChild(typeElement);

		// 写题目类型
		System.Xml.XmlElement anstypeElement = xmlDoc.CreateElement("ANSTYPE");
		// The ANSTYPE code depends on both the answer type and whether an answer is set; for
		// example, MultiAnswer with "AC" gives MULTIANSWER. NoAnswer and MultiAnswerNoCorrect
		// match no branch, so the element is written without text.
		if (questionItem.QuestionAnswerType == TorroLin.Generic.DataType.EQuestionAnswerType.SingleAnswer
			&& questionItem.CorrectStringAnswer == "")
			anstypeElement.InnerText = "NOANSWER";
		else if (questionItem.QuestionAnswerType == TorroLin.Generic.DataType.EQuestionAnswerType.SingleAnswer
			&& questionItem.CorrectStringAnswer != "")
			anstypeElement.InnerText = "SINGLEANSWER";
		else if (questionItem.QuestionAnswerType == TorroLin.Generic.DataType.EQuestionAnswerType.MultiAnswer
			&& questionItem.CorrectStringAnswer == "")
			anstypeElement.InnerText = "MULTINOANSWER";
		else if (questionItem.QuestionAnswerType == TorroLin.Generic.DataType.EQuestionAnswerType.MultiAnswer
			&& questionItem.CorrectStringAnswer != "")
			anstypeElement.InnerText = "MULTIANSWER";

		rootElement.AppendChild(anstypeElement);


		// 写时间
		System.Xml.XmlElement timeElement = xmlDoc.CreateElement("TIME");
		// `TotalSeconds` is a double; a 60-second duration is written as "60", which the integer
		// parse accepts.
		timeElement.InnerText = questionItem.QuestionDurationTime.TotalSeconds.ToString();
		rootElement.AppendChild(timeElement);

		// 写难度
		System.Xml.XmlElement diffElement = xmlDoc.CreateElement("DIFFICULTY");
		diffElement.InnerText = Convert.ToString(questionItem.DifficultyLevel);
		rootElement.AppendChild(diffElement);

		// 写题序
		System.Xml.XmlElement orderElement = xmlDoc.CreateElement("OPTION");
		// Element order does not matter to the reader, which looks each element up by name.
		orderElement.InnerText = Convert.ToString(questionItem.QuestionOrder);
		rootElement.AppendChild(orderElement);

		// 写分数
		System.Xml.XmlElement scoreElement = xmlDoc.CreateElement("POINT");
		scoreElement.InnerText = Convert.ToString(questionItem.Point);
		rootElement.AppendChild(scoreElement);

		// 写答案
		System.Xml.XmlElement answerElement = xmlDoc.CreateElement("ANSWER");
		// "0" stands for an empty answer, and the parser maps it back to "".
		if (questionItem.CorrectStringAnswer != "")
			answerElement.InnerText = questionItem.CorrectStringAnswer;
		else
			answerElement.InnerText = "0";
		
		rootElement.AppendChild(answerElement);

		// 写知识点
		if (questionItem.QuestionKnowledgePoint.UserDefinedGrp != null)
		{
			System.Xml.XmlElement subjectElement = xmlDoc.CreateElement("SUBJECT");
			subjectElement.InnerText = questionItem.QuestionKnowledgePoint.UserDefinedGrp;
			rootElement.AppendChild(subjectElement);
		}

		if (questionItem.QuestionKnowledgePoint.UserDefinedKnowledgeBlock != null)
		{
			System.Xml.XmlElement blockElement = xmlDoc.CreateElement("BLOCK");
			blockElement.InnerText = questionItem.QuestionKnowledgePoint.UserDefinedKnowledgeBlock;
			rootElement.AppendChild(blockElement);
		}

		if (questionItem.QuestionKnowledgePoint.UserDefinedKnowledge != null)
		{
			System.Xml.XmlElement standardElement = xmlDoc.CreateElement("STANDARD");
			standardElement.InnerText = questionItem.QuestionKnowledgePoint.UserDefinedKnowledge;
			rootElement.AppendChild(standardElement);
		}

		// 重新加载每一页的备注页
		CurNotesPage = presentation.Slides[i].NotesPage;

		// 将组装好的XML写入备注页的第二个文本框
		presentation.Slides[i].NotesPage.Shapes.Placeholders[2].TextFrame.TextRange.Text = xmlDoc.InnerXml;
	}
}
