/*
 * Emits script that creates a SWFUpload uploader, held in a global variable named Name followed by
 * u, once the window load event fires. It also creates an emis.FileUpload named Name from the
 * parameters. The uploader posts to cs/upload.ashx with the global businessId, which eObjectsInit
 * declares, and with this control's name. It relies on handlers such as fileQueueError and
 * uploadSuccess that are defined elsewhere in the page. JsPath makes eJsRegister load the
 * SWFUpload script.
 */
using System;
using System.Text;
using eMIS.Utility;


namespace eMIS.Web.UI
{
    public class eFileUpload : eControl, IControl
    {
        public eFileUpload()
        {
            Type = "FileUpload";
            JsPath = "/swfupload/swfupload.js";
            CssPath = "/swfupload/default.css";
        }

        public override string InitScript()
        {
            StringBuilder sbJs = new StringBuilder();
            sbJs.Append("var " + Name + "u;");
            sbJs.Append("function "+Name+"uInit() {");
            sbJs.Append(Name + "u = new SWFUpload({");
            sbJs.Append("upload_url: emis.path+'cs/upload.ashx?b='+businessId+'&n="+Name+"',");
            sbJs.Append("file_size_limit : '20 MB',file_types : '*.*',file_types_description : 'All Files',file_upload_limit :'0',");
            sbJs.Append("file_queue_error_handler : fileQueueError,file_dialog_complete_handler : fileDialogComplete,upload_progress_handler : uploadProgress,upload_error_handler : uploadError,upload_success_handler : uploadSuccess,upload_complete_handler : uploadComplete,");
            sbJs.Append("button_image_url : emis.path+'swfupload/XPButtonNoText_160x22.png',button_placeholder_id : 'spanButtonPlaceholder',button_width: 160,button_height: 22,button_text : '添加文件',button_text_style : '.button { font-family: Helvetica, Arial, sans-serif; font-size: 14pt; } .buttonSmall { font-size: 10pt; }',button_text_top_padding: 1,button_text_left_padding: 5,flash_url : emis.path+'swfupload/swfupload.swf',custom_settings : {upload_target : 'divFileProgressContainer'},debug: false");
            // Deferring to window load means the elements named by button_placeholder_id and
            // upload_target have been parsed before SWFUpload looks for them.
            sbJs.AppendLine("});} emis.attachEvent(window,'load',"+Name+"uInit);");
            sbJs.AppendLine("var " + Name + "= new emis."+Type + "(" + XmlHelper.ToJSON(Parameters) + ".obj);");
            return sbJs.ToString();
        }
    }
}
