using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace livewall.WallpapersDatasetTableAdapters {

  [ToolboxItem(true)]
  [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
  [Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
  [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
  [DesignerCategory("code")]
  [DataObject(true)]
  public class ImageTableAdapter : Component {

    private SQLiteDataAdapter _adapter;
    private SQLiteConnection _connection;
    private SQLiteTransaction _transaction;
    private SQLiteCommand[] _commandCollection;
    private bool _clearBeforeFill;

    [System.Diagnostics.DebuggerNonUserCode]
    public ImageTableAdapter() {
      ClearBeforeFill = true;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    protected internal SQLiteDataAdapter Adapter {
      get {
        if (_adapter == null)
          InitAdapter();
        return _adapter;
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    internal SQLiteConnection Connection {
      get {
        if (_connection == null)
          InitConnection();
        return _connection;
      }
      set {
        _connection = value;
        if (Adapter.InsertCommand != null)
          Adapter.InsertCommand.Connection = value;
        if (Adapter.DeleteCommand != null)
          Adapter.DeleteCommand.Connection = value;
        if (Adapter.UpdateCommand != null)
          Adapter.UpdateCommand.Connection = value;
        for (int i = 0; i < CommandCollection.Length; i++) {
          if (CommandCollection[i] != null)
            CommandCollection[i].Connection = value;
        }
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    internal SQLiteTransaction Transaction {
      get {
        return _transaction;
      }
      set {
        _transaction = value;
        for (int i = 0; i < CommandCollection.Length; i++)
          CommandCollection[i].Transaction = _transaction;
        if (Adapter != null && Adapter.DeleteCommand != null)
          Adapter.DeleteCommand.Transaction = _transaction;
        if (Adapter != null && Adapter.InsertCommand != null)
          Adapter.InsertCommand.Transaction = _transaction;
        if (Adapter != null && Adapter.UpdateCommand != null)
          Adapter.UpdateCommand.Transaction = _transaction;
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    protected SQLiteCommand[] CommandCollection {
      get {
        if (_commandCollection == null)
          InitCommandCollection();
        return _commandCollection;
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool ClearBeforeFill {
      get { return _clearBeforeFill; }
      set { _clearBeforeFill = value; }
    }

    private static SQLiteParameter MakeParameter(string name, DbType type, string sourceColumn) {
      var param = new SQLiteParameter();
      param.ParameterName = name;
      param.DbType = type;
      param.SourceColumn = sourceColumn;
      return param;
    }

    private static SQLiteParameter MakeParameter(string name, DbType type, int size, string sourceColumn) {
      var param = MakeParameter(name, type, sourceColumn);
      param.Size = size;
      return param;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    private void InitAdapter() {
      _adapter = new SQLiteDataAdapter();

      var tableMapping = new DataTableMapping();
      tableMapping.SourceTable = "Table";
      tableMapping.DataSetTable = "Image";
      foreach (var column in new[] { "id", "path", "info", "deleted", "width", "height", "rating", "thumb" })
        tableMapping.ColumnMappings.Add(column, column);
      _adapter.TableMappings.Add(tableMapping);

      _adapter.DeleteCommand = new SQLiteCommand();
      _adapter.DeleteCommand.Connection = Connection;
      _adapter.DeleteCommand.CommandText = "DELETE FROM [images] WHERE [id] = @Original_id";
      _adapter.DeleteCommand.CommandType = CommandType.Text;
      var deleteId = MakeParameter("@Original_id", DbType.Int64, "id");
      deleteId.SourceVersion = DataRowVersion.Original;
      _adapter.DeleteCommand.Parameters.Add(deleteId);

      _adapter.InsertCommand = new SQLiteCommand();
      _adapter.InsertCommand.Connection = Connection;
      _adapter.InsertCommand.CommandText = "INSERT INTO [images] ([path], [info], [deleted], [width], [height], [rating], [thumb]) VALUES (@path, @info, @deleted, @width, @height, @rating, @thumb)";
      _adapter.InsertCommand.CommandType = CommandType.Text;
      _adapter.InsertCommand.Parameters.Add(MakeParameter("@path", DbType.String, "path"));
      _adapter.InsertCommand.Parameters.Add(MakeParameter("@info", DbType.String, "info"));
      _adapter.InsertCommand.Parameters.Add(MakeParameter("@deleted", DbType.Boolean, "deleted"));
      _adapter.InsertCommand.Parameters.Add(MakeParameter("@width", DbType.Int64, "width"));
      _adapter.InsertCommand.Parameters.Add(MakeParameter("@height", DbType.Int64, "height"));
      _adapter.InsertCommand.Parameters.Add(MakeParameter("@rating", DbType.Int64, "rating"));
      _adapter.InsertCommand.Parameters.Add(MakeParameter("@thumb", DbType.Binary, "thumb"));

      _adapter.UpdateCommand = new SQLiteCommand();
      _adapter.UpdateCommand.Connection = Connection;
      _adapter.UpdateCommand.CommandText = "UPDATE    images\r\nSET              path = @path, info = @info, deleted = @deleted, width = @width, height = @height, rating = @rating, thumb = @thumb\r\nWHERE     (id = @Original_id)";
      _adapter.UpdateCommand.CommandType = CommandType.Text;
      _adapter.UpdateCommand.Parameters.Add(MakeParameter("@path", DbType.String, 1024, "path"));
      _adapter.UpdateCommand.Parameters.Add(MakeParameter("@info", DbType.String, 1024, "info"));
      _adapter.UpdateCommand.Parameters.Add(MakeParameter("@deleted", DbType.Boolean, 1, "deleted"));
      _adapter.UpdateCommand.Parameters.Add(MakeParameter("@width", DbType.Int64, 8, "width"));
      _adapter.UpdateCommand.Parameters.Add(MakeParameter("@height", DbType.Int64, 8, "height"));
      _adapter.UpdateCommand.Parameters.Add(MakeParameter("@rating", DbType.Int64, 8, "rating"));
      _adapter.UpdateCommand.Parameters.Add(MakeParameter("@thumb", DbType.Binary, int.MaxValue, "thumb"));
      var updateId = MakeParameter("@Original_id", DbType.Int64, 8, "id");
      updateId.SourceVersion = DataRowVersion.Original;
      _adapter.UpdateCommand.Parameters.Add(updateId);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    private void InitConnection() {
      _connection = new SQLiteConnection();
      _connection.ConnectionString = livewall.Properties.Settings.Default.wallpapersConnectionString;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    private void InitCommandCollection() {
      _commandCollection = new SQLiteCommand[3];

      _commandCollection[0] = new SQLiteCommand();
      _commandCollection[0].Connection = Connection;
      _commandCollection[0].CommandText = "select * from images\r\norder by id";
      _commandCollection[0].CommandType = CommandType.Text;

      _commandCollection[1] = new SQLiteCommand();
      _commandCollection[1].Connection = Connection;
      _commandCollection[1].CommandText = "select * from images\r\nwhere width>=@param1";
      _commandCollection[1].CommandType = CommandType.Text;
      _commandCollection[1].Parameters.Add(MakeParameter("@param1", DbType.Int64, 8, "width"));

      _commandCollection[2] = new SQLiteCommand();
      _commandCollection[2].Connection = Connection;
      _commandCollection[2].CommandText = "select max(id)+1 from images";
      _commandCollection[2].CommandType = CommandType.Text;
    }

    [DataObjectMethod(DataObjectMethodType.Fill, true)]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    [System.Diagnostics.DebuggerNonUserCode]
    public virtual int Fill(WallpapersDataset.ImageDataTable dataTable) {
      Adapter.SelectCommand = CommandCollection[0];
      if (ClearBeforeFill)
        dataTable.Clear();
      return Adapter.Fill(dataTable);
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    public virtual WallpapersDataset.ImageDataTable GetData() {
      Adapter.SelectCommand = CommandCollection[0];
      var dataTable = new WallpapersDataset.ImageDataTable();
      Adapter.Fill(dataTable);
      return dataTable;
    }

    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    [System.Diagnostics.DebuggerNonUserCode]
    [DataObjectMethod(DataObjectMethodType.Select, false)]
    public virtual WallpapersDataset.ImageDataTable GetWide(long? param1) {
      Adapter.SelectCommand = CommandCollection[1];
      Adapter.SelectCommand.Parameters[0].Value = param1.HasValue ? (object)param1.Value : DBNull.Value;
      var dataTable = new WallpapersDataset.ImageDataTable();
      Adapter.Fill(dataTable);
      return dataTable;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    public virtual int Update(WallpapersDataset.ImageDataTable dataTable) {
      return Adapter.Update(dataTable);
    }

    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    [System.Diagnostics.DebuggerNonUserCode]
    public virtual int Update(WallpapersDataset dataSet) {
      return Adapter.Update(dataSet, "Image");
    }

    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    [System.Diagnostics.DebuggerNonUserCode]
    public virtual int Update(DataRow dataRow) {
      return Adapter.Update(new DataRow[] { dataRow });
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    public virtual int Update(DataRow[] dataRows) {
      return Adapter.Update(dataRows);
    }

    private static int ExecuteNonQuery(SQLiteCommand command) {
      var previousConnectionState = command.Connection.State;
      if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
        command.Connection.Open();
      try {
        return command.ExecuteNonQuery();
      }
      finally {
        if (previousConnectionState == ConnectionState.Closed)
          command.Connection.Close();
      }
    }

    private static void SetNullable(SQLiteCommand command, int index, object value) {
      command.Parameters[index].Value = value ?? DBNull.Value;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [DataObjectMethod(DataObjectMethodType.Delete, true)]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    public virtual int Delete(long Original_id) {
      Adapter.DeleteCommand.Parameters[0].Value = Original_id;
      return ExecuteNonQuery(Adapter.DeleteCommand);
    }

    [DataObjectMethod(DataObjectMethodType.Insert, true)]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    public virtual int Insert(string path, string info, bool deleted, long? width, long? height, long? rating, byte[] thumb) {
      if (path == null)
        throw new ArgumentNullException("path");
      var command = Adapter.InsertCommand;
      command.Parameters[0].Value = path;
      SetNullable(command, 1, info);
      command.Parameters[2].Value = deleted;
      SetNullable(command, 3, width);
      SetNullable(command, 4, height);
      SetNullable(command, 5, rating);
      SetNullable(command, 6, thumb);
      return ExecuteNonQuery(command);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    [DataObjectMethod(DataObjectMethodType.Update, true)]
    public virtual int Update(string path, string info, bool deleted, long? width, long? height, long? rating, byte[] thumb, long Original_id) {
      if (path == null)
        throw new ArgumentNullException("path");
      var command = Adapter.UpdateCommand;
      command.Parameters[0].Value = path;
      SetNullable(command, 1, info);
      command.Parameters[2].Value = deleted;
      SetNullable(command, 3, width);
      SetNullable(command, 4, height);
      SetNullable(command, 5, rating);
      SetNullable(command, 6, thumb);
      command.Parameters[7].Value = Original_id;
      return ExecuteNonQuery(command);
    }

    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    [System.Diagnostics.DebuggerNonUserCode]
    public virtual object NextID() {
      var command = CommandCollection[2];
      var previousConnectionState = command.Connection.State;
      if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
        command.Connection.Open();
      object returnValue;
      try {
        returnValue = command.ExecuteScalar();
      }
      finally {
        if (previousConnectionState == ConnectionState.Closed)
          command.Connection.Close();
      }
      if (returnValue == null || returnValue.GetType() == typeof(DBNull))
        return null;
      return returnValue;
    }
  }
}
