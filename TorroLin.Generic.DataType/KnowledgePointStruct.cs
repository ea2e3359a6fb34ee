/*
 * Describes the knowledge point attached to a question: country, subject and attribute codes, a
 * category, optional user-defined subject, knowledge and block names with flags telling whether
 * they are used, a resource reference, and lists of knowledge blocks and knowledge points. The
 * constructor creates both lists empty, and every other field keeps its default value, so the
 * strings start as null rather than empty and the flags start false. QuestionItem.Copy rebuilds
 * one of these field by field, giving the copy its own lists.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using TorroLin.Generic.DataType;

namespace TorroLin.Generic.DataType
{
    //知識點結構
    public class KnowledgePointStruct : IDisposable
    {
        //國家代碼
        struct_country country;
        //科目代碼
        struct_grp_code grp_code;
        //屬性分類代碼
        struct_attr attr;
        //歸類
        string cat;
        //是否使用者自訂科目
        bool isUserDefinedGrp;
        //是否使用者自訂知識點
        bool isUserDefinedknowledge;
        //使用者自訂科目名稱
        string userDefinedGrp;
        //使用者自訂知識點名稱
        string userDefinedKnowledge;
        //使用者自訂知識區塊名稱
        string userDefinedKnowledgeBlock;
        //資源來源(輔助參考資料來源)
        struct_resource resource;

        //知識點區塊
        List<struct_knowledgeblock> knowledgeblock;
        //知識點
        List<struct_knowledgepoint> knowledge;

        public struct_country Country
        {
            set { country = value; }
            get { return country; }
        }

        public struct_grp_code Grp_code
        {
            set { grp_code = value; }
            get { return grp_code; }
        }

        public string Cat
        {
            set { cat = value; }
            get { return cat; }
        }

        public bool IsUserDefinedGrp
        {
            set { isUserDefinedGrp = value; }
            get { return isUserDefinedGrp; }
        }

        public bool IsUserDefinedknowledge
        {
            set { isUserDefinedknowledge = value; }
            get { return isUserDefinedknowledge; }
        }

        public string UserDefinedGrp
        {
            set { userDefinedGrp = value; }
            get { return userDefinedGrp; }
        }

        public string UserDefinedKnowledge
        {
            set { userDefinedKnowledge = value; }
            get { return userDefinedKnowledge; }
        }

        public string UserDefinedKnowledgeBlock
        {
            set { userDefinedKnowledgeBlock = value; }
            get { return userDefinedKnowledgeBlock; }
        }

        public struct_attr Attr
        {
            set { attr = value; }
            get { return attr; }
        }

        public struct_resource Resource
        {
            set { resource = value; }
            get { return resource; }
        }

        /// <summary>
        /// The setter stores the given list reference, so a caller that keeps it sees later
        /// changes; assigning null makes loops over this list, such as the one in
        /// QuestionItem.Copy, throw NullReferenceException.
        /// </summary>
        public List<struct_knowledgeblock> KnowledgeBlock
        {
            set { knowledgeblock = value; }
            get { return knowledgeblock; }
        }

        public List<struct_knowledgepoint> Knowledge
        {
            set { knowledge = value; }
            get { return knowledge; }
        }

        private bool bDisposed = false;

        /// <summary>
        /// Only the two lists are created here; the struct-typed fields hold their default values
        /// until they are set.
        /// </summary>
        public KnowledgePointStruct()
        {
            knowledge = new List<struct_knowledgepoint>();
            knowledgeblock = new List<struct_knowledgeblock>();
        }

        #region Resource Destructor

        ~KnowledgePointStruct()
        {
            Dispose(false);
        }//~KnowledgePointStruct()

        /// <summary>
        /// Dispose the KnowledgePointStruct.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }//public void Dispose()

        /// <summary>
        /// Do Dispose the KnowledgePointStruct's content.
        /// </summary>
        protected virtual void Dispose(Boolean IsDisposing)
        {
            // Dispose sets bDisposed and suppresses the finalizer, so a second Dispose or a later
            // finalizer run does nothing further; the IsDisposing branch is empty, so nothing is
            // released.
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;
        }//protected virtual void Dispose(Boolean IsDisposing)

        #endregion
    }
}
