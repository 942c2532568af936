/*
 * Puts Add and Remove buttons between the two lists of the inherited ConstructFeatureListControl
 * and moves a feature name from one list to the other. MoveIn takes the right list's selection
 * into the left list and selects it there. MoveOut does the reverse without setting a selection.
 * The button handlers then raise AddOrRemoveFeature. Calling MoveIn or MoveOut from code raises
 * nothing, which is what InvokeAddOrRemoveFeatureEvent is for. On resize, each group box takes
 * half the width minus half the button strip.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace NCLiteUI.Forms
{
	/// <summary>
	/// NCLite application's select and draw feature control
	/// </summary>
	public class SelectFeatureControl : ConstructFeatureListControl
	{
		#region Constructor and Destructor

		/// <summary>
		/// Default constructor
		/// </summary>
		public SelectFeatureControl() 
		{
			InitializeComponent();
			InitialResourceString();
		}

		protected override void InitialResourceString()
		{
			gb_List1.Text = GlobalResource.StringRes.SELECTED_FEATURES;
			gb_list2.Text = GlobalResource.StringRes.PCD_ALL_POINT_FEATURES;
		}

		#endregion

		#region Event Handle
		/// <summary>
		/// Add or remove feature in the list box
		/// </summary>
		[Category("Options")]
		[Browsable(true)]
		[Description("AddOrRemove Feature in the list box")]
		public event AddOrRemoveFeatureHandler AddOrRemoveFeature;
		/// <delegate/>
		public delegate void AddOrRemoveFeatureHandler(EventArgs args);
		#endregion
		#region Control Event

		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			// The move runs before the event fires, so handlers see the updated lists.
			MoveIn();
			// Fire event
			if(AddOrRemoveFeature != null)
			{
				AddOrRemoveFeature( e );
			}
		}

		private void btn_Remove_Click(object sender, System.EventArgs e)
		{
			MoveOut();
			// Fire event
			if(AddOrRemoveFeature != null)
			{
				AddOrRemoveFeature( e );
			}
		}
		#endregion
        #region Public Functions

		/// <summary>
		/// Lets callers who moved items through MoveIn or MoveOut raise the event, with a fresh
		/// EventArgs.
		/// </summary>
		public void InvokeAddOrRemoveFeatureEvent()
		{
            if (AddOrRemoveFeature != null)
            {
                AddOrRemoveFeature(new EventArgs());
            }
		}

		public void MoveIn()
		{
            // Without a right-side selection nothing moves.
            if (rightSelectedItem != null)
            {
                string rightText = rightSelectedItem;
                leftTextList_Add(rightText);
                rightTextList_Remove(rightText);

                // The moved name becomes the left list's selection, so an immediate MoveOut would
                // send it back.
                this.leftSelectedItem = rightText;
            }
		}

		public void MoveOut()
		{
            // Without a left-side selection nothing moves.
            if (leftSelectedItem != null)
            {
                // left ListBox -> right ListBox
                // Remove the feature from left ListBox
                // Add the feature to right ListBox
                string leftText = leftSelectedItem;
                leftTextList_Remove(leftText);
                rightTextList_Add(leftText);
            }
		}
		#endregion
        #region Properties


        /// <summary>
        /// Move in the feature in the listbox
        /// </summary>
		public bool MoveIn_Enabled
		{
			get
			{
				return btn_Add.Enabled;
			}
			set
			{
				btn_Add.Enabled = value;
			}
		}

        /// <summary>
        /// Move out the feature in the listbox
        /// </summary>
		public bool MoveOut_Enabled
		{
			get
			{
				return btn_Remove.Enabled;
			}
			set
			{
				btn_Remove.Enabled = value;
			}
		}
        #endregion
        

        #region Windows Forms Designer generated code
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Remove;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose( disposing );
        }


		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFeatureControl));
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.gb_List1.SuspendLayout();
            this.gb_list2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_1
            // 
            resources.ApplyResources(this.lb_1, "lb_1");
            // 
            // gb_List1
            // 
            resources.ApplyResources(this.gb_List1, "gb_List1");
            // 
            // gb_list2
            // 
            resources.ApplyResources(this.gb_list2, "gb_list2");
            // 
            // lb_2
            // 
            resources.ApplyResources(this.lb_2, "lb_2");
            // 
            // btn_Add
            // 
            resources.ApplyResources(this.btn_Add, "btn_Add");
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Remove
            // 
            resources.ApplyResources(this.btn_Remove, "btn_Remove");
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // SelectFeatureControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.btn_Remove);
            resources.ApplyResources(this, "$this");
            this.leftTextList = ((System.Collections.Generic.List<string>)(resources.GetObject("$this.leftTextList")));
            
            this.Name = "SelectFeatureControl";
            this.SizeChanged += new System.EventHandler(this.SelectFeatureControl_SizeChanged);
            this.Controls.SetChildIndex(this.btn_Remove, 0);
            this.Controls.SetChildIndex(this.btn_Add, 0);
            this.Controls.SetChildIndex(this.gb_list2, 0);
            this.Controls.SetChildIndex(this.gb_List1, 0);
            this.gb_List1.ResumeLayout(false);
            this.gb_list2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		

		#endregion 

		private void SelectFeatureControl_SizeChanged(object sender, System.EventArgs e)
		{
			// deltaWidth is the button width plus a 2-pixel gap. Example: client width 400 and
			// button width 40 give deltaWidth 42, so each box is 400/2 - 42/2 = 179 wide; heights
			// are kept.
			int deltaWidth = this.btn_Add.Width+2;

			gb_List1.Size = new Size(this.ClientSize.Width/2-deltaWidth/2, gb_List1.Height);
			gb_list2.Size = new Size(this.ClientSize.Width/2-deltaWidth/2, gb_list2.Height);

			// Both buttons sit 1 pixel right of gb_List1, with Add just above the vertical centre
			// and Remove just below it.
			btn_Add.Location = new Point(
				gb_List1.Right+1, 
				this.ClientSize.Height/2 - btn_Add.Height - 1);
			btn_Remove.Location = new Point(
				gb_List1.Right+1, this.ClientSize.Height/2 + 1);

		}

        #endregion

		
		
    }
}
