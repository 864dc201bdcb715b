/*
 * Holds the state of one drawn shape on an image: the mode, colour, thickness, two corner points
 * and whether a stroke is in progress. It paints that shape onto a Graphics the caller supplies. A
 * caller sets StartPoint and EndPoint and then calls DrawShape. Colour and thickness are changed
 * through the modal pickers, which update the shared pen, so later shapes use the new settings.
 * Text mode asks for its text in a small built-in dialog at draw time, and Dispose releases the
 * pen and the font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElmeLix.Control
{
    /// <summary>
    /// 이미지 위에 선, 사각형, 원, 자유선, 글자를 그리는 도구 (FrmPreview)
    /// </summary>
    public class DrawTool : IDisposable
    {
        public enum Mode
        {
            Line,
            Rect,
            Circle,
            FreeLine,
            Text
        }

        #region Fields
        private Mode m_curMode = Mode.Line;
        private Color m_curColor = Color.Red;
        private int m_nThickness = 2;
        private Point m_ptStart;
        private Point m_ptEnd;
        private bool m_bDrawing;
        /// <summary>
        /// One pen shared by all shapes; CurColor and the thickness dialog change it in place
        /// instead of making a new one.
        /// </summary>
        private Pen m_pen;
        /// <summary>
        /// Used only in Text mode and released with the tool.
        /// </summary>
        private Font m_font = new Font("Gulim", 12F, FontStyle.Bold);
        #endregion

        public DrawTool()
        {
            m_pen = new Pen(m_curColor, m_nThickness);
        }

        #region Properties
        public Mode CurMode
        {
            get { return m_curMode; }
            set { m_curMode = value; }
        }

        public Color CurColor
        {
            get { return m_curColor; }
            set
            {
                m_curColor = value;
                // Keeps the pen in step with the colour, since lines and outlines are drawn with
                // m_pen, not m_curColor.
                m_pen.Color = value;
            }
        }

        public Point StartPoint
        {
            get { return m_ptStart; }
            set { m_ptStart = value; }
        }

        public Point EndPoint
        {
            get { return m_ptEnd; }
            set { m_ptEnd = value; }
        }

        /// <summary>
        /// True between the mouse press and release of a stroke.
        /// </summary>
        public bool Drawing
        {
            get { return m_bDrawing; }
            set { m_bDrawing = value; }
        }
        #endregion

        /// <summary>
        /// 현재 모드로 시작점에서 끝점까지 그린다. 사각형, 원, 글자는 두 점을 대각선으로 하는 영역에 그린다.
        /// </summary>
        public void DrawShape(Graphics g)
        {
            // Sorts the two points so the rectangle never has a negative size, whichever way the
            // mouse was dragged: start (50,40) and end (10,20) give left 10, top 20, width 40 and
            // height 20.
            Rectangle rect = Rectangle.FromLTRB(Math.Min(m_ptStart.X, m_ptEnd.X), Math.Min(m_ptStart.Y, m_ptEnd.Y),
                                                Math.Max(m_ptStart.X, m_ptEnd.X), Math.Max(m_ptStart.Y, m_ptEnd.Y));
            switch (m_curMode)
            {
                case Mode.Line:
                // FreeLine is drawn the same as Line: one straight segment between the two points
                // on each call.
                case Mode.FreeLine:
                    g.DrawLine(m_pen, m_ptStart, m_ptEnd);
                    break;
                case Mode.Rect:
                    g.DrawRectangle(m_pen, rect);
                    break;
                case Mode.Circle:
                    g.DrawEllipse(m_pen, rect);
                    break;
                case Mode.Text:
                    // Text mode opens a modal input box from inside DrawShape, so a call in this
                    // mode blocks until the user closes that box.
                    TextBox txt = new TextBox();
                    Form dlgText = CreateDlgInput("글자 입력", txt);
                    // Cancel or empty text draws nothing. The brush takes the current colour
                    // because the pen is not used for text.
                    if (dlgText.ShowDialog() == DialogResult.OK && txt.Text.Length > 0)
                    {
                        using (SolidBrush brush = new SolidBrush(m_curColor))
                        {
                            // A zero-size area (a click without dragging) does not wrap the text.
                            g.DrawString(txt.Text, m_font, brush, rect);
                        }
                    }
                    // Disposing the form also releases its controls, the text box included,
                    // whatever the dialog's result.
                    dlgText.Dispose();
                    break;
            }
        }

        /// <summary>
        /// 색상 선택 대화상자
        /// </summary>
        public void ShowDlgColor()
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = m_curColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Set through the property so that the pen's colour changes too.
                CurColor = dlg.Color;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 선 두께 선택 대화상자
        /// </summary>
        public void ShowDlgThickness()
        {
            // Limits the thickness to 1 to 20; the box starts at the current value.
            NumericUpDown nm = new NumericUpDown();
            nm.Minimum = 1;
            nm.Maximum = 20;
            nm.Value = m_nThickness;
            Form dlg = CreateDlgInput("선 두께", nm);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Both the stored thickness and the pen width change, so the next shape uses the
                // new width.
                m_nThickness = (int)nm.Value;
                m_pen.Width = m_nThickness;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// A small box with one input control and OK/Cancel, to be shown modally.
        /// </summary>
        private Form CreateDlgInput(string title, System.Windows.Forms.Control input)
        {
            // The caller owns the returned form and disposes it after ShowDialog, as both callers
            // here do.
            Form dlg = new Form();
            dlg.Text = title;
            dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.MinimizeBox = false;
            dlg.MaximizeBox = false;
            dlg.ShowInTaskbar = false;
            dlg.ClientSize = new Size(220, 70);

            input.Location = new Point(10, 10);
            input.Width = 200;

            Button btnOK = new Button();
            btnOK.Text = "확 인";
            // A button with a DialogResult closes the modal form with that result, without a click
            // handler.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(54, 40);
            Button btnCancel = new Button();
            btnCancel.Text = "취 소";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(135, 40);

            dlg.Controls.Add(input);
            dlg.Controls.Add(btnOK);
            dlg.Controls.Add(btnCancel);
            // Enter acts as OK and Esc acts as Cancel.
            dlg.AcceptButton = btnOK;
            dlg.CancelButton = btnCancel;
            return dlg;
        }

        public void Dispose()
        {
            if (m_pen != null)
            {
                m_pen.Dispose();
            }
            // The fields are set to null, so a second Dispose call skips them.
            m_pen = null;
            if (m_font != null)
            {
                m_font.Dispose();
            }
            m_font = null;
        }
    }
}
