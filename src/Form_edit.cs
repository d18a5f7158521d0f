/*
 * Provides a modal editor for one component record. The caller fills the public controls before
 * showing the form, then reads ret_data after it closes. Save copies the control texts into the
 * shared data object, turning an empty quantity into "0" and the radio buttons into "SMD" or
 * "THT". Close blanks every field and clears the save flag, so the caller checks save to tell a
 * confirmed edit from a cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ecdb
{
    public class Form_edit : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lab_f2_ID;
        private Label lab_f2_value;
        private Label lab_f2_type;
        /// <summary>
        /// Public so the caller can prefill the record; the ID box is disabled, so its text is only
        /// ever what the caller put there.
        /// </summary>
        public  TextBox txt_box_f2_id;
        public  TextBox txt_box_f2_value;
        public  ComboBox cbox_f2_type;
        private Button btn_f2_close;
        private Label lab_f2_qty;
        public TextBox txt_box_f2_qty;
        private Button btn_f2_save;
        private OpenFileDialog openFileDialog1;
        private Label lab_f2_soldering;
        private Label lab_f2_case;
        private Label lab_f2_storage;
        public RadioButton rbtn_f2_tht;
        public RadioButton rbtn_f2_smd;
        public TextBox txt_box_f2_case;
        public TextBox txt_box_f2_storage;
        private Label lab_comment;
        public TextBox txt_box_f2_comment;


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
            this.lab_f2_ID = new System.Windows.Forms.Label();
            this.lab_f2_value = new System.Windows.Forms.Label();
            this.lab_f2_type = new System.Windows.Forms.Label();
            this.txt_box_f2_id = new System.Windows.Forms.TextBox();
            this.txt_box_f2_value = new System.Windows.Forms.TextBox();
            this.cbox_f2_type = new System.Windows.Forms.ComboBox();
            this.btn_f2_close = new System.Windows.Forms.Button();
            this.lab_f2_qty = new System.Windows.Forms.Label();
            this.txt_box_f2_qty = new System.Windows.Forms.TextBox();
            this.btn_f2_save = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lab_f2_soldering = new System.Windows.Forms.Label();
            this.lab_f2_case = new System.Windows.Forms.Label();
            this.lab_f2_storage = new System.Windows.Forms.Label();
            this.txt_box_f2_case = new System.Windows.Forms.TextBox();
            this.txt_box_f2_storage = new System.Windows.Forms.TextBox();
            this.lab_comment = new System.Windows.Forms.Label();
            this.txt_box_f2_comment = new System.Windows.Forms.TextBox();
            this.rbtn_f2_tht = new System.Windows.Forms.RadioButton();
            this.rbtn_f2_smd = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lab_f2_ID
            // 
            this.lab_f2_ID.AutoSize = true;
            this.lab_f2_ID.Location = new System.Drawing.Point(6, 15);
            this.lab_f2_ID.Name = "lab_f2_ID";
            this.lab_f2_ID.Size = new System.Drawing.Size(18, 13);
            this.lab_f2_ID.TabIndex = 0;
            this.lab_f2_ID.Text = "ID";
            // 
            // lab_f2_value
            // 
            this.lab_f2_value.AutoSize = true;
            this.lab_f2_value.Location = new System.Drawing.Point(6, 41);
            this.lab_f2_value.Name = "lab_f2_value";
            this.lab_f2_value.Size = new System.Drawing.Size(34, 13);
            this.lab_f2_value.TabIndex = 1;
            this.lab_f2_value.Text = "Value";
            // 
            // lab_f2_type
            // 
            this.lab_f2_type.AutoSize = true;
            this.lab_f2_type.Location = new System.Drawing.Point(6, 93);
            this.lab_f2_type.Name = "lab_f2_type";
            this.lab_f2_type.Size = new System.Drawing.Size(31, 13);
            this.lab_f2_type.TabIndex = 2;
            this.lab_f2_type.Text = "Type";
            // 
            // txt_box_f2_id
            // 
            this.txt_box_f2_id.Enabled = false;
            this.txt_box_f2_id.Location = new System.Drawing.Point(62, 12);
            this.txt_box_f2_id.Name = "txt_box_f2_id";
            this.txt_box_f2_id.Size = new System.Drawing.Size(50, 20);
            this.txt_box_f2_id.TabIndex = 3;
            // 
            // txt_box_f2_value
            // 
            this.txt_box_f2_value.Location = new System.Drawing.Point(62, 38);
            this.txt_box_f2_value.Name = "txt_box_f2_value";
            this.txt_box_f2_value.Size = new System.Drawing.Size(151, 20);
            this.txt_box_f2_value.TabIndex = 1;
            // 
            // cbox_f2_type
            // 
            this.cbox_f2_type.FormattingEnabled = true;
            this.cbox_f2_type.Location = new System.Drawing.Point(62, 90);
            this.cbox_f2_type.Name = "cbox_f2_type";
            this.cbox_f2_type.Size = new System.Drawing.Size(151, 21);
            this.cbox_f2_type.TabIndex = 3;
            // 
            // btn_f2_close
            // 
            this.btn_f2_close.Location = new System.Drawing.Point(9, 231);
            this.btn_f2_close.Name = "btn_f2_close";
            this.btn_f2_close.Size = new System.Drawing.Size(80, 25);
            this.btn_f2_close.TabIndex = 10;
            this.btn_f2_close.Text = "Close";
            this.btn_f2_close.UseVisualStyleBackColor = true;
            this.btn_f2_close.Click += new System.EventHandler(this.btn_f2_close_Click);
            // 
            // lab_f2_qty
            // 
            this.lab_f2_qty.AutoSize = true;
            this.lab_f2_qty.Location = new System.Drawing.Point(6, 67);
            this.lab_f2_qty.Name = "lab_f2_qty";
            this.lab_f2_qty.Size = new System.Drawing.Size(46, 13);
            this.lab_f2_qty.TabIndex = 7;
            this.lab_f2_qty.Text = "Quantity";
            // 
            // txt_box_f2_qty
            // 
            this.txt_box_f2_qty.Location = new System.Drawing.Point(62, 64);
            this.txt_box_f2_qty.Name = "txt_box_f2_qty";
            this.txt_box_f2_qty.Size = new System.Drawing.Size(50, 20);
            this.txt_box_f2_qty.TabIndex = 2;
            // 
            // btn_f2_save
            // 
            this.btn_f2_save.Location = new System.Drawing.Point(133, 231);
            this.btn_f2_save.Name = "btn_f2_save";
            this.btn_f2_save.Size = new System.Drawing.Size(80, 25);
            this.btn_f2_save.TabIndex = 9;
            this.btn_f2_save.Text = "Save";
            this.btn_f2_save.UseVisualStyleBackColor = true;
            this.btn_f2_save.Click += new System.EventHandler(this.btn_f2_save_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lab_f2_soldering
            // 
            this.lab_f2_soldering.AutoSize = true;
            this.lab_f2_soldering.Location = new System.Drawing.Point(6, 120);
            this.lab_f2_soldering.Name = "lab_f2_soldering";
            this.lab_f2_soldering.Size = new System.Drawing.Size(51, 13);
            this.lab_f2_soldering.TabIndex = 10;
            this.lab_f2_soldering.Text = "Soldering";
            // 
            // lab_f2_case
            // 
            this.lab_f2_case.AutoSize = true;
            this.lab_f2_case.Location = new System.Drawing.Point(6, 146);
            this.lab_f2_case.Name = "lab_f2_case";
            this.lab_f2_case.Size = new System.Drawing.Size(31, 13);
            this.lab_f2_case.TabIndex = 11;
            this.lab_f2_case.Text = "Case";
            // 
            // lab_f2_storage
            // 
            this.lab_f2_storage.AutoSize = true;
            this.lab_f2_storage.Location = new System.Drawing.Point(6, 172);
            this.lab_f2_storage.Name = "lab_f2_storage";
            this.lab_f2_storage.Size = new System.Drawing.Size(44, 13);
            this.lab_f2_storage.TabIndex = 12;
            this.lab_f2_storage.Text = "Storage";
            // 
            // txt_box_f2_case
            // 
            this.txt_box_f2_case.Location = new System.Drawing.Point(62, 143);
            this.txt_box_f2_case.Name = "txt_box_f2_case";
            this.txt_box_f2_case.Size = new System.Drawing.Size(151, 20);
            this.txt_box_f2_case.TabIndex = 6;
            // 
            // txt_box_f2_storage
            // 
            this.txt_box_f2_storage.Location = new System.Drawing.Point(62, 169);
            this.txt_box_f2_storage.Name = "txt_box_f2_storage";
            this.txt_box_f2_storage.Size = new System.Drawing.Size(151, 20);
            this.txt_box_f2_storage.TabIndex = 7;
            // 
            // lab_comment
            // 
            this.lab_comment.AutoSize = true;
            this.lab_comment.Location = new System.Drawing.Point(6, 198);
            this.lab_comment.Name = "lab_comment";
            this.lab_comment.Size = new System.Drawing.Size(51, 13);
            this.lab_comment.TabIndex = 16;
            this.lab_comment.Text = "Comment";
            // 
            // txt_box_f2_comment
            // 
            this.txt_box_f2_comment.Location = new System.Drawing.Point(62, 195);
            this.txt_box_f2_comment.Name = "txt_box_f2_comment";
            this.txt_box_f2_comment.Size = new System.Drawing.Size(151, 20);
            this.txt_box_f2_comment.TabIndex = 8;
            // 
            // rbtn_f2_tht
            // 
            this.rbtn_f2_tht.AutoSize = true;
            this.rbtn_f2_tht.Location = new System.Drawing.Point(62, 118);
            this.rbtn_f2_tht.Name = "rbtn_f2_tht";
            this.rbtn_f2_tht.Size = new System.Drawing.Size(47, 17);
            this.rbtn_f2_tht.TabIndex = 4;
            this.rbtn_f2_tht.TabStop = true;
            this.rbtn_f2_tht.Text = "THT";
            this.rbtn_f2_tht.UseVisualStyleBackColor = true;
            // 
            // rbtn_f2_smd
            // 
            this.rbtn_f2_smd.AutoSize = true;
            this.rbtn_f2_smd.Location = new System.Drawing.Point(115, 118);
            this.rbtn_f2_smd.Name = "rbtn_f2_smd";
            this.rbtn_f2_smd.Size = new System.Drawing.Size(49, 17);
            this.rbtn_f2_smd.TabIndex = 5;
            this.rbtn_f2_smd.TabStop = true;
            this.rbtn_f2_smd.Text = "SMD";
            this.rbtn_f2_smd.UseVisualStyleBackColor = true;
            // 
            // Form_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(229, 268);
            this.ControlBox = false;
            this.Controls.Add(this.rbtn_f2_smd);
            this.Controls.Add(this.rbtn_f2_tht);
            this.Controls.Add(this.txt_box_f2_comment);
            this.Controls.Add(this.lab_comment);
            this.Controls.Add(this.txt_box_f2_storage);
            this.Controls.Add(this.txt_box_f2_case);
            this.Controls.Add(this.lab_f2_storage);
            this.Controls.Add(this.lab_f2_case);
            this.Controls.Add(this.lab_f2_soldering);
            this.Controls.Add(this.btn_f2_save);
            this.Controls.Add(this.txt_box_f2_qty);
            this.Controls.Add(this.lab_f2_qty);
            this.Controls.Add(this.btn_f2_close);
            this.Controls.Add(this.cbox_f2_type);
            this.Controls.Add(this.txt_box_f2_value);
            this.Controls.Add(this.txt_box_f2_id);
            this.Controls.Add(this.lab_f2_type);
            this.Controls.Add(this.lab_f2_value);
            this.Controls.Add(this.lab_f2_ID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form_edit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Component";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// One object per form, returned by ret_data, so it holds whatever the last button press
        /// wrote.
        /// </summary>
        data_exchange data = new data_exchange();

        public Form_edit()
        {
            InitializeComponent();
        }
        
        public data_exchange ret_data
        {
            get { return data; }
        }

        private void btn_f2_close_Click(object sender, EventArgs e)
        {
            // Blanking the fields keeps stale text from a previous use of this form out of a
            // cancelled result.
            data.id = "";
            data.value = "";
            data.type = "";
            data.qty = "";
            data.ccase = "";
            data.comment = "";
            data.soldering = "";
            data.storage = "";
            data.save = false;
            this.Close();
        }

        private void btn_f2_save_Click(object sender, EventArgs e)
        {
            // Rejects only when both value and type are empty; with value "10k" and an empty type
            // the record is still saved.
            if (txt_box_f2_value.Text == "" && cbox_f2_type.Text == "")
            {
                MessageBox.Show("Please fill out the Text-Boxes");
                return;
            }

            data.id = txt_box_f2_id.Text;
            data.value = txt_box_f2_value.Text;
            data.type = cbox_f2_type.Text;
            // Any non-empty text is kept unchanged, so a non-numeric quantity reaches the caller
            // as typed.
            if (txt_box_f2_qty.Text != "")
            {
                data.qty = txt_box_f2_qty.Text;
            }
            else
            {
                data.qty = "0";
            }
            data.ccase = txt_box_f2_case.Text;
            data.comment = txt_box_f2_comment.Text;

            // If neither radio button is checked, the record falls through to "THT".
            if (rbtn_f2_smd.Checked == true)
            {
                data.soldering = "SMD";
            }
            else
            {
                data.soldering = "THT";
            }

            data.storage = txt_box_f2_storage.Text;
            // Marks the result as confirmed; this is the only place save becomes true.
            data.save = true;
            this.Close();
        }


    }
}
