// Stand-in for the range bar control of the outside library CommonLib, which no package registry
// serves. Own code written from its callers in the GPS-Konverter: a bar with two sliders that the
// mouse drags; RangeChanging is raised while a slider moves, RangeChanged when it is let go.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLib
{
    public class ZzzzRangeBar : Control
    {
        private const int Rand = 6;

        private int totalMinimum = 0;
        private int totalMaximum = 100;
        private int rangeMinimum = 0;
        private int rangeMaximum = 100;
        private int divisionNum = 100;
        // 0 = kein Schieber, 1 = linker, 2 = rechter Schieber wird gezogen
        private int gezogen = 0;

        public event EventHandler RangeChanging;
        public event EventHandler RangeChanged;

        public ZzzzRangeBar()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public int TotalMinimum
        {
            get { return totalMinimum; }
            set { totalMinimum = value; Invalidate(); }
        }

        public int TotalMaximum
        {
            get { return totalMaximum; }
            set { totalMaximum = value; Invalidate(); }
        }

        public int RangeMinimum
        {
            get { return rangeMinimum; }
            set { rangeMinimum = value; Invalidate(); }
        }

        public int RangeMaximum
        {
            get { return rangeMaximum; }
            set { rangeMaximum = value; Invalidate(); }
        }

        /// <summary>
        /// Anzahl der Teilungen der Skala; die Schieber rasten auf ihnen ein.
        /// </summary>
        public int DivisionNum
        {
            get { return divisionNum; }
            set { divisionNum = value; Invalidate(); }
        }

        public void SetRangeLimit(int minimum, int maximum)
        {
            totalMinimum = minimum;
            totalMaximum = maximum;
            SelectRange(rangeMinimum, rangeMaximum);
        }

        public void SelectRange(int minimum, int maximum)
        {
            rangeMinimum = Math.Max(totalMinimum, Math.Min(minimum, totalMaximum));
            rangeMaximum = Math.Max(rangeMinimum, Math.Min(maximum, totalMaximum));
            Invalidate();
        }

        private int wertZuX(int wert)
        {
            int spanne = totalMaximum - totalMinimum;
            if (spanne <= 0)
                return Rand;
            return Rand + (int)((long)(wert - totalMinimum) * (Width - 2 * Rand) / spanne);
        }

        private int xZuWert(int x)
        {
            int breite = Math.Max(1, Width - 2 * Rand);
            double anteil = Math.Max(0.0, Math.Min(1.0, (double)(x - Rand) / breite));
            int teile = divisionNum > 0 ? divisionNum : 1;
            double schritt = Math.Round(anteil * teile);
            return totalMinimum + (int)Math.Round(schritt * (totalMaximum - totalMinimum) / teile);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int mitte = Height / 2;
            int links = wertZuX(rangeMinimum);
            int rechts = wertZuX(rangeMaximum);

            g.FillRectangle(Brushes.LightGray, Rand, mitte - 3, Width - 2 * Rand, 6);
            g.FillRectangle(Brushes.SteelBlue, links, mitte - 3, Math.Max(1, rechts - links), 6);
            zeichneSchieber(g, links, mitte);
            zeichneSchieber(g, rechts, mitte);
            base.OnPaint(e);
        }

        private void zeichneSchieber(Graphics g, int x, int mitte)
        {
            Rectangle r = new Rectangle(x - Rand + 1, mitte - 9, 2 * Rand - 2, 18);
            g.FillRectangle(Brushes.Gainsboro, r);
            g.DrawRectangle(Pens.DimGray, r);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            int abstandLinks = Math.Abs(e.X - wertZuX(rangeMinimum));
            int abstandRechts = Math.Abs(e.X - wertZuX(rangeMaximum));
            // Liegen beide Schieber aufeinander, entscheidet die Seite, nach der gezogen wird.
            if (abstandLinks < abstandRechts || (abstandLinks == abstandRechts && e.X < wertZuX(rangeMinimum)))
                gezogen = 1;
            else
                gezogen = 2;
            OnMouseMove(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (gezogen == 0)
                return;
            int wert = xZuWert(e.X);
            if (gezogen == 1)
                rangeMinimum = Math.Min(wert, rangeMaximum);
            else
                rangeMaximum = Math.Max(wert, rangeMinimum);
            Invalidate();
            if (RangeChanging != null)
                RangeChanging(this, EventArgs.Empty);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (gezogen == 0)
                return;
            gezogen = 0;
            if (RangeChanged != null)
                RangeChanged(this, EventArgs.Empty);
        }
    }
}
