/*
 * Drives the function plot window as a user would and checks its view, function list, mouse
 * readout and saved images. Open plots f(x)=x in the standard view, and Pixel maps graph
 * coordinates to picDraw pixels from the scale and origin text boxes. Mouse and Drag raise mouse
 * events through Shared.Raise, and Graph renders the picture box into a bitmap that Shows scans
 * for a colour. All tests share the one MainForm and the engine's function table, so some first
 * delete every function and others reset the view.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
            // #draw leaves the plot window in MainForm.frmDrawFct, and the standard view then
            // clears any zoom or shift left by earlier tests.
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
            // Scale is the width of the whole picture in graph units, and the origin boxes shift
            // in pixels. With scale 20 on a 400-pixel-wide picture, x = 4 lands 4*400/20 = 80
            // pixels right of centre, plus txtOMovX. Y is negated and txtOMovY subtracted, so a
            // positive y and a positive origin Y both go up.
            return new Point((int)Math.Round(x * pic.Width / Value(draw, "txtScaleX") + Value(draw, "txtOMovX") + pic.Width / 2.0),
                             (int)Math.Round(-y * pic.Height / Value(draw, "txtScaleY") - Value(draw, "txtOMovY") + pic.Height / 2.0));
        }

        static void Mouse(Control pic, string on, MouseButtons button, Point p)
        {
            // Builds a one-click MouseEventArgs at p and calls the named protected handler, so the
            // picture box reacts as it would to real input.
            Raise(pic, on, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        static void Drag(Form draw, MouseButtons button, Point from, Point to)
        {
            PictureBox pic = Find<PictureBox>(draw, "picDraw");
            // Down, move and up are raised in this order with the same button, the sequence a real
            // drag produces.
            Mouse(pic, "OnMouseDown", button, from);
            Mouse(pic, "OnMouseMove", button, to);
            Mouse(pic, "OnMouseUp", button, to);
        }

        static void Assert_View(Form draw, double scale, double originX, double originY)
        {
            // Both scales must match to one decimal place, and the origin may be off by 3 pixels
            // to absorb the rounding of the dragged pixel positions.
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

            // The standard view is scale 20 centred on 0,0. Dragging from (0,4) to (4,0) boxes a
            // 4-unit square, so the scale becomes 4 and the centre (2,2) must sit mid-picture:
            // 2*W/4 + oX + W/2 = W/2 gives oX = -W/2, and likewise oY = -H/2.
            Drag(draw, MouseButtons.Left, Pixel(draw, 0, 4), Pixel(draw, 4, 0));
            Assert_View(draw, 4, -size.Width / 2.0, -size.Height / 2.0);
            // From the zoomed view, the box (1,2)-(2,1) gives scale 1 centred on 1.5, so each
            // origin is -1.5 times the width or height.
            Drag(draw, MouseButtons.Left, Pixel(draw, 1, 2), Pixel(draw, 2, 1));
            Assert_View(draw, 1, -1.5 * size.Width, -1.5 * size.Height);

            Menu(draw, "standardViewToolStripMenuItem").PerformClick();
            // Dragging the same square from the opposite corner must give the same view as the
            // first zoom.
            Drag(draw, MouseButtons.Left, Pixel(draw, 4, 0), Pixel(draw, 0, 4));
            Assert_View(draw, 4, -size.Width / 2.0, -size.Height / 2.0);
        }
    
        static double Mouse_Reading(Form draw, string label)
        {
            // Parses the named status-strip label that shows the pointer's graph coordinate.
            return Convert.ToDouble(Find<StatusStrip>(draw, "statusStrip1").Items[label].Text);
        }

        static Bitmap Graph(Form draw)
        {
            PictureBox pic = Find<PictureBox>(draw, "picDraw");
            Bitmap bmp = new Bitmap(pic.Width, pic.Height);
            // Renders the picture box as it appears on screen, plotted curves included.
            pic.DrawToBitmap(bmp, new Rectangle(0, 0, pic.Width, pic.Height));
            return bmp;
        }

        static bool Shows(Bitmap bmp, Color color)
        {
            // Scans column by column and stops at the first pixel whose summed red, green and blue
            // distance from the colour is under 60, so near shades also count. An image without
            // such a pixel is scanned in full.
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (Math.Abs(c.R - color.R) + Math.Abs(c.G - color.G) + Math.Abs(c.B - color.B) < 60)
                        return true;
                }
            return false;
        }

        [Fact]
        public void Selected_functions_are_plotted_each_in_its_colour()
        {
            // Deleting all user functions first keeps functions from other tests out of the list.
            Menu(Main, "delAllFctsToolStripMenuItem").PerformClick();
            Type("f(x)=x");
            Type("g(x)=3");
            Type("#draw g");
            frmDrawFunction draw = MainForm.frmDrawFct;
            DataGridView list = Find<DataGridView>(draw, "dataGridFct");

            // The list shows each definition with its parameter renamed x0, and only g, the
            // function named in #draw, is selected.
            Assert.Equal(new[] { "f(x0) = x0", "g(x0) = 3" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.Equal(new[] { false, true }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Selected));
            // The colour column gives the first row red and the second blue. Only selected rows
            // are drawn, so red is absent until row 0 is selected.
            Assert.Equal(Color.Red.ToArgb(), list.Rows[0].Cells[1].Style.BackColor.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), list.Rows[1].Cells[1].Style.BackColor.ToArgb());
            Assert.False(Shows(Graph(draw), Color.Red));
            Assert.True(Shows(Graph(draw), Color.Blue));

            list.Rows[0].Selected = true;
            Assert.True(Shows(Graph(draw), Color.Red));
            list.Rows[0].Selected = false;

            Type("h(x)=1");
            // h is defined after the window opened and appears in row 2 only after the functions
            // list is refreshed.
            Menu(draw, "actualizefunctionsToolStripMenuItem").PerformClick();
            Assert.Equal("h(x0) = 1", list.Rows[2].Cells[0].Value);
        }

        [Fact]
        public void The_list_is_rebuilt_after_selected_functions_are_deleted()
        {
            Menu(Main, "delAllFctsToolStripMenuItem").PerformClick();
            Type("f(x)=x");
            Type("g(x)=2x");
            Type("#draw f, g");
            frmDrawFunction draw = MainForm.frmDrawFct;
            DataGridView list = Find<DataGridView>(draw, "dataGridFct");
            // Both functions named in one #draw line are selected.
            Assert.Equal(2, list.SelectedRows.Count);

            Menu(Main, "delAllFctsToolStripMenuItem").PerformClick();
            Type("h(x)=3x");
            // Drawing again after the delete lists only the command, with no error, and the list
            // then holds just h, selected.
            Assert.Equal(new[] { "#draw h" }, Type("#draw h"));
            Assert.Equal(new[] { "h(x0) = 3 x0" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.True(list.Rows[0].Selected);

            Type("k(x)=4");
            Menu(draw, "actualizefunctionsToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "h(x0) = 3 x0", "k(x0) = 4" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        }

        [Fact]
        public void View_controls_and_commands_change_the_view()
        {
            frmDrawFunction draw = Open();
            // Each button moves its box by one step: scale X from 20 to 22, origin X from 0 to 50,
            // origin Y from 0 to -50 and accuracy from 1 to 2. The scale-out button then brings
            // scale X back to 20.
            Find<Button>(draw, "butScaleXIn").PerformClick();
            Find<Button>(draw, "butOriginXIn").PerformClick();
            Find<Button>(draw, "butOriginYDe").PerformClick();
            Find<Button>(draw, "butAccurIn").PerformClick();
            Assert.Equal(new[] { 22.0, 20, 50, -50, 2 }, new[] { "txtScaleX", "txtScaleY", "txtOMovX", "txtOMovY", "txtaccuracy" }.Select(b => Value(draw, b)));
            Find<Button>(draw, "butScaleXDe").PerformClick();
            Assert.Equal(20, Value(draw, "txtScaleX"));

            Find<TextBox>(draw, "txtOMovX").Text = "100";
            // A typed origin takes effect after the refresh item. The mouse readout then reports
            // the same point Pixel computes, so both use one mapping.
            Menu(draw, "actualizeToolStripMenuItem").PerformClick();
            Mouse(Find<PictureBox>(draw, "picDraw"), "OnMouseMove", MouseButtons.None, Pixel(draw, 3, 2));
            Assert.Equal(3, Mouse_Reading(draw, "toolStripMouseX"), 1);
            Assert.Equal(2, Mouse_Reading(draw, "toolStripMouseY"), 1);

            // The script commands fill the same text boxes, #setorigin the two origins and
            // #setscale the two scales.
            Type("#setorigin 10, 20");
            Type("#setscale 5, 8");
            Assert.Equal(new[] { 5.0, 8, 10, 20 }, new[] { "txtScaleX", "txtScaleY", "txtOMovX", "txtOMovY" }.Select(b => Value(draw, b)));
            Assert.Equal(new[] { "#redraw" }, Type("#redraw"));

            Menu(draw, "standardViewToolStripMenuItem").PerformClick();
            // The standard view restores scale 20, origin 0 and accuracy 1.
            Assert.Equal(new[] { 20.0, 20, 0, 0, 1 }, new[] { "txtScaleX", "txtScaleY", "txtOMovX", "txtOMovY", "txtaccuracy" }.Select(b => Value(draw, b)));

            // With the Y axis inverted, the pixel Pixel computes for y = 2 reads -2. The axis is
            // set back before the assert, so later tests see the usual orientation.
            Menu(draw, "inverseYAxisToolStripMenuItem").PerformClick();
            Mouse(Find<PictureBox>(draw, "picDraw"), "OnMouseMove", MouseButtons.None, Pixel(draw, 3, 2));
            Menu(draw, "inverseYAxisToolStripMenuItem").PerformClick();
            Assert.Equal(-2, Mouse_Reading(draw, "toolStripMouseY"), 1);
        }

        [Fact]
        public void The_mouse_shows_coordinates_and_a_right_drag_moves_the_origin()
        {
            frmDrawFunction draw = Open();
            Point target = Pixel(draw, 2, 1);
            Mouse(Find<PictureBox>(draw, "picDraw"), "OnMouseMove", MouseButtons.None, target);
            Assert.Equal(2, Mouse_Reading(draw, "toolStripMouseX"), 1);
            Assert.Equal(1, Mouse_Reading(draw, "toolStripMouseY"), 1);

            // The view moves with the drag, so the origin moves the other way
            Point start = Pixel(draw, 0, 0);
            Drag(draw, MouseButtons.Right, start, target);
            Assert.Equal(20, Value(draw, "txtScaleX"));
            // The origin ends as far from its start as the target is, but on the other side: start
            // S and target T give 2S - T. The scale stays 20.
            Assert.Equal(new Point(2 * start.X - target.X, 2 * start.Y - target.Y), Pixel(draw, 0, 0));
        }

        [Fact]
        public void View_commands_open_a_closed_draw_window()
        {
            // After Close, #setorigin still runs without error, and MainForm.frmDrawFct again
            // holds a window showing origin X 10.
            Open().Close();
            Assert.Equal(new[] { "#setorigin 10, 20" }, Type("#setorigin 10, 20"));
            Assert.Equal(10, Value(MainForm.frmDrawFct, "txtOMovX"));
        }

        [Fact]
        public void Close_window_hides_it_until_drawn_again()
        {
            frmDrawFunction draw = Open();
            // After the close item the same window object is hidden, and the main menu's draw item
            // makes frmDrawFct visible again.
            Menu(draw, "closeWindowToolStripMenuItem").PerformClick();
            Assert.False(draw.Visible);
            Menu(Main, "drawFctToolStripMenuItem").PerformClick();
            Assert.True(MainForm.frmDrawFct.Visible);
        }

        [Fact]
        public void The_graph_saves_in_every_offered_format()
        {
            frmDrawFunction draw = Open();
            Color f = Find<DataGridView>(draw, "dataGridFct").SelectedRows[0].Cells[1].Style.BackColor;
            Bitmap bmp = Graph(draw);
            // Every format is written to one temp file with no extension, overwritten on each
            // pass.
            string file = Path.Combine(Path.GetTempPath(), "graph_test");
            foreach (ImageFormat format in new[] { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff })
            {
                bmp.Save(file, format);
                using (Bitmap saved = new Bitmap(file))
                {
                    // The reloaded image must have the same format and size and still show the
                    // curve's colour. JPEG is exempt from the colour check because its lossy
                    // compression can shift colours past the threshold in Shows.
                    Assert.Equal(format.Guid, saved.RawFormat.Guid);
                    Assert.Equal(bmp.Size, saved.Size);
                    Assert.True(format.Equals(ImageFormat.Jpeg) || Shows(saved, f));
                }
            }
        }
    }
}
