/*
 * Produces the page's include tags: a link to emis.css, a script tag for emis.js under
 * WebRootPath, then one script tag per distinct JsPath among the controls in Objects. Objects and
 * WebRootPath must be set before RenderHtml, and InitScript adds nothing to the init block.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace eMIS.Web.UI
{
    public class eJsRegister : eControl, IControl
    {
        private string webRootPath;
        private Dictionary<string, IControl> objects = null;
        /// <summary>
        /// Accumulates every emitted path as one concatenated string. It lives on the instance, so
        /// a second RenderHtml call skips the paths emitted by the first.
        /// </summary>
        private string existedPath ="";
        
        public eJsRegister()
        {
            Type = "JsRegister";
        }
        public Dictionary<string, IControl> Objects
        {
            set
            {
                objects = value;
            }
        }
        public string WebRootPath
        {
            set
            {
                webRootPath = value;
            }
            get
            {
                return webRootPath;
            }
        }
        public override string InitScript()
        {
            return "";
        }
        public override string RenderHtml()
        {
            StringBuilder sbHtml = new StringBuilder();
            StringBuilder sbCss = new StringBuilder();
            sbHtml.AppendLine("<script type='text/javascript' src='" + webRootPath + "Common/emisc/emis.js' ></script>");
            sbCss.AppendLine("<link href='" + webRootPath + "Common/emisc/emis.css' rel='Stylesheet' />");
            string path;
            foreach (KeyValuePair<string, IControl> kvp in objects)
            {
                if (objects[kvp.Key].JsPath != null)
                {
                    path=objects[kvp.Key].JsPath;
                    // A path is skipped when its text already occurs anywhere in existedPath. The
                    // three chart controls share one FusionCharts path, so that script is included
                    // once.
                    if (existedPath.IndexOf(path) == -1)
                    {
                        existedPath += path;
                        sbHtml.AppendLine("<script type='text/javascript' src='" + webRootPath + "/Common/emisc" + path + "' charset='utf-8'></script>");
                    }
                }
            }
            return sbCss.ToString()+ sbHtml.ToString() ;
        }
        public override string RenderHtml(string customUITo)
        {
            return RenderHtml();
        }
    }
}
