/*
 * A ToolStrip color table that returns yellow for the gradient's begin, middle and end, so the
 * strip draws in flat yellow; every other color comes from the base professional table.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    class WarningProfessionalColors : ProfessionalColorTable
    {
        public override Color ToolStripGradientBegin
        {
            get
            {
                return Color.Yellow;
            }
        }
        public override Color ToolStripGradientMiddle
        {
            get
            {
                return Color.Yellow;
            }
        }
        public override Color ToolStripGradientEnd
        {
            get
            {
                return Color.Yellow;
            }
        }
    }
}
