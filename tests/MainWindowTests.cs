/*
 * Tests Main_Window by raising its controls' events through reflection and by calling
 * PerformClick, then checks both the grid and text boxes and the SQLite file. Modal dialogs block
 * the click that opens them. A Windows Forms timer keeps ticking inside their message loops and
 * serves each new dialog. A form with a non-public msgbox_text field counts as a message box: the
 * timer records its text and closes it with answer. Any other modal form runs the next queued
 * action. So a test must enqueue actions and set answer before the click that opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ecdb;
using Xunit;

// Each test starts Main_Window in its own working directory, with a settings.ini and a copy of the shipped
// ecdb.db holding three parts, and drives its controls as a user does.
public class MainWindowTests : IDisposable
{
    /// <summary>
    /// The constructor changes the process-wide current directory, so Dispose puts this value back
    /// for later tests.
    /// </summary>
    readonly string old_dir = Environment.CurrentDirectory;
    /// <summary>
    /// A fresh folder per test instance keeps the tests from sharing a database or settings file.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "ecdb-test-" + Guid.NewGuid());
    readonly Timer dialog_timer = new Timer { Interval = 50 };
    /// <summary>
    /// A dialog stays open across several ticks, so each form is handled once; otherwise it would
    /// be recorded twice or take a second queued action.
    /// </summary>
    readonly HashSet<Form> seen = new HashSet<Form>();
    readonly Queue<Action<Form>> dialogs = new Queue<Action<Form>>();   // what to do in each modal form that opens, in order
    readonly List<string> messages = new List<string>();                // texts of the message boxes shown
    DialogResult answer = DialogResult.OK;                               // the button that answers them
    Main_Window window;

    public MainWindowTests()
    {
        Directory.CreateDirectory(dir);
        // The database is copied from beside the built assembly, so the tests change only this
        // copy.
        File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Main_Window).Assembly.Location), "ecdb.db"), Path.Combine(dir, "ecdb.db"));
        // The data source is relative, so the window finds the copy only because the next line
        // makes this folder current; the empty display_id hides the id column.
        File.WriteAllText(Path.Combine(dir, "settings.ini"), "db_datasource ecdb.db\ndisplay_id \n");
        Environment.CurrentDirectory = dir;
        // Compared as text, these values sort as 100n, 10k, 4k7: "100n" comes before "10k" because
        // '0' is lower than 'k'. The tests use that order to pick rows.
        db("INSERT INTO ecdb_table (value,qty,type,solder,ccase,storage,comment) VALUES " +
           "('10k',5,'Resistor','THT','0207','A1','carbon film'), ('4k7',8,'Resistor','SMD','0603','A2','metal film'), " +
           "('100n',20,'Capacitor','SMD','0805','B2','ceramic X7R')");
        // The timer ticks only while a message loop runs, either in DoEvents or in a modal dialog.
        dialog_timer.Tick += answer_dialog;
        dialog_timer.Start();
    }

    public void Dispose()
    {
        dialog_timer.Dispose();
        window?.Dispose();
        Environment.CurrentDirectory = old_dir;
        // Pooled connections would keep ecdb.db open, and then Directory.Delete would fail.
        SQLiteConnection.ClearAllPools();
        Directory.Delete(dir, true);
    }

    void answer_dialog(object sender, EventArgs e)
    {
        // The last open form is the newest one, which is where a modal dialog sits.
        Form top = Application.OpenForms[Application.OpenForms.Count - 1];
        // This skips the non-modal main window, a dialog that is not yet visible, and one that is
        // already handled.
        if (!top.Modal || !top.Visible || !seen.Add(top))
            return;
        FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        if (text != null)
        {
            messages.Add((string)text.GetValue(top));
            // Setting DialogResult on a modal form closes it and makes ShowDialog return that
            // button.
            top.DialogResult = answer;
        }
        else
        {
            // With no queued action, the dialog is closed and recorded as unexpected, so the test
            // fails on messages and does not hang.
            Action<Form> act = dialogs.Count > 0 ? dialogs.Dequeue() : f => { messages.Add("unexpected " + f.Text); f.Close(); };
            // The action runs later from the message loop, so the tick returns first; the action
            // may open a nested dialog and not return until that closes.
            top.BeginInvoke(act, top);
        }
    }

    /// <summary>
    /// Each call opens its own connection and returns the first column of the first row; SQLite
    /// integers come back as long, hence 7L in the asserts.
    /// </summary>
    object db(string sql, string file = "ecdb.db")
    {
        using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(dir, file)))
        using (var command = new SQLiteCommand(sql, connection))
        {
            connection.Open();
            return command.ExecuteScalar();
        }
    }

    void start()
    {
        window = new Main_Window();
        window.Show();
        // Pending messages are handled here, so the window's start-up work, including any message
        // box it opens, is done before the asserts.
        Application.DoEvents();
    }

    /// <summary>
    /// Single throws if the name is missing or appears twice, so a renamed control fails the test
    /// at once.
    /// </summary>
    static T find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
    T find<T>(string name) where T : Control => find<T>(window, name);
    DataGridView grid => find<DataGridView>("data_grid_1");
    /// <summary>
    /// Convert.ToString turns a null cell into "", which lets the asserts compare plain strings.
    /// </summary>
    string[] column(int index) => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[index].Value)).ToArray();

    // raises a control's event as Windows Forms does on input, e.g. raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete))
    static void raise(Control control, string on, EventArgs e) =>
        control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

    // selects a row's value cell and raises OnCellClick, or OnCellDoubleClick, on it
    void click_row(int row, string on = "OnCellClick")
    {
        // Column 1 holds the value; column 0 holds the id, which may be hidden. Setting
        // CurrentCell makes the current row match the row in the event arguments.
        grid.CurrentCell = grid.Rows[row].Cells[1];
        raise(grid, on, new DataGridViewCellEventArgs(1, row));
    }

    [Fact]
    public void Start_lists_the_parts_sorted_by_value_and_offers_their_types()
    {
        start();
        // The order is the text sort traced in the constructor.
        Assert.Equal(new[] { "100n", "10k", "4k7" }, column(1));
        Assert.False(grid.Columns[0].Visible);
        // The empty entry comes first and each type appears once, even though two parts are
        // resistors.
        Assert.Equal(new object[] { "", "Capacitor", "Resistor" }, find<ComboBox>("cBox_type_filter").Items.Cast<object>());
        Assert.Empty(messages);
    }

    [Fact]
    public void Type_filter_lists_only_the_chosen_type_and_the_empty_entry_lists_all()
    {
        start();
        ComboBox filter = find<ComboBox>("cBox_type_filter");
        filter.SelectedItem = "Resistor";
        Assert.Equal(new[] { "10k", "4k7" }, column(1));
        filter.SelectedItem = "";
        Assert.Equal(3, grid.Rows.Count);
    }

    [Fact]
    public void Soldering_filter_lists_only_tht_or_smd_and_all_lists_every_part()
    {
        start();
        find<RadioButton>("rbtn_filter_tht").PerformClick();
        Assert.Equal(new[] { "10k" }, column(1));
        find<RadioButton>("rbtn_filter_smd").PerformClick();
        Assert.Equal(new[] { "100n", "4k7" }, column(1));
        find<RadioButton>("rbtn_filter_all").PerformClick();
        Assert.Equal(3, grid.Rows.Count);
    }

    [Fact]
    public void Search_matches_the_value_or_the_comment_with_star_as_wildcard()
    {
        start();
        TextBox search = find<TextBox>("txt_box_search");
        // Here * stands for any run of characters: "10k" matches, while "100n" and "4k7" have no
        // '1' followed later by 'k'.
        search.Text = "1*k";
        Assert.Equal(new[] { "10k" }, column(1));
        find<RadioButton>("rbtn_search_comment").PerformClick();
        // The same text is applied to the comments, and none of them matches.
        Assert.Empty(column(1));
        // Only "metal film" has an m followed later by "film"; in "carbon film" the only m is the
        // last letter.
        search.Text = "m*film";
        Assert.Equal(new[] { "4k7" }, column(1));
    }

    [Fact]
    public void Selecting_a_part_by_click_or_arrow_key_shows_it_and_enables_the_quantity()
    {
        start();
        Assert.False(find<TextBox>("txt_box_qty").Enabled);
        // Row 1 is 10k in the sorted list.
        click_row(1);
        // The id is set by the database, so the expected value is read from the grid's first
        // column.
        Assert.Equal(new[] { column(0)[1], "Resistor", "10k", "5" },
            new[] { "txt_box_id", "txt_box_type", "txt_box_value", "txt_box_qty" }.Select(n => find<TextBox>(n).Text));
        Assert.True(find<TextBox>("txt_box_qty").Enabled && find<Button>("btn_plus").Enabled && find<Button>("btn_minus").Enabled);
        // Down is raised as both key-down and key-up, as a real press would send, and the details
        // should then show the next row, 4k7.
        raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Down));
        raise(grid, "OnKeyUp", new KeyEventArgs(Keys.Down));
        Assert.Equal("4k7", find<TextBox>("txt_box_value").Text);
    }

    [Fact]
    public void Quantity_plus_minus_and_enter_save_it_and_a_non_number_saves_nothing()
    {
        start();
        click_row(1);
        var press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
        Button plus = find<Button>("btn_plus");
        // Two presses raise 10k from 5 to 7, and the minus press below lowers it to 6. The
        // database is read only after MouseLeave, as after a real press.
        raise(plus, "OnMouseDown", press);
        raise(plus, "OnMouseDown", press);
        raise(plus, "OnMouseLeave", EventArgs.Empty);
        Assert.Equal(7L, db("SELECT qty FROM ecdb_table WHERE value='10k'"));
        Button minus = find<Button>("btn_minus");
        raise(minus, "OnMouseDown", press);
        raise(minus, "OnMouseLeave", EventArgs.Empty);
        Assert.Equal(6L, db("SELECT qty FROM ecdb_table WHERE value='10k'"));
        TextBox qty = find<TextBox>("txt_box_qty");
        qty.Text = "42";
        raise(qty, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        Assert.Equal(42L, db("SELECT qty FROM ecdb_table WHERE value='10k'"));
        // The grid is reloaded, and row 1 is still 10k with the new quantity.
        Assert.Equal("42", column(2)[1]);
        Assert.Empty(messages);
        qty.Text = "many";
        raise(qty, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        // A non-number gives exactly one message, and the stored 42 stays.
        Assert.Equal(new[] { "Please insert a number" }, messages);
        Assert.Equal(42L, db("SELECT qty FROM ecdb_table WHERE value='10k'"));
    }

    [Fact]
    public void New_part_is_saved_with_quantity_0_and_its_soldering_and_listed()
    {
        start();
        // The action is queued before btn_new is clicked, because that click returns only when the
        // dialog closes.
        dialogs.Enqueue(f =>
        {
            find<TextBox>(f, "txt_box_f2_value").Text = "22p";
            find<ComboBox>(f, "cbox_f2_type").Text = "Capacitor";
            find<RadioButton>(f, "rbtn_f2_smd").Checked = true;
            find<Button>(f, "btn_f2_save").PerformClick();
        });
        find<Button>("btn_new").PerformClick();
        // Joining qty and solder in SQL checks both columns in one scalar; the quantity field was
        // never filled in, yet 0 is stored.
        Assert.Equal("0 SMD", db("SELECT qty || ' ' || solder FROM ecdb_table WHERE value='22p' AND type='Capacitor'"));
        // "22p" sorts between "10k" and "4k7".
        Assert.Equal(new[] { "100n", "10k", "22p", "4k7" }, column(1));
    }

    [Fact]
    public void New_part_saves_nothing_when_value_and_type_are_empty_or_on_close()
    {
        start();
        dialogs.Enqueue(f =>
        {
            // Saving with value and type empty shows a message, which the timer answers inside
            // this action, and keeps the form open.
            find<Button>(f, "btn_f2_save").PerformClick();
            Assert.True(f.Visible);
            find<TextBox>(f, "txt_box_f2_value").Text = "1M";
            // Closing after typing only a value must save nothing.
            find<Button>(f, "btn_f2_close").PerformClick();
        });
        find<Button>("btn_new").PerformClick();
        Assert.Equal(new[] { "Please fill out the Text-Boxes" }, messages);
        Assert.Equal(3L, db("SELECT COUNT(*) FROM ecdb_table"));
        Assert.Equal(3, grid.Rows.Count);
    }

    [Fact]
    public void Editing_a_part_by_double_click_saves_it_and_keeps_the_sort()
    {
        start();
        // Row 0 is 100n; its id is used to find the same record after the edit.
        string id = column(0)[0];
        string[] shown = null;
        dialogs.Enqueue(f =>
        {
            // The fields are read inside the dialog, before any edit, to check that it opened
            // filled with the chosen part.
            shown = new[] { "txt_box_f2_id", "txt_box_f2_value", "txt_box_f2_qty", "txt_box_f2_case", "txt_box_f2_storage", "txt_box_f2_comment" }
                .Select(n => find<TextBox>(f, n).Text).Concat(new[] { find<ComboBox>(f, "cbox_f2_type").Text }).ToArray();
            Assert.True(find<RadioButton>(f, "rbtn_f2_smd").Checked);
            find<TextBox>(f, "txt_box_f2_value").Text = "47n";
            find<TextBox>(f, "txt_box_f2_qty").Text = "3";
            find<RadioButton>(f, "rbtn_f2_tht").Checked = true;
            find<Button>(f, "btn_f2_save").PerformClick();
        });
        click_row(0, "OnCellDoubleClick");
        Assert.Equal(new[] { id, "100n", "20", "0805", "B2", "ceramic X7R", "Capacitor" }, shown);
        // Reading by id shows that the record was changed in place, and the count check below
        // shows that nothing new was inserted.
        Assert.Equal("47n 3 THT", db("SELECT value || ' ' || qty || ' ' || solder FROM ecdb_table WHERE id=" + id));
        Assert.Equal(3L, db("SELECT COUNT(*) FROM ecdb_table"));
        // The new value "47n" sorts between "10k" and "4k7".
        Assert.Equal(new[] { "10k", "47n", "4k7" }, column(1));
        // Cells 1 to 4 are value, quantity, type and soldering.
        Assert.Equal(new[] { "47n", "3", "Capacitor", "THT" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Skip(1).Take(4).Select(c => Convert.ToString(c.Value)));
    }

    [Fact]
    public void Delete_key_asks_and_removes_the_part_only_on_yes()
    {
        start();
        click_row(0);
        // Answering No must keep the part, while the question names its type and value.
        answer = DialogResult.No;
        raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { "Do you want to delete Capacitor / 100n" }, messages);
        Assert.Equal(3L, db("SELECT COUNT(*) FROM ecdb_table"));
        answer = DialogResult.Yes;
        raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
        Assert.Equal(0L, db("SELECT COUNT(*) FROM ecdb_table WHERE value='100n'"));
        Assert.Equal(new[] { "10k", "4k7" }, column(1));
    }

    [Fact]
    public void About_select_db_writes_settings_ini_and_lists_that_database()
    {
        // other.db is a copy that holds only one transistor, so listing it proves that the
        // database was switched.
        File.Copy(Path.Combine(dir, "ecdb.db"), Path.Combine(dir, "other.db"));
        db("DELETE FROM ecdb_table; INSERT INTO ecdb_table (value,qty,type,solder,comment) VALUES ('BC547',9,'Transistor','THT','')", "other.db");
        // the program runs in its own folder, where Form_about writes settings.ini
        string settings = Path.Combine(Application.StartupPath, "settings.ini");
        // This makes sure the test never overwrites a settings file that already sits in the
        // program folder.
        Assert.False(File.Exists(settings));
        // The path is absolute because the current directory moves away from the test folder;
        // display_id true shows the id column.
        File.WriteAllText(settings, "db_datasource " + Path.Combine(dir, "ecdb.db") + "\ndisplay_id true\n");
        Environment.CurrentDirectory = Application.StartupPath;
        try
        {
            start();
            Assert.True(grid.Columns[0].Visible);
            // The About dialog opens first, and its select button then opens the file dialog, so
            // the actions are queued in that order.
            dialogs.Enqueue(about =>
            {
                find<Button>(about, "btn_f3_seldb").PerformClick();
                find<Button>(about, "btn_f3_ok").PerformClick();
            });
            dialogs.Enqueue(open =>
            {
                // The file dialog's control that shows the *.db pattern is filled with the full
                // path to other.db.
                open.Controls.OfType<ComboBox>().Single(c => c.Text == "*.db").Text = Path.Combine(dir, "other.db");
                open.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            });
            find<Button>("btn_about").PerformClick();
            // The new data source must be written while display_id keeps its value.
            Assert.Contains("db_datasource " + Path.Combine(dir, "other.db"), File.ReadAllLines(settings));
            Assert.Contains("display_id true", File.ReadAllLines(settings));
            Assert.Equal(new[] { "BC547" }, column(1));
            Assert.True(grid.Columns[0].Visible);
            Assert.Empty(messages);
        }
        finally
        {
            // The file is removed even when an assert fails, so the check at the start passes on
            // the next run.
            File.Delete(settings);
        }
    }

    [Fact]
    public void Missing_settings_or_database_is_told_and_nothing_is_listed()
    {
        // The path is relative to the test folder, which is the current directory here.
        File.Delete("settings.ini");
        start();
        // With no settings file, the database cannot be found either, so both messages appear, in
        // this order.
        Assert.Equal(2, messages.Count);
        Assert.StartsWith("settings.ini not found!", messages[0]);
        Assert.StartsWith("Database File not found!", messages[1]);
        Assert.Equal(0, grid.Rows.Count);
        Assert.True(window.Visible);
        // The first window is disposed so that the next start creates the only window.
        window.Dispose();
        // The settings file now names a file that does not exist, so only the database message
        // should appear.
        File.WriteAllText("settings.ini", "db_datasource gone.db\n");
        messages.Clear();
        start();
        Assert.StartsWith("Database File not found!", Assert.Single(messages));
        Assert.Equal(0, grid.Rows.Count);
    }
}
