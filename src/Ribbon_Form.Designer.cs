namespace Erato {
    public partial class Ribbon_Form : System.Windows.Forms.Form {

        private void ribbonButton18_Click(object sender, System.EventArgs e) {
            ribbonButton19.Checked = false;
            type = 1;
            callincip(0);
        }

        private void ribbonButton19_Click(object sender, System.EventArgs e) {
            ribbonButton18.Checked = false;
            type = 0;
            callincip(0);
        }
        private void ribbonButton16_Click(object sender, System.EventArgs e) {
            if (current_score - 3 < 0)
                return;
            else
                redraw(current_score - 3);
        }

        private void ribbonButton17_Click(object sender, System.EventArgs e) {
            // The next page starts three groups on and must be one of the (total_measure + 2) / 3 groups.
            if (current_score + 3 >= (total_measure + 2) / 3)
                return;
            else
                redraw(current_score + 3);
        }

        private void redraw(int number) {
            incipitViewer1.Visible = true;
            incipitViewer2.Visible = true;
            incipitViewer3.Visible = true;
            int size;
            if (total_measure % 3 == 0)
                size = total_measure / 3;
            else
                size = total_measure / 3 + 1;
            current_score = number;
            if (type == 0) {
                incipitViewer1.LoadFromXmlString(display_score[number]);
                if (number + 1 < size)
                    incipitViewer2.LoadFromXmlString(display_score[number + 1]);
                else
                    incipitViewer2.Visible = false;
                if (number + 2 < size)
                    incipitViewer3.LoadFromXmlString(display_score[number + 2]);
                else
                    incipitViewer3.Visible = false;
            }
            else {
                incipitViewer1.LoadFromXmlString(display_score2[number]);
                if (number + 1 < size)
                    incipitViewer2.LoadFromXmlString(display_score2[number + 1]);
                else
                    incipitViewer2.Visible = false;
                if (number + 2 < size)
                    incipitViewer3.LoadFromXmlString(display_score2[number + 2]);
                else
                    incipitViewer3.Visible = false;
            }
        }


        private void ribbonOrbOptionButton1_Click(object sender, System.EventArgs e) {
            AboutBox1 form = new AboutBox1();
            form.ShowDialog();
            form.Dispose();
        }

        private void Ribbon_Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e) {
            closing = true;
            CloseWaveOut();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.sequence1 = new Sanford.Multimedia.Midi.Sequence();
            this.sequencer1 = new Sanford.Multimedia.Midi.Sequencer();
            this.ribbonTab0 = new System.Windows.Forms.RibbonTab();
            this.ribbonTab1 = new System.Windows.Forms.RibbonTab();
            this.ribbonTab2 = new System.Windows.Forms.RibbonTab();
            this.ribbonTab3 = new System.Windows.Forms.RibbonTab();
            this.ribbonTab4 = new System.Windows.Forms.RibbonTab();
            this.ribbonTab5 = new System.Windows.Forms.RibbonTab();
            this.ribbonTab6 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel10 = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel1 = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel3 = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel4 = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel5 = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel6 = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel7 = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel8 = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel9 = new System.Windows.Forms.RibbonPanel();
            this.ribbonButton22 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton23 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton24 = new System.Windows.Forms.RibbonButton();
            this.歌曲資訊 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton1 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton2 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton4 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton5 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton6 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton7 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton8 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton9 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton10 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton11 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton14 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton15 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton25 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton16 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton17 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton18 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton19 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton20 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton21 = new System.Windows.Forms.RibbonButton();
            this.ribbonOrbMenuItem3 = new System.Windows.Forms.RibbonOrbMenuItem();
            this.ribbonOrbOptionButton1 = new System.Windows.Forms.RibbonOrbOptionButton();
            this.ribbon1 = new System.Windows.Forms.Ribbon();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label23 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.歌曲資訊_label = new System.Windows.Forms.Label();
            this.歌曲名稱_label = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.作者_label = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.其他標題_label = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.曲目編號_label = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.專輯編號_label = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.日期_label = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.曲風_label = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.相關檔案_label = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.相關媒體_label = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.volumeMeter1 = new NAudio.Gui.VolumeMeter();
            this.volumeMeter2 = new NAudio.Gui.VolumeMeter();
            this.waveformPainter1 = new NAudio.Gui.WaveformPainter();
            this.waveformPainter2 = new NAudio.Gui.WaveformPainter();
            this.volumeSlider1 = new NAudio.Gui.VolumeSlider();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxLatency = new System.Windows.Forms.ComboBox();
            this.trackBarPosition = new System.Windows.Forms.TrackBar();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.pianoControl1 = new Sanford.Multimedia.Midi.UI.PianoControl();
            this.positionHScrollBar = new System.Windows.Forms.HScrollBar();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ID_label = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.Timeing_label = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.Hpos_label = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.start_time_label = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.end_time_label = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.Lyrics_label = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.description_label = new System.Windows.Forms.Label();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.incipitViewer3 = new PSAMControlLibrary.IncipitViewer();
            this.incipitViewer2 = new PSAMControlLibrary.IncipitViewer();
            this.incipitViewer1 = new PSAMControlLibrary.IncipitViewer();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 100;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // sequence1
            // 
            // 
            // sequencer1
            // 
            this.sequencer1.Sequence = this.sequence1;
            this.sequencer1.ChannelMessagePlayed += new System.EventHandler<Sanford.Multimedia.Midi.ChannelMessageEventArgs>(this.HandleChannelMessagePlayed);
            this.sequencer1.Chased += new System.EventHandler<Sanford.Multimedia.Midi.ChasedEventArgs>(this.HandleChased);
            this.sequencer1.SysExMessagePlayed += new System.EventHandler<Sanford.Multimedia.Midi.SysExMessageEventArgs>(this.HandleSysExMessagePlayed);
            this.sequencer1.Stopped += new System.EventHandler<Sanford.Multimedia.Midi.StoppedEventArgs>(this.HandleStopped);
            this.sequencer1.PlayingCompleted += new System.EventHandler(this.HandlePlayingCompleted);
            // 
            // ribbon1
            // 
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem3);
            this.ribbon1.OrbDropDown.OptionItems.Add(this.ribbonOrbOptionButton1);
            this.ribbon1.Tabs.Add(this.ribbonTab0);
            this.ribbon1.Tabs.Add(this.ribbonTab1);
            this.ribbon1.Tabs.Add(this.ribbonTab2);
            this.ribbon1.Tabs.Add(this.ribbonTab3);
            this.ribbon1.Tabs.Add(this.ribbonTab4);
            this.ribbon1.Tabs.Add(this.ribbonTab5);
            this.ribbon1.Tabs.Add(this.ribbonTab6);
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.Size = new System.Drawing.Size(1024, 120);
            this.ribbon1.ActiveTab = this.ribbonTab1;
            // 
            // ribbonTab0
            // 
            this.ribbonTab0.Panels.Add(this.ribbonPanel10);
            this.ribbonTab0.Text = "分析進度";
            this.ribbonTab0.ActiveChanged += new System.EventHandler(this.ribbonTab0_ActiveChanged);
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Panels.Add(this.ribbonPanel1);
            this.ribbonTab1.Text = "歌曲資訊";
            this.ribbonTab1.ActiveChanged += new System.EventHandler(this.ribbonTab1_ActiveChanged);
            // 
            // ribbonTab2
            // 
            this.ribbonTab2.Panels.Add(this.ribbonPanel3);
            this.ribbonTab2.Panels.Add(this.ribbonPanel4);
            this.ribbonTab2.Text = "播放";
            this.ribbonTab2.ActiveChanged += new System.EventHandler(this.ribbonTab2_ActiveChanged);
            // 
            // ribbonTab3
            // 
            this.ribbonTab3.Panels.Add(this.ribbonPanel5);
            this.ribbonTab3.Text = "事件";
            this.ribbonTab3.ActiveChanged += new System.EventHandler(this.ribbonTab3_ActiveChanged);
            // 
            // ribbonTab4
            // 
            this.ribbonTab4.Panels.Add(this.ribbonPanel6);
            this.ribbonTab4.Text = "樂句分析";
            this.ribbonTab4.ActiveChanged += new System.EventHandler(this.ribbonTab4_ActiveChanged);
            // 
            // ribbonTab5
            // 
            this.ribbonTab5.Panels.Add(this.ribbonPanel7);
            this.ribbonTab5.Panels.Add(this.ribbonPanel8);
            this.ribbonTab5.Text = "樂譜";
            this.ribbonTab5.ActiveChanged += new System.EventHandler(this.ribbonTab5_ActiveChanged);
            // 
            // ribbonTab6
            // 
            this.ribbonTab6.Panels.Add(this.ribbonPanel9);
            this.ribbonTab6.Text = "其他";
            this.ribbonTab6.ActiveChanged += new System.EventHandler(this.ribbonTab6_ActiveChanged);
            // 
            // ribbonPanel10
            // 
            this.ribbonPanel10.Items.Add(this.ribbonButton22);
            this.ribbonPanel10.Items.Add(this.ribbonButton23);
            this.ribbonPanel10.Items.Add(this.ribbonButton24);
            this.ribbonPanel10.Text = "顯示面板";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Items.Add(this.歌曲資訊);
            this.ribbonPanel1.Items.Add(this.ribbonButton1);
            this.ribbonPanel1.Items.Add(this.ribbonButton2);
            this.ribbonPanel1.Text = "顯示面板";
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.Items.Add(this.ribbonButton4);
            this.ribbonPanel3.Items.Add(this.ribbonButton5);
            this.ribbonPanel3.Items.Add(this.ribbonButton6);
            this.ribbonPanel3.Text = "錄音播放";
            // 
            // ribbonPanel4
            // 
            this.ribbonPanel4.Items.Add(this.ribbonButton7);
            this.ribbonPanel4.Items.Add(this.ribbonButton8);
            this.ribbonPanel4.Items.Add(this.ribbonButton9);
            this.ribbonPanel4.Text = "MIDI 播放";
            // 
            // ribbonPanel5
            // 
            this.ribbonPanel5.Items.Add(this.ribbonButton10);
            this.ribbonPanel5.Items.Add(this.ribbonButton11);
            this.ribbonPanel5.Text = "瀏覽事件";
            // 
            // ribbonPanel6
            // 
            this.ribbonPanel6.Items.Add(this.ribbonButton14);
            this.ribbonPanel6.Items.Add(this.ribbonButton15);
            this.ribbonPanel6.Items.Add(this.ribbonButton25);
            this.ribbonPanel6.Text = "顯示面板";
            // 
            // ribbonPanel7
            // 
            this.ribbonPanel7.Items.Add(this.ribbonButton16);
            this.ribbonPanel7.Items.Add(this.ribbonButton17);
            this.ribbonPanel7.Text = "換頁";
            // 
            // ribbonPanel8
            // 
            this.ribbonPanel8.Items.Add(this.ribbonButton18);
            this.ribbonPanel8.Items.Add(this.ribbonButton19);
            this.ribbonPanel8.Text = "顯示方式";
            // 
            // ribbonPanel9
            // 
            this.ribbonPanel9.Items.Add(this.ribbonButton20);
            this.ribbonPanel9.Items.Add(this.ribbonButton21);
            this.ribbonPanel9.Text = "其他";
            // 
            // ribbonButton22
            // 
            this.ribbonButton22.CheckOnClick = true;
            this.ribbonButton22.Checked = true;
            this.ribbonButton22.Text = "進度";
            this.ribbonButton22.Click += new System.EventHandler(this.ribbonButton22_Click);
            // 
            // ribbonButton23
            // 
            this.ribbonButton23.CheckOnClick = true;
            this.ribbonButton23.Checked = true;
            this.ribbonButton23.Text = "目前步驟";
            this.ribbonButton23.Click += new System.EventHandler(this.ribbonButton23_Click);
            // 
            // ribbonButton24
            // 
            this.ribbonButton24.CheckOnClick = true;
            this.ribbonButton24.Checked = true;
            this.ribbonButton24.Text = "步驟清單";
            this.ribbonButton24.Click += new System.EventHandler(this.ribbonButton24_Click);
            // 
            // 歌曲資訊
            // 
            this.歌曲資訊.CheckOnClick = true;
            this.歌曲資訊.Checked = true;
            this.歌曲資訊.Text = "歌曲資訊";
            this.歌曲資訊.Click += new System.EventHandler(this.歌曲資訊_Click);
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.CheckOnClick = true;
            this.ribbonButton1.Checked = true;
            this.ribbonButton1.Text = "相關檔案";
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.CheckOnClick = true;
            this.ribbonButton2.Checked = true;
            this.ribbonButton2.Text = "相關媒體";
            this.ribbonButton2.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // ribbonButton4
            // 
            this.ribbonButton4.Text = "播放";
            this.ribbonButton4.Click += new System.EventHandler(this.ribbonButton4_Click);
            // 
            // ribbonButton5
            // 
            this.ribbonButton5.Text = "暫停";
            this.ribbonButton5.Click += new System.EventHandler(this.ribbonButton5_Click);
            // 
            // ribbonButton6
            // 
            this.ribbonButton6.Text = "停止";
            this.ribbonButton6.Click += new System.EventHandler(this.ribbonButton6_Click);
            // 
            // ribbonButton7
            // 
            this.ribbonButton7.Text = "播放";
            this.ribbonButton7.Click += new System.EventHandler(this.ribbonButton7_Click);
            // 
            // ribbonButton8
            // 
            this.ribbonButton8.Text = "繼續";
            this.ribbonButton8.Click += new System.EventHandler(this.ribbonButton8_Click);
            // 
            // ribbonButton9
            // 
            this.ribbonButton9.Text = "停止";
            this.ribbonButton9.Click += new System.EventHandler(this.ribbonButton9_Click);
            // 
            // ribbonButton10
            // 
            this.ribbonButton10.Text = "上一個";
            this.ribbonButton10.Click += new System.EventHandler(this.ribbonButton10_Click);
            // 
            // ribbonButton11
            // 
            this.ribbonButton11.Text = "下一個";
            this.ribbonButton11.Click += new System.EventHandler(this.ribbonButton11_Click);
            // 
            // ribbonButton14
            // 
            this.ribbonButton14.CheckOnClick = true;
            this.ribbonButton14.Checked = true;
            this.ribbonButton14.Text = "統計";
            this.ribbonButton14.Click += new System.EventHandler(this.ribbonButton14_Click);
            // 
            // ribbonButton15
            // 
            this.ribbonButton15.CheckOnClick = true;
            this.ribbonButton15.Checked = true;
            this.ribbonButton15.Text = "音符";
            this.ribbonButton15.Click += new System.EventHandler(this.ribbonButton15_Click);
            // 
            // ribbonButton25
            // 
            this.ribbonButton25.CheckOnClick = true;
            this.ribbonButton25.Checked = true;
            this.ribbonButton25.Text = "樂句";
            this.ribbonButton25.Click += new System.EventHandler(this.ribbonButton25_Click);
            // 
            // ribbonButton16
            // 
            this.ribbonButton16.Text = "上一頁";
            this.ribbonButton16.Click += new System.EventHandler(this.ribbonButton16_Click);
            // 
            // ribbonButton17
            // 
            this.ribbonButton17.Text = "下一頁";
            this.ribbonButton17.Click += new System.EventHandler(this.ribbonButton17_Click);
            // 
            // ribbonButton18
            // 
            this.ribbonButton18.CheckOnClick = true;
            this.ribbonButton18.Checked = true;
            this.ribbonButton18.Text = "原譜";
            this.ribbonButton18.Click += new System.EventHandler(this.ribbonButton18_Click);
            // 
            // ribbonButton19
            // 
            this.ribbonButton19.CheckOnClick = true;
            this.ribbonButton19.Text = "樂句圓滑線";
            this.ribbonButton19.Click += new System.EventHandler(this.ribbonButton19_Click);
            // 
            // ribbonButton20
            // 
            this.ribbonButton20.Text = "上一頁";
            // 
            // ribbonButton21
            // 
            this.ribbonButton21.Text = "下一頁";
            // 
            // ribbonOrbMenuItem3
            // 
            this.ribbonOrbMenuItem3.Text = "開啟 IEEE 1599 檔案";
            this.ribbonOrbMenuItem3.Click += new System.EventHandler(this.ribbonOrbMenuItem3_Click);
            // 
            // ribbonOrbOptionButton1
            // 
            this.ribbonOrbOptionButton1.Text = "關於";
            this.ribbonOrbOptionButton1.Click += new System.EventHandler(this.ribbonOrbOptionButton1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage0);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Location = new System.Drawing.Point(0, 120);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 1;
            this.tabControl1.Size = new System.Drawing.Size(1024, 600);
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.panel6);
            this.tabPage0.Controls.Add(this.panel5);
            this.tabPage0.Controls.Add(this.panel4);
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Text = "分析進度";
            this.tabPage0.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1016, 400);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox8);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1016, 70);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox9);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1016, 80);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.progressBar1);
            this.groupBox9.Controls.Add(this.label21);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "分析進度";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(16, 30);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(600, 24);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(630, 34);
            this.label21.Name = "label21";
            this.label21.Text = "0%";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "目前步驟";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 30);
            this.label20.Name = "label20";
            this.label20.Text = "尚未開啟檔案";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.pictureBox1);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Controls.Add(this.pictureBox2);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.pictureBox3);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.pictureBox4);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.pictureBox5);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.pictureBox6);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.pictureBox7);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "分析步驟";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(16, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(60, 38);
            this.label7.Name = "label7";
            this.label7.Text = "開啟 IEEE 1599 檔案";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(16, 74);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(60, 82);
            this.label17.Name = "label17";
            this.label17.Text = "MIDI 轉換與節奏分析";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(16, 118);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(60, 126);
            this.label18.Name = "label18";
            this.label18.Text = "樂句分析";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(16, 162);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(32, 32);
            this.pictureBox4.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(60, 170);
            this.label19.Name = "label19";
            this.label19.Text = "處理斷句結果";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(16, 206);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(32, 32);
            this.pictureBox5.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(60, 214);
            this.label22.Name = "label22";
            this.label22.Text = "將斷句結果插入樂譜";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(16, 250);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(32, 32);
            this.pictureBox6.TabStop = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(60, 258);
            this.label23.Name = "label23";
            this.label23.Text = "處理要顯示的譜";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(16, 294);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(32, 32);
            this.pictureBox7.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(60, 302);
            this.label24.Name = "label24";
            this.label24.Text = "完成";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "歌曲資訊";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.相關檔案_label);
            this.panel2.Controls.Add(this.listBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(500, 420);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.歌曲資訊_label);
            this.panel1.Controls.Add(this.歌曲名稱_label);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.作者_label);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.其他標題_label);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.曲目編號_label);
            this.panel1.Controls.Add(this.textBox5);
            this.panel1.Controls.Add(this.專輯編號_label);
            this.panel1.Controls.Add(this.textBox6);
            this.panel1.Controls.Add(this.日期_label);
            this.panel1.Controls.Add(this.textBox7);
            this.panel1.Controls.Add(this.曲風_label);
            this.panel1.Controls.Add(this.textBox8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 420);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.相關媒體_label);
            this.panel3.Controls.Add(this.listBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1016, 160);
            // 
            // 歌曲資訊_label
            // 
            this.歌曲資訊_label.AutoSize = true;
            this.歌曲資訊_label.Location = new System.Drawing.Point(12, 10);
            this.歌曲資訊_label.Name = "歌曲資訊_label";
            this.歌曲資訊_label.Text = "歌曲資訊";
            // 
            // 歌曲名稱_label
            // 
            this.歌曲名稱_label.AutoSize = true;
            this.歌曲名稱_label.Location = new System.Drawing.Point(12, 43);
            this.歌曲名稱_label.Name = "歌曲名稱_label";
            this.歌曲名稱_label.Text = "歌曲名稱";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(100, 40);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(380, 22);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Text = "作品名稱";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(100, 76);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(380, 22);
            // 
            // 作者_label
            // 
            this.作者_label.AutoSize = true;
            this.作者_label.Location = new System.Drawing.Point(12, 115);
            this.作者_label.Name = "作者_label";
            this.作者_label.Text = "作者";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(100, 112);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(380, 22);
            // 
            // 其他標題_label
            // 
            this.其他標題_label.AutoSize = true;
            this.其他標題_label.Location = new System.Drawing.Point(12, 151);
            this.其他標題_label.Name = "其他標題_label";
            this.其他標題_label.Text = "其他標題";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(100, 148);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(380, 22);
            // 
            // 曲目編號_label
            // 
            this.曲目編號_label.AutoSize = true;
            this.曲目編號_label.Location = new System.Drawing.Point(12, 187);
            this.曲目編號_label.Name = "曲目編號_label";
            this.曲目編號_label.Text = "曲目編號";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(100, 184);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(380, 22);
            // 
            // 專輯編號_label
            // 
            this.專輯編號_label.AutoSize = true;
            this.專輯編號_label.Location = new System.Drawing.Point(12, 223);
            this.專輯編號_label.Name = "專輯編號_label";
            this.專輯編號_label.Text = "專輯編號";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(100, 220);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(380, 22);
            // 
            // 日期_label
            // 
            this.日期_label.AutoSize = true;
            this.日期_label.Location = new System.Drawing.Point(12, 259);
            this.日期_label.Name = "日期_label";
            this.日期_label.Text = "日期";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(100, 256);
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBox7.Size = new System.Drawing.Size(380, 22);
            // 
            // 曲風_label
            // 
            this.曲風_label.AutoSize = true;
            this.曲風_label.Location = new System.Drawing.Point(12, 295);
            this.曲風_label.Name = "曲風_label";
            this.曲風_label.Text = "曲風";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(100, 292);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(380, 22);
            // 
            // 相關檔案_label
            // 
            this.相關檔案_label.AutoSize = true;
            this.相關檔案_label.Location = new System.Drawing.Point(12, 10);
            this.相關檔案_label.Name = "相關檔案_label";
            this.相關檔案_label.Text = "相關檔案";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new System.Drawing.Point(12, 40);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(480, 300);
            // 
            // 相關媒體_label
            // 
            this.相關媒體_label.AutoSize = true;
            this.相關媒體_label.Location = new System.Drawing.Point(12, 10);
            this.相關媒體_label.Name = "相關媒體_label";
            this.相關媒體_label.Text = "相關媒體";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 15;
            this.listBox2.Location = new System.Drawing.Point(12, 36);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(980, 110);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.textBox30);
            this.tabPage2.Controls.Add(this.textBox31);
            this.tabPage2.Controls.Add(this.textBox32);
            this.tabPage2.Controls.Add(this.textBox33);
            this.tabPage2.Controls.Add(this.textBox34);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "播放";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.volumeMeter1);
            this.groupBox4.Controls.Add(this.volumeMeter2);
            this.groupBox4.Controls.Add(this.waveformPainter1);
            this.groupBox4.Controls.Add(this.waveformPainter2);
            this.groupBox4.Controls.Add(this.volumeSlider1);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.comboBoxLatency);
            this.groupBox4.Controls.Add(this.trackBarPosition);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1000, 250);
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "錄音播放";
            // 
            // volumeMeter1
            // 
            this.volumeMeter1.Amplitude = 0F;
            this.volumeMeter1.Location = new System.Drawing.Point(16, 28);
            this.volumeMeter1.MaxDb = 18F;
            this.volumeMeter1.MinDb = -60F;
            this.volumeMeter1.Name = "volumeMeter1";
            this.volumeMeter1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.volumeMeter1.Size = new System.Drawing.Size(16, 200);
            // 
            // volumeMeter2
            // 
            this.volumeMeter2.Amplitude = 0F;
            this.volumeMeter2.Location = new System.Drawing.Point(38, 28);
            this.volumeMeter2.MaxDb = 18F;
            this.volumeMeter2.MinDb = -60F;
            this.volumeMeter2.Name = "volumeMeter2";
            this.volumeMeter2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.volumeMeter2.Size = new System.Drawing.Size(16, 200);
            // 
            // waveformPainter1
            // 
            this.waveformPainter1.BackColor = System.Drawing.Color.Black;
            this.waveformPainter1.ForeColor = System.Drawing.Color.LimeGreen;
            this.waveformPainter1.Location = new System.Drawing.Point(70, 28);
            this.waveformPainter1.Name = "waveformPainter1";
            this.waveformPainter1.Size = new System.Drawing.Size(600, 60);
            // 
            // waveformPainter2
            // 
            this.waveformPainter2.BackColor = System.Drawing.Color.Black;
            this.waveformPainter2.ForeColor = System.Drawing.Color.LimeGreen;
            this.waveformPainter2.Location = new System.Drawing.Point(70, 94);
            this.waveformPainter2.Name = "waveformPainter2";
            this.waveformPainter2.Size = new System.Drawing.Size(600, 60);
            // 
            // volumeSlider1
            // 
            this.volumeSlider1.Location = new System.Drawing.Point(690, 28);
            this.volumeSlider1.Name = "volumeSlider1";
            this.volumeSlider1.Size = new System.Drawing.Size(150, 20);
            this.volumeSlider1.VolumeChanged += new System.EventHandler(this.volumeSlider1_VolumeChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(690, 64);
            this.label15.Name = "label15";
            this.label15.Text = "延遲 (ms)";
            // 
            // comboBoxLatency
            // 
            this.comboBoxLatency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLatency.FormattingEnabled = true;
            this.comboBoxLatency.Location = new System.Drawing.Point(770, 60);
            this.comboBoxLatency.Name = "comboBoxLatency";
            this.comboBoxLatency.Size = new System.Drawing.Size(80, 23);
            // 
            // trackBarPosition
            // 
            this.trackBarPosition.Location = new System.Drawing.Point(70, 166);
            this.trackBarPosition.Name = "trackBarPosition";
            this.trackBarPosition.Size = new System.Drawing.Size(600, 45);
            this.trackBarPosition.Scroll += new System.EventHandler(this.trackBarPosition_Scroll);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(690, 170);
            this.label14.Name = "label14";
            this.label14.Text = "時間";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(740, 170);
            this.label13.Name = "label13";
            this.label13.Text = "00:00 / 00:00";
            // 
            // textBox30
            // 
            this.textBox30.Location = new System.Drawing.Point(8, 266);
            this.textBox30.Name = "textBox30";
            this.textBox30.ReadOnly = true;
            this.textBox30.Size = new System.Drawing.Size(192, 22);
            this.textBox30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox31
            // 
            this.textBox31.Location = new System.Drawing.Point(208, 266);
            this.textBox31.Name = "textBox31";
            this.textBox31.ReadOnly = true;
            this.textBox31.Size = new System.Drawing.Size(192, 22);
            this.textBox31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox32
            // 
            this.textBox32.Location = new System.Drawing.Point(408, 266);
            this.textBox32.Name = "textBox32";
            this.textBox32.ReadOnly = true;
            this.textBox32.Size = new System.Drawing.Size(192, 22);
            this.textBox32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox33
            // 
            this.textBox33.Location = new System.Drawing.Point(608, 266);
            this.textBox33.Name = "textBox33";
            this.textBox33.ReadOnly = true;
            this.textBox33.Size = new System.Drawing.Size(192, 22);
            this.textBox33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox34
            // 
            this.textBox34.Location = new System.Drawing.Point(808, 266);
            this.textBox34.Name = "textBox34";
            this.textBox34.ReadOnly = true;
            this.textBox34.Size = new System.Drawing.Size(192, 22);
            this.textBox34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pianoControl1);
            this.groupBox5.Controls.Add(this.positionHScrollBar);
            this.groupBox5.Location = new System.Drawing.Point(8, 300);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(1000, 200);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "MIDI 播放";
            // 
            // pianoControl1
            // 
            this.pianoControl1.Location = new System.Drawing.Point(16, 28);
            this.pianoControl1.Name = "pianoControl1";
            this.pianoControl1.Size = new System.Drawing.Size(968, 120);
            this.pianoControl1.PianoKeyDown += new System.EventHandler<Sanford.Multimedia.Midi.UI.PianoKeyEventArgs>(this.pianoControl1_PianoKeyDown);
            this.pianoControl1.PianoKeyUp += new System.EventHandler<Sanford.Multimedia.Midi.UI.PianoKeyEventArgs>(this.pianoControl1_PianoKeyUp);
            // 
            // positionHScrollBar
            // 
            this.positionHScrollBar.Location = new System.Drawing.Point(16, 160);
            this.positionHScrollBar.Name = "positionHScrollBar";
            this.positionHScrollBar.Size = new System.Drawing.Size(968, 20);
            this.positionHScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.positionHScrollBar_Scroll);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "事件";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ID_label);
            this.groupBox1.Controls.Add(this.textBox10);
            this.groupBox1.Controls.Add(this.Timeing_label);
            this.groupBox1.Controls.Add(this.textBox11);
            this.groupBox1.Controls.Add(this.Hpos_label);
            this.groupBox1.Controls.Add(this.textBox12);
            this.groupBox1.Controls.Add(this.start_time_label);
            this.groupBox1.Controls.Add(this.textBox13);
            this.groupBox1.Controls.Add(this.end_time_label);
            this.groupBox1.Controls.Add(this.textBox14);
            this.groupBox1.Controls.Add(this.Lyrics_label);
            this.groupBox1.Controls.Add(this.richTextBox1);
            this.groupBox1.Controls.Add(this.description_label);
            this.groupBox1.Controls.Add(this.richTextBox2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(700, 420);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "事件";
            // 
            // ID_label
            // 
            this.ID_label.AutoSize = true;
            this.ID_label.Location = new System.Drawing.Point(16, 33);
            this.ID_label.Name = "ID_label";
            this.ID_label.Text = "ID";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(110, 30);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(300, 22);
            // 
            // Timeing_label
            // 
            this.Timeing_label.AutoSize = true;
            this.Timeing_label.Location = new System.Drawing.Point(16, 67);
            this.Timeing_label.Name = "Timeing_label";
            this.Timeing_label.Text = "Timing";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(110, 64);
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(300, 22);
            // 
            // Hpos_label
            // 
            this.Hpos_label.AutoSize = true;
            this.Hpos_label.Location = new System.Drawing.Point(16, 101);
            this.Hpos_label.Name = "Hpos_label";
            this.Hpos_label.Text = "Hpos";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(110, 98);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new System.Drawing.Size(300, 22);
            // 
            // start_time_label
            // 
            this.start_time_label.AutoSize = true;
            this.start_time_label.Location = new System.Drawing.Point(16, 135);
            this.start_time_label.Name = "start_time_label";
            this.start_time_label.Text = "開始時間";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(110, 132);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(300, 22);
            // 
            // end_time_label
            // 
            this.end_time_label.AutoSize = true;
            this.end_time_label.Location = new System.Drawing.Point(16, 169);
            this.end_time_label.Name = "end_time_label";
            this.end_time_label.Text = "結束時間";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(110, 166);
            this.textBox14.Name = "textBox14";
            this.textBox14.ReadOnly = true;
            this.textBox14.Size = new System.Drawing.Size(300, 22);
            // 
            // Lyrics_label
            // 
            this.Lyrics_label.AutoSize = true;
            this.Lyrics_label.Location = new System.Drawing.Point(16, 203);
            this.Lyrics_label.Name = "Lyrics_label";
            this.Lyrics_label.Text = "歌詞";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(110, 200);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(560, 60);
            this.richTextBox1.Text = "";
            // 
            // description_label
            // 
            this.description_label.AutoSize = true;
            this.description_label.Location = new System.Drawing.Point(16, 273);
            this.description_label.Name = "description_label";
            this.description_label.Text = "描述";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(110, 270);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(560, 60);
            this.richTextBox2.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(110, 350);
            this.label3.Name = "label3";
            this.label3.Text = "0 / 0";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel9);
            this.tabPage4.Controls.Add(this.panel10);
            this.tabPage4.Controls.Add(this.panel7);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "樂句分析";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.groupBox3);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(340, 420);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.groupBox6);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(340, 420);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.groupBox2);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(320, 420);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBox15);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBox16);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.textBox17);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "統計";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 33);
            this.label4.Name = "label4";
            this.label4.Text = "樂句數";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(120, 30);
            this.textBox15.Name = "textBox15";
            this.textBox15.ReadOnly = true;
            this.textBox15.Size = new System.Drawing.Size(180, 22);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 69);
            this.label5.Name = "label5";
            this.label5.Text = "音符數";
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(120, 66);
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.textBox16.Size = new System.Drawing.Size(180, 22);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 105);
            this.label6.Name = "label6";
            this.label6.Text = "每句音符數";
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(120, 102);
            this.textBox17.Name = "textBox17";
            this.textBox17.ReadOnly = true;
            this.textBox17.Size = new System.Drawing.Size(180, 22);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.listBox3);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.textBox22);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.textBox21);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "樂句";
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.ItemHeight = 15;
            this.listBox3.Location = new System.Drawing.Point(16, 28);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(120, 300);
            this.listBox3.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(150, 31);
            this.label16.Name = "label16";
            this.label16.Text = "開始 (ms)";
            // 
            // textBox22
            // 
            this.textBox22.Location = new System.Drawing.Point(150, 52);
            this.textBox22.Name = "textBox22";
            this.textBox22.ReadOnly = true;
            this.textBox22.Size = new System.Drawing.Size(170, 22);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(150, 85);
            this.label8.Name = "label8";
            this.label8.Text = "結束 (ms)";
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(150, 106);
            this.textBox21.Name = "textBox21";
            this.textBox21.ReadOnly = true;
            this.textBox21.Size = new System.Drawing.Size(170, 22);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listBox4);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.textBox18);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.textBox19);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.textBox20);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "音符";
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
            this.listBox4.ItemHeight = 15;
            this.listBox4.Location = new System.Drawing.Point(16, 28);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(120, 300);
            this.listBox4.SelectedIndexChanged += new System.EventHandler(this.listBox4_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(150, 31);
            this.label10.Name = "label10";
            this.label10.Text = "開始 (ms)";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(150, 52);
            this.textBox18.Name = "textBox18";
            this.textBox18.ReadOnly = true;
            this.textBox18.Size = new System.Drawing.Size(170, 22);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(150, 85);
            this.label11.Name = "label11";
            this.label11.Text = "結束 (ms)";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(150, 106);
            this.textBox19.Name = "textBox19";
            this.textBox19.ReadOnly = true;
            this.textBox19.Size = new System.Drawing.Size(170, 22);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(150, 139);
            this.label12.Name = "label12";
            this.label12.Text = "音高";
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(150, 160);
            this.textBox20.Name = "textBox20";
            this.textBox20.ReadOnly = true;
            this.textBox20.Size = new System.Drawing.Size(170, 22);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.incipitViewer3);
            this.tabPage5.Controls.Add(this.incipitViewer2);
            this.tabPage5.Controls.Add(this.incipitViewer1);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "樂譜";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // incipitViewer3
            // 
            this.incipitViewer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.incipitViewer3.Name = "incipitViewer3";
            this.incipitViewer3.Size = new System.Drawing.Size(1016, 150);
            // 
            // incipitViewer2
            // 
            this.incipitViewer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.incipitViewer2.Name = "incipitViewer2";
            this.incipitViewer2.Size = new System.Drawing.Size(1016, 150);
            // 
            // incipitViewer1
            // 
            this.incipitViewer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.incipitViewer1.Name = "incipitViewer1";
            this.incipitViewer1.Size = new System.Drawing.Size(1016, 150);
            // 
            // tabPage6
            // 
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "其他";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // Ribbon_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.ribbon1);
            this.KeyPreview = true;
            this.Name = "Ribbon_Form";
            this.Text = "Erato";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Ribbon_Form_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Ribbon_Form_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosition)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage0.ResumeLayout(false);
            this.tabPage0.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
