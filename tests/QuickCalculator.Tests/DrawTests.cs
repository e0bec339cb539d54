using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static QuickCalculator.Tests.Shared;

namespace QuickCalculator.Tests
{
    public class DrawTests
    {
        // Opens the draw window the way a user does, with f plotted, in the standard view
        static frmDrawFunction Open()
        {
            Type("f(x)=x");
            Type("#draw f");
            frmDrawFunction draw = MainForm.frmDrawFct;
            Menu(draw, "standardViewToolStripMenuItem").PerformClick();
            return draw;
        }

        static double Value(Form draw, string box)
        {
            return Convert.ToDouble(Find<TextBox>(draw, box).Text);
        }

        // Screen pixel of a graph point in the current view (Y axis upwards)
        static Point Pixel(Form draw, double x, double y)
        {
            PictureBox pic = Find<PictureBox>(draw, "picDraw");
            return new Point((int)Math.Round(x * pic.Width / Value(draw, "txtScaleX") + Value(draw, "txtOMovX") + pic.Width / 2.0),
                             (int)Math.Round(-y * pic.Height / Value(draw, "txtScaleY") - Value(draw, "txtOMovY") + pic.Height / 2.0));
        }

        static void Mouse(Control pic, string on, MouseButtons button, Point p)
        {
            Raise(pic, on, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        static void Drag(Form draw, MouseButtons button, Point from, Point to)
        {
            PictureBox pic = Find<PictureBox>(draw, "picDraw");
            Mouse(pic, "OnMouseDown", button, from);
            Mouse(pic, "OnMouseMove", button, to);
            Mouse(pic, "OnMouseUp", button, to);
        }

        static void Assert_View(Form draw, double scale, double originX, double originY)
        {
            Assert.Equal(scale, Value(draw, "txtScaleX"), 1);
            Assert.Equal(scale, Value(draw, "txtScaleY"), 1);
            Assert.InRange(Value(draw, "txtOMovX"), originX - 3, originX + 3);
            Assert.InRange(Value(draw, "txtOMovY"), originY - 3, originY + 3);
        }

        [Fact]
        public void A_zoom_box_shows_its_square_from_any_view_and_direction()
        {
            frmDrawFunction draw = Open();
            Size size = Find<PictureBox>(draw, "picDraw").Size;

            Drag(draw, MouseButtons.Left, Pixel(draw, 0, 4), Pixel(draw, 4, 0));
            Assert_View(draw, 4, -size.Width / 2.0, -size.Height / 2.0);
            Drag(draw, MouseButtons.Left, Pixel(draw, 1, 2), Pixel(draw, 2, 1));
            Assert_View(draw, 1, -1.5 * size.Width, -1.5 * size.Height);

            Menu(draw, "standardViewToolStripMenuItem").PerformClick();
            Drag(draw, MouseButtons.Left, Pixel(draw, 4, 0), Pixel(draw, 0, 4));
            Assert_View(draw, 4, -size.Width / 2.0, -size.Height / 2.0);
        }
    }
}
