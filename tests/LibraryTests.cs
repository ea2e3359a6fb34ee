/*
 * These tests pin down the behaviour of the library's data types: remote groups keyed by
 * six-hex-digit MAC numbers, questions with their options, serial numbers and copies, answer
 * lists, and year formats. Each test builds an object through its public members and compares the
 * result with worked values.
 */
using System;
using TorroLin.Generic.DataType;
using Xunit;

public class RemoteTests
{
    [Fact]
    public void DefaultGroupNumberedFromOneMapsMacToId()
    {
        // Three remotes from MAC 0x0000FE take consecutive MACs and cross into 0x000100; numbering
        // from 1 gives them IDs 1 to 3, and the map is built before any MAC is looked up.
        RemoteGroupItem group = RemoteGroupItem.GenerateDefaultRemoteGroupItem(0x0000FE, 3);
        group.GenerateRemoteIDBySerialNumber(1);
        group.GenerateRemoteMacDictionary();

        Assert.Equal(new[] { "0000FE", "0000FF", "000100" }, group.RemotesList.ConvertAll(r => r.ToString()).ToArray());
        Assert.Equal(2, group.QueryRmeoteIDByRemoteMac(0x0000FF));
        // The ID comes from the numbering, not the MAC: 0x000100 has low byte 0, yet it gets ID 3.
        Assert.Equal(3, group.QueryRmeoteIDByRemoteMac(0x000100));
        // A MAC not in the group gives -1.
        Assert.Equal(-1, group.QueryRmeoteIDByRemoteMac(0x000101));
    }

    [Fact]
    public void MacTextIsHexPaddedToSixDigitsAndIdIsTheLowByte()
    {
        RemoteMacNumber number = new RemoteMacNumber();
        // Text is read as hex in either letter case, and the ID is the low byte, so 0x12AB34 gives
        // 0x34.
        number.MacString = "12ab34";
        Assert.Equal(0x12AB34, number.Mac);
        Assert.Equal(0x34, number.ID);
        number.Mac = 0xAB;
        // The MAC is written back in capitals and padded to six digits.
        Assert.Equal("0000AB", number.MacString);
        Assert.Throws<FormatException>(() => number.MacString = "xyz");
    }

    [Fact]
    public void RemoteListAddsByNumberAndByText()
    {
        RemoteList list = new RemoteList();
        list.AddRemoteItem(0x10);
        // "1F" is read as hex, giving 0x1F beside the 0x10 that was added as a number.
        list.AddRemoteItem("1F");
        Assert.Equal(new[] { 0x10, 0x1F }, list.ConvertAll(r => r.RemoteNumber.Mac).ToArray());
    }

    [Fact]
    public void DefaultGroupIsNullPastTheLastMac()
    {
        // Sixteen remotes from 0xFFFFF0 would end at 0xFFFFFF and give null, while fifteen end at
        // 0xFFFFFE.
        Assert.Null(RemoteGroupItem.GenerateDefaultRemoteGroupItem(0xFFFFF0, 0x10));
        Assert.Equal(0xFFFFFE, RemoteGroupItem.GenerateDefaultRemoteGroupItem(0xFFFFF0, 0x0F).RemotesList[14].RemoteNumber.Mac);
    }

    [Theory]
    [InlineData(1, 3, new[] { 0, 10, 11, 12, 4 })]
    [InlineData(3, 3, new[] { 0, 1, 2, 3, 4 })]
    [InlineData(-1, 2, new[] { 0, 1, 2, 3, 4 })]
    [InlineData(1, 0, new[] { 0, 1, 2, 3, 4 })]
    public void RangeNumberingIsIgnoredWhenItLeavesTheList(int startIndex, int count, int[] expected)
    {
        // Five remotes whose IDs start as 0 to 4.
        RemoteGroupItem group = RemoteGroupItem.GenerateDefaultRemoteGroupItem(0x100, 5);
        // Starting at startIndex, count remotes get IDs from 10 up, so (1, 3) sets indices 1 to 3
        // to 10, 11 and 12. A range running past the end (3 + 3 > 5), a negative start or a count
        // of 0 leaves every ID as it was.
        group.GenerateRemoteIDBySerialNumber(startIndex, 10, count);
        Assert.Equal(expected, group.RemotesList.ConvertAll(r => r.RemoteID).ToArray());
    }

