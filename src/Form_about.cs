/*
 * Shows an About dialog that can also point the program at a different .db file. Choosing a file
 * in the open dialog rewrites settings.ini in the startup folder with that path and the current
 * display_id value. The caller sets display_id before showing the form. After the form closes, the
 * caller reads change.changed to learn whether the settings file was rewritten.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace ecdb
{
    public class Form_about : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btn_f3_seldb;
        private Button btn_f3_ok;
        private OpenFileDialog openFileDialogF3;
        private Label lab_version;
        private Label lab_datum;
        private PictureBox pictureBox1;
        private Label lab_name;
        private Label lab_icon;
        private Label lab_title;
        private LinkLabel link_sengel;
        private LinkLabel link_icons;

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_f3_seldb = new System.Windows.Forms.Button();
            this.btn_f3_ok = new System.Windows.Forms.Button();
            this.openFileDialogF3 = new System.Windows.Forms.OpenFileDialog();
            this.lab_version = new System.Windows.Forms.Label();
            this.lab_datum = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lab_name = new System.Windows.Forms.Label();
            this.lab_icon = new System.Windows.Forms.Label();
            this.lab_title = new System.Windows.Forms.Label();
            this.link_sengel = new System.Windows.Forms.LinkLabel();
            this.link_icons = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_f3_seldb
            // 
            this.btn_f3_seldb.Location = new System.Drawing.Point(13, 176);
            this.btn_f3_seldb.Name = "btn_f3_seldb";
            this.btn_f3_seldb.Size = new System.Drawing.Size(80, 25);
            this.btn_f3_seldb.TabIndex = 0;
            this.btn_f3_seldb.Text = "Select DB";
            this.btn_f3_seldb.UseVisualStyleBackColor = true;
            this.btn_f3_seldb.Click += new System.EventHandler(this.btn_f3_seldb_Click);
            // 
            // btn_f3_ok
            // 
            this.btn_f3_ok.Location = new System.Drawing.Point(152, 176);
            this.btn_f3_ok.Name = "btn_f3_ok";
            this.btn_f3_ok.Size = new System.Drawing.Size(80, 25);
            this.btn_f3_ok.TabIndex = 1;
            this.btn_f3_ok.Text = "OK";
            this.btn_f3_ok.UseVisualStyleBackColor = true;
            this.btn_f3_ok.Click += new System.EventHandler(this.btn_f3_ok_Click);
            // 
            // openFileDialogF3
            // 
            this.openFileDialogF3.FileName = "*.db";
            // 
            // lab_version
            // 
            this.lab_version.AutoSize = true;
            this.lab_version.Location = new System.Drawing.Point(116, 39);
            this.lab_version.Name = "lab_version";
            this.lab_version.Size = new System.Drawing.Size(72, 13);
            this.lab_version.TabIndex = 2;
            this.lab_version.Text = "Version: 1.0.0";
            // 
            // lab_datum
            // 
            this.lab_datum.AutoSize = true;
            this.lab_datum.Location = new System.Drawing.Point(116, 56);
            this.lab_datum.Name = "lab_datum";
            this.lab_datum.Size = new System.Drawing.Size(78, 13);
            this.lab_datum.TabIndex = 3;
            this.lab_datum.Text = "Date: 3.3.2012";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ecdb.Properties.Resources.Database_1;
            this.pictureBox1.Location = new System.Drawing.Point(3, 39);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 102);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // lab_name
            // 
            this.lab_name.AutoSize = true;
            this.lab_name.Location = new System.Drawing.Point(116, 74);
            this.lab_name.Name = "lab_name";
            this.lab_name.Size = new System.Drawing.Size(76, 13);
            this.lab_name.TabIndex = 5;
            this.lab_name.Text = "(c) by S. Zenvarel";
            // 
            // lab_icon
            // 
            this.lab_icon.AutoSize = true;
            this.lab_icon.Location = new System.Drawing.Point(116, 119);
            this.lab_icon.Name = "lab_icon";
            this.lab_icon.Size = new System.Drawing.Size(45, 13);
            this.lab_icon.TabIndex = 7;
            this.lab_icon.Text = "Icon by:";
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_title.Location = new System.Drawing.Point(5, 11);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(233, 16);
            this.lab_title.TabIndex = 9;
            this.lab_title.Text = "Electronic-Component DataBase";
            // 
            // link_sengel
            // 
            this.link_sengel.AutoSize = true;
            this.link_sengel.Location = new System.Drawing.Point(128, 91);
            this.link_sengel.Name = "link_sengel";
            this.link_sengel.Size = new System.Drawing.Size(83, 13);
            this.link_sengel.TabIndex = 10;
            this.link_sengel.TabStop = true;
            this.link_sengel.Text = "www.s-zenvarel.example";
            this.link_sengel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_sengel_LinkClicked);
            // 
            // link_icons
            // 
            this.link_icons.AutoSize = true;
            this.link_icons.Location = new System.Drawing.Point(128, 135);
            this.link_icons.Name = "link_icons";
            this.link_icons.Size = new System.Drawing.Size(62, 13);
            this.link_icons.TabIndex = 11;
            this.link_icons.TabStop = true;
            this.link_icons.Text = "Alex Sample";
            this.link_icons.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_icons_LinkClicked);
            // 
            // Form_about
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 216);
            this.ControlBox = false;
            this.Controls.Add(this.link_icons);
            this.Controls.Add(this.link_sengel);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.lab_icon);
            this.Controls.Add(this.lab_name);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lab_datum);
            this.Controls.Add(this.lab_version);
            this.Controls.Add(this.btn_f3_ok);
            this.Controls.Add(this.btn_f3_seldb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form_about";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion


        /// <summary>
        /// Only the changed flag is used here; the caller inspects it after the dialog closes to
        /// decide whether to reload the database path.
        /// </summary>
        public db_path_changed change = new db_path_changed();
        /// <summary>
        /// Written as-is after "display_id " in the settings file, so the caller should copy the
        /// current setting in first; left at "" the line carries no value.
        /// </summary>
        public string display_id = "";

        public Form_about()
        {
            InitializeComponent();
        }

        private void btn_f3_seldb_Click(object sender, EventArgs e)
        {
            // Reset on every attempt so a cancelled dialog reports no change, even if an earlier
            // selection in the same session succeeded.
            change.changed = false;
            DialogResult ret = openFileDialogF3.ShowDialog();

            if (ret == DialogResult.OK)
            {
                // This StreamWriter constructor truncates any existing file, so only the two keys
                // and their comment lines written below remain.
                StreamWriter sw = new StreamWriter(Path.Combine(Application.StartupPath, "settings.ini"));
                sw.WriteLine("//this is the Path to the .db File");
                sw.WriteLine("db_datasource " + openFileDialogF3.FileName);
                sw.WriteLine("");
                sw.WriteLine("//type \"display_id true\" to show the ID column");
                sw.WriteLine("display_id " + display_id);
                sw.Flush();
                sw.Close();
                // Set only after the writer is closed, so an exception while writing leaves the
                // flag false.
                change.changed = true;
            }
        }

        private void btn_f3_ok_Click(object sender, EventArgs e)
        {
            // Closing does not clear change or display_id; the caller can still read them from the
            // instance.
            this.Close();
        }

        /// <summary>
        /// Process.Start with a URL hands it to the system's default handler, normally the browser.
        /// </summary>
        private void link_sengel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.s-zenvarel.example");
        }

        private void link_icons_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://alexsample.example");
        }




    }


}
