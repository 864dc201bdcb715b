using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElmeLix.Data
{
    /// <summary>
    /// 보고서 출력 정보를 담는 클래스
    /// </summary>    
    public class ReportOut
    {
        /// <summary>
        /// Not set by the constructor. Assign it through FolderPath.
        /// </summary>
        public String m_sFolderPath;
        public String szReportNo;
        public String szPipeNo;
        public String szSurveyor;
        public String szManhole;
        public String szManhole2;
        public String szPipeType;
        public String szDiameter;
        public String szDrainMethod;
        public String szRunDirection;
        public String szEduComplete;
        public String szLatitude;
        public String szLongitude;
        public String szSido;
        public String szGugun;
        public String szDong;
        public String szArea;
        public String szArea2;
        public String szArea3;
        public String szLayYear;
        public String szFileName;
        public String szAddr;

        public String FolderPath
        {
            get { return this.m_sFolderPath; }
            set { this.m_sFolderPath = value; }
        }

        /// <summary>
        /// Every argument is a positional string, so swapping two of them still compiles.
        /// </summary>
        public ReportOut(String _szReportNo, String _szPipeNo, String _szSurveyor, String _szManhole, String _szManhole2, String _szPipeType,
                          String _szDiameter, String _szDrainMethod, String _szRunDirection, String _szEduComplete, String _szLatitude, String _szLongitude,
                          String _szSido, String _szGugun, String _szDong, String _szArea, String _szArea2, String _szArea3, String _szLayYear, String _szFileName, String _szAddr)
        {
            this.szReportNo = _szReportNo;
            this.szPipeNo = _szPipeNo;
            this.szSurveyor = _szSurveyor;
            this.szManhole = _szManhole;
            this.szManhole2 = _szManhole2;
            this.szPipeType = _szPipeType;
            this.szDiameter = _szDiameter;
            this.szDrainMethod = _szDrainMethod;
            this.szRunDirection = _szRunDirection;
            this.szEduComplete = _szEduComplete;
            this.szLatitude = _szLatitude;
            this.szLongitude = _szLongitude;
            this.szSido = _szSido;
            this.szGugun = _szGugun;
            this.szDong = _szDong;
            this.szArea = _szArea;
            this.szArea2 = _szArea2;
            this.szArea3 = _szArea3;
            this.szLayYear = _szLayYear;
            this.szFileName = _szFileName;
            this.szAddr = _szAddr;
        }
    }
               
    /// <summary>
    /// 리스트 형식의 데이터를 잠금을 사용하여 관리하는 기본 콜렉션 클래스
    /// </summary>
    public abstract class ItemListBase<T> : IItemList<T>
    {
        /// <summary>
        /// Protected so that subclasses can lock the same object around multi-step operations, such
        /// as reading Count and then indexing.
        /// </summary>
        protected object m_lock = new object();
        public bool m_bRun;
        public bool m_bModified;
        /// <summary>
        /// Never created here. A subclass or the ItemList setter must assign it before any other
        /// member is used.
        /// </summary>
        public List<T> m_itemList;
        /// <summary>
        /// -1 means there is no current item. Current throws while it stays -1.
        /// </summary>
        int m_idx = -1;
        private Form m_parent;

        /// <summary>
        /// 클래스의 멤버인 m_bRun의 값을 반환합니다.
        /// </summary>
        public bool IsRun
        {
            get { return m_bRun; }
        }

        /// <summary>
        /// 클래스의 멤버인 Modified의 값을 반환합니다.
        /// </summary>
        public bool IsModified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        /// <summary>
        /// 해당 리스트를 반환합니다. 
        /// </summary>
        public List<T> ItemList
        {
            // Code that works on the returned list directly is not covered by m_lock.
            get { return m_itemList; }
            set { m_itemList = value; }
        }

        /// <summary>
        /// 리스트의 인덱스를 반환합니다. 
        /// </summary>
        public int Idx
        {
            // Neither Idx nor Reset takes the lock or checks the value against Count.
            get { return m_idx; }
            set { m_idx = value; }
        }

        /// <summary>
        /// 클래스의 멤버인 idx 값을 -1로 Reset 시킵니다. 
        /// </summary>
        public void Reset()
        {
            m_idx = -1;
        }

        /// <summary>
        /// 현재 인덱스에 해당하는 원소를 가져옵니다.
        /// </summary>
        public T Current
        {
            get
            {
                T t;
                lock (m_lock)
                {
                    // Throws ArgumentOutOfRangeException when m_idx is -1 or not below Count.
                    t = m_itemList[m_idx];
                }
                return t;
            }
        }

        /// <summary>
        /// 인덱스에 해당하는 멤버를 리턴합니다.
        /// </summary>
        public T this[int idx]
        {
            get
            {
                T t;
                lock (m_lock)
                {
                    // The lock only makes this single access atomic. The list may change between
                    // separate calls.
                    t = m_itemList[idx];
                }
                return t;
            }
            set
            {
                lock (m_lock)
                {
                    m_itemList[idx] = value;
                }
            }
        }

        /// <summary>
        /// 리스트의 특정 인덱스의 값을 가져옵니다. 
        /// </summary>
        public T Get(int idx)
        {
            T t;
            lock (m_lock)
            {
                t = m_itemList[idx];
            }
            return t;
        }

        /// <summary>
        /// 리스트의 특정 인덱스에 해당 값을 설정합니다.
        /// </summary>
        public void Set(int idx, T item)
        {
            lock (m_lock)
            {
                m_itemList[idx] = item;
            }
        }

        /// <summary>
        /// 리스트의 원소 개수를 반환합니다.
        /// </summary>
        public int Count
        {
            get
            {
                int iCount;
                lock (m_lock)
                {
                    iCount = m_itemList.Count;
                }
                return iCount;
            }
        }

        /// <summary>
        /// 리스트의 Clear를 수행합니다.
        /// </summary>
        public virtual void Clear()
        {
            // Does not reset m_idx.
            lock (m_lock)
            {
                m_itemList.Clear();
            }
        }

        /// <summary>
        /// 리스트에 원소를 추가합니다.
        /// </summary>
        public void Add(T item)
        {
            lock (m_lock)
            {
                // Duplicates and nulls are accepted.
                m_itemList.Add(item);
            }
        }

        /// <summary>
        /// 리스트에서 지정한 원소를 제거합니다.
        /// </summary>
        public virtual void Remove(T item)
        {
            lock (m_lock)
            {
                // Removes only the first equal item. Does nothing if the item is absent.
                m_itemList.Remove(item);
            }
        }

        /// <summary>
        /// 리스트에 지정한 인덱스에 해당하는 원소를 제거합니다.
        /// </summary>
        public virtual void Remove(int idx)
        {
            lock (m_lock)
            {
                // Later items shift down by one. m_idx is not adjusted.
                m_itemList.RemoveAt(idx);
            }
        }

        /// <summary>
        /// 리스트에 지정한 원소의 포함 여부를 반환합니다.
        /// </summary>
        public bool Contains(T item)
        {
            bool b;
            lock (m_lock)
            {
                b = m_itemList.Contains(item);
            }
            return b;
        }

        /// <summary>
        /// 부모 폼을 저장하는 용도의 프로퍼티 입니다. Owner의 Form을 속성값으로 설정하여 줍니다.
        /// </summary>
        public Form Parent
        {
            get { return m_parent; }
            set { this.m_parent = value; }
        }
    }
}
