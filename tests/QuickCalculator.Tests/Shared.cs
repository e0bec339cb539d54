using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalculationE;
using QuickCalculator;
using Xunit;

// The engine's state is static, and the script commands are bound to the first MainForm.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuickCalculator.Tests
{
    static class Shared
    {
        static MainForm form;

        // The one MainForm whose handlers CalcScript holds
        public static MainForm Main
        {
            get
            {
                if (form == null)
                {
                    form = new MainForm(new string[0]);
                    form.Show();
                }
                return form;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static RichTextBox Input
        {
            get { return Find<RichTextBox>(Main, "rtbInput"); }
        }

        // Texts of column 1 of the result list
        public static string[] Rows(Form f)
        {
            return Find<DataGridView>(f, "dgvRes").Rows.Cast<DataGridViewRow>()
                .Select(r => Convert.ToString(r.Cells[1].Value)).ToArray();
        }

        public static ToolStripMenuItem Menu(Form f, string name)
        {
            return Menu(f.Controls.OfType<MenuStrip>().First().Items, name);
        }

        // Mono's Items.Find does not search the drop-downs
        static ToolStripMenuItem Menu(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem found = item.Name == name ? item : Menu(item.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Raises an event the way Windows Forms does, through the control's protected On... method
        public static void Raise(object target, string onEvent, EventArgs e)
        {
            target.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(target, new object[] { e });
        }

        public static void Press_Enter()
        {
            Raise(Input, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        // Clears the list, types a line into the one-line input and presses Enter
        public static string[] Type(string line)
        {
            Menu(Main, "clearListToolStripMenuItem").PerformClick();
            Input.Text = line;
            Press_Enter();
            return Rows(Main);
        }

        public static string Calc(string line)
        {
            return CalcEngine.Calc_Main(line).GetMsg();
        }
    }
}
