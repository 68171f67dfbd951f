using Xunit;

namespace eMIS.Web.UI.Tests
{
    public class PageManagerTests
    {
        private const string StandardTable = "<table border='0' align='center' style='border-collapse:collapse;font-size:12px;' cellspacing='0' cellpadding='4' >";

        [Fact]
        public void StandardPage()
        {
            using (TestBusiness business = new TestBusiness())
            {
                string template = "{#JsRegister#}|{#ObjectsInit#}|{#pie1#}|{#t9#}|{#PopedomManager#}";
                string aspx = business.MakePage("S", "<page id=\"S&quot;1\" uiMode=\"标准\" customUITo=\"\">"
                    + "<obj name=\"pie1\" type=\"PieChart\" width=\"400\"/><obj name=\"line1\" type=\"LineChart\"/><obj name=\"t9\" type=\"TextBox\" disabled=\"true\"/>"
                    + "</page>", template);

                Assert.Equal(template, business.Read("S.html"));
                Assert.Contains("string PageID=\"S\\\"1\";", aspx);
                Assert.Equal(2, aspx.Split(new string[] { "emisc/emis.js" }, System.StringSplitOptions.None).Length);
                Assert.Equal(2, aspx.Split(new string[] { "FusionCharts.js" }, System.StringSplitOptions.None).Length);
                Assert.Contains("var businessId=\"B01\";", aspx);
                Assert.Contains("pie1.xml=\"<obj name=\\\"pie1\\\" type=\\\"PieChart\\\" width=\\\"400\\\" />\";", aspx);
                Assert.Contains("|\n<script type='text/javascript'>\npie1.render();\n</script>\n||", aspx);
                Assert.DoesNotContain("t9", aspx);
            }
        }

        [Fact]
        public void CustomPageIntoContainer()
        {
            using (TestBusiness business = new TestBusiness())
            {
                business.Save("E.chtm", "<p>x</p><table width=\"100%\"><tr><td>{#t1#}</td></tr></table>");
                string aspx = business.MakePage("E", "<page id=\"E\" uiMode=\"自定义\" customUITo=\"layout1\"><obj name=\"layout1\" type=\"NsLayout\"/><obj name=\"t1\" type=\"TextBox\"/></page>",
                    "<body>\n{#layout1#}</body>");

                Assert.StartsWith("<body><div id='layout1_side' class='emis-layout-border'>", business.Read("E.html"));
                Assert.Contains("<div id='layout1_s' style='overflow:auto;'><p>x</p>" + StandardTable
                    + "<tr><td>\n<script type='text/javascript'>\nt1.render();layout1.addChild('t1');\n</script>\n</td></tr></table></div>", aspx);

                //模板中没有容器的标签时，模板不变
                business.Save("F.chtm", "<table><tr><td>{#t1#}</td></tr></table>");
                business.MakePage("F", "<page id=\"F\" uiMode=\"自定义\" customUITo=\"layout2\"><obj name=\"layout2\" type=\"WeLayout\"/><obj name=\"t1\" type=\"TextBox\"/></page>",
                    "<body>{#t1#}</body>");
                Assert.Equal("<body>{#t1#}</body>", business.Read("F.html"));
            }
        }

        [Fact]
        public void CustomPageWithoutContainerReplacesTheStandardUI()
        {
            using (TestBusiness business = new TestBusiness())
            {
                business.Save("Q.chtm", "<table class=\"q\"><tr><td>{#t1#}</td></tr></table>");
                string aspx = business.MakePage("Q", "<page id=\"Q\" uiMode=\"自定义\" customUITo=\"\"><obj name=\"t1\" type=\"TextBox\"/></page>",
                    "<body>\n<!--UIBegin--><p>standard</p><!--UIEnd--></body>");

                Assert.Equal("<body>" + StandardTable + "<tr><td>{#t1#}</td></tr></table></body>", business.Read("Q.html"));
                Assert.Contains("<td>\n<script type='text/javascript'>\nt1.render();\n</script>\n</td>", aspx);
            }
        }

