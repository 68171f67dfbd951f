using Xunit;

namespace eMIS.Web.UI.Tests
{
    public class PageManagerTests
    {
        private const string StandardTable = "<table border='0' align='center' style='border-collapse:collapse;font-size:12px;' cellspacing='0' cellpadding='4' >";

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
                    + "<obj name=\"de1\" type=\"DataEntity\" entityID=\"E1\" sql=\"select 1\" objectID=\"9\" events=\"ev1,,ev2\" autoLoad=\"true\"><tables><table name=\"T\"/></tables></obj>"
                    + "<obj name=\"g1\" type=\"Grid\"><init>g1.size=5;</init></obj>"
                    + "<obj name=\"j1\" type=\"JsonData\"><rows>'a',1</rows><rows>'b',2</rows></obj>"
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
            }
        }
    }
}
