namespace GALRARIX.NetworkScoreboard
{
	internal partial class frmDestinationManager
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblDestinations;
		private System.Windows.Forms.ListBox lstDestinations;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ToolTip ttInfo;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblDestinations = new System.Windows.Forms.Label();
			this.lstDestinations = new System.Windows.Forms.ListBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// lblDestinations
			// 
			this.lblDestinations.AutoSize = true;
			this.lblDestinations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblDestinations.Location = new System.Drawing.Point(12, 12);
			this.lblDestinations.Name = "lblDestinations";
			this.lblDestinations.Text = "Destination PCs of this profile:";
			// 
			// lstDestinations
			// 
			this.lstDestinations.Location = new System.Drawing.Point(12, 32);
			this.lstDestinations.Name = "lstDestinations";
			this.lstDestinations.Size = new System.Drawing.Size(260, 160);
			this.lstDestinations.TabIndex = 0;
			this.lstDestinations.SelectedIndexChanged += new System.EventHandler(this.lstDestinations_SelectedIndexChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.Image = global::GALRARIX.NetworkScoreboard.My.Resources.Resources.Add;
			this.btnAdd.Location = new System.Drawing.Point(280, 32);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Image = global::GALRARIX.NetworkScoreboard.My.Resources.Resources.Edit;
			this.btnEdit.Location = new System.Drawing.Point(280, 61);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 23);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Image = global::GALRARIX.NetworkScoreboard.My.Resources.Resources.Remove;
			this.btnRemove.Location = new System.Drawing.Point(280, 90);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 3;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(280, 169);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			// 
			// frmDestinationManager
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(367, 204);
			this.Controls.Add(this.lblDestinations);
			this.Controls.Add(this.lstDestinations);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDestinationManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Destinations";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
