/*
 * Keeps saved database environments in one shared dataset, loaded from the user's config file on
 * first use and written back by Save. Entries are looked up by name, turned into SQL Server
 * connection strings, or listed by name.
 */
using System.Collections.Generic;
namespace DbTools.Common {
  internal static class Environments {
  
    private static MainDataSet _ds;
    
    static Environments() {
      _ds = new MainDataSet();
      string fn = LibSolteria.Windows.Helper.UserConfigFile();
      // With no file yet, the dataset starts empty.
      if (System.IO.File.Exists(fn))
        _ds.ReadXml(fn);
    }
    
    public static MainDataSet DataSource {
      get { return _ds; }
    }
    
    public static bool Save() {
      try {
        string fn = LibSolteria.Windows.Helper.UserConfigFile();
        string p = System.IO.Path.GetDirectoryName(fn);
        // The config folder may not exist on first save, and WriteXml would fail without it.
        if (!System.IO.Directory.Exists(p))
          System.IO.Directory.CreateDirectory(p);
        _ds.WriteXml(fn);
        return true;
      } catch (System.Exception ex) {
        // The user is told, and false keeps the caller's changes marked unsaved.
        LibSolteria.Windows.ExceptionHandler.Handle(ex);
        return false;
      }
    }
    
    public static MainDataSet.EnvironmentRow GetEnvironment(string name) {
      MainDataSet.EnvironmentRow env = null;
      MainDataSet.EnvironmentDataTable rows = _ds.Environment;
      MainDataSet.EnvironmentRow[] fRows = rows.Select(
        "Name = '" + name.Replace("'", "''") + "' and Active=1")
        as MainDataSet.EnvironmentRow[];
      // An upper bound of 0 means exactly one match; no match or duplicates return null.
      if (fRows.GetUpperBound(0) == 0)
        env = fRows[0];

      return env;
    }
    
    public static string GetConn(this MainDataSet.EnvironmentRow env) {
      string cs = "";
      
      try {
        var builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
        builder.DataSource = env.Server;
        builder.InitialCatalog = env.Database;
        // Trusted entries use the current Windows account instead of the stored username and
        // password.
        if (env.Trusted) {
          builder.IntegratedSecurity = true;
        } else {
          builder.UserID = env.Username;
          builder.Password = env.Password;
        }
        cs = builder.ConnectionString;
        return cs;
      } catch (System.Exception ex) {
        LibSolteria.Windows.ExceptionHandler.Handle(ex);
      }
      return cs;
    }
    
    public static List<string> GetNameList() {
      List<string> list = new List<string>();
      // Inactive entries are listed too, unlike in GetEnvironment.
      foreach (MainDataSet.EnvironmentRow row in _ds.Environment)
        list.Add(row.Name);
      return list;
    }
        
  }
}
