// Real pointer input from xdotool on one shared screen, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace dravalio.schoolmaster.time_table_jd_com
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    public class UserControl1Tests : System.IDisposable
    {
        /// <summary>
        /// The form sits at (100, 100) on screen, so the parking point (5, 5) used by the
        /// constructor and the tests lies outside every cell.
        /// </summary>
        readonly Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), ClientSize = new Size(340, 40) };
        /// <summary>
        /// The tests compare the whole log, so any extra or missing event fails them.
        /// </summary>
        readonly List<string> log = new List<string>();
        readonly UserControl1[] cells = new UserControl1[4];

        // The example's row: White, White and empty, Khaki, DimGray (locked).
        public UserControl1Tests()
        {
            string[] texts = { "3-4-수학", "", "2-1-국어", "1-2-영어" };
            Color[] colors = { Color.White, Color.White, Color.Khaki, Color.DimGray };
            for (int i = 0; i < 4; i++)
            {
                UserControl1 cell = cells[i] = new UserControl1 { Tag = "cell" + i, Location = new Point(10 + 80 * i, 10) };
                cell.Label1_text = texts[i];
                cell.Label1_BackColor = colors[i];
                cell.jdcom_mouseenter += (s, tag) => log.Add("jdcom_mouseenter " + tag);
                cell.jdcom_mouseup += (s, e, tag) => log.Add("jdcom_mouseup " + tag);
                cell.jd_textchanged += (s, tag) => log.Add("jd_textchanged " + tag);
                cell.jdcom_dragst += (s, e, tag, text) => log.Add("jdcom_dragst " + tag + " " + text);
                cell.jdcom_drop += (s, e, tag, text) => log.Add("jdcom_drop " + tag + " " + text);
                cell.jdcom_dragdropend += (s, tag) => log.Add("jdcom_dragdropend " + tag);
                form.Controls.Add(cell);
            }
            // Parking the pointer before the form appears keeps it off the cells, so no stray
            // mouse-enter reaches the log.
            Drive("mousemove 5 5");
            form.Show();
            // A short xdotool sleep through Drive pumps messages, so the form is shown and painted
            // before a test starts.
            Drive("sleep 0.2");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Returns a screen point inside cell i as "X Y" for xdotool. dx shifts it sideways: Drag
        /// uses +6 to move off the press point and −30 to come at the target from its left.
        /// </summary>
        string At(int i, int dx = 0)
        {
            Point p = cells[i].PointToScreen(new Point(36 + dx, 10));
            return p.X + " " + p.Y;
        }

        // Runs xdotool while this thread pumps the cells' messages. A drag that the release does
        // not end is ended by extra clicks after 20 s, and the test fails.
        void Drive(string commands)
        {
            // The trailing sleep gives the last input time to reach the form before the process
            // exits. Without a shell, xdotool starts directly and HasExited can be watched.
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", commands + " sleep 0.3") { UseShellExecute = false });
            bool hung = false;
            // The timer first fires after 20 s and then every 2 s. Each tick marks the run as hung
            // and clicks. Leaving the using block stops it.
            using (new System.Threading.Timer(_ => { hung = true; Process.Start("xdotool", "click 1"); }, null, 20000, 2000))
            {
                while (!xdotool.HasExited)
                {
                    // The cells belong to this thread, so their input and events are handled only
                    // while this loop pumps messages.
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // One last pump handles messages queued just before xdotool exited.
                Application.DoEvents();
            }
            Assert.False(hung, "xdotool " + commands + " did not end");
        }

        void Drag(int from, int to)
        {
            // Example Drag(0, 2): press at At(0), move 6 px, move to At(2, -30), which lies 6 px
            // inside cell 2's left part, then onto At(2), and release.
            Drive("mousemove " + At(from) + " sleep 0.3 mousedown 1 sleep 0.2 mousemove " + At(from, 6)
                + " sleep 0.2 mousemove " + At(to, -30) + " sleep 0.2 mousemove " + At(to) + " sleep 0.3 mouseup 1");
        }

        string[] Texts()
        {
            return new[] { cells[0].Label1_text, cells[1].Label1_text, cells[2].Label1_text, cells[3].Label1_text };
        }

        [Fact]
        public void Hover_paints_yellow_with_tooltip_and_leaving_restores_resting_colour()
        {
            Drive("mousemove " + At(0));
            Assert.Equal(Color.Yellow, cells[0].Label1_BackColor);
            // The tooltip is read from the private toolTip1 field by reflection. It is attached to
            // the cell's first child control.
            ToolTip tip = (ToolTip)typeof(UserControl1).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cells[0]);
            Assert.Equal("3-4-수학", tip.GetToolTip(cells[0].Controls[0]));
            Drive("mousemove 5 5");
            Assert.Equal(Color.White, cells[0].Label1_BackColor);

            // With a new resting colour, the test expects leaving the cell to restore Khaki, not
            // White.
            cells[0].Label1_BackColor = Color.Khaki;
            Drive("mousemove " + At(0) + " sleep 0.3 mousemove 5 5");
            Assert.Equal(Color.Khaki, cells[0].Label1_BackColor);

            Drive("mousemove " + At(3));
            // The DimGray cell keeps its colour under the pointer but still raises mouse-enter.
            Assert.Equal(Color.DimGray, cells[3].Label1_BackColor);
            Assert.Equal(new[] { "jdcom_mouseenter cell0", "jdcom_mouseenter cell0", "jdcom_mouseenter cell3" }, log);
        }

        [Fact]
        public void Mouse_up_raises_event_and_restores_resting_colour()
        {
            // The pause lets the enter register before the click, so both events are logged in
            // order.
            Drive("mousemove " + At(1) + " sleep 0.3 click 1");
            Assert.Equal(new[] { "jdcom_mouseenter cell1", "jdcom_mouseup cell1" }, log);
            Assert.Equal(Color.White, cells[1].Label1_BackColor);
        }

        [Fact]
        public void Text_change_raises_event_with_tag()
        {
            // The setter raises the event at once, so no message pumping is needed.
            cells[2].Label1_text = "1-1-과학";
            Assert.Equal(new[] { "jd_textchanged cell2" }, log);
        }

        [Fact]
        public void Drag_swaps_texts_between_white_and_khaki_cells_only()
        {
            // The source must take the target's text, never what the clipboard held before.
            Clipboard.SetText("before");
            Drag(0, 2);
            Assert.Equal(new[] { "2-1-국어", "", "3-4-수학", "1-2-영어" }, Texts());
            Assert.Equal(new[] { "jdcom_dragst cell0 3-4-수학", "jdcom_drop cell2 2-1-국어", "jdcom_dragdropend cell0" },
                log.FindAll(s => s.Contains("drag") || s.Contains("drop")));

            // The Khaki cell now holds "3-4-수학" and drags it onto the empty White cell; the swap
            // leaves cell 2 empty.
            Drag(2, 1);
            Assert.Equal(new[] { "2-1-국어", "3-4-수학", "", "1-2-영어" }, Texts());

            // Only the events from the DimGray drags that follow are checked.
            log.Clear();
            // Dropping onto the DimGray cell changes nothing: only drag-start is logged, with no
            // drop or drag-drop end. Dragging from the DimGray cell raises nothing.
            Drag(0, 3);
            Drag(3, 1);
            Assert.Equal(new[] { "2-1-국어", "3-4-수학", "", "1-2-영어" }, Texts());
            Assert.Equal(new[] { "jdcom_dragst cell0 2-1-국어" }, log.FindAll(s => s.Contains("drag") || s.Contains("drop")));
        }
    }
}
