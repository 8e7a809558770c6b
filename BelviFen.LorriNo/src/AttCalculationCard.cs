using System.Drawing;
using System.Windows.Forms;
using BelviFen.UI.Base;

namespace BelviFen.LorriNo
{
    /// <summary>
    /// A card of the "who is in today" board: the department's name with its head count, the
    /// present and the absent. A selected card is drawn with a thicker border.
    /// </summary>
    public class AttCalculationCard : ModuleBase
    {
        private readonly Label lblName = new Label();
        private readonly Label lblQuantity = new Label();
        private readonly Label lblCome = new Label();
        private readonly Label lblAbsent = new Label();
        private AttCalculationTemplateEntity entity;
        private bool selected;

        public AttCalculationCard()
        {
            BackColor = Color.White;
            int top = 10;
            // Labels are stacked 36 pixels apart from y = 10, at 10, 46, 82 and 118.
            foreach (Label l in new[] { lblName, lblQuantity, lblCome, lblAbsent })
            {
                l.AutoSize = false;
                l.Location = new Point(10, top);
                l.Size = new Size(180, 30);
                l.TextAlign = ContentAlignment.MiddleLeft;
                // Forwards label clicks so that a click anywhere on the card raises the card's own
                // Click event.
                l.Click += (s, e) => OnClick(e);
                Controls.Add(l);
                top += 36;
            }
            lblName.Font = new Font(Font, FontStyle.Bold);
        }

        public void SetControlData(AttCalculationTemplateEntity data)
        {
            entity = data;
            LoadText();
        }

        /// <summary>
        /// Only records the selection and repaints. The card's size is unchanged, and the border
        /// width shows the selection.
        /// </summary>
        public void SetSize(bool isSelected)
        {
            selected = isSelected;
            Invalidate();
        }

        public override void LoadText()
        {
            // Before SetControlData, a language reload leaves the labels as they are.
            if (entity == null)
            {
                return;
            }
            lblName.Text = entity.Dept_Name;
            lblQuantity.Text = crm.GetString("attCalculationQuantity", "Total") + ": " + entity.Quantity;
            lblCome.Text = crm.GetString("attCalculationCome", "Present") + ": " + entity.Come;
            lblAbsent.Text = crm.GetString("attCalculationAbsent", "Absent") + ": " + entity.Absent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.SteelBlue, selected ? 3 : 1))
            {
                // Drawn one pixel in from the edge at Width-3 by Height-3, so the right and bottom
                // lines fall inside the client area.
                e.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
            }
        }
    }
}
