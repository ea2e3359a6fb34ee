/*
 * These tests drive the add-in's ribbon through AddInHost, whose slides carry the given notes
 * strings in order. They check both directions of one contract: a POWERCLICK block in a slide's
 * notes sets the ribbon, and ribbon edits are written back to that slide's notes as such a block.
 * State() sums up the drop-downs as indices, then the ticked and enabled answer boxes by number,
 * then the subject, block and standard texts. The expected strings show the mapping: OPTION 5 is
 * Options=4 and DIFFICULTY 4 is Difficulty=3 (value minus one), POINT stays as it is, and TIME 90
 * is Time=2 (seconds / 30 − 1).
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Microsoft.Office.Tools.Ribbon;
using PowerClickPpt2007;
using Xunit;

public class AddInTests
{
    /// <summary>
    /// Every field is set, with two answers ticked out of five options; COMPETITION is the third
    /// question type, so it reads back as QuestionType=2.
    /// </summary>
    private const string Block = "<POWERCLICK><QUESTYPE>COMPETITION</QUESTYPE><ANSTYPE>MULTIANSWER</ANSTYPE><TIME>90</TIME>"
        + "<DIFFICULTY>4</DIFFICULTY><OPTION>5</OPTION><POINT>7</POINT><ANSWER>2,4</ANSWER>"
        + "<SUBJECT>Math</SUBJECT><BLOCK>Algebra</BLOCK><STANDARD>Equations</STANDARD></POWERCLICK>";

    /// <summary>
    /// This is what State() starts with when no block is read: the first item everywhere except
    /// Time=1 (60 seconds) and Difficulty=2, and no answer box ticked.
    /// </summary>
    private const string Defaults = "QuestionType=0 Options=0 AnswerType=0 Point=0 Time=1 Difficulty=2 ticked=";

    [Fact]
    public void OpeningShowsTheSettingsOfTheSlidesBlock()
    {
        // The block follows other note text after a carriage return, PowerPoint's paragraph break,
        // so it need not start the notes.
        AddInHost host = new AddInHost("Intro\r" + Block);
        Assert.Equal("QuestionType=2 Options=4 AnswerType=1 Point=7 Time=2 Difficulty=3 ticked=24 enabled=12345 Math Algebra Equations", host.State());
    }

    [Fact]
    public void BlockInOtherLetterCaseIsRead()
    {
        AddInHost host = new AddInHost("<PowerClick><Option>3</Option><Answer>2</Answer><Point>5</Point><Time>120</Time>"
            + "<QuesType>Buzzin</QuesType><Subject>Math</Subject></PowerClick>");
        // Tags in mixed case are accepted, yet the values then come back in capitals (Math shows
        // as MATH); the missing ANSTYPE, DIFFICULTY, BLOCK and STANDARD take their defaults,
        // leaving two empty texts at the end.
        Assert.Equal("QuestionType=3 Options=2 AnswerType=0 Point=5 Time=3 Difficulty=2 ticked=2 enabled=123 MATH  ", host.State());
    }

    [Theory]
    [InlineData("Plain notes")]
    [InlineData("")]
    [InlineData("<POWERCLICK>1</POWERCLICK>")]
    [InlineData("<POWERCLICK><OPTION>3</OPTION><POINT>2</POINT></POWERCLICK>")]
    [InlineData("<POWERCLICK><OPTION>3</OPTION><ANSWER>1</POWERCLICK>")]
    [InlineData("<powerclick><option>3</option><point>2</point></powerclick>")]
    public void NotesWithoutALegalBlockShowTheDefaults(string notes)
    {
        // Slide 1 holds a full block and the test moves to slide 2, so this also proves the
        // controls are reset rather than left with slide 1's values. A block without ANSWER, or
        // with ANSWER unclosed, counts as no block.
        AddInHost host = new AddInHost(Block, notes);
        host.App.GoToSlide(2);
        Assert.StartsWith(Defaults + " enabled= ", host.State());
        // An edit box with no text may hold null, so null counts as empty here.
        Assert.Equal("", host.Control<RibbonEditBox>("lblSubject").Text ?? "");
    }

    [Theory]
    [InlineData(new[] { "chk3" }, "SINGLEANSWER", "3", "AnswerType=0")]
    [InlineData(new[] { "chk1", "chk4" }, "MULTIANSWER", "1,4", "AnswerType=1")]
    public void RibbonEditsAreWrittenToTheNotesAndReadBack(string[] ticks, string answerType, string answer, string shown)
    {
        AddInHost host = new AddInHost("", "");
        // Index 3 means four options, written as OPTION 4; then point index 5 writes POINT 5, time
        // index 4 writes 150 seconds, difficulty index 0 writes 1 and question type 4 writes
        // ANONYMOUS.
        host.Select("cboOptions", 3);
        host.Click(ticks);
        host.Select("cboPoint", 5);
        host.Select("cboTime", 4);
        host.Select("cboDifficulty", 0);
        host.Select("cboQuestionType", 4);
        host.Type("lblSubject", "Science");
        host.Type("lblBlock", "Physics");
        host.Type("lblStandard", "Force");

        // One ticked box keeps a single answer (SINGLEANSWER), while two switch the answer type to
        // multiple (AnswerType=1); answers are written comma-separated but shown as ticked digits,
        // so 1,4 reads back as ticked=14.
        Assert.Equal("<POWERCLICK><QUESTYPE>ANONYMOUS</QUESTYPE><ANSTYPE>" + answerType + "</ANSTYPE><TIME>150</TIME>"
            + "<DIFFICULTY>1</DIFFICULTY><OPTION>4</OPTION><POINT>5</POINT><ANSWER>" + answer + "</ANSWER>"
            + "<SUBJECT>Science</SUBJECT><BLOCK>Physics</BLOCK><STANDARD>Force</STANDARD></POWERCLICK>", host.Notes(1));
        // Edits go only to the active slide's notes.
        Assert.Equal("", host.Notes(2));
        string state = host.State();
        host.Revisit(1, 2);
        // After Revisit the ribbon must show the same state, so what was written reads back
        // unchanged.
        Assert.Equal(state, host.State());
        Assert.Equal("QuestionType=4 Options=3 " + shown + " Point=5 Time=4 Difficulty=0 ticked=" + answer.Replace(",", "")
            + " enabled=1234 Science Physics Force", state);
    }

    [Fact]
    public void FewerOptionsClearTheAnswersInTheNotes()
    {
        AddInHost host = new AddInHost("", "");
        host.Select("cboOptions", 4);
        host.Click("chk2", "chk4");
        // Cutting to two options clears every answer, even chk2, which would still fit, and resets
        // the points to 0.
        host.Select("cboOptions", 1);
        Assert.Contains("<OPTION>2</OPTION><POINT>0</POINT><ANSWER>0</ANSWER>", host.Notes(1));
        host.Revisit(1, 2);
        Assert.Contains("ticked= enabled=12 ", host.State());
    }

    [Fact]
    public void OneOptionFallsBackToSingleChoiceInTheNotes()
    {
        AddInHost host = new AddInHost("", "");
        host.Select("cboOptions", 4);
        host.Click("chk1", "chk3");
        // Dropping to one option with two answers ticked writes NOANSWER, the single-answer type
        // with no answer, which reads back as AnswerType=0.
        host.Select("cboOptions", 0);
        Assert.Contains("<ANSTYPE>NOANSWER</ANSTYPE>", host.Notes(1));
        host.Revisit(1, 2);
        Assert.StartsWith("QuestionType=0 Options=0 AnswerType=0 ", host.State());
    }

    [Fact]
    public void MultipleAnswersRaiseOneOptionToTwoInTheNotes()
    {
        AddInHost host = new AddInHost("", "");
        host.Select("cboOptions", 0);
        host.Click("chk1");
        // Multiple answers need at least two options, so choosing them with one option raises
        // OPTION to 2, clears the tick and writes MULTINOANSWER.
        host.Select("cboAnswerType", 1);
        Assert.Contains("<ANSTYPE>MULTINOANSWER</ANSTYPE>", host.Notes(1));
        Assert.Contains("<OPTION>2</OPTION><POINT>0</POINT><ANSWER>0</ANSWER>", host.Notes(1));
        host.Revisit(1, 2);
        Assert.StartsWith("QuestionType=0 Options=1 AnswerType=1 Point=0 Time=1 Difficulty=2 ticked= enabled=12 ", host.State());
    }

    [Fact]
    public void NoAnswerLeftResetsThePointsAndSingleChoiceDropsTheAnswers()
    {
        AddInHost host = new AddInHost("", "");
        host.Select("cboOptions", 2);
        host.Click("chk2");
        host.Select("cboPoint", 6);
        // Unticking the only answer resets both the notes and the cboPoint drop-down to point 0.
        host.Click("chk2");
        Assert.Contains("<POINT>0</POINT><ANSWER>0</ANSWER>", host.Notes(1));
        Assert.Equal(0, host.Control<RibbonDropDown>("cboPoint").SelectedItemIndex);

        host.Click("chk1", "chk3");
        // The two ticks made the answer type multiple; switching back to single drops both answers
        // instead of keeping one.
        host.Select("cboAnswerType", 0);
        Assert.Contains("<ANSTYPE>NOANSWER</ANSTYPE>", host.Notes(1));
        Assert.Contains("ticked= ", host.State());
    }

    [Fact]
    public void LabelsComeFromTheStringFile()
    {
        AddInHost host = new AddInHost("");
        XmlDocument strings = new XmlDocument();
        // The string table is loaded from beside the add-in's assembly; CodeBase is a URI, hence
        // the conversion to a local path.
        strings.Load(Path.Combine(Path.GetDirectoryName(new Uri(typeof(ThisAddIn).Assembly.CodeBase).LocalPath), "PPTAddInString07.xml"));
        Func<string, string> text = path => strings.SelectSingleNode("PPTADDIN_STRINGTABLE/" + path).InnerText;
        const string basic = "POWERCLICK/BASIC/";

        // The drop-down items must follow the table in this order, since their indices are the
        // values State() shows.
        Assert.Equal(new[] { "QUIZ", "PRESENTATION", "COMPETITION", "BUZZIN", "ANONYMOUS" }.Select(t => text(basic + "QUESTYPE/" + t)),
            host.Control<RibbonDropDown>("cboQuestionType").Items.Select(i => i.Label));
        Assert.Equal(new[] { text(basic + "ANSTYPE/SINGLE"), text(basic + "ANSTYPE/MULTIPLE") },
            host.Control<RibbonDropDown>("cboAnswerType").Items.Select(i => i.Label));
        Assert.Equal(
            new[] { basic + "TYPE", basic + "OPTION", basic + "POINT", basic + "ANSWER", basic + "TIME", "POWERCLICK/KNOWLEDGE/BLOCK", basic + "TITLE", "ROSTER/TITLE" }.Select(text),
            new[] { "cboQuestionType", "cboOptions", "cboPoint", "lblCorrectAnswer", "cboTime", "lblBlock", "btnPowerClick", "btnRoster" }.Select(n => host.Ribbon.FindControl(n).Label));
    }
}
