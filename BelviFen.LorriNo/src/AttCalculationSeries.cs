using System.Drawing;
using System.Windows.Forms;
using BelviFen.UI.Base;

namespace BelviFen.LorriNo
{
    /// <summary>
    /// The board's chart: a pie of the present and the absent of the selected card.
    /// </summary>
    public class AttCalculationSeries : ModuleBase
    {
        private int come;
        private int absent;
        private string title = string.Empty;
        private string comeText = "Present";
        private string absentText = "Absent";

        public AttCalculationSeries()
        {
            // Avoids flicker, since every data or text change repaints the whole chart.
            DoubleBuffered = true;
            LoadText();
        }

        public void InitNullData()
        {
            title = string.Empty;
            come = 0;
            absent = 0;
            Invalidate();
        }

        /// <summary>
        /// entity must not be null. Use InitNullData to clear the chart.
        /// </summary>
        public void SetSeriesData(AttCalculationTemplateEntity entity)
        {
            title = entity.Dept_Name;
            come = entity.Come;
            absent = entity.Absent;
            Invalidate();
        }

        public override void LoadText()
        {
            comeText = crm.GetString("attCalculationCome", "Present");
            absentText = crm.GetString("attCalculationAbsent", "Absent");
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The pie side is the smaller dimension less 80, and at least 10. For example, 300x250
            // gives 170.
            int size = System.Math.Max(System.Math.Min(Width, Height) - 80, 10);
            // Centred horizontally, 30 pixels from the top, which leaves room for the title.
            Rectangle pie = new Rectangle((Width - size) / 2, 30, size, size);
            g.DrawString(title, Font, Brushes.Black, 10, 5);
            int total = come + absent;
            // With no people, an empty grey outline is drawn, and the angle below never divides by
            // zero.
            if (total == 0)
            {
                g.DrawEllipse(Pens.Gray, pie);
            }
            else
            {
                // For example, 3 present and 1 absent gives 270 degrees green and 90 red.
                float comeAngle = 360f * come / total;
                // -90 starts the slice at twelve o'clock and sweeps clockwise.
                g.FillPie(Brushes.SeaGreen, pie, -90, comeAngle);
                g.FillPie(Brushes.IndianRed, pie, -90 + comeAngle, 360f - comeAngle);
            }
            g.DrawString(comeText + ": " + come, Font, Brushes.SeaGreen, 10, pie.Bottom + 10);
            g.DrawString(absentText + ": " + absent, Font, Brushes.IndianRed, Width / 2, pie.Bottom + 10);
        }
    }
}
