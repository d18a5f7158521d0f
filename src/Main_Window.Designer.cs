using System.Drawing;

namespace ecdb
{
    partial class Main_Window
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_Window));
            this.txt_box_value = new System.Windows.Forms.TextBox();
            this.data_grid_1 = new System.Windows.Forms.DataGridView();
            this.txt_box_id = new System.Windows.Forms.TextBox();
            this.btn_new = new System.Windows.Forms.Button();
            this.grpBox_filter = new System.Windows.Forms.GroupBox();
            this.rbtn_filter_smd = new System.Windows.Forms.RadioButton();
            this.rbtn_filter_tht = new System.Windows.Forms.RadioButton();
            this.rbtn_filter_all = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cBox_type_filter = new System.Windows.Forms.ComboBox();
            this.lab_qty = new System.Windows.Forms.Label();
            this.txt_box_qty = new System.Windows.Forms.TextBox();
            this.txt_box_type = new System.Windows.Forms.TextBox();
            this.txt_box_search = new System.Windows.Forms.TextBox();
            this.gbox_search = new System.Windows.Forms.GroupBox();
            this.rbtn_search_comment = new System.Windows.Forms.RadioButton();
            this.rbtn_search_value = new System.Windows.Forms.RadioButton();
            this.txt_box_storage = new System.Windows.Forms.TextBox();
            this.txt_box_case = new System.Windows.Forms.TextBox();
            this.txt_box_comment = new System.Windows.Forms.TextBox();
            this.txt_box_soldering = new System.Windows.Forms.TextBox();
            this.btn_minus = new System.Windows.Forms.Button();
            this.btn_plus = new System.Windows.Forms.Button();
            this.btn_about = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.data_grid_1)).BeginInit();
            this.grpBox_filter.SuspendLayout();
            this.gbox_search.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_box_value
            // 
            this.txt_box_value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_box_value.Enabled = false;
            this.txt_box_value.Location = new System.Drawing.Point(262, 688);
            this.txt_box_value.Name = "txt_box_value";
            this.txt_box_value.Size = new System.Drawing.Size(100, 20);
            this.txt_box_value.TabIndex = 1;
            // 
            // data_grid_1
            // 
            this.data_grid_1.AllowUserToAddRows = false;
            this.data_grid_1.AllowUserToDeleteRows = false;
            this.data_grid_1.AllowUserToResizeColumns = false;
            this.data_grid_1.AllowUserToResizeRows = false;
            this.data_grid_1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.data_grid_1.BackgroundColor = System.Drawing.Color.White;
            this.data_grid_1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.data_grid_1.GridColor = System.Drawing.Color.CornflowerBlue;
            this.data_grid_1.Location = new System.Drawing.Point(12, 60);
            this.data_grid_1.Name = "data_grid_1";
            this.data_grid_1.ReadOnly = true;
            this.data_grid_1.RowHeadersVisible = false;
            this.data_grid_1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.data_grid_1.Size = new System.Drawing.Size(760, 619);
            this.data_grid_1.TabIndex = 0;
            this.data_grid_1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.data_grid_1_CellClick);
            this.data_grid_1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.data_grid_1_CellDoubleClick);
            this.data_grid_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.data_grid_1_KeyDown);
            this.data_grid_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.data_grid_1_KeyUp);
            // 
            // txt_box_id
            // 
            this.txt_box_id.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_box_id.Enabled = false;
            this.txt_box_id.Location = new System.Drawing.Point(118, 688);
            this.txt_box_id.Name = "txt_box_id";
            this.txt_box_id.Size = new System.Drawing.Size(32, 20);
            this.txt_box_id.TabIndex = 8;
            // 
            // btn_new
            // 
            this.btn_new.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_new.Location = new System.Drawing.Point(12, 685);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(100, 25);
            this.btn_new.TabIndex = 4;
            this.btn_new.Text = "New Component";
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            // 
            // grpBox_filter
            // 
            this.grpBox_filter.Controls.Add(this.rbtn_filter_smd);
            this.grpBox_filter.Controls.Add(this.rbtn_filter_tht);
            this.grpBox_filter.Controls.Add(this.rbtn_filter_all);
            this.grpBox_filter.Controls.Add(this.label1);
            this.grpBox_filter.Controls.Add(this.cBox_type_filter);
            this.grpBox_filter.Location = new System.Drawing.Point(12, 12);
            this.grpBox_filter.Name = "grpBox_filter";
            this.grpBox_filter.Size = new System.Drawing.Size(372, 42);
            this.grpBox_filter.TabIndex = 10;
            this.grpBox_filter.TabStop = false;
            this.grpBox_filter.Text = "Filter";
            // 
            // rbtn_filter_smd
            // 
            this.rbtn_filter_smd.AutoSize = true;
            this.rbtn_filter_smd.Location = new System.Drawing.Point(318, 16);
            this.rbtn_filter_smd.Name = "rbtn_filter_smd";
            this.rbtn_filter_smd.Size = new System.Drawing.Size(49, 17);
            this.rbtn_filter_smd.TabIndex = 14;
            this.rbtn_filter_smd.Text = "SMD";
            this.rbtn_filter_smd.UseVisualStyleBackColor = true;
            this.rbtn_filter_smd.Click += new System.EventHandler(this.rbtn_filter_smd_Click);
            // 
            // rbtn_filter_tht
            // 
            this.rbtn_filter_tht.AutoSize = true;
            this.rbtn_filter_tht.Location = new System.Drawing.Point(265, 16);
            this.rbtn_filter_tht.Name = "rbtn_filter_tht";
            this.rbtn_filter_tht.Size = new System.Drawing.Size(47, 17);
            this.rbtn_filter_tht.TabIndex = 13;
            this.rbtn_filter_tht.Text = "THT";
            this.rbtn_filter_tht.UseVisualStyleBackColor = true;
            this.rbtn_filter_tht.Click += new System.EventHandler(this.rbtn_filter_tht_Click);
            // 
            // rbtn_filter_all
            // 
            this.rbtn_filter_all.AutoSize = true;
            this.rbtn_filter_all.Checked = true;
            this.rbtn_filter_all.Location = new System.Drawing.Point(215, 16);
            this.rbtn_filter_all.Name = "rbtn_filter_all";
            this.rbtn_filter_all.Size = new System.Drawing.Size(44, 17);
            this.rbtn_filter_all.TabIndex = 12;
            this.rbtn_filter_all.TabStop = true;
            this.rbtn_filter_all.Text = "ALL";
            this.rbtn_filter_all.UseVisualStyleBackColor = true;
            this.rbtn_filter_all.Click += new System.EventHandler(this.rbtn_filter_all_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Type";
            // 
            // cBox_type_filter
            // 
            this.cBox_type_filter.FormattingEnabled = true;
            this.cBox_type_filter.Location = new System.Drawing.Point(40, 15);
            this.cBox_type_filter.Name = "cBox_type_filter";
            this.cBox_type_filter.Size = new System.Drawing.Size(160, 21);
            this.cBox_type_filter.TabIndex = 11;
            this.cBox_type_filter.SelectedIndexChanged += new System.EventHandler(this.cBox_type_filter_SelectedIndexChanged);
            // 
            // lab_qty
            // 
            this.lab_qty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_qty.AutoSize = true;
            this.lab_qty.Location = new System.Drawing.Point(383, 691);
            this.lab_qty.Name = "lab_qty";
            this.lab_qty.Size = new System.Drawing.Size(21, 13);
            this.lab_qty.TabIndex = 12;
            this.lab_qty.Text = "qty";
            // 
            // txt_box_qty
            // 
            this.txt_box_qty.AcceptsReturn = true;
            this.txt_box_qty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_box_qty.Enabled = false;
            this.txt_box_qty.Location = new System.Drawing.Point(410, 688);
            this.txt_box_qty.Name = "txt_box_qty";
            this.txt_box_qty.Size = new System.Drawing.Size(40, 20);
            this.txt_box_qty.TabIndex = 13;
            this.txt_box_qty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_box_qty_KeyDown);
            // 
            // txt_box_type
            // 
            this.txt_box_type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_box_type.Enabled = false;
            this.txt_box_type.Location = new System.Drawing.Point(156, 688);
            this.txt_box_type.Name = "txt_box_type";
            this.txt_box_type.Size = new System.Drawing.Size(100, 20);
            this.txt_box_type.TabIndex = 15;
            // 
            // txt_box_search
            // 
            this.txt_box_search.Location = new System.Drawing.Point(6, 15);
            this.txt_box_search.Name = "txt_box_search";
            this.txt_box_search.Size = new System.Drawing.Size(170, 20);
            this.txt_box_search.TabIndex = 16;
            this.txt_box_search.TextChanged += new System.EventHandler(this.txt_box_search_TextChanged);
            // 
            // gbox_search
            // 
            this.gbox_search.Controls.Add(this.rbtn_search_comment);
            this.gbox_search.Controls.Add(this.rbtn_search_value);
            this.gbox_search.Controls.Add(this.txt_box_search);
            this.gbox_search.Location = new System.Drawing.Point(403, 12);
            this.gbox_search.Name = "gbox_search";
            this.gbox_search.Size = new System.Drawing.Size(314, 42);
            this.gbox_search.TabIndex = 17;
            this.gbox_search.TabStop = false;
            this.gbox_search.Text = "Search";
            // 
            // rbtn_search_comment
            // 
            this.rbtn_search_comment.AutoSize = true;
            this.rbtn_search_comment.Location = new System.Drawing.Point(240, 14);
            this.rbtn_search_comment.Name = "rbtn_search_comment";
            this.rbtn_search_comment.Size = new System.Drawing.Size(69, 17);
            this.rbtn_search_comment.TabIndex = 18;
            this.rbtn_search_comment.Text = "Comment";
            this.rbtn_search_comment.UseVisualStyleBackColor = true;
            this.rbtn_search_comment.CheckedChanged += new System.EventHandler(this.rbtn_search_comment_CheckedChanged);
            // 
            // rbtn_search_value
            // 
            this.rbtn_search_value.AutoSize = true;
            this.rbtn_search_value.Checked = true;
            this.rbtn_search_value.Location = new System.Drawing.Point(182, 15);
            this.rbtn_search_value.Name = "rbtn_search_value";
            this.rbtn_search_value.Size = new System.Drawing.Size(52, 17);
            this.rbtn_search_value.TabIndex = 17;
            this.rbtn_search_value.TabStop = true;
            this.rbtn_search_value.Text = "Value";
            this.rbtn_search_value.UseVisualStyleBackColor = true;
            // 
            // txt_box_storage
            // 
            this.txt_box_storage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_box_storage.Location = new System.Drawing.Point(677, 691);
            this.txt_box_storage.Name = "txt_box_storage";
            this.txt_box_storage.Size = new System.Drawing.Size(20, 20);
            this.txt_box_storage.TabIndex = 18;
            this.txt_box_storage.Visible = false;
            // 
            // txt_box_case
            // 
            this.txt_box_case.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_box_case.Location = new System.Drawing.Point(703, 691);
            this.txt_box_case.Name = "txt_box_case";
            this.txt_box_case.Size = new System.Drawing.Size(20, 20);
            this.txt_box_case.TabIndex = 19;
            this.txt_box_case.Visible = false;
            // 
            // txt_box_comment
            // 
            this.txt_box_comment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_box_comment.Location = new System.Drawing.Point(729, 691);
            this.txt_box_comment.Name = "txt_box_comment";
            this.txt_box_comment.Size = new System.Drawing.Size(20, 20);
            this.txt_box_comment.TabIndex = 20;
            this.txt_box_comment.Visible = false;
            // 
            // txt_box_soldering
            // 
            this.txt_box_soldering.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_box_soldering.Location = new System.Drawing.Point(752, 691);
            this.txt_box_soldering.Name = "txt_box_soldering";
            this.txt_box_soldering.Size = new System.Drawing.Size(20, 20);
            this.txt_box_soldering.TabIndex = 21;
            this.txt_box_soldering.Visible = false;
            // 
            // btn_minus
            // 
            this.btn_minus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_minus.Location = new System.Drawing.Point(456, 688);
            this.btn_minus.Name = "btn_minus";
            this.btn_minus.Size = new System.Drawing.Size(20, 20);
            this.btn_minus.TabIndex = 22;
            this.btn_minus.Text = "-";
            this.btn_minus.UseVisualStyleBackColor = true;
            this.btn_minus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_minus_MouseDown);
            this.btn_minus.MouseLeave += new System.EventHandler(this.btn_minus_MouseLeave);
            // 
            // btn_plus
            // 
            this.btn_plus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_plus.Location = new System.Drawing.Point(482, 688);
            this.btn_plus.Name = "btn_plus";
            this.btn_plus.Size = new System.Drawing.Size(20, 20);
            this.btn_plus.TabIndex = 23;
            this.btn_plus.Text = "+";
            this.btn_plus.UseVisualStyleBackColor = true;
            this.btn_plus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_plus_MouseDown);
            this.btn_plus.MouseLeave += new System.EventHandler(this.btn_plus_MouseLeave);
            // 
            // btn_about
            // 
            this.btn_about.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_about.Location = new System.Drawing.Point(729, 12);
            this.btn_about.Name = "btn_about";
            this.btn_about.Size = new System.Drawing.Size(43, 21);
            this.btn_about.TabIndex = 14;
            this.btn_about.Text = "About";
            this.btn_about.UseVisualStyleBackColor = true;
            this.btn_about.Click += new System.EventHandler(this.btn_about_Click);
            // 
            // Main_Window
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 722);
            this.Controls.Add(this.btn_plus);
            this.Controls.Add(this.btn_minus);
            this.Controls.Add(this.txt_box_soldering);
            this.Controls.Add(this.txt_box_comment);
            this.Controls.Add(this.txt_box_case);
            this.Controls.Add(this.txt_box_storage);
            this.Controls.Add(this.gbox_search);
            this.Controls.Add(this.txt_box_type);
            this.Controls.Add(this.btn_about);
            this.Controls.Add(this.txt_box_qty);
            this.Controls.Add(this.lab_qty);
            this.Controls.Add(this.grpBox_filter);
            this.Controls.Add(this.btn_new);
            this.Controls.Add(this.txt_box_id);
            this.Controls.Add(this.data_grid_1);
            this.Controls.Add(this.txt_box_value);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "Main_Window";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Electronic-Component DataBase";
            this.Load += new System.EventHandler(this.Main_Window_Load);
            ((System.ComponentModel.ISupportInitialize)(this.data_grid_1)).EndInit();
            this.grpBox_filter.ResumeLayout(false);
            this.grpBox_filter.PerformLayout();
            this.gbox_search.ResumeLayout(false);
            this.gbox_search.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
