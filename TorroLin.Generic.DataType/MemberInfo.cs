/*
 * Models members, each tied to a remote ID and a remote MAC number. MemberName keeps the parts of
 * a name plus a separately set display string; MemberItem holds one member's identifiers, remote
 * numbers, answers, gender and pick-out or elimination state; MemberList is a List of MemberItem
 * that can build two lookup tables from remote ID or MAC to a member's position. Those tables are
 * snapshots: GenerateRemoteIDDictionary or GenerateRemoteMacDictionary must run after the list is
 * filled or reordered and before the matching Query method, which returns -1 for any key it does
 * not find.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using TorroLin.Generic.DataType;

namespace TorroLin.Generic.DataType
{
    //成員姓名類別
    public class MemberName : IDisposable
    {
        #region 成員變數宣告

        private bool bDisposed = false;     //物件是否已被Dispose旗標

        private String sFamilyName = String.Empty;              //成員姓氏
        private String sFirstName = String.Empty;               //成員名字
        private EMemberNameSequence eNameSequence = EMemberNameSequence.FamilyNameFirst;         //成員姓名順序
        private String sDisplayName = String.Empty;             //成員顯示名稱

        #endregion

        #region 成員屬性設定

        public String FamilyName
        {
            get { return sFamilyName; }
            set { sFamilyName = value; }
        }

        public String FirstName
        {
            get { return sFirstName; }
            set { sFirstName = value; }
        }

        public EMemberNameSequence NameSequence
        {
            get { return eNameSequence; }
            set { eNameSequence = value; }
        }

        public String DisplayName
        {
            get { return sDisplayName; }
            set { sDisplayName = value; }
        }
        #endregion

        #region 類別建構與解構
        //建構 Ex : MemberName mName= new MemberName();
        public MemberName()
        {
        }

        //解構
        ~MemberName()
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

        #region 成員函式相關

        /// <summary>
        /// Returns only DisplayName; FamilyName, FirstName and NameSequence are not combined here,
        /// so a member whose DisplayName was never set shows as an empty string.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }

        #endregion
    }

    //成員類別
    public class MemberItem:IDisposable
    {
        #region 成員變數宣告

        private bool bDisposed = false;     //物件是否已被Dispose旗標

        /// <summary>
        /// Set by callers; MemberList's lookup tables record the position in the list themselves
        /// and do not read this value.
        /// </summary>
        private Int32 iMemberIndex = 0;                         //成員在成員列表中所在的Index
        private Int32 iMemberID = 0;                            //成員的ID
        private Int32 iMemberOrder = 0;                         //成員在教材中的順序
        private String sSchoolID = String.Empty;                //學號
        private Int32 iSeatID = 0;                              //座號
        private String sOrganizationID = String.Empty;          //組織ID(所屬學生團體別)
        private String sUniqueID = String.Empty;                //使用者唯一ID(身分證號)
        private String sNetworkAccount = String.Empty;          //網路帳號
        private String sPassword = String.Empty;                //使用者密碼
        private String sEmail = String.Empty;                   //Email
        private Int32 iSubGroupID = 0;                          //成員所在的子群組ID
        /// <summary>
        /// Key used by GenerateRemoteIDDictionary; members left at the default 0 all share that
        /// key.
        /// </summary>
        private Int32 iRemoteID = 0;                            //遙控器ID
        /// <summary>
        /// MemberList reads RemoteNumber.Mac when it builds its MAC table, so this must not be null
        /// by then; the parameterless constructor creates one.
        /// </summary>
        private RemoteMacNumber remoteNumber = null;            //遙控器Mac號碼

        private MemberName memberName = null;					//成員姓名
        private DateTime dateBirthDay = DateTime.Today;			//成員生日

        /// <summary>
        /// Two separate answer stores; nothing in this class keeps the list and the dictionary in
        /// step.
        /// </summary>
        private AnswerList answerList = null;					    //成員作答清單
        private AnswerDictionary answerDic = null;				    //成員作答字典

        private EMemberGender eGender = EMemberGender.Male;						//成員性別
        private EMemberResponseState eResponseState = EMemberResponseState.Normal;						//成員反應狀態
        private EPickOutState ePickOutState = EPickOutState.UnPickOut;				//成員被抽中與否
        private EEliminatedState eEliminatedState = EEliminatedState.UnEliminated;			//成員被淘汰與否
        /// <summary>
        /// Starts at -1 while EliminatedState starts as UnEliminated; the two are separate fields
        /// and no code here keeps them in step.
        /// </summary>
        private Int32 iEliminatedQuestionID = -1;               //成員在哪一題被淘汰

        /// <summary>
        /// An Image element from System.Windows.Controls, held as a UI object rather than as raw
        /// image data.
        /// </summary>
        private Image imgMemberPhoto = null;					//成員個人頭像
        #endregion

        #region 成員屬性設定

        public Int32 MemberIndex
        {
            get { return iMemberIndex; }
            set { iMemberIndex = value; }
        }

        public Int32 MemberID
        {
            get { return iMemberID; }
            set { iMemberID = value; }
        }

        public Int32 MemberOrder
        {
            get { return iMemberOrder; }
            set { iMemberOrder = value; }
        }

        public string SchoolID
        {
            get { return sSchoolID; }
            set { sSchoolID = value; }
        }

        public Int32 SeatID
        {
            get { return iSeatID; }
            set { iSeatID = value; }
        }

        public string OrganizationID
        {
            get { return sOrganizationID; }
            set { sOrganizationID = value; }
        }

        public string UniqueID
        {
            get { return sUniqueID; }
            set { sUniqueID = value; }
        }

        public string NetworkAccount
        {
            get { return sNetworkAccount; }
            set { sNetworkAccount = value; }
        }

        public string Password
        {
            get { return sPassword; }
            set { sPassword = value; }
        }

        public string Email
        {
            get { return sEmail; }
            set { sEmail = value; }
        }

        public Int32 SubGroupID
        {
            get { return iSubGroupID; }
            set { iSubGroupID = value; }
        }

        public Int32 RemoteID
        {
            get { return iRemoteID; }
            set { iRemoteID = value; }
        }

        public RemoteMacNumber RemoteNumber
        {
            get { return remoteNumber; }
            set { remoteNumber = value; }
        }

        public MemberName MemberName
        {
            get { return memberName; }
            set { memberName = value; }
        }

        public DateTime BirthDay
        {
            get { return dateBirthDay; }
            set { dateBirthDay = value; }
        }

        public AnswerList AnswersList
        {
            get { return answerList; }
            set { answerList = value; }
        }

        public AnswerDictionary AnswersDictionary
        {
            get { return answerDic; }
            set { answerDic = value; }
        }

        public EMemberGender Gender
        {
            get { return eGender; }
            set { eGender = value; }
        }

        public EMemberResponseState ResponseState
        {
            get { return eResponseState; }
            set { eResponseState = value; }
        }

        public EPickOutState PickOutState
        {
            get { return ePickOutState; }
            set { ePickOutState = value; }
        }

        public EEliminatedState EliminatedState
        {
            get { return eEliminatedState; }
            set { eEliminatedState = value; }
        }

        public Int32 EliminatedQuestionID
        {
            get { return iEliminatedQuestionID; }
            set { iEliminatedQuestionID = value; }
        }

        public Image MemberPhoto
        {
            get { return imgMemberPhoto; }
            set { imgMemberPhoto = value; }
        }

        #endregion

        #region 類別建構與解構
        //建構 Ex : MemberItem mItem= new MemberItem();
        public MemberItem()
        {
            // Creates the remote number, name and both answer collections so they are not null
            // right after construction; the setters can still replace them with other instances or
            // null.
            remoteNumber = new RemoteMacNumber();
            memberName = new MemberName();
            answerList = new AnswerList();
            answerDic = new AnswerDictionary();
        }

        public MemberItem(MemberItem source)
        {
        }

        //解構
        ~MemberItem()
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
            // Repeated calls return at the bDisposed guard; the IsDisposing branch is empty, so
            // neither path releases the remote number, name, answers or photo.
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;
        }

        #endregion
    }


    //成員類別的List類別
    public class MemberList : List<MemberItem>, IDisposable
    {
        #region 成員變數宣告

        private bool bDisposed = false;     //物件是否已被Dispose旗標
        //遙控器ID映射成員Index的Dictionary
        private Dictionary<int, int> dicRemoteIDMappingToMemberIndex = null;
        //pc端 遙控器Mac映射到成員Index
        private Dictionary<int, int> dicRemoteMacMappingToMemberIndex = null;
        #endregion

        #region 成員屬性設定
        //pc端 遙控器ID映射成員的Index
        public Dictionary<int, int> RemoteIDMappingDictionary
        {
            // Exposes the mutable dictionary itself, so callers can change it directly; this class
            // rebuilds it only in GenerateRemoteIDDictionary.
            get { return dicRemoteIDMappingToMemberIndex; }
        }
        //pc端 遙控器Mac映射到成員的Index
        public Dictionary<int, int> RemoteMacMappingDictionary
        {
            get { return dicRemoteMacMappingToMemberIndex; }
        }

        #endregion

        #region 類別建構與解構

        //建構 Ex : MemberList mList= new MemberList();
        public MemberList()
        {
            //呼叫建構式來建構所有成員
            dicRemoteIDMappingToMemberIndex = new Dictionary<int, int>();
            // Both tables start empty, so until a Generate method runs, every Query call returns
            // -1.
            dicRemoteMacMappingToMemberIndex = new Dictionary<int, int>();
        }

        //解構
        ~MemberList()
        {
            Dispose(false);
        }

        //Dispose實做，由IDisposable來實做宣告Dispose()
        public void Dispose()
        {
            // Suppressing finalization after the explicit call keeps the finalizer from running
            // Dispose(false) later.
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

        #region 類別相關函式

        public void SetAllMemberResponseStateToNormal()
        {
        }

        public void ClearAllMemberOnceAnswer(int index)
        {
        }

        /// <summary>
        /// 根據Member List 產生遙控器ID映射成員的Index
        /// </summary>
        public void GenerateRemoteIDDictionary()
        {
            // Clearing first drops entries for members no longer in the list. Each value is the
            // member's position during this pass: members with RemoteID 5, 9 and 12 give {5:0,
            // 9:1, 12:2}. Dictionary.Add throws ArgumentException on a repeated key, so two
            // members with the same RemoteID, including two left at 0, stop the build with the
            // table only partly filled.
            RemoteIDMappingDictionary.Clear();

            // Positions follow enumeration order, which matches list indexes; inserting or
            // removing a member later shifts indexes and leaves this table out of date until it is
            // rebuilt.
            int index = 0;
            foreach (MemberItem item in this)
            {
                RemoteIDMappingDictionary.Add(item.RemoteID, index);
                index++;
            }
        }

        /// <summary>
        /// 錄模式:根據遙控器ID 查詢其對應在Member List 內的Index
        /// </summary>
        /// <param name="remoteID"> 遙控器ID </param>
        /// <returns> 遙控器ID 對映到 Member List 的Index</returns>
        public int QueryMemberItemIndexByRemoteID(int remoteID)
        {
            // TryGetValue writes 0 into the out variable when the key is missing, and 0 is also a
            // valid index, so the miss branch returns -1 explicitly; with the table {5:0, 9:1,
            // 12:2}, 9 gives 1 and 7 gives -1.
            int memberItemArrayIndex = -1;

            if (RemoteIDMappingDictionary.TryGetValue(remoteID, out memberItemArrayIndex))
            {
                return memberItemArrayIndex;
            }
            else
            {
                return -1;
            }
        }


        /// <summary>
        /// 根據Member List 產生遙控器Mac映射成員的Index
        /// </summary>
        public void GenerateRemoteMacDictionary()
        {
            // Same rebuild as the remote ID table but keyed on each member's RemoteNumber.Mac: a
            // null RemoteNumber throws NullReferenceException and a repeated MAC throws
            // ArgumentException, either one leaving the table partly built.
            RemoteMacMappingDictionary.Clear();

            int index = 0;
            foreach (MemberItem item in this)
            {
                RemoteMacMappingDictionary.Add(item.RemoteNumber.Mac, index);
                index++;
            }
        }

        /// <summary>
        /// PC端作答記錄:根據遙控器Mac 查詢其對應在Member List 內的Index
        /// </summary>
        /// <param name="remoteMac"> 遙控器Mac </param>
        /// <returns> 遙控器Mac 對映到 Member List 的Index</returns>
        public int QueryMemberItemIndexByRemoteMac(int remoteMac)
        {
            // Returns the position stored by the last GenerateRemoteMacDictionary call, or -1 when
            // that MAC was not in the list at that time.
            int memberItemArrayIndex = -1;
            if (RemoteMacMappingDictionary.TryGetValue(remoteMac, out memberItemArrayIndex))
            {
                return memberItemArrayIndex;
            }
            else
            {
                return -1;
            }
        }

        #endregion
    }
}
