using Xunit;

namespace eMIS.Web.UI.Tests
{
    public class CodeManagerTests
    {
        [Fact]
        public void MakeFileGeneratesEveryPageOfTheBusiness()
        {
            using (TestBusiness business = new TestBusiness())
            {
                business.Save("Properties.xml", "<pages><page name=\"List\"/><page name=\"Edit\"/></pages>");
                business.Save("List.xml", "<page id=\"P1\" uiMode=\"标准\" customUITo=\"\"><obj name=\"t1\" type=\"TextBox\" label=\"名称\"/></page>");
                business.Save("List.html.standard", "<body>{#JsRegister#}{#ObjectsInit#}<div>{#t1#}</div>{#PopedomManager#}</body>");
                business.Save("Edit.xml", "<page id=\"P2\" uiMode=\"标准\" customUITo=\"\"><obj name=\"b1\" type=\"Button\"><click>save();</click></obj></page>");
                business.Save("Edit.html.standard", "<body>{#ObjectsInit#}{#b1#}</body>");

                new CodeManager(business.DbOperator, TestBusiness.BusinessId).MakeFile();

                Assert.Equal("<body>{#JsRegister#}{#ObjectsInit#}<div>{#t1#}</div>{#PopedomManager#}</body>", business.Read("List.html"));
                string list = business.Read("List.aspx");
                Assert.Contains("string PageID=\"P1\";", list);
                Assert.Contains("<div>\n<script type='text/javascript'>\nt1.render();\n</script>\n</div>", list);
                Assert.DoesNotContain("{#", list);

                Assert.Equal("<body>{#ObjectsInit#}{#b1#}</body>", business.Read("Edit.html"));
                string edit = business.Read("Edit.aspx");
                Assert.Contains("string PageID=\"P2\";", edit);
                Assert.Contains("function b1_click() {\nsave();\n}", edit);
                Assert.DoesNotContain("{#", edit);
            }
        }
    }
}
