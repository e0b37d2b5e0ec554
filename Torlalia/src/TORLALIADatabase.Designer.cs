namespace Torlalia
{
    partial class TORLALIADatabase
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TORLALIADatabase));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.ProdCatgb = new System.Windows.Forms.GroupBox();
            this.Electricrb = new System.Windows.Forms.RadioButton();
            this.OilLevelrb = new System.Windows.Forms.RadioButton();
            this.PRVsrb = new System.Windows.Forms.RadioButton();
            this.SFsrb = new System.Windows.Forms.RadioButton();
            this.SeeAllrb = new System.Windows.Forms.RadioButton();
            this.LMCsrb = new System.Windows.Forms.RadioButton();
            this.Strainersrb = new System.Windows.Forms.RadioButton();
            this.CAsrb = new System.Windows.Forms.RadioButton();
            this.SolValvesrb = new System.Windows.Forms.RadioButton();
            this.Distrb = new System.Windows.Forms.RadioButton();
            this.TEVsrb = new System.Windows.Forms.RadioButton();
            this.AllProductsrb = new System.Windows.Forms.RadioButton();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ProdCatgb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // ProdCatgb
            // 
            this.ProdCatgb.Controls.Add(this.Electricrb);
            this.ProdCatgb.Controls.Add(this.OilLevelrb);
            this.ProdCatgb.Controls.Add(this.PRVsrb);
            this.ProdCatgb.Controls.Add(this.SFsrb);
            this.ProdCatgb.Controls.Add(this.SeeAllrb);
            this.ProdCatgb.Controls.Add(this.LMCsrb);
            this.ProdCatgb.Controls.Add(this.Strainersrb);
            this.ProdCatgb.Controls.Add(this.CAsrb);
            this.ProdCatgb.Controls.Add(this.SolValvesrb);
            this.ProdCatgb.Controls.Add(this.Distrb);
            this.ProdCatgb.Controls.Add(this.TEVsrb);
            this.ProdCatgb.Controls.Add(this.AllProductsrb);
            resources.ApplyResources(this.ProdCatgb, "ProdCatgb");
            this.ProdCatgb.Name = "ProdCatgb";
            this.ProdCatgb.TabStop = false;
            // 
            // Electricrb
            // 
            resources.ApplyResources(this.Electricrb, "Electricrb");
            this.Electricrb.Name = "Electricrb";
            this.Electricrb.UseVisualStyleBackColor = true;
            this.Electricrb.Click += new System.EventHandler(this.Electricrb_Click);
            // 
            // OilLevelrb
            // 
            resources.ApplyResources(this.OilLevelrb, "OilLevelrb");
            this.OilLevelrb.Name = "OilLevelrb";
            this.OilLevelrb.UseVisualStyleBackColor = true;
            this.OilLevelrb.Click += new System.EventHandler(this.OilLevelrb_Click);
            // 
            // PRVsrb
            // 
            resources.ApplyResources(this.PRVsrb, "PRVsrb");
            this.PRVsrb.Name = "PRVsrb";
            this.PRVsrb.UseVisualStyleBackColor = true;
            this.PRVsrb.Click += new System.EventHandler(this.PRVsrb_Click);
            // 
            // SFsrb
            // 
            resources.ApplyResources(this.SFsrb, "SFsrb");
            this.SFsrb.Name = "SFsrb";
            this.SFsrb.UseVisualStyleBackColor = true;
            this.SFsrb.Click += new System.EventHandler(this.SFsrb_Click);
            // 
            // SeeAllrb
            // 
            resources.ApplyResources(this.SeeAllrb, "SeeAllrb");
            this.SeeAllrb.Name = "SeeAllrb";
            this.SeeAllrb.UseVisualStyleBackColor = true;
            this.SeeAllrb.Click += new System.EventHandler(this.SeeAllrb_Click);
            // 
            // LMCsrb
            // 
            resources.ApplyResources(this.LMCsrb, "LMCsrb");
            this.LMCsrb.Name = "LMCsrb";
            this.LMCsrb.UseVisualStyleBackColor = true;
            this.LMCsrb.Click += new System.EventHandler(this.LMCsrb_Click);
            // 
            // Strainersrb
            // 
            resources.ApplyResources(this.Strainersrb, "Strainersrb");
            this.Strainersrb.Name = "Strainersrb";
            this.Strainersrb.UseVisualStyleBackColor = true;
            this.Strainersrb.Click += new System.EventHandler(this.Strainersrb_Click);
            // 
            // CAsrb
            // 
            resources.ApplyResources(this.CAsrb, "CAsrb");
            this.CAsrb.Name = "CAsrb";
            this.CAsrb.UseVisualStyleBackColor = true;
            this.CAsrb.Click += new System.EventHandler(this.CAsrb_Click);
            // 
            // SolValvesrb
            // 
            resources.ApplyResources(this.SolValvesrb, "SolValvesrb");
            this.SolValvesrb.Name = "SolValvesrb";
            this.SolValvesrb.UseVisualStyleBackColor = true;
            this.SolValvesrb.Click += new System.EventHandler(this.SolValvesrb_Click);
            // 
            // Distrb
            // 
            resources.ApplyResources(this.Distrb, "Distrb");
            this.Distrb.Name = "Distrb";
            this.Distrb.UseVisualStyleBackColor = true;
            this.Distrb.Click += new System.EventHandler(this.Distrb_Click);
            // 
            // TEVsrb
            // 
            resources.ApplyResources(this.TEVsrb, "TEVsrb");
            this.TEVsrb.Name = "TEVsrb";
            this.TEVsrb.UseVisualStyleBackColor = true;
            this.TEVsrb.Click += new System.EventHandler(this.TEVsrb_Click);
            // 
            // AllProductsrb
            // 
            resources.ApplyResources(this.AllProductsrb, "AllProductsrb");
            this.AllProductsrb.Checked = true;
            this.AllProductsrb.Name = "AllProductsrb";
            this.AllProductsrb.TabStop = true;
            this.AllProductsrb.UseVisualStyleBackColor = true;
            this.AllProductsrb.Click += new System.EventHandler(this.AllProductsrb_Click);
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.BindingSource = this.bindingSource1;
            this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator1.DeleteItem = null;
            resources.ApplyResources(this.bindingNavigator1, "bindingNavigator1");
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2});
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // TORLALIADatabase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.bindingNavigator1);
            this.Controls.Add(this.ProdCatgb);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TORLALIADatabase";
            this.Load += new System.EventHandler(this.TORLALIADatabase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ProdCatgb.ResumeLayout(false);
            this.ProdCatgb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox ProdCatgb;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.RadioButton Electricrb;
        private System.Windows.Forms.RadioButton OilLevelrb;
        private System.Windows.Forms.RadioButton PRVsrb;
        private System.Windows.Forms.RadioButton SFsrb;
        private System.Windows.Forms.RadioButton SeeAllrb;
        private System.Windows.Forms.RadioButton LMCsrb;
        private System.Windows.Forms.RadioButton Strainersrb;
        private System.Windows.Forms.RadioButton CAsrb;
        private System.Windows.Forms.RadioButton SolValvesrb;
        private System.Windows.Forms.RadioButton Distrb;
        private System.Windows.Forms.RadioButton TEVsrb;
        private System.Windows.Forms.RadioButton AllProductsrb;
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
