<%@ WebHandler Language="C#" Class="UploadFile" %>
