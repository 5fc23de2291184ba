/*
 * Shows a window with one row of four UserControl1 cells and prints every event they raise as one
 * line: event name, cell tag, then a text. Parallel arrays give each cell its text and colour by
 * index.
 */
namespace dravalio.schoolmaster.time_table_jd_com
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // One row of four timetable cells; each event the cells raise is printed as a line.
    static class Program
    {
        static void Print(string name, string tag, string text)
        {
            Console.WriteLine(name + " " + tag + " " + text);
            // Flushing writes each event line out right away, instead of leaving it in the buffer.
            Console.Out.Flush();
        }

        /// <summary>
        /// Windows Forms drag and drop and the clipboard need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "time_table_jd_com example";
            form.ClientSize = new Size(340, 40);
            string[] texts = { "3-4-수학", "", "2-1-국어", "1-2-영어" };
            Color[] colors = { Color.White, Color.White, Color.Khaki, Color.DimGray };
            for (int i = 0; i < 4; i++)
            {
                UserControl1 cell = new UserControl1();
                cell.Tag = "cell" + i;
                // An 80-pixel stride from x = 10 puts the cells at x = 10, 90, 170 and 250.
                cell.Location = new Point(10 + 80 * i, 10);
                cell.Label1_text = texts[i];
                cell.Label1_BackColor = colors[i];
                if (i == 3) cell.Label1_ForeColor = Color.White;
                // `cell` is declared inside the loop, so each handler reads its own cell's current
                // text when the event fires. Drag-start and drop print the text the event passes
                // instead.
                cell.jdcom_mouseenter += (s, tag) => Print("jdcom_mouseenter", tag, cell.Label1_text);
                cell.jdcom_mouseup += (s, e, tag) => Print("jdcom_mouseup", tag, cell.Label1_text);
                cell.jd_textchanged += (s, tag) => Print("jd_textchanged", tag, cell.Label1_text);
                cell.jdcom_dragst += (s, e, tag, text) => Print("jdcom_dragst", tag, text);
                cell.jdcom_drop += (s, e, tag, text) => Print("jdcom_drop", tag, text);
                cell.jdcom_dragdropend += (s, tag) => Print("jdcom_dragdropend", tag, cell.Label1_text);
                form.Controls.Add(cell);
            }
            Application.Run(form);
        }
    }
}