    [Fact]
    public void RepeatedMacThrowsWhenTheMapIsBuilt()
    {
        RemoteGroupItem group = RemoteGroupItem.GenerateDefaultRemoteGroupItem(0x100, 2);
        // Adding a MAC already in the list is accepted; only building the map fails, because a
        // second key for 0x100 cannot go in.
        group.RemotesList.AddRemoteItem(0x100);
        Assert.Throws<ArgumentException>(() => group.GenerateRemoteMacDictionary());
    }
}

public class QuestionTests
{
    [Fact]
    public void CopyKeepsContentResetsRunStateAndSharesNothing()
    {
        QuestionItem source = new QuestionItem();
        source.QuestionID = 7;
        source.Stem = "stem";
        source.Point = 5;
        source.QuestionAnsweredState = EQuestionAnsweredState.Answered;
        source.QuestionSpendTime = TimeSpan.FromSeconds(20);
        source.QuestionDurationTime = TimeSpan.FromSeconds(90);
        source.OptionsList.AddOptionByCount(3);
        source.CorrectOptionAnswers.SetAnswers(new[] { 2 });
        source.SerialNumber.PrimaryNumber = 3;
        source.QuestionKnowledgePoint = new KnowledgePointStruct();
        source.QuestionKnowledgePoint.Cat = "cat";
        source.QuestionKnowledgePoint.UserDefinedGrp = "grp";
        source.QuestionKnowledgePoint.Knowledge.Add(new struct_knowledgepoint { key = "k" });

        // Copy resets the run state (ID 0, unanswered, no time spent) but keeps the content,
        // duration, serial number and knowledge point.
        QuestionItem copy = source.Copy();

        Assert.Equal(0, copy.QuestionID);
        Assert.Equal("stem", copy.Stem);
        Assert.Equal(5, copy.Point);
        Assert.Equal(EQuestionAnsweredState.Unanswered, copy.QuestionAnsweredState);
        Assert.Equal(TimeSpan.Zero, copy.QuestionSpendTime);
        Assert.Equal(TimeSpan.FromSeconds(90), copy.QuestionDurationTime);
        Assert.Equal("3", copy.SerialNumber.SerialString);
        Assert.Equal("cat", copy.QuestionKnowledgePoint.Cat);
        Assert.Equal("grp", copy.QuestionKnowledgePoint.UserDefinedGrp);

        // Changing the copy's options, answers, serial number and knowledge list must leave the
        // source untouched, so each of these is a separate object.
        copy.OptionsList[0].Content = "changed";
        copy.CorrectOptionAnswers.Add(3);
        copy.SerialNumber.PrimaryNumber = 4;
        copy.QuestionKnowledgePoint.Knowledge.Clear();
        // AddOptionByCount numbers option contents from "1", so the source's first option still
        // reads "1".
        Assert.Equal("1", source.OptionsList[0].Content);
        Assert.Equal(new[] { 2 }, source.CorrectOptionAnswers.GetAnswerArray());
        Assert.Equal(3, source.SerialNumber.PrimaryNumber);
        Assert.Single(source.QuestionKnowledgePoint.Knowledge);
    }

    [Fact]
    public void CopyOfQuestionWithoutKnowledgePointHasNone()
    {
        Assert.Null(new QuestionItem().Copy().QuestionKnowledgePoint);
    }

    [Fact]
    public void CurrentQuestionIsNullOutOfRangeAndGroupIsAnsweredOnceOneIs()
    {
        QuestionGroupItem group = new QuestionGroupItem();
        Assert.Null(group.CurrentQuestionItem);
        Assert.False(group.IsQuestionGroupAnswered());

        QuestionItem second = new QuestionItem();
        group.QuestionsList.Add(new QuestionItem());
        group.QuestionsList.Add(second);
        group.CurrentQuestionIndex = 1;
        Assert.Same(second, group.CurrentQuestionItem);
        // An index past the end (2 of two questions) or below zero gives null rather than
        // throwing.
        group.CurrentQuestionIndex = 2;
        Assert.Null(group.CurrentQuestionItem);
        group.CurrentQuestionIndex = -1;
        Assert.Null(group.CurrentQuestionItem);

        Assert.False(group.IsQuestionGroupAnswered());
        // One answered question is enough to mark the whole group answered.
        second.QuestionAnsweredState = EQuestionAnsweredState.Answered;
        Assert.True(group.IsQuestionGroupAnswered());
    }

