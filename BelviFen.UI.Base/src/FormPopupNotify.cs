/*
 * Shows a notification window in the bottom-right corner of the primary screen and lists messages
 * in a two-column list. Callers reach one shared window through Instance and queue rows with
 * AddItems. A one-second System.Timers.Timer moves the queued rows into the list on the UI thread,
 * unless paused. On load, a background thread fades the window in. A user close only hides the
 * window, while the public Close unhooks that handler, stops the fade thread and timer and closes
 * for real, after which Instance builds a new window.
 */
namespace BelviFen.UI.Base
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using BelviFen.Global.Core;
    using System.Timers;
    public class FormPopupNotify : FrmBase
    {
        /// <summary>
        /// Shared window returned by Instance; it is replaced only when disposed or disposing, so
        /// hiding keeps the same object and its rows.
        /// </summary>
        private static FormPopupNotify instance;
        private Thread show;
        private IContainer components;
        private System.Windows.Forms.Panel panel1;
        private ListView listView1;
        private ImageCollection imageCollection1;
        private System.Windows.Forms.Panel panel2;
        private PanelControl panelControl1;
        private LabelControl btnPause;
        private System.Windows.Forms.Panel panel7;
        private PanelControl panelControl8;
        private LabelControl btnClear;
        private PanelControl panelControl2;

        public static FormPopupNotify Instance(Form owner = null)
        {
            // A disposed instance cannot be shown again, so a new one is created after Close.
            if (instance == null || instance.Disposing || instance.IsDisposed)
            {
                instance = new FormPopupNotify();
            }
            // A null owner leaves any owner set by an earlier call in place.
            if (owner!=null)
            {
                instance.Owner = owner;
            }
            return instance;
        }

        /// <summary>
        /// Runs on the background thread started in Load, so Opacity is set through Invoke whenever
        /// it is called off the UI thread.
        /// </summary>
        private void ShowForm()
        {
            // Opacity starts at 0.1 and rises by 0.1 every 150 ms, so the fade-in takes about nine
            // steps (roughly 1.35 s) to reach 1.
            double opacity = 0.1;
            do
            {
                if (this.IsDisposed || this.Disposing)
                    break;
                try
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.Opacity = opacity;
                        }));
                    }
                    else
                    {
                        this.Opacity = opacity;
                    }
                }
                catch
                {
                    // Invoke fails once the handle is gone while closing, which ends the fade.
                    break;
                }
                // The local counter supplies each step's value, while the loop stops once the form
                // itself reports an opacity of 1 or more.
                opacity+=0.1;
                Thread.Sleep(150);
            } while (this.Opacity < 1);
        }

        /// <summary>
        /// Set by the Pause button; while true, Timer_Elapsed leaves the queue untouched.
        /// </summary>
        private bool bPause = false;
        /// <summary>
        /// Rows waiting to be shown; AddItems and Timer_Elapsed lock on this list itself whenever
        /// they change it.
        /// </summary>
        private List<ListViewItem> itemList = new List<ListViewItem>();

        public FormPopupNotify()
        {
            this.InitializeComponent();
        }

        System.Timers.Timer timer = new System.Timers.Timer(1000); //实例化Timer类，设置间隔时间为1000毫秒（1秒）；   
        /// <summary>
        /// Held for a whole tick, so that if a slow tick overlaps the next Elapsed on another pool
        /// thread, the two flushes run one after the other.
        /// </summary>
        private object lockObj = new object();

        private void FormPopupNotify_Load(object sender, EventArgs e)
        {
            // Place the window in the bottom-right corner of the primary screen's working area,
            // not where the dialogs' start position would centre it.
            this.StartPosition = FormStartPosition.Manual;
            // For example, a 1920 by 1040 working area and a 400 by 350 window give Location
            // (1520, 690).
            Point pos = new Point(Screen.PrimaryScreen.WorkingArea.Width - this.Width,
                Screen.PrimaryScreen.WorkingArea.Height - this.Height);
            this.Location = pos;
            show = new Thread(this.ShowForm);
            // As a background thread, the fade does not keep the process alive.
            show.IsBackground = true;
            show.Start();
            this.FormCaption = this.crm.GetString("FrmPopupNotifyCaption");
            // Overrides the 7-point font set in InitializeComponent.
            this.listView1.Font = new Font("Verdana", 8F);

            this.listView1.Columns.Add(this.crm.GetString("TimeStr"));
            this.listView1.Columns.Add(this.crm.GetString("MessageStr"));
            // Column 0 takes 25% of the width. For example, at 359 px it gets 89, and column 1
            // gets 359 - 89 - 20 = 250.
            this.listView1.Columns[0].Width = this.listView1.Width * 25 / 100;
            this.listView1.Columns[1].Width = this.listView1.Width - this.listView1.Columns[0].Width - 20;

            this.timer.Elapsed += Timer_Elapsed;
            // Rows queued by AddItems before the form loads wait here, because no tick runs until
            // this point.
            this.timer.Start();

            // The Pause button's panel starts hidden and is shown only when this global flag is
            // set.
            if (GlobaVaribles.IsAndroid)
            {
                this.panel2.Visible = true;
            }
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // While paused, queued items stay in itemList and are all shown on the first tick
            // after resuming.
            if (itemList.Count > 0 && !this.bPause)
            {
                lock (lockObj)
                {
                    // Any exception from Invoke or the batch, for example once the handle is gone,
                    // ends this tick, and rows still queued wait for the next one.
                    try
                    {
                        // System.Timers.Timer raises Elapsed on a pool thread, so the batch is
                        // marshalled to the UI thread in one call: BeginUpdate/EndUpdate make it
                        // redraw once, and no paint may come between them (Mono's ListView then
                        // reads item places not yet laid out).
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.listView1.BeginUpdate();
                            // Iterate over a copy because each item is removed from itemList inside
                            // the loop.
                            List<ListViewItem> pending;
                            lock (itemList)
                            {
                                pending = new List<ListViewItem>(itemList);
                            }
                            foreach (ListViewItem item in pending)
                            {
                                // A ListViewItem that already belongs to a ListView cannot be
                                // added again, so an item that was already added is skipped.
                                if (item.ListView == null)
                                {
                                    this.listView1.Items.Add(item);
                                }
                                // Drop the oldest row once the count passes 256, so the list never
                                // holds more than 256 rows after an add.
                                if (this.listView1.Items.Count > 256)
                                {
                                    // For example, with 256 rows and three new items, each add
                                    // makes 257 and removes row 0, so the three oldest rows go.
                                    this.listView1.Items.RemoveAt(0);
                                }
                                lock (itemList)
                                {
                                    // Each item leaves the queue even when it was skipped, so it
                                    // is never tried again.
                                    itemList.Remove(item);
                                }
                            }
                            this.listView1.EndUpdate();
                            // The columns are added in Load, so a tick before that has no column 1
                            // to resize.
                            if (this.listView1.Columns.Count > 1)
                            {
                                this.listView1.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                                // Scroll so that the newest row is visible.
                                this.listView1.EnsureVisible(this.listView1.Items.Count - 1);
                            }
                        }));
                    }
                    catch (Exception ex) { }
                }
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // The toggle takes effect at the next tick, and a tick already running finishes its
            // batch.
            this.bPause = !this.bPause;
            // Image index 0 is the Continue icon and index 1 is the Stop icon in imageCollection1.
            if (this.bPause)
            {
                this.btnPause.Text = this.crm.GetString("ContinueStr");
                this.btnPause.Appearance.ImageIndex = 0;
            }
            else
            {
                this.btnPause.Text = this.crm.GetString("PauseStr");
                this.btnPause.Appearance.ImageIndex = 1;
            }
            this.AddItems(null);
        }

        public void AddItems(ListViewItem items)
        {
            if (items != null)
            {//先不要这么急于添加，先设置一个timer，目前来说应该一秒一次为好。当数据量大理时不会影响到实时数据的处理与刷新
                // Items are only buffered here; Timer_Elapsed flushes them into the list once a
                // second.
                lock (itemList)
                {
                    // If the same item is queued twice, it is shown once: the second copy is
                    // skipped because it already belongs to the list, and both copies leave the
                    // queue.
                    itemList.Add(items);
                }
            }
        }

        private void FormPopupNotify_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled so the window only hides and the same instance can be shown
            // again.
            e.Cancel = true;
            GlobaVaribles.FrmPopupNotifyShowed = false;
            this.Hide();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the shown rows are cleared; items still queued appear on the next tick.
            this.listView1.Items.Clear();
        }

        /// <summary>
        /// This method hides Form.Close rather than overriding it, so only calls made through a
        /// FormPopupNotify reference reach it, and a call through a Form reference still goes to
        /// the hide-on-close handler.
        /// </summary>
        public void Close()
        {
            // Unhook the hide-on-close handler so that base.Close really closes the form.
            this.FormClosing -= this.FormPopupNotify_FormClosing;
            if (this.show!=null)
            {
                this.show.Abort();
            }
            // Stopping the timer first means no new tick starts flushing into a closing form.
            this.timer.Stop();
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top strip (panel1) with the Clear and Pause panels docked left in that order, a
        /// 1-pixel grey separator and the details-view list. The closing SetChildIndex calls leave
        /// listView1 at index 0, and Windows Forms docks in reverse of that order, so panel1 takes
        /// the top first, the separator sits below it and the list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPopupNotify));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelControl1 = new PanelControl();
            this.btnPause = new LabelControl();
            this.imageCollection1 = new ImageCollection();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panelControl8 = new PanelControl();
            this.btnClear = new LabelControl();
            this.listView1 = new ListView();
            this.panelControl2 = new PanelControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)this.imageCollection1).BeginInit();
            this.panel7.SuspendLayout();
            ((ISupportInitialize)this.panelControl8).BeginInit();
            this.panelControl8.SuspendLayout();
            ((ISupportInitialize)this.panelControl2).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(3, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(359, 36);
            this.panel1.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.panelControl1);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(63, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(69, 36);
            this.panel2.TabIndex = 59;
            this.panel2.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelControl1.ContentImageAlignment = ContentAlignment.MiddleLeft;
            this.panelControl1.Controls.Add(this.btnPause);
            this.panelControl1.Location = new Point(3, 5);
            this.panelControl1.LookAndFeel.SkinMaskColor = Color.FromArgb(0, 192, 0);
            this.panelControl1.LookAndFeel.SkinMaskColor2 = Color.Cyan;
            this.panelControl1.LookAndFeel.SkinName = "Visual Studio 2013 Blue";
            this.panelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(63, 26);
            this.panelControl1.TabIndex = 0;
            this.panelControl1.UseDisabledStatePainter = false;
            // 
            // btnPause
            // 
            this.btnPause.Appearance.BackColor = Color.White;
            this.btnPause.Appearance.ImageIndex = 1;
            this.btnPause.Appearance.ImageList = this.imageCollection1;
            this.btnPause.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.btnPause.BorderStyle = BorderStyles.NoBorder;
            this.btnPause.Cursor = Cursors.Hand;
            this.btnPause.Dock = DockStyle.Fill;
            this.btnPause.HtmlImages = this.imageCollection1;
            this.btnPause.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.btnPause.IndentBetweenImageAndText = 3;
            this.btnPause.Location = new Point(2, 2);
            this.btnPause.LookAndFeel.SkinMaskColor = Color.Red;
            this.btnPause.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnPause.LookAndFeel.UseWindowsXPTheme = true;
            this.btnPause.Margin = new Padding(0);
            this.btnPause.Name = "btnPause";
            this.btnPause.Padding = new Padding(1, 1, 5, 1);
            this.btnPause.Size = new Size(59, 22);
            this.btnPause.TabIndex = 0;
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new EventHandler(this.btnPause_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            this.imageCollection1.Images.SetKeyName(0, "Continue.png");
            this.imageCollection1.Images.SetKeyName(1, "Stop.png");
            this.imageCollection1.Images.SetKeyName(2, "barDelete_16.png");
            // 
            // panel7
            // 
            this.panel7.AutoSize = true;
            this.panel7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel7.Controls.Add(this.panelControl8);
            this.panel7.Dock = DockStyle.Left;
            this.panel7.Location = new Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(63, 36);
            this.panel7.TabIndex = 58;
            // 
            // panelControl8
            // 
            this.panelControl8.Appearance.BackColor = Color.White;
            this.panelControl8.Appearance.Options.UseBackColor = true;
            this.panelControl8.AutoSize = true;
            this.panelControl8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelControl8.ContentImageAlignment = ContentAlignment.MiddleLeft;
            this.panelControl8.Controls.Add(this.btnClear);
            this.panelControl8.Location = new Point(3, 5);
            this.panelControl8.LookAndFeel.SkinMaskColor = Color.FromArgb(0, 192, 0);
            this.panelControl8.LookAndFeel.SkinMaskColor2 = Color.Cyan;
            this.panelControl8.LookAndFeel.SkinName = "Visual Studio 2013 Blue";
            this.panelControl8.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new Size(57, 26);
            this.panelControl8.TabIndex = 0;
            this.panelControl8.UseDisabledStatePainter = false;
            // 
            // btnClear
            // 
            this.btnClear.Appearance.BackColor = Color.White;
            this.btnClear.Appearance.ImageIndex = 2;
            this.btnClear.Appearance.ImageList = this.imageCollection1;
            this.btnClear.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.btnClear.BorderStyle = BorderStyles.NoBorder;
            this.btnClear.Cursor = Cursors.Hand;
            this.btnClear.Dock = DockStyle.Fill;
            this.btnClear.HtmlImages = this.imageCollection1;
            this.btnClear.ImageAlignToText = ImageAlignToText.LeftCenter;
            this.btnClear.IndentBetweenImageAndText = 3;
            this.btnClear.Location = new Point(2, 2);
            this.btnClear.LookAndFeel.SkinMaskColor = Color.Red;
            this.btnClear.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnClear.LookAndFeel.UseWindowsXPTheme = true;
            this.btnClear.Margin = new Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Padding = new Padding(1, 1, 5, 1);
            this.btnClear.Size = new Size(53, 22);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.Font = new Font("Verdana", 7F);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(3, 70);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(359, 252);
            this.listView1.TabIndex = 13;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = Color.FromArgb(213, 213, 213);
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = BorderStyles.NoBorder;
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Location = new Point(3, 69);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(359, 1);
            this.panelControl2.TabIndex = 13;
            // 
            // FormPopupNotify
            // 
            this.Appearance.BackColor = SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(365, 325);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panel1);
            this.Name = "FormPopupNotify";
            this.Text = "";
            this.FormClosing += new FormClosingEventHandler(this.FormPopupNotify_FormClosing);
            this.Load += new EventHandler(this.FormPopupNotify_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.listView1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((ISupportInitialize)this.imageCollection1).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((ISupportInitialize)this.panelControl8).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((ISupportInitialize)this.panelControl2).EndInit();
            this.ResumeLayout(false);
        }
    }
}
