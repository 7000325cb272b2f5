/*
 * Writes a user's video, audio or photo record to the database: each upload method passes a fixed
 * INSERT and the given object's fields to Insert.
 */
using System.Configuration;
using System.Data.Odbc;

public class AuditionBuilderProperty
{
    public string video_path, video_title, audio_path, audio_title, photo_path;
    public short user_id;

    public void UploadVideo(AuditionBuilderProperty AP)
    {
        // The INSERT names no columns, so the values must follow the table's column order.
        Insert("INSERT INTO videos VALUES (?, ?, ?)", AP.user_id, AP.video_title, AP.video_path);
    }
    public void UploadAudio(AuditionBuilderProperty AP)
    {
        Insert("INSERT INTO audios VALUES (?, ?, ?)", AP.user_id, AP.audio_title, AP.audio_path);
    }
    public void UploadPhotos(AuditionBuilderProperty AP)
    {
        Insert("INSERT INTO photos VALUES (?, ?)", AP.user_id, AP.photo_path);
    }
    void Insert(string sql, params object[] values)
    {
        using (OdbcConnection con = new OdbcConnection(ConfigurationManager.ConnectionStrings["auditionbuilder"].ConnectionString))
        {
            OdbcCommand cmd = new OdbcCommand(sql, con);
            foreach (object value in values)
            {
                // ODBC binds "?" markers by position, not by name, so the values are added in call
                // order.
                cmd.Parameters.AddWithValue("?", value);
            }
            con.Open();
            cmd.ExecuteNonQuery();
        }
    }
}
