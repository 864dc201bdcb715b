using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElmeLix.Control
{
    /// <summary>
    /// 바인딩된 테이블의 각 행을 여러 열(최대 MaxColCnt개)로 그려 보여주는 콤보박스.
    /// 선택된 값은 DisplayMember로 표시된다.
    /// </summary>
    public class MultiComboBox : ComboBox
    {
        private const int ColGap = 10;

        private int m_nMaxColCnt = 1;
        /// <summary>
        /// Width of each drawn column, measured from the items when the list drops down.
        /// </summary>
        private int[] m_arColWidth = new int[0];

        public MultiComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        /// <summary>
        /// 목록에 그릴 최대 열 개수
        /// </summary>
        [DefaultValue(1)]
        public int MaxColCnt
        {
            get { return m_nMaxColCnt; }
            set { m_nMaxColCnt = value; }
        }

        /// <summary>
        /// The first min(MaxColCnt, column count) values of an item's row. An item that is not a
        /// table row gives its display text as its only column.
        /// </summary>
        private string[] GetColTexts(object item)
        {
            DataRowView drv = item as DataRowView;
            if (drv == null)
            {
                return new string[] { GetItemText(item) };
            }

            int cnt = Math.Min(m_nMaxColCnt, drv.Row.Table.Columns.Count);
            string[] texts = new string[cnt];
            for (int i = 0; i < cnt; i++)
            {
                texts[i] = drv.Row[i].ToString();
            }
            return texts;
        }

        /// <summary>
        /// Each column is as wide as its widest value, and the list as wide as all columns.
        /// </summary>
        private void CalcColWidths()
        {
            m_arColWidth = new int[m_nMaxColCnt];
            foreach (object item in Items)
            {
                string[] texts = GetColTexts(item);
                for (int i = 0; i < texts.Length; i++)
                {
                    int w = TextRenderer.MeasureText(texts[i], this.Font).Width + ColGap;
                    if (w > m_arColWidth[i])
                    {
                        m_arColWidth[i] = w;
                    }
                }
            }

            int total = 0;
            foreach (int w in m_arColWidth)
            {
                total += w;
            }
            this.DropDownWidth = Math.Max(this.Width, total + SystemInformation.VerticalScrollBarWidth);
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            CalcColWidths();
        }

        protected override void OnDropDown(EventArgs e)
        {
            // Again here for rows added since the binding. Mono sizes the list before this
            // event and keeps the width from the binding.
            CalcColWidths();
            base.OnDropDown(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                {
                    // The edit part shows only the display text, the list shows every column.
                    if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                    {
                        e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brush, e.Bounds.X, e.Bounds.Y);
                    }
                    else
                    {
                        string[] texts = GetColTexts(Items[e.Index]);
                        int x = e.Bounds.X;
                        for (int i = 0; i < texts.Length; i++)
                        {
                            int w = (i < m_arColWidth.Length && m_arColWidth[i] > 0) ? m_arColWidth[i] : e.Bounds.Width / texts.Length;
                            e.Graphics.DrawString(texts[i], e.Font, brush, new RectangleF(x, e.Bounds.Y, w, e.Bounds.Height));
                            x += w;
                        }
                    }
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
