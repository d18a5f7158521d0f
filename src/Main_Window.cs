/*
 * Shows the SQLite table ecdb_table of electronic components in a grid and keeps grid and database
 * in step. On Load it checks for a second running copy, reads settings.ini, opens the connection,
 * fills the grid and the type filter, then sorts by Value. Search text, type filter and solder
 * radio buttons rebuild the query through update_table. Clicking or arrowing onto a row copies its
 * eight columns into text boxes, four of them hidden. Quantity edits and the Form_edit dialog
 * write whole rows back with INSERT OR REPLACE, and the Delete key removes a row. All queries
 * share one connection and one DataSet.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using System.Data.SQLite;

namespace ecdb
{
    public partial class Main_Window : Form
    {
        /// <summary>
        /// The one connection used by every query. connection_db_close swaps in a new, unopened
        /// instance, so connect_to_db must run again before further queries.
        /// </summary>
        SQLiteConnection db_connection = new SQLiteConnection();
        DataSet db_dataset = new DataSet();
        /// <summary>
        /// A column name spliced straight into the WHERE text rather than bound as a parameter. The
        /// handlers in this file only ever assign the literals "value" or "comment".
        /// </summary>
        string search_str = "comment";
        private string db_datasource;
        /// <summary>
        /// Holds "THT" or "SMD" after the matching radio button is clicked, and is null before
        /// that. update_table only reads it while ALL is unchecked, and binds "" in place of null.
        /// </summary>
        private string filter_str;
        /// <summary>
        /// Set by the plus and minus buttons and cleared on MouseLeave. However many clicks happen
        /// while the pointer stays on the button, they lead to one save when it leaves.
        /// </summary>
        public bool must_save_qty;
        /// <summary>
        /// Only the exact text "true" keeps the ID column visible. It is also passed to the About
        /// dialog.
        /// </summary>
        public string display_id = "";

        private TextBox txt_box_value;
        private DataGridView data_grid_1;
        private TextBox txt_box_id;
        private Button btn_new;
        private GroupBox grpBox_filter;
        private ComboBox cBox_type_filter;
        private Label label1;
        private Label lab_qty;
        private TextBox txt_box_qty;
        private TextBox txt_box_type;
        private TextBox txt_box_search;
        private GroupBox gbox_search;
        private RadioButton rbtn_filter_smd;
        private RadioButton rbtn_filter_tht;
        private RadioButton rbtn_filter_all;
        /// <summary>
        /// These four boxes are invisible. They hold the selected row's storage, case, comment and
        /// solder values so that save_quantity can rewrite the full row.
        /// </summary>
        private TextBox txt_box_storage;
        private TextBox txt_box_case;
        private TextBox txt_box_comment;
        private TextBox txt_box_soldering;
        private RadioButton rbtn_search_comment;
        private RadioButton rbtn_search_value;
        private Button btn_minus;
        private Button btn_plus;
        private Button btn_about;

        /// <summary>
        /// Only builds the controls. Settings and database work start in Main_Window_Load.
        /// </summary>
        public Main_Window()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads settings.ini from the working directory. Each matching line overwrites the earlier
        /// value, so the last occurrence of a key wins.
        /// </summary>
        public void read_settings()
        {
            // check if settings file exists an read it line by line
            if (File.Exists("settings.ini"))
            {
                string[] all_lines = File.ReadAllLines("settings.ini");
                foreach (string line in all_lines)
                {
                    try
                    {
                        if (line.StartsWith("db_datasource"))
                        {
                            // Skips the key plus one separator character: "db_datasource=parts.db"
                            // has 13 key characters, so Substring(14) yields "parts.db". A bare
                            // "db_datasource" line makes Substring throw, and the empty catch
                            // leaves the previous value.
                            db_datasource = line.Substring(14);
                        }
                        if (line.StartsWith("display_id"))
                        {
                            // Same rule with a 10-character key: "display_id=true" yields "true".
                            display_id = line.Substring(11);
                        }
                    }
                    catch { }
                }
            }
            else
            {
                MessageBox.Show("settings.ini not found!\n\nECDB will create a new one!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// When no db_datasource line was read, the path is null and File.Exists returns false, so
        /// the "not found" message appears. On any failure the connection stays closed, and later
        /// queries fail inside their own catch blocks.
        /// </summary>
        public void connect_to_db()
        {
            if (File.Exists(db_datasource))
            {
                try
                {
                    db_connection.ConnectionString = "Data Source=\"" + db_datasource + "\"";
                    db_connection.Open();
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Can't connect to database!\n" + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                MessageBox.Show("Database File not found!\n\nPlease select the DataBase-File over \"About -> select DB\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Disposing alone would leave an unusable object in the field. A fresh instance lets
        /// connect_to_db set a new ConnectionString.
        /// </summary>
        public void connection_db_close()
        {
            db_connection.Close();
            db_connection.Dispose();
            db_connection = new SQLiteConnection();
        }

        /// <summary>
        /// Only the four visible boxes are cleared. The hidden ones keep the last selected row's
        /// values.
        /// </summary>
        public void clear_textboxes()
        {
            txt_box_id.Text = "";
            txt_box_value.Text = "";
            txt_box_type.Text = "";
            txt_box_qty.Text = "";
        }

        /// <summary>
        /// Rebuilds the SQL on every call and refills the single DataSet table the grid is bound
        /// to. The optional clauses here and the parameters added below are chosen by the same two
        /// conditions and must stay in step. Otherwise a placeholder is left without a value, and
        /// the empty catch leaves the grid showing old column setup.
        /// </summary>
        public void update_table()
        {
            db_dataset.Clear();                                // clear dataset
            string sql = "SELECT * FROM ecdb_table ";           // SQL-String one time is enough
            // search_str is the column, and the typed text is bound as @search.
            sql += "WHERE " + search_str + " LIKE @search ";
            if (cBox_type_filter.Text != "")
            {
                sql += "AND type=@type ";
            }
            if (rbtn_filter_all.Checked != true)
            {
                sql += "AND solder=@solder ";
            }
            sql+= "ORDER BY id ;";
                
            try
            {
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, db_connection))
                {
                    // The text is wrapped in % on both sides, and * becomes %. For example "10*k"
                    // becomes "%10%k%", which matches "10k" and "100 k". Empty text gives "%%",
                    // which matches every non-NULL entry.
                    adapter.SelectCommand.Parameters.AddWithValue("@search", "%" + txt_box_search.Text.Replace("*", "%") + "%");
                    if (cBox_type_filter.Text != "")
                    {
                        adapter.SelectCommand.Parameters.AddWithValue("@type", cBox_type_filter.Text);
                    }
                    if (rbtn_filter_all.Checked != true)
                    {
                        adapter.SelectCommand.Parameters.AddWithValue("@solder", filter_str ?? "");
                    }
                    adapter.Fill(db_dataset);                         // fill dataset with data over adapter                    
                }
                // Everything below in this class addresses columns by index in the order ID,
                // Value, QTY, Type, Solder, Case, Storage, Comment. A table with another column
                // order shifts every handler.
                data_grid_1.DataSource = db_dataset.Tables[0].DefaultView;    
                // define columns
                data_grid_1.Columns[0].HeaderText = "ID";
                data_grid_1.Columns[0].Width = 40;
                if (display_id != "true")
                {
                    data_grid_1.Columns[0].Visible = false;
                }
                data_grid_1.Columns[1].HeaderText = "Value";
                data_grid_1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                data_grid_1.Columns[2].HeaderText = "QTY";
                data_grid_1.Columns[2].Width = 40;
                data_grid_1.Columns[3].HeaderText = "Type";
                data_grid_1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                data_grid_1.Columns[4].HeaderText = "Solder";
                data_grid_1.Columns[4].Width = 40;
                data_grid_1.Columns[5].HeaderText = "Case";
                data_grid_1.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                data_grid_1.Columns[6].HeaderText = "Storage";
                data_grid_1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                data_grid_1.Columns[7].HeaderText = "Comment";
                data_grid_1.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            catch (Exception) { }
            clear_textboxes();
        }

        /// <summary>
        /// Lists each distinct type once, in ascending order. Contains skips repeats, and the
        /// leading "" entry lets the user pick "no type filter".
        /// </summary>
        public void update_combobox()
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(db_connection);
                command.CommandText = "SELECT type FROM ecdb_table ORDER BY type ASC";
                SQLiteDataReader reader = command.ExecuteReader();
                cBox_type_filter.Items.Clear();
                cBox_type_filter.Items.Add("");
                while (reader.Read())
                {
                    string type = reader[0].ToString();
                    if (! cBox_type_filter.Items.Contains(type))
                    {
                        cBox_type_filter.Items.Add(type);
                    }
                }                
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes every column of the selected row from the text boxes, so the hidden boxes must
        /// still hold that row's data. Otherwise INSERT OR REPLACE on the same id overwrites the
        /// other fields.
        /// </summary>
        public void save_quantity()
        {
            try
            {
                // Used only as a check. Empty text, non-digits or values outside -32768..32767
                // throw and jump to the catch, and the raw text, not i, is stored.
                int i = Convert.ToInt16(txt_box_qty.Text);
                SQLiteCommand command = new SQLiteCommand(db_connection);
                command.CommandText = "INSERT OR REPLACE INTO ecdb_table (id,value,qty,type,solder,ccase,storage,comment) VALUES(@id, @value, @qty, @type, @solder, @ccase, @storage, @comment);";
                command.Parameters.AddWithValue("@id", txt_box_id.Text);
                command.Parameters.AddWithValue("@value", txt_box_value.Text);
                command.Parameters.AddWithValue("@qty", txt_box_qty.Text);
                command.Parameters.AddWithValue("@type", txt_box_type.Text);
                command.Parameters.AddWithValue("@solder", txt_box_soldering.Text);
                command.Parameters.AddWithValue("@ccase", txt_box_case.Text);
                command.Parameters.AddWithValue("@storage", txt_box_storage.Text);
                command.Parameters.AddWithValue("@comment", txt_box_comment.Text);
                command.ExecuteNonQuery();
                // Patches the QTY cell in place instead of requerying, so filter, sort and
                // selection stay as they are.
                data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[2].Value = txt_box_qty.Text;
            }
            catch
            {
                // Every exception in the block ends here, including database errors, and the grid
                // cell is left unchanged.
                MessageBox.Show("Please insert a number");
            }
        }
        
        /// <summary>
        /// mode "edit" fills Form_edit from the selected row, and mode "add" starts it blank. After
        /// the modal dialog closes, ret_data decides between insert, update or nothing.
        /// </summary>
        public void work_dialog(string mode)
        {
            //////////////////////////////////// Setup Dialog for new or Edit Parts //////////////////////////
            Form_edit form_2 = new Form_edit();
            if(mode == "edit")
            {
                form_2.txt_box_f2_id.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[0].Value);
                form_2.txt_box_f2_value.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[1].Value);
                form_2.txt_box_f2_qty.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[2].Value);
                form_2.cbox_f2_type.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[3].Value);
                // Any solder value other than exactly "SMD", empty included, opens the dialog with
                // THT selected.
                if(Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[4].Value) == "SMD")
                {
                    form_2.rbtn_f2_smd.Checked = true;
                }
                else
                {
                    form_2.rbtn_f2_tht.Checked = true;
                }
                form_2.txt_box_f2_case.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[5].Value);
                form_2.txt_box_f2_storage.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[6].Value);
                form_2.txt_box_f2_comment.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[7].Value);
                form_2.Text = "Edit Component ";
            }
            if (mode == "add")
            {
                form_2.txt_box_f2_id.Text = "";
                form_2.txt_box_f2_value.Text = "";
                form_2.txt_box_f2_qty.Text = "";
                form_2.cbox_f2_type.Text = "";
                form_2.rbtn_f2_tht.Checked = true;
                form_2.txt_box_f2_case.Text = "";
                form_2.txt_box_f2_storage.Text = "";
                form_2.txt_box_f2_comment.Text = "";
                form_2.Text = "New Component ";
            }
            // Gives the dialog's type box the same distinct, sorted types as the filter box, but
            // without the blank entry.
            try
            {
                SQLiteCommand command = new SQLiteCommand(db_connection);
                command.CommandText = "SELECT type FROM ecdb_table ORDER BY type ASC";
                SQLiteDataReader reader = command.ExecuteReader();
                form_2.cbox_f2_type.Items.Clear();
                while (reader.Read())
                {
                    string type = reader[0].ToString();
                    if (!form_2.cbox_f2_type.Items.Contains(type))
                    {
                        form_2.cbox_f2_type.Items.Add(type);
                    }
                }
            }
            catch (Exception) { }
            form_2.ShowDialog();                                    // show dialog (edit and new parts)
            SQLiteCommand command2 = new SQLiteCommand(db_connection);
            // When save is false, nothing is written and neither the grid nor the filter list is
            // refreshed.
            if (form_2.ret_data.save == true)                      // check if new or edit data must be put into DB
            {
                // An empty id means a new row. It is inserted with NULL id and the table is
                // requeried so the row appears with its stored id.
                if (form_2.ret_data.id == "")                   // new data
                {
                    command2.CommandText = "INSERT INTO ecdb_table (id,value,qty,type,solder,ccase,storage,comment) VALUES(NULL, @value, @qty, @type, @solder, @ccase, @storage, @comment);";
                    command2.Parameters.AddWithValue("@value", form_2.ret_data.value);
                    command2.Parameters.AddWithValue("@qty", form_2.ret_data.qty);
                    command2.Parameters.AddWithValue("@type", form_2.ret_data.type);
                    command2.Parameters.AddWithValue("@solder", form_2.ret_data.soldering);
                    command2.Parameters.AddWithValue("@ccase", form_2.ret_data.ccase);
                    command2.Parameters.AddWithValue("@storage", form_2.ret_data.storage);
                    command2.Parameters.AddWithValue("@comment", form_2.ret_data.comment);
                    command2.ExecuteNonQuery();
                    update_table();
                }
                else                                            // edit data
                {
                    DataRowView row_view = (DataRowView)data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].DataBoundItem;
                    row_view.BeginEdit();                       // keep the row in place until all its cells are set
                    data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[0].Value = form_2.ret_data.id;
                    data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[1].Value = form_2.ret_data.value;
                    data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[2].Value = form_2.ret_data.qty;
                    data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[3].Value = form_2.ret_data.type;
                    data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[4].Value = form_2.ret_data.soldering;
                    data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[5].Value = form_2.ret_data.ccase;
                    data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[6].Value = form_2.ret_data.storage;
                    data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[7].Value = form_2.ret_data.comment;
                    row_view.EndEdit();
                    // The grid row is patched first, then the database row is replaced by id. The
                    // table is not requeried.
                    command2.CommandText = "INSERT OR REPLACE INTO ecdb_table (id,value,qty,type,solder,ccase,storage,comment) VALUES(@id, @value, @qty, @type, @solder, @ccase, @storage, @comment);";
                    command2.Parameters.AddWithValue("@id", form_2.ret_data.id);
                    command2.Parameters.AddWithValue("@value", form_2.ret_data.value);
                    command2.Parameters.AddWithValue("@qty", form_2.ret_data.qty);
                    command2.Parameters.AddWithValue("@type", form_2.ret_data.type);
                    command2.Parameters.AddWithValue("@solder", form_2.ret_data.soldering);
                    command2.Parameters.AddWithValue("@ccase", form_2.ret_data.ccase);
                    command2.Parameters.AddWithValue("@storage", form_2.ret_data.storage);
                    command2.Parameters.AddWithValue("@comment", form_2.ret_data.comment);
                    command2.ExecuteNonQuery();
                    // Reapplies the current sort, because the edited values may belong in another
                    // position.
                    sort_the_table();
                }                
                // Runs after both insert and edit, so a newly typed type shows up in the filter
                // list.
                update_combobox();
            }
        }

        /// <summary>
        /// Repeats the grid's current sort, using the header's sort glyph to decide the direction.
        /// It needs a sorted column. Load and the About handler set one by sorting on Value and
        /// setting the glyph explicitly.
        /// </summary>
        public void sort_the_table()
        {
            ListSortDirection direction;
            if (data_grid_1.SortedColumn.HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Ascending)
            { 
                direction = ListSortDirection.Ascending;
            } 
            else 
            {
                direction = ListSortDirection.Descending; 
            }
            data_grid_1.Sort(data_grid_1.SortedColumn, direction);
        }

        /// <summary>
        /// Order matters: settings supply db_datasource, the connection must be open before the two
        /// queries, and sorting needs filled columns.
        /// </summary>
        private void Main_Window_Load(object sender, EventArgs e)
        {
            checkinstance();
            read_settings();
            connect_to_db();
            update_table();
            update_combobox();
            try
            {
                data_grid_1.Sort(data_grid_1.Columns[1], ListSortDirection.Ascending);                                     // first sort dat by the value of the components
                // Set by hand so that sort_the_table can later read the direction from the glyph.
                data_grid_1.SortedColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
            }
            catch { }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            save_quantity();
        }

        /// <summary>
        /// Enter in the quantity box saves the whole row, just as leaving the plus and minus
        /// buttons does.
        /// </summary>
        private void txt_box_qty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                save_quantity();
            }
        }

        private void data_grid_1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            work_dialog("edit");
        }

        /// <summary>
        /// Copies all eight columns of the selected row, the hidden ones included, and unlocks the
        /// quantity controls. This is the state that save_quantity depends on.
        /// </summary>
        private void data_grid_1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txt_box_id.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[0].Value);
            txt_box_value.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[1].Value);
            txt_box_qty.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[2].Value);
            txt_box_type.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[3].Value);
            txt_box_soldering.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[4].Value);
            txt_box_case.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[5].Value);
            txt_box_storage.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[6].Value);
            txt_box_comment.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[7].Value);
            txt_box_qty.Enabled = true;
            btn_minus.Enabled = true;
            btn_plus.Enabled = true;
        }

        /// <summary>
        /// Reads id, value and type before asking. After a Yes, the row is deleted in the database
        /// by id and then from the bound view, so no requery is needed.
        /// </summary>
        private void data_grid_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                string tmp_del_str = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[0].Value);
                string tmp_value = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[1].Value);
                string tmp_type = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[3].Value);
                DialogResult result = MessageBox.Show("Do you want to delete " + tmp_type + " / " + tmp_value, "Confirm", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    SQLiteCommand command = new SQLiteCommand(db_connection);
                    command.CommandText = "DELETE FROM ecdb_table WHERE id =@id;";
                    command.Parameters.AddWithValue("@id", tmp_del_str);
                    command.ExecuteNonQuery();
                    ((DataRowView)data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].DataBoundItem).Delete();
                    // The deleted row may have held the last part of a type, so the filter list is
                    // rebuilt.
                    update_combobox();
                    txt_box_id.Clear();
                    txt_box_value.Clear();
                    txt_box_type.Text = "";
                    txt_box_qty.Enabled = false;
                    btn_plus.Enabled = false;
                    btn_minus.Enabled = false;
                }
            }
        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            work_dialog("add");
        }

        /// <summary>
        /// Any change of type, including the blank entry, requeries at once.
        /// </summary>
        private void cBox_type_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_table();
        }

        private void btn_about_Click(object sender, EventArgs e)
        {
            Form_about form_about = new Form_about();
            form_about.display_id = display_id;
            form_about.ShowDialog();
            // When the About dialog reports a change, the same steps as Load run again, except the
            // instance check: close, reread settings, reconnect, refill, re-sort.
            if (form_about.change.changed == true)
            {
                connection_db_close();
                read_settings();
                connect_to_db();
                update_table();
                update_combobox();
                try
                {
                    data_grid_1.Sort(data_grid_1.Columns[1], ListSortDirection.Ascending);                                     // first sort dat by the value of the components
                    data_grid_1.SortedColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs a query on every keystroke. search_str is recomputed here from the radio buttons
        /// before the query.
        /// </summary>
        private void txt_box_search_TextChanged(object sender, EventArgs e)
        {
            if (rbtn_search_value.Checked == true)
            {
                search_str = "value";
            }
            else
            {
                search_str = "comment";
            }
            update_table();
        }

        /// <summary>
        /// Only the Comment button is wired. Both buttons share one group box, so switching in
        /// either direction changes its Checked state and raises this event.
        /// </summary>
        private void rbtn_search_comment_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn_search_value.Checked == true)
            {
                search_str = "value";
            }
            else
            {
                search_str = "comment";
            }
            // With empty search text the pattern is "%%" for either column, so the requery is
            // skipped.
            if(txt_box_search.Text != "")
            {
                update_table();
            }
        }

        /// <summary>
        /// Changes only the text box and sets must_save_qty, and writes nothing yet. Example: qty 5
        /// and three clicks give 8, saved once on MouseLeave.
        /// </summary>
        private void btn_plus_MouseDown(object sender, MouseEventArgs e)
        {
            if (txt_box_qty.Text != "")
            {
                int qty = Convert.ToInt32(txt_box_qty.Text);
                qty++;
                txt_box_qty.Text = Convert.ToString(qty);
                must_save_qty = true;
            }
        }

        private void btn_minus_MouseDown(object sender, MouseEventArgs e)
        {
            if (txt_box_qty.Text != "")
            {
                int qty = Convert.ToInt32(txt_box_qty.Text);
                qty--;
                txt_box_qty.Text = Convert.ToString(qty);
                must_save_qty = true;
            }
        }

        /// <summary>
        /// filter_str is left as it is. update_table ignores it while ALL is checked.
        /// </summary>
        private void rbtn_filter_all_Click(object sender, EventArgs e)
        {
            update_table();
        }

        /// <summary>
        /// A radio button updates Checked before raising Click, so update_table already sees THT as
        /// the selected mode.
        /// </summary>
        private void rbtn_filter_tht_Click(object sender, EventArgs e)
        {
            filter_str = "THT";
            update_table();
        }
        private void rbtn_filter_smd_Click(object sender, EventArgs e)
        {
            filter_str = "SMD";
            update_table();
        }

        /// <summary>
        /// Saves only when a click changed the quantity since the last leave, then clears the flag.
        /// </summary>
        private void btn_minus_MouseLeave(object sender, EventArgs e)
        {
            if (must_save_qty == true)
            {
                save_quantity();
            }
            must_save_qty = false;
        }

        private void btn_plus_MouseLeave(object sender, EventArgs e)
        {
            if (must_save_qty == true)
            {
                save_quantity();
            }
            must_save_qty = false;
        }
        /// <summary>
        /// Counts processes whose name matches this executable's file name without extension. The
        /// count includes the current process, so more than one means another copy is running.
        /// </summary>
        public void checkinstance()
        {
            System.Diagnostics.Process curProcess = System.Diagnostics.Process.GetCurrentProcess();
            var currentModuleName = curProcess.MainModule.ModuleName;
            var moduleName = System.IO.Path.GetFileNameWithoutExtension(currentModuleName);
            var processes = System.Diagnostics.Process.GetProcessesByName(moduleName);
            if (processes.Length > 1)
                {
                    MessageBox.Show("Instance of ECDB is already running.");
                    System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Mirrors the cell-click handler for arrow-key moves. It runs on key-up, after the grid
        /// has moved the selection to the new row.
        /// </summary>
        private void data_grid_1_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
            {
                txt_box_id.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[0].Value);
                txt_box_value.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[1].Value);
                txt_box_qty.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[2].Value);
                txt_box_type.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[3].Value);
                txt_box_soldering.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[4].Value);
                txt_box_case.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[5].Value);
                txt_box_storage.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[6].Value);
                txt_box_comment.Text = Convert.ToString(data_grid_1.Rows[data_grid_1.SelectedCells[0].RowIndex].Cells[7].Value);
                txt_box_qty.Enabled = true;
                btn_minus.Enabled = true;
                btn_plus.Enabled = true;
            }
        }
    }
}
