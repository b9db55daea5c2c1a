#pragma warning disable 1591

namespace BELLERIA.GUI.Win.Journal
{
    partial class AgendaJournal
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code


        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange calendarHighlightRange1 = new BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange();
          BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange calendarHighlightRange2 = new BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange();
          BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange calendarHighlightRange3 = new BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange();
          BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange calendarHighlightRange4 = new BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange();
          BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange calendarHighlightRange5 = new BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange();
          this.splitContainerAgenda = new System.Windows.Forms.SplitContainer();
          this.monthViewAgenda = new BELLERIA.GUI.Win.Common.Agenda.MonthView();
          this.panel1 = new System.Windows.Forms.Panel();
          this.calendarAgenda = new BELLERIA.GUI.Win.Common.Agenda.Calendar();
          this.contextMenuStripAgenda = new System.Windows.Forms.ContextMenuStrip(this.components);
          this.tsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.ts5minToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.ts10minToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.ts15minToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.ts30minToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.ts1hToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.timerRefresh = new System.Windows.Forms.Timer(this.components);
          ((System.ComponentModel.ISupportInitialize)(this.splitContainerAgenda)).BeginInit();
          this.splitContainerAgenda.Panel1.SuspendLayout();
          this.splitContainerAgenda.Panel2.SuspendLayout();
          this.splitContainerAgenda.SuspendLayout();
          this.panel1.SuspendLayout();
          this.contextMenuStripAgenda.SuspendLayout();
          this.SuspendLayout();
          // 
          // splitContainerAgenda
          // 
          this.splitContainerAgenda.Dock = System.Windows.Forms.DockStyle.Fill;
          this.splitContainerAgenda.Location = new System.Drawing.Point(0, 0);
          this.splitContainerAgenda.Name = "splitContainerAgenda";
          // 
          // splitContainerAgenda.Panel1
          // 
          this.splitContainerAgenda.Panel1.Controls.Add(this.monthViewAgenda);
          // 
          // splitContainerAgenda.Panel2
          // 
          this.splitContainerAgenda.Panel2.Controls.Add(this.panel1);
          this.splitContainerAgenda.Size = new System.Drawing.Size(899, 387);
          this.splitContainerAgenda.SplitterDistance = 250;
          this.splitContainerAgenda.TabIndex = 0;
          // 
          // monthViewAgenda
          // 
          this.monthViewAgenda.ArrowsColor = System.Drawing.SystemColors.Window;
          this.monthViewAgenda.ArrowsSelectedColor = System.Drawing.Color.Gold;
          this.monthViewAgenda.DayBackgroundColor = System.Drawing.Color.Empty;
          this.monthViewAgenda.DayGrayedText = System.Drawing.SystemColors.GrayText;
          this.monthViewAgenda.DaySelectedBackgroundColor = System.Drawing.SystemColors.Highlight;
          this.monthViewAgenda.DaySelectedColor = System.Drawing.SystemColors.WindowText;
          this.monthViewAgenda.DaySelectedTextColor = System.Drawing.SystemColors.HighlightText;
          this.monthViewAgenda.Dock = System.Windows.Forms.DockStyle.Fill;
          this.monthViewAgenda.FirstDayOfWeek = System.DayOfWeek.Monday;
          this.monthViewAgenda.ItemPadding = new System.Windows.Forms.Padding(2);
          this.monthViewAgenda.Location = new System.Drawing.Point(0, 0);
          this.monthViewAgenda.MonthTitleColor = System.Drawing.SystemColors.ActiveCaption;
          this.monthViewAgenda.MonthTitleColorInactive = System.Drawing.SystemColors.InactiveCaption;
          this.monthViewAgenda.MonthTitleTextColor = System.Drawing.SystemColors.ActiveCaptionText;
          this.monthViewAgenda.MonthTitleTextColorInactive = System.Drawing.SystemColors.InactiveCaptionText;
          this.monthViewAgenda.Name = "monthViewAgenda";
          this.monthViewAgenda.Size = new System.Drawing.Size(250, 387);
          this.monthViewAgenda.TabIndex = 0;
          this.monthViewAgenda.Text = "monthView1";
          this.monthViewAgenda.TodayBorderColor = System.Drawing.Color.Maroon;
          this.monthViewAgenda.SelectionChanged += new System.EventHandler(this.monthViewAgenda_SelectionChanged);
          // 
          // panel1
          // 
          this.panel1.AutoScroll = true;
          this.panel1.Controls.Add(this.calendarAgenda);
          this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.panel1.Location = new System.Drawing.Point(0, 0);
          this.panel1.Name = "panel1";
          this.panel1.Size = new System.Drawing.Size(645, 387);
          this.panel1.TabIndex = 1;
          // 
          // calendarAgenda
          // 
          this.calendarAgenda.AutoScroll = true;
          this.calendarAgenda.ContextMenuStrip = this.contextMenuStripAgenda;
          this.calendarAgenda.Dock = System.Windows.Forms.DockStyle.Fill;
          this.calendarAgenda.FirstDayOfWeek = System.DayOfWeek.Monday;
          this.calendarAgenda.Font = new System.Drawing.Font("Segoe UI", 11.4F);
          calendarHighlightRange1.DayOfWeek = System.DayOfWeek.Monday;
          calendarHighlightRange1.EndTime = System.TimeSpan.Parse("17:00:00");
          calendarHighlightRange1.StartTime = System.TimeSpan.Parse("08:00:00");
          calendarHighlightRange2.DayOfWeek = System.DayOfWeek.Tuesday;
          calendarHighlightRange2.EndTime = System.TimeSpan.Parse("17:00:00");
          calendarHighlightRange2.StartTime = System.TimeSpan.Parse("08:00:00");
          calendarHighlightRange3.DayOfWeek = System.DayOfWeek.Wednesday;
          calendarHighlightRange3.EndTime = System.TimeSpan.Parse("17:00:00");
          calendarHighlightRange3.StartTime = System.TimeSpan.Parse("08:00:00");
          calendarHighlightRange4.DayOfWeek = System.DayOfWeek.Thursday;
          calendarHighlightRange4.EndTime = System.TimeSpan.Parse("17:00:00");
          calendarHighlightRange4.StartTime = System.TimeSpan.Parse("08:00:00");
          calendarHighlightRange5.DayOfWeek = System.DayOfWeek.Friday;
          calendarHighlightRange5.EndTime = System.TimeSpan.Parse("17:00:00");
          calendarHighlightRange5.StartTime = System.TimeSpan.Parse("08:00:00");
          this.calendarAgenda.HighlightRanges = new BELLERIA.GUI.Win.Common.Agenda.CalendarHighlightRange[] {
        calendarHighlightRange1,
        calendarHighlightRange2,
        calendarHighlightRange3,
        calendarHighlightRange4,
        calendarHighlightRange5};
          this.calendarAgenda.Location = new System.Drawing.Point(0, 0);
          this.calendarAgenda.Name = "calendarAgenda";
          this.calendarAgenda.Size = new System.Drawing.Size(645, 387);
          this.calendarAgenda.TabIndex = 1;
          this.calendarAgenda.TimeScale = BELLERIA.GUI.Win.Common.Agenda.CalendarTimeScale.TenMinutes;
          this.calendarAgenda.ItemCreating += new BELLERIA.GUI.Win.Common.Agenda.Calendar.CalendarItemCancelEventHandler(this.calendarAgenda_ItemCreating);
          this.calendarAgenda.ItemCreated += new BELLERIA.GUI.Win.Common.Agenda.Calendar.CalendarItemCancelEventHandler(this.calendarAgenda_ItemCreated);
          this.calendarAgenda.ItemDatesChanged += new BELLERIA.GUI.Win.Common.Agenda.Calendar.CalendarItemEventHandler(this.calendarAgenda_ItemDatesChanged);
          this.calendarAgenda.ItemDoubleClick += new BELLERIA.GUI.Win.Common.Agenda.Calendar.CalendarItemEventHandler(this.calendarAgenda_ItemDoubleClick);
          // 
          // contextMenuStripAgenda
          // 
          this.contextMenuStripAgenda.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsToolStripMenuItem});
          this.contextMenuStripAgenda.Name = "contextMenuStripAgenda";
          this.contextMenuStripAgenda.Size = new System.Drawing.Size(173, 28);
          // 
          // tsToolStripMenuItem
          // 
          this.tsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts5minToolStripMenuItem,
            this.ts10minToolStripMenuItem,
            this.ts15minToolStripMenuItem,
            this.ts30minToolStripMenuItem,
            this.ts1hToolStripMenuItem});
          this.tsToolStripMenuItem.Name = "tsToolStripMenuItem";
          this.tsToolStripMenuItem.Size = new System.Drawing.Size(172, 24);
          this.tsToolStripMenuItem.Text = "Шаг времени";
          // 
          // ts5minToolStripMenuItem
          // 
          this.ts5minToolStripMenuItem.Name = "ts5minToolStripMenuItem";
          this.ts5minToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
          this.ts5minToolStripMenuItem.Text = "5 минут";
          this.ts5minToolStripMenuItem.Click += new System.EventHandler(this.ts5minToolStripMenuItem_Click);
          // 
          // ts10minToolStripMenuItem
          // 
          this.ts10minToolStripMenuItem.Name = "ts10minToolStripMenuItem";
          this.ts10minToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
          this.ts10minToolStripMenuItem.Text = "10 минут";
          this.ts10minToolStripMenuItem.Click += new System.EventHandler(this.ts10minToolStripMenuItem_Click);
          // 
          // ts15minToolStripMenuItem
          // 
          this.ts15minToolStripMenuItem.Name = "ts15minToolStripMenuItem";
          this.ts15minToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
          this.ts15minToolStripMenuItem.Text = "15 минут";
          this.ts15minToolStripMenuItem.Click += new System.EventHandler(this.ts15minToolStripMenuItem_Click);
          // 
          // ts30minToolStripMenuItem
          // 
          this.ts30minToolStripMenuItem.Name = "ts30minToolStripMenuItem";
          this.ts30minToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
          this.ts30minToolStripMenuItem.Text = "30 минут";
          this.ts30minToolStripMenuItem.Click += new System.EventHandler(this.ts30minToolStripMenuItem_Click);
          // 
          // ts1hToolStripMenuItem
          // 
          this.ts1hToolStripMenuItem.Name = "ts1hToolStripMenuItem";
          this.ts1hToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
          this.ts1hToolStripMenuItem.Text = "1 час";
          this.ts1hToolStripMenuItem.Click += new System.EventHandler(this.ts1hToolStripMenuItem_Click);
          // 
          // timerRefresh
          // 
          this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
          // 
          // AgendaJournal
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.splitContainerAgenda);
          this.Name = "AgendaJournal";
          this.Size = new System.Drawing.Size(899, 387);
          this.Load += new System.EventHandler(this.AgendaJournal_Load);
          this.splitContainerAgenda.Panel1.ResumeLayout(false);
          this.splitContainerAgenda.Panel2.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.splitContainerAgenda)).EndInit();
          this.splitContainerAgenda.ResumeLayout(false);
          this.panel1.ResumeLayout(false);
          this.contextMenuStripAgenda.ResumeLayout(false);
          this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.SplitContainer splitContainerAgenda;
        private BELLERIA.GUI.Win.Common.Agenda.MonthView monthViewAgenda;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAgenda;
        private System.Windows.Forms.ToolStripMenuItem tsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ts5minToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ts10minToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ts15minToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ts30minToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ts1hToolStripMenuItem;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Panel panel1;
        private BELLERIA.GUI.Win.Common.Agenda.Calendar calendarAgenda;
    }
}

#pragma warning restore 1591
