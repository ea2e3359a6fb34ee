/*
 * Plain data holders for remote units and their receiver addresses, remote groups, member groups
 * and subgroups, answer options, recorded answers, question serial numbers and year display.
 * RemoteMacNumber keeps an address as one Int32, RemoteItem wraps one of these with index, ID,
 * order and channel numbers, and RemoteList collects the items beside a MAC-to-ID dictionary.
 * RemoteGroupItem owns a RemoteList, numbers its items with serial IDs and then rebuilds that
 * dictionary from them, so IDs must be assigned before the dictionary is built and queried. The
 * answer-side lists of ints turn digit strings into values and back, and AnswerItem ties one such
 * list to question, score and timing data. Apart from AppInfoStruct, each class implements
 * IDisposable with the same flag-guarded Dispose pattern.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace TorroLin.Generic.DataType
{
    /// <summary>
    /// Internal to the assembly and carries no state, so constructing it has no effect beyond the
    /// allocation.
    /// </summary>
    class AppInfoStruct
    {
        public AppInfoStruct()
        {

        }
    }

   
    /// <summary>
    /// Holds one receiver address as a single Int32 and exposes it three ways: as the raw number,
    /// as a padded upper-case hex string, and as a one-byte ID taken from its low bits. Mac and
    /// MacString both write the same field, so whichever setter runs last decides the value.
    /// </summary>
    public class RemoteMacNumber : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose(bool) call; every later call sees it and returns at once, so
        /// Dispose may be called repeatedly, and by both the caller and the finalizer, without
        /// running twice.
        /// </summary>
        private bool bDisposed = false;
       
        /// <summary>
        /// Class Constructor
        /// </summary>
        public RemoteMacNumber()
        {
            
        }
        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() removes the object from
        /// finalization; it passes false so the managed-resource branch is skipped while other
        /// objects may already have been collected.
        /// </summary>
        ~RemoteMacNumber()
        {
            Dispose(false);
        }

        #region Method For IDisposable

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // Keeps the finalizer from calling Dispose(false) again after an explicit Dispose(),
            // and saves the object a trip through the finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            // Whichever path reaches this first, Dispose() or the finalizer, is the only one that
            // gets past this check.
            if (bDisposed)
                return;
            if (IsDisposing)
            {
                
                
            }
            bDisposed = true;

        }

        #endregion


        /// <summary>
        /// 接收機的MAC Address
        /// </summary>
        public Int32 Mac
        {
            // Accepts any Int32, including negative numbers and values wider than six hex digits;
            // nothing here limits the range.
            set
            {
                iMac = value;
            }
            get
            {
                return iMac;
            }
        }

        /// <summary>
        /// 遙控器編號，亦即iMac的後兩位
        /// </summary>
        public Int32 ID
        {
            get
            {
                // Masks away all but the lowest eight bits, which are the last two hex digits of
                // MacString. Example: Mac 0x12A3F7 gives ID 0xF7, that is 247, and any two
                // addresses that share their last byte share the same ID.
                return iMac & 0xFF;
            }
        }
        
        /// <summary>
        /// 接收機的MAC Address的字串表示型態
        /// </summary>
        public string MacString
        {
            set
            {
                // Parses the text as bare hex digits with no 0x prefix; leading and trailing white
                // space is allowed. Example: "0001A2" stores 418. Non-hex text throws
                // FormatException, null throws ArgumentNullException, more than eight hex digits
                // throws OverflowException, and "FFFFFFFF" stores -1 because HexNumber fills the
                // whole 32 bits.
                iMac = Int32.Parse(value , System.Globalization.NumberStyles.HexNumber , null);
            }
            get
            {
                // Formats in lower-case hex and then upper-cases the result, so the getter always
                // returns capitals whatever case the setter was given.
                string result = string.Format ("{0:x}",iMac).ToUpper();
                // Pads on the left to at least six characters but never cuts longer values.
                // Example: 418 gives "1a2", then "1A2", then "0001A2"; 0x1234567 stays "1234567",
                // and -1 gives "FFFFFFFF".
                result = result.PadLeft(6, '0');
                return result;
            }
        }

        /// <summary>
        /// MAC Address
        /// </summary>
        private Int32 iMac = 0;

        /// <summary>
        /// Same text as MacString, so a value stored through MacString reads back in padded
        /// upper-case form rather than exactly as it was typed.
        /// </summary>
        public override string ToString()
        {
            return MacString;
        }
    }

    /// <summary>
    /// Object that describe a Remote On The Device
    /// </summary>
    public class RemoteItem : IDisposable  //Dispose Method
    {
        private bool bDisposed = false;

        /// <summary>
        /// In groups built by RemoteGroupItem.GenerateDefaultRemoteGroupItem this equals the item's
        /// position in the list; elsewhere it is whatever the caller sets.
        /// </summary>
        public int RemoteIndex
        {
            get
            {
                return iRemoteIndex;
            }
            set
            {
                iRemoteIndex = value;
 
            }
        }

        /// <summary>
        /// Written by RemoteGroupItem's serial-number generators and copied into the MAC-to-ID
        /// dictionary as the value; nothing here checks that it is unique.
        /// </summary>
        public int RemoteID
        {
            get
            {
                return iRemoteID;
            }
            set
            {
                iRemoteID = value;
            }
        }

        /// <summary>
        /// A plain stored number; no method here reads it or sorts by it.
        /// </summary>
        public int RemoteOrder
        {
            get
            {
                return iRemoteOrder;
            }
            set
            {
                iRemoteOrder = value;
            }
        }

        public int Channel
        {
            get
            {
                return iChannel;
            }

            set
            {
                iChannel = value;
            }
        }

        /// <summary>
        /// The setter takes any reference, null included, but ToString and
        /// RemoteGroupItem.GenerateRemoteMacDictionary dereference it, so replacing it with null
        /// makes both of them throw NullReferenceException.
        /// </summary>
        public RemoteMacNumber RemoteNumber
        {
            get
            {
                return remoteMacNumber;
            }
            set
            {
                remoteMacNumber = value;
            }
            
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        public RemoteItem()
        {
            // Created here so that every constructor, including the two that chain through this(),
            // already has a RemoteMacNumber in place before it writes Mac or MacString.
            remoteMacNumber = new RemoteMacNumber();
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        public RemoteItem(int mac):this()
        {
            // Any Int32 is accepted unchanged, so RemoteItem(0x0001A2) prints as "0001A2".
            remoteMacNumber.Mac = mac;
        }


        /// <summary>
        /// Class Constructor
        /// </summary>
        public RemoteItem(string mac)
            : this()
        {
            // Parsing happens inside the constructor, so bad hex text throws from new
            // RemoteItem(...) and no item is produced.
            remoteMacNumber.MacString = mac;
        }

        /// <summary>
        /// Passes false so only the disposal flag is touched during garbage collection.
        /// </summary>
        ~RemoteItem()
        {
            Dispose(false);
        }

        #region Method For IDisposable

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            // Ends the object's disposal and, through the next line, cancels its finalizer.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;

        }

        #endregion

        /// <summary>
        /// 搖控器編號
        /// </summary>
        private int iRemoteIndex = 0;

        /// <summary>
        /// 搖控器編號識別碼
        /// </summary>
        private int iRemoteID = 0;

        /// <summary>
        /// 搖控器編號順序
        /// </summary>
        private int iRemoteOrder = 0;
   


        /// <summary>
        /// 台號,接收機的IDTable頻道號碼
        /// </summary>
        private int iChannel = 0;

        /// <summary>
        /// 遙控器物件
        /// </summary>
        private RemoteMacNumber remoteMacNumber = null;

        /// <summary>
        /// Transform To String
        /// </summary>
        /// <returns>String</returns>
        public  override string ToString()
        {
            // Reads through the current RemoteNumber, so the output follows any later change made
            // to that object.
            return remoteMacNumber.MacString;
        }
        
    }

    /// <summary>
    /// A list of RemoteItem together with a MAC-to-RemoteID dictionary. The dictionary does not
    /// follow the list: adding, removing or renumbering items leaves it unchanged until
    /// RemoteGroupItem.GenerateRemoteMacDictionary clears and refills it.
    /// </summary>
    public class RemoteList : List<RemoteItem>, IDisposable   //Dispose Method
    {
        private bool bDisposed = false;

       
        /// <summary>
        /// Returns the live dictionary object, not a copy, so callers can add or remove entries and
        /// the change is seen by QueryRmeoteIDByRemoteMac.
        /// </summary>
        public Dictionary<Int32, Int32> RemoteMacMappingDictionary
        {
            get
            {
                return dicRemoteMacMappingToRemoteID;
            }
        }

        Dictionary<Int32, Int32> dicRemoteMacMappingToRemoteID = null;
 

        /// <summary>
        /// Class Constructor
        /// </summary>
        public RemoteList()
        {
            // Created empty with the list, so the property never returns null, though it holds no
            // entries until a group rebuilds it.
            dicRemoteMacMappingToRemoteID = new Dictionary<int, int>();
        }

        #region method For Idisposable
        ~RemoteList()
        {
            Dispose(false);

        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            // Disposing the list does not touch the items it holds.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;

        }
        #endregion


        /// <summary>
        /// Builds a new item from the number and appends it, leaving RemoteID at 0 and the
        /// dictionary as it was.
        /// </summary>
        public void AddRemoteItem(Int32 mac)
        {

            Add (new RemoteItem(mac));
        }

        /// <summary>
        /// Goes through MacString parsing, so AddRemoteItem("00FF10") stores 0xFF10, and invalid
        /// hex throws before anything is added to the list.
        /// </summary>
        public void AddRemoteItem(string mac)
        {
            Add(new RemoteItem(mac));
        }


    }

    /// <summary>
    /// Dynamic Remote Group Info Object.But Some Information is fixed from group list.
    /// </summary>
    public class RemoteGroupItem : IDisposable
    {
        private bool bDisposed = false;

        /// <summary>
        /// Index, ID and order are plain numbers set by the caller; only the static factory fills
        /// any of these fields itself.
        /// </summary>
        private int iRemoteGroupIndex = 0;
        private int iRemoteGroupID = 0;
        private int iRemoteGroupOrder = 0;
        private string sGroupName = string.Empty;
        private int iChannel = 0;
        /// <summary>
        /// Set to the generated count by GenerateDefaultRemoteGroupItem and otherwise changed only
        /// through RemoteCount, so it can differ from RemotesList.Count after items are added or
        /// removed.
        /// </summary>
        private int iRemoteCount = 0;

        public int RemoteGroupIndex
        {
            get
            {
                return iRemoteGroupIndex;
            }
            set
            {
                iRemoteGroupIndex = value;
            }
        }

        public int RemoteGroupID
        {
            get
            {
                return iRemoteGroupID;
            }
            set
            {
                iRemoteGroupID = value;
            }
        }

        public int RemoteGroupOrder
        {
            get
            {
                return iRemoteGroupOrder;
            }
            set
            {
                iRemoteGroupOrder = value;
            }
        }

        public string GroupName
        {
            get
            {
                return sGroupName;
            }
            set
            {
                sGroupName = value;
            }
        }

        public int Channel
        {
            get
            {
                return iChannel;
            }
            set
            {
                iChannel = value;
            }
        }

        public int RemoteCount
        {
            get
            {
                return iRemoteCount;
            }
            set
            {
                iRemoteCount = value;
            }
        }

        /// <summary>
        /// Other Members in the group
        /// </summary>
        RemoteList listRemote = null;

        /// <summary>
        /// Replacing the list also replaces the MAC dictionary, because the dictionary belongs to
        /// the RemoteList object rather than to this group.
        /// </summary>
        public RemoteList RemotesList
        {
            get
            {
                return listRemote;
            }
            set
            {
                listRemote = value;
            }
        }
     
        /// <summary>
        /// Class Constructor
        /// </summary>
        public RemoteGroupItem()
        {
            // Gives every group its own list and dictionary, so RemotesList is not null unless a
            // caller later sets it to null.
            listRemote = new RemoteList();
        }
        
        ~RemoteGroupItem()
        {
            Dispose(false);
        }

        #region Method For IDisposable

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;

        }

        #endregion

        /// <summary>
        /// Set Value To Change RemoteMacNumber List
        /// </summary>
        /// <param name="list"></param>
        public void SetRemoteMacList(string[] list)
        {
        }

        public void SetRemoteMacList(int[] list)
        {
        }

        public void SetRemoteIDList(string[] list)
        {
        }

        public void SetRemoteIDList(int[] list)
        {
        }

        /// <summary>
        /// To generate the remote id to first member of  remote group list,to not exceed the boundary of item.
        /// </summary>
        /// <param name="startNumber">Start Number Of Generated ID</param>
        public void GenerateRemoteIDBySerialNumber(int startNumber)
        {
            // Numbers every item in list order, starting from startNumber. Example: startNumber 10
            // with three items gives IDs 10, 11 and 12; an empty list changes nothing.
            int serial = 0;
            serial = startNumber;
            foreach (RemoteItem item in listRemote)
            {

                item.RemoteID = serial;
                serial++;

            }

        }

        /// <summary>
        /// Numbers only the slice from startIndex for count items and leaves the IDs outside it
        /// untouched.
        /// </summary>
        public void GenerateRemoteIDBySerialNumber(int startIndex, int startNumber,int count)
        {
            int serial = 0;
            serial = startNumber;
            // A zero count returns before anything else is checked; a negative count passes the
            // checks but the loop below never runs, because pos < startIndex + count is false from
            // the start.
            if (count == 0)
                return;
            //to fit the boundary of list
            if (startIndex + count > listRemote.Count)
                return;
            // Together with the bound check above, keeps every pos inside the list, so
            // listRemote[pos] never throws. Out-of-range requests return silently without
            // numbering any item.
            if (startIndex < 0)
                return;

            // Example: a list of five items with startIndex 1, startNumber 100 and count 3 sets
            // items 1, 2 and 3 to 100, 101 and 102; startIndex 3 with count 3 would need six items
            // and is ignored.
            for (int pos = startIndex ; pos < startIndex + count; pos++)
            {

                RemoteItem item = listRemote[pos];
                item.RemoteID = serial;
                serial++;

            }

        }

        /// <summary>
        /// To generate mapping dictionary between mac and id
        /// </summary>
        public void GenerateRemoteMacDictionary()
        {
            // Clearing first means entries left from an earlier build, or from items since
            // removed, do not remain in the map.
            listRemote.RemoteMacMappingDictionary.Clear();
            foreach (RemoteItem item in listRemote)
            {
                // Keys on the current Mac and stores the current RemoteID, so IDs must be assigned
                // before this runs. Dictionary.Add throws ArgumentException when two items share a
                // Mac, leaving the map filled only up to the duplicate.
                listRemote.RemoteMacMappingDictionary.Add(item.RemoteNumber.Mac,item.RemoteID);
                
            }

        }

        /// <summary>
        /// Reads only the dictionary, never the list, so answers reflect the last
        /// GenerateRemoteMacDictionary call; an address added or renumbered after that returns the
        /// old value or -1.
        /// </summary>
        public int QueryRmeoteIDByRemoteMac(int mac)
        {
            int id = -1;
            // TryGetValue sets id whether or not it finds the key, but a miss still returns -1
            // through the else branch. A stored ID of -1 cannot be told apart from a missing
            // address.
            if (listRemote.RemoteMacMappingDictionary.TryGetValue(mac, out id))
            {
                return id;
            }
            else
            {
                return -1;
            }
        }


        /// <summary>
        /// To generate remote group list by a start remote mac
        /// </summary>
        /// <param name="startRemoteMac">Start remote mac</param>
        /// <param name="count">generated  remote mac count</param>
        /// <returns>RemoteGroup Reference</returns>
        static public RemoteGroupItem GenerateDefaultRemoteGroupItem(int startRemoteMac, int count)
        {
            //to avoid overflow
            if (startRemoteMac + count > 0x00ffffff)
                return null;
            // Reached only when startRemoteMac + count is at most 0x00FFFFFF, so the last address,
            // startRemoteMac + count - 1, fits in six hex digits. Example: start 0xFFFFF0 with
            // count 15 passes and ends at 0xFFFFFE, while count 16 sums to 0x1000000 and returns
            // null.
            RemoteGroupItem item = new RemoteGroupItem();
            // Writes the private fields directly, which a static method of the same class may do;
            // the group's ID, order and channel stay 0.
            item.iRemoteCount = count;
            item.sGroupName = "Default Remote Group";
            int tempMac;
            tempMac = startRemoteMac;

            for (int i = 0; i < count; i++)
            {
                // Each item starts with its own RemoteMacNumber at 0 and is then given the next
                // address, so no two items share one.
                RemoteItem remoteItem = new RemoteItem();

               remoteItem.RemoteIndex = i;
               // RemoteIndex and RemoteID both equal the 0-based position. Example: start 0x000100
               // with count 3 gives addresses 000100, 000101 and 000102 with IDs 0, 1 and 2.
               remoteItem.RemoteID = i;
               remoteItem.RemoteNumber.Mac = tempMac;
               item.listRemote.Add(remoteItem);

               tempMac++;
            }
            // The MAC dictionary is still empty at this point; GenerateRemoteMacDictionary has to
            // run before QueryRmeoteIDByRemoteMac can find anything.
            return item;

        }
    }

    /// <summary>
    /// Adds nothing to List&lt;RemoteGroupItem&gt; beyond the disposal flag; disposing it does not
    /// dispose the groups it holds.
    /// </summary>
    public class RemoteGroupList : List<RemoteGroupItem>, IDisposable
    {
        private bool bDisposed = false;
        public RemoteGroupList()
        {

        }
        #region method For Idisposable
        ~RemoteGroupList()
        {
            Dispose(false);

        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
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

    /// <summary>
    /// Debug install 20101126!!
    /// A OptionAsnwer Item Is A List Of Options Selected By A Member at one time or a voting
    /// </summary>
    public class OptionAsnwer : List<int>, IDisposable
    {
        /// <summary>
        /// Reads or replaces only the final element and never appends. The setter does nothing on
        /// an empty list, and the getter returns -1 there, so -1 also comes back when -1 itself was
        /// stored last.
        /// </summary>
        public int LastOptionAnswer
        {
            set
            {
                if (this.Count != 0)
                {
                    // Overwrites the value at the end; Count is unchanged.
                    this[Count - 1] = value;
                }
            }
            get
            {
                int last = -1;
                if (this.Count != 0)
                {
                    last = this[Count - 1];
                    
                }
                return last;
            }
        }

        private bool bDisposed = false;

        /// <summary>
        /// Class constructor
        /// </summary>
        public OptionAsnwer()
        {
            // Only pre-sizes the backing array; the list still grows past 20 answers when more are
            // added.
            this.Capacity = 20;
        }

        /// <summary>
        /// Keeps the given order and any duplicates, so new OptionAsnwer(2, 2, 4) holds three
        /// values.
        /// </summary>
        public OptionAsnwer(params int[] answer)
            : this()
        {
            // Runs after this() has set the capacity, so the list starts empty before the
            // arguments are copied in.
            this.Clear();
            foreach (int index in answer)
            {
                Add(index);
            }
        }

        #region method For Idisposable
        ~OptionAsnwer()
        {
            Dispose(false);

        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;

        }
        #endregion

        /// <summary>
        /// Replaces the contents wholesale; AddRange throws ArgumentNullException for a null array,
        /// after the list has already been cleared.
        /// </summary>
        public void SetAnswers(int[] items)
        {
            this.Clear();
            this.AddRange(items);
        }

        /// <summary>
        /// Converts one character at a time, so any non-digit character, a space included, makes
        /// Convert.ToInt32 throw FormatException after the list was cleared and partly refilled.
        /// </summary>
        public void SetAnswers(string items)
        {
            this.Clear();
            foreach (char c in items)
            {
                // Each character is one answer digit, so "12" stores 1 and 2, and ToString gives
                // back "12".
                Add(Convert.ToInt32(c.ToString()));

            }

        }

        /// <summary>
        /// ToArray returns a new array, so changes made to it do not reach this list.
        /// </summary>
        public int[] GetAnswerArray()
        {

            return this.ToArray();
         
        }

    

        /// <summary>
        /// Joins the values with no separator, so it reverses SetAnswers(string) only for
        /// single-digit values; [1, 2] and [12] both print "12", and an empty list prints "".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new StringBuilder();
            foreach (int data in this)
            {
                builder.Append(data.ToString());
            }
            return builder.ToString();
            
        }
     
     
    }

    /// <summary>
    /// Debug install 20101114!!
    /// </summary>
    public class AnswerItem : IDisposable
    {
        /// <summary>
        /// Guards the shared disposal pattern; disposing an answer does not dispose its
        /// OptionAnswer list.
        /// </summary>
        private bool bDisposed = false;

        public int AnswerIndex
        {
            get
            {
                return iAnswerIndex;
            }
            set
            {
                iAnswerIndex = value;
            }
        }

        public Int32 AnswerID
        {
            get
            {
                return iAnswerID;
            }
            set
            {
                iAnswerID = value;
            }
        }

        /// <summary>
        /// Despite the property's spelling, this reads and writes the order field iAnswerOrder.
        /// </summary>
        public Int32 AnswerOeder
        {
            get
            {
                return iAnswerOrder;
            }
            set
            {
                iAnswerOrder = value;
            }
        }

        public Int32 QuestionIndex
        {
            get
            {
                return iQuestionIndex;
            }
            set
            {
                iQuestionIndex = value;
            }
        }

        public Int32 QuestionID
        {
            get
            {
                return iQuestionID;
            }
            set
            {
                iQuestionID = value;
            }
        }

        

        /// <summary>
        /// Starts as string.Empty rather than null, so callers can read its length without a null
        /// check until someone assigns null.
        /// </summary>
        public string StringAnswer
        {
            get
            {
                return sStringAnswer;
            }
            set
            {
                sStringAnswer = value;
            }
        }

        public double Score
        {
            get
            {
                return dScore;
            }
            set
            {
                dScore = value;
            }
        }

        /// <summary>
        /// Can be replaced, null included; only the parameterless constructor creates an empty list
        /// for it.
        /// </summary>
        public OptionAsnwer OptionAnswer
        {
            get
            {
                return optionAnswer;
            }
            set
            {
                optionAnswer = value;
            }
        }

        /// <summary>
        /// Starts at DateTime.MinValue until a caller assigns a time.
        /// </summary>
        public DateTime AnswerTime
        {
            get
            {
                return dateAnswerTime;
            }
            set
            {
                dateAnswerTime = value;
            }
        }

        /// <summary>
        /// Starts at a zero TimeSpan.
        /// </summary>
        public TimeSpan AnswerSpendTime
        {
            set
            {
                timeAnswerSpendTime = value;
            }
            get
            {
                return timeAnswerSpendTime;
            }

        }

        public EQuestionAnswerType QuestionAnswerType
        {
            get
            {
                return eQuestionAnswerType;
            }
            set
            {
                eQuestionAnswerType = value;
            }

        }

        public EEliminatedState EliminatedStatus
        {
            get
            {
                return eEliminatedStatus;
            }
            set
            {
                eEliminatedStatus = value;
            }
        }

        

        public EAnswerCorrectState AnswerCorrectState
        {
            get
            {
                return eAnswerCorrectState;
            }
            set
            {
                eAnswerCorrectState = value;
            }
        }
        /// <summary>
        /// Index, ID and order of the answer itself, followed by the index and ID of its question;
        /// all start at 0.
        /// </summary>
        private int iAnswerIndex = 0;
        private Int32 iAnswerID = 0;
        private int iAnswerOrder = 0;

        private int iQuestionIndex = 0;
        private Int32 iQuestionID = 0;

        private string sStringAnswer = string.Empty;

        /// <summary>
        /// Per-answer score; AnswerList and AnswerDictionary keep their own TotalScore, which
        /// nothing here adds up from these values.
        /// </summary>
        private double dScore = 0;
        private OptionAsnwer optionAnswer = null;
        /// <summary>
        /// A stored value only; nothing in this class compares AnswerTime with AnswerSpendTime.
        /// </summary>
        private DateTime dateAnswerTime = DateTime.MinValue;
        private TimeSpan timeAnswerSpendTime = TimeSpan.FromSeconds (0);
        
        /// <summary>
        /// Initial enum states for a newly made answer; the enums' members are defined outside this
        /// class.
        /// </summary>
        private EQuestionAnswerType eQuestionAnswerType = EQuestionAnswerType.SingleAnswer;
        private EEliminatedState eEliminatedStatus = EEliminatedState.UnEliminated;

        private EAnswerCorrectState eAnswerCorrectState = EAnswerCorrectState.None;

      

 
        public AnswerItem()
        {
            // Gives each new answer its own empty option list, so two answers never share one
            // unless a caller assigns the same list to both.
            optionAnswer = new OptionAsnwer();
        }

        public AnswerItem(AnswerItem source)
        {

        }

        ~AnswerItem()
        {
            Dispose(false);
        }

        #region Method For IDisposable

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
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

    /// <summary>
    /// Debug install 20101114!!
    /// </summary>
    public class AnswerList : List<AnswerItem>, IDisposable
    {
        /// <summary>
        /// Set only through TotalScore; it is not recalculated when answers are added, changed or
        /// removed.
        /// </summary>
        private double dTotalScore = 0;

        public double TotalScore
        {
            get
            {
                return dTotalScore;
            }
            set
            {
                dTotalScore = value;
            }
        }

        private bool bDisposed = false;

        public AnswerList()
        {
            // Pre-sizes room for 1000 answers; the list can still grow beyond that.
            this.Capacity = 1000;
        }

        #region Method For IDisposable
        ~AnswerList()
        {
            Dispose(false);
        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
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

    #region Answer Dictionary
    /// <summary>
    /// Answers keyed by an int chosen by the caller; Dictionary rules apply, so Add throws on a
    /// repeated key while the indexer overwrites it.
    /// </summary>
    public class AnswerDictionary : Dictionary<int, AnswerItem>, IDisposable
    {

        /// <summary>
        /// Like AnswerList's total, a stored number that no member here derives from the answers.
        /// </summary>
        private double dTotalScore = 0;

        public double TotalScore
        {
            get
            {
                return dTotalScore;
            }
            set
            {
                dTotalScore = value;
            }
        }

        private bool bDisposed = false;

        public AnswerDictionary()
        {
        }

        #region Method For IDisposable
        ~AnswerDictionary()
        {
            Dispose(false);
        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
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
    #endregion

    /// <summary>
    /// Debug install 20101112!!
    /// </summary>
    public class SubGroupInfo : IDisposable
    {


        private int iSubGroupIndex = 0;
        private int iSubGroupID = 0;
        private int iSubGroupOrder = 0;
        private string sSubGroupName = string.Empty;
        /// <summary>
        /// Has no initializer, so it starts at the int default of 0, like the other counters.
        /// </summary>
        private int iMemberCount;

        public int SubGroupIndex
        {
            get
            {
                return iSubGroupIndex;
            }
            set
            {
                iSubGroupIndex = value;
            }

        }

        public int SubGroupID
        {
            get
            {
                return iSubGroupID;
            }
            set
            {
                iSubGroupID = value;
            }

        }
        public int SubGroupOrder
        {
            set
            {
                iSubGroupOrder = value;
            }
            get
            {
                return iSubGroupOrder;
            }
        }

        public string SubGroupName
        {
            set
            {
                sSubGroupName = value;
            }
            get
            {
                return sSubGroupName;
            }
        }

        /// <summary>
        /// Stored on its own and not tied to MemberList.Count, so the two can disagree.
        /// </summary>
        public int MemberCount
        {
            get
            {
                return iMemberCount;
            }
            set
            {
                iMemberCount = value;
            }
        }

        public List<MemberItem> MemberList
        {
            set
            {
                listMember = value;
            }
            get
            {
                return listMember;
            }
        }

        private bool bDisposed = false;

        private List<MemberItem> listMember = null;

        public SubGroupInfo()
        {
            // Goes through the property setter, which has the same effect as assigning listMember.
            this.MemberList = new List<MemberItem>();
        }

        public SubGroupInfo(SubGroupInfo source)
        {

        }

        ~SubGroupInfo()
        {
            Dispose(false);
        }

        #region Method For IDisposable

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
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

    /// <summary>
    /// Debug install 20101126!!
    /// </summary>
    public class SubGroupList : List<SubGroupInfo>, IDisposable
    {
        /// <summary>
        /// Debug install 20101126!!
        /// </summary>
        private int iSubGroupCount = 0;

        /// <summary>
        /// Debug install 20101126!!
        /// number of group members(only suggestion,maybe may not correct)
        /// </summary>
        public int SubGroupCount
        {
            // Independent of the list's own Count; setting it adds or removes no SubGroupInfo
            // items.
            get
            {
                return iSubGroupCount;
            }
            set
            {
                iSubGroupCount = value;
            }
        }

        private bool bDisposed = false;

        public SubGroupList()
        {

        }

        #region Method For IDisposable
        ~SubGroupList()
        {
            Dispose(false);
        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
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

    /// <summary>
    /// Stores a year as its AD number and chooses at read time how to print it, so changing
    /// YearType changes the text without touching the stored value.
    /// </summary>
    public class YearFormat : IDisposable
    {
        //ROC,Common Era...
        private EYearType eYearType = EYearType.AD;

        public EYearType YearType
        {
            set
            {
                eYearType = value;
            }
            get
            {
                return eYearType;
            }
        }

        private int iYear = 0;

        /// <summary>
        /// Always the AD number; the year-type conversion happens only in YearString.
        /// </summary>
        public  int YearADValue
        {
            set
            {
                iYear = value;
            }
            get
            {
                return iYear;
            }
        }

        public string YearString
        {
            get
            {
                 string result = string.Empty;
                // Chosen from the current YearType on each read; nothing is cached.
                switch (eYearType)
                {
                    case EYearType.AD:
                        result = iYear.ToString();
                        break;
                    case EYearType.ROC :
                        // Subtracts 1911 from the stored year. Example: 2011 gives "100"; a year
                        // of 1911 or earlier gives "0" or a negative number such as 1900 giving
                        // "-11".
                        result = (iYear - 1911).ToString();
                        break;
                    // Any other EYearType value falls back to the plain AD number, the same as the
                    // AD case.
                    default:
                        result = iYear.ToString();
                        break;
                }
                 return result;
            }
        }

        private bool bDisposed = false;

        #region Method For Idispoasbole
        ~YearFormat()
        {
            Dispose(false);
        }



        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {

            }
            bDisposed = true;

        }
        #endregion

        /// <summary>
        /// Same text as YearString, so a new YearFormat prints "0" because iYear starts at 0.
        /// </summary>
        public override string ToString()
        {
            return YearString;
        }
    }

    /// <summary>
    /// Debug install 20101112!!  
    /// </summary>
    public class GroupInfo : IDisposable
    {
        /// <summary>
        /// Plain identity and naming values for the group, all empty or zero until a caller or
        /// GenerateDefaultGroupItem sets them.
        /// </summary>
        int iGroupIndex = 0;
        int iGroupID = 0;
        int iGroupOrder = 0;
        string sOrganizationName = string.Empty;
        /// <summary>
        /// A stored count; the constructor does not align it with MembersList.Count, and only
        /// GenerateDefaultGroupItem sets both together.
        /// </summary>
        int iMemberCount = 0;
        string sGroupName = string.Empty;
        string sAcademicName = string.Empty;
        string sSemesterName = string.Empty;
        string sGradeName = string.Empty;

        YearFormat formatYear = null;
        MemberList listHost = null;

        /// <summary>
        /// Initial state of a new group; these enum types are defined outside this class.
        /// </summary>
        ESubGroupState eSubGroupState = ESubGroupState.Closed;
        EGroupType eGroupType = EGroupType.ClassGroup;


        SubGroupList listSubGroup = null;

        /// <summary>
        /// To Be Diserted
        /// </summary>
        MemberList listMember = null;
        /// <summary>
        /// Starts at EServerUploadPermissions.None until a caller assigns another value.
        /// </summary>
        EServerUploadPermissions eServerUploadPermissions = EServerUploadPermissions.None;

        private bool bDisposed = false;

        public int GroupIndex
        {
            get
            {
                return iGroupIndex;
            }
            set
            {
                iGroupIndex = value;
            }
        }

        public int GroupID
        {
            get
            {
                return iGroupID;
            }
            set
            {
                iGroupID = value;
            }
        }

        public int GroupOrder
        {
            get
            {
                return iGroupOrder;
            }
            set
            {
                iGroupOrder = value;
            }
        }

        public string OrganizationName
        {
            get
            {
                return sOrganizationName;
            }
            set
            {
                sOrganizationName = value;
            }
        }

        public int MemberCount
        {
            get
            {
                return iMemberCount;
            }
            set
            {
                iMemberCount = value;
            }
        }

        public string GroupName
        {
            get
            {
                return sGroupName;
            }
            set
            {
                sGroupName = value;
            }
        }

        public string AcademicName
        {
            get
            {
                return sAcademicName;
            }
            set
            {
                sAcademicName = value;
            }
        }

        public string SemesterName
        {
            get
            {
                return sSemesterName;
            }
            set
            {
                sSemesterName = value;
            }
        }

        public string GradeName
        {
            get
            {
                return sGradeName;
            }
            set
            {
                sGradeName = value;
            }
        }

        public YearFormat Year
        {
            get
            {
                return formatYear;
            }
            set
            {
                formatYear = value;
            }
        }

        public MemberList HostList
        {
            get
            {
                return listHost;
            }
            set
            {
                listHost = value;
            }
        }

        public ESubGroupState SubGroupState
        {
            get
            {
                return eSubGroupState;
            }
            set
            {
                eSubGroupState = value;
            }
        }

        public EGroupType GroupType
        {
            get
            {
                return eGroupType;
            }
            set
            {
                eGroupType = value;
            }
        }

        public SubGroupList SubGroupsList
        {
            get
            {
                return listSubGroup;
            }
            set
            {
                listSubGroup = value;
            }
        }

        public MemberList MembersList
        {
            get
            {
                return listMember;
            }
            set
            {
                listMember = value;
            }
        }

        public EServerUploadPermissions ServerUploadPermissions
        {
            get
            {
                return eServerUploadPermissions;
            }
            set
            {
                eServerUploadPermissions = value;
            }
        }

        /// <summary>
        /// Class Constrcutor
        /// </summary>
        public GroupInfo()
        {
            // Creates every collection plus a YearFormat, so none of these properties is null on a
            // new group until a caller replaces it with null.
            listSubGroup = new SubGroupList();
            listMember = new MemberList();
            listHost = new MemberList();
            Year = new YearFormat();
        }
       

        /// <summary>
        /// Class Constrcutor
        /// </summary>
        /// <param name="source">Source Item</param>
        public GroupInfo(GroupInfo source)
        {

        }

        ~GroupInfo()
        {
            Dispose(false);
        }

        #region Method For IDisposable

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
		        
            }
                bDisposed = true;

            }
	        #endregion

        /// <summary>
        /// Builds a group of memberCount sample members. Example: memberCount 3 gives members named
        /// "Member " plus "1", "2" and "3", with MemberID and SeatID 1 to 3 and MemberIndex and
        /// RemoteID 0 to 2. Zero or a negative count gives an empty member list.
        /// </summary>
        public static GroupInfo GenerateDefaultGroupItem(int memberCount)
        {
            GroupInfo item = new GroupInfo();
            // Sets the count field directly to the requested number, so MemberCount matches the
            // members added below.
            item.iMemberCount = memberCount;
            item.sGroupName = "Default Group";

            for (int i = 0; i < memberCount; i++)
            {
                MemberItem memItem = new MemberItem();
                memItem.MemberName.FamilyName = "Member ";
                memItem.MemberName.FirstName = (i + 1).ToString();
                // MemberID and SeatID start at 1, while MemberIndex and RemoteID start at 0.
                memItem.MemberID = i + 1;
                memItem.SeatID = i + 1;
                memItem.MemberIndex = i;
                // Uses the same 0-based numbering as the IDs that GenerateDefaultRemoteGroupItem
                // assigns, so member i lines up with the remote at position i of a default remote
                // group.
                memItem.RemoteID = i;
                // Members go into MembersList; HostList and SubGroupsList stay empty.
                item.listMember.Add(memItem);

            }
            return item;

        }

       
    }

    /// <summary>
    /// Adds nothing to List&lt;GroupInfo&gt; beyond the disposal flag; the groups it holds are not
    /// disposed with it.
    /// </summary>
    public class GroupList : List<GroupInfo>, IDisposable
    {
        private bool bDisposed = false;
        public GroupList()
        {

        }
        #region method For Idisposable
        ~GroupList()
        {
            Dispose(false);

        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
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

    /// <summary>
    /// Debug install 20101112!!
    /// </summary>
    [Serializable()]
    public class OptionItem : IDisposable
    {
        /// <summary>
        /// Numbering, text and point value of one choice; the strings start empty rather than null.
        /// </summary>
        private int iOptionIndex = 0;
        private Int32 iOptionID = 0;
        private int iOptionOrder = 0;
        private string sContent = string.Empty;
        private double dPoint = 0;
        private string sExplain = string.Empty;
        private string sAttachment = string.Empty;
        private string sLink = string.Empty;
        /// <summary>
        /// A new option's correctness starts as Unknown until a caller sets it.
        /// </summary>
        private EOptionCorrectState eOptionCorrectState = EOptionCorrectState.Unknown;


        /// <summary>
        /// Unlike the other classes this flag is public, so code outside the class can read or
        /// change whether Dispose(bool) still runs its body.
        /// </summary>
        public bool bDisposed = false;

        public int OptionIndex
        {
            get
            {
                return iOptionIndex;
            }
            set
            {
                iOptionIndex = value;
            }
        }

        public Int32 OptionID
        {
            get
            {
                return iOptionID;
            }
            set
            {
                iOptionID = value;
            }
        }

        public int OptionOrder
        {

            get
            {
                return iOptionOrder;
            }

            set
            {
                iOptionOrder = value;
            }

        }

        public string Content
        {
            get
            {
                return sContent;
            }
            set
            {
              sContent = value;
            }
        }

        public double Point
        {

            get
            {
                return dPoint;
            }

            set
            {
                dPoint = value;
            }

        }

        public string Explain
        {
            get
            {
                return sExplain;
            }
            set
            {
                sExplain = value;
            }
        }

        public string Attachment
        {
            get
            {
                return sAttachment;
            }
            set
            {
                sAttachment = value;
            }
        }

        public string Link
        {
            get
            {
                return sLink;
            }
            set
            {
                sLink = value;
            }
        }

        public EOptionCorrectState OptionCorrectState
        {
            get
            {
                return eOptionCorrectState;
            }
            set
            {
                eOptionCorrectState = value;
            }
        }

        public OptionItem()
        {

        }

        public OptionItem(OptionItem source)
        {

        }

        ~OptionItem()
        {
            Dispose(false);
        }

        #region Method For IDisposable

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {

            if (bDisposed)
                return;
            if (IsDisposing)
            {

            }
            bDisposed = true;


        }
	    #endregion

        /// <summary>
        /// Copy This Object
        /// </summary>
        /// <returns></returns>
        public OptionItem Copy()
        {
            // Copies each of the nine data properties into a new object; the strings are shared
            // references, which is harmless because strings cannot change. The copy's disposal
            // flag starts false whatever the source's state.
            OptionItem item = new OptionItem();
            item.OptionIndex = this.OptionIndex;
            item.OptionID = this.OptionID;
            item.OptionOrder = this.OptionOrder;
            item.Content = this.Content;
            item.Point = this.Point;
            item.Explain = this.Explain;
            item.Attachment = this.Attachment;
            item.Link = this.Link;
            item.OptionCorrectState = this.OptionCorrectState;
            return item;
        }
    }

    /// <summary>
    /// Debug install 20101112!!
    /// </summary>
    [Serializable()]
    public class OptionList : List<OptionItem>, IDisposable
    {
        #region method For Idisposable
        /// <summary>
        /// Passes false so only the flag changes during garbage collection; the options are not
        /// disposed.
        /// </summary>
        ~OptionList()
        {
            Dispose(false);

        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;

        }
        #endregion

        /// <summary>
        /// Declared after the disposal methods, but field order does not matter in C#.
        /// </summary>
        private bool bDisposed = false;

        public OptionList()
        {
        }

        /// <summary>
        /// Debug install 20101115!!
        /// </summary>
        /// <param name="optionCount"></param>
        public void AddOptionByCount(int optionCount)
        {
            // Discards any existing options first, so the list ends up with exactly optionCount
            // items, or none when the count is zero or negative.
            this.Clear();
            for (int i = 0; i < optionCount; i++)
            {
                OptionItem option = new OptionItem();
                // Example: optionCount 4 gives OptionID 1 to 4, OptionIndex and OptionOrder 0 to
                // 3, and Content "1" to "4"; the other fields keep their defaults.
                option.OptionID = i + 1;
                option.OptionIndex = i;
                option.OptionOrder = i;
                option.Content = (i + 1).ToString();
                this.Add(option);
            }
        }
    }

    /// <summary>
    /// A OptionAsnwer Item Is A List Of Options Selected By A Member at one time or a voting
    /// </summary>
    [Serializable()]
    public class CorrectOptionAnswer : List<int>, IDisposable
    {
        /// <summary>
        /// Same contract as OptionAsnwer.LastOptionAnswer: -1 when empty, and a set on an empty
        /// list is ignored.
        /// </summary>
        public int LastOptionAnswer
        {
            set
            {
                if (this.Count != 0)
                {
                    this[Count - 1] = value;
                }
            }
            get
            {
                int last = -1;
                if (this.Count != 0)
                {
                    last = this[Count - 1];

                }
                return last;
            }
        }

        private bool bDisposed = false;

        /// <summary>
        /// Unlike OptionAsnwer, starts with the default List capacity.
        /// </summary>
        public CorrectOptionAnswer()
        {
        }

        public CorrectOptionAnswer(params int[] answer)
            : this()
        {
            // The list is still empty here, so the loop simply copies the arguments in their given
            // order.
            this.Clear();
            foreach (int index in answer)
            {
                Add(index);
            }
        }

        #region method For Idisposable
        ~CorrectOptionAnswer()
        {
            Dispose(false);

        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;

        }
        #endregion

        public void SetAnswers(int[] items)
        {
            this.Clear();
            this.AddRange(items);
        }

        /// <summary>
        /// Clears before converting, so a non-digit character throws FormatException and leaves
        /// only the digits read before it.
        /// </summary>
        public void SetAnswers(string items)
        {
            this.Clear();
            foreach (char c in items)
            {
                // Each character is stored as its digit value, so "3" becomes 3.
                Add(Convert.ToInt32(c.ToString()));

            }

        }

        public int[] GetAnswerArray()
        {

            // Returns a new array each time.
            return this.ToArray();

        }



        /// <summary>
        /// Concatenates without separators; multi-digit values such as 10 cannot be told apart from
        /// the pair 1, 0 in the output.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new StringBuilder();
            foreach (int data in this)
            {
                builder.Append(data.ToString());
            }
            return builder.ToString();

        }


    }

    /// <summary>
    /// Debug install 20101112!!
    /// </summary>
    [Serializable()]
    public class AnswerIndex : List<int>, IDisposable
    {
        /// <summary>
        /// Reads or replaces only the last element; -1 on an empty list, and a set on an empty list
        /// is ignored.
        /// </summary>
        public int LastIndex
        {
            set
            {
                if (this.Count != 0)
                {
                    this[Count - 1] = value;
                }
            }
            get
            {
                int last = -1;
                if (this.Count != 0)
                {
                    last = this[Count - 1];

                }
                return last;
            }
        }

        private bool bDisposed = false;

        public AnswerIndex()
        {
        }

        /// <summary>
        /// Stores the given values in order, duplicates kept.
        /// </summary>
        public AnswerIndex(params int[] index)
            : this()
        {
            this.Clear();
            foreach (int point in index)
            {
                Add(point);
            }
        }

        #region method For Idisposable
        ~AnswerIndex()
        {
            Dispose(false);

        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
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

    /// <summary>
    /// Debug install 20101112!!
    /// </summary>
    [Serializable()]
    public class QuestionSerialNumber : IDisposable
    {

        /// <summary>
        /// Basic serial number.
        /// </summary>
        private int iPrimaryNumber = -1;

        /// <summary>
        /// Basic serial number.
        /// </summary>
        public int PrimaryNumber
        {
            // All three setters accept any int, including zero and negatives; SerialString treats
            // anything below 1 as absent.
            set
            {
                if (iPrimaryNumber != value)
                {
                    iPrimaryNumber = value;
                }

            }
            get
            {
                return iPrimaryNumber;
            }
        }

        /// <summary>
        /// Time serial number.
        /// </summary>
        private int iSecondaryNumber = -1;

        /// <summary>
        /// Time serial number.
        /// </summary>
        public int SecondaryNumber
        {
            set
            {
                if (iSecondaryNumber != value)
                {
                    iSecondaryNumber = value;
                }
            }
            get
            {
                return iSecondaryNumber;
            }
        }

        /// <summary>
        /// Question serial number.
        /// </summary>
        private int iThirdNumber = -1;

        /// <summary>
        /// Question serial number.
        /// </summary>
        public int ThirdNumber
        {
            set
            {
                if (iThirdNumber != value)
                {
                    iThirdNumber = value;
                }
            }
            get
            {
                return iThirdNumber;
            }
        }



        private bool bDisposed = false;

        public QuestionSerialNumber()
        {

        }

        /// <summary>
        /// Writes the fields directly; the resulting values are the same as assigning the three
        /// properties.
        /// </summary>
        public QuestionSerialNumber(int primaryNumber, int secondaryNumber, int thirdNumber)
            : this()
        {
            iPrimaryNumber = primaryNumber;
            iSecondaryNumber = secondaryNumber;
            iThirdNumber = thirdNumber;
        }

        #region method For Idisposable
        ~QuestionSerialNumber()
        {
            Dispose(false);

        }

        /// <summary>
        /// 釋放此物件佔用的所有資源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release Resources
        /// </summary>
        /// <param name="IsDisposing">Is Disposing or Finalize</param>
        /// <remarks> </remarks>
        protected virtual void Dispose(bool IsDisposing)
        {
            if (bDisposed)
                return;
            if (IsDisposing)
            {
            }
            bDisposed = true;

        }
        #endregion

        /// <summary>
        /// Display a serial number about the item on list.
        /// </summary>
        public string SerialString
        {
            get
            {
                // Records whether the secondary part was written, so the third part knows whether
                // it needs a ".0" placeholder.
                bool bPoint = false;
                StringBuilder builder = new StringBuilder();
                // Each part prints only when it is at least 1, so a new object, with every part at
                // -1, returns an empty string.
                if (iPrimaryNumber >= 1)
                {


                    builder.Append(iPrimaryNumber.ToString());
                }

                // Always printed with a leading dot, even without a primary part: (0, 2, 0) gives
                // ".2".
                if (iSecondaryNumber >= 1)
                {
                    bPoint = true;
                    builder.Append("." + iSecondaryNumber.ToString());
                }
                if (iThirdNumber >= 1)
                {


                    // Fills the missing middle part so the third number keeps its position.
                    // Examples: (3, 2, 5) gives "3.2.5", (3, -1, 5) gives "3.0.5", and (-1, -1, 4)
                    // gives ".0.4".
                    if (!bPoint)
                    {
                        builder.Append(".0");
                    }
                    builder.Append("." + iThirdNumber.ToString());
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Same text as SerialString, so an object with no part at 1 or above prints as an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            return this.SerialString;
        }

    }
}
