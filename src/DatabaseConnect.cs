using System;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Diagnostics;

namespace RazorAdministrationTool
{
  /// <summary>
  /// Each public method builds a fresh connection for its database, opens it, runs one statement
  /// and closes it. The connection field is replaced on every call, so one instance holds at most
  /// one live connection.
  /// </summary>
  class DatabaseConnect
  {


    //Instance variable
    private MySqlConnection connection;
    private string server;
    private string user;
    private string password;
    private string port;
    private string connectionString;
    private string sslMode;

    //Make the connection
    private void Connect(string database)
    {
      server = Globals.razorDatabase;
      user = "razorUser";
      password = "<db-password>";
      port = Globals.databasePort;
      sslMode = "Preferred";

      try
      {
        connectionString = String.Format("server={0};port={1};user id={2}; password={3}; database={4}; SslMode={5}", server, port, user, password, database, sslMode);
        connection = new MySqlConnection(connectionString);
      }
      catch (Exception ex)
      {
        EventLog RazorDatabase;
        RazorDatabase = new EventLog();
        RazorDatabase.Source = "RazorDatabases";
        RazorDatabase.WriteEntry("Cannot Connect to Database: " + ex.Message);
      }

    }
    /// <summary>
    /// Same settings as Connect but with no default database, so CREATE or DROP DATABASE can run
    /// even when that database does not exist.
    /// </summary>
    private void ConnectCreateDatabase()
    {

      server = Globals.razorDatabase;
      user = "razorUser";
      password = "<db-password>";
      port = Globals.databasePort;

      try
      {
        connectionString = String.Format("server={0};port={1};user id={2}; password={3}", server, port, user, password);
        connection = new MySqlConnection(connectionString);
      }
      catch (Exception ex)
      {
        EventLog RazorDatabase;
        RazorDatabase = new EventLog();
        RazorDatabase.Source = "RazorDatabases";
        RazorDatabase.WriteEntry("Cant Connect to Database: " + ex.Message);
      }

    }


