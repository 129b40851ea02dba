using System;
using System.Web;
using System.Linq;
using System.IO;
using System.Configuration;

public class UploadFile : IHttpHandler
{
    /// <summary>
    /// Ckeditor image uploading
    /// </summary>
    public void ProcessRequest(HttpContext context)
    {
        try
        {
            HttpPostedFile file = context.Request.Files["upload"];

            string CKEditorFuncNum = context.Request["CKEditorFuncNum"];

            if (CKEditorFuncNum != null && !CKEditorFuncNum.All(char.IsDigit))
            {
                CKEditorFuncNum = "";
            }

            string ImagePath = context.Request.QueryString["ImagePath"];

            string stFileName = Path.GetFileName(file.FileName);

            file.SaveAs(context.Server.MapPath(ImagePath) + "\\" + stFileName);

            string filepath = ConfigurationManager.AppSettings["uploadedfiles"].ToString();

            string final_path = "";

            if (filepath != "")
            {
                final_path = filepath + stFileName;
            }
            else
            {
                final_path = ImagePath + "/" + stFileName;
            }

            context.Response.Write("<script>window.parent.CKEDITOR.tools.callFunction(" + CKEditorFuncNum + ", \"" + HttpUtility.JavaScriptStringEncode(final_path) + "\");</script>");
            context.Response.End();
        }
        catch (Exception)
        {

        }
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
