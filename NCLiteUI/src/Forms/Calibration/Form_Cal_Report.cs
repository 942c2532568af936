/*
 * Shows a calibration report inside the main application frame instead of as a separate top-level
 * window. The constructor builds the designer controls and turns off top-level mode, and
 * CreateParams places the window as a child filling the frame. Callers pass a command to
 * InitCalReport, which hands it and a demo flag to the embedded CalReportView. Printing and RTF
 * saving go through that view, and each outcome is reported on the form's status line. Failures
 * are also passed to Bugout.CreateException.
 */
using System;
using Garrolor.Software.NCGage.HelperLib;
using LicenseModelLib;
using NCLiteCore.Commands;
using NCLiteUI.Forms.CustomControl.ReportControl;
using UserControlLibrary.Views.Controls;
using GlobalResource;


namespace NCLiteUI.Forms.Calibration
{
	/// <summary>
	/// 보정 리포트를 보여준다.
	/// </summary>
	public class Form_Cal_Report : baseForm
	{
		protected CustomizedTitleBar hostedComponent1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

	    public Form_Cal_Report()
		{
			// Windows Form 디자이너 지원에 필요합니다.
			this.InitializeComponent();

			// Set Top Level 
			SetTopLevel(false);
		}

		/// <summary>
		/// Create Params
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get 
			{
				System.Windows.Forms.CreateParams cp = base.CreateParams;
				// The style is assigned, not OR-ed with the base style, so the window is only a
				// child that clips its siblings. It sits at 0,0 in Global.MainHandle and has the
				// global frame size.
				cp.Style = (int)(KeyBoard.Flags.WindowStyles.WS_CHILD | KeyBoard.Flags.WindowStyles.WS_CLIPSIBLINGS);
				cp.Height = Global.FrameHeight;
				cp.Width = Global.FrameWidth;
				cp.X = 0;
				cp.Y = 0;
				cp.Parent = Global.MainHandle;
				return cp;
			}
		}

        private void Form_Cal_Report_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, GlobalResource.StringRes.PCD_CAL_REPORT);
            SetFormImage(this, Global.LogoImageList.Images["CAL_REPORT"]);

            UpdateMachineStatusInfo("");
        }

        public override bool IsFeature()
        {
            return false;
        }

        public void InitCalReport(Command cmd)
        {
            // A missing license manager counts as not demo. The flag is set before the command is
            // handed to the view.
            calReportView.SetDemo = (LicenseModel.LicMgrObj != null && LicenseModel.LicMgrObj.LicenseData._LicMethod == LicenseModelLib.LicensingMethod.Demo);

            calReportView.SetCommand(cmd);
        }

        public void PrintCalReport()
        {
            try
            {
                calReportView.Print();
            }
            catch (Exception e)
            {
                // The status line gets a fixed not-printed message here, not the exception text
                // that SaveCalReport shows.
                UpdateMachineStatusInfo(GlobalResource.StringRes.PCD_NOT_PRINT);
                Bugout.CreateException(e);
            }
        }

        /// <summary>
        /// RTF 형태로 결과를 저장한다.
        /// </summary>
        public void SaveCalReport()
        {
            try
            {
                calReportView.PrintToRTF();

                // SaveFileName is read only after PrintToRTF returns, so the message names the
                // file that was just written.
                UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_REPORT_SAVED_TO + calReportView.SaveFileName);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                UpdateMachineStatusInfo(e.Message);
                Bugout.CreateException(e);
            }
        }

        public void event_SaveToFileEndPost(string fileName)
        {
            // Shows the same saved-to message as SaveCalReport, using the file name the caller
            // passes in.
            UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_REPORT_SAVED_TO + fileName);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so base cleanup also happens on the finalizer
			// path.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Cal_Report));
            this.hostedComponent1 = new UserControlLibrary.Views.Controls.CustomizedTitleBar();
            this.calReportView = new NCLiteUI.Forms.CustomControl.ReportControl.CalReportView();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            // 
            // calReportView
            // 
            resources.ApplyResources(this.calReportView, "calReportView");
            this.calReportView.Name = "calReportView";
            this.calReportView.Tag = "500";
            // 
            // Form_Cal_Report
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.calReportView);
            this.Name = "Form_Cal_Report";
            this.Load += new System.EventHandler(this.Form_Cal_Report_Load);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.calReportView, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Created and laid out in InitializeComponent, so it is set once the constructor has run.
		/// </summary>
		private CalReportView calReportView;
	}
}
