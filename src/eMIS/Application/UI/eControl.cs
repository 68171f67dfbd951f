/*
 * Base for all page controls: it keeps a control's type, file paths and parameter XML, and turns
 * that XML into client script. LoadParameters must run first, because Name, GetProperty and every
 * generated script read the stored XML. InitScript declares a JavaScript variable named after the
 * control, and RenderHtml wraps RenderScript in a script tag. Each default output is empty when
 * the disabled property is true, and subclasses override these methods to change what is emitted.
 */
using System;
using eMIS.Utility;


namespace eMIS.Web.UI
{
    //页面控件
    public class eControl
    {
        private string name = null;
        private string cssPath = null;
        private string jsPath = null;
        private string type = null;
        private string xml;
        public eControl() { }
        #region 属性
        public string Type
        {
            set
            {
                type = value;
            }
            get
            {
                return type;
            }
        }
        public string Name
        {
            set
            {
                name = value;
            }
            get
            {
                // On first read, falls back to the name property of the XML and caches it. Loading
                // new parameters later does not change a name that has already been read.
                if (name == null)
                    name = XmlHelper.GetProperty(xml, "name");
                return name;
            }
        }
        public string JsPath
        {
            set
            {
                jsPath = value;
            }
            get
            {
                return jsPath;
            }
        }
        public string CssPath
        {
            set
            {
                cssPath = value;
            }
            get
            {
                return cssPath;
            }
        }
        public string Parameters
        {
            get
            {
                return xml;
            }
        }
        public string GetProperty(string name)
        {
            return XmlHelper.GetProperty(xml, name);
        }
        #endregion
        #region 控件初始化
        public virtual string InitScript()
        {
            string str = "";
            if (GetProperty("disabled") != "true")
            {
                // Example: type TextBox and name txt1 give "var txt1= new emis.TextBox(...)" with
                // the unwrapped JSON config. The cut assumes ToJSON's wrapper has a nine-character
                // prefix and one closing character.
                string json = XmlHelper.ToJSON(xml);
                json = json.Substring(9, json.Length - 10);//{OBJ:X} ->X
                str = "var " + Name + "= new emis." + type + "(" + json + ");\n";
            }
            return str;
        }
        #endregion
        #region 标准输出html代码
        public virtual string GetHtml()
        {
            return null;
        }
        #endregion
        #region 在页面中加入脚本
        public virtual string RenderHtml()
        {
            string str = "";
            if (GetProperty("disabled") != "true")
                str = "\n<script type='text/javascript'>\n" + RenderScript() + "\n</script>\n";
            return str;
        }
        //添加控件到指定的自定义ui区域
        public virtual string RenderHtml(string customUITo)
        {
            string str = "";
            if (GetProperty("disabled") != "true")
                str = "\n<script type='text/javascript'>\n" + RenderScript(customUITo) + "\n</script>\n";
            return str;
        }
        #endregion
        public virtual string RenderScript(string customUITo)
        {
            string str = "";
            if (GetProperty("disabled") != "true")//为了防止IE中多级子节点引起的内存泄漏才在RenderScript里调用addChild而不是在InitScript里
                str = Name + ".render();" + customUITo + ".addChild('" + Name + "');";
            return str;
        }
        public virtual string RenderScript()
        {
            string str = "";
            if (GetProperty("disabled") != "true")
                str = Name + ".render();";
            return str;
        }
        public void LoadParameters(string xml)
        {
            // Stores the raw XML string without parsing it. Subclasses that call LoadXml on it
            // throw for malformed XML only when their methods run.
            this.xml = xml;
        }

    }
}