    /// <summary>
    /// Returns false on any MySqlException. Error 0 ends the process unless
    /// TestForBaseUser.testingForBaseUser is nonzero, 1042 always ends it, 1045 shows a message,
    /// and other numbers return false without a message. Other exception types propagate to the
    /// caller.
    /// </summary>
    private bool OpenConnection()
    {
      try
      {
        connection.Open();
        return true;
      }
      catch (MySqlException ex)
      {
        //When handling errors, you can your application's response based 
        //on the error number.
        switch (ex.Number)
        {
          case 0:
            if (TestForBaseUser.testingForBaseUser == 0)
            {
              System.Windows.Forms.MessageBox.Show("Cannot connect to the Database server.\n Please contact your Database or Razor Administrator.\n\n   Terminating Application!", "Database Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
              Process thisProcess = Process.GetCurrentProcess();
              thisProcess.Kill();

            }
            break;
          case 1042: //Can not connect to Database Server (can't Resolve name)
            MessageBox.Show("Cannot resolve host name of the Database Server to an IP address.\nPlease contact your Database or Razor Administrator.\n\n   Terminating Application!",
                            "Database Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Kill ends the process at once, without running Form closing handlers or finally
            // blocks. Environment.Exit reports exit code 1.
            if (Application.MessageLoop)
            {
              // WinForms app
              Process thisProcess = Process.GetCurrentProcess();
              thisProcess.Kill();
            }
            else
            {
              // Console app
              Environment.Exit(1);
            }
            break;

          case 1045:  //Invalid username/password
            MessageBox.Show("Invalid username/password, please try again");
            break;

        }
        return false;
      }
    }

    private bool CloseConnection()
    {
      try
      {
        connection.Close();
        return true;
      }
      catch (MySqlException ex)
      {
        MessageBox.Show(ex.Message);
        return false;
      }
    }
    /// <summary>
    /// Returns 1 when a connection opens and 0 when it does not.
    /// </summary>
    public int TestConnection()
    {

      Connect("mysql");

      // Need to be able to connect to a database.  Mysql.DB exists in everyone's base install.
      if (this.OpenConnection() == true)
      {
        connection.Close();
        return 1;
      }
      return 0;
    }
    /// <summary>
    /// whereClause is appended after a single space exactly as given, so it must carry its own
    /// WHERE keyword. An empty clause deletes every row of the table.
    /// </summary>
    public void Delete(string theDatabase, string thisTable, string whereClause)
    {

      Connect(theDatabase);


      if (this.OpenConnection() == true)
      {
        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = "DELETE FROM " + theDatabase + "." + thisTable + " " + whereClause;

        cmd.ExecuteNonQuery();

        //close connection
        connection.Close();
      }

    }

    /// <summary>
    /// Insert, Replace, Update and Create are identical: each runs theSql as a non-query against
    /// theDatabase. The method name only states intent.
    /// </summary>
    public void Insert(string theDatabase, string theSql)
    {

      Connect(theDatabase);


      if (this.OpenConnection() == true)
      {

        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = theSql;

        cmd.ExecuteNonQuery();

        //close connection
        connection.Close();
      }

    }
    public void Replace(string theDatabase, string theSql)
    {

      Connect(theDatabase);


      if (this.OpenConnection() == true)
      {

        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = theSql;

        cmd.ExecuteNonQuery();

        //close connection
        connection.Close();
      }

    }
    public void Update(string theDatabase, string theSql)
    {

      Connect(theDatabase);


      if (this.OpenConnection() == true)
      {

        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = theSql;

        cmd.ExecuteNonQuery();

        //close connection
        connection.Close();
      }

    }
    public void Create(string theDatabase, string theSql)
    {

      Connect(theDatabase);


      if (this.OpenConnection() == true)
      {

        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = theSql;

        cmd.ExecuteNonQuery();

        //close connection
        connection.Close();
      }

    }
    /// <summary>
    /// Returns the first column of the first row, or null when the connection does not open or no
    /// row comes back. An SQL NULL comes back as DBNull.Value.
    /// </summary>
    public object Execute(string theDatabase, string theSql, params MySqlParameter[] theParameters)
    {

      Connect(theDatabase);

      object result = null;
      if (this.OpenConnection() == true)
      {

        //create command with the query, its values passed as parameters
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = theSql;
        // Parameter names used in theSql, such as @id, must match the names in theParameters.
        cmd.Parameters.AddRange(theParameters);

        result = cmd.ExecuteScalar();

        //close connection
        connection.Close();
      }
      return result;

    }
    public void CreateDatabase(string theSql)
    {

      ConnectCreateDatabase();


      if (this.OpenConnection() == true)
      {

        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = theSql;

        cmd.ExecuteNonQuery();

        //close connection
        connection.Close();
      }

    }
    public void DropDatabase(string theSql)
    {

      ConnectCreateDatabase();


      if (this.OpenConnection() == true)
      {

        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = theSql;

        cmd.ExecuteNonQuery();

        //close connection
        connection.Close();
      }
    }
    /// <summary>
    /// The result holds names at indexes 0 to n-1 followed by nulls, so callers stop at the first
    /// null. If the connection fails, all 4096 slots are null. thisDatabase only sets the default
    /// schema; SHOW DATABASES lists every schema visible to the user.
    /// </summary>
    public string[] ShowDatabases(string thisDatabase)
    {

      string[] thisDatabaseSelect = new string[4096];
      Connect(thisDatabase);

      if (this.OpenConnection() == true)
      {
        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = "SHOW DATABASES;";

        //Create a data reader and Execute the command
        int x = 0;
        using (MySqlDataReader dataReader = cmd.ExecuteReader())
        {
          while (dataReader.Read())
          {
            // Growing one slot early keeps a trailing null after the last name. With 4096 slots,
            // reaching x = 4095 doubles the array to 8192 before the write.
            if (x + 1 == thisDatabaseSelect.Length)
              Array.Resize(ref thisDatabaseSelect, thisDatabaseSelect.Length * 2);
            thisDatabaseSelect[x] = Convert.ToString(dataReader.GetValue(0));
            x++;
          }

          dataReader.Close();
        }
        connection.Close();
      }
      return thisDatabaseSelect;
    }
    public string[] ShowTables(string thisDatabase)
    {

      string[] thisDatabaseSelect = new string[4096];
      Connect(thisDatabase);

      if (this.OpenConnection() == true)
      {
        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        cmd.CommandText = "SHOW TABLES;";

        //Create a data reader and Execute the command
        int x = 0;
        using (MySqlDataReader dataReader = cmd.ExecuteReader())
        {
          while (dataReader.Read())
          {
            if (x + 1 == thisDatabaseSelect.Length)
              Array.Resize(ref thisDatabaseSelect, thisDatabaseSelect.Length * 2);
            thisDatabaseSelect[x] = Convert.ToString(dataReader.GetValue(0));
            x++;
          }

          dataReader.Close();
        }
        connection.Close();
      }

      return thisDatabaseSelect;

    }
    /// <summary>
    /// With named columns, each row fills one slot per comma-separated name. With null or "*", each
    /// row fills one slot with all its values joined by commas. For example, "Name,Role" over two
    /// rows gives name1, role1, name2, role2, then nulls. A failed open returns { null }, so [0] is
    /// null in both cases.
    /// </summary>
    public string[] Select(string thisDatabase, string thisTable, string thisColumn, string whereClause)
    {

      Connect(thisDatabase);

      if (this.OpenConnection() == true)
      {

        string[] results = new string[4096];
        //create command and assign the query and connection from the constructor
        MySqlCommand cmd = connection.CreateCommand();
        if (whereClause == null)
        {
          if (thisColumn != null)
          {
            cmd.CommandText = "SELECT " + thisColumn + " FROM " + thisDatabase + "." + thisTable + ";";
          }
          else
          {
            cmd.CommandText = "SELECT * FROM " + thisDatabase + "." + thisTable + ";";
          }
        }
        else
        {
          cmd.CommandText = "SELECT " + (thisColumn ?? "*") + " FROM " + thisDatabase + "." + thisTable + " " + whereClause;
        }

        try
        {
          //Create a data reader and Execute the command
          if (thisColumn == "*")
          {
            thisColumn = null;
          }
          using (MySqlDataReader dataReader = cmd.ExecuteReader())
          {
            int x = 0;
            while (dataReader.Read())
            {
              // Room for this row's values, with a null after them as callers expect.
              if (x + dataReader.FieldCount >= results.Length)
                Array.Resize(ref results, results.Length * 2);

              if (thisColumn != null)
              {
                int i = 0;

                // The names only count slots. Values are read by position, which matches the
                // SELECT list built from the same string.
                foreach (string column in thisColumn.Split(','))
                {
                  results[x] = Convert.ToString(dataReader.GetValue(i++));
                  x++;
                }
              }
              else
              {
                for (int i = dataReader.FieldCount, r = 0; r < i; r++)
                {
                  if (r == 0)
                  {
                    results[x] = Convert.ToString(dataReader.GetValue(r));
                  }
                  else
                  {
                    results[x] = results[x] + "," + Convert.ToString(dataReader.GetValue(r));
                  }
                }
                x++;
              }
            }

            dataReader.Close();
          }

        }
        catch (Exception e)
        {
          EventLog RazorUniverses;
          RazorUniverses = new EventLog();
          RazorUniverses.Source = "RazorUniverses";
          RazorUniverses.WriteEntry("Cannot read the database: " + e.Message);
        }
        connection.Close();

        return results;
      }
      else
      {
        return new string[] { null };
      }
    }
  }
}
