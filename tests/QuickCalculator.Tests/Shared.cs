using System;
using System.Linq;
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
        public static MainForm Form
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

        // Types a line into the input box and presses Enter
        public static string[] Type(string line)
        {
            Menu(Form, "clearListToolStripMenuItem").PerformClick();
            Find<RichTextBox>(Form, "rtbInput").Text = line;
            Menu(Form, "calculateToolStripMenuItem").PerformClick();
            return Rows(Form);
        }

        public static string Calc(string line)
        {
            return CalcEngine.Calc_Main(line).GetMsg();
        }
    }
}
