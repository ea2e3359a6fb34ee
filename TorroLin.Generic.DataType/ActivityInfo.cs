/*
 * Holds the settings and running record of one activity: its position and ID, the material file it
 * comes from, start and end times with a separately stored running time, its mode and content
 * type, the group, remote-group and question-group collections, and how its record is saved
 * locally or uploaded. All values are plain get/set properties with no validation, so callers keep
 * them consistent with each other. The constructor gives the three collections empty instances,
 * and the Dispose pattern only sets a flag.
 */
using System;

using TorroLin.Generic.DataType;

namespace TorroLin.Generic.DataType
{
    public class ActivityInfo:IDisposable
    {
        #region 成員變數宣告

        private bool bDisposed = false;     //物件是否已被Dispose旗標

        private Int32 iActivityIndex = 0;                       //活動在活動列表中所在的Index
        private Int32 iActivityID = 0;                          //活動的ID
        private Int32 iActivityOrder = 0;                       //活動在教材中的順序
        private Int32 iActivityName = 0;                        //活動名稱
        private String sMsterialFileName = String.Empty;        //教材檔案名稱

        /// <summary>
        /// Each of the two DateTime initializers reads the clock on its own at construction, so
        /// StartDateTime and EndDateTime may differ by a few ticks until callers set them.
        /// </summary>
        private DateTime dateStartDateTime = DateTime.Now;      //開始時間
        private DateTime dateEndDateTime = DateTime.Now;        //結束時間
        /// <summary>
        /// Stored on its own rather than computed from the start and end times, so changing either
        /// time leaves this value as it was.
        /// </summary>
        private TimeSpan timeRunningTime = TimeSpan.FromSeconds(0);     //進行過程時間

        private EActivityMode eActivityMode = EActivityMode.Quiz;               //活動類型
        private EContentType eContentType = EContentType.IwbPage;               //內容類型

        private GroupList listGroup = null;                     //群組集合
        private RemoteGroupList listRemoteGroup = null;         //遙控器群組名稱集合
        private QuestionGroupList listQuestionGroup = null;     //題組集合

        private EActivityRecordLocalSaveOption eActivityRecordLocalSaveOption = EActivityRecordLocalSaveOption.None;	//活動記錄本機儲存選項
        private EServerUploadPermissions aActivityRecordServerUploadOption = EServerUploadPermissions.None;              //活動記錄上傳伺服器選項

        #endregion

        #region 成員屬性設置

        public Int32 ActivityIndex
        {
            get { return iActivityIndex; }
            set { iActivityIndex = value; }
        }

        public Int32 ActivityID
        {
            get { return iActivityID; }
            set { iActivityID = value; }
        }

        public Int32 ActivityOrder
        {
            get { return iActivityOrder; }
            set { iActivityOrder = value; }
        }

        public Int32 ActivityName
        {
            get { return iActivityName; }
            set { iActivityName = value; }
        }

        public String MsterialFileName
        {
            get { return sMsterialFileName; }
            set { sMsterialFileName = value; }
        }

        public DateTime StartDateTime
        {
            get { return dateStartDateTime; }
            set { dateStartDateTime = value; }
        }

        public DateTime EndDateTime
        {
            get { return dateEndDateTime; }
            set { dateEndDateTime = value; }
        }

        public TimeSpan RunningTime
        {
            get { return timeRunningTime; }
            set { timeRunningTime = value; }
        }

        public EActivityMode ActivityMode
        {
            get { return eActivityMode; }
            set { eActivityMode = value; }
        }

        public EContentType ContentType
        {
            get { return eContentType; }
            set { eContentType = value; }
        }

        /// <summary>
        /// The setter stores the given reference as is, so the caller's list is shared from then
        /// on, and null is accepted in place of the constructor's list.
        /// </summary>
        public GroupList GroupsList
        {
            get { return listGroup; }
            set { listGroup = value; }
        }

        public RemoteGroupList RemoteGroupsList
        {
            get { return listRemoteGroup; }
            set { listRemoteGroup = value; }
        }

        public QuestionGroupList QuestionGroupsList
        {
            get { return listQuestionGroup; }
            set { listQuestionGroup = value; }
        }

        public EActivityRecordLocalSaveOption ActivityRecordLocalSaveOption
        {
            get { return eActivityRecordLocalSaveOption; }
            set { eActivityRecordLocalSaveOption = value; }
        }

        public EServerUploadPermissions ActivityRecordServerUploadOption
        {
            get { return aActivityRecordServerUploadOption; }
            set { aActivityRecordServerUploadOption = value; }
        }

        #endregion

        #region 類別建構與解構
        //建構 Ex : ActivityInfo aInfo= new ActivityInfo();
        public ActivityInfo()
        {
            // Creates empty collections so callers can add groups straight away; any of the three
            // setters can later swap in another instance or null.
            listGroup = new GroupList();
            listQuestionGroup = new QuestionGroupList();
            listRemoteGroup = new RemoteGroupList();
        }

        //解構
        ~ActivityInfo()
        {
            // Runs only when Dispose was never called, because Dispose suppresses finalization;
            // passing false marks the finalizer path.
            Dispose(false);
        }

        //Dispose實做，由IDisposable來實做宣告Dispose()
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The bDisposed guard makes repeated calls return at once; both the explicit and the
        /// finalizer path end by setting the flag, and the IsDisposing branch holds no statements,
        /// so no member is released here.
        /// </summary>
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
