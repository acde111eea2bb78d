namespace TaxiSignValidator
{
    partial class MasterForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.taxiwayListBox = new System.Windows.Forms.ListBox();
            this.runwayListBox = new System.Windows.Forms.ListBox();
            this.resultsListBox = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // openButton
            //
            this.openButton.Location = new System.Drawing.Point(12, 12);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(120, 25);
            this.openButton.Text = "Open airport…";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            //
            // printButton
            //
            this.printButton.Enabled = false;
            this.printButton.Location = new System.Drawing.Point(140, 12);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(120, 25);
            this.printButton.Text = "Print checklist";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            //
            // statusLabel
            //
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(270, 17);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "No airport open";
            //
            // taxiwayListBox
            //
            this.taxiwayListBox.DisplayMember = "name";
            this.taxiwayListBox.Location = new System.Drawing.Point(12, 45);
            this.taxiwayListBox.Name = "taxiwayListBox";
            this.taxiwayListBox.Size = new System.Drawing.Size(120, 500);
            this.taxiwayListBox.SelectedIndexChanged += new System.EventHandler(this.taxiwayListBox_SelectedIndexChanged);
            //
            // runwayListBox
            //
            this.runwayListBox.Location = new System.Drawing.Point(140, 45);
            this.runwayListBox.Name = "runwayListBox";
            this.runwayListBox.Size = new System.Drawing.Size(120, 500);
            this.runwayListBox.SelectedIndexChanged += new System.EventHandler(this.runwayListBox_SelectedIndexChanged);
            //
            // resultsListBox
            //
            this.resultsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.resultsListBox.ItemHeight = 18;
            this.resultsListBox.Location = new System.Drawing.Point(270, 45);
            this.resultsListBox.Name = "resultsListBox";
            this.resultsListBox.Size = new System.Drawing.Size(500, 500);
            this.resultsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.resultsListBox_DrawItem);
            //
            // openFileDialog1
            //
            this.openFileDialog1.Filter = "Airport files (*.xml)|*.xml";
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // MasterForm
            //
            this.ClientSize = new System.Drawing.Size(784, 557);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.taxiwayListBox);
            this.Controls.Add(this.runwayListBox);
            this.Controls.Add(this.resultsListBox);
            this.Name = "MasterForm";
            this.Text = "Taxi Sign Validator";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ListBox taxiwayListBox;
        private System.Windows.Forms.ListBox runwayListBox;
        private System.Windows.Forms.ListBox resultsListBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer1;
    }
}
