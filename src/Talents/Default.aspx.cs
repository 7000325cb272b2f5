/*
 * Lets a signed-in user upload a video, audio file or photo from three separate upload controls,
 * each with its own button and status label. Each click handler checks the chosen file's extension
 * against its own list, saves the file into a sibling folder under a name prefixed with a new
 * GUID, and then fills the shared AuditionBuilderProperty object and passes it to that object's
 * own upload method. Visitors with no "userid" in session are redirected on first load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class Talents_Default : System.Web.UI.Page
{
    /// <summary>
    /// Web Forms creates a new page instance per request, so this object only carries the values
    /// one handler sets before passing it to itself.
    /// </summary>
    AuditionBuilderProperty AP = new AuditionBuilderProperty();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The session check runs only on the first GET, not on button postbacks.
        if (!Page.IsPostBack)
        {
            if (Session["userid"] == null)
            {
                Response.Redirect("~/Visitor/auditionbuilder.aspx");
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Entries have no dot; the loop below prepends one before comparing.
        String[] filelist = { "m4v", "mp4", "mov","avi","wmv" };

        // Lowercasing lets "Clip.MP4" match "mp4"; a missing extension gives an empty string,
        // which never matches.
        string fileExtension = System.IO.Path.GetExtension(FileUpload1.FileName).ToLowerInvariant();
        int count = 0;
        bool check = false;
        // Stops at the first match, leaving check true; finishing the list leaves it false.
        while (count < filelist.Length)
        {
            if (fileExtension == "." + filelist[count])
            {

                check = true;
                break;
            }
            count++;
        }
        if (check != true)
        {
            Label1.ForeColor = System.Drawing.Color.Red;
            Label1.Text = "Invalid File Type";
        }
        else
        {
            // A GUID such as "3f2a…" followed by "clip.mp4" keeps two uploads with the same name
            // from overwriting each other.
            string fullName = System.Guid.NewGuid().ToString() + System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
            FileUpload1.SaveAs(Server.MapPath("../Video/" + fullName));
            // The relative path is stored, not the mapped disk path.
            AP.video_path = "../Video/" + fullName;
            AP.video_title = TextBox1.Text;
            // Convert.ToInt16 throws if the session value is not numeric or exceeds 32767.
            AP.user_id = Convert.ToInt16(Session["userid"].ToString());
            AP.UploadVideo(AP);
            Label1.ForeColor = System.Drawing.Color.Blue;
            Label1.Text = "Video Uploaded Successfullty";
        }



    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Same check-then-save flow as the video handler, using the Audio folder and the second
        // control set.
        String[] filelist = { "mp3", "aac", "wav"};

        string fileExtension = System.IO.Path.GetExtension(FileUpload2.FileName).ToLowerInvariant();
        int count = 0;
        bool check = false;
        while (count < filelist.Length)
        {
            if (fileExtension == "." + filelist[count])
            {

                check = true;
                break;
            }
            count++;
        }
        if (check != true)
        {
            Label2.ForeColor = System.Drawing.Color.Red;
            Label2.Text = "Invalid File Type";
        }
        else
        {
            string fullName = System.Guid.NewGuid().ToString() + System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
            FileUpload2.SaveAs(Server.MapPath("../Audio/" + fullName));
            AP.audio_path = "../Audio/" + fullName;
            AP.audio_title = TextBox2.Text;
            AP.user_id = Convert.ToInt16(Session["userid"].ToString());
            AP.UploadAudio(AP);
            Label2.ForeColor = System.Drawing.Color.Blue;
            Label2.Text = "Audio Uploaded Successfullty";
        }



    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // Photos take no title, unlike video and audio.
        String[] filelist = { "jpg", "gif", "jpeg", "png" };

        string fileExtension = System.IO.Path.GetExtension(FileUpload3.FileName).ToLowerInvariant();
        int count = 0;
        bool check = false;
        while (count < filelist.Length)
        {
            if (fileExtension == "." + filelist[count])
            {

                check = true;
                break;
            }
            count++;
        }
        if (check != true)
        {
            Label3.ForeColor = System.Drawing.Color.Red;
            Label3.Text = "Invalid File Type";
        }
        else
        {
            string fullName = System.Guid.NewGuid().ToString() +   System.IO.Path.GetFileName(FileUpload3.PostedFile.FileName);
            FileUpload3.SaveAs(Server.MapPath("../Photos/" + fullName));
            AP.photo_path = "../Photos/" + fullName;
            AP.user_id = Convert.ToInt16(Session["userid"].ToString());
            AP.UploadPhotos(AP);
            Label3.ForeColor = System.Drawing.Color.Blue;
            Label3.Text = "Photo Uploaded Successfullty";
        }



    }
}
