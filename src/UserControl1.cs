/*
 * Wraps one bordered label as a timetable cell that can be dragged onto another cell so the two
 * swap their texts, and reports each step to the host through events that carry the control's Tag
 * as text. A left press followed by a move of more than 2 pixels starts a Move drag of the label
 * text. The receiving cell's DragDrop takes the dragged text and puts its previous text on the
 * clipboard, or a marker string when it was empty; the source cell then reads the clipboard and
 * takes that text. The field bcolor holds the resting color that every highlight returns to, and
 * it decides which cells may highlight, drag or take a drop.
 */
namespace dravalio.schoolmaster.time_table_jd_com
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
            // Captures the designer's color as the resting color before any hover or drag can
            // change the label's color.
            bcolor = label1.BackColor;
        }
        public Color Label1_BackColor
        {
            get
            {
                return label1.BackColor;
            }
            set
            {
                // Setting both keeps later highlight resets from reverting to an older color.
                label1.BackColor = bcolor = value;
            }
        }
        public Color Label1_ForeColor
        {
            get
            {
                return label1.ForeColor;
            }
            set
            {
                label1.ForeColor = value;
            }
        }
        public string Label1_text
        {
            get
            {
                return label1.Text;
            }
            set
            {
                label1.Text = value;
            }
        }
        public event jdcom_mouseup_eventhandler2 jdcom_mouseup;
        public delegate void jdcom_mouseup_eventhandler2(object sender, MouseEventArgs e, string msg);
        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            if (jdcom_mouseup != null)
            {
                // Every event in this control passes Tag.ToString(), so Tag must be set before the
                // user can interact with the cell.
                jdcom_mouseup(this, e, this.Tag.ToString());
            }
            // Resets the drag state here because a press that never moved far enough otherwise
            // leaves mdown set.
            this.drag_done = true;  mdown = false;
            label1.BackColor = bcolor;
        }

        public event jd_textchanged_eventhandler2 jd_textchanged;
        public delegate void jd_textchanged_eventhandler2(object sender, string msg);
        private void label1_TextChanged(object sender, EventArgs e)
        {
            if (jd_textchanged != null)
            {
                jd_textchanged(this, this.Tag.ToString());
            }
        }

        public event jdcom_mouseenter_eventhandler2 jdcom_mouseenter;
        public delegate void jdcom_mouseenter_eventhandler2(object sender, string msg);
        private void label1_MouseEnter(object sender, EventArgs e)
        {
            if (jdcom_mouseenter != null)
            {
                jdcom_mouseenter(this, this.Tag.ToString());
            }

            // Cells whose resting color is Black or DimGray get neither the yellow hover nor a
            // tooltip.
            if (bcolor != Color.Black && bcolor != Color.DimGray)
            {
                label1.BackColor = Color.Yellow;
                toolTip1.SetToolTip(label1, this.Label1_text);
            }
        }
        private void label1_MouseLeave(object sender, EventArgs e)
        {
            // During a drag drag_done is false, so leaving keeps the GreenYellow drag highlight.
            if (drag_done)
            {
                label1.BackColor = bcolor;
            }
        }
        //>>drag ddrop
        Color bcolor;
        /// <summary>
        /// mdown marks a left press that may still become a drag; drag_done is false only while
        /// drag_start is running.
        /// </summary>
        bool mdown, drag_done = true;
        int press_x, press_y;
        public event jdcom_dragst_eventhandler2 jdcom_dragst;
        public delegate void jdcom_dragst_eventhandler2(object sender, MouseEventArgs e, string tagg, string textt);
        public event jdcom_drop_eventhandler2 jdcom_drop;
        public delegate void jdcom_drop_eventhandler2(object sender, DragEventArgs e, string tagg,string textt);
        private void label1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat) == true)
            {
                // The text is kept because the drop replaces it and it must then be handed back to
                // the source through the clipboard.
                string ori_txt = label1.Text;

                if (jdcom_drop != null)
                {
                    // The host sees the cell's text from before the drop.
                    jdcom_drop(this,e, this.Tag.ToString(),label1.Text);
                }
                label1.Text = (String)e.Data.GetData(DataFormats.StringFormat);
                if (ori_txt != "")
                {
                    Clipboard.SetText(ori_txt);
                }
                else
                {
                    // The marker lets the source cell tell an empty target from text, since it
                    // checks for this marker; on seeing it, the source becomes empty.
                    Clipboard.SetText("빈것");
                }
            }
            label1.BackColor = bcolor;
        }

        private void label1_DragEnter(object sender, DragEventArgs e)
        {
            // Returns before Effect is set to Move, so only White or Khaki cells show as Move
            // targets.
            if (bcolor != Color.White && bcolor != Color.Khaki) return;

            e.Effect = DragDropEffects.Move;
            label1.BackColor = Color.GreenYellow;
        }


        private void label1_DragLeave(object sender, EventArgs e)
        {
            if (drag_done)
            {
                label1.BackColor = bcolor;
            }
            // Clears the held state so a later leave restores the resting color.
            drag_done = true;
        }
        //>>drag ddrop
        //<<버튼 마우스 움직임 감지
        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button arms a drag; the press point is kept for the distance test
                // in MouseMove.
                mdown = true; press_x = e.X; press_y = e.Y;
            }
        }

        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            // A right-button move never starts a drag.
            if (e.Button == MouseButtons.Right)
            {
                drag_done = true;
                return;
            }
            // Cells not White or Khaki never start a drag.
            if (bcolor != Color.White && bcolor != Color.Khaki)
            {
                drag_done = true;
                return;
            }

            if (mdown == true)
            {
                // More than 2 pixels on either axis starts the drag: a press at (10,5) and a move
                // to (13,5) gives 3 and drags, while a move to (12,6) does not.
                if ((Math.Abs(press_x - e.X) > 2) || (Math.Abs(press_y - e.Y) > 2))
                {
                    if (jdcom_dragst != null)
                    {
                        jdcom_dragst(this,e, this.Tag.ToString(), this.label1.Text);
                    }
                    drag_start();
                }
            }
            // Even after drag_start returns, the state is left as not dragging.
            drag_done = true;
        }

        private void drag_start()
        {
            // While drag_done is false, MouseLeave and DragLeave keep the drag highlight instead of
            // restoring bcolor.
            // mdown is cleared first: Mono's DoDragDrop runs its own message loop, where
            // MouseMove would otherwise start the drag again.
            drag_done = false; mdown = false;
            label1.BackColor = Color.GreenYellow;

            // Under Mono, DoDragDrop may return Move before the target's DragDrop handler has
            // run. One clipboard read (a round trip to the X server) queues the drop, and
            // DoEvents runs it, so the target has put its previous text on the clipboard before
            // this cell takes it and the two cells swap.
            if (this.DoDragDrop(label1.Text, DragDropEffects.Move) == DragDropEffects.Move)
            {
                Clipboard.GetText();
                Application.DoEvents();
                // This read holds the previous text the target saved in its DragDrop handler.
                string target_txt = Clipboard.GetText();

                // Any text other than the marker is taken as is, which completes the swap.
                if (target_txt != "빈것")
                {
                    label1.Text = target_txt;
                    label1.BackColor = bcolor;
                    drag_done = true;
                }
                else
                {
                    label1.Text = "";
                    label1.BackColor = bcolor;
                    drag_done = true;
                }
                if (jdcom_dragdropend != null)
                {
                    jdcom_dragdropend(this, this.Tag.ToString());
                }
            }
            // Runs even when the drop was not a Move, so a canceled drag also clears the highlight
            // and the press.
            label1.BackColor = bcolor;
            drag_done = true;  mdown = false;
        }


        public event jdcom_dragdropend_eventhandler2 jdcom_dragdropend;
        public delegate void jdcom_dragdropend_eventhandler2(object sender, string tagg);
        //<<버튼마우스 움직임 감지
    }
}
