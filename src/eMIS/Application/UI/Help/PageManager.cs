/*
 * Turns a page definition stored as XML into a generated .html and .aspx page, reading and saving
 * every file through ConfigurationFile. Each obj node becomes an IControl created by reflection,
 * and three fixed helper controls are then added that share the same dictionary. The page HTML is
 * either the stored standard HTML or, in custom mode, that HTML with a custom .chtm table spliced
 * in. In the .aspx copy, each {#name#} tag is replaced with the rendered control of that name. The
 * objects dictionary and the uiMode and customUITo fields are set by MakeFile, so SearchTag and
 * the four-argument GetPageHtml only work during a MakeFile call.
 */
using System;
using System.Web;
using System.Xml;
using System.Reflection;
using System.Collections.Generic;

using eMIS.DAL;
using eMIS.Data;

namespace eMIS.Web.UI
{
	public class PageManager
	{
		private ConfigurationFile configurationFile;
		private string webPath = "../../";

		/// <summary>
		/// Keyed by control name. Add throws on a duplicate, so obj names must be unique and must
		/// differ from ObjectsInit, JsRegister and PopedomManager.
		/// </summary>
		private Dictionary<string,IControl> objects = new Dictionary<string,IControl>();

		private string customUITo = "";
		private string uiMode = "";

		public PageManager( eDbOperator dbOperator )
		{
			configurationFile = new ConfigurationFile( dbOperator );
		}

		public void MakeFile( string businessId, string pageName )
		{
			XmlDocument xml = new XmlDocument();
			xml.LoadXml(configurationFile.GetFileText(businessId,pageName+".xml"));
			// The root element must carry id, uiMode and customUITo attributes, because a missing
			// attribute makes the indexer return null and InnerText then throws.
			string pageId = xml.DocumentElement.Attributes["id"].InnerText;
			uiMode = xml.DocumentElement.Attributes["uiMode"].InnerText;
			customUITo = xml.DocumentElement.Attributes["customUITo"].InnerText;
			
			XmlNodeList nodes= xml.DocumentElement.SelectNodes("obj");
			IControl control = null;
			foreach( XmlNode node in nodes )
			{
				control = GetObject( node );
				objects.Add( control.Name, control );
			}

			// All three helpers receive the same dictionary instance, so each one sees every
			// control, including the others, and page tags can refer to them by these fixed names.
			control = new eObjectsInit();
			control.Name = "ObjectsInit";
			((eObjectsInit)control).Objects = objects;
			((eObjectsInit)control).BusinessId = businessId;
			objects.Add("ObjectsInit",control);

			control = new eJsRegister();
			control.Name = "JsRegister";
			((eJsRegister)control).Objects = objects;
			((eJsRegister)control).WebRootPath = webPath;
			objects.Add("JsRegister",control);

			control = new ePopedomManager();
			control.Name = "PopedomManager";
			((ePopedomManager)control).Objects = objects;
			((ePopedomManager)control).BusinessID = businessId;
			objects.Add("PopedomManager",control);			

			string customHtml;
			string strHtml;
			// With no customUITo, the custom HTML replaces the block between the UI markers;
			// otherwise it becomes the inner UI of the container with that name.
			if (uiMode == "自定义")
			{
				customHtml = GetCustomHtml(businessId,pageName+".chtm");
				if (customUITo == "")
					strHtml = GetPageHtml(businessId,pageName,customHtml);
				else 
					strHtml = GetPageHtml(businessId,pageName,customHtml,customUITo);
			}
			else
			{
				strHtml = configurationFile.GetFileText(businessId,pageName+".html.standard");
			}

			configurationFile.Save(businessId,pageName+".html",strHtml);

			string strAspx="";
			strAspx += "<%@ Page Language=\"C#\" %>";
			strAspx += "<%@ Import Namespace =\"eMIS.Web.UI\" %>";
			strAspx += "<%@ Import Namespace =\"eMIS.DAL\" %>";
			strAspx += "<%@ Import Namespace =\"eMIS.Popedom\" %>";
			strAspx += "<%";
			// EscapeLiteral stops quotes, backslashes or line breaks in these values from ending
			// the C# string literal inside the generated code block.
			strAspx += "string PageID=\"" + EscapeLiteral(pageId) + "\";";
			strAspx += "string customUITo=\"" + EscapeLiteral(customUITo) + "\";";
			strAspx += "string BusinessID=\"" + EscapeLiteral(businessId) + "\";";
			strAspx += "%>";

			strAspx += SearchTag(strHtml);

			configurationFile.Save(businessId,pageName+".aspx",strAspx);

			// Emptying the dictionary lets the same manager build another page.
			objects.Clear();
		}

