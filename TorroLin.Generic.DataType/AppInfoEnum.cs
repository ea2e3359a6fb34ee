namespace TorroLin.Generic.DataType
{
    //活動類型
    public enum EActivityMode
    {
        Quiz
    }

    //內容類型
    public enum EContentType
    {
        IwbPage
    }

    //活動記錄本機儲存選項
    public enum EActivityRecordLocalSaveOption
    {
        None
    }

    //上傳伺服器權限
    public enum EServerUploadPermissions
    {
        None
    }

    //成員被淘汰與否
    public enum EEliminatedState
    {
        UnEliminated
    }

    //作答正確狀態
    public enum EAnswerCorrectState
    {
        None
    }

    //選項正確狀態
    public enum EOptionCorrectState
    {
        Unknown
    }

    //年份格式:西元或民國
    public enum EYearType
    {
        AD,
        ROC
    }

    //子群組狀態
    public enum ESubGroupState
    {
        Closed
    }

    //群組類型
    public enum EGroupType
    {
        ClassGroup
    }

    //成員姓名順序
    public enum EMemberNameSequence
    {
        FamilyNameFirst
    }

    //成員性別
    public enum EMemberGender
    {
        Male
    }

    //成員反應狀態
    public enum EMemberResponseState
    {
        Normal
    }

    //成員被抽中與否
    public enum EPickOutState
    {
        UnPickOut
    }

    //題目類型
    public enum EContentQuestionType
    {
        Unknown,
        Quiz,
        Presentation,
        Competition,
        Buzzin,
        PromptQA,
        Pickout,
        PeerInstruction,
        Anonymous
    }

    //題目作答狀態
    public enum EQuestionAnsweredState
    {
        Unanswered,
        Answered
    }

    /// <summary>
    /// 題目作答方式類型. The ribbon's names and the notes' names stand for the same two values:
    /// SingleChoice and NoAnswer are SingleAnswer, MultipleChoice and MultiAnswerNoCorrect are
    /// MultiAnswer; whether a correct answer is set is kept in the answer text, not here.
    /// </summary>
    public enum EQuestionAnswerType
    {
        SingleAnswer,
        MultiAnswer,
        Scale,
        SingleChoice = SingleAnswer,
        NoAnswer = SingleAnswer,
        MultipleChoice = MultiAnswer,
        MultiAnswerNoCorrect = MultiAnswer
    }
}
