/*
 * Links three SQLite tables to data tables through one abstract adapter. Each subclass names its
 * table, its columns and their DbTypes, and the base class builds the select, insert, update and
 * delete commands from these on first use. Columns[0] has to be the id column, since update and
 * delete find rows by it. Fill reloads a table, Update writes back the rows changed since then,
 * and NextID asks the table for the next free id. The data adapter opens and closes the shared
 * connection itself, as does NextID, and TableAdapterManager only holds the three adapters and
 * disposes them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace livewall.WallpapersDatasetTableAdapters {

  /// <summary>
  /// Reads and writes one table of the data set through SQLite. Rows are inserted with the id the
  /// program gave them, so the items that refer to them stay joined after a reload.
  /// </summary>
  public abstract class IdTableAdapter : Component {

    private SQLiteDataAdapter _adapter;
    /// <summary>
    /// Created with no connection string and nothing here sets one, so the caller must set it
    /// through Connection before Fill, Update or NextID runs.
    /// </summary>
    private SQLiteConnection _connection;

    protected abstract string TableName { get; }
    /// <summary>
    /// Columns and Types are paired by index and must have the same length.
    /// </summary>
    protected abstract string[] Columns { get; }
    protected abstract DbType[] Types { get; }

    internal SQLiteConnection Connection {
      get {
        if (_connection == null)
          _connection = new SQLiteConnection();
        return _connection;
      }
    }

    protected SQLiteDataAdapter Adapter {
      get {
        if (_adapter == null)
          InitAdapter();
        return _adapter;
      }
    }

    private SQLiteCommand Command(string text) {
      return new SQLiteCommand(text, Connection);
    }

    private SQLiteParameter Parameter(int column, DataRowVersion version, string prefix) {
      var param = new SQLiteParameter(prefix + Columns[column], Types[column]);
      param.SourceColumn = Columns[column];
      param.SourceVersion = version;
      return param;
    }

    private void InitAdapter() {
      _adapter = new SQLiteDataAdapter();
      _adapter.SelectCommand = Command(String.Format("select * from [{0}] order by id", TableName));

      // For setitems the insert becomes INSERT INTO [setitems] ([id], [setid], [image_id]) VALUES
      // (@id, @setid, @image_id), so the id column is written like any other.
      var names = String.Join(", ", Array.ConvertAll(Columns, c => "[" + c + "]"));
      var values = String.Join(", ", Array.ConvertAll(Columns, c => "@" + c));
      _adapter.InsertCommand = Command(String.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", TableName, names, values));
      for (int i = 0; i < Columns.Length; i++)
        _adapter.InsertCommand.Parameters.Add(Parameter(i, DataRowVersion.Current, "@"));

      var sets = String.Join(", ", Array.ConvertAll(Columns, c => "[" + c + "] = @" + c));
      // Every column is set, id included, and the row is found by its original id, so an update
      // that changes a row's id still reaches the stored row.
      _adapter.UpdateCommand = Command(String.Format("UPDATE [{0}] SET {1} WHERE [id] = @Original_id", TableName, sets));
      for (int i = 0; i < Columns.Length; i++)
        _adapter.UpdateCommand.Parameters.Add(Parameter(i, DataRowVersion.Current, "@"));
      _adapter.UpdateCommand.Parameters.Add(Parameter(0, DataRowVersion.Original, "@Original_"));

      _adapter.DeleteCommand = Command(String.Format("DELETE FROM [{0}] WHERE [id] = @Original_id", TableName));
      _adapter.DeleteCommand.Parameters.Add(Parameter(0, DataRowVersion.Original, "@Original_"));
    }

    public virtual int Fill(DataTable dataTable) {
      // Clearing first makes the table hold only what the database holds, since Fill on its own
      // adds to the rows already there; the return value is the number of rows loaded.
      dataTable.Clear();
      return Adapter.Fill(dataTable);
    }

    public virtual int Update(DataTable dataTable) {
      // Inserts, updates or deletes each row according to its row state and returns how many rows
      // were written.
      return Adapter.Update(dataTable);
    }

    public virtual object NextID() {
      var command = Command(String.Format("select max(id)+1 from [{0}]", TableName));
      var opened = Connection.State != ConnectionState.Open;
      if (opened)
        Connection.Open();
      try {
        var returnValue = command.ExecuteScalar();
        // With ids 1, 2 and 5 this gives 6; on an empty table max(id) is NULL, so the result is
        // null and the caller has to choose the first id itself.
        return returnValue == DBNull.Value ? null : returnValue;
      }
      finally {
        // Closes the connection only if this call opened it, so a connection the caller left open
        // stays open.
        if (opened)
          Connection.Close();
      }
    }
  }

  public class SetTableAdapter : IdTableAdapter {
    protected override string TableName { get { return "sets"; } }
    protected override string[] Columns { get { return new[] { "id", "parentid", "name", "description", "attributes", "kind", "place", "picture" }; } }
    protected override DbType[] Types { get { return new[] { DbType.Int64, DbType.Int64, DbType.String, DbType.String, DbType.String, DbType.Int64, DbType.Int64, DbType.Binary }; } }
  }

  public class SetItemTableAdapter : IdTableAdapter {
    protected override string TableName { get { return "setitems"; } }
    protected override string[] Columns { get { return new[] { "id", "setid", "image_id" }; } }
    protected override DbType[] Types { get { return new[] { DbType.Int64, DbType.Int64, DbType.Int64 }; } }
  }

  /// <summary>
  /// Holds the three adapters of the data set.
  /// </summary>
  public class TableAdapterManager : Component {
    public ImageTableAdapter ImageTableAdapter { get; set; }
    public SetTableAdapter SetTableAdapter { get; set; }
    public SetItemTableAdapter SetItemTableAdapter { get; set; }

    /// <summary>
    /// Disposes only the adapters that were set, then the component itself.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (ImageTableAdapter != null) ImageTableAdapter.Dispose();
        if (SetTableAdapter != null) SetTableAdapter.Dispose();
        if (SetItemTableAdapter != null) SetItemTableAdapter.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