    [Theory]
    [InlineData(3, 2, 5, "3.2.5")]
    [InlineData(3, -1, 5, "3.0.5")]
    [InlineData(3, -1, -1, "3")]
    [InlineData(-1, -1, -1, "")]
    public void SerialStringForms(int primary, int secondary, int third, string expected)
    {
        // -1 marks a missing part: a missing secondary becomes 0 when a third part follows,
        // trailing missing parts are left off, and with no primary the string is empty.
        Assert.Equal(expected, new QuestionSerialNumber(primary, secondary, third).SerialString);
    }

    [Fact]
    public void AddOptionByCountReplacesTheOptions()
    {
        OptionList options = new OptionList();
        // A second call replaces the five options with two; contents and IDs count from 1, indices
        // from 0.
        options.AddOptionByCount(5);
        options.AddOptionByCount(2);
        Assert.Equal(new[] { "1", "2" }, options.ConvertAll(o => o.Content).ToArray());
        Assert.Equal(new[] { 1, 2 }, options.ConvertAll(o => o.OptionID).ToArray());
        Assert.Equal(new[] { 0, 1 }, options.ConvertAll(o => o.OptionIndex).ToArray());
    }

    [Fact]
    public void OptionCopyHoldsEveryField()
    {
        OptionItem option = new OptionItem();
        option.OptionIndex = 1;
        option.OptionID = 2;
        option.OptionOrder = 3;
        option.Content = "c";
        option.Point = 4;
        option.Explain = "e";
        option.Attachment = "a";
        option.Link = "l";

        OptionItem copy = option.Copy();

        Assert.NotSame(option, copy);
        // Point compares as 4.0, so it holds a double.
        Assert.Equal(new object[] { 1, 2, 3, "c", 4.0, "e", "a", "l" },
            new object[] { copy.OptionIndex, copy.OptionID, copy.OptionOrder, copy.Content, copy.Point, copy.Explain, copy.Attachment, copy.Link });
    }
}

public class AnswerTests
{
    [Fact]
    public void OptionAnswerTextSetsTheDigitsAndComesBack()
    {
        OptionAsnwer answer = new OptionAsnwer();
        // Each digit of the text is one answer, and ToString joins them back without separators.
        answer.SetAnswers("132");
        Assert.Equal(new[] { 1, 3, 2 }, answer.GetAnswerArray());
        Assert.Equal("132", answer.ToString());
        Assert.Equal(2, answer.LastOptionAnswer);
        // Setting LastOptionAnswer replaces the last answer rather than adding one, so 132 becomes
        // 134.
        answer.LastOptionAnswer = 4;
        Assert.Equal("134", answer.ToString());
    }

    [Fact]
    public void CorrectAnswerTextSetsTheDigitsAndComesBack()
    {
        CorrectOptionAnswer answer = new CorrectOptionAnswer();
        answer.SetAnswers("24");
        Assert.Equal(new[] { 2, 4 }, answer.GetAnswerArray());
        Assert.Equal("24", answer.ToString());
        // SetAnswers with an array replaces the earlier answers.
        answer.SetAnswers(new[] { 5 });
        Assert.Equal("5", answer.ToString());
    }

    [Fact]
    public void LastAnswerOfAnEmptyListIsMinusOneAndIsNotAppended()
    {
        OptionAsnwer option = new OptionAsnwer();
        CorrectOptionAnswer correct = new CorrectOptionAnswer();
        AnswerIndex index = new AnswerIndex();
        // On empty lists these setters add nothing, so each getter still returns -1 and the list
        // stays empty.
        option.LastOptionAnswer = 1;
        correct.LastOptionAnswer = 1;
        index.LastIndex = 1;
        Assert.Equal(new[] { -1, -1, -1 }, new[] { option.LastOptionAnswer, correct.LastOptionAnswer, index.LastIndex });
        Assert.Empty(option);

        index = new AnswerIndex(4, 6);
        // With items present, LastIndex replaces the last one, 6, giving 4 and 7.
        index.LastIndex = 7;
        Assert.Equal(new[] { 4, 7 }, index.ToArray());
    }
}

public class YearTests
{
    [Theory]
    [InlineData(EYearType.AD, 2010, "2010")]
    [InlineData(EYearType.ROC, 2010, "99")]
    public void YearString(EYearType type, int year, string expected)
    {
        YearFormat format = new YearFormat();
        format.YearType = type;
        // ROC years count from 1911 AD, so 2010 is 99; AD years are written as they are.
        format.YearADValue = year;
        Assert.Equal(expected, format.YearString);
    }
}