        [Fact]
        public void ControlScripts()
        {
            using (TestBusiness business = new TestBusiness())
            {
                string aspx = business.MakePage("C", "<page id=\"C\" uiMode=\"标准\" customUITo=\"\">"
                    + "<obj name=\"ev1\" type=\"Event\" eventType=\"afterLoad\">refresh();</obj>"
                    + "<obj name=\"b1\" type=\"Button\" text=\"OK\"><click>go();</click></obj>"
                    + "<obj name=\"de1\" type=\"DataEntity\" entityID=\"E1\" sql=\"select 1\" objectID=\"9\" events=\"ev1,,ev2\" autoLoad=\"true\"><tables><table name=\"T\"/></tables><tables><table name=\"U\"/></tables></obj><!--c-->"
                    + "<obj name=\"g1\" type=\"Grid\"><init>g1.size=5;</init></obj>"
                    + "<obj name=\"j1\" type=\"JsonData\"><rows>'a',1</rows><!--c--><rows>'b',2</rows><columns>x</columns></obj>"
                    + "<obj name=\"r1\" type=\"Request\"/>"
                    + "<obj name=\"s1\" type=\"Stats\"/>"
                    + "<obj name=\"p1\" type=\"Panel\" autoRender=\"true\" autoResize=\"true\"/>"
                    + "</page>", "{#ObjectsInit#}");

                Assert.Contains("function event_ev1(sender) {\nrefresh();\n}\nvar ev1 = new emis.ObjectEvent();ev1.type=\"afterLoad\";ev1.handle=event_ev1;", aspx);
                Assert.Contains("var b1= new emis.Button({\"name\":\"b1\",\"type\":\"Button\",\"text\":\"OK\"});\nfunction b1_click() {\ngo();\n}", aspx);
                Assert.Contains("var de1= new emis.Entity({\"name\":\"de1\",\"type\":\"DataEntity\",\"entityID\":\"E1\",\"events\":\"ev1,,ev2\",\"autoLoad\":\"true\"});\n"
                    + "de1.events.add(ev1.type,ev1.handle);\nde1.events.add(ev2.type,ev2.handle);\nde1.load();", aspx);
                Assert.Contains("var g1= new emis.Grid({ \"obj\": {\"name\":\"g1\",\"type\":\"Grid\"}}.obj);\ng1.size=5;", aspx);
                Assert.Contains("j1.rs=[[,'a',1],[,'b',2]];", aspx);
                Assert.Contains("var r1= new emis.Request({\"name\":\"r1\",\"type\":\"Request\"});\n<%\nstring[] r1_keys = Request.QueryString.AllKeys;", aspx);
                Assert.Contains("var s1= new emis.Stats({\"name\":\"s1\",\"type\":\"Stats\"});", aspx);
                Assert.Contains("var p1= new emis.Panel({ \"obj\": {\"name\":\"p1\",\"type\":\"Panel\",\"autoRender\":\"true\",\"autoResize\":\"true\"}}.obj);\np1.render();\np1.resize();", aspx);

                //名称只在参数中时
                eControl t2 = new eTextBox();
                t2.LoadParameters("<obj name=\"t2\" type=\"TextBox\"/>");
                Assert.Equal("var t2= new emis.TextBox({\"name\":\"t2\",\"type\":\"TextBox\"});\n", t2.InitScript());
                eControl t3 = new eTextBox();
                t3.LoadParameters("<obj name=\"t3\" type=\"TextBox\"/>");
                Assert.Equal("t3.render();layout1.addChild('t3');", t3.RenderScript("layout1"));
            }
        }

        [Fact]
        public void PopedomManagerListsButtonsEditItemsAndEntities()
        {
            using (TestBusiness business = new TestBusiness())
            {
                string aspx = business.MakePage("P", "<page id=\"P\" uiMode=\"标准\" customUITo=\"\">"
                    + "<obj name=\"b1\" type=\"Button\"><click/></obj><obj name=\"b2\" type=\"Button\"><click/></obj>"
                    + "<obj name=\"f1\" type=\"Form\" itemsType=\"edit\" items=\"a,b\"/><obj name=\"f2\" type=\"Form\" itemsType=\"view\" items=\"c\"/>"
                    + "<obj name=\"de1\" type=\"DataEntity\" entityID=\"E1\"/><obj name=\"de2\" type=\"DataEntity\" entityID=\"E2\"/>"
                    + "</page>", "{#PopedomManager#}");

                Assert.Contains("popedomManager.AddEntity(\"E1\",\"de1\");\n\npopedomManager.AddEntity(\"E2\",\"de2\");\n"
                    + "string emis_popedom_buttons=\",b1,b2\";\nstring emis_popedom_from_items=\",a,b\";\npopedomManager.BusinessID=\"B01\";", aspx);
            }
        }

        [Fact]
        public void MakingAPageAgainStoresTheNewTemplate()
        {
            using (TestBusiness business = new TestBusiness())
            {
                string xml = "<page id=\"R\" uiMode=\"标准\" customUITo=\"\"><obj name=\"t1\" type=\"TextBox\"/></page>";
                business.MakePage("R", xml, "<p>{#t1#}</p>");
                string aspx = business.MakePage("R", xml, "<div>{#t1#}</div>");

                Assert.Equal("<div>{#t1#}</div>", business.Read("R.html"));
                Assert.DoesNotContain("<p>", aspx);
            }
        }
    }
}
