/*
 * Five event delegates for grid cells, each taking the column index before the row index.
 */
using System;

namespace ElmeLix.Control
{

    public delegate void CellValueChangedHandler(Int32 nCol, Int32 nRow);
    public delegate void MouseDownEventHandler(Int32 nCol, Int32 nRow);
    public delegate void MouseUpEventHandler(Int32 nCol, Int32 nRow);
    public delegate void DoubleClickEventHandler(Int32 nCol, Int32 nRow);
    public delegate void CellLinkClickedHandler(Int32 nCol, Int32 nRow);

}
