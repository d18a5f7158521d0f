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
    readonly string old_dir = Environment.CurrentDirectory;
    readonly string dir = Path.Combine(Path.GetTempPath(), "ecdb-test-" + Guid.NewGuid());
    readonly Timer dialog_timer = new Timer { Interval = 50 };
    readonly HashSet<Form> seen = new HashSet<Form>();
    readonly Queue<Action<Form>> dialogs = new Queue<Action<Form>>();   // what to do in each modal form that opens, in order
    readonly List<string> messages = new List<string>();                // texts of the message boxes shown
    DialogResult answer = DialogResult.OK;                               // the button that answers them
    Main_Window window;

    public MainWindowTests()
    {
        Directory.CreateDirectory(dir);
        File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Main_Window).Assembly.Location), "ecdb.db"), Path.Combine(dir, "ecdb.db"));
        File.WriteAllText(Path.Combine(dir, "settings.ini"), "db_datasource ecdb.db\ndisplay_id \n");
        Environment.CurrentDirectory = dir;
        Db("INSERT INTO ecdb_table (value,qty,type,solder,ccase,storage,comment) VALUES " +
           "('10k',5,'Resistor','THT','0207','A1','carbon film'), ('4k7',8,'Resistor','SMD','0603','A2','metal film'), " +
           "('100n',20,'Capacitor','SMD','0805','B2','ceramic X7R')");
        dialog_timer.Tick += answer_dialog;
        dialog_timer.Start();
    }

    public void Dispose()
    {
        dialog_timer.Dispose();
        window?.Dispose();
        Environment.CurrentDirectory = old_dir;
        SQLiteConnection.ClearAllPools();
        Directory.Delete(dir, true);
    }

    void answer_dialog(object sender, EventArgs e)
    {
        Form top = Application.OpenForms[Application.OpenForms.Count - 1];
        if (!top.Modal || !top.Visible || !seen.Add(top))
            return;
        FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        if (text != null)
        {
            messages.Add((string)text.GetValue(top));
            top.DialogResult = answer;
        }
        else
        {
            Action<Form> act = dialogs.Count > 0 ? dialogs.Dequeue() : f => { messages.Add("unexpected " + f.Text); f.Close(); };
            top.BeginInvoke(act, top);
        }
    }

    object Db(string sql, string file = "ecdb.db")
    {
        using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(dir, file)))
        using (var command = new SQLiteCommand(sql, connection))
        {
            connection.Open();
            return command.ExecuteScalar();
        }
    }

    void Start()
    {
        window = new Main_Window();
        window.Show();
        Application.DoEvents();
    }

    static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
    T Find<T>(string name) where T : Control => Find<T>(window, name);
    DataGridView Grid => Find<DataGridView>("data_grid_1");
    string[] Column(int index) => Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[index].Value)).ToArray();

    // raises a control's event as Windows Forms does on input, e.g. Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete))
    static void Raise(Control control, string on, EventArgs e) =>
        control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

    void Click_row(int row)
    {
        Grid.CurrentCell = Grid.Rows[row].Cells[1];
        Raise(Grid, "OnCellClick", new DataGridViewCellEventArgs(1, row));
    }

    [Fact]
    public void Start_lists_the_parts_sorted_by_value_and_offers_their_types()
    {
        Start();
        Assert.Equal(new[] { "100n", "10k", "4k7" }, Column(1));
        Assert.False(Grid.Columns[0].Visible);
        Assert.Equal(new object[] { "", "Capacitor", "Resistor" }, Find<ComboBox>("cBox_type_filter").Items.Cast<object>());
        Assert.Empty(messages);
    }
}