		/// <summary>
		/// Backslashes are doubled first so the escapes added afterwards are not doubled again; for
		/// example, a"b becomes a\"b.
		/// </summary>
		private static string EscapeLiteral( string value )
		{
			if (value == null)
				return value;

			return value.Replace("\\","\\\\").Replace("\"","\\\"").Replace("\r","\\r").Replace("\n","\\n");
		}

		private string SearchTag( string line )
		{
			int posBegin = 0;
			int posEnd	 = 0;

			string strTag;

			string html="";

			while(true)
			{
				// Trace for "x{#A#}y": posBegin is 1 and posEnd is 6, so strTag is Substring(3,1),
				// which is "A", and the next pass appends "y". Every tag must name a key in
				// objects.
				posBegin = line.IndexOf("{#",posEnd);
				if( posBegin == -1 )
				{
					html += line.Substring(posEnd);
					break;
				}
				html += line.Substring(posEnd,posBegin-posEnd);
				posEnd = line.IndexOf("#}",posBegin)+2;
				strTag = line.Substring(posBegin+2,posEnd-posBegin-4);
				if (uiMode == "自定义" && customUITo != "")
					html += objects[strTag].RenderHtml(customUITo);
				else
					html += objects[strTag].RenderHtml();
			} 

			return html;
		}

		private string GetCustomHtml( string businessId,string fileName )
		{
			string line = configurationFile.GetFileText( businessId, fileName );
			
			string strHtml;

			// Replaces only the opening tag of the first table with a fixed-style tag and keeps
			// the text before and after it.
			int pos = line.IndexOf("<table");
			
			strHtml = line.Substring(0,pos);
			strHtml += "<table border='0' align='center' style='border-collapse:collapse;font-size:12px;' cellspacing='0' cellpadding='4' >";

			pos = line.IndexOf(">",pos);
			strHtml += line.Substring(pos+1);

			strHtml = strHtml.Replace("width:1;","width:1px;");

			return strHtml;
		}

		private string GetPageHtml( string businessId, string pageName, string customHtml, string objectName )
		{
			string line = configurationFile.GetFileText(businessId,pageName+".html.standard");
			
			string strPage="";

			// The named control must implement IContainer, since its custom UI is set and its
			// outer HTML is taken in place of the tag.
			int pos = line.IndexOf("{#"+objectName+"#}");
			if(pos != -1)
			{
				int pos1 = line.IndexOf("#}",pos)+2;
				strPage = line.Substring(0,pos-1);
				((IContainer)objects[objectName]).CustomUIHtml=customHtml;
				strPage += ((IContainer)objects[objectName]).OuterHtml();
				strPage += line.Substring(pos1);
			}
			else
			{
				strPage = line;
			}

			return strPage;
		}

		public string GetPageHtml( string businessId, string pageName, string customHtml )
		{
			string line = configurationFile.GetFileText(businessId,pageName+".html.standard");
			
			string strPage = "";

			int pos = line.IndexOf("<!--UIBegin-->");
			strPage = line.Substring(0,pos-1);

			// 12 is the length of "<!--UIEnd-->", so everything from the begin marker through the
			// end marker is replaced.
			pos = line.IndexOf("<!--UIEnd-->")+12;
			strPage += customHtml;
			strPage += line.Substring(pos);

			return strPage;
		}
		
		private IControl GetObject( XmlNode node )
		{
			string strObjName = node.Attributes["name"].InnerText;
			// The type attribute is given an e prefix, so type Calendar loads
			// eMIS.Web.UI.eCalendar from the eMIS.Web.UI assembly.
			string strObjType = "eMIS.Web.UI.e"+node.Attributes["type"].InnerText;
			IControl control = (IControl)Assembly.Load("eMIS.Web.UI").CreateInstance(strObjType);
			control.LoadParameters(node.OuterXml);
			control.Name = strObjName;

			return control;
		}
	}

	/// <summary>
	/// Only sets Type; everything else comes from eControl.
	/// </summary>
	public class eCalendar : eControl, IControl
	{  
		public eCalendar()
		{
			Type ="Calendar";
		}
	}

	/// <summary>
	///导航工具栏的封装。
	/// </summary>
	public class eToolbar : eControl, IControl
	{  
		public eToolbar()
		{
			Type ="Toolbar";
		}
	}

	/// <summary>
	/// 始终包含子对象的对象
	/// </summary>
	public interface IContainer
	{
		string OuterHtml();
		string CustomUIHtml{set;get;}
	}

	/// <summary>
	/// SearchTag calls RenderHtml(customUITo) in custom mode when a target is set, and RenderHtml()
	/// otherwise.
	/// </summary>
	public interface IControl
	{
		string Name{get;set;}
		string Type{get;}
		string Parameters{get;}
		string JsPath{get;}
		string CssPath{get;}

		string InitScript();
		string GetHtml();
		string RenderHtml();
		string RenderHtml(string customUITo);
		string GetProperty(string name);
		void LoadParameters(string xml);
	}
}
