/*
 * Shows one chart for a topic chosen from a list of topics that have a correct answer, and lets
 * the chart panel toggle between windowed and full-screen layout. On load it updates slide indices
 * in the database, wraps MSChart in a ManageChart, fills lvwSlide and draws the chart for the
 * first row. Later redraws go through ShowChartRateCorrect, which gets a two-value result from
 * GetDataCorrect. GetDataCorrect combines counts from ST_TopicPar, an optional percent base from
 * the matching PowerPoint slide's tags, and the number of correct rows in ST_Response. The
 * handlers share IsLoading, so changes the form makes to its own controls do not trigger redraws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralLib;
using Office = Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

#pragma warning disable 108
#pragma warning restore 108
namespace SolveNor {
	public class FrmAnalyzeDynamicCurve:Form {
		/// <summary>
		/// Spliced verbatim inside the SQL IN (...) list, so it carries its own single quotes.
		/// </summary>
		private const string cResponseType = "'Grade'";
		/// <summary>
		/// These four fields hold the window and chart-panel geometry saved when full screen is
		/// entered; they are only meaningful while IsFullScreen is true.
		/// </summary>
		private Point OldFrmPoint;
		private Size OldFrmSize;
		private Point OldPnlPoint;
		private Size OldPnlSize;
		private Panel pnlFill;
		/// <summary>
		/// Assigned in the Load handler; ShowChartRateCorrect needs it, so the chart can only be
		/// drawn after Load has run.
		/// </summary>
		public ManageChart Chart = null;
		private GroupBox gbxKeyIDZone;
		private Label lblInfo;
		/// <summary>
		/// Guards the selection and checkbox handlers so that changes the form makes to its own
		/// controls do not start a redraw.
		/// </summary>
		bool IsLoading = false;
		bool IsFullScreen = false;
		private Panel pnlChart;
		private System.Windows.Forms.DataVisualization.Charting.Chart MSChart;
		private ListView lvwSlide;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader5;
		private Button btnShowFull;
		private GroupBox gbxTimeZone;
		private Button btnClose;
		private CheckBox chkSelectAllSlide;
		private Label lblTitleY;
		private Label lblTitleX;
		private Button btnSave;
		private TextBox txtKeyapdIDZone;
		private Label lblTimeTo;
		private Label lblTimeFrom;
		private NumericUpDown nudTimeTo;
		private NumericUpDown nudTimeFrom;
		private Label lblHelpKeypadZone3;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public FrmAnalyzeDynamicCurve() {
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		public FrmAnalyzeDynamicCurve( int SlideID )
			: this() {
		}

		private void btnClose_Click( Object sender, EventArgs e ) {
			Close();
		}

		private void FrmAnalyzeRateCorrect_Load( Object sender, EventArgs e ) {
			GlobalInfo.SysLanguage.SetLanguage( Name, this );
			// IsLoading is set before LoadSlide because selecting the first row fires
			// SelectedIndexChanged; the chart is then drawn once, explicitly, after Chart is
			// wired.
			IsLoading = true;
			SolveNor.ResponseDB.UpdateSlideIndexToDB();
			Chart = new ManageChart();
			Chart.MsChart = MSChart;
			MSChart.Dock = DockStyle.Fill;
			ControlOper.SetPosCheckBoxToListViewHead( lvwSlide, chkSelectAllSlide );
			LoadSlide();
			ShowChartRateCorrect();
			IsLoading = false;
			List<string> BtnList = new List<string>();
			// Reads control names saved by the option handlers and passes them on to be checked; a
			// missing key yields an empty string.
			BtnList.Add( GlobalInfo.IniCtlSystem.ReadString( Name, "ChartDataLabel", "" ) );
			BtnList.Add( GlobalInfo.IniCtlSystem.ReadString( Name, "ChartType", "" ) );
			ControlOper.SetControlCheck( this, BtnList );
		}

		private void LoadSlide() {
			try {
				lvwSlide.Items.Clear();
				// Picks 'Grade' topics with a non-empty CorrectAnswer parameter and a T_ID shorter
				// than 12 characters, ordered by T_Index.
				string SqlText = "Select ST_Topic.*, ST_TopicPar.TP_Value FROM ST_Topic INNER JOIN ST_TopicPar ON ST_Topic.T_ID = ST_TopicPar.T_ID WHERE (((ST_Topic.TT_ID) In (" + cResponseType + ")) AND ((ST_TopicPar.TP_Name)='CorrectAnswer') AND ((ST_TopicPar.TP_Value)<>'') AND (Len(ST_Topic.T_ID)<12)) Order By ST_Topic.T_Index Asc";
				GlobalInfo.DBOperation.OpenDataSet( SqlText );
				DataTable Table = GlobalInfo.DBOperation.DataSet.Tables[0];
				for ( int I = 0; I < Table.Rows.Count; I++ ) {
					DataRow DR = Table.Rows[I];
					ListViewItem LSI = lvwSlide.Items.Add( DR["T_Index"].ToString() );
					LSI.SubItems.Add( DR["T_Title"].ToString() );
					// The Tag holds T_ID as a ready SQL string literal, with inner quotes doubled,
					// so later queries can splice it directly; for example, 257 becomes '257'.
					LSI.Tag = "'" + DR["T_ID"].ToString().Replace( "'", "''" ) + "'";
				}
				GlobalInfo.DBOperation.CloseDataSet();
				if ( lvwSlide.Items.Count > 0 )
					lvwSlide.Items[0].Selected = true;
			} catch ( Exception Err ) {
				// On error the exception is logged and the list keeps the rows added so far.
				SystemLog.WriterLog( Err, "" );
			}
		}

		public static void SelectAllListViewItem( ListView lvwObj, bool isChecked ) {
			for ( int I = 0; I < lvwObj.Items.Count; I++ )
				lvwObj.Items[I].Checked = isChecked;
		}

		public static void ShowDynamicCurveChart( ManageChart cha, Double timeFrom, Double timeTo, String topicId, String keypadZone ) {
			List<ResponsePar> lstData = new List<ResponsePar>();
			ShowDynamicCurveChart( cha, timeFrom, timeTo, lstData );
		}

		public static void ShowDynamicCurveChart( ManageChart cha, Double timeFrom, Double timeTo, List<ResponsePar> lstData ) {
		}

		/// <summary>
		/// Returns [correct count, remaining base]; it stays [0, 0] when nothing is selected or
		/// when an error occurs before the values are filled.
		/// </summary>
		private Double[] GetDataCorrect() {
			Double[] ArrayValue = new Double[2];
			try {
				ListViewItem LVI = null;
				if ( lvwSlide.SelectedItems.Count > 0 )
					LVI = lvwSlide.SelectedItems[0];
				if ( LVI == null )
					return ArrayValue;
				String SlideID = LVI.Tag.ToString();
				int VoterCount = 0;
				int ParticipantCount = 0;
				String DataPercentBase = "";

				string SqlText = "SELECT ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID)=" + SlideID + ") AND ((ST_TopicPar.TP_Name)='VoterCount'))";
				GlobalInfo.DBOperation.OpenDataSet( SqlText );
				DataTable Table = GlobalInfo.DBOperation.DataSet.Tables[0];
				for ( int i = 0; i < Table.Rows.Count; i++ ) {
					DataRow DR = Table.Rows[i];
					// If several rows match, the last one wins; with no rows the count stays 0.
					VoterCount = ConvertOper.Convert( DR["TP_Value"].ToString() ).ToInt;
				}
				GlobalInfo.DBOperation.CloseDataSet();

				SqlText = "SELECT ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID)=" + SlideID + ") AND ((ST_TopicPar.TP_Name)='SubmitCount'))";
				GlobalInfo.DBOperation.OpenDataSet( SqlText );
				Table = GlobalInfo.DBOperation.DataSet.Tables[0];
				for ( int i = 0; i < Table.Rows.Count; i++ ) {
					DataRow DR = Table.Rows[i];
					ParticipantCount = ConvertOper.Convert( DR["TP_Value"].ToString() ).ToInt;
				}
				GlobalInfo.DBOperation.CloseDataSet();

				// The base defaults to VoterCount. A slide tag of crResponse switches it to
				// SubmitCount, while crParticipant or any other value keeps VoterCount.
				int Base = VoterCount;

				PowerPoint.Presentation ActivePresentation = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation;
				if ( ActivePresentation != null ) {
					try {
						// The quotes are stripped from the Tag to get the numeric slide ID. Any
						// PowerPoint error is swallowed, so the base falls back to VoterCount.
						PowerPoint.Slide SlideObj = ActivePresentation.Slides.FindBySlideID( ConvertOper.Convert( SlideID.Replace( "'", "" ) ).ToInt );
						if ( SlideObj != null ) {
							SolveNor.TagSet ts = new SolveNor.TagSet( SlideObj.Tags );
							DataPercentBase = ts.GetValue( SolveNor.TagKey.ChartPara_DataPercentBase ).Value;
							switch ( DataPercentBase ) {
								case "crResponse":
									Base = ParticipantCount;
									break;
								case "crParticipant":
									break;
							}
						}
					} catch {
					}
				}

				SqlText = " SELECT Count(ST_Response.V_ID) AS V_IDCount FROM ST_Response WHERE (((ST_Response.R_Correct)>0) AND ((ST_Response.T_ID)=" + SlideID + "))";
				GlobalInfo.DBOperation.OpenDataSet( SqlText );
				Table = GlobalInfo.DBOperation.DataSet.Tables[0];
				if ( Table.Rows.Count > 0 ) {
					for ( int i = 0; i < Table.Rows.Count; i++ ) {
						DataRow DR = Table.Rows[i];
						int Correct = ConvertOper.Convert( DR["V_IDCount"].ToString() ).ToInt;
						// Correct is clamped to Base so the second value is never negative. For
						// example, Base 20 and Correct 25 give [20, 0]; Base 20 and Correct 12
						// give [12, 8].
						if ( Correct > Base )
							Correct = Base;
						ArrayValue[0] = Correct;
						ArrayValue[1] = Base - Correct;
					}
				} else {
					ArrayValue[0] = 0;
					ArrayValue[1] = Base;
				}
				GlobalInfo.DBOperation.CloseDataSet();
			} catch ( Exception Err ) {
				SystemLog.WriterLog( Err, "" );
			}
			return ArrayValue;
		}

		private void ShowChartRateCorrect() {
			try {
				// The chart stays hidden if the method returns early because no row is selected,
				// or if an exception is thrown.
				MSChart.Visible = false;
				ListViewItem LVI = null;
				if ( lvwSlide.SelectedItems.Count > 0 )
					LVI = lvwSlide.SelectedItems[0];
				if ( LVI == null )
					return;
				// The two axis-label texts act as both the legend entries and the X categories,
				// pairing with the two values from GetDataCorrect.
				String[] XValue = new String[] { lblTitleX.Text, lblTitleY.Text };

				Chart.LegentText = XValue;
				Chart.XValue = XValue;
				Double[] ArrayValue = GetDataCorrect();
				Chart.YValues = new List<Double[]>();
				Chart.YValues.Add( ArrayValue );

				Chart.MsChart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
				Chart.LegendEnable = false;

				// The size is copied from MSChart on every draw, which is why the resize handler
				// redraws.
				Chart.Width = MSChart.Width;
				Chart.Height = MSChart.Height;
				Chart.UpdateChart( false );
				MSChart.Visible = true;
			} catch ( Exception Err ) {
				SystemLog.WriterLog( Err, "" );
			}
		}

		//  以下为控制台全屏显示代码
		private void lvwSlide_SelectedIndexChanged( Object sender, EventArgs e ) {
			if ( IsLoading )
				return;
			IsLoading = true;
			// Mirrors the row checks into the select-all box; IsLoading stops that box's handler
			// from re-checking every row.
			chkSelectAllSlide.Checked = lvwSlide.CheckedItems.Count > 0 &&
				lvwSlide.CheckedItems.Count == lvwSlide.Items.Count;
			IsLoading = false;
			ShowChartRateCorrect();
		}

		private void chkSelectAllSlide_CheckedChanged( Object sender, EventArgs e ) {
			if ( IsLoading )
				return;
			IsLoading = true;
			// Runs under IsLoading so that changing each item's check does not start nested
			// redraws.
			SelectAllListViewItem( lvwSlide, chkSelectAllSlide.Checked );
			IsLoading = false;
			ShowChartRateCorrect();
		}

		private void rbtChartDataLabel_CheckedChanged( Object sender, EventArgs e ) {
			if ( IsLoading )
				return;
			ShowChartRateCorrect();
			// Persists the sender's control name so that Load can restore the same option next
			// time.
			GlobalInfo.IniCtlSystem.WriteValue( Name, "ChartDataLabel", ( sender as Control ).Name );
		}

		private void rbtChartType_CheckedChanged( Object sender, EventArgs e ) {
			if ( IsLoading )
				return;
			ShowChartRateCorrect();
			GlobalInfo.IniCtlSystem.WriteValue( Name, "ChartType", ( sender as Control ).Name );
		}

		private void picChart_DoubleClick( Object sender, EventArgs e ) {
			ShowChartFull();
		}

		private void btnShowFull_Click( Object sender, EventArgs e ) {
			ShowChartFull();
		}

		private void ShowChartFull() {
			// Leaving full screen restores the geometry saved on entry, and reads the caption back
			// from Tag, where entry stored it.
			if ( IsFullScreen ) {
				IsFullScreen = false;
				ControlBox = true;
				Text = Tag.ToString();
				pnlChart.Dock = DockStyle.None;
				Location = OldFrmPoint;
				Size = OldFrmSize;
				pnlChart.Location = OldPnlPoint;
				pnlChart.Size = OldPnlSize;
				pnlChart.Anchor = ( AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right ) | AnchorStyles.Top;
			} else {
				IsFullScreen = true;
				OldFrmPoint = Location;
				OldFrmSize = Size;
				OldPnlPoint = pnlChart.Location;
				OldPnlSize = pnlChart.Size;
				// The form's Tag holds the caption while the title bar text is blanked.
				Tag = Text;
				Text = "";
				ControlBox = false;
				pnlChart.Dock = DockStyle.Fill;
				pnlChart.BringToFront();
				Location = new Point( 0, 0 );
				Screen SecondScreen = GeneralLib.ControlOper.GetSecondScreen();
				// The size comes from the second screen's bounds, at location (0,0).
				Size = new Size( SecondScreen.Bounds.Width, SecondScreen.Bounds.Height );
			}
			GeneralLib.ControlOper.CenterForm( this, IsFullScreen );
		}

		public void ShowOn2Screen() {
			// The label's first text is cached in its Tag so repeated calls rebuild the text
			// instead of appending to it; for example: "... 2 Primary=True 0,0 1920x1080".
			if ( lblInfo.Tag == null )
				lblInfo.Tag = lblInfo.Text;
			lblInfo.Text = lblInfo.Tag + "  " + Screen.AllScreens.Length;
			foreach ( Screen scr in Screen.AllScreens )
				lblInfo.Text += " Primary=" + scr.Primary.ToString() + " " +
					scr.Bounds.X + "," + scr.Bounds.Y + " " + scr.Bounds.Width + "x" + scr.Bounds.Height;
		}

		private void picChart_SizeChanged( Object sender, EventArgs e ) {
			ShowChartRateCorrect();
		}

		private void pnlChart_DoubleClick( Object sender, EventArgs e ) {
			ShowChartFull();
		}

		private void FrmAnalyzeRateCorrect_KeyDown( Object sender, KeyEventArgs e ) {
			// KeyPreview is set, so the form sees Escape even when a child control has focus; the
			// first Escape leaves full screen, and the next one closes the form.
			Keys K = e.KeyCode;
			if ( K != Keys.Escape )
				return;
			if ( IsFullScreen )
				ShowChartFull();
			else
				Close();
		}
		//  以上为控制台全屏显示代码

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Releases designer components only on an explicit dispose, not during finalization.
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void btnSave_Click( object sender, EventArgs e ) {
			
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("2");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("3");
            this.pnlFill = new System.Windows.Forms.Panel();
            this.gbxKeyIDZone = new System.Windows.Forms.GroupBox();
            this.lblHelpKeypadZone3 = new System.Windows.Forms.Label();
            this.txtKeyapdIDZone = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.MSChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblTitleY = new System.Windows.Forms.Label();
            this.lblTitleX = new System.Windows.Forms.Label();
            this.btnShowFull = new System.Windows.Forms.Button();
            this.gbxTimeZone = new System.Windows.Forms.GroupBox();
            this.lblTimeTo = new System.Windows.Forms.Label();
            this.lblTimeFrom = new System.Windows.Forms.Label();
            this.nudTimeTo = new System.Windows.Forms.NumericUpDown();
            this.nudTimeFrom = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkSelectAllSlide = new System.Windows.Forms.CheckBox();
            this.lvwSlide = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.pnlFill.SuspendLayout();
            this.gbxKeyIDZone.SuspendLayout();
            this.pnlChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MSChart)).BeginInit();
            this.gbxTimeZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.gbxKeyIDZone);
            this.pnlFill.Controls.Add(this.lblInfo);
            this.pnlFill.Controls.Add(this.pnlChart);
            this.pnlFill.Controls.Add(this.btnShowFull);
            this.pnlFill.Controls.Add(this.gbxTimeZone);
            this.pnlFill.Controls.Add(this.btnSave);
            this.pnlFill.Controls.Add(this.btnClose);
            this.pnlFill.Controls.Add(this.chkSelectAllSlide);
            this.pnlFill.Controls.Add(this.lvwSlide);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(792, 593);
            this.pnlFill.TabIndex = 56;
            // 
            // gbxKeyIDZone
            // 
            this.gbxKeyIDZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxKeyIDZone.Controls.Add(this.lblHelpKeypadZone3);
            this.gbxKeyIDZone.Controls.Add(this.txtKeyapdIDZone);
            this.gbxKeyIDZone.Location = new System.Drawing.Point(550, 461);
            this.gbxKeyIDZone.Name = "gbxKeyIDZone";
            this.gbxKeyIDZone.Size = new System.Drawing.Size(230, 90);
            this.gbxKeyIDZone.TabIndex = 61;
            this.gbxKeyIDZone.TabStop = false;
            this.gbxKeyIDZone.Text = "指定键盘范围";
            // 
            // lblHelpKeypadZone3
            // 
            this.lblHelpKeypadZone3.Location = new System.Drawing.Point(9, 26);
            this.lblHelpKeypadZone3.Name = "lblHelpKeypadZone3";
            this.lblHelpKeypadZone3.Size = new System.Drawing.Size(193, 20);
            this.lblHelpKeypadZone3.TabIndex = 11;
            this.lblHelpKeypadZone3.Text = "如：“1,2,3,11-20”";
            // 
            // txtKeyapdIDZone
            // 
            this.txtKeyapdIDZone.Location = new System.Drawing.Point(9, 49);
            this.txtKeyapdIDZone.Name = "txtKeyapdIDZone";
            this.txtKeyapdIDZone.Size = new System.Drawing.Size(210, 21);
            this.txtKeyapdIDZone.TabIndex = 0;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 577);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(137, 12);
            this.lblInfo.TabIndex = 62;
            this.lblInfo.Text = "说明：双击图表全屏显示";
            // 
            // pnlChart
            // 
            this.pnlChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChart.BackColor = System.Drawing.Color.White;
            this.pnlChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChart.Controls.Add(this.MSChart);
            this.pnlChart.Controls.Add(this.lblTitleY);
            this.pnlChart.Controls.Add(this.lblTitleX);
            this.pnlChart.Location = new System.Drawing.Point(12, 11);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(530, 563);
            this.pnlChart.TabIndex = 65;
            this.pnlChart.DoubleClick += new System.EventHandler(this.pnlChart_DoubleClick);
            // 
            // MSChart
            // 
            this.MSChart.Enabled = false;
            this.MSChart.Location = new System.Drawing.Point(28, 19);
            this.MSChart.Name = "MSChart";
            this.MSChart.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series("Series1"));
            this.MSChart.Size = new System.Drawing.Size(370, 289);
            this.MSChart.TabIndex = 53;
            this.MSChart.Text = "chart1";
            // 
            // lblTitleY
            // 
            this.lblTitleY.AutoSize = true;
            this.lblTitleY.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitleY.Location = new System.Drawing.Point(276, 402);
            this.lblTitleY.Name = "lblTitleY";
            this.lblTitleY.Size = new System.Drawing.Size(95, 33);
            this.lblTitleY.TabIndex = 63;
            this.lblTitleY.Text = "Level";
            this.lblTitleY.Visible = false;
            // 
            // lblTitleX
            // 
            this.lblTitleX.AutoSize = true;
            this.lblTitleX.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitleX.Location = new System.Drawing.Point(276, 357);
            this.lblTitleX.Name = "lblTitleX";
            this.lblTitleX.Size = new System.Drawing.Size(207, 33);
            this.lblTitleX.TabIndex = 64;
            this.lblTitleX.Text = "Time(Second)";
            this.lblTitleX.Visible = false;
            // 
            // btnShowFull
            // 
            this.btnShowFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowFull.AutoSize = true;
            this.btnShowFull.Location = new System.Drawing.Point(550, 577);
            this.btnShowFull.Name = "btnShowFull";
            this.btnShowFull.Size = new System.Drawing.Size(138, 23);
            this.btnShowFull.TabIndex = 58;
            this.btnShowFull.Text = "全屏显示(双击图表)";
            this.btnShowFull.UseVisualStyleBackColor = true;
            this.btnShowFull.Visible = false;
            this.btnShowFull.Click += new System.EventHandler(this.btnShowFull_Click);
            // 
            // gbxTimeZone
            // 
            this.gbxTimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxTimeZone.Controls.Add(this.lblTimeTo);
            this.gbxTimeZone.Controls.Add(this.lblTimeFrom);
            this.gbxTimeZone.Controls.Add(this.nudTimeTo);
            this.gbxTimeZone.Controls.Add(this.nudTimeFrom);
            this.gbxTimeZone.Location = new System.Drawing.Point(550, 385);
            this.gbxTimeZone.Name = "gbxTimeZone";
            this.gbxTimeZone.Size = new System.Drawing.Size(230, 70);
            this.gbxTimeZone.TabIndex = 60;
            this.gbxTimeZone.TabStop = false;
            this.gbxTimeZone.Text = "查看时间段（秒）";
            // 
            // lblTimeTo
            // 
            this.lblTimeTo.AutoSize = true;
            this.lblTimeTo.Location = new System.Drawing.Point(128, 21);
            this.lblTimeTo.Name = "lblTimeTo";
            this.lblTimeTo.Size = new System.Drawing.Size(29, 12);
            this.lblTimeTo.TabIndex = 1;
            this.lblTimeTo.Text = "结束";
            // 
            // lblTimeFrom
            // 
            this.lblTimeFrom.AutoSize = true;
            this.lblTimeFrom.Location = new System.Drawing.Point(9, 21);
            this.lblTimeFrom.Name = "lblTimeFrom";
            this.lblTimeFrom.Size = new System.Drawing.Size(29, 12);
            this.lblTimeFrom.TabIndex = 1;
            this.lblTimeFrom.Text = "开始";
            // 
            // nudTimeTo
            // 
            this.nudTimeTo.AutoSize = true;
            this.nudTimeTo.Location = new System.Drawing.Point(128, 41);
            this.nudTimeTo.Name = "nudTimeTo";
            this.nudTimeTo.Size = new System.Drawing.Size(91, 21);
            this.nudTimeTo.TabIndex = 0;
            this.nudTimeTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudTimeFrom
            // 
            this.nudTimeFrom.AutoSize = true;
            this.nudTimeFrom.Location = new System.Drawing.Point(9, 41);
            this.nudTimeFrom.Name = "nudTimeFrom";
            this.nudTimeFrom.Size = new System.Drawing.Size(91, 21);
            this.nudTimeFrom.TabIndex = 0;
            this.nudTimeFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoSize = true;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.Location = new System.Drawing.Point(624, 558);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 57;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(705, 558);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 57;
            this.btnClose.Text = "退出";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkSelectAllSlide
            // 
            this.chkSelectAllSlide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllSlide.AutoSize = true;
            this.chkSelectAllSlide.Location = new System.Drawing.Point(559, 20);
            this.chkSelectAllSlide.Name = "chkSelectAllSlide";
            this.chkSelectAllSlide.Size = new System.Drawing.Size(15, 14);
            this.chkSelectAllSlide.TabIndex = 59;
            this.chkSelectAllSlide.UseVisualStyleBackColor = true;
            this.chkSelectAllSlide.Visible = false;
            this.chkSelectAllSlide.CheckedChanged += new System.EventHandler(this.chkSelectAllSlide_CheckedChanged);
            // 
            // lvwSlide
            // 
            this.lvwSlide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwSlide.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader5});
            this.lvwSlide.FullRowSelect = true;
            this.lvwSlide.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.lvwSlide.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lvwSlide.Location = new System.Drawing.Point(550, 11);
            this.lvwSlide.Name = "lvwSlide";
            this.lvwSlide.Size = new System.Drawing.Size(230, 368);
            this.lvwSlide.TabIndex = 56;
            this.lvwSlide.UseCompatibleStateImageBehavior = false;
            this.lvwSlide.View = System.Windows.Forms.View.Details;
            this.lvwSlide.SelectedIndexChanged += new System.EventHandler(this.lvwSlide_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "反馈题目";
            this.columnHeader5.Width = 155;
            // 
            // FrmAnalyzeDynamicCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(792, 593);
            this.Controls.Add(this.pnlFill);
            this.KeyPreview = true;
            this.Name = "FrmAnalyzeDynamicCurve";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "曲线分析图";
            this.Load += new System.EventHandler(this.FrmAnalyzeRateCorrect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAnalyzeRateCorrect_KeyDown);
            this.pnlFill.ResumeLayout(false);
            this.pnlFill.PerformLayout();
            this.gbxKeyIDZone.ResumeLayout(false);
            this.gbxKeyIDZone.PerformLayout();
            this.pnlChart.ResumeLayout(false);
            this.pnlChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MSChart)).EndInit();
            this.gbxTimeZone.ResumeLayout(false);
            this.gbxTimeZone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeFrom)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
