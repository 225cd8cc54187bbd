/*
 * Stores level progress and mission state in a SQLite file and changes it with single UPDATE
 * statements. ConnectDB picks a writable file for the platform, extracts the packaged copy when
 * that file is missing, prefers a path saved in PlayerPrefs under "PATH_DATABASE" when that file
 * exists, and opens the shared connection. Each update method calls ConnectDB, runs its SQL on the
 * shared _cmd and closes the connection, so calls must not overlap: each one replaces the static
 * _conn and _cmd that another may be using.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using UnityEngine;

public class Database : MonoBehaviour
{
    public static SqliteConnection _conn;

    public static SqliteCommand _cmd;

    public static SqliteDataReader _reader;

    public static string path = string.Empty;

    void Start()
    {        
    }

    public static void ConnectDB()
    {
        try
        {
            // The previous call's command and connection are released here, also when that call
            // threw before it closed them.
            if (_cmd != null) _cmd.Dispose();
            if (_conn != null) _conn.Close();
            // On Android the application data path lies inside the package and is not a writable
            // file, so the copy goes under persistentDataPath there.
            if (Application.platform != RuntimePlatform.Android)
            {
                path = Application.dataPath + "/" + GameConstan.dataName;                    
            }
            else
            {                
                path = Application.persistentDataPath + "/" + GameConstan.dataName;
            }
            // The packaged database is read through a jar:file URL into the package's assets
            // folder and written out once; later runs find the file and skip this step.
            if (!File.Exists(path))
            {
                WWW load = new WWW("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);
                // The loop spins until the read finishes, so the file exists before the connection
                // below is opened.
                while (!load.isDone) { }
                File.WriteAllBytes(path, load.bytes);
            }
            // The saved override is used only while its file exists; otherwise the platform path
            // is opened.
            if (PlayerPrefs.HasKey("PATH_DATABASE") && File.Exists(PlayerPrefs.GetString("PATH_DATABASE")))
                _conn = new SqliteConnection("URI=file:" + PlayerPrefs.GetString("PATH_DATABASE"));
            else
                _conn = new SqliteConnection("URI=file:" + path);
            _conn.Open();
        }
        catch (Exception exp)
        {
            // The error is logged and passed on, so the caller stops before it uses the connection.
            Debug.Log(exp.ToString());
            throw;
        }
    }

    public static void update_Star(int level, int star)
    {
        print("database upste star");
        ConnectDB();
        // Level 5 and star 3 give "UPDATE GamePlay SET STAR=3 WHERE LEVELS=5"; a level with no row
        // changes nothing.
        string sql = "UPDATE GamePlay SET STAR=" + star + " WHERE LEVELS=" + level;
        _cmd = _conn.CreateCommand();
        _cmd.CommandText = sql;
        _cmd.ExecuteNonQuery();
        _conn.Close();
    }

    public static void update_Star_unlockl(int level, int star)
    {
        print("database upste star and unlock");
        ConnectDB();
        // Level 5 with star 2 sets row 5 to two stars and unlocks row 6. Each statement commits on
        // its own, so if the second throws, the first stays applied.
        int unlock = level + 1;
        string sql1 = "UPDATE GamePlay SET STAR=" + star + " WHERE LEVELS=" + level;
        string sql2 = "UPDATE GamePlay SET UNLOCK=1 WHERE LEVELS=" + unlock;
        _cmd = _conn.CreateCommand();
        _cmd.CommandText = sql1;
        _cmd.ExecuteNonQuery();
        _cmd.CommandText = sql2;
        _cmd.ExecuteNonQuery();
        _conn.Close();
    }

    public static void update_unlockl(int level)
    {
        print("database upste unlock");
        ConnectDB();
        string sql = "UPDATE GamePlay SET UNLOCK=1 WHERE LEVELS=" + level;
        _cmd = _conn.CreateCommand();
        _cmd.CommandText = sql;
        _cmd.ExecuteNonQuery();
        _conn.Close();
    }

    public static void ResetDatabase()
    {
        ConnectDB();
        // Rows 1 through 60 get zero stars and are locked, except row 1, which stays unlocked so
        // play can start again; rows past 60 are left as they are.
        for (int i = 1; i <= 60; i++)
        {
            string sql = "UPDATE GamePlay SET STAR=0 ,UNLOCK=0 WHERE LEVELS=" + i;
            if (i == 1)
                sql = "UPDATE GamePlay SET STAR=0,UNLOCK=1 WHERE LEVELS=" + i;
            _cmd = _conn.CreateCommand();
            _cmd.CommandText = sql;
            _cmd.ExecuteNonQuery();
            _cmd.Dispose();
        }
        _conn.Close();
    }

    public static void update_isFinishMission(string name)
    {
        print("database upste isfinish mission");
        ConnectDB();
        // CONTENT must equal the name exactly; the name is bound as a parameter, not pasted into
        // the SQL.
        string sql = "UPDATE MISSION SET IS_FINISH=1 WHERE CONTENT=@name";
        Debug.Log("what's Name Missios :" + sql + ":");
        _cmd = _conn.CreateCommand();
        _cmd.CommandText = sql;
        _cmd.Parameters.Add(new SqliteParameter("@name", name));
        _cmd.ExecuteNonQuery();
        _conn.Close();
    }

    public static void update_isDoneMission(string name)
    {
        print("database upste isfinish mission");
        ConnectDB();
        string sql = "UPDATE MISSION SET IS_DONE=1 WHERE CONTENT=@name";
        Debug.Log("what's Name Missios :" + sql + ":");
        _cmd = _conn.CreateCommand();
        _cmd.CommandText = sql;
        _cmd.Parameters.Add(new SqliteParameter("@name", name));
        _cmd.ExecuteNonQuery();
        _conn.Close();
    }

    public static void update_missionCurResult(long num, string content)
    {
        print("database upste Vever mission");
        ConnectDB();
        long total = 0;
        // The stored value is the category's base in GameConstan plus num: for "COINS" with a base
        // of 100 and num 20, CUR_RESULT becomes 120. A content string outside the seven cases
        // leaves total at 0.
        switch (content)
        {
            case "SERVE":
                total = GameConstan._numberResultUpdate1 + num;
                break;
            case "DRINK":
                total = GameConstan._numberResultUpdate2 + num;
                break;
            case "SANDWICH":
                total = GameConstan._numberResultUpdate3 + num;
                break;
            case "COINS":
                total = GameConstan._numberResultUpdate4 + num;
                break;
            case "TIPS":
                total = GameConstan._numberResultUpdate5 + num;
                break;
            case "LOSE":
                total = GameConstan._numberResultUpdate6 + num;
                break;
            case "THROW":
                total = GameConstan._numberResultUpdate7 + num;
                break;
        }
        // The LIKE pattern matches every mission whose CONTENT contains the category word, so one
        // call can update several rows.
        string sql = " UPDATE MISSION SET CUR_RESULT = " + total + " WHERE CONTENT LIKE '%' || @content || '%'";
        Debug.Log("what's Name Missios :" + sql + ":");
        _cmd = _conn.CreateCommand();
        _cmd.CommandText = sql;
        _cmd.Parameters.Add(new SqliteParameter("@content", content));
        _cmd.ExecuteNonQuery();
        _conn.Close();
    }
}
