/*
 * Models quiz questions and how they are grouped. QuestionItem holds a question's content,
 * scoring, timing, options, correct answers, serial number and knowledge point, and its Copy
 * builds a fresh, unanswered question from that content. QuestionList and QuestionGroupList are
 * List subclasses that add only a dispose flag. QuestionGroupItem names a group, owns a
 * QuestionList and tracks a current index into it, exposing the item at that index and whether any
 * of its questions has been answered. All four classes are marked Serializable.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TorroLin.Generic.DataType;

namespace TorroLin.Generic.DataType
{
    //關於記範題目的Item結構類別
    [Serializable]
    public class QuestionItem : IDisposable
    {
        #region 成員變數宣告

        private bool bDisposed = false;     //物件是否已被Dispose旗標

        private Int32 iQuestionIndex = 0;                       //題目在題目列表中所在的Index
        private Int32 iQuestionID = 0;                          //題目的ID
        private Int32 iQuestionOrder = 0;                       //題目在教材中的順序
        private String sUID = String.Empty;                     //題目的UID
        private String sStem = String.Empty;                    //題目題幹

        /// <summary>
        /// Stored as a Double, so fractional scores can be held; Copy carries it over unchanged.
        /// </summary>
        private Double dPoint = 0;                              //單一題目的計分
        private TimeSpan timeQuestionDuration = TimeSpan.FromSeconds(0);         //單一題目的作答時間
        /// <summary>
        /// Copy resets this to zero, as it does the answered member count and the answered state.
        /// </summary>
        private TimeSpan timeQuestionSpendTime = TimeSpan.FromSeconds(0);        //題目所花費的時間
        private Int32 iTotalAnsweredMemberCount = 0;            //總共作答人數
        /// <summary>
        /// Holds the answer when it is text; choice answers go in CorrectOptionAnswers instead, and
        /// Copy copies both.
        /// </summary>
        private String sCorrectStringAnswer = String.Empty;     //正確答案要是字串則使用此成員

        private String sSubject = String.Empty;                 //題目學科
        private String sConcept = String.Empty;                 //題目概念
        private String sExplain = String.Empty;                 //題目解釋
        private Int32 iDifficultyLevel = 0;                     //題目難易度
        private Int32 iKnowledgeLevel = 0;                      //題目的知識層次
        private String sKeyword = String.Empty;                 //題目關鍵字詞彙回答
        private String sAttachment = String.Empty;              //題目相關附件(檔案名稱含副檔名)
        private String sLink = String.Empty;                    //題目連結(網址連結)
        /// <summary>
        /// Created empty by the constructor; Copy does not carry these paths over, so a copy starts
        /// with an empty collection.
        /// </summary>
        private StringCollection scQuestionSnapShutPath= null;     //快照問題檔案路徑

        private EContentQuestionType eContentQuestionType = EContentQuestionType.Unknown;				//題目類型
        private EQuestionAnswerType eQuestionAnswerType = EQuestionAnswerType.SingleAnswer;				//題目作答方式類型
        /// <summary>
        /// Copy carries the content and answer types over but sets the copy's answered state back
        /// to Unanswered.
        /// </summary>
        private EQuestionAnsweredState eQuestionAnsweredState = EQuestionAnsweredState.Unanswered;		//題目作答狀態

        private OptionList listOption = null;							//題目選項
        /// <summary>
        /// Copy leaves this as the empty instance from the constructor, so no student answers move
        /// to a copy.
        /// </summary>
        private AnswerIndex answerIndex = null;							//學生作答回答集合
        private CorrectOptionAnswer correctOptionAnswer = null;			//選擇題的正確答案(如為一選則取用第1個元素即為正確答案)
        private QuestionSerialNumber serialNumber = null;				//題目編號
        /// <summary>
        /// Unlike the other reference fields this one is not created by the constructor and may
        /// stay null; Copy checks for null before copying it.
        /// </summary>
        private KnowledgePointStruct questionKnowledgePoint=null;       //知識點

        #endregion

        #region 成員屬性設定

        public Int32 QuestionIndex
        {
            get { return iQuestionIndex; }
            set { iQuestionIndex = value; }
        }

        public Int32 QuestionID
        {
            get { return iQuestionID; }
            set { iQuestionID = value; }
        }

        public Int32 QuestionOrder
        {
            get { return iQuestionOrder; }
            set { iQuestionOrder = value; }
        }

        public String UID
        {
            get { return sUID; }
            set { sUID = value; }
        }

        public String Stem
        {
            get { return sStem; }
            set { sStem = value; }
        }

        public Double Point
        {
            get { return dPoint; }
            set { dPoint = value; }
        }

        public TimeSpan QuestionDurationTime
        {
            get { return timeQuestionDuration; }
            set { timeQuestionDuration = value; }
        }

        public TimeSpan QuestionSpendTime
        {
            get { return timeQuestionSpendTime; }
            set { timeQuestionSpendTime = value; }
        }

        public Int32 TotalAnsweredMemberCount
        {
            get { return iTotalAnsweredMemberCount; }
            set { iTotalAnsweredMemberCount = value; }
        }

        public String CorrectStringAnswer
        {
            get { return sCorrectStringAnswer; }
            set { sCorrectStringAnswer = value; }
        }

        public String Subject
        {
            get { return sSubject; }
            set { sSubject = value; }
        }

        public String Concept
        {
            get { return sConcept; }
            set { sConcept = value; }
        }

        public String Explain
        {
            get { return sExplain; }
            set { sExplain = value; }
        }

        public Int32 DifficultyLevel
        {
            get { return iDifficultyLevel; }
            set { iDifficultyLevel = value; }
        }

        public Int32 KnowledgeLevel
        {
            get { return iKnowledgeLevel; }
            set { iKnowledgeLevel = value; }
        }

        public String Keyword
        {
            get { return sKeyword; }
            set { sKeyword = value; }
        }

        public String Attachment
        {
            get { return sAttachment; }
            set { sAttachment = value; }
        }

        public String Link
        {
            get { return sLink; }
            set { sLink = value; }
        }

        public StringCollection QuestionSnapShutCollection
        {
            get { return scQuestionSnapShutPath; }
            set { scQuestionSnapShutPath = value; }
        }

        public EContentQuestionType ContentQuestionType
        {
            get { return eContentQuestionType; }
            set { eContentQuestionType = value; }
        }

        public EQuestionAnswerType QuestionAnswerType
        {
            get { return eQuestionAnswerType; }
            set { eQuestionAnswerType = value; }
        }

        public EQuestionAnsweredState QuestionAnsweredState
        {
            get { return eQuestionAnsweredState; }
            set { eQuestionAnsweredState = value; }
        }

        public OptionList OptionsList
        {
            get { return listOption; }
            set { listOption = value; }
        }

        public AnswerIndex AnswersIndex
        {
            get { return answerIndex; }
            set { answerIndex = value; }
        }

        public CorrectOptionAnswer CorrectOptionAnswers
        {
            get { return correctOptionAnswer; }
            set { correctOptionAnswer = value; }
        }

        public QuestionSerialNumber SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public KnowledgePointStruct QuestionKnowledgePoint
        {
            get { return questionKnowledgePoint; }
            set { questionKnowledgePoint = value; }
        }

        #endregion

        #region 類別建構與解構
        //建構 Ex : QuestionItem qItem= new QuestionItem();
        public QuestionItem()
        {
            // Creates options, answers, correct answers, serial number and snapshot paths; the
            // knowledge point is left null.
            listOption = new OptionList();
            answerIndex = new AnswerIndex();
            correctOptionAnswer = new CorrectOptionAnswer();
            serialNumber = new QuestionSerialNumber();
            scQuestionSnapShutPath = new StringCollection();
        }

        public QuestionItem(QuestionItem source)
        {
        }

        //解構
        ~QuestionItem()
        {
            Dispose(false);
        }

        //Dispose實做，由IDisposable來實做宣告Dispose()
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean IsDisposing)
        {
            // The guard makes a second call return at once; the IsDisposing branch is empty, so
            // the option list and the other members are not disposed from here.
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;
        }

        #endregion

        #region 類別相關函式
        //複製物件
        public QuestionItem Copy()
        {
            // Builds a new question from this one's content: content fields are copied, while
            // position, ID, order, answered count, answered state and spent time are reset, so the
            // copy starts as an unanswered question. AnswersIndex and the snapshot paths are not
            // copied and keep the constructor's empty instances.
            QuestionItem copy = new QuestionItem();

            copy.QuestionIndex = 0;
            copy.QuestionID = 0;
            copy.QuestionOrder = 0;
            copy.UID = this.UID;
            copy.Stem = this.Stem;
            copy.Point = this.Point;
            copy.TotalAnsweredMemberCount = 0;
            copy.CorrectStringAnswer = this.CorrectStringAnswer;
            copy.Subject = this.Subject;
            copy.Concept = this.Concept;
            copy.Explain = this.Explain;
            copy.DifficultyLevel = this.DifficultyLevel;
            copy.KnowledgeLevel = this.KnowledgeLevel;
            copy.Keyword = this.Keyword;
            copy.Attachment = this.Attachment;
            copy.Link = this.Link;
            copy.ContentQuestionType = this.ContentQuestionType;
            copy.QuestionAnswerType = this.QuestionAnswerType;
            copy.QuestionAnsweredState = EQuestionAnsweredState.Unanswered;
            // Rebuilt from TotalSeconds rather than assigned: a 1.5-minute duration has
            // TotalSeconds 90 and gives the copy a 90-second TimeSpan.
            copy.QuestionDurationTime = TimeSpan.FromSeconds(this.QuestionDurationTime.TotalSeconds);
            copy.QuestionSpendTime = TimeSpan.FromSeconds(0);

            // The copy's OptionsList is a different list from the source's and holds whatever
            // OptionItem.Copy returns for each source option, in the same order.
            foreach (OptionItem oInfo in this.OptionsList)
            {
                copy.OptionsList.Add(oInfo.Copy());
            }
            // Correct answers are read as ints and added by value, so a source holding {0, 2}
            // gives the copy its own {0, 2} that can change without touching the source.
            foreach (int optionAns in this.CorrectOptionAnswers)
            {
                copy.CorrectOptionAnswers.Add(optionAns);
            }

            // The copy keeps the QuestionSerialNumber created by its constructor and only its
            // three number fields are set, so the two questions do not share that object.
            copy.SerialNumber.PrimaryNumber = this.SerialNumber.PrimaryNumber;
            copy.SerialNumber.SecondaryNumber = this.SerialNumber.SecondaryNumber;
            copy.SerialNumber.ThirdNumber = this.SerialNumber.ThirdNumber;

            // A source without a knowledge point leaves the copy's null too; otherwise a new
            // KnowledgePointStruct is filled field by field.
            if (this.QuestionKnowledgePoint != null)
            {
                KnowledgePointStruct knowledgePoint = new KnowledgePointStruct();
                knowledgePoint.Country = this.QuestionKnowledgePoint.Country;
                knowledgePoint.Grp_code = this.QuestionKnowledgePoint.Grp_code;
                knowledgePoint.Attr = this.QuestionKnowledgePoint.Attr;
                knowledgePoint.Cat = this.QuestionKnowledgePoint.Cat;

                // New lists are built so adding or removing entries on the copy's Knowledge or
                // KnowledgeBlock does not change the source's lists; a null source list makes this
                // foreach throw NullReferenceException.
                List<struct_knowledgepoint> kList = new List<struct_knowledgepoint>();
                foreach (struct_knowledgepoint item in this.QuestionKnowledgePoint.Knowledge)
                {
                    kList.Add(item);
                }
                knowledgePoint.Knowledge = kList;

                List<struct_knowledgeblock> kbList = new List<struct_knowledgeblock>();
                foreach (struct_knowledgeblock item in this.QuestionKnowledgePoint.KnowledgeBlock)
                {
                    kbList.Add(item);
                }
                knowledgePoint.KnowledgeBlock = kbList;

                knowledgePoint.IsUserDefinedGrp = this.QuestionKnowledgePoint.IsUserDefinedGrp;
                knowledgePoint.IsUserDefinedknowledge = this.QuestionKnowledgePoint.IsUserDefinedknowledge;
                knowledgePoint.UserDefinedGrp = this.QuestionKnowledgePoint.UserDefinedGrp;
                knowledgePoint.UserDefinedKnowledge = this.QuestionKnowledgePoint.UserDefinedKnowledge;
                knowledgePoint.UserDefinedKnowledgeBlock = this.QuestionKnowledgePoint.UserDefinedKnowledgeBlock;
                knowledgePoint.Resource = this.QuestionKnowledgePoint.Resource;
                copy.QuestionKnowledgePoint = knowledgePoint;
            }
            // The returned question is not added to any list here; its index, ID and order stay at
            // zero until the caller sets them.
            return copy;
        }

        #endregion
    }

    //關於記範題目的List類別
    [Serializable]
    public class QuestionList : List<QuestionItem>, IDisposable
    {
        #region 成員變數宣告

        /// <summary>
        /// Adds no behaviour to List&lt;QuestionItem&gt; beyond this flag; Dispose does not dispose
        /// the questions the list holds.
        /// </summary>
        private bool bDisposed = false;     //物件是否已被Dispose旗標

        #endregion

        #region 類別建構與解構
        //建構 QuestionList qList= new QuestionList();
        public QuestionList()
        {
        }

        //解構
        ~QuestionList()
        {
            Dispose(false);
        }

        //Dispose實做，由IDisposable來實做宣告Dispose()
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;
        }

        #endregion
    }

    //一個題組中的題目集合
    [Serializable]
    public class QuestionGroupItem : IDisposable
    {
        #region 成員變數宣告

        private bool bDisposed = false;     //物件是否已被Dispose旗標

        private Int32 iQuestionGroupIndex = 0;                  //題目在題目列表中所在的Index
        private Int32 iQuestionGroupID = 0;                     //題目的ID
        private Int32 iQuestionGroupOrder = 0;                  //題目在教材中的順序
        private String sGroupName = String.Empty;               //題組名稱
        /// <summary>
        /// Not checked when set; CurrentQuestionItem does the bounds test instead.
        /// </summary>
        private Int32 iCurrentQuestionIndex = 0;                //目前題目在題目列表中所在的Index
        private QuestionList listQuestion = null;               //題目列表

        #endregion

        #region 成員屬性設定

        public Int32 QuestionGroupIndex
        {
            get { return iQuestionGroupIndex; }
            set { iQuestionGroupIndex = value; }
        }

        public Int32 QuestionGroupID
        {
            get { return iQuestionGroupID; }
            set { iQuestionGroupID = value; }
        }

        public Int32 QuestionGroupOrder
        {
            get { return iQuestionGroupOrder; }
            set { iQuestionGroupOrder = value; }
        }

        public String GroupName
        {
            get { return sGroupName; }
            set { sGroupName = value; }
        }

        public Int32 CurrentQuestionIndex
        {
            get { return iCurrentQuestionIndex; }
            set { iCurrentQuestionIndex = value; }
        }

        public QuestionList QuestionsList
        {
            get { return listQuestion; }
            set { listQuestion = value; }
        }

        #endregion

        #region 類別建構與解構
        //建構 Ex : QuestionGroupItem qGItem= new QuestionGroupItem();
        public QuestionGroupItem()
        {
            // The group starts with an empty list; replacing it with null through QuestionsList
            // makes CurrentQuestionItem and IsQuestionGroupAnswered throw NullReferenceException.
            listQuestion = new QuestionList();
        }

        //解構
        ~QuestionGroupItem()
        {
            Dispose(false);
        }

        //Dispose實做，由IDisposable來實做宣告Dispose()
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean IsDisposing)
        {
            // Same flag-only pattern as the other types here: later calls return at the guard and
            // the question list is not disposed.
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }

            bDisposed = true;
        }

        #endregion

        #region 成員屬性設定

        public QuestionItem CurrentQuestionItem
        {
            // Returns null instead of throwing for any index outside the list: with three
            // questions, indexes 0 to 2 return an item while -1 or 3 return null, as does any
            // index when the list is empty.
            get { return (iCurrentQuestionIndex >= 0 && iCurrentQuestionIndex < QuestionsList.Count) ? QuestionsList[iCurrentQuestionIndex] : null; }
        }

        #endregion

        #region 類別相關函式

        public bool IsQuestionGroupAnswered()
        {
            // Stops at the first non-null question whose state is anything other than Unanswered;
            // an empty list, or one holding only unanswered or null entries, gives false.
            bool bIsQuestionAnswered = false;
            foreach (QuestionItem qInfo in listQuestion)
            {
                // Null entries are skipped rather than counted as answered.
                if (qInfo != null && qInfo.QuestionAnsweredState != EQuestionAnsweredState.Unanswered)
                {
                    bIsQuestionAnswered = true;
                    break;
                }
            }
            return bIsQuestionAnswered;
        }

        #endregion
    }

    //關於記範種類的List類別
    [Serializable]
    public class QuestionGroupList : List<QuestionGroupItem>, IDisposable
    {
        #region 成員變數宣告

        /// <summary>
        /// Disposing the group list only sets this flag; the QuestionGroupItem entries keep their
        /// own state and are not disposed.
        /// </summary>
        private bool bDisposed = false;     //物件是否已被Dispose旗標

        #endregion

        #region 類別建構與解構
        //建構 QuestionGroupList grpQuestionLst= new QuestionGroupList();
        public QuestionGroupList()
        {
        }

        //解構
        ~QuestionGroupList()
        {
            Dispose(false);
        }

        //Dispose實做，由IDisposable來實做宣告Dispose()
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }

            bDisposed = true;
        }

        #endregion
    }
}
